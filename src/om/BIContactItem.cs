/*
 * Declares eleven contact form field keys, YourName at 0 through Questions at 10.
 */
namespace om
{
    public enum BIContactItem
    {
        YourName,
        Relationship,
        Address,
        CityStZip,
        HomePhone,
        HomeCallTime,
        WorkPhone,
        WorkCallTime,
        CellPhone,
        Email,
        Questions
    }
}
