/*
 * Declares seven standard token keys, BookletDate at 0 through Age at 6.
 */
namespace om
{
    public enum StdToken
    {
        BookletDate,
        Copyright,
        StudentID,
        FirstName,
        MiddleName,
        LastName,
        Age
    }
}
