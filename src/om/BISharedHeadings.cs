/*
 * Declares seven shared heading keys, Comments at 0 through ContextHelp at 6.
 */
namespace om
{
    public enum BISharedHeadings
    {
        Comments,
        Select,
        New,
        Additional,
        Adapt,
        Remove,
        ContextHelp
    }
}
