/*
 * Sample categories; Unknown is zero, an unset field's value.
 */
namespace EmissionCalculator
{
    public enum SampleType
    {
        Unknown = 0,
        Blank = 1,
        Cal = 2,
        Qc = 3,
        RiCal = 4,
        Sample = 5,
    }
}
