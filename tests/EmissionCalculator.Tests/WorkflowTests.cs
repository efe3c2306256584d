/*
 * Drives the main window and the Workflow window as a user would, and checks both the add-in's
 * state and the host commands it sends. The private helpers reach into the forms through
 * reflection. Field reads private controls, Call runs protected handlers such as
 * OnCellDoubleClick, and BackColor replays the grid's cell formatting to read a colour. HostLog
 * captures the command log printed to Console.Out, so assertions can match host commands and their
 * messages. Each test reloads the demo data first, and tests that change shared settings restore
 * them in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.MassSpectrometry.DataAnalysis.Qualitative;
using TenTec.Windows.iGridLib;
using Xunit;

namespace EmissionCalculator.Tests
{
  /// <summary>The main window's navigation, isomer match and grid calculations, and the Workflow window's processing steps.</summary>
  [Collection("Program")]
  public class WorkflowTests : TestBase
  {
    private readonly StartedProgram _program;

    public WorkflowTests(StartedProgram program) => _program = program;

    /// <summary>
    /// Reads a private instance field of the object's runtime type by name, such as a menu item or
    /// an open form of the main window.
    /// </summary>
    private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Calls a non-public instance method by name, such as an event handler the UI would run.
    /// </summary>
    private static object Call(object o, string name, params object[] args) =>
      o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

    private static Sample Find(string name) => Data.Samples.Single(s => s.DataFile.EndsWith(name + ".D"));

    private iGrid Samples => _program.Grid("gridSample");
    private iGrid Compounds => _program.Grid("gridCompound");
    /// <summary>
    /// Finds a host data item by id, whose Checked and Highlighted flags show what navigation did.
    /// </summary>
    private DataItem Item(int id) => _program.Host.DataHeirarchy.Find(id);

    /// <summary>Selects the samples' rows in the sample grid as a click and Ctrl-clicks would.</summary>
    private void Select(params string[] names)
    {
      ((DataGridView)Samples).ClearSelection();
      // Uses positions in Data.Samples as grid row indexes, since the sample grid lists the
      // samples in that order.
      var rows = names.Select(n => Data.Samples.IndexOf(Find(n))).ToList();
      // The first name becomes the current row, as a click would make it; the others are then
      // added to the selection like Ctrl-clicks.
      Samples.SetCurCell(rows[0], 0);
      rows.ForEach(r => Samples.Cells[r, 0].Selected = true);
    }

    /// <summary>Makes the compound's row the current one, as a click on it does.</summary>
    private int Pick(Compound c)
    {
      // Clearing the current cell first means that picking the row that was already current still
      // counts as a change.
      Compounds.SetCurCell(-1, -1);
      var row = _program.Main.Sample.VisibleCompounds.IndexOf(c);
      Compounds.SetCurCell(row, 0);
      return row;
    }

    /// <summary>
    /// Event arguments take the DataGridView column index, so the column is found through the iGCol
    /// key kept in its Tag.
    /// </summary>
    private static int ViewCol(iGrid grid, string key) =>
      ((DataGridView)grid).Columns.Cast<DataGridViewColumn>().Single(c => ((iGCol)c.Tag).Key == key).Index;

    private static string Text(iGrid grid, int row, string key) => grid.Cells[row, grid.Cols[key].Index].Text;

    /// <summary>The back colour the grid paints the cell with.</summary>
    private static Color BackColor(iGrid grid, int row, string key)
    {
      // The grid's formatting handler fills the empty style it is given, so its BackColor is the
      // colour the cell would be painted with.
      var e = new DataGridViewCellFormattingEventArgs(ViewCol(grid, key), row, null, typeof(string), new DataGridViewCellStyle());
      Call(grid, "OnCellFormatting", e);
      return e.CellStyle.BackColor;
    }

    /// <summary>Runs the action, returning the host stand-in's command log it printed.</summary>
    private string HostLog(Action a)
    {
      // Output is redirected only while the action runs, and restored in finally even if it
      // throws; the captured log is then written to the old output as well.
      var old = Console.Out;
      var log = new StringWriter();
      Console.SetOut(log);
      try { _program.Ui(a); }
      finally { Console.SetOut(old); }
      old.Write(log);
      return log.ToString();
    }

    [Fact]
    public void NavigationChecksAndHighlightsTheCompoundInTheHost()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        Select("LPW1234_1_VOC");
        var sample = _program.Main.Sample;
        var peak = sample.VisibleCompounds.First(c => c.PeakType == PeakType.Peak);
        Pick(peak);
        // Navigation checks the peak's chromatogram, spectrum and data source in the host.
        Field<ToolStripMenuItem>(_program.Main, "tsmiNavigateInMassHunter2").PerformClick();
        Assert.True(Item(peak.ChromId).Checked);
        Assert.True(Item(peak.SpecId).Checked && Item(peak.SpecId).Highlighted);
        Assert.True(Item(sample.DataSourceId).Checked);
        var peaks = ((Chromatogram)Item(peak.ChromId).DataObj).PeakList.Peaks;
        // Only the picked peak is highlighted in the chromatogram's peak list.
        Assert.Equal(new[] { peak.PeakId }, peaks.Where(p => p.Highlighted).Select(p => p.ID));

        var deconvoluted = sample.VisibleCompounds.First(c => c.PeakType == PeakType.Deconvolute);
        Pick(deconvoluted);
        Compounds.Focus();
        var msg = new Message();
        // Ctrl+N goes through ProcessCmdKey while the compound grid has focus. It highlights the
        // deconvoluted compound's own item and its parent's spectrum and chromatogram, and
        // unchecks the spectrum of the peak navigated to before.
        Assert.True((bool)Call(_program.Main, "ProcessCmdKey", msg, Keys.Control | Keys.N));
        Assert.True(Item(deconvoluted.ItemId).Checked && Item(deconvoluted.ItemId).Highlighted);
        Assert.True(Item(deconvoluted.Parent.SpecId).Highlighted && Item(deconvoluted.Parent.ChromId).Highlighted);
        Assert.False(Item(peak.SpecId).Checked);

        var checkBox = (CheckBox)_program.Main.Controls.Find("cbCompoundNavigation", true).Single();
        // With the box ticked, picking a row navigates by itself; it is unticked in finally so
        // later picks do not navigate.
        checkBox.Checked = true;
        try
        {
          var other = sample.VisibleCompounds.Last(c => c.PeakType == PeakType.Peak);
          Pick(other);
          Assert.True(Item(other.SpecId).Checked && Item(other.SpecId).Highlighted);
        }
        finally
        {
          checkBox.Checked = false;
        }
      });
    }

    [Fact]
    public void DoubleClickMatchesTheSpectrumWithTheSampleCompounds()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        Select("LPW1234_1_VOC");
        var sample = _program.Main.Sample;
        var row = Pick(sample.VisibleCompounds.First(c => c.Hit?.Name == "p-Xylene"));
        // A double-click on p-Xylene's SpectrumMatch cell matches its spectrum against every
        // compound, so the picked compound scores 100 against itself.
        Call(Compounds, "OnCellDoubleClick", new DataGridViewCellEventArgs(ViewCol(Compounds, "SpectrumMatch"), row));
        Assert.Equal("100", Text(Compounds, row, "SpectrumMatch"));
        Assert.All(sample, c => Assert.False(double.IsNaN(c.SpectrumMatch)));
        var ethylbenzene = sample.VisibleCompounds.FindIndex(c => c.Hit?.Name == "Ethylbenzene");
        // Ethylbenzene, an isomer of xylene, scores higher than Hexanal.
        Assert.True(sample.VisibleCompounds[ethylbenzene].SpectrumMatch > sample.VisibleCompounds.First(c => c.Hit?.Name == "Hexanal").SpectrumMatch);
      });
    }
  
    [Fact]
    public void TheMatchIsTheSameWhetherOrNotTheGridReadTheDominantMasses()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        // Selects the sample, may read Ethylbenzene's Dominant cell, then runs the match from
        // p-Xylene and returns Ethylbenzene's score.
        double Match(bool readDominant)
        {
          Select("LPW1234_1_VOC");
          var sample = _program.Main.Sample;
          var ethylbenzene = sample.VisibleCompounds.FindIndex(c => c.Hit?.Name == "Ethylbenzene");
          // Reading the Dominant text makes the grid work out the dominant masses before the match
          // runs.
          if (readDominant) Text(Compounds, ethylbenzene, "Dominant");
          var row = Pick(sample.VisibleCompounds.First(c => c.Hit?.Name == "p-Xylene"));
          Call(Compounds, "OnCellDoubleClick", new DataGridViewCellEventArgs(ViewCol(Compounds, "SpectrumMatch"), row));
          return sample.VisibleCompounds[ethylbenzene].SpectrumMatch;
        }
        // Get data fetches fresh spectra and clears the match cache before each.
        Call(_program.Main, "tsmiGetData_Click", null, EventArgs.Empty);
        var unread = Match(false);
        Call(_program.Main, "tsmiGetData_Click", null, EventArgs.Empty);
        // Equal scores show that reading the dominant masses first does not change the match.
        Assert.Equal(unread, Match(true));
      });
    }

    /// <summary>
    /// The peak method file that every Peak and AllPeak line of OpenWorkflow uses.
    /// </summary>
    private static readonly string Peak = Path.Combine(AppSettings.MethodPath, "Emission_VOC.m");

    /// <summary>Signal methods as the settings give them, and the Workflow window opened from the main menu.</summary>
    private Form OpenWorkflow()
    {
      // Area thresholds per sample type: Blank 20000, Cal 50000, Qc 300000, RiCal 0, and 0 for the
      // Sample all-peak and hump lines.
      AppSettings.Default.SignalMethods = new List<string>
      {
        $"Voc|Blank|Peak|{Peak}|20000", $"Voc|Cal|Peak|{Peak}|50000", $"Voc|Qc|Peak|{Peak}|300000", $"Voc|RiCal|Peak|{Peak}|0",
        $"Voc|Sample|AllPeak|{Peak}|0", $"Voc|Sample|Hump|{Path.Combine(AppSettings.MethodPath, "Emission_VOC_Hump.m")}|0"
      };
      // Clearing Data.SignalMethods makes the lines just set take effect.
      Data.SignalMethods = null;
      Field<ToolStripMenuItem>(_program.Main, "tsmiWorkflowDialog").PerformClick();
      // The click opened the window, and the main form keeps it in this private field.
      return Field<Form>(_program.Main, "_workflowForm");
    }

    private static void Click(Form form, string button) => ((Button)form.Controls.Find(button, true).Single()).PerformClick();

    private static bool Ticked(Form form, string box) => ((CheckBox)form.Controls.Find(box, true).Single()).Checked;

    [Fact]
    public void BlankCalQcAndRiCalStepsIntegrateWithTheirSignalMethods()
    {
      _program.Reload();
      Form wf = null;
      var log = HostLog(() =>
      {
        wf = OpenWorkflow();
        Click(wf, "btSelectAllRuns");
        // Select all runs puts all six demo samples in the main window's selection.
        Assert.Equal(6, Field<List<Sample>>(_program.Main, "_selectedSamples").Count);
        Click(wf, "btBlankIntegrate");
      });
      // The blank step opens the peak method and keeps 2 peaks at an area of 20000 or more.
      Assert.Contains($"CmdOpenDAMethod(\"{Peak}\")", log);
      Assert.Contains("2 peak peaks, area >= 20000", log);
      _program.Ui(() =>
      {
        // Each finished step ticks its own box in the Workflow window.
        Assert.True(Ticked(wf, "cbSelectAllRuns") && Ticked(wf, "cbBlankIntegrate"));
        Select("Blank_VOC");
        Assert.Equal(2, Compounds.Rows.Count);
        // Integration alone gives the blank's two peaks but no spectra; the search steps add
        // those.
        Assert.All(_program.Main.Sample, c => Assert.Null(c.Spectrum));
      });

      log = HostLog(() =>
      {
        Click(wf, "btSelectAllRuns");
        Click(wf, "btBlankIntegrateSpectraSearch");
        Click(wf, "btCalibrationIntegrateSpectraSearch");
        Click(wf, "btQcRiCalIntegrateSpectraSearch");
      });
      // The Cal, QC and RiCal steps each report their own threshold: 1 peak at 50000, 4 at 300000
      // and 10 at 0.
      Assert.Contains("1 peak peaks, area >= 50000", log);
      Assert.Contains("4 peak peaks, area >= 300000", log);
      Assert.Contains("10 peak peaks, area >= 0", log);
      _program.Ui(() =>
      {
        Select("Blank_VOC");
        Assert.Equal("Octamethylcyclotetrasiloxane", Text(Compounds, 0, "HitName"));
        // The calibration compound is now the only Std peak left above the Cal threshold.
        var std = Find("Std_VOC");
        // At the Cal threshold only the Std peak at 4.608 min (area 1895010) is left, so rf =
        // CalAmount / 1895010 × 1 000 000, shown to four decimals.
        Assert.Equal(4.608, std.CalibRetentionTime, 3);
        Assert.Equal($"{AppSettings.Default.CalAmount / 1895010 * 1000000:F4}", Text(Samples, Data.Samples.IndexOf(std), "CalibResponseFactor"));
        // Kontrol keeps the four peaks above the QC threshold.
        Assert.Equal(4, Find("Kontrol_VOC").Count);
      });

      // A selection without a sample of the required type is refused with a warning.
      var texts = new List<string>();
      // UiClosingDialogs closes the warning box and returns its caption with the text of its
      // controls, here only the OK button.
      log = HostLog(() => texts = _program.UiClosingDialogs(() =>
      {
        Select("Blank_VOC");
        Field<ToolStripMenuItem>(_program.Main, "tsmiIntegrateReportedPeaksCal").PerformClick();
      }));
      Assert.Equal(new[] { "EmissionCalculator: OK" }, texts);
      // A refused step sends no integration command to the host.
      Assert.DoesNotContain("CmdIntegrateSelectedChromatograms", log);
    }

    [Fact]
    public void SampleStepsExtractIntegrateDeconvoluteAndExclude()
    {
      _program.Reload();
      Form wf = null;
      Sample sample = null;
      var log = HostLog(() =>
      {
        wf = OpenWorkflow();
        Select("LPW1235_1_VOC");
        // Extracting missing signals makes the host extract two chromatograms, after which every
        // signal type of the sample has one.
        Field<ToolStripMenuItem>(_program.Main, "tsmiExtractMissingSignals").PerformClick();
        sample = Find("LPW1235_1_VOC");
        Assert.All(sample.Signals.Values, Assert.NotNull);
        Select("LPW1235_1_VOC");
        Click(wf, "btSampleIntegrateAllPeaks");
        Click(wf, "btSampleShowHump");
      });
      Assert.Equal(2, log.Split('\n').Count(l => l.StartsWith("CmdExtractChromatogram(")));
      _program.Ui(() =>
      {
        sample = Find("LPW1235_1_VOC");
        // Integrating all peaks at threshold 0 gives eight peaks.
        Assert.Equal(8, sample.Signals[SignalType.AllPeak].Count);
        var hump = Item(sample.Signals[SignalType.Hump].Chromatogram.ItemId);
        // Show hump checks and highlights the hump chromatogram in the host.
        Assert.True(hump.Checked && hump.Highlighted);
        Assert.Equal($"{sample.TotalAreaPeak:F0}", Text(Samples, Data.Samples.IndexOf(sample), "TotalAreaPeak"));
      });

      var threshold = 0.0;
      log = HostLog(() =>
      {
        // The area threshold is read before the steps, for matching against their messages.
        threshold = Find("LPW1235_1_VOC").AreaThreshold;
        Select("LPW1235_1_VOC");
        Click(wf, "btSampleIntegrateSearch");
        Select("LPW1235_1_VOC");
        Click(wf, "btSampleDeconvoluteSearch");
      });
      // The host message prints the area in invariant format, so the expected text uses the
      // invariant culture.
      var area = threshold.ToString(System.Globalization.CultureInfo.InvariantCulture);
      Assert.Contains($"8 peak peaks, area >= {area}", log);
      Assert.Contains($"9 compounds, area >= {area}", log);
      _program.Ui(() =>
      {
        Select("LPW1235_1_VOC");
        sample = _program.Main.Sample;
        Assert.Equal(8, sample.Signals[SignalType.Peak].Count);
        Assert.Contains(sample.VisibleCompounds, c => c.PeakType == PeakType.Deconvolute);
        Assert.Equal("Toluene", Text(Compounds, 0, "HitName"));

        // A higher amount threshold raises the area threshold above the smallest peaks, which are then excluded.
        var old = AppSettings.Default.AmountThreshold;
        // Since AreaThreshold = AmountThreshold × 1000 × SampleAmount / rf, this amount threshold
        // gives an area threshold of 60000.
        AppSettings.Default.AmountThreshold = 60000 * Data.CalibResponseFactor / 1000 / sample.SampleAmount;
        try
        {
          Click(wf, "btSampleExcludeBelowThreshold");
          // A compound is excluded and childless exactly when its normalised area is below the
          // threshold.
          Assert.All(sample, c => Assert.Equal(c.NormArea < sample.AreaThreshold, c.ReportCalculation == ReportCalculation.Exclude && !c.HasChildren));
          // At least one compound falls below 60000, so the check above is not met trivially.
          Assert.Contains(sample, c => c.ReportCalculation == ReportCalculation.Exclude && !c.HasChildren);
        }
        finally
        {
          // Restoring the threshold keeps the shared settings unchanged for the other tests.
          AppSettings.Default.AmountThreshold = old;
        }
      });

      // Integrate, deconvolute and search in one step; with the peak limit on, Get data keeps the largest peaks only.
      log = HostLog(() =>
      {
        Select("LPW1235_1_VOC");
        // The one-step button integrates, deconvolutes and searches together, which includes the
        // host's find compounds command.
        Click(wf, "btSampleIntegrateDeconvoluteSearch");
        ((CheckBox)wf.Controls.Find("cbPeakLimit", true).Single()).Checked = true;
        ((NumericUpDown)wf.Controls.Find("nupPeakLimit", true).Single()).Value = 3;
        try
        {
          // The peak limit is set before a new pass starts, and selecting all runs keeps it on.
          Click(wf, "btSelectAllRuns"); // a new pass leaves the peak limit on
          Click(wf, "btGetData2");
          // With the limit at 3, Get data leaves three peaks and three compounds for the sample.
          Assert.Equal(3, Find("LPW1235_1_VOC").Signals[SignalType.Peak].Count);
          Assert.Equal(3, Find("LPW1235_1_VOC").Compounds.Count);
        }
        finally
        {
          ((CheckBox)wf.Controls.Find("cbPeakLimit", true).Single()).Checked = false;
        }
      });
      Assert.Contains("CmdFindCompounds(", log);
    }

    [Fact]
    public void AfterGetDataAStepActsOnEverySelectedSample()
    {
      _program.Reload();
      var log = HostLog(() =>
      {
        var wf = OpenWorkflow();
        Click(wf, "btSelectAllRuns");
        Click(wf, "btExtractMissingSignals");
        Click(wf, "btSampleIntegrateAllPeaks");
      });
      // LPW1234 and LPW1235 are the selected runs of type Sample.
      Assert.Equal(2, log.Split('\n').Count(l => l.StartsWith("CmdIntegrateSelectedChromatograms(")));
    }

    [Fact]
    public void GridsShowCalibrationAmountsDuplicatesAndRetentionIndexOutliers()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        var (std, lpw, lpw2, alkane) = (Find("Std_VOC"), Find("LPW1234_1_VOC"), Find("LPW1235_1_VOC"), Find("Alkane_VOC"));
        string Cell(Sample sample, string key) => Text(Samples, Data.Samples.IndexOf(sample), key);
        // Std's calibration compound is its peak at 11.056 min (area 45119).
        var rf = AppSettings.Default.CalAmount / 45119 * 1000000;
        Assert.Equal($"{rf:F4}", Cell(std, "CalibResponseFactor"));
        // AreaThreshold = AmountThreshold × 1000 × 12.5 / rf, the inverse of the amount formula
        // for LPW's sample amount.
        Assert.Equal($"{AppSettings.Default.AmountThreshold * 1000 * 12.5 / rf:F0}", Cell(lpw, "AreaThreshold"));
        Select("LPW1234_1_VOC");
        // The first compound's area of 428633 gives 428.633 × rf / 12.5.
        Assert.Equal($"{428633 / 1000.0 * rf / 12.5:F4}", Text(Compounds, 0, "Amount"));
        // The total counts the NormArea of compounds set to Sum or above.
        Assert.Equal($"{lpw.Where(c => c.ReportCalculation >= ReportCalculation.Sum).Sum(c => c.NormArea) / 1000 * rf / 12.5:F4}", Cell(lpw, "TotalAmount"));

        // A second run of the same sample number gives the duplicate totals.
        Assert.Equal("", Cell(lpw, "TotalAmountDuplicate"));
        // Giving LPW1235 the sample number LPW1234 makes the two runs duplicates, so each shows
        // the other's totals.
        _program.Main.SetCell(Samples, Data.Samples.IndexOf(lpw2), Samples.Cols["SampleNumber"].Index, "LPW1234");
        Assert.Equal(Cell(lpw2, "TotalAmount"), Cell(lpw, "TotalAmountDuplicate"));
        Assert.Equal(Cell(lpw, "TotalArea"), Cell(lpw2, "TotalAreaDuplicate"));

        // The alkane run calibrates the retention index: Toluene at 4.608 min lies between heptane (3.6, 700) and octane (5.2, 800).
        Assert.Equal("Y", Cell(alkane, "RetentionIndexCalibrationValid"));
        // RI = 700 + (4.608 − 3.6) / (5.2 − 3.6) × 100 = 700 + 63 = 763.
        Assert.Equal("763", Text(Compounds, 0, "RetentionIndex"));
        var humpRow = lpw.VisibleCompounds.FindIndex(c => c.PeakType == PeakType.Hump);
        // The hump row's retention index difference is painted red and Toluene's lime, each
        // blended with white.
        Assert.Equal(Color.Red.Blend(Color.White, 0.3), BackColor(Compounds, humpRow, "HitDeltaRetentionIndex"));
        Assert.Equal(Color.Lime.Blend(Color.White, 0.3), BackColor(Compounds, 0, "HitDeltaRetentionIndex"));
        var warning = AppSettings.Default.OutlierSpectrumMatchWarning;
        // With the warning at 85, the first row's match score turns yellow and the second stays
        // lime; the old value comes back in finally.
        AppSettings.Default.OutlierSpectrumMatchWarning = 85;
        try
        {
          Assert.Equal(Color.Yellow.Blend(Color.White, 0.3), BackColor(Compounds, 0, "HitMatchScore"));
          Assert.Equal(Color.Lime.Blend(Color.White, 0.3), BackColor(Compounds, 1, "HitMatchScore"));
        }
        finally
        {
          AppSettings.Default.OutlierSpectrumMatchWarning = warning;
        }
      });
    }
}
}
