/*
 * Levels rise numerically, so comparisons rank Debug lowest, Critical highest.
 */
namespace EmissionCalculator
{
    public enum Severity
    {
        Debug = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
        Critical = 4
    }
}
