/*
 * Classifies peaks; Unknown is zero, an unset field's value.
 */
namespace EmissionCalculator
{
    public enum PeakType
    {
        Unknown = 0,
        Peak = 1,
        Deconvolute = 2,
        Hump = 3
    }
}
