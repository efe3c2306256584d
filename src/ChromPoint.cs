namespace EmissionCalculator
{
    /// <summary>
    /// One chromatogram point; the retention index comes from the current calibration and is NaN
    /// without one.
    /// </summary>
    public class ChromPoint
    {
        public double Rt;
        public double Rs;

        public double Ri => Data.RiCal?.GetRiFromRt(Rt) ?? double.NaN;
    }
}
