/*
 * Declares sixteen user token keys, NameFirst at 0 through InstructorAddressBlock at 15, numbered
 * differently from like-named UI members (OfficePhone is 3 here, 14 there).
 */
namespace om
{
    public enum UserTokens
    {
        NameFirst,
        NameMiddle,
        NameLast,
        OfficePhone,
        OfficeCallTime,
        OfficeEmail,
        CellPhone,
        CellCallTime,
        HomePhone,
        HomeCallTime,
        HomeEmail,
        PicFileName,
        PicCaption,
        InstructorCerts,
        InstructorAgency,
        InstructorAddressBlock
    }
}
