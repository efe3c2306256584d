/*
 * Drives the main form of the shared started program as a user would, inside _program.Ui. Menu
 * items are clicked with PerformClick, shortcuts go through the form's ProcessCmdKey, and cell
 * text goes through the grid's editor. The grids' formatting and tooltip events are raised by
 * reflection, reaching private members with the Any flags. Every test reloads the demo data first
 * and checks both the model (Data.Samples, Main.Sample) and what the grids show. F5 then proves
 * that each change was saved and is read back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Xunit;
using Agilent.MassSpectrometry.DataAnalysis.Qualitative;
using __ScriptNamespace;

namespace EmissionCalculator.Tests
{
  /// <summary>The main window's jobs as a user does them: Get data, the sample grid, the compound grid, identification.</summary>
  [Collection("Program")]
  public class MainWindowTests : TestBase
  {
    private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    private readonly StartedProgram _program;

    public MainWindowTests(StartedProgram program) => _program = program;

    private MainForm Main => _program.Main;
    private iGrid Samples => _program.Grid("gridSample");
    private iGrid Compounds => _program.Grid("gridCompound");
    /// <summary>
    /// Reads a non-public field of MainForm, such as a designer-made menu item or status label, by
    /// its name.
    /// </summary>
    private T Field<T>(string name) => (T)typeof(MainForm).GetField(name, Any).GetValue(Main);
    /// <summary>
    /// Finds the method by name alone and invokes it. A name with several overloads would make
    /// GetMethod throw AmbiguousMatchException.
    /// </summary>
    private static object Call(object target, Type type, string name, params object[] args) => type.GetMethod(name, Any).Invoke(target, args);

    /// <summary>A shortcut key as the form's own key handling gets it, with the grid focused.</summary>
    private bool Key(Keys keys, iGrid focus = null)
    {
      focus?.Focus();
      if (focus != null) Main.ActiveControl = focus;
      // The Message is passed in the argument array for ProcessCmdKey's ref parameter. The result
      // is true only when the form handled the key.
      return (bool)Call(Main, typeof(MainForm), "ProcessCmdKey", new Message(), keys);
    }

    private int Col(iGrid grid, string key) => grid.Cols[key].Index;

    /// <summary>
    /// The grid row is taken as the index in Data.Samples, so this relies on the sample grid
    /// listing samples in that order. The returned sample is whatever the form made current after
    /// the cell change.
    /// </summary>
    private Sample Select(string dataFile)
    {
      Samples.SetCurCell(Data.Samples.FindIndex(s => s.DataFile.EndsWith(dataFile)), 1);
      return Main.Sample;
    }

    /// <summary>Types a text into a cell through the grid's editor.</summary>
    private void Type(iGrid grid, int row, string key, string text)
    {
      grid.SetCurCell(row, Col(grid, key));
      // BeginEdit must succeed, or the text would go nowhere. EndEdit then commits the editor's
      // text as a typed entry would.
      Assert.True(grid.BeginEdit(true));
      grid.EditingControl.Text = text;
      grid.EndEdit();
    }

    /// <summary>Picks a value from a cell's drop-down list, as the grid's list does.</summary>
    private void Pick(iGrid grid, int row, string key, string value) =>
      Call(grid, typeof(iGrid), "Commit", row, Col(grid, key), value, value);

    /// <summary>Raises one of the grid's events as the grid does while painting or hovering.</summary>
    private static T Raise<T>(iGrid grid, string name, params object[] args)
    {
      // The event argument constructors are internal, so the non-public binding flags are needed.
      // The args must match a constructor's parameters in order.
      var e = (T)Activator.CreateInstance(typeof(T), Any, null, args, null);
      ((Delegate)typeof(iGrid).GetField(name, Any).GetValue(grid)).DynamicInvoke(grid, e);
      return e;
    }

    private static Color Back(iGrid grid, int row, string key) =>
      Raise<iGCellDynamicFormattingEventArgs>(grid, "CellDynamicFormatting", row, grid.Cols[key].Index, Color.White, Color.Black).BackColor;

    /// <summary>
    /// The expected colour of an unselected cell: white blended with the given colour by amount,
    /// 0.7 unless stated.
    /// </summary>
    private static Color Tint(Color color, double amount = 0.7) => Color.White.Blend(color, amount);

    /// <summary>
    /// The current cell goes to the first key's column, and each listed cell is marked selected.
    /// Nothing is cleared, so repeated calls add to the selection.
    /// </summary>
    private void Select(iGrid grid, int row, params string[] keys)
    {
      grid.SetCurCell(row, Col(grid, keys[0]));
      foreach (var key in keys) grid.Cells[row, Col(grid, key)].Selected = true;
    }

    private void ClearSelection(iGrid grid) => grid.Cells.Cast<iGCell>().ToList().ForEach(c => c.Selected = false);

    [Fact]
    public void GetDataFillsBothGridsAndKeepsTheSelection()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        ClearSelection(Samples);
        // Get data is clicked with the selection cleared first; the demo folder yields six
        // samples.
        Field<ToolStripMenuItem>("tsmiGetData").PerformClick();
        Assert.Equal(6, Samples.Rows.Count);
        var sample = Select("LPW1234_1_VOC.D");
        Assert.Equal(SampleType.Sample, sample.SampleType);
        Assert.Equal(AnalysisType.Voc, sample.AnalysisType);
        Assert.Equal("LPW1234", sample.SampleNumber);
        Assert.Equal(12.5, sample.SampleAmount);
        Assert.NotEmpty(sample.Signals[SignalType.AllPeak]);
        Assert.Contains(sample, c => c.PeakType == PeakType.Hump);
        var child = sample.First(c => c.IsChild);
        Assert.NotNull(child.Spectrum);
        Assert.NotEmpty(child.HitList);
        Assert.Equal(SampleType.Qc, Data.Samples.Single(s => s.DataFile.EndsWith("Kontrol_VOC.D")).SampleType);
        Assert.Equal(SampleType.Cal, Data.Samples.Single(s => s.DataFile.EndsWith("Std_VOC.D")).SampleType);

        // Validity colours and header tooltips of the sample grid (unselected: selected cells are tinted)
        ClearSelection(Samples);
        var row = Samples.CurRow.Index;
        // Back is read after clearing the selection, since a selected cell would come back tinted
        // differently.
        Assert.Equal(Tint(Color.Orange), Back(Samples, row, "CustomerName"));
        Assert.Equal(Tint(Color.Lime), Back(Samples, row, "Reject"));
        Assert.Equal(Tint(Color.Lime), Back(Samples, row, "SampleAmount"));
        Assert.Equal("Customer name", Raise<iGRequestColHdrToolTipTextEventArgs>(Samples, "RequestColHdrToolTipText", Col(Samples, "CustomerName"), "").Text);

        // Compound grid of the current sample: peak type, status and outlier colours
        ClearSelection(Compounds);
        Assert.Equal(sample.VisibleCompounds.Count, Compounds.Rows.Count);
        var hump = sample.VisibleCompounds.FindIndex(c => c.PeakType == PeakType.Hump);
        Assert.Equal(Tint(Color.Blue, 0.8), Back(Compounds, hump, "RetentionTime"));
        Assert.Equal(Color.DarkOrange.Blend(Color.White, 0.3), Back(Compounds, 0, "ReviewStatus"));
        Assert.Equal(Color.Lime.Blend(Color.White, 0.3), Back(Compounds, 0, "HitMatchScore"));
        Assert.Equal(Color.Red.Blend(Color.White, 0.3), Back(Compounds, hump, "HitDeltaRetentionIndex"));

        // Status bar
        Assert.Equal("6 Samples", Field<ToolStripStatusLabel>("tsslSamples").Text);
        // The peak count adds each sample's compounds to the entries of every non-null signal
        // list, summed over all samples.
        Assert.Equal($"{Data.Samples.Sum(s => s.Compounds.Count + s.Signals.Values.Where(v => v != null).Sum(v => v.Count))} Peaks", Field<ToolStripStatusLabel>("tsslPeaks").Text);

        // F5 keeps the sample, the current compound cell, the selected cells and the scroll position
        Select(Compounds, 5, "RetentionTime", "Area");
        // Out-of-range values clamp, so the value is read back and only required to be above 0
        // before F5.
        Compounds.VScrollBar.Value = 100;
        var scroll = Compounds.VScrollBar.Value;
        Assert.True(scroll > 0);
        Assert.True(Key(Keys.F5));
        // F5 builds new Sample objects, so the sample is matched by its data file and not by
        // reference.
        Assert.NotSame(sample, Main.Sample);
        Assert.Equal(sample.DataFile, Main.Sample.DataFile);
        Assert.Equal(5, Compounds.CurCell.RowIndex);
        // Both selected cells are in row 5, in the RetentionTime and Area columns.
        Assert.Equal(new[] { 5, 5 }, Compounds.SelectedCells.Cast<iGCell>().Select(c => c.RowIndex));
        Assert.Equal(scroll, Compounds.VScrollBar.Value);
      });
    }

    [Fact]
    public void SampleGridEditsAreAutoSavedAndReadBack()
    {
      _program.Reload();
      // Returns the sample's config file path from the UI thread, so the wait for the file happens
      // outside it.
      var ini = _program.Ui(() =>
      {
        var sample = Select("LPW1235_1_VOC.D");
        var row = Samples.CurRow.Index;
        Type(Samples, row, "CustomerName", "ACME");
        Type(Samples, row, "SampleNumber", "N42");
        Type(Samples, row, "Comment", "Foam 7,5 mg");
        Type(Samples, row, "ProductionDate", "2024-02-01");
        Type(Samples, row, "SampleAmount", "7.5");
        Type(Samples, row, "Multiplier", "2");
        Pick(Samples, row, "SampleType", "Blank");
        Pick(Samples, row, "AnalysisType", "Fog");
        Samples.SetCurCell(row, Col(Samples, "Reject"));
        // Space on the check cell goes through the grid's non-public OnKeyDown, which toggles
        // Reject.
        Call(Samples, typeof(iGrid), "OnKeyDown", new KeyEventArgs(Keys.Space));
        Assert.True(sample.Reject);
        ClearSelection(Samples);
        Assert.Equal(Tint(Color.Red), Back(Samples, row, "Reject"));
        return sample.ConfigFile;
      });
      // Saving runs without blocking the test, so the file is polled every 200 ms, for at most 10
      // s, until it exists and holds the typed customer name.
      var until = DateTime.Now.AddSeconds(10);
      while (!(File.Exists(ini) && File.ReadAllText(ini).Contains("ACME")) && DateTime.Now < until) Thread.Sleep(200);
      Assert.Contains("CustomerName = \"ACME\"", File.ReadAllText(ini));
      _program.Ui(() =>
      {
        Assert.True(Key(Keys.F5));
        var sample = Data.Samples.Single(s => s.DataFile.EndsWith("LPW1235_1_VOC.D"));
        // The typed texts come back converted: the ISO date to a DateTime, "7.5" to 7.5 and "2" to
        // 2.0, and the picked list values to their enums.
        Assert.Equal(new object[] { "ACME", "N42", "Foam 7,5 mg", new DateTime(2024, 2, 1), 7.5, 2.0, SampleType.Blank, AnalysisType.Fog, true },
          new object[] { sample.CustomerName, sample.SampleNumber, sample.Comment, sample.ProductionDate, sample.SampleAmount, sample.Multiplier, sample.SampleType, sample.AnalysisType, sample.Reject });

        // Copy, cut, paste, delete, fill down and select all, by keys and by the context menu
        int r1 = Data.Samples.FindIndex(s => s.DataFile.EndsWith("LPW1234_1_VOC.D")), r2 = Data.Samples.IndexOf(sample);
        Type(Samples, r1, "CustomerOrder", "O-1");
        Type(Samples, r1, "TubeNumber", "T1");
        Type(Samples, r1, "Dimensions", "10x10");
        ClearSelection(Samples);
        // A value is copied from r1 with Ctrl+C and pasted into r2 through the context menu. A cut
        // through the menu then clears r1 and Ctrl+V moves the value to r2.
        Select(Samples, r1, "CustomerOrder");
        Assert.True(Key(Keys.Control | Keys.C, Samples));
        ClearSelection(Samples);
        Select(Samples, r2, "CustomerOrder");
        Field<ToolStripMenuItem>("tsmiSamplesPaste").PerformClick();
        Assert.Equal("O-1", sample.CustomerOrder);
        ClearSelection(Samples);
        Select(Samples, r1, "Dimensions");
        Field<ToolStripMenuItem>("tsmiSamplesCut").PerformClick();
        Assert.True(string.IsNullOrEmpty(Data.Samples[r1].Dimensions));
        ClearSelection(Samples);
        Select(Samples, r2, "Dimensions");
        Assert.True(Key(Keys.Control | Keys.V, Samples));
        Assert.Equal("10x10", sample.Dimensions);
        // A spreadsheet copy ends with a line break; its single value fills each selected cell and clears no row below.
        Type(Samples, 1, "Dimensions", "keep");
        Clipboard.SetText("P-9\r\n");
        ClearSelection(Samples);
        Select(Samples, 0, "Dimensions", "TubeNumber");
        Assert.True(Key(Keys.Control | Keys.V, Samples));
        Assert.Equal(new[] { "P-9", "P-9", "keep" }, new[] { Data.Samples[0].Dimensions, Data.Samples[0].TubeNumber, Data.Samples[1].Dimensions });
        ClearSelection(Samples);
        Select(Samples, r1, "TubeNumber");
        // The second Select adds r2's cell to r1's, so Ctrl+D fills r2 with r1's T1.
        Select(Samples, r2, "TubeNumber");
        Assert.True(Key(Keys.Control | Keys.D, Samples));
        Assert.Equal("T1", sample.TubeNumber);
        ClearSelection(Samples);
        Select(Samples, r2, "TubeNumber");
        // Delete clears the selected cell's value.
        Assert.True(Key(Keys.Delete, Samples));
        Assert.True(string.IsNullOrEmpty(sample.TubeNumber));
        Assert.True(Key(Keys.Control | Keys.A, Samples));
        // Ctrl+A, and then the menu item, must select every cell: rows times columns.
        Assert.Equal(Samples.Rows.Count * Samples.Cols.Count, Samples.SelectedCells.Count);
        ClearSelection(Samples);
        Field<ToolStripMenuItem>("tsmiSamplesSelectAll").PerformClick();
        Assert.Equal(Samples.Rows.Count * Samples.Cols.Count, Samples.SelectedCells.Count);

        // F3 opens the data folder with the shell, which Mono here cannot do (see OutputsTests)
        Samples.SetCurCell(r2, 1);
        var opening = Record.Exception(() => Key(Keys.F3, Samples));
        // The call passes when it raises nothing or when its innermost exception is a
        // Win32Exception.
        Assert.True(opening == null || opening.GetBaseException() is System.ComponentModel.Win32Exception, $"{opening}");
      });
    }

    /// <summary>
    /// Finds the single compound of the current sample within 0.0005 of the retention time,
    /// skipping deconvoluted peaks. It throws when no compound matches, or more than one does.
    /// </summary>
    private Compound At(double rt) => Main.Sample.Single(c => Math.Abs(c.RetentionTime - rt) < 0.0005 && c.PeakType != PeakType.Deconvolute);

    /// <summary>
    /// The row index equals the index in VisibleCompounds; a compound hidden by the view gives -1.
    /// </summary>
    private int Row(Compound c) => Main.Sample.VisibleCompounds.IndexOf(c);

    private void SelectOnly(Compound c, string key = "RetentionTime")
    {
      ClearSelection(Compounds);
      Select(Compounds, Row(c), key);
    }

    /// <summary>Opens a context menu of the compound grid as a right click does and clicks its item with the text.</summary>
    private void ClickMenu(string menu, Func<ToolStripItem, bool> item)
    {
      // The compound grid is made active before the menu opens, as a right click on it would do.
      Main.ActiveControl = Compounds;
      var strip = Field<ContextMenuStrip>(menu);
      // The strip is shown before an item is searched, so its Opening handlers run first, as on a
      // real right click.
      strip.Show(Compounds, Point.Empty);
      strip.Items.Cast<ToolStripItem>().First(item).PerformClick();
      strip.Close();
    }

    [Fact]
    public void CompoundGridFiltersSetsStatusAndGroupsAndReadsThemBack()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        var sample = Select("LPW1234_1_VOC.D");
        ClearSelection(Compounds);
        var parent = sample.Single(c => c.HasChildren);
        // The reported view hides the parent and leaves only compounds at Report or above.
        // Ctrl+Shift+1 then brings every compound back.
        Field<ToolStripMenuItem>("tsmiViewReported").PerformClick();
        Assert.DoesNotContain(parent, sample.VisibleCompounds);
        Assert.Equal(sample.Count(c => c.ReportCalculation >= ReportCalculation.Report), Compounds.Rows.Count);
        Assert.True(Key(Keys.Control | Keys.Shift | Keys.D1, Compounds));
        Assert.Equal(sample.Count, Compounds.Rows.Count);

        // Report on the parent excludes its children; Sum on a child excludes the parent and spreads to the siblings
        SelectOnly(parent);
        Assert.True(Key(Keys.Control | Keys.R, Compounds));
        Assert.Equal(ReportCalculation.Report, parent.ReportCalculation);
        Assert.All(parent.Children, c => Assert.Equal(ReportCalculation.Exclude, c.ReportCalculation));
        SelectOnly(parent.Children[0]);
        Field<ToolStripMenuItem>("tsmiCompoundsSum").PerformClick();
        Assert.Equal(ReportCalculation.Exclude, parent.ReportCalculation);
        Assert.All(parent.Children, c => Assert.Equal(ReportCalculation.Sum, c.ReportCalculation));
        var toluene = At(4.608);
        SelectOnly(toluene);
        Assert.True(Key(Keys.Control | Keys.H, Compounds));
        Assert.Equal(ReportCalculation.Highlight, toluene.ReportCalculation);
        // Ctrl+E sets Exclude (checked after F5 below) and Ctrl+3 sets the CApproved status. The
        // group menu item then replaces that status with GUnknown.
        Assert.True(Key(Keys.Control | Keys.E, Compounds));
        Assert.True(Key(Keys.Control | Keys.D3, Compounds));
        Assert.Equal(ReviewStatus.CApproved, toluene.ReviewStatus);
        Field<ToolStripMenuItem>("tsmiCompoundsGroupUnknown").PerformClick();
        Assert.Equal(ReviewStatus.GUnknown, toluene.ReviewStatus);

        // Comment and group typed into the grid, a group from the group menu
        Type(Compounds, Row(toluene), "CompoundComment", "check");
        Type(Compounds, Row(At(5.216)), "GroupName", "Siloxan");
        SelectOnly(At(6.240), "GroupName");
        ClickMenu("cmsGroups", i => i.Text == "Phthalate");
        // The group pick must reach the sample's compounds config file at once, before any
        // refresh.
        Assert.Contains("Phthalate", File.ReadAllText(sample.ConfigCompoundsFile));

        // After F5 the compounds are new objects, so the parent and the toluene peak are looked up
        // again before the reread values are compared.
        Assert.True(Key(Keys.F5));
        parent = Main.Sample.Single(c => c.HasChildren);
        Assert.Equal(ReportCalculation.Exclude, parent.ReportCalculation);
        Assert.All(parent.Children, c => Assert.Equal(ReportCalculation.Sum, c.ReportCalculation));
        toluene = At(4.608);
        Assert.Equal(new object[] { ReportCalculation.Exclude, ReviewStatus.GUnknown, "check", "Siloxan", "Phthalate" },
          new object[] { toluene.ReportCalculation, toluene.ReviewStatus, toluene.Comment, At(5.216).GroupName, At(6.240).GroupName });
      });
    }

    [Fact]
    public void HighlightOfACompoundWithoutParentOrChildrenSurvivesGetData()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        Select("LPW1234_1_VOC.D");
        var styrene = At(6.688);
        // The case is limited to a compound with no parent and no children; F5 must keep its
        // Highlight.
        Assert.False(styrene.IsChild || styrene.HasChildren);
        SelectOnly(styrene);
        Assert.True(Key(Keys.Control | Keys.H, Compounds));
        Assert.True(Key(Keys.F5));
        Assert.Equal(ReportCalculation.Highlight, At(6.688).ReportCalculation);
      });
    }

    [Fact]
    public void HitsMenuTicksTheCompoundsCurrentHit()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        Select("LPW1234_1_VOC.D");
        SelectOnly(At(4.608), "HitName");
        var menu = Field<ContextMenuStrip>("cmsHits");
        // Opens the hit menu, reads the Checked state of each hit entry (type MyHitMenuItem) and
        // closes it again. Two entries come back, with the compound's current hit ticked.
        bool[] Ticks()
        {
          Main.ActiveControl = Compounds;
          menu.Show(Compounds, Point.Empty);
          var ticks = menu.Items.OfType<ToolStripMenuItem>().Where(h => h.GetType().Name == "MyHitMenuItem").Select(h => h.Checked).ToArray();
          menu.Close();
          return ticks;
        }
        Assert.Equal(new[] { true, false }, Ticks());
        // The strip's last item is the second hit entry, so clicking it moves the tick there.
        ClickMenu("cmsHits", i => i == menu.Items.Cast<ToolStripItem>().Last());
        Assert.Equal(new[] { false, true }, Ticks());
      });
    }

    [Fact]
    public void IdentificationGoesToTheHostAndComesBack()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        var sample = Select("LPW1234_1_VOC.D");
        SelectOnly(At(4.608), "HitName");
        // Picking the second hit entry identifies the 4.608 peak as Cycloheptatriene, as the check
        // after F5 shows.
        ClickMenu("cmsHits", i => i == Field<ContextMenuStrip>("cmsHits").Items.Cast<ToolStripItem>().Where(h => h.GetType().Name == "MyHitMenuItem").ElementAt(1));
        SelectOnly(At(5.216), "HitName");
        var name = Field<ToolStripTextBox>("tstbManualIdentificationName");
        // The name box is inside the hit menu, so the menu is opened first. Enter is then sent
        // through the host's protected OnKeyPress to apply the typed name.
        Field<ContextMenuStrip>("cmsHits").Show(Compounds, Point.Empty);
        name.Text = "Hexanal-d12";
        Call(name, typeof(ToolStripControlHost), "OnKeyPress", new KeyPressEventArgs('\r'));
        Assert.Equal("Hexanal-d12", At(5.216).Hit.Name);
        SelectOnly(At(6.080), "HitName");
        // A group entry of the hit menu sets the hit name to the group's name; Dominant sets it to
        // the compound's Dominant value.
        ClickMenu("cmsHits", i => i.Text == "Siloxan");
        var dominant = At(6.240);
        SelectOnly(dominant, "HitName");
        ClickMenu("cmsHits", i => i.Name == "tsmiDominant");
        Assert.Equal(dominant.Dominant, dominant.Hit.Name);
        SelectOnly(At(6.688), "HitName");
        ClickMenu("cmsHits", i => i.Name == "tsmiClearIdentification");
        var pinene = At(7.392);
        SelectOnly(pinene, "HitName");
        ClickMenu("cmsHits", i => i.Text == "Aliphate");
        Assert.True(Key(Keys.Control | Keys.I, Compounds));
        Assert.Equal("alpha-Pinene", At(7.392).Hit.Name);

        Assert.True(Key(Keys.F5));
        // An empty hit name is turned into null, so the cleared 6.688 peak is compared as null.
        Assert.Equal(new[] { "Cycloheptatriene", "Hexanal-d12", "Siloxan", dominant.Dominant, null, "alpha-Pinene" },
          new[] { 4.608, 5.216, 6.080, 6.240, 6.688, 7.392 }.Select(rt => string.IsNullOrEmpty(At(rt).Hit.Name) ? null : At(rt).Hit.Name));

        // A hump without a spectrum: the host cannot hold its name, the sample keeps it
        var folder = TestHost.CopyDemoData("LPW1234");
        var hostFile = Path.Combine(folder, "LPW1234_1_VOC.D", "AcqData", "host.txt");
        // Removing the spectra searched flag from the copied host file leaves the hump without a
        // spectrum, as the null check below confirms.
        File.WriteAllText(hostFile, File.ReadAllText(hostFile).Replace("chrom hump spectra searched", "chrom hump"));
        var host = new AppManager();
        host.OpenDataFolder(folder);
        var parameters = new QualScriptParameters();
        // A fresh host over the copied folder replaces the form's add-in and the proxy's static
        // instance, keeping the started program's host window. GetData then loads from that copy.
        Main.Addin = __ScriptProxy.Instance = new __ScriptProxy(host, parameters, host.CreateScriptEnvironment(parameters)) { QualForm = _program.HostWindow };
        Main.Addin.GetData();
        var hump = Main.Sample.Single(c => c.PeakType == PeakType.Hump);
        Assert.Null(hump.Spectrum);
        SelectOnly(hump, "HitName");
        ClickMenu("cmsHits", i => i.Text == "Phthalates");
        Assert.True(Key(Keys.F5));
        // F5 rereads from this host, and the hump must still carry the group name set above.
        Assert.Equal("Phthalates", Main.Sample.Single(c => c.PeakType == PeakType.Hump).Hit.Name);
      });
    }
  }
}
