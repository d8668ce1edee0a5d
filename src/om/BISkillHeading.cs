/*
 * Declares three skill heading keys: Section 0, Concepts 1 and Instruction 2.
 */
namespace om
{
    public enum BISkillHeading
    {
        Section,
        Concepts,
        Instruction
    }
}
