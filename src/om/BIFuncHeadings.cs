/*
 * Declares fifteen heading keys in declaration order, Section at 0 through Evaluation at 14, with
 * Telescopes, Magnifiers and VideoMagnifiers at 8 to 10.
 */
namespace om
{
    public enum BIFuncHeadings
    {
        Section,
        Acuity,
        RightEye,
        LeftEye,
        Field,
        Depth,
        Additional,
        OpticalDevices,
        Telescopes,
        Magnifiers,
        VideoMagnifiers,
        DeviceCareIntro,
        OtherDevices,
        OtherDeviceIntro,
        Evaluation
    }
}
