/*
 * Declares four impairment heading keys, Section at 0 through Impairment at 3.
 */
namespace om
{
    public enum BIAddImpairmentsHeadin
    {
        Section,
        Description,
        Impact,
        Impairment
    }
}
