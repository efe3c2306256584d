/*
 * Lists analysis kinds, with Unknown as the zero default value.
 */
namespace EmissionCalculator
{
    public enum AnalysisType
    {
        Unknown = 0,
        Fog = 1, 
        Voc = 2
    }
}
