/*
 * Declares eye option groups, with NotSelected at -1 so None starts at 0.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIEyeGroup
    {
        NotSelected = -1,
        None,
        LeftOrRight,
        LeftRightOrBoth,
        LeftRightBothOrNotApplicatble,
        OfLeftEyeOfRightEyeOrOfBothEyes
    }
}
