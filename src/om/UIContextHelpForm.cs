/*
 * Declares four position and size keys: Top 0, Left 1, Height 2, Width 3.
 */
namespace om
{
    public enum UIContextHelpForm
    {
        Top, Left, Height, Width
    }
}
