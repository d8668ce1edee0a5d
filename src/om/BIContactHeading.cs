/*
 * Declares two contact heading keys: Section is 0 and Form is 1.
 */
namespace om
{
    public enum BIContactHeading
    {
        Section,
        Form
    }
}
