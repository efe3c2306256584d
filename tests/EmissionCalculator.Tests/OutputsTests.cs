/*
 * These tests drive the started program's main window through reflection. They fetch private
 * fields by name, pass shortcuts to ProcessCmdKey, and call protected mouse, key and click
 * handlers directly. Any dialog raised inside UiClosingDialogs is closed, and its text is returned
 * for the asserts. All tests share the StartedProgram fixture of the "Program" collection, and
 * most first reload the LPW1234 demo data. Results are checked where the program writes them: the
 * library XML, the report workbook, the settings storage file, a temp CAS list, and a file written
 * by a stub browser script. Settings and layouts that a test changes are set back at its end, so
 * the next test starts from known values.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.MassSpectrometry.DataAnalysis;
using Microsoft.Win32;
using TenTec.Windows.iGridLib;
using Xunit;

namespace EmissionCalculator.Tests
{
  /// <summary>File outputs and settings, driven through the main window: library export, report, hazard lists,
  /// settings tabs, columns and windows, logbook, CAS link.</summary>
  [Collection("Program")]
  public class OutputsTests : TestBase
  {
    /// <summary>
    /// The fixture shared by the whole collection; every access to controls goes through its Ui or
    /// UiClosingDialogs calls.
    /// </summary>
    private readonly StartedProgram _p;

    public OutputsTests(StartedProgram program) => _p = program;

    /// <summary>
    /// Reads a private instance field from owner, or from the main form when owner is null. A
    /// misspelt name makes GetField return null, so the call then throws NullReferenceException.
    /// </summary>
    private T Field<T>(string name, object owner = null) =>
      (T)(owner ?? _p.Main).GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner ?? _p.Main);

    /// <summary>A shortcut as MainForm gets it, with the given control focused.</summary>
    private void Key(Control focus, Keys keys)
    {
      // The focused control is set first, so the shortcut is handled as if it were typed in that
      // control.
      _p.Main.ActiveControl = focus;
      // A default Message is enough here; the bool that ProcessCmdKey returns is ignored.
      var args = new object[] { new Message(), keys };
      typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_p.Main, args);
    }

    /// <summary>Types a cell through the grid's editor (RequestEdit, BeforeCommitEdit, AfterCommitEdit).</summary>
    private static void Edit(iGrid grid, int row, string col, string text)
    {
      // Walks the same steps a user edit takes, so the grid's request and commit events all fire;
      // the column is found by its key.
      grid.SetCurCell(row, grid.Cols[col].Index);
      grid.BeginEdit(true);
      grid.EditingControl.Text = text;
      grid.EndEdit();
    }

    private Sample ShowSample(string name)
    {
      // Single throws when no sample, or more than one, has the name in its data file path.
      var sample = Data.Samples.Single(s => s.DataFile.Contains(name));
      _p.Main.Sample = sample;
      return sample;
    }

    /// <summary>
    /// Returns the thrown exception, or null, so a test can accept the failing shell-open step and
    /// still check everything else.
    /// </summary>
    private static Exception Catch(Action a) => Record.Exception(a);

    [Fact]
    public void LibraryAppendAndReplaceWriteTheHostLibraryXml()
    {
      _p.Reload("LPW1234");
      // A new folder per run, named with a dashless Guid, keeps an old library from an earlier run
      // out of the asserts.
      var lib = Path.Combine(TestHost.Root, "lib" + Guid.NewGuid().ToString("N"), "Own.mslibrary.xml");
      Directory.CreateDirectory(Path.GetDirectoryName(lib));
      // The file starts empty, so the first two asserts show that the shortcuts' dialogs, once
      // closed, wrote nothing.
      File.WriteAllText(lib, "");
      // Parses the file from disk each time, so every assert sees what was actually written.
      LibraryDataSet Read() { var ds = new LibraryDataSet(); ds.ReadXml(lib); return ds; }
      var dialogs = _p.UiClosingDialogs(() =>
      {
        ShowSample("LPW1234");
        var grid = _p.Grid("gridCompound");
        grid.Rows[0].Cells[0].Selected = true;
        grid.Rows[1].Cells[0].Selected = true;
        // With two rows selected, Ctrl+L and Ctrl+Q each raise one dialog, and both dialogs are
        // closed unanswered.
        Key(grid, Keys.Control | Keys.L);
        Key(grid, Keys.Control | Keys.Q);
      });
      Assert.Equal(2, dialogs.Count);
      Assert.Equal("", File.ReadAllText(lib));

      // The recent files: Replace writes the two selected compounds, Append reads them back and adds them again.
      _p.Ui(() =>
      {
        // Putting the path at the front of both recent lists makes it the first recent item,
        // tsmiReplaceLibrary1 and tsmiAppendLibrary1.
        AppSettings.Default.ReplaceLibraryMru.Insert(0, lib);
        AppSettings.Default.AppendLibraryMru.Insert(0, lib);
        var grid = _p.Grid("gridCompound");
        foreach (var menu in new[] { "Replace", "Append" })
        {
          // The context menu and its drop-down are opened before the recent item is read and
          // clicked, as a user would open them.
          Field<ContextMenuStrip>("cmsCompound").Show(grid, 10, 10);
          Field<ToolStripMenuItem>($"tsmiCompounds{menu}Library").ShowDropDown();
          var recent = Field<ToolStripMenuItem>($"tsmi{menu}Library1");
          Assert.Equal(lib, recent.Text);
          // Replace runs first and leaves the two selected compounds; Append then adds the same
          // two again, so 2 + 2 = 4 compounds and 4 spectra.
          recent.PerformClick();
          Field<ContextMenuStrip>("cmsCompound").Close();
        }
      });
      var library = Read();
      Assert.Equal(4, library.Compound.Count);
      Assert.Equal(4, library.Spectrum.Count);
      // Four distinct ids show that the appended copies get new CompoundIDs rather than reusing
      // the ones already in the file.
      Assert.Equal(4, library.Compound.Rows.Cast<LibraryDataSet.CompoundRow>().Select(c => c.CompoundID).Distinct().Count());
      Assert.Equal("Toluene", library.Compound[0].CompoundName);
      // Row 2 is the first row that Append added.
      Assert.Equal("108-88-3", library.Compound[2].CASNumber);
      Assert.StartsWith("<?xml", File.ReadLines(lib).First());

      // A selection without spectra: the warning, and the file is left as it is.
      dialogs = _p.UiClosingDialogs(() =>
      {
        var sample = ShowSample("LPW1234");
        // These are the two compounds selected earlier, now without spectra.
        sample.VisibleCompounds.Take(2).ToList().ForEach(c => c.Spectrum = null);
        Field<ToolStripMenuItem>("tsmiAppendLibrary1").PerformClick();
      });
      Assert.StartsWith(_p.Ui(() => _p.Main.Text) + ":", dialogs.Single()); // the warning, not "Failed to append library"
      Assert.Equal(4, Read().Compound.Count);
    }

    [Fact]
    public void ReportFillsTheTemplateBesideTheDataFileAndCallsTheMacro()
    {
      _p.Reload("LPW1234");
      var template = Path.Combine(TestHost.DemoData, "ReportTemplate.xlsx");
      // Console output is captured to see the macro call; the finally restores stdout even if the
      // click throws.
      var console = new StringWriter();
      var stdout = Console.Out;
      Exception opening = null;
      var dialogs = _p.UiClosingDialogs(() =>
      {
        var sample = ShowSample("LPW1234");
        Field<ToolStripMenuItem>("tsmiSelectTemplate").PerformClick();
        // Inserting the template path at the front of the recent templates makes it a drop-down
        // item whose text is the path.
        AppSettings.Default.ReportTemplateFileNames.Insert(0, template);
        var report = Field<ToolStripMenuItem>("tsmiReport");
        report.ShowDropDown();
        var recent = report.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == template);
        Console.SetOut(console);
        try { opening = Catch(recent.PerformClick); }
        finally { Console.SetOut(stdout); report.HideDropDown(); }
      });
      Assert.Single(dialogs); // the template dialog, closed: no report
      var sampleFile = Data.Samples.Single(s => s.DataFile.Contains("LPW1234")).DataFile;
      // The report lands in the data file's folder under the sample name plus a suffix; Single
      // requires exactly one such workbook.
      var result = Directory.GetFiles(Path.GetDirectoryName(sampleFile), "LPW1234_1_VOC_*.xlsx").Single();
      Assert.Contains("macro Start(False)", console.ToString());
      // The result is opened with the shell; Mono here cannot shell-open a document (see the report).
      Assert.True(opening == null || opening is Win32Exception, $"{opening}");

      using (var wb = new ClosedXML.Excel.XLWorkbook(result))
      {
        // The workbook name _SampleName holds the sample name, not the file name.
        Assert.Equal("LPW1234_1", wb.DefinedName("_SampleName").Ranges.Single().FirstCell().GetString());
        var names = wb.Worksheet("Report").Column(2).CellsUsed().Select(c => c.GetString()).ToList();
        Assert.Contains(names, n => n.Contains("Toluene"));
        Assert.True(wb.Worksheet("PeaklistPeak").RowsUsed().Count() > 2);
        // Both data sheets must hold more than a header, and the chromatogram sheet more than 100
        // rows.
        Assert.True(wb.Worksheet("ChromatogramPeak").RowsUsed().Count() > 100);
      }
    }

    [Fact]
    public void HazardListsFromTheSettingsTabsFillTheHazardColumns()
    {
      _p.Reload("LPW1234");
      Control clp = null, reach = null;
      // Takes the first hit with this CAS in the only loaded sample; Single fails if more than one
      // sample is loaded.
      Hit Hit(string cas) => Data.Samples.Single().Select(c => c.Hit).First(h => h?.Cas == cas);
      // Pages are selected from outer to inner, so each nested tab control is shown before its own
      // page is picked.
      void Page(string name) { var page = Field<TabPage>(name); ((TabControl)page.Parent).SelectedTab = page; }
      _p.Ui(() =>
      {
        clp = _p.Main.Controls.Find("controlHazardsClp", true).Single();
        reach = _p.Main.Controls.Find("controlHazardsReach", true).Single();
        foreach (var page in new[] { "tpSettings", "tpHazards", "tpHazardGadsl", "tpHazardReach", "tpHazardClp" }) Page(page);
        Assert.True(File.Exists((string)_p.Grid("grid", clp).Rows[0].Cells["File"].Value), "CLP list at the default path");
        Data.HazardsCpl = Data.HazardsReach = Data.HazardsGadsl = null;
        Assert.Equal("Repr. 2", Hit("108-88-3").HazardousCplClasses);
        Assert.Equal("XVII", Hit("108-88-3").HazardousReachClasses);
        Assert.Equal("D | LR", Hit("108-88-3").HazardousGadslClasses);
        // The combined classes join the CLP, REACH and GADSL parts with " | " in that order:
        // "Repr. 2" + "XVII" + "D | LR".
        Assert.Equal("Repr. 2 | XVII | D | LR", Hit("108-88-3").HazardousClasses);
        Assert.Equal("SVHC", Hit("541-02-6").HazardousReachClasses);
        Assert.Null(Hit("100-41-4").HazardousCplClasses); // no CMR class
      });
      // The labels: one more valid CLP class; Test writes the CAS list (and opens it).
      var classes = (TextBox)clp.Controls.Find("tbClasses", true).Single();
      _p.UiClosingDialogs(() =>
      {
        // A new line in the CLP label box adds one class, and the hit shows it at once.
        classes.Text += Environment.NewLine + "Asp. Tox. 1";
        Assert.Equal("Repr. 2 | Asp. Tox. 1", Hit("108-88-3").HazardousCplClasses);
        var opening = Catch(((Button)clp.Controls.Find("btTest", true).Single()).PerformClick);
        Assert.True(opening == null || opening is Win32Exception, $"{opening}");
      });
      // Each line of the written list is the CAS, a tab, then the joined classes.
      Assert.Contains("108-88-3\tRepr. 2 | Asp. Tox. 1", File.ReadAllLines(Path.Combine(Path.GetTempPath(), "test.txt")));
      // The file grid: a label typed in the REACH grid; the file dialog, closed, keeps the file.
      var reachGrid = _p.Grid("grid", reach);
      var file = _p.Ui(() => (string)reachGrid.Rows[0].Cells["File"].Value);
      // The event args have only a non-public constructor, so they are built by reflection for row
      // 0, column 0.
      var ellipsis = Activator.CreateInstance(typeof(iGEllipsisButtonClickEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { 0, 0 }, null);
      var dialogs = _p.UiClosingDialogs(() =>
      {
        Page("tpHazardReach");
        Edit(reachGrid, 0, "Label", "Candidate");
        Assert.Equal("Candidate", Hit("541-02-6").HazardousReachClasses);
        // Calling the handler directly opens the file dialog, which is closed unanswered.
        reach.GetType().GetMethod("GridOnCellEllipsisButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reach, new[] { reachGrid, ellipsis });
      });
      Assert.Single(dialogs);
      _p.Ui(() =>
      {
        // A stored REACH entry is "file\tlabel": the file stays as it was after the cancelled
        // dialog, and the label is the one just typed.
        Assert.Equal(file, AppSettings.Default.HazardsReachFiles[0].Split('\t')[0]);
        Assert.EndsWith("\tCandidate", AppSettings.Default.HazardsReachFiles[0]);
        // Sets the label back to SVHC and removes the added CLP line, so later tests see the
        // original classes.
        Edit(reachGrid, 0, "Label", "SVHC");
        classes.Lines = classes.Lines.Take(classes.Lines.Length - 1).ToArray();
      });
    }

    [Fact]
    public void SettingsTabsAreSavedInSettingsXmlForTheNextStart()
    {
      var m = _p.Main;
      // A snapshot of the values that the finally block puts back.
      var before = _p.Ui(() => new { AppSettings.Default.RiCalFile, Peaks = Field<TextBox>("tbPeakDescriptions").Text, Humps = Field<TextBox>("tbHumpDescriptions").Text, Groups = Field<TextBox>("tbGroupNames").Text });
      var rical = Path.Combine(TestHost.Root, "own-rical.csv");
      var methods = _p.Grid("gridSignalMethod");
      // Row index of the VOC blank method; the same index is checked after reading the settings
      // back.
      var row = _p.Ui(() => Data.SignalMethods.FindIndex(x => x.AnalysisType == AnalysisType.Voc && x.SampleType == SampleType.Blank));
      var ellipsis = Activator.CreateInstance(typeof(iGEllipsisButtonClickEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { row, methods.Cols["Method"].Index }, null);
      var dialogs = _p.UiClosingDialogs(() =>
      {
        // Quantitation grid rows are indexed by the AnalysisType value.
        Edit(_p.Grid("gridQuantitation"), (int)AnalysisType.Voc, "RT", "11.5");
        Field<TextBox>("tbRiCalibrationFile").Text = rical;
        Field<CheckBox>("cbCompoundNavigation").Checked = true;
        Field<TextBox>("tbIsQcRegExp").Text = "(Kontrol|QC)";
        Field<NumericUpDown>("nupDominantMassesThreshold").Value = 12;
        Field<CheckBox>("cbDominantMassesOrderByMass").Checked = false;
        Field<TextBox>("tbPeakDescriptions").AppendText(Environment.NewLine + "Siloxane ring");
        Field<TextBox>("tbHumpDescriptions").AppendText(Environment.NewLine + "Oligomers");
        Field<TextBox>("tbGroupNames").AppendText(Environment.NewLine + "Terpene|68,93");
        Edit(methods, row, "Threshold", "5000");
        // Opens the method folder dialog, which is closed, so Method must stay empty.
        typeof(MainForm).GetMethod("gridSignalMethod_CellEllipsisButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m, new[] { methods, ellipsis });
        // Writes the settings to StorageFile; the asserts below read that file back, not the live
        // settings.
        AppSettings.Default.Save();
      });
      Assert.Single(dialogs); // the method folder dialog, closed: no change
      try
      {
        var read = ObjectXml.ReadFromXmlFile<Parameters>(AppSettings.StorageFile);
        // Quantitation is stored as "Type|RT" lines.
        Assert.Contains("Voc|11.5", read.Quantitation);
        Assert.Equal(rical, read.RiCalFile);
        Assert.True(read.AutoNavigateCompounds);
        Assert.Equal("(Kontrol|QC)", read.IsQcRegExp);
        Assert.Equal(12, read.DominantMassesThreshold);
        Assert.False(read.DominantMassesOrderByMass);
        Assert.Equal("Siloxane ring", read.PeakDescriptions.Last());
        Assert.Equal("Oligomers", read.HumpDescriptions.Last());
        Assert.Equal("Terpene|68,93", read.PeakGroupNames.Last());
        var signalMethods = new SignalMethods();
        // Signal methods are stored as lines and rebuilt here, so the row index lines up with the
        // live list.
        signalMethods.LoadFromLines(read.SignalMethods);
        Assert.Equal(5000, signalMethods[row].Threshold);
        Assert.True(string.IsNullOrEmpty(signalMethods[row].Method));
      }
      finally
      {
        _p.Ui(() =>
        {
          // Some values go back to fixed defaults (RT 10, "(Kontrol)", 10, unchecked and checked
          // boxes), and the rest go back to the snapshot.
          Edit(_p.Grid("gridQuantitation"), (int)AnalysisType.Voc, "RT", "10");
          Field<TextBox>("tbRiCalibrationFile").Text = before.RiCalFile;
          Field<CheckBox>("cbCompoundNavigation").Checked = false;
          Field<TextBox>("tbIsQcRegExp").Text = "(Kontrol)";
          Field<NumericUpDown>("nupDominantMassesThreshold").Value = 10;
          Field<CheckBox>("cbDominantMassesOrderByMass").Checked = true;
          Field<TextBox>("tbPeakDescriptions").Text = before.Peaks;
          Field<TextBox>("tbHumpDescriptions").Text = before.Humps;
          Field<TextBox>("tbGroupNames").Text = before.Groups;
          // NaN puts the edited threshold back.
          Data.SignalMethods[row].Threshold = double.NaN;
        });
      }
    }

    /// <summary>A mouse press on a column header (or on the cell of a row), as the grid gets it.</summary>
    private static void Press(iGrid grid, string key, int row = -1, MouseButtons button = MouseButtons.Right)
    {
      // Each grid column carries its iGCol in Tag, which maps the key to the displayed column.
      var col = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == grid.Cols[key]);
      // Row -1 gives the header rectangle; the press lands in its centre.
      var r = grid.GetCellDisplayRectangle(col.Index, row, false);
      // Invoking the Control method by reflection still runs the grid's override, as a real press
      // would.
      typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(grid, new object[] { new MouseEventArgs(button, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
    }

    [Fact]
    public void ColumnsHiddenShownChosenAndWindowPositionsAreSavedAndRestored()
    {
      var grid = _p.Grid("gridCompound");
      var menu = Field<ContextMenuStrip>("cmsGridColumns");
      // The original layout text is kept and saved back at the end of the test.
      var layout = _p.Ui(() => grid.LayoutObject.Text);
      _p.Ui(() =>
      {
        var tabs = Field<TabControl>("tabs");
        tabs.SelectedTab = Field<TabPage>("tpData");
        // Keys of the columns on screen; the third is hidden through the header menu and must then
        // be offered in the menu of another header.
        var shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Displayed).Select(c => ((iGCol)c.Tag).Key).ToList();
        Press(grid, shown[2]);
        Field<ToolStripMenuItem>("hideToolStripMenuItem").PerformClick();
        Assert.False(grid.Cols[shown[2]].Visible);
        Press(grid, shown[1]);
        Assert.Contains(menu.Items.Cast<ToolStripItem>(), i => i.Text == shown[2]); // offered to show again
        menu.Close();
        Field<ToolStripMenuItem>("showAllToolStripMenuItem").PerformClick();
        Assert.True(grid.Cols[shown[2]].Visible);
      });
      // Add/remove columns: the first listed column moved down and hidden, the third hidden by a click on its box, OK.
      string first = null, second = null, third = null;
      _p.Ui(() =>
      {
        // The first three columns by display order, before the chooser changes them.
        first = grid.Cols.FromOrder(1).Key;
        second = grid.Cols.FromOrder(2).Key;
        third = grid.Cols.FromOrder(3).Key;
        // The chooser form opens modally and blocks PerformClick, so this callback is posted
        // beforehand and re-posts itself until the form is open.
        void Choose()
        {
          var form = Application.OpenForms.OfType<ChooseColumnsForm>().FirstOrDefault();
          if (form == null) { _p.Main.BeginInvoke((Action)Choose); return; }
          var colgrid = _p.Grid("colgrid", form);
          colgrid.Rows[0].Cells[0].Selected = true;
          ((Button)form.Controls.Find("btDown", true).Single()).PerformClick();
          colgrid.SetCurCell(1, colgrid.Cols["Visible"].Index);
          // Row 1 is now the moved first column; Space on its Visible cell unchecks it.
          typeof(iGrid).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(colgrid, new object[] { new KeyEventArgs(Keys.Space) });
          // A left press on the Visible cell of row 2 hides the third column.
          Press(colgrid, "Visible", 2, MouseButtons.Left);
          ((Button)form.Controls.Find("btOK", true).Single()).PerformClick();
        }
        _p.Main.BeginInvoke((Action)Choose);
        Field<ToolStripMenuItem>("tsmiAddRemoveColumns").PerformClick();
        Assert.Equal(2, grid.Cols[first].Order);
        Assert.Equal(1, grid.Cols[second].Order);
        Assert.False(grid.Cols[first].Visible);
        Assert.False(grid.Cols[third].Visible);
      });
      // Closing saves the layout (the window only hides); a restart restores it.
      _p.Ui(() =>
      {
        // Close only hides the window and saves the layout, so Show brings the same form back.
        _p.Main.Close();
        _p.Main.Show();
        Field<ToolStripMenuItem>("tsmiWorkflowDialog").PerformClick();
        var workflow = Application.OpenForms.OfType<WorkflowForm>().Single();
        // The workflow window's bounds are saved when it hides, then read back from the storage
        // file.
        workflow.Bounds = new System.Drawing.Rectangle(40, 50, 600, 400);
        workflow.Hide();
        AppSettings.Default.Save();
        var read = ObjectXml.ReadFromXmlFile<Parameters>(AppSettings.StorageFile);
        Assert.Equal(new System.Drawing.Rectangle(40, 50, 600, 400), read.WorkflowWindowPosition);
        // A new form takes its bounds from the saved position.
        using (var again = new WorkflowForm()) Assert.Equal(read.WorkflowWindowPosition, again.Bounds);
        // The compound grid layout is stored under the key "gridCompoundLayout".
        Assert.Equal(grid.LayoutObject.Text, read["gridCompoundLayout"]);
        Field<ToolStripMenuItem>("showAllToolStripMenuItem").PerformClick();
        // Showing all columns and moving one must both be undone by restoring the saved layout.
        grid.Cols[first].Move(1);
        grid.RestoreColumnLayout();
        Assert.False(grid.Cols[first].Visible);
        Assert.Equal(1, grid.Cols[second].Order);
        // Puts the original layout back and saves it.
        grid.LayoutObject.Text = layout;
        grid.SaveColumnLayout();
      });
    }

    [Fact]
    public void LogbookListsWhatWasLoggedErrorsInRed()
    {
      // The logbook's items live in the ListView inside LoggingControl.
      var list = _p.Ui(() => Field<LoggingControl>("logbook").Controls.OfType<ListView>().Single());
      _p.Ui(() =>
      {
        Field<TabControl>("tabs").SelectedTab = Field<TabPage>("tpLogbook");
        Logging.Info("Info line for the logbook test");
        // The second argument of Error lands in sub-item 3; the level is in sub-item 1 and the
        // text in sub-item 2.
        Logging.Error("Error line for the logbook test", "OutputsTests");
      });
      var items = _p.Ui(() => list.Items.Cast<ListViewItem>().ToList());
      Assert.Contains(items, i => i.SubItems[2].Text.Contains("ScriptMain")); // logged before the control existed
      var info = items.Single(i => i.SubItems[2].Text == "Info line for the logbook test");
      var error = items.Single(i => i.SubItems[2].Text == "Error line for the logbook test");
      Assert.Equal("Info", info.SubItems[1].Text);
      Assert.Equal(new[] { "Error", "OutputsTests" }, new[] { error.SubItems[1].Text, error.SubItems[3].Text });
      Assert.Equal(System.Drawing.Color.Red, error.ForeColor);
    }

    [Theory]
    [InlineData("\"{0}\" \"%1\"")]
    [InlineData("{0} %1")]
    public void CasClickOpensTheLookupAddressInTheRegisteredBrowser(string registered)
    {
      _p.Reload("LPW1234");
      // Registers the default browser, which must resolve to xdg-open before the registry command
      // is replaced.
      MassHunterHost.Program.RegisterDefaultBrowser();
      Assert.Equal("/usr/bin/xdg-open", WebBrowserUtils.GetDefaultBrowserPath());
      // A browser that writes down what it was asked to open, registered under the host's ProgId.
      var browser = Path.Combine(TestHost.Root, "browser.sh");
      var seen = Path.Combine(TestHost.Root, "browser.txt");
      // Deleted first, so the polling below only sees a file written by this run.
      File.Delete(seen);
      // The stub browser writes its first argument, the URL it was given, to the file.
      File.WriteAllText(browser, $"#!/bin/sh\necho \"$1\" > '{seen}'\n");
      System.Diagnostics.Process.Start("/bin/chmod", $"+x '{browser}'").WaitForExit();
      const string command = @"XdgOpenURL\shell\open\command";
      // Both theory cases, quoted and unquoted, must be parsed to the script path with %1 replaced
      // by the URL.
      using (var key = Registry.ClassesRoot.CreateSubKey(command)) key.SetValue(null, string.Format(registered, browser));
      try
      {
        var grid = _p.Grid("gridCompound");
        _p.Ui(() =>
        {
          var sample = ShowSample("LPW1234");
          // {0} in the address template is replaced by the clicked CAS.
          AppSettings.Default.UrlCas = "file:///tmp/cas/{0}.html";
          var row = sample.VisibleCompounds.FindIndex(c => c.Hit?.Cas == "108-88-3");
          var col = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == grid.Cols["HitCas"]);
          // A click on the CAS cell of the row whose hit has CAS 108-88-3.
          typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(col.Index, row) });
        });
        // The browser runs as its own process, so the test polls up to 100 times 100 ms, at most
        // 10 s, for its file.
        for (var i = 0; i < 100 && !File.Exists(seen); i++) System.Threading.Thread.Sleep(100);
        Assert.Equal("file:///tmp/cas/108-88-3.html", File.ReadAllText(seen).Trim());
      }
      finally
      {
        // Clears the address and puts back the xdg-open command for later tests.
        _p.Ui(() => AppSettings.Default.UrlCas = "");
        using (var key = Registry.ClassesRoot.CreateSubKey(command)) key.SetValue(null, "\"/usr/bin/xdg-open\" \"%1\"");
      }
    }
  }
}
