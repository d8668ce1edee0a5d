/*
 * Declares six vision keys, None at 0, with LeftAcuity at 4 before RightAcuity at 5.
 */
namespace om
{
    public enum SIVision
    {
        None,
        Perception,
        Projection,
        Measurable,
        LeftAcuity,
        RightAcuity
    }
}
