/*
 * Names per-sample fields, each with an explicit integer so a member's number stays fixed
 * regardless of order.
 */
namespace EmissionCalculator
{
    public enum SampleAttribute
    {
        /// <summary>
        /// Undefined is zero, the value an uninitialized SampleAttribute holds.
        /// </summary>
        Undefined = 0,
        RowNumber = 1,
        Reject = 2,
        DataFile = 3,
        DataFileName = 4,
        SampleType = 5,
        SampleName = 6,
        SampleNumber = 7,
        Comment = 8,
        AnalysisType = 9,
        LaboratoryName = 10,
        CustomerName = 11,
        CustomerOrder = 12,
        SampleReceived = 13,
        CalibResponse = 14,
        CalibRetentionTime = 15,
        CalibAmount = 16,
        CalibResponseFactor = 17,
        Multiplier = 18,
        SampleAmount = 19,
        AreaThreshold = 20,
        /// <summary>
        /// Total members come in area and amount pairs, split further into peak, hump and duplicate
        /// totals.
        /// </summary>
        TotalArea = 21,
        TotalAmount = 22,
        TotalAreaPeak = 23,
        TotalAmountPeak = 24,
        TotalAreaHump = 25,
        TotalAmountHump = 26,
        TotalAreaDuplicate = 27,
        TotalAmountDuplicate = 28,
        InstrumentName = 29,
        MethodName = 30,
        MethodFile = 31,
        AcqDateTime = 32,
        OperatorName = 33,
        Vial = 34,
        ProductionDate = 35,
        ReportDate = 36,
        Dimensions = 37,
        TubeNumber = 38,
        ConditionStart = 39,
        ConditionEnd = 40,
        PartNumber = 41,
        /// <summary>
        /// The trailing comma is legal C# and lets new members be appended below.
        /// </summary>
        RetentionIndexCalibrationValid = 42,
    }
}
