/*
 * Declares five activity field keys: Item, Criteria, Name, PurposeText, ActivityText, 0 to 4.
 */
namespace om
{
    public enum UIActivity
    {
        Item, Criteria, Name, PurposeText, ActivityText
    }
}
