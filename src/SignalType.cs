/*
 * Signal kinds; AllPeak is zero, the default of unset values.
 */
namespace EmissionCalculator
{
    public enum SignalType
    {
        AllPeak = 0,
        Peak =1,
        Hump =2
    }

}
