/*
 * Declares five concept item keys, Body at 0 through Objects at 4.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIConceptItem
    {
        Body,
        Shapes,
        Colors,
        Position,
        Objects
    }
}
