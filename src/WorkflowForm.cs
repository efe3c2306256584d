/*
 * A tool window whose buttons each run one processing step on the shared MainForm.Instance and
 * tick the checkbox beside that button, so the ticks show which steps have been run. Every click
 * handler disables the whole form while its step runs and re-enables it in a finally block, so a
 * step that throws still leaves the window usable. Window position and state are copied into
 * AppSettings.Default as the window moves, resizes, closes or loses focus. The peak-limit controls
 * write their values straight into the same settings, and the constructor reads them back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EmissionCalculator {
  // Workflow window that triggers the processing steps of the main form.
  public class WorkflowForm : Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btSelectAllRuns;
    private System.Windows.Forms.Button btExtractMissingSignals;
    private System.Windows.Forms.Button btBlankIntegrate;
    private System.Windows.Forms.Button btCalibrationIntegrateSpectraSearch;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button btBlankIntegrateSpectraSearch;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button btQcRiCalIntegrateSpectraSearch;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btSampleIntegrateAllPeaks;
    private System.Windows.Forms.Button btSampleShowHump;
    private System.Windows.Forms.Button btGetData;
    private System.Windows.Forms.Button btSampleIntegrateDeconvoluteSearch;
    private System.Windows.Forms.Button btSampleIntegrateSearch;
    private System.Windows.Forms.Button btSampleDeconvoluteSearch;
    private System.Windows.Forms.Button btSampleExcludeBelowThreshold;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    /// <summary>
    /// Step checkboxes. Each one's name is its button's name with "bt" replaced by "cb", and
    /// SetCheckbox depends on that pairing to find it.
    /// </summary>
    private System.Windows.Forms.CheckBox cbSelectAllRuns;
    private System.Windows.Forms.CheckBox cbExtractMissingSignals;
    private System.Windows.Forms.CheckBox cbBlankIntegrate;
    private System.Windows.Forms.CheckBox cbBlankIntegrateSpectraSearch;
    private System.Windows.Forms.CheckBox cbCalibrationIntegrateSpectraSearch;
    private System.Windows.Forms.CheckBox cbQcRiCalIntegrateSpectraSearch;
    private System.Windows.Forms.CheckBox cbSampleIntegrateAllPeaks;
    private System.Windows.Forms.CheckBox cbSampleShowHump;
    private System.Windows.Forms.CheckBox cbGetData;
    private System.Windows.Forms.CheckBox cbSampleIntegrateDeconvoluteSearch;
    private System.Windows.Forms.CheckBox cbSampleIntegrateSearch;
    private System.Windows.Forms.CheckBox cbSampleDeconvoluteSearch;
    private System.Windows.Forms.CheckBox cbSampleExcludeBelowThreshold;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.CheckBox cbPeakLimit;
    /// <summary>
    /// Minimum and Maximum are not set in InitializeComponent, so the NumericUpDown defaults of 0
    /// to 100 apply.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nupPeakLimit;
    /// <summary>
    /// Also wired to btGetData_Click. Its name maps to "cbGetData2", which matches no checkbox, so
    /// clicking it ticks nothing.
    /// </summary>
    private System.Windows.Forms.Button btGetData2;

    // Provide restore position and restore window state.
    public WorkflowForm() {
      // Must run first, because every control field is null until InitializeComponent creates it.
      InitializeComponent();
      this.RestoreWindowPosition(AppSettings.Default.WorkflowWindowPosition, AppSettings.Default.WorkflowWindowState);

      // Assigning these raises CheckedChanged or ValueChanged only if the value actually changes,
      // and those handlers just write the same value back into AppSettings.
      cbPeakLimit.Checked = AppSettings.Default.PeakLimitEnabled;
      // NumericUpDown throws ArgumentOutOfRangeException if the stored limit is outside 0 to 100,
      // the control's default range.
      nupPeakLimit.Value = (decimal)AppSettings.Default.PeakLimit;
    }

    #region Save Window States
    // Save show/hide window states.

    protected override void OnResize(EventArgs e) {
      // Passed by ref so SaveWindowPosition can overwrite the settings field. This updates memory
      // only; writing to disk happens in OnClosed and OnDeactivate.
      base.OnResize(e);
      this.SaveWindowPosition(ref AppSettings.Default.WorkflowWindowPosition);
    }

    protected override void OnMove(EventArgs e) {
      base.OnMove(e);
      this.SaveWindowPosition(ref AppSettings.Default.WorkflowWindowPosition);
    }

    protected override void OnClosed(EventArgs e) {
      base.OnClosed(e);
      // Because WorkflowForm_FormClosing cancels user closes, this runs only for other close
      // reasons, such as application exit.
      this.SaveWindowState(ref AppSettings.Default.WorkflowWindowState);
      AppSettings.Default.Save();
    }

    protected override void OnDeactivate(EventArgs e) {
      base.OnDeactivate(e);
      // Hiding the window never reaches OnClosed, so saving here whenever focus leaves is what
      // keeps the position and peak-limit settings on disk.
      this.SaveWindowState(ref AppSettings.Default.WorkflowWindowState);
      AppSettings.Default.Save();
    }

    #endregion

    #region Set Checkboxes
    // Clear all step checkboxes.
    private void ClearCheckboxes() {
      // cbPeakLimit is a setting, not a step, so it keeps its state.
      foreach (var checkBox in Controls.OfType<CheckBox>().Where(c => c != cbPeakLimit)) {
        // Only direct children of the form are visited. Every checkbox is added straight to
        // Controls, so all step boxes are reached.
        checkBox.Checked = false;
      }
    }

    // Set checkbox based on button name.
    private void SetCheckbox(object sender) {
      // If the sender is not a Button, nothing is ticked.
      var btn = sender as Button;
      if (btn == null) return;

      // Drops the two-letter prefix. For example, "btBlankIntegrate" becomes "BlankIntegrate", and
      // the lookup then targets "cbBlankIntegrate".
      var name = btn.Name.Substring(2);
      // This is an exact, case-sensitive match. If either control is renamed without the other,
      // the tick is silently skipped.
      var checkBox = Controls.OfType<CheckBox>().FirstOrDefault(c => string.Equals(c.Name, "cb" + name));
      if (checkBox == null) return;
      checkBox.Checked = true;
    }
    #endregion

    #region Perform Actions
    // Select all runs button.
    private void btSelectAllRuns_Click(object sender, EventArgs e) {
      try {
        // Disabling the form blocks further clicks while the step runs.
        Enabled = false;
        // This is the only handler that clears the ticks, so selecting runs starts a new pass.
        // Ticks from later steps then build up until the next selection.
        ClearCheckboxes();
        // The box is ticked before the step runs, so a step that throws still leaves its box
        // checked.
        SetCheckbox(sender);
        MainForm.Instance.SelectAllRuns();
      }
      finally {
        // Runs even if the step throws, so the window never stays disabled.
        Enabled = true;
      }
    }

    // Extract missing signals button.
    private void btExtractMissingSignals_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        // No clearing here, so this tick is added alongside the existing ones.
        SetCheckbox(sender);
        MainForm.Instance.ExtractMissingSignals();
      }
      finally {
        Enabled = true;
      }
    }

    // Process Blank. Integrate peaks signal (w/o spectra) button.
    private void btBlankIntegrate_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.IntegrateReportedPeaksBlankNoSpectra();
      }
      finally {
        Enabled = true;
      }
    }

    // Process Blank. Integrate peaks signal (w/ spectra and library search) button.
    private void btBlankIntegrateSpectraSearch_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.IntegrateReportedPeaksBlank();
      }
      finally {
        Enabled = true;
      }
    }

    // Process Calibration. Integrate peaks signal (w/ spectra and library search) button.
    private void btCalibrationIntegrateSpectraSearch_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.IntegrateReportedPeaksCal();
      }
      finally {
        Enabled = true;
      }
    }

    // Process QC and RICal. Integrate peaks signal (w/ spectra and library search) button.
    private void btQcRiCalIntegrateSpectraSearch_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.IntegrateReportedPeaksQc();
      }
      finally {
        Enabled = true;
      }
    }


    // Process Samples. Integrate all peaks signal (w/o spectra).
    private void btSampleIntegrateAllPeaks_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.IntegrateAllPeaks();
      }
      finally {
        Enabled = true;
      }
    }

    // Process Samples. Show hump signals (for manual integration).
    private void btSampleShowHump_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.ShowHumpSignals();
      }
      finally {
        Enabled = true;
      }
    }

    // Process Samples. Get Data
    private void btGetData_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        // Reached from both btGetData and btGetData2.
        MainForm.Instance.GetData();
      }
      finally {
        Enabled = true;
      }
    }

    // Process Samples. Integrate peaks, deconvolute and search button.
    private void btSampleIntegrateDeconvoluteSearch_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.IntegratePeaksDeconvoluteSearch();
      }
      finally {
        Enabled = true;
      }
    }

    // Process Samples. Integrate peaks signal (w/ spectra and library search) button.
    private void btSampleIntegrateSearch_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.IntegrateReportedPeaksSample();
      }
      finally {
        Enabled = true;
      }
    }

    // Process Samples. Deconvolute peaks w/ library search button.
    private void btSampleDeconvoluteSearch_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.DeconvoluteWithLibrarySearch();
      }
      finally {
        Enabled = true;
      }
    }

    // Process Samples. Exclude below area threshold.
    private void btSampleExcludeBelowThreshold_Click(object sender, EventArgs e) {
      try {
        Enabled = false;
        SetCheckbox(sender);
        MainForm.Instance.ExcludeBelowAreaThreshold();
      }
      finally {
        Enabled = true;
      }
    }
    #endregion

    // Hide instead of closing when the user closes the window.
    private void WorkflowForm_FormClosing(object sender, FormClosingEventArgs e) {
      // A close by the user is cancelled and the window is hidden, so this instance and its ticks
      // survive and the form can be shown again. Any other close reason lets the close go ahead.
      if (e.CloseReason == CloseReason.UserClosing) {
        e.Cancel = true;
        Hide();
      }
      else {
        e.Cancel = false;
      }
    }

    // Mouse over will make window focus.
    private void WorkflowForm_MouseHover(object sender, EventArgs e) {
      // Gives the window focus when the mouse hovers over its own surface.
      if (!Focused) Focus();
    }

    private void cbPeakLimit_CheckedChanged(object sender, EventArgs e) {
      // Stored in memory only. It is persisted by the Save calls in OnClosed and OnDeactivate.
      AppSettings.Default.PeakLimitEnabled = cbPeakLimit.Checked;
    }

    private void nupPeakLimit_ValueChanged(object sender, EventArgs e) {
      // DecimalPlaces is left at its default of 0, so the value is already whole and the cast
      // drops nothing.
      AppSettings.Default.PeakLimit = (int)nupPeakLimit.Value;
    }

    protected override void Dispose(bool disposing) {
      // The components container is disposed only when it is non-null and disposal comes from
      // Dispose() rather than a finalizer.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls. The Name strings assigned here are what SetCheckbox
    /// matches on, and the Click and CheckedChanged handlers are attached here.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(WorkflowForm));
      this.btSelectAllRuns = new System.Windows.Forms.Button();
      this.btExtractMissingSignals = new System.Windows.Forms.Button();
      this.btBlankIntegrate = new System.Windows.Forms.Button();
      this.btCalibrationIntegrateSpectraSearch = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.btBlankIntegrateSpectraSearch = new System.Windows.Forms.Button();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.btQcRiCalIntegrateSpectraSearch = new System.Windows.Forms.Button();
      this.label6 = new System.Windows.Forms.Label();
      this.btSampleIntegrateAllPeaks = new System.Windows.Forms.Button();
      this.btSampleShowHump = new System.Windows.Forms.Button();
      this.btGetData = new System.Windows.Forms.Button();
      this.btSampleIntegrateDeconvoluteSearch = new System.Windows.Forms.Button();
      this.btSampleIntegrateSearch = new System.Windows.Forms.Button();
      this.btSampleDeconvoluteSearch = new System.Windows.Forms.Button();
      this.btSampleExcludeBelowThreshold = new System.Windows.Forms.Button();
      this.label7 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.cbSelectAllRuns = new System.Windows.Forms.CheckBox();
      this.cbExtractMissingSignals = new System.Windows.Forms.CheckBox();
      this.cbBlankIntegrate = new System.Windows.Forms.CheckBox();
      this.cbBlankIntegrateSpectraSearch = new System.Windows.Forms.CheckBox();
      this.cbCalibrationIntegrateSpectraSearch = new System.Windows.Forms.CheckBox();
      this.cbQcRiCalIntegrateSpectraSearch = new System.Windows.Forms.CheckBox();
      this.cbSampleIntegrateAllPeaks = new System.Windows.Forms.CheckBox();
      this.cbSampleShowHump = new System.Windows.Forms.CheckBox();
      this.cbGetData = new System.Windows.Forms.CheckBox();
      this.cbSampleIntegrateDeconvoluteSearch = new System.Windows.Forms.CheckBox();
      this.cbSampleIntegrateSearch = new System.Windows.Forms.CheckBox();
      this.cbSampleDeconvoluteSearch = new System.Windows.Forms.CheckBox();
      this.cbSampleExcludeBelowThreshold = new System.Windows.Forms.CheckBox();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.cbPeakLimit = new System.Windows.Forms.CheckBox();
      this.nupPeakLimit = new System.Windows.Forms.NumericUpDown();
      this.btGetData2 = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.nupPeakLimit)).BeginInit();
      this.SuspendLayout();
      // 
      // btSelectAllRuns
      // 
      this.btSelectAllRuns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btSelectAllRuns.Location = new System.Drawing.Point(35, 25);
      this.btSelectAllRuns.Name = "btSelectAllRuns";
      this.btSelectAllRuns.Size = new System.Drawing.Size(303, 23);
      this.btSelectAllRuns.TabIndex = 0;
      this.btSelectAllRuns.Text = "Select all runs";
      this.btSelectAllRuns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btSelectAllRuns.UseVisualStyleBackColor = true;
      this.btSelectAllRuns.Click += new System.EventHandler(this.btSelectAllRuns_Click);
      // 
      // btExtractMissingSignals
      // 
      this.btExtractMissingSignals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btExtractMissingSignals.Location = new System.Drawing.Point(35, 76);
      this.btExtractMissingSignals.Name = "btExtractMissingSignals";
      this.btExtractMissingSignals.Size = new System.Drawing.Size(303, 23);
      this.btExtractMissingSignals.TabIndex = 1;
      this.btExtractMissingSignals.Text = "Extract missing signals";
      this.btExtractMissingSignals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btExtractMissingSignals.UseVisualStyleBackColor = true;
      this.btExtractMissingSignals.Click += new System.EventHandler(this.btExtractMissingSignals_Click);
      // 
      // btBlankIntegrate
      // 
      this.btBlankIntegrate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btBlankIntegrate.Location = new System.Drawing.Point(35, 127);
      this.btBlankIntegrate.Name = "btBlankIntegrate";
      this.btBlankIntegrate.Size = new System.Drawing.Size(303, 23);
      this.btBlankIntegrate.TabIndex = 2;
      this.btBlankIntegrate.Text = "Integrate peaks signal (w/o spectra)";
      this.btBlankIntegrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btBlankIntegrate.UseVisualStyleBackColor = true;
      this.btBlankIntegrate.Click += new System.EventHandler(this.btBlankIntegrate_Click);
      // 
      // btCalibrationIntegrateSpectraSearch
      // 
      this.btCalibrationIntegrateSpectraSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btCalibrationIntegrateSpectraSearch.Location = new System.Drawing.Point(35, 221);
      this.btCalibrationIntegrateSpectraSearch.Name = "btCalibrationIntegrateSpectraSearch";
      this.btCalibrationIntegrateSpectraSearch.Size = new System.Drawing.Size(303, 23);
      this.btCalibrationIntegrateSpectraSearch.TabIndex = 4;
      this.btCalibrationIntegrateSpectraSearch.Text = "Integrate peaks signal (w/ spectra and library search)";
      this.btCalibrationIntegrateSpectraSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btCalibrationIntegrateSpectraSearch.UseVisualStyleBackColor = true;
      this.btCalibrationIntegrateSpectraSearch.Click += new System.EventHandler(this.btCalibrationIntegrateSpectraSearch_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(35, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(85, 13);
      this.label1.TabIndex = 8;
      this.label1.Text = "Run selection";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(35, 60);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(122, 13);
      this.label2.TabIndex = 9;
      this.label2.Text = "For all selected runs";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(35, 111);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(141, 13);
      this.label3.TabIndex = 10;
      this.label3.Text = "For selected Blank runs";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btBlankIntegrateSpectraSearch
      // 
      this.btBlankIntegrateSpectraSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btBlankIntegrateSpectraSearch.Location = new System.Drawing.Point(35, 169);
      this.btBlankIntegrateSpectraSearch.Name = "btBlankIntegrateSpectraSearch";
      this.btBlankIntegrateSpectraSearch.Size = new System.Drawing.Size(303, 23);
      this.btBlankIntegrateSpectraSearch.TabIndex = 3;
      this.btBlankIntegrateSpectraSearch.Text = "Integrate peaks signal (w/ spectra and library search)";
      this.btBlankIntegrateSpectraSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btBlankIntegrateSpectraSearch.UseVisualStyleBackColor = true;
      this.btBlankIntegrateSpectraSearch.Click += new System.EventHandler(this.btBlankIntegrateSpectraSearch_Click);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(35, 205);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(169, 13);
      this.label4.TabIndex = 12;
      this.label4.Text = "For selected Calibration runs";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.Location = new System.Drawing.Point(35, 269);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(186, 13);
      this.label5.TabIndex = 14;
      this.label5.Text = "For selected QC and RICal runs";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btQcRiCalIntegrateSpectraSearch
      // 
      this.btQcRiCalIntegrateSpectraSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btQcRiCalIntegrateSpectraSearch.Location = new System.Drawing.Point(35, 285);
      this.btQcRiCalIntegrateSpectraSearch.Name = "btQcRiCalIntegrateSpectraSearch";
      this.btQcRiCalIntegrateSpectraSearch.Size = new System.Drawing.Size(303, 23);
      this.btQcRiCalIntegrateSpectraSearch.TabIndex = 5;
      this.btQcRiCalIntegrateSpectraSearch.Text = "Integrate peaks signal (w/ spectra and library search)";
      this.btQcRiCalIntegrateSpectraSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btQcRiCalIntegrateSpectraSearch.UseVisualStyleBackColor = true;
      this.btQcRiCalIntegrateSpectraSearch.Click += new System.EventHandler(this.btQcRiCalIntegrateSpectraSearch_Click);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.Location = new System.Drawing.Point(35, 333);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(150, 13);
      this.label6.TabIndex = 16;
      this.label6.Text = "For selected Sample runs";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btSampleIntegrateAllPeaks
      // 
      this.btSampleIntegrateAllPeaks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btSampleIntegrateAllPeaks.Location = new System.Drawing.Point(35, 349);
      this.btSampleIntegrateAllPeaks.Name = "btSampleIntegrateAllPeaks";
      this.btSampleIntegrateAllPeaks.Size = new System.Drawing.Size(303, 23);
      this.btSampleIntegrateAllPeaks.TabIndex = 6;
      this.btSampleIntegrateAllPeaks.Text = "1. Integrate all peaks signal (w/o spectra)";
      this.btSampleIntegrateAllPeaks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btSampleIntegrateAllPeaks.UseVisualStyleBackColor = true;
      this.btSampleIntegrateAllPeaks.Click += new System.EventHandler(this.btSampleIntegrateAllPeaks_Click);
      // 
      // btSampleShowHump
      // 
      this.btSampleShowHump.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btSampleShowHump.Location = new System.Drawing.Point(35, 378);
      this.btSampleShowHump.Name = "btSampleShowHump";
      this.btSampleShowHump.Size = new System.Drawing.Size(303, 23);
      this.btSampleShowHump.TabIndex = 7;
      this.btSampleShowHump.Text = "2. Show hump signals (for manual integration)";
      this.btSampleShowHump.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btSampleShowHump.UseVisualStyleBackColor = true;
      this.btSampleShowHump.Click += new System.EventHandler(this.btSampleShowHump_Click);
      // 
      // btGetData
      // 
      this.btGetData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btGetData.Location = new System.Drawing.Point(35, 407);
      this.btGetData.Name = "btGetData";
      this.btGetData.Size = new System.Drawing.Size(303, 23);
      this.btGetData.TabIndex = 8;
      this.btGetData.Text = "3. Get data (after manual integration)";
      this.btGetData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btGetData.UseVisualStyleBackColor = true;
      this.btGetData.Click += new System.EventHandler(this.btGetData_Click);
      // 
      // btSampleIntegrateDeconvoluteSearch
      // 
      this.btSampleIntegrateDeconvoluteSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btSampleIntegrateDeconvoluteSearch.Location = new System.Drawing.Point(35, 449);
      this.btSampleIntegrateDeconvoluteSearch.Name = "btSampleIntegrateDeconvoluteSearch";
      this.btSampleIntegrateDeconvoluteSearch.Size = new System.Drawing.Size(303, 23);
      this.btSampleIntegrateDeconvoluteSearch.TabIndex = 9;
      this.btSampleIntegrateDeconvoluteSearch.Text = "4. Integrate peaks + deconvolute + search";
      this.btSampleIntegrateDeconvoluteSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btSampleIntegrateDeconvoluteSearch.UseVisualStyleBackColor = true;
      this.btSampleIntegrateDeconvoluteSearch.Click += new System.EventHandler(this.btSampleIntegrateDeconvoluteSearch_Click);
      // 
      // btSampleIntegrateSearch
      // 
      this.btSampleIntegrateSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btSampleIntegrateSearch.Location = new System.Drawing.Point(35, 491);
      this.btSampleIntegrateSearch.Name = "btSampleIntegrateSearch";
      this.btSampleIntegrateSearch.Size = new System.Drawing.Size(303, 23);
      this.btSampleIntegrateSearch.TabIndex = 10;
      this.btSampleIntegrateSearch.Text = "4a. Integrate peaks signal (w/ spectra and library search)";
      this.btSampleIntegrateSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btSampleIntegrateSearch.UseVisualStyleBackColor = true;
      this.btSampleIntegrateSearch.Click += new System.EventHandler(this.btSampleIntegrateSearch_Click);
      // 
      // btSampleDeconvoluteSearch
      // 
      this.btSampleDeconvoluteSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btSampleDeconvoluteSearch.Location = new System.Drawing.Point(35, 520);
      this.btSampleDeconvoluteSearch.Name = "btSampleDeconvoluteSearch";
      this.btSampleDeconvoluteSearch.Size = new System.Drawing.Size(303, 23);
      this.btSampleDeconvoluteSearch.TabIndex = 11;
      this.btSampleDeconvoluteSearch.Text = "4b. Deconvolute (w/ library search)";
      this.btSampleDeconvoluteSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btSampleDeconvoluteSearch.UseVisualStyleBackColor = true;
      this.btSampleDeconvoluteSearch.Click += new System.EventHandler(this.btSampleDeconvoluteSearch_Click);
      // 
      // btSampleExcludeBelowThreshold
      // 
      this.btSampleExcludeBelowThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btSampleExcludeBelowThreshold.Location = new System.Drawing.Point(35, 549);
      this.btSampleExcludeBelowThreshold.Name = "btSampleExcludeBelowThreshold";
      this.btSampleExcludeBelowThreshold.Size = new System.Drawing.Size(303, 23);
      this.btSampleExcludeBelowThreshold.TabIndex = 12;
      this.btSampleExcludeBelowThreshold.Text = "4c. Exclude below area threshold";
      this.btSampleExcludeBelowThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btSampleExcludeBelowThreshold.UseVisualStyleBackColor = true;
      this.btSampleExcludeBelowThreshold.Click += new System.EventHandler(this.btSampleExcludeBelowThreshold_Click);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(35, 153);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(16, 13);
      this.label7.TabIndex = 23;
      this.label7.Text = "or";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(35, 475);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(16, 13);
      this.label8.TabIndex = 24;
      this.label8.Text = "or";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cbSelectAllRuns
      // 
      this.cbSelectAllRuns.AutoSize = true;
      this.cbSelectAllRuns.Location = new System.Drawing.Point(12, 30);
      this.cbSelectAllRuns.Name = "cbSelectAllRuns";
      this.cbSelectAllRuns.Size = new System.Drawing.Size(15, 14);
      this.cbSelectAllRuns.TabIndex = 25;
      this.cbSelectAllRuns.UseVisualStyleBackColor = true;
      // 
      // cbExtractMissingSignals
      // 
      this.cbExtractMissingSignals.AutoSize = true;
      this.cbExtractMissingSignals.Location = new System.Drawing.Point(12, 81);
      this.cbExtractMissingSignals.Name = "cbExtractMissingSignals";
      this.cbExtractMissingSignals.Size = new System.Drawing.Size(15, 14);
      this.cbExtractMissingSignals.TabIndex = 26;
      this.cbExtractMissingSignals.UseVisualStyleBackColor = true;
      // 
      // cbBlankIntegrate
      // 
      this.cbBlankIntegrate.AutoSize = true;
      this.cbBlankIntegrate.Location = new System.Drawing.Point(12, 132);
      this.cbBlankIntegrate.Name = "cbBlankIntegrate";
      this.cbBlankIntegrate.Size = new System.Drawing.Size(15, 14);
      this.cbBlankIntegrate.TabIndex = 27;
      this.cbBlankIntegrate.UseVisualStyleBackColor = true;
      // 
      // cbBlankIntegrateSpectraSearch
      // 
      this.cbBlankIntegrateSpectraSearch.AutoSize = true;
      this.cbBlankIntegrateSpectraSearch.Location = new System.Drawing.Point(12, 174);
      this.cbBlankIntegrateSpectraSearch.Name = "cbBlankIntegrateSpectraSearch";
      this.cbBlankIntegrateSpectraSearch.Size = new System.Drawing.Size(15, 14);
      this.cbBlankIntegrateSpectraSearch.TabIndex = 28;
      this.cbBlankIntegrateSpectraSearch.UseVisualStyleBackColor = true;
      // 
      // cbCalibrationIntegrateSpectraSearch
      // 
      this.cbCalibrationIntegrateSpectraSearch.AutoSize = true;
      this.cbCalibrationIntegrateSpectraSearch.Location = new System.Drawing.Point(12, 226);
      this.cbCalibrationIntegrateSpectraSearch.Name = "cbCalibrationIntegrateSpectraSearch";
      this.cbCalibrationIntegrateSpectraSearch.Size = new System.Drawing.Size(15, 14);
      this.cbCalibrationIntegrateSpectraSearch.TabIndex = 29;
      this.cbCalibrationIntegrateSpectraSearch.UseVisualStyleBackColor = true;
      // 
      // cbQcRiCalIntegrateSpectraSearch
      // 
      this.cbQcRiCalIntegrateSpectraSearch.AutoSize = true;
      this.cbQcRiCalIntegrateSpectraSearch.Location = new System.Drawing.Point(12, 290);
      this.cbQcRiCalIntegrateSpectraSearch.Name = "cbQcRiCalIntegrateSpectraSearch";
      this.cbQcRiCalIntegrateSpectraSearch.Size = new System.Drawing.Size(15, 14);
      this.cbQcRiCalIntegrateSpectraSearch.TabIndex = 30;
      this.cbQcRiCalIntegrateSpectraSearch.UseVisualStyleBackColor = true;
      // 
      // cbSampleIntegrateAllPeaks
      // 
      this.cbSampleIntegrateAllPeaks.AutoSize = true;
      this.cbSampleIntegrateAllPeaks.Location = new System.Drawing.Point(12, 354);
      this.cbSampleIntegrateAllPeaks.Name = "cbSampleIntegrateAllPeaks";
      this.cbSampleIntegrateAllPeaks.Size = new System.Drawing.Size(15, 14);
      this.cbSampleIntegrateAllPeaks.TabIndex = 31;
      this.cbSampleIntegrateAllPeaks.UseVisualStyleBackColor = true;
      // 
      // cbSampleShowHump
      // 
      this.cbSampleShowHump.AutoSize = true;
      this.cbSampleShowHump.Location = new System.Drawing.Point(12, 383);
      this.cbSampleShowHump.Name = "cbSampleShowHump";
      this.cbSampleShowHump.Size = new System.Drawing.Size(15, 14);
      this.cbSampleShowHump.TabIndex = 32;
      this.cbSampleShowHump.UseVisualStyleBackColor = true;
      // 
      // cbGetData
      // 
      this.cbGetData.AutoSize = true;
      this.cbGetData.Location = new System.Drawing.Point(12, 412);
      this.cbGetData.Name = "cbGetData";
      this.cbGetData.Size = new System.Drawing.Size(15, 14);
      this.cbGetData.TabIndex = 33;
      this.cbGetData.UseVisualStyleBackColor = true;
      // 
      // cbSampleIntegrateDeconvoluteSearch
      // 
      this.cbSampleIntegrateDeconvoluteSearch.AutoSize = true;
      this.cbSampleIntegrateDeconvoluteSearch.Location = new System.Drawing.Point(12, 454);
      this.cbSampleIntegrateDeconvoluteSearch.Name = "cbSampleIntegrateDeconvoluteSearch";
      this.cbSampleIntegrateDeconvoluteSearch.Size = new System.Drawing.Size(15, 14);
      this.cbSampleIntegrateDeconvoluteSearch.TabIndex = 34;
      this.cbSampleIntegrateDeconvoluteSearch.UseVisualStyleBackColor = true;
      // 
      // cbSampleIntegrateSearch
      // 
      this.cbSampleIntegrateSearch.AutoSize = true;
      this.cbSampleIntegrateSearch.Location = new System.Drawing.Point(12, 496);
      this.cbSampleIntegrateSearch.Name = "cbSampleIntegrateSearch";
      this.cbSampleIntegrateSearch.Size = new System.Drawing.Size(15, 14);
      this.cbSampleIntegrateSearch.TabIndex = 35;
      this.cbSampleIntegrateSearch.UseVisualStyleBackColor = true;
      // 
      // cbSampleDeconvoluteSearch
      // 
      this.cbSampleDeconvoluteSearch.AutoSize = true;
      this.cbSampleDeconvoluteSearch.Location = new System.Drawing.Point(12, 525);
      this.cbSampleDeconvoluteSearch.Name = "cbSampleDeconvoluteSearch";
      this.cbSampleDeconvoluteSearch.Size = new System.Drawing.Size(15, 14);
      this.cbSampleDeconvoluteSearch.TabIndex = 36;
      this.cbSampleDeconvoluteSearch.UseVisualStyleBackColor = true;
      // 
      // cbSampleExcludeBelowThreshold
      // 
      this.cbSampleExcludeBelowThreshold.AutoSize = true;
      this.cbSampleExcludeBelowThreshold.Location = new System.Drawing.Point(12, 554);
      this.cbSampleExcludeBelowThreshold.Name = "cbSampleExcludeBelowThreshold";
      this.cbSampleExcludeBelowThreshold.Size = new System.Drawing.Size(15, 14);
      this.cbSampleExcludeBelowThreshold.TabIndex = 37;
      this.cbSampleExcludeBelowThreshold.UseVisualStyleBackColor = true;
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.label9.Location = new System.Drawing.Point(35, 247);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(181, 13);
      this.label9.TabIndex = 38;
      this.label9.Text = "Check response factor and threshold";
      this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.label10.Location = new System.Drawing.Point(35, 311);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(155, 13);
      this.label10.TabIndex = 39;
      this.label10.Text = "Check retention time calibration";
      this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.label11.Location = new System.Drawing.Point(35, 433);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(84, 13);
      this.label11.TabIndex = 40;
      this.label11.Text = "Check threshold";
      this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // nupPeakLimit
      // 
      this.nupPeakLimit.Location = new System.Drawing.Point(89, 580);
      this.nupPeakLimit.Name = "nupPeakLimit";
      this.nupPeakLimit.Size = new System.Drawing.Size(75, 20);
      this.nupPeakLimit.TabIndex = 42;
      this.nupPeakLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nupPeakLimit.ValueChanged += new System.EventHandler(this.nupPeakLimit_ValueChanged);
      // 
      // btGetData2
      // 
      this.btGetData2.Location = new System.Drawing.Point(173, 578);
      this.btGetData2.Name = "btGetData2";
      this.btGetData2.Size = new System.Drawing.Size(81, 23);
      this.btGetData2.TabIndex = 43;
      this.btGetData2.Text = "Get Data";
      this.btGetData2.UseVisualStyleBackColor = true;
      this.btGetData2.Click += new System.EventHandler(this.btGetData_Click);
      // 
      // cbPeakLimit
      // 
      this.cbPeakLimit.AutoSize = true;
      this.cbPeakLimit.Location = new System.Drawing.Point(12, 582);
      this.cbPeakLimit.Name = "cbPeakLimit";
      this.cbPeakLimit.Size = new System.Drawing.Size(71, 17);
      this.cbPeakLimit.TabIndex = 41;
      this.cbPeakLimit.Text = "Peak limit";
      this.cbPeakLimit.UseVisualStyleBackColor = true;
      this.cbPeakLimit.CheckedChanged += new System.EventHandler(this.cbPeakLimit_CheckedChanged);
      // 
      // WorkflowForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(350, 608);
      this.Controls.Add(this.btGetData2);
      this.Controls.Add(this.nupPeakLimit);
      this.Controls.Add(this.cbPeakLimit);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.cbSampleExcludeBelowThreshold);
      this.Controls.Add(this.cbSampleDeconvoluteSearch);
      this.Controls.Add(this.cbSampleIntegrateSearch);
      this.Controls.Add(this.cbSampleIntegrateDeconvoluteSearch);
      this.Controls.Add(this.cbGetData);
      this.Controls.Add(this.cbSampleShowHump);
      this.Controls.Add(this.cbSampleIntegrateAllPeaks);
      this.Controls.Add(this.cbQcRiCalIntegrateSpectraSearch);
      this.Controls.Add(this.cbCalibrationIntegrateSpectraSearch);
      this.Controls.Add(this.cbBlankIntegrateSpectraSearch);
      this.Controls.Add(this.cbBlankIntegrate);
      this.Controls.Add(this.cbExtractMissingSignals);
      this.Controls.Add(this.cbSelectAllRuns);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.btSampleExcludeBelowThreshold);
      this.Controls.Add(this.btSampleDeconvoluteSearch);
      this.Controls.Add(this.btSampleIntegrateSearch);
      this.Controls.Add(this.btSampleIntegrateDeconvoluteSearch);
      this.Controls.Add(this.btGetData);
      this.Controls.Add(this.btSampleShowHump);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.btSampleIntegrateAllPeaks);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.btQcRiCalIntegrateSpectraSearch);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.btBlankIntegrateSpectraSearch);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btCalibrationIntegrateSpectraSearch);
      this.Controls.Add(this.btBlankIntegrate);
      this.Controls.Add(this.btExtractMissingSignals);
      this.Controls.Add(this.btSelectAllRuns);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(366, 647);
      this.Name = "WorkflowForm";
      this.Text = "Workflow";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkflowForm_FormClosing);
      this.MouseHover += new System.EventHandler(this.WorkflowForm_MouseHover);
      ((System.ComponentModel.ISupportInitialize)(this.nupPeakLimit)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
