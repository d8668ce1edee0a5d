/*
 * Declares eye options with NotSelected at -1, then None at 0 through OfBothEyes at 7.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIEyeOptions
    {
        NotSelected = -1,
        None,
        InLeftEye,
        InRightEye,
        InBothEyes,
        NotApplicable,
        OfLeftEye,
        OfRightEye,
        OfBothEyes
    }
}
