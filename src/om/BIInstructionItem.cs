/*
 * Declares fourteen instruction item keys, Motor at 0 through PublicTrans at 13.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIInstructionItem
    {
        Motor,
        Sensory,
        Visual,
        /// <summary>
        /// LongCane is 3 here, but the cane pair in SI comes after the indoor pair.
        /// </summary>
        LongCane,
        OpticalDevice,
        OtherDevice,
        Social,
        HumanGuide,
        IndoorTravel,
        Orientation,
        ResidentialTravel,
        Crossings,
        SmallBusiness,
        PublicTrans
    }
}
