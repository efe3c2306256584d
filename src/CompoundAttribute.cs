/*
 * Names per-compound fields; each member has an explicit integer, so numbers stay fixed if members
 * are reordered or inserted.
 */
namespace EmissionCalculator
{
    public enum CompoundAttribute
    {
        /// <summary>
        /// Undefined is zero, the value an uninitialized CompoundAttribute holds.
        /// </summary>
        Undefined = 0,
        PeakType = 1,
        SignalType = 2,
        ReportCalculation = 3,
        ReportHighlight = 4,
        RetentionTime = 5,
        StartX = 6,
        EndX = 7,
        RetentionIndex = 8,
        Height = 9,
        Width = 10,
        Area = 11,
        ChildrenArea = 12,
        ChildAreaPercent = 13,
        NormArea = 14,
        NormAreaPercent = 15,
        Amount = 16,
        AmountSum = 17,
        AmountReport = 18,
        ReportIndex = 19,
        SpectrumMatch = 20,
        CompoundComment = 21,
        ReviewStatus = 22,
        SpectrumSize = 23,
        Dominant = 24,
        DominantWithDots = 25,
        ReportName = 26,
        GroupName = 27,
        /// <summary>
        /// Members from here to the end share the Hit prefix.
        /// </summary>
        HitRetentionIndex = 28,
        HitDeltaRetentionIndex = 29,
        HitName = 30,
        HitFormula = 31,
        HitLibrary = 32,
        HitMatchScore = 33,
        HitCas = 34,
        HitHazardCpl = 35,
        HitHazardReach = 36,
        HitHazardGadsl = 37,
        HitHazard = 38,
        /// <summary>
        /// A trailing comma is legal C#, so new members can be appended below it.
        /// </summary>
        HitMolWeight = 39,
    }
}
