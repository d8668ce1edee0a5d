/*
 * Declares seven vision keys, 0 to 6, with RightAcuity before LeftAcuity, unlike SIVision.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIVision
    {
        NoVision,
        LightPerception,
        LightProjection,
        VisualAcuity,
        SelectVision,
        RightAcuity,
        LeftAcuity
    }
}
