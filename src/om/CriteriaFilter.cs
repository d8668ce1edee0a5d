/*
 * Declares power-of-two filter bits that combine by OR; for example, Home | PreK is 1 + 16 = 17.
 */
namespace om
{
    public enum CriteriaFilter
    {
        None = 0,
        Home = 1,
        Community = 2,
        FunctionalVision = 4,
        Blind = 8,
        PreK = 16,
        OneToThree = 32,
        FourToEight = 64,
        NineToT = 128
    }
}
