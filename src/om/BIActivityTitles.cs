/*
 * Declares three activity title keys, numbered 0 to 2.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIActivityTitles
    {
        PUrposeLabel,
        ActivityLabel,
        Activity
    }
}
