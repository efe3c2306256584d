/*
 * These tests check how the add-in proxy reads chromatograms, compounds and hits from the host
 * into Data.Samples. They cover how signals are assigned by the number of top-level chromatograms,
 * how the peak limit keeps the largest peaks, and how a chosen or manual hit survives a fresh
 * GetData. They also check the message shown when the library search editor is missing. Dispose
 * restores the peak-limit settings and reloads, so other tests in the "Program" collection get the
 * demo data again.
 */
using System;
using System.IO;
using System.Linq;
using Agilent.MassSpectrometry.DataAnalysis.Qualitative;
using Xunit;
using __ScriptNamespace;

namespace EmissionCalculator.Tests
{
  [Collection("Program")]
  public class ProxyTests : TestBase, IDisposable
  {
    private readonly StartedProgram _program;

    public ProxyTests(StartedProgram program) => _program = program;

    /// <summary>Restores the settings and gives the other tests the demo data again.</summary>
    public void Dispose()
    {
      AppSettings.Default.PeakLimitEnabled = true;
      AppSettings.Default.PeakLimit = 100;
      _program.Reload();
    }

    /// <summary>
    /// Finds the sample by the end of its data file path; by default, the LPW1234 VOC sample.
    /// </summary>
    private static Sample Lpw(string name = "LPW1234_1_VOC.D") => Data.Samples.Single(s => s.DataFile.EndsWith(name));

    /// <summary>
    /// The one compound within 0.001 of the time; Single throws for none or several.
    /// </summary>
    private static Compound At(System.Collections.Generic.IEnumerable<Compound> compounds, double rt) => compounds.Single(c => Math.Abs(c.RetentionTime - rt) < 0.001);

    [Fact]
    public void TopLevelChromatogramsBecomeAllPeakPeakAndHumpOrPeakAndHump()
    {
      var folder = TestHost.CopyDemoData("LPW1234", "LPW1235");
      var host = Path.Combine(folder, "LPW1235_1_VOC.D", "AcqData", "host.txt");
      // The copied second sample gets a searched peak chromatogram and a hump chromatogram in
      // place of "chrom none", giving it two top-level chromatograms.
      File.WriteAllText(host, File.ReadAllText(host).Replace("chrom none", "chrom peak spectra searched\nchrom hump"));
      _program.Ui(() =>
      {
        var app = new AppManager();
        app.OpenDataFolder(folder);
        var parameters = new QualScriptParameters();
        // A new proxy over the copied folder becomes both the main form's Addin and the static
        // Instance before GetData reads the samples.
        _program.Main.Addin = __ScriptProxy.Instance = new __ScriptProxy(app, parameters, app.CreateScriptEnvironment(parameters)) { QualForm = _program.HostWindow };
        _program.Main.Addin.GetData();
      });

      var three = Lpw().Signals;
      // With three chromatograms, rising ItemIds map to AllPeak, Peak, then Hump.
      Assert.True(three[SignalType.AllPeak].Chromatogram.ItemId < three[SignalType.Peak].Chromatogram.ItemId);
      Assert.True(three[SignalType.Peak].Chromatogram.ItemId < three[SignalType.Hump].Chromatogram.ItemId);
      Assert.Equal(12, three[SignalType.AllPeak].Count);
      Assert.Equal(12, three[SignalType.Peak].Count(c => c.Hit != null));
      Assert.Equal("Heneicosane", three[SignalType.Hump].Single().Hit.Name);

      var two = Lpw("LPW1235_1_VOC.D").Signals;
      // With two chromatograms there is no AllPeak signal; the first is Peak and the second Hump.
      Assert.Null(two[SignalType.AllPeak]);
      Assert.Equal(8, two[SignalType.Peak].Count(c => c.Hit != null));
      Assert.Equal(15.5, two[SignalType.Hump].Single().RetentionTime, 3);
    }

    [Fact]
    public void PeakLimitKeepsTheLargestPeaksAndCompounds()
    {
      // With a limit of 3, only the three largest peaks and their compounds are kept after the
      // reload.
      AppSettings.Default.PeakLimit = 3;
      _program.Reload("LPW1234");
      var sample = Lpw();
      // Toluene, p-Xylene and BHT have the largest areas; the peaks come back in time order with their own hits.
      Assert.Equal(new[] { "Toluene", "p-Xylene", "Butylated Hydroxytoluene" }, sample.Signals[SignalType.Peak].Select(c => c.Hit.Name));
      Assert.Equal(new[] { "Toluene", "p-Xylene", "Butylated Hydroxytoluene" }, sample.Compounds.OrderBy(c => c.RetentionTime).Select(c => c.Hit.Name));
      // The limit leaves the AllPeak signal at all 12 peaks.
      Assert.Equal(12, sample.Signals[SignalType.AllPeak].Count);

      AppSettings.Default.PeakLimitEnabled = false;
      _program.Reload("LPW1234");
      Assert.Equal(12, Lpw().Signals[SignalType.Peak].Count);
      // Without the limit, there are 12 peaks but 13 deconvoluted compounds.
      Assert.Equal(13, Lpw().Compounds.Count);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ChosenLibraryHitIsTheBestOfTheCombinedResults(bool deconvoluted)
    {
      _program.Reload("LPW1234");
      // A function, because GetData replaces the objects and the compound must be looked up again.
      Func<Compound> compound = () => At(deconvoluted ? Lpw().Compounds : Lpw().Signals[SignalType.Peak], 6.08);
      var ethylbenzene = compound();
      Assert.Equal("Ethylbenzene", ethylbenzene.Hit.Name);
      Assert.Equal(new[] { "Ethylbenzene", "m-Xylene", "o-Xylene" }, ethylbenzene.HitList.Select(h => h.Name));

      _program.Ui(() => _program.Main.Addin.SetBest(ethylbenzene, ethylbenzene.HitList[2]));
      Assert.Equal("o-Xylene", ethylbenzene.Hit.Name);
      _program.Ui(() => _program.Main.Addin.GetData());
      // The chosen hit is read back after GetData as hit 2, its place in the hit list.
      Assert.Equal("o-Xylene", compound().Hit.Name);
      Assert.Equal(2, compound().Hit.ItemId);
    }

    [Fact]
    public void DeconvolutionWithoutTheLibrarySearchEditorShowsTheConfigurationMessage()
    {
      _program.Reload("LPW1234");
      var items = _program.Host.DataHeirarchy.Items;
      // Removing the LibrarySearch editor from the host's hierarchy leaves deconvolution without
      // its configuration.
      _program.Host.DataHeirarchy.Remove(items.Where(i => (i.DataObj as SettingsEditorItem)?.SettingsEditorKey == "LibrarySearch").ToList());
      var sample = Lpw();
      var texts = _program.UiClosingDialogs(() => _program.Main.Addin.DeconvoluteCompounds(sample, Data.SignalMethods.FindMethod(sample, SignalType.Peak)));
      Assert.Equal(new[] { _program.Ui(() => _program.Main.Text) + ": OK" }, texts);
    }

    [Fact]
    public void ManualIdentificationIsReadBackAsTheHit()
    {
      _program.Reload("LPW1234");
      Func<Compound> peak = () => At(Lpw().Signals[SignalType.Peak], 6.08);
      var compound = peak();
      _program.Ui(() => _program.Main.Addin.SetBest(compound, new Hit(compound) { ManualIdentification = true, Name = "Xylene isomer", Cas = "1330-20-7" }));
      Assert.True(compound.Hit.ManualIdentification);
      // A manual hit gets ItemId 1000.
      Assert.Equal(1000, compound.Hit.ItemId);

      _program.Ui(() => _program.Main.Addin.GetData());
      compound = peak();
      Assert.True(compound.Hit.ManualIdentification);
      Assert.Equal("Xylene isomer", compound.Hit.Name);
      Assert.Equal("1330-20-7", compound.Hit.Cas);
      // The three library hits at this time plus the manual one.
      Assert.Equal(4, compound.HitList.Count);

      // The reset brings back the library's best hit.
      _program.Ui(() => _program.Main.Addin.ResetManualIdentification(compound));
      Assert.False(compound.Hit.ManualIdentification);
      Assert.Equal("Ethylbenzene", compound.Hit.Name);
    }
  }
}
