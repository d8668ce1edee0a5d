/*
 * Declares five eye item field keys, Item at 0 through PiectureName at 4.
 */
namespace om
{
    public enum SIEyeItem
    {
        Item,
        Name,
        Description,
        Option,
        PiectureName
    }
}
