/*
 * Declares three optical device keys: Telescopes 0, Magnifiers 1, VideoMagnifiers 2.
 */
using System.Windows.Forms;

namespace om
{
    public enum BIFuncOptical
    {
        Telescopes,
        Magnifiers,
        VideoMagnifiers
    }
}
