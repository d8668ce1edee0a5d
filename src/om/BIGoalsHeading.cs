/*
 * Declares two goals heading keys: Section is 0 and ThisYear is 1.
 */
namespace om
{
    public enum BIGoalsHeading
    {
        Section,
        ThisYear
    }
}
