/*
 * Declares four strategy field keys: VisionItem, AdditionalItem, Name, Text, 0 to 3.
 */
namespace om
{
    public enum UIStrat
    {
        VisionItem, AdditionalItem, Name, Text
    }
}
