using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace EmissionCalculator
{
    /// <summary>
    /// Retention time to retention index calibration from one QC or RI calibration sample. The
    /// points are the Peak-signal compounds whose hit has a library retention index, in time
    /// order; the compound's own RetentionIndex is not read, as it comes from this calibration.
    /// </summary>
    public class RiCal
    {
        private readonly List<Tuple<double, double>> _points;

        public RiCal(Sample sample)
        {
            var compounds = (IEnumerable<Compound>)sample?.Signals[SignalType.Peak] ?? Enumerable.Empty<Compound>();
            _points = compounds
                .Where(c => c.Hit != null && !c.Hit.RetentionIndex.IsZeroOrInfOrNaN() && !c.RetentionTime.IsInfOrNaN())
                .OrderBy(c => c.RetentionTime)
                .Select(c => Tuple.Create(c.RetentionTime, c.Hit.RetentionIndex))
                .ToList();
            Valid = _points.Count >= 2;
            for (var i = 1; i < _points.Count; i++)
            {
                if (_points[i].Item1 <= _points[i - 1].Item1 || _points[i].Item2 <= _points[i - 1].Item2) Valid = false;
            }
        }

        /// <summary>
        /// At least two points, with time and index both rising from each point to the next.
        /// </summary>
        public bool Valid { get; }

        /// <summary>
        /// Linear interpolation between the neighbouring points; NaN outside the calibrated range
        /// or when the calibration is not valid. Example: points (5, 1000) and (10, 1500) give
        /// 1200 for 7.
        /// </summary>
        public double GetRiFromRt(double rt)
        {
            if (!Valid || double.IsNaN(rt)) return double.NaN;
            for (var i = 1; i < _points.Count; i++)
            {
                var p0 = _points[i - 1];
                var p1 = _points[i];
                if (rt < p0.Item1 || rt > p1.Item1) continue;
                return p0.Item2 + (rt - p0.Item1) * (p1.Item2 - p0.Item2) / (p1.Item1 - p0.Item1);
            }
            return double.NaN;
        }

        /// <summary>
        /// Writes the points to the RiCalFile setting as "RetentionTime,RetentionIndex" lines under
        /// a header, with invariant numbers; a failure is logged, not thrown.
        /// </summary>
        public void ExportCsv()
        {
            var file = AppSettings.Default.RiCalFile;
            if (string.IsNullOrWhiteSpace(file)) return;
            try
            {
                var folder = Path.GetDirectoryName(file);
                if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
                var lines = new List<string> { "RetentionTime,RetentionIndex" };
                lines.AddRange(_points.Select(p => string.Format(CultureInfo.InvariantCulture, "{0},{1}", p.Item1, p.Item2)));
                File.WriteAllLines(file, lines);
            }
            catch (Exception exception)
            {
                Logging.Error(exception.Message, nameof(ExportCsv));
            }
        }
    }
}
