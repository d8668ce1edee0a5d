/*
 * Declares five acuity text keys, 0 to 4, with NotAvailable last.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIAcuityText
    {
        NearNoGlasses,
        NearWithGlasses,
        DistanceNoGlasses,
        DistanceWithGlasses,
        NotAvailable
    }
}
