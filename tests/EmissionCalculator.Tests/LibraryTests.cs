/*
 * Writes peaks of the started program's demo data to an MS library XML file through
 * LibraryManager. It then reads the file back into a LibraryDataSet to check the ids, names,
 * retention index and time, and spectrum sizes. Both tests use the Program collection's
 * StartedProgram and reload its data first.
 */
using System.IO;
using System.Linq;
using Agilent.MassSpectrometry.DataAnalysis;
using Xunit;

namespace EmissionCalculator.Tests
{
  [Collection("Program")]
  public class LibraryTests : TestBase
  {
    private readonly StartedProgram _program;

    public LibraryTests(StartedProgram program) => _program = program;

    /// <summary>
    /// Columns.Add would throw if the typed dataset already had this column, so it has none. The
    /// column is added under LibraryManager's name before ReadXml so that the rows can give that
    /// value back for the checks.
    /// </summary>
    private static LibraryDataSet Read(string file)
    {
      var library = new LibraryDataSet();
      library.Compound.Columns.Add(LibraryManager.RetentionTimeColumnName, typeof(double));
      library.ReadXml(file);
      return library;
    }

    [Fact]
    public void AppendKeepsTheFileAndNumbersOnReplaceStartsAnew()
    {
      _program.Reload();
      // The first three peaks of one sample. After the full reload they have a retention index
      // (not NaN), unlike the peaks after the single-sample reload in the second test.
      var peaks = Data.Samples.Single(s => s.DataFile.EndsWith("LPW1234_1_VOC.D")).Signals[SignalType.Peak].Take(3).ToList();
      Assert.All(peaks, c => Assert.False(double.IsNaN(c.RetentionIndex)));
      var file = Path.Combine(TestHost.Root, "appended.mslibrary.xml");
      Directory.CreateDirectory(TestHost.Root);

      // The second append must add to the same library rather than start a new one. That gives one
      // Library row and compound and spectrum ids 0, 1, 2 that run on across the two calls.
      LibraryManager.Append(file, peaks.Take(2).ToList());
      LibraryManager.Append(file, peaks.Skip(2).ToList());

      // The written file's root element must declare schema version 2.
      Assert.Contains(@"<LibraryDataSet SchemaVersion=""2""", File.ReadAllText(file));
      var library = Read(file);
      Assert.Equal(1, library.Library.Count);
      Assert.Equal(new[] { 0, 1, 2 }, library.Compound.Rows.Cast<LibraryDataSet.CompoundRow>().Select(r => (int)r["CompoundID"]));
      Assert.Equal(new[] { 0, 1, 2 }, library.Spectrum.Rows.Cast<LibraryDataSet.SpectrumRow>().Select(r => (int)r["SpectrumID"]));
      for (var i = 0; i < 3; i++)
      {
        var row = library.Compound[i];
        Assert.Equal(peaks[i].Hit.Name, row["CompoundName"]);
        Assert.Equal(peaks[i].RetentionIndex, (double)row["RetentionIndex"], 6);
        Assert.Equal(peaks[i].RetentionTime, (double)row[LibraryManager.RetentionTimeColumnName], 6);
        // mz receives the stored m/z values; only their count is compared with the peak's
        // spectrum.
        SpectrumUtils.GetSpectrumData(library.Spectrum[i], out var mz, out _);
        Assert.Equal(peaks[i].Spectrum.Count, mz.Length);
      }

      // Replace drops the three earlier compounds and numbers from 0 again. The single row left
      // holds the third peak, checked against its hit's retention index and the peak's own time.
      LibraryManager.Replace(file, peaks.Skip(2).ToList());
      library = Read(file);
      var only = library.Compound.Rows.Cast<LibraryDataSet.CompoundRow>().Single();
      Assert.Equal(0, (int)only["CompoundID"]);
      Assert.Equal(peaks[2].Hit.RetentionIndex, (double)only["RetentionIndex"], 6);
      Assert.Equal(peaks[2].RetentionTime, (double)only[LibraryManager.RetentionTimeColumnName], 6);
    }

    [Fact]
    public void AppendWithoutRetentionIndexCalibrationTakesTheHitsIndexAndOwnTime()
    {
      // Reloading only LPW1234 leaves the peaks without a retention index. Append must then take
      // the hit's index while still writing the peak's own retention time.
      _program.Reload("LPW1234");
      var peak = Data.Samples.Single().Signals[SignalType.Peak].First();
      Assert.True(double.IsNaN(peak.RetentionIndex));
      var file = Path.Combine(TestHost.Root, "no-ri.mslibrary.xml");

      LibraryManager.Append(file, new[] { peak }.ToList());

      var row = Read(file).Compound[0];
      Assert.Equal(peak.Hit.RetentionIndex, (double)row["RetentionIndex"], 6);
      Assert.Equal(peak.RetentionTime, (double)row[LibraryManager.RetentionTimeColumnName], 6);
    }
  }
}
