/*
 * Distinguishes peak from compound sources; Peak is zero, the default.
 */
namespace EmissionCalculator
{
    public enum CompoundSourceType
    {
        Peak = 0,
        Compound = 1
    }
}
