/*
 * Reporting choices; Exclude is zero, the default for unset values.
 */
namespace EmissionCalculator
{
    public enum ReportCalculation
    {
        Exclude = 0,
        Sum = 1,
        Report = 2,
        Highlight = 3
    }
}
