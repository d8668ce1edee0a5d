/*
 * Declares five introduction heading keys, Section at 0 through Message at 4.
 */
namespace om
{
    public enum BIIntroHeading
    {
        Section,
        Greeting,
        Photo,
        Lessons,
        Message
    }
}
