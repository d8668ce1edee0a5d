/*
 * Declares four eye heading keys, Section at 0 through Diagram at 3.
 */
namespace om
{
    public enum BIEyeHeadings
    {
        Section,
        EyeCondition,
        Condition,
        Diagram
    }
}
