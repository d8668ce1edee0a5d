/*
 * Declares five perception keys, DepthProblems at 0 through LowVisionEvaluation at 4.
 */
namespace om
{
    public enum BIVisionPerception
    {
        DepthProblems,
        VisionFluctuates,
        GlareProblems,
        SunLens,
        LowVisionEvaluation
    }
}
