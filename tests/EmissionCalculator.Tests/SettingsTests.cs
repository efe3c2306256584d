/*
 * Checks how settings lines are parsed and written: signal method lines, hazard file lines, and
 * the settings file round trip. The first two tests work on plain objects. The third saves on the
 * UI thread, then reads the storage file back with ObjectXml and compares its items with the live
 * settings and signal methods.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace EmissionCalculator.Tests
{
  /// <summary>
  /// Settings lines and the settings file. In the Program collection because saving reads Data, whose static
  /// constructor starts the auto-save timer and must run on the program's UI thread.
  /// </summary>
  [Collection("Program")]
  public class SettingsTests : TestBase
  {
    private readonly StartedProgram _program;

    public SettingsTests(StartedProgram program) => _program = program;

    [Fact]
    public void SignalMethodLinesAreReadAndWritten()
    {
      var methods = new SignalMethods();
      methods.LoadFromLines(new List<string>
      {
        "Voc|Sample|Hump|Emission_VOC_Hump.m|5000",
        "fog|cal|peak|Emission_FOG.m|2.5",
        "Voc|Sample|Peak|Ignored.m",
        "Voc|Nonsense|Peak|Ignored.m|1",
        "Voc|Sample|Peak|Ignored.m|x",
        "Voc|Blank|Hump|Ignored.m|1"
      });
      // Lookup ignores case, and ToString writes the names in their usual case, so "fog|cal|peak"
      // comes back as "Fog|Cal|Peak".
      Assert.Equal("Voc|Sample|Hump|Emission_VOC_Hump.m|5000", methods.FindMethod("Voc", "Sample", "Hump").ToString());
      Assert.Equal("Fog|Cal|Peak|Emission_FOG.m|2.5", methods.FindMethod("Fog", "Cal", "Peak").ToString());
      // The Voc|Sample|Peak lines without a usable threshold are not taken; the combination still
      // has an entry with no method file and a NaN threshold.
      Assert.Equal("Voc|Sample|Peak||NaN", methods.FindMethod("Voc", "Sample", "Peak").ToString());
      // A sample type that does not exist gives no entry.
      Assert.Null(methods.FindMethod("Voc", "Nonsense", "Peak"));

      var read = new SignalMethods();
      // Reading the written lines again gives the same list.
      read.LoadFromLines(methods.Select(m => m.ToString()).ToList());
      Assert.Equal(methods.Select(m => m.ToString()), read.Select(m => m.ToString()));
    }

    [Fact]
    public void HazardFileLinesAreParsed()
    {
      var file = Path.Combine(TestHost.Root, "hazards.xlsx");
      // An empty file at the path gives the first line an existing file.
      File.WriteAllText(file, "");
      // Fields are separated by tabs and trimmed, so the padded path and label still parse.
      Assert.True(HazardsFile.TryParse($" {file} \tFalse\t2\tC\tD\tE\t SVHC ", out var h));
      Assert.Equal((file, false, 2, 'C', 'D', 'E', "SVHC"), (h.File, h.Enabled, h.Sheet, h.CasColumn, h.Label1Column, h.Label2Column, h.Label));

      Assert.False(HazardsFile.TryParse("missing.xlsx\tmaybe\t0\tZ\t\tK\ta\tb", out var bad));
      // A failed parse still returns the fields it read, and replaces the fields it cannot use
      // with defaults such as true, sheet 1 and column A.
      Assert.Equal(("missing.xlsx", true, 1, 'A', ' ', ' ', "a"), (bad.File, bad.Enabled, bad.Sheet, bad.CasColumn, bad.Label1Column, bad.Label2Column, bad.Label));

      h.Label = "CMR\t1A";
      // A tab in the label is written as an underscore, so the line keeps its field count when
      // read back.
      Assert.True(HazardsFile.TryParse(h.ToString(), out var written));
      Assert.Equal("CMR_1A", written.Label);
      // The default REACH hazard lines carry these three labels in this order.
      Assert.Equal(new[] { "SVHC", "XIV", "XVII" }, AppSettings.Default.HazardsReachFiles.Select(l =>
      {
        HazardsFile.TryParse(l, out var f);
        return f.Label;
      }));
    }

    [Fact]
    public void SettingsFileIsWrittenAndReadBackWithItems()
    {
      // The quote, line break and ampersand must survive XML escaping on the round trip.
      const string layout = "<layout a=\"1\">\r\n  x & y\r\n</layout>";
      _program.Ui(() =>
      {
        AppSettings.Default["TestLayout"] = layout;
        AppSettings.Default.Save();
      });
      // Reads the file itself, not the settings in memory.
      var read = ObjectXml.ReadFromXmlFile<Parameters>(AppSettings.StorageFile);
      Assert.Equal(layout, read["TestLayout"]);
      Assert.Equal(Data.SignalMethods.Select(m => m.ToString()), read.SignalMethods);
      Assert.Equal(AppSettings.Default.Quantitation, read.Quantitation);
      Assert.Equal(AppSettings.Default.HazardsReachFiles, read.HazardsReachFiles);
      Assert.Equal(AppSettings.Default.AmountThreshold, read.AmountThreshold);
    }
  }
}
