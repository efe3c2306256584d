/*
 * Main window that shows samples, their compounds, signal methods and quantitation settings in
 * grids, alongside settings tabs whose controls are filled from AppSettings. The constructor
 * builds the controls, copies settings into them, sizes the signal-method and quantitation grids,
 * and restores column layouts and window placement. Assigning Sample recomputes the sample's
 * visible compounds from MinimumVisibleReportCalculation and resizes the compound grid to match.
 * SetCell writes grid edits back into Data, matched by column key. UpdateGridsWithData reloads
 * every sample and then puts back the previous current cell, scroll position and selection when
 * the same data file is still selected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using TenTec.Windows.iGridLib;
using System.Drawing;
using System.Reflection;
using System.Xml.Serialization;

namespace EmissionCalculator
{
    public partial class MainForm : Form
    {
        public bool JustStarted = false; // indicates to JudgingControl if we should set color of Passed/Failed column to gray

        /// <summary>
        /// Created disabled with a 2000 ms interval in SetupBringToFront; each tick stops it, so
        /// every Start call brings the form to front once.
        /// </summary>
        public Timer TimerBringToFront = null;

        /// <summary>
        /// Static handle to the most recently constructed MainForm, assigned first thing in the
        /// constructor.
        /// </summary>
        public static MainForm Instance = null;
        /// <summary>
        /// Passed in through the constructor; the Get Data menu item forwards to its GetData.
        /// </summary>
        public __ScriptNamespace.__ScriptProxy Addin = null;
        private Stopwatch _stopwatch = null;

        private bool _inSelectionChanged = false;
        private string _lastMouseDownColHeaderKey = null;
        private iGrid _lastMouseDownColHeaderGrid = null;
        /// <summary>
        /// Backing field of Sample; null when no sample is selected, and UpdateGridsWithData sets
        /// it to null before reloading.
        /// </summary>
        private Sample _sample = null;
        private Compound _compound = null;
        /// <summary>
        /// The constructor creates both selection lists empty.
        /// </summary>
        private List<Compound> _selectedCompounds = null;
        private List<Sample> _selectedSamples = null;
        /// <summary>
        /// May be null; FormClosing hides it through a null-conditional call.
        /// </summary>
        private WorkflowForm _workflowForm;

        /// <summary>
        /// Controls below are created by InitializeComponent, so none of them may be touched before
        /// that call in the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StatusStrip statusStrip;
        private SplitContainer splitContainer;
        private ToolStripProgressBar ProgressBar;
        private iGDropDownList ddReport;
        private iGCellStyleDesign cellStyleRowNumber;
        private iGDropDownList ddReview;
        private ContextMenuStrip cmsAppendLibrary;
        private ToolStripMenuItem tsmiAppendLibrarySelect;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tsmiAppendLibrary1;
        private ToolStripMenuItem tsmiAppendLibrary2;
        private ToolStripMenuItem tsmiAppendLibrary3;
        private ToolStripMenuItem tsmiAppendLibrary4;
        private iGColHdrStyleDesign hdrStyle;
        private iGCellStyleDesign cellStyleTextLeft;
        private iGCellStyleDesign cellStyleInt;
        private iGCellStyleDesign cellStyleF1;
        private iGrid gridSample;
        private iGrid gridCompound;
        private iGCellStyleDesign cellStyleF4;
        private iGCellStyleDesign cellStyleDate;
        private iGCellStyleDesign cellStyleAnalysis;
        private iGCellStyleDesign cellStyleReplicate;
        private iGDropDownList ddAnalysis;
        private iGDropDownList ddReplicate;
        private iGCellStyleDesign cellStyleF0;
        private iGCellStyleDesign cellStyleCheck;
        private iGCellStyleDesign cellStyleF2;
        private iGCellStyleDesign cellStyleReview;
        private iGCellStyleDesign cellStyleReport;
        private TabControl tabs;
        private TabPage tpData;
        private TabPage tpLogbook;
        private LoggingControl logbook;
        private ToolStripStatusLabel tsslSamples;
        private ToolStripStatusLabel tsslPeaks;
        private ToolStripStatusLabel tsslPerformance;
        private iGCellStyleDesign cellStyleDateTime;
        private iGDropDownList ddSampleType;
        private iGCellStyleDesign cellStyleSampleType;
        private ContextMenuStrip cmsSample;
        private ToolStripMenuItem tsmiSamplesCopy;
        private ToolStripMenuItem tsmiSamplesCut;
        private ToolStripMenuItem tsmiSamplesPaste;
        private ToolStripMenuItem tsmiSamplesDelete;
        private ToolStripMenuItem tsmiSamplesSelectAll;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiSamplesFillDown;
        private ToolStripMenuItem tsmiExploreDataFile;
        private ToolStripSeparator toolStripSeparator1;
        private ContextMenuStrip cmsGridColumns;
        private ToolStripMenuItem hideToolStripMenuItem;
        private ToolStripMenuItem showAllToolStripMenuItem;
        private ToolStripMenuItem tsmiAddRemoveColumns;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem tsmiCompoundsAppendLibrary;
        private ContextMenuStrip cmsCompound;
        private ToolStripMenuItem tsmiNavigateInMassHunter2;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem tsmiCompoundsCopy;
        private ToolStripMenuItem tsmiCompoundsCut;
        private ToolStripMenuItem tsmiCompoundsPaste;
        private ToolStripMenuItem tsmiCompoundsDelete;
        private ToolStripMenuItem tsmiCompoundsSelectAll;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem tsmiCompoundsFillDown;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiCompoundsExclude;
        private ToolStripMenuItem tsmiCompoundsReport;
        private ToolStripMenuItem tsmiCompoundsHighlight;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem tsmiCompoundsUnknown;
        private ToolStripMenuItem tsmiCompoundsTentative;
        private ToolStripMenuItem tsmiCompoundsApproved;
        private ToolStripSeparator toolStripMenuItem23;
        private ToolStripMenuItem tsmiResetManualIdentification;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem tsmiCompoundsHitList;
        private ContextMenuStrip cmsHits;
        private ToolStripTextBox tstbManualIdentificationName;
        private ToolStripMenuItem tsmiClearIdentification;
        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem tsmiCompoundsSum;
        private SaveFileDialog sfdAppendLibrary;
        private iGCellStyleDesign cellStyleReviewStatus;
        private iGDropDownList ddReviewStatus;
        private iGDropDownList ddReportCalculation;
        private iGCellStyleDesign cellStyleReportCalculation;
        private iGCellStyleDesign cellStyleTextRight;
        private iGCellStyleDesign cellStyleTextCenter;
        private ToolStripMenuItem tsmiCompoundsReplaceLibrary;
        private ContextMenuStrip cmsReplaceLibrary;
        private ToolStripMenuItem tsmiReplaceLibrarySelect;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmiReplaceLibrary1;
        private ToolStripMenuItem tsmiReplaceLibrary2;
        private ToolStripMenuItem tsmiReplaceLibrary3;
        private ToolStripMenuItem tsmiReplaceLibrary4;
        private SaveFileDialog sfdReplaceLibrary;
        private ToolStripMenuItem tsmiMassHunter;
        private ToolStripMenuItem tsmiGetData;
        private MenuStrip menuStrip;
        private TabPage tpSettings;
        private Label label3;
        private NumericUpDown nupDominantMassesMaxCount;
        private CheckBox cbDominantMassesOrderByMass;
        private Label label2;
        private Label label1;
        private NumericUpDown nupDominantMassesThreshold;
        private iGrid gridQuantitation;
        private TextBox textBox2;
        private Button btRiCalibrationFile;
        private TextBox tbRiCalibrationFile;
        private Label label7;
        private SaveFileDialog sfdRiCalibrationFile;
        private CheckBox cbCompoundNavigation;
        private Label label8;
        private ToolStripMenuItem compoundToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem tsmiDominant;
        private CheckBox cbHideLowHitSingleDeconvolutes;
        private Label label6;
        private TabControl tcSettings;
        private TabPage tpQuantitation;
        private TabPage tpRetentionIndex;
        private TabPage tpNavigation;
        private TabPage tpImport;
        private TabPage tpDominantMassList;
        private TabPage tpHazards;
        private TabPage tpHumpDescriptions;
        private TextBox tbPeakDescriptions;
        private ToolStripMenuItem tsmiReport;
        private ToolStripMenuItem tsmiSelectTemplate;
        private ToolStripSeparator toolStripSeparator6;
        private OpenFileDialog ofdTemplate;
        private Label label11;
        private TextBox tbHumpDescriptions;
        private Label label10;
        private TabPage tpSampleName;
        private TextBox tbSampleNumberRegExp;
        private Label label12;
        private GroupBox gbSampleAmountRegExp;
        private GroupBox gbExtractFromSampleName;
        private GroupBox gbExtractFromMethod;
        private TextBox tbAnalysisTypeRegExp;
        private Label label13;
        private TextBox tbSampleAmountRegExp;
        private Label label14;
        private Label label16;
        private NumericUpDown nupAmountThreshold;
        private Label label17;
        private GroupBox gbExtractFromDataFile;
        private TextBox tbIsQcRegExp;
        private Label label15;
        private TextBox tbIsSampleRegExp;
        private Label label20;
        private TextBox tbIsBlankRegExp;
        private Label label19;
        private TextBox tbIsCalRegExp;
        private Label label18;
        private Label label21;
        private NumericUpDown nupCalAmount;
        private Label label22;
        private TextBox tbGroupNames;
        private ContextMenuStrip cmsGroups;
        private ToolStripMenuItem tsmiGroup;
        private ToolStripMenuItem tsmiCompoundsGroupUnknown;
        private ToolStripMenuItem tsmiCompoundsGroupTentative;
        private ToolStripMenuItem tsmiCompoundsGroupApproved;
        private ToolStripMenuItem tsmiDummyGroup;
        private ToolStripMenuItem tsmiSamples;
        private TabPage tpMethods;
        private iGrid gridSignalMethod;
        private ContextMenuStrip cmsSignalMethod;
        private ToolStripMenuItem tsmiCopy3;
        private ToolStripMenuItem tsmiCut3;
        private ToolStripMenuItem tsmiPaste3;
        private ToolStripMenuItem tsmiDelete3;
        private ToolStripMenuItem tsmiSelectAll3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsmiFillDown3;
        private iGCellStyleDesign cellStyleTextLeftButton;
        private FolderBrowserDialog fbdSignalMethod;
        private TextBox tbIsRiCalRegExp;
        private Label label23;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem tsmiView;
        private ToolStripMenuItem tsmiExtractMissingSignals;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem tsmiForBlank;
        private ToolStripMenuItem tsmiIntegrateReportedPeaksBlank;
        private ToolStripMenuItem tsmiIntegrateReportedPeaksBlankNoSpectra;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem tsmiForCal;
        private ToolStripMenuItem tsmiIntegrateReportedPeaksCal;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem tsmiForQC;
        private ToolStripMenuItem tsmiIntegrateReportedPeaksQc;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem tsmiForSelectedSample;
        private ToolStripMenuItem tsmiIntegrateAllPeaks;
        private ToolStripMenuItem tsmiShowHumpSignals;
        private ToolStripMenuItem tsmiGetData2;
        private ToolStripMenuItem checkThresholdToolStripMenuItem;
        private ToolStripMenuItem tsmiIntegratePeaksDeconvoluteSearch;
        private ToolStripMenuItem tsmiIntegrateReportedPeaksSample;
        private ToolStripMenuItem tsmiDeconvoluteWithLibrarySearch;
        private ToolStripMenuItem tsmiViewAll;
        private ToolStripMenuItem tsmiViewSum;
        private ToolStripMenuItem tsmiViewReported;
        private ToolStripMenuItem tsmiViewHighlighted;
        private ToolStripMenuItem tsmiSelection;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem tsmiForAll;
        private ToolStripMenuItem tsmiExcludeBelowAreaThreshold;
        private ToolStripMenuItem tsmiWorkflow;
        private ToolStripMenuItem tsmiWorkflowDialog;
        private ToolStripMenuItem tsmiCompoundsGroup;
        private TabControl tcHazards;
        private TabPage tpHazardClp;
        private TabPage tpHazardGadsl;
        private TabPage tpHazardReach;
        private controlHazardsClp controlHazardsClp;
        private controlHazardsGadsl controlHazardsGadsl;
        private controlHazardsReach controlHazardsReach;
        private Label label4;
        private CheckBox cbDominantHighestWithHash;
        private Label label5;
        private CheckBox cbDominantMassAppendToName;

        public MainForm(__ScriptNamespace.__ScriptProxy addin)
        {
            // Set before any control is built, so anything reached during construction that reads
            // Instance already sees this form.
            Instance = this;
            Addin = addin;

            // Must run before the following calls, because they write values and row counts into
            // the controls it creates.
            InitializeComponent();

            // Settings go into the controls before column layouts and window position are
            // restored.
            InitializeSettings();
            SetupSignalMethods();

            _selectedCompounds = new List<Compound>();
            _selectedSamples = new List<Sample>();
            _stopwatch = new Stopwatch();
            SetTitle();
            RestoreGridColumns();
            this.RestoreWindowPosition(AppSettings.Default.WindowPosition, AppSettings.Default.WindowState);
            SetupBringToFront();
            SetupQuantitation();
        }
        private void SetupSignalMethods()
        {
            // One row per signal method, counted once here; a later change to Data.SignalMethods
            // needs the row count set again.
            gridSignalMethod.Rows.Count = Data.SignalMethods.Count;
        }
        private void SetupQuantitation()
        {
            // One row per AnalysisType member, e.g. an enum of four members gives four rows.
            // SetCell maps row r to the r-th entry of Data.Quantitation, so that collection needs
            // one entry per row in grid order.
            gridQuantitation.Rows.Count = Enum.GetValues(typeof(AnalysisType)).Length;
        }
        private void InitializeSettings()
        {
            // NumericUpDown.Value is decimal, hence the casts; a value outside the control's
            // Minimum..Maximum makes the assignment throw ArgumentOutOfRangeException.
            nupAmountThreshold.Value = (decimal)AppSettings.Default.AmountThreshold;
            nupCalAmount.Value = (decimal)AppSettings.Default.CalAmount;
            tbRiCalibrationFile.Text = AppSettings.Default.RiCalFile;
            cbCompoundNavigation.Checked = AppSettings.Default.AutoNavigateCompounds;
            cbHideLowHitSingleDeconvolutes.Checked = AppSettings.Default.HideLowHitSingleDeconvolutes;
            nupDominantMassesMaxCount.Value = (decimal)AppSettings.Default.DominantMassesMaxCount;
            nupDominantMassesThreshold.Value = (decimal)AppSettings.Default.DominantMassesThreshold;
            cbDominantHighestWithHash.Checked = AppSettings.Default.DominantHighestWithHash;
            cbDominantMassAppendToName.Checked = AppSettings.Default.DominantMassesAppendToName;
            cbDominantMassesOrderByMass.Checked = AppSettings.Default.DominantMassesOrderByMass;

            // Each list entry becomes one text line.
            tbGroupNames.Lines = AppSettings.Default.PeakGroupNames.ToArray();
            tbPeakDescriptions.Lines = AppSettings.Default.PeakDescriptions.ToArray();
            tbHumpDescriptions.Lines = AppSettings.Default.HumpDescriptions.ToArray();

            // Trim drops surrounding whitespace from the stored patterns; every pattern setting
            // must be non-null, or Trim throws NullReferenceException.
            tbAnalysisTypeRegExp.Text = AppSettings.Default.AnalysisTypeRegExp.Trim();
            tbSampleNumberRegExp.Text = AppSettings.Default.SampleNumberRegExp.Trim();
            tbSampleAmountRegExp.Text = AppSettings.Default.SampleAmountRegExp.Trim();

            tbIsQcRegExp.Text = AppSettings.Default.IsQcRegExp.Trim();
            tbIsCalRegExp.Text = AppSettings.Default.IsCalRegExp.Trim();
            tbIsRiCalRegExp.Text = AppSettings.Default.IsRiCalRegExp.Trim();
            tbIsBlankRegExp.Text = AppSettings.Default.IsBlankRegExp.Trim();
            tbIsSampleRegExp.Text = AppSettings.Default.IsSampleRegExp.Trim();
        }

        private void RestoreGridColumns()
        {
            // Layouts are stored in FormClosing and read back here at startup.
            gridCompound.RestoreColumnLayout();
            gridSample.RestoreColumnLayout();
            gridSignalMethod.RestoreColumnLayout();
        }

        private void SetTitle()
        {
            var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            this.Text = string.Format("{0} - {1}.{2}", ProductName, version.FileMajorPart, version.FileMinorPart);
        }

        private void SetupBringToFront()
        {
            TimerBringToFront = new Timer() { Enabled = false, Interval = 2000 };
            TimerBringToFront.Tick += (sender, args) =>
            {
                // After the first tick the interval stays 500, so the first Start waits 2 s and
                // every later Start waits 0.5 s.
                TimerBringToFront.Interval = 500;
                TimerBringToFront.Stop();
                BringToFront();
            };
        }

        #region Save window position

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The position is only written into the settings object here; it reaches disk when
            // OnClosed or OnDeactivate calls Save.
            this.SaveWindowPosition(ref AppSettings.Default.WindowPosition);
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            this.SaveWindowPosition(ref AppSettings.Default.WindowPosition);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Because FormClosing cancels user closes, this runs only for closes the form does not
            // cancel, such as a system shutdown.
            this.SaveWindowState(ref AppSettings.Default.WindowState);
            AppSettings.Default.Save();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Saving when the form loses focus persists the state even though user closes only
            // hide the form and never reach OnClosed.
            this.SaveWindowState(ref AppSettings.Default.WindowState);
            AppSettings.Default.Save();
        }
        #endregion
        public Sample Sample
        {
            get
            {
                return _sample;
            }
            set
            {
                // Returns early only when the same sample is assigned while the compound grid has
                // no rows. Assigning the same sample to a grid with, say, 10 rows still
                // recomputes, and so does any different sample or a change to null.
                if (Equals(_sample, value) && gridCompound.Rows.Count < 1)
                    return;
                _sample = value;

                // Recomputes the visible compound list and compound row count before the repaint.
                UpdateVisibleCompounds();

                // The true argument repaints child controls too, so both grids redraw.
                Invalidate(true);
            }
        }

        private void UpdateVisibleCompounds()
        {
            // With no sample the compound grid drops to zero rows.
            Sample?.UpdateVisibleCompounds(MinimumVisibleReportCalculation);
            gridCompound.Rows.Count = Sample?.VisibleCompounds.Count ?? 0;
            UpdateCompoundCheckBoxColumns();
        }

        /// <summary>
        /// Report-calculation level passed to Sample.UpdateVisibleCompounds when choosing which
        /// compounds to show.
        /// </summary>
        private ReportCalculation _minimumVisibleReportCalculation;

        public ReportCalculation MinimumVisibleReportCalculation
        {
            get { return _minimumVisibleReportCalculation; }
            // Recomputes and repaints on every assignment, even when the value is unchanged.
            set
            {
                _minimumVisibleReportCalculation = value;
                UpdateVisibleCompounds();
                gridCompound.Invalidate();
            }
        }

        private void UpdateCompoundCheckBoxColumns()
        {
            if (Sample == null) return;

            foreach (iGRow r in gridCompound.Rows)
            {
            }
        }


        /// <summary>
        /// Writes an edited cell value into Data, choosing the target by grid. For the compound and
        /// sample grids the column key must parse as a CompoundAttribute or SampleAttribute name;
        /// other keys are ignored. Values are stored as text through string.Format, which turns
        /// null into an empty string.
        /// </summary>
        public void SetCell(iGrid grid, int r, int c, object value)
        {
            if (grid == gridCompound)
            {
                CompoundAttribute ca;
                if (Enum.TryParse(grid.Cols[c].Key, out ca))
                {
                    // Row r indexes the visible compounds, not all compounds of the sample, and
                    // Sample must be set.
                    Sample.VisibleCompounds[r][ca] = string.Format("{0}", value);
                }
            }
            else if (grid == gridSample)
            {
                SampleAttribute sa;
                if (Enum.TryParse(grid.Cols[c].Key, out sa))
                {
                    // Row r is the r-th entry of Data.Samples.
                    Data.Samples[r][sa] = string.Format("{0}", value);
                }
            }
            else if (grid == gridSignalMethod)
            {
                // Only the Method and Threshold columns are written; other keys fall through with
                // no change.
                var key = gridSignalMethod.Cols[c].Key;
                var sm = Data.SignalMethods[r];
                switch (key)
                {
                    case "Method":
                        sm.Method = string.Format("{0}", value);
                        break;

                    case "Threshold":
                        double d;
                        // When parsing fails, TryParse leaves d at 0, so text that is not a number
                        // sets Threshold to 0. Parsing uses the current culture, so "2.5" needs
                        // '.' as the decimal separator.
                        double.TryParse(string.Format("{0}", value), out d);
                        sm.Threshold = d;
                        break;
                }
            }
            else if (grid == gridQuantitation)
            {
                var key = gridQuantitation.Cols[c].Key;
                AnalysisType v;
                double t;
                KeyValuePair<AnalysisType, double> q;
                // Row r is matched to the r-th entry in the enumeration order of
                // Data.Quantitation; ToList builds a new list on each edit.
                q = Data.Quantitation.ToList()[r];
                v = q.Key;
                switch (key)
                {
                    case "RT":
                        // Unlike Threshold, a value that does not parse leaves the stored RT
                        // unchanged.
                        if (double.TryParse(string.Format("{0}", value), out t))
                        {
                            Data.Quantitation[v] = t;
                        }
                        break;
                }
            }
            // Runs after any of the grid branches above. A check-box cell also gets a bool value:
            // "True" or "false" parse in any casing, and any other text gives false.
            if (grid.Cells[r, c].EffectiveType == iGCellType.Check)
            {
                bool b;
                bool.TryParse(string.Format("{0}", value), out b);
                grid.Cells[r, c].Value = b;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Layouts are saved for every close reason, before the reason is checked.
            gridCompound.SaveColumnLayout();
            gridSample.SaveColumnLayout();
            gridSignalMethod.SaveColumnLayout();

            // Closes not started by the user, such as a system shutdown or application exit, go
            // ahead normally.
            if (e.CloseReason != CloseReason.UserClosing)
                return;

            //Prevent the Main Form from being closed/disposed
            e.Cancel = true;

            //Make the Main Form Hide()
            this.Hide();
            //Hide the workflow form too if there is one
            _workflowForm?.Hide();
        }

        private void tsmiGetData_Click(object sender, EventArgs e)
        {
            Addin.GetData();
        }

        /// <summary>
        /// Reloads all samples into the grids while keeping the view in place. The current cell,
        /// scroll offsets and selected cells of both grids are recorded first and restored after
        /// reload only when the selected sample has the same data file as before.
        /// </summary>
        public void UpdateGridsWithData()
        {
            // Cells are kept as Point with X as column and Y as row; with no current cell this
            // falls back to (0, 0).
            var selectedSampleCell = new Point(gridSample.CurCell?.ColIndex ?? 0, gridSample.CurCell?.RowIndex ?? 0);
            var sampleScrollPoint = new Point(gridSample.HScrollBar.Value, gridSample.VScrollBar.Value);
            var selectedSampleCells = gridSample.SelectedCells
                .Cast<iGCell>()
                .Select(c => new Point(c.ColIndex, c.RowIndex))
                .ToList();

            var selectedCompoundCell = new Point(gridCompound.CurCell?.ColIndex ?? 0, gridCompound.CurCell?.RowIndex ?? 0);
            var compoundScrollPoint = new Point(gridCompound.HScrollBar.Value, gridCompound.VScrollBar.Value);
            var selectedCompoundCells = gridCompound.SelectedCells
                .Cast<iGCell>()
                .Select(c => new Point(c.ColIndex, c.RowIndex))
                .ToList();

            NxySpectrum.MatchCacheClear();

            // The sample is found again by its data file after the reload, because the selected
            // object or its position may change.
            var sampleDataFile = Sample?.DataFile;

            var previous = gridSample.CurRow?.Index ?? -1;

            // Clears the compound grid through the Sample setter before the samples are reloaded.
            Sample = null;
            // Each sample is reset to its defaults and then loaded, with one Progress call per
            // sample.
            Data.Samples.ForEach((s) =>
            {
                s.DefaultSampleData();
                s.Load();
                Progress();
            });

            gridSample.Rows.Count = Data.Samples.Count;
            gridSample.CurRow = null;
            // With no samples the method returns here, so the ProgressInit call at the end is not
            // reached.
            if (Data.Samples.Count == 0) return;

            // Restores the previous row only if it still exists; previous row 7 with 5 samples is
            // skipped.
            if (previous > -1 && previous < Data.Samples.Count)
            {
                gridSample.CurRow = gridSample.Rows[previous];
            }

            // Every sample's DataFile must be non-null for Equals. If nothing was selected before,
            // no sample matches, IndexOf returns -1 and Math.Max turns it into 0, the first
            // sample.
            var selectedSample = Data.Samples.FirstOrDefault(s => s.DataFile.Equals(sampleDataFile));
            var si = Math.Max(Data.Samples.IndexOf(selectedSample), 0);

            UpdateSamplesCheckBoxColumns();

            // The comparisons below read Sample after this assignment.
            gridSample.CurCell = gridSample.Cells[si, 1];

            if (gridCompound.Rows.Count > 0)
            {
                // Restores compound grid state only when the same data file is still selected.
                if (sampleDataFile == Sample?.DataFile)
                {
                    // The bounds check keeps a shorter grid from getting a cell index that no
                    // longer exists.
                    if (selectedCompoundCell.Y < gridCompound.Rows.Count && selectedCompoundCell.X < gridCompound.Cols.Count)
                        gridCompound.SetCurCell(selectedCompoundCell.Y, selectedCompoundCell.X);
                    // Scroll offsets are applied after the current cell is set, so the old scroll
                    // position is the one that remains.
                    gridCompound.VScrollBar.Value = compoundScrollPoint.Y;
                    gridCompound.HScrollBar.Value = compoundScrollPoint.X;

                    // Reselects each previously selected cell that still lies inside the grid.
                    selectedCompoundCells.Where(c => c.Y < gridCompound.Rows.Count && c.X < gridCompound.Cols.Count)
                        .ToList()
                        .ForEach(c => gridCompound.Cells[c.Y, c.X].Selected = true);
                }
            }

            if (gridSample.Rows.Count > 0)
            {
                if (sampleDataFile == Sample?.DataFile)
                {
                    // This can replace the cell set above with the previously current cell of the
                    // same sample.
                    if (selectedSampleCell.Y < gridSample.Rows.Count && selectedSampleCell.X < gridSample.Cols.Count)
                        gridSample.SetCurCell(selectedSampleCell.Y, selectedSampleCell.X);
                    gridSample.VScrollBar.Value = sampleScrollPoint.Y;
                    gridSample.HScrollBar.Value = sampleScrollPoint.X;

                    selectedSampleCells.Where(c => c.Y < gridSample.Rows.Count && c.X < gridSample.Cols.Count)
                        .ToList()
                        .ForEach(c => gridSample.Cells[c.Y, c.X].Selected = true);
                }
            }

            UpdateCompoundCheckBoxColumns();

            // Called at the end of a reload that found at least one sample.
            ProgressInit(0);
        }
    }
}
