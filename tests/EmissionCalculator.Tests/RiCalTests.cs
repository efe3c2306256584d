/*
 * Checks how the retention index calibration is chosen, computed and saved. Setting Data.RiCal to
 * null makes the next read rebuild it from the alkane run and rewrite the calibration file.
 * Rejecting that run moves the calibration to the QC run's. The last steps build RiCal objects
 * directly and show that falling or missing indices make a calibration invalid.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace EmissionCalculator.Tests
{
  /// <summary>Retention index calibration built from the RI calibration and QC samples the started program fetched.</summary>
  [Collection("Program")]
  public class RiCalTests : TestBase
  {
    private readonly StartedProgram _program;

    public RiCalTests(StartedProgram program) => _program = program;

    private static Sample Find(string name) => Data.Samples.Single(s => s.DataFile.EndsWith(name + ".D"));

    [Fact]
    public void RiCalIsBuiltFromTheAlkanesAndWrittenToTheCalibrationFile()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        var alkane = Find("Alkane_VOC");
        var file = AppSettings.Default.RiCalFile;
        File.Delete(file);
        Data.RiCal = null;
        var riCal = Data.RiCal;
        Assert.Same(alkane.RiCal, riCal);
        Assert.True(riCal.Valid);
        // 4.4 lies halfway between 3.6 and 5.2, so the interpolation gives 700 + 0.5 × 100 = 750;
        // 3.0 lies before the first point and gives NaN.
        Assert.Equal(750, riCal.GetRiFromRt(4.4), 6); // between (3.6, 700) and (5.2, 800)
        Assert.True(double.IsNaN(riCal.GetRiFromRt(3.0)));
        var lines = File.ReadAllLines(file);
        Assert.Equal(new[] { "RetentionTime,RetentionIndex", "3.6,700" }, lines.Take(2));
        // A header line and ten calibration points.
        Assert.Equal(11, lines.Length);

        // A rejected RI sample leaves the QC sample's calibration; the edit drops the old one.
        alkane[SampleAttribute.Reject] = "True";
        riCal = Data.RiCal;
        Assert.Same(Find("Kontrol_VOC").RiCal, riCal);
        // The rewritten file holds the QC run's header and five points.
        Assert.Equal(6, File.ReadAllLines(file).Length);

        var peaks = alkane.Signals[SignalType.Peak].OrderBy(c => c.RetentionTime).ToList();
        // The third peak by time now has a lower index than the second (800), so the indices no
        // longer rise with time.
        peaks[2].Hit.RetentionIndex = 750;
        var falling = new RiCal(alkane);
        Assert.False(falling.Valid);
        Assert.True(double.IsNaN(falling.GetRiFromRt(4.4)));
        // Only the first peak keeps an index, which is not enough for a valid calibration.
        peaks.Skip(1).ToList().ForEach(c => c.Hit.RetentionIndex = double.NaN);
        Assert.False(new RiCal(alkane).Valid);
      });
    }
  }
}
