/*
 * Declares five user field keys, Element at 0 through Response at 4.
 */
namespace om
{
    public enum UIUser
    {
        Element, Name, Password, Prase, Response
    }
}
