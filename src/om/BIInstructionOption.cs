/*
 * Declares four instruction options, NotApplicableToThisStudent at 0 through
 * DemonstratesProficiency at 3.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIInstructionOption
    {
        NotApplicableToThisStudent,
        NotAddressedYet,
        ReceivingInstruction,
        DemonstratesProficiency
    }
}
