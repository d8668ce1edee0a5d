/*
 * Declares three certification keys: Specialist 0, COMS 1 and NFB 2.
 */
namespace om
{
    public enum BIIntroCert
    {
        Specialist,
        COMS,
        NFB
    }
}
