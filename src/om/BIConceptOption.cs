/*
 * Declares four concept options, NotApplicableToThisStudent at 0 through HasGoodUnderstanding at
 * 3.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIConceptOption
    {
        NotApplicableToThisStudent,
        NotAddressedYet,
        OngoingAssessmentAndInstruction,
        HasGoodUnderstanding
    }
}
