/*
 * Declares four strategy title keys: Vision 0, Additional 1, Strategy 2, Note 3.
 */
namespace om
{
    public enum BIStratTitle
    {
        Vision,
        Additional,
        Strategy,
        Note
    }
}
