using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EmissionCalculator
{
    /// <summary>
    /// The compounds and the chromatogram of one signal (AllPeak, Peak or Hump) of a sample.
    /// </summary>
    public class Signal : List<Compound>
    {
        public Signal(Sample sample, SignalType type)
        {
            Sample = sample;
            Type = type;
        }

        public Sample Sample { get; }

        public SignalType Type { get; }

        public ChromPointList Chromatogram { get; } = new ChromPointList();

        /// <summary>
        /// Manually assigned names the host does not hold, one "Peak|12.345=name" line each.
        /// </summary>
        private string NamesFile => Path.Combine(Sample.ConfigFolder, $"{Type}Names.txt");

        /// <summary>
        /// Smallest area first.
        /// </summary>
        public void SortOnArea()
        {
            Sort((c1, c2) => c1.Area.CompareTo(c2.Area));
        }

        public void SortOnRetentionTime()
        {
            Sort((c1, c2) => c1.RetentionTime.CompareTo(c2.RetentionTime));
        }

        /// <summary>
        /// Gives each compound whose name was saved a manual hit with that name again; the
        /// compound closest to the stored retention time is taken. A missing file changes nothing.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(NamesFile)) return;
            foreach (var line in File.ReadAllLines(NamesFile))
            {
                var separator = line.IndexOf('=');
                if (separator < 0) continue;
                var description = Compound.ParsePeakDescription(line.Substring(0, separator));
                var name = line.Substring(separator + 1);
                if (description == null || description.Item1 != Type || string.IsNullOrWhiteSpace(name)) continue;
                // The description keeps three decimals, so a match lies within half a thousandth.
                var compound = this
                    .Where(c => Math.Abs(c.RetentionTime - description.Item2) <= 0.0006)
                    .OrderBy(c => Math.Abs(c.RetentionTime - description.Item2))
                    .FirstOrDefault();
                if (compound == null) continue;
                compound.Hit = new Hit(compound) { ManualIdentification = true, Name = name };
            }
        }

        /// <summary>
        /// Writes the names of the hits the host does not hold (negative ItemId), the ones
        /// Compound.Save writes as "Name", so they survive Get data.
        /// </summary>
        public void Save()
        {
            var lines = this
                .Where(c => c.Hit != null && c.Hit.ItemId < 0 && !string.IsNullOrWhiteSpace(c.Hit.Name))
                .Select(c => $"{c.PeakDescription}={c.Hit.Name.Replace('\r', ' ').Replace('\n', ' ')}");
            File.WriteAllLines(NamesFile, lines);
        }
    }
}
