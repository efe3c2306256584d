/*
 * Wires the main form's keyboard shortcuts, menus, context menus, grid cell events and settings
 * controls to the shared Data model, AppSettings.Default and the Addin operations. Most settings
 * controls copy their value into AppSettings.Default on every change, and a few also set a cached
 * Data member (RiCal, PeakGroups) to null. The quantitation and signal-method grids are virtual:
 * each handler maps the event's row index to an entry of Data.Quantitation or Data.SignalMethods,
 * supplies its text, and writes edits back. Commands that re-identify or regroup compounds change
 * the model, call Addin where needed, then Sample.Save() and Invalidate(true). Most batch commands
 * filter the selected samples by type, warn when none remain, run one Addin call per sample, then
 * call Addin.GetData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using TenTec.Windows.iGridLib;

namespace EmissionCalculator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returning true marks a key as handled, so it never reaches the focused control. keyData
        /// holds the modifiers as well, so each case matches one exact combination: Ctrl+C is
        /// handled, but Ctrl+Alt+C falls through to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:                                       // Fetch all
                    Addin.GetData();
                    return true;

                default:
                    // Only F5 works from anywhere on the form. Every other shortcut needs a grid
                    // to have focus.
                    Control focusedControl = this.FindFocusedControl();
                    // When the tab control itself has focus and the data tab is showing,
                    // gridSample becomes the target, so the grid shortcuts still work before the
                    // user clicks into the grid.
                    if (focusedControl == tabs && tabs.SelectedTab == tpData) focusedControl = gridSample;
                    iGrid grid = focusedControl as iGrid;
                    // With no grid focused, keys such as Ctrl+C and Delete go to the base class,
                    // so text boxes and other controls keep their normal editing behaviour.
                    if (grid == null) return base.ProcessCmdKey(ref msg, keyData);

                    switch (keyData)
                    {
                        case Keys.F3:                               // Explore
                            ExploreSample();
                            return true;
                        // Each clipboard action takes both the Ctrl form and the older
                        // Insert/Delete form, and is followed by a repaint of the form and all its
                        // children.
                        case Keys.Control | Keys.Insert:
                        case Keys.Control | Keys.C:
                            grid.SelectionCopyToClipboard();
                            Invalidate(true);
                            return true;
                        case Keys.Shift | Keys.Delete:
                        case Keys.Control | Keys.X:
                            grid.SelectionCutToClipboard();
                            Invalidate(true);
                            return true;
                        case Keys.Shift | Keys.Insert:
                        case Keys.Control | Keys.V:
                            grid.Paste();
                            Invalidate(true);
                            return true;
                        case Keys.Control | Keys.A:
                            // The flag is raised only while SelectAllCells runs. The finally block
                            // clears it even if the call throws, so it can never stay set.
                            _inSelectionChanged = true;
                            try
                            {
                                grid.SelectAllCells();
                            }
                            finally
                            {
                                _inSelectionChanged = false;
                            }
                            Invalidate(true);
                            return true;
                        case Keys.Control | Keys.D:
                            grid.FillDown();
                            Invalidate(true);
                            return true;
                        case Keys.Delete:
                            grid.SelectionClear();
                            Invalidate(true);
                            return true;
                        // The report-calculation and review-status commands get no extra
                        // Invalidate here, unlike the grid edits above.
                        case Keys.Control | Keys.E:
                            SetReportCalculation(ReportCalculation.Exclude);
                            return true;
                        case Keys.Control | Keys.S:
                            SetReportCalculation(ReportCalculation.Sum);
                            return true;
                        case Keys.Control | Keys.R:
                            SetReportCalculation(ReportCalculation.Report);
                            return true;
                        case Keys.Control | Keys.H:
                            SetReportCalculation(ReportCalculation.Highlight);
                            return true;
                        // Each status takes both the top-row digit and the numeric-keypad digit:
                        // Ctrl+1 and Ctrl+NumPad1 both set CUnknown, up to Ctrl+7 for GOnly.
                        case Keys.Control | Keys.NumPad1:
                        case Keys.Control | Keys.D1:
                            SetReviewStatus(ReviewStatus.CUnknown);
                            return true;
                        case Keys.Control | Keys.NumPad2:
                        case Keys.Control | Keys.D2:
                            SetReviewStatus(ReviewStatus.CTentative);
                            return true;
                        case Keys.Control | Keys.NumPad3:
                        case Keys.Control | Keys.D3:
                            SetReviewStatus(ReviewStatus.CApproved);
                            return true;
                        case Keys.Control | Keys.NumPad4:
                        case Keys.Control | Keys.D4:
                            SetReviewStatus(ReviewStatus.GUnknown);
                            return true;
                        case Keys.Control | Keys.NumPad5:
                        case Keys.Control | Keys.D5:
                            SetReviewStatus(ReviewStatus.GTentative);
                            return true;
                        case Keys.Control | Keys.NumPad6:
                        case Keys.Control | Keys.D6:
                            SetReviewStatus(ReviewStatus.GApproved);
                            return true;
                        case Keys.Control | Keys.NumPad7:
                        case Keys.Control | Keys.D7:
                            SetReviewStatus(ReviewStatus.GOnly);
                            return true;
                        // With Shift added, digits 1 to 4 set the lowest report calculation that
                        // stays visible, instead of the status of the selected compound.
                        case Keys.Control | Keys.Shift | Keys.NumPad1:
                        case Keys.Control | Keys.Shift | Keys.D1:
                            MinimumVisibleReportCalculation = ReportCalculation.Exclude;
                            return true;
                        case Keys.Control | Keys.Shift | Keys.NumPad2:
                        case Keys.Control | Keys.Shift | Keys.D2:
                            MinimumVisibleReportCalculation = ReportCalculation.Sum;
                            return true;
                        case Keys.Control | Keys.Shift | Keys.NumPad3:
                        case Keys.Control | Keys.Shift | Keys.D3:
                            MinimumVisibleReportCalculation = ReportCalculation.Report;
                            return true;
                        case Keys.Control | Keys.Shift | Keys.NumPad4:
                        case Keys.Control | Keys.Shift | Keys.D4:
                            MinimumVisibleReportCalculation = ReportCalculation.Highlight;
                            return true;
                        case Keys.Control | Keys.I:
                            ResetManualIdentification();
                            return true;
                        case Keys.Control | Keys.N:
                            NavigateInMassHunter();                   // Navigate
                            return true;
                        case Keys.Control | Keys.L:
                            AppendToLibrary(null);                    // Append library
                            return true;
                        case Keys.Control | Keys.Q:
                            ReplaceLibrary(null);                     // Replace library
                            return true;
                        default:
                            // Any other key with a grid focused goes to the base class, so the
                            // grid's own keyboard handling still applies.
                            return base.ProcessCmdKey(ref msg, keyData);
                    }
            }
        }

        /// <summary>
        /// A null path is passed, the same as the Ctrl+L shortcut, instead of a path from the MRU
        /// list.
        /// </summary>
        private void tsmiAppendLibrarySelect_Click(object sender, EventArgs e)
        {
            AppendToLibrary(null);
        }

        private void tsmiReplaceLibrarySelect_Click(object sender, EventArgs e)
        {
            ReplaceLibrary(null);
        }

        private void tstbManualIdentificationName_Paint(object sender, PaintEventArgs e)
        {
            // The box acts as a placeholder: it is filled with gray text only while it is empty or
            // holds only whitespace.
            if (!string.IsNullOrWhiteSpace(tstbManualIdentificationName.Text)) return;
            // This literal must match the one compared in tstbManualIdentificationName_KeyPress,
            // or the placeholder will not be cleared when the user starts typing.
            tstbManualIdentificationName.Text = "Enter compound name";
            tstbManualIdentificationName.ForeColor = SystemColors.GrayText;
        }

        private void cmsAppendLibrary_Opening(object sender, CancelEventArgs e)
        {
            // Slots 2 to 5 of the context menu show up to four recent files. Menu items 0 and 1
            // are never touched, and entries past the fourth are ignored.
            var list = AppSettings.Default.AppendLibraryMru;
            for (int i = 0; i < 4; i++)
            {
                var tsi = cmsAppendLibrary.Items[2 + i];
                if (i < list.Count)
                {
                    tsi.Text = list[i];
                    // A recent file that no longer exists keeps its slot but is hidden, so the
                    // remaining entries do not move to another position.
                    tsi.Visible = File.Exists(list[i]);
                }
                else
                {
                    tsi.Visible = false;
                }
            }
        }

        private void cmsReplaceLibrary_Opening(object sender, CancelEventArgs e)
        {
            var list = AppSettings.Default.ReplaceLibraryMru;
            for (int i = 0; i < 4; i++)
            {
                // This is the same slot layout as the append menu, filled from ReplaceLibraryMru.
                var tsi = cmsReplaceLibrary.Items[2 + i];
                if (i < list.Count)
                {
                    tsi.Text = list[i];
                    tsi.Visible = File.Exists(list[i]);
                }
                else
                {
                    tsi.Visible = false;
                }
            }
        }

        private void tsmiReplaceLibrary_Click(object sender, EventArgs e)
        {
            // The clicked MRU item's text is the full file path, because the Opening handlers set
            // Text to the list entry.
            var tsmi = sender as ToolStripMenuItem;
            if (tsmi == null) return;
            ReplaceLibrary(tsmi.Text);
        }

        private void tsmiAppendLibrary_Click(object sender, EventArgs e)
        {
            var tsmi = sender as ToolStripMenuItem;
            if (tsmi == null) return;
            AppendToLibrary(tsmi.Text);
        }

        private void gridQuantitation_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // The whole setting is rebuilt after each edit, one "Type|value" string per
            // AnalysisType member except Unknown. For example, a member X with a retention time of
            // 12.5 is stored as "X|12.5", formatted with the current culture.
            var list = AppSettings.Default.Quantitation = new List<string>();
            foreach (AnalysisType val in Enum.GetValues(typeof(AnalysisType)))
            {
                if (val == AnalysisType.Unknown) continue;
                // ReSharper disable once UseStringInterpolation
                list.Add(string.Format("{0}|{1}", val, Data.Quantitation[val]));
            }
        }

        private void gridQuantitation_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e)
        {
            var colKey = gridQuantitation.Cols[e.ColIndex].Key;
            // The grid row index is used as a position in the enumeration of Data.Quantitation, so
            // grid rows only line up with entries while that enumeration order stays fixed.
            var analysis = Data.Quantitation.ToList()[e.RowIndex].Key;
            switch (colKey)
            {
                case "RT":
                    // Only the RT column is written back. The unboxing cast needs NewValue to hold
                    // a boxed double.
                    Data.Quantitation[analysis] = (double) e.NewValue;
                    break;
            }
        }

        private void gridQuantitation_CellDynamicContents(object sender, iGCellDynamicContentsEventArgs e)
        {
            var key = gridQuantitation.Cols[e.ColIndex].Key;
            // This uses the same row-to-entry mapping as BeforeCommitEdit, so display and edit
            // resolve to the same analysis type.
            var analysisType = Data.Quantitation.ToList()[e.RowIndex].Key;
            switch (key)
            {
                case "Analysis":
                    // ReSharper disable once UseStringInterpolation
                    e.Text = string.Format("{0}", analysisType);
                    return;
                case "RT":
                    e.Text = Compound.FormatCalibRt(Data.Quantitation[analysisType]);
                    return;
            }
        }

        private void btRiCalibrationFile_Click(object sender, EventArgs e)
        {
            // The dialog opens in the storage folder with the current setting pre-selected.
            sfdRiCalibrationFile.InitialDirectory = AppSettings.StoragePath;
            sfdRiCalibrationFile.FileName = AppSettings.Default.RiCalFile;
            if (sfdRiCalibrationFile.ShowDialog() != DialogResult.OK) return;
            // Setting the text box raises TextChanged, which stores the path in
            // AppSettings.Default.
            tbRiCalibrationFile.Text = sfdRiCalibrationFile.FileName;
        }

        private void tbRiCalibrationFile_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.RiCalFile = tbRiCalibrationFile.Text;
            // The path is saved even when blank, but the cached Data.RiCal is reset only when a
            // non-blank path is entered.
            if (string.IsNullOrWhiteSpace(tbRiCalibrationFile.Text)) return;
            Data.RiCal = null;
        }

        private void tsmiDominant_Click(object sender, EventArgs e)
        {
            if (Sample == null) return;
            if (_compound == null) return;
            // This makes a manual hit named after the focused compound's Dominant value and then
            // follows the same sequence as pressing Enter in the name box, except that no menu is
            // closed here.
            var hit = new Hit(_compound)
            {
                ManualIdentification = true,
                Name = _compound.Dominant,
            };
            _compound.Hit = hit;
            Addin.SetBest(_compound, hit);
            Sample.Save();
            Invalidate(true);
        }

        private void tstbManualIdentificationName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The color goes back to normal text before the null checks, so typing always shows in
            // black even when no compound is focused.
            tstbManualIdentificationName.ForeColor = SystemColors.WindowText;
            if (Sample == null) return;
            if (_compound == null) return;
            // KeyPress fires before the typed character is inserted, so clearing the placeholder
            // here means the first key lands in an empty box.
            if (tstbManualIdentificationName.Text == "Enter compound name")
                tstbManualIdentificationName.Clear();
            // Only Enter commits. Any other key just types into the box.
            if (e.KeyChar != '\r') return;
            var hit = new Hit(_compound)
            {
                ManualIdentification = true,
                Name = ((ToolStripTextBox) sender).Text
            };
            // Marking the key handled stops the carriage return from being passed on to the text
            // box.
            e.Handled = true;
            _compound.Hit = hit;
            Addin.SetBest(_compound, hit);
            // The hits context menu is closed before saving, as if an item had been clicked.
            cmsHits.Close(ToolStripDropDownCloseReason.ItemClicked);
            Sample.Save();
            Invalidate(true);
        }

        private void gridQuantitation_RequestEdit(object sender, iGRequestEditEventArgs e)
        {
            var colKey = gridQuantitation.Cols[e.ColIndex].Key;
            switch (colKey)
            {
                case "Analysis":
                    // The Analysis column is read-only. Only RT can be edited, and
                    // BeforeCommitEdit writes only RT.
                    e.DoDefault = false;
                    return;
            }
        }

        private void tsmiReport_DropDownOpening(object sender, EventArgs e)
        {
            if (Sample == null) return;
            // The loop runs backwards so that RemoveAt does not shift items it has not checked
            // yet. Only items with a Tag, which are the ones this handler adds, are removed, so
            // the static menu items stay.
            for (int i = tsmiReport.DropDownItems.Count - 1; i > -1; i--)
                if (tsmiReport.DropDownItems[i].Tag != null)
                    tsmiReport.DropDownItems.RemoveAt(i);
            foreach (var templateFileName in AppSettings.Default.ReportTemplateFileNames)
            {
                if (!File.Exists(templateFileName)) continue;
                // The Tag value marks the item for removal the next time the menu opens. Templates
                // whose files are missing are skipped.
                var tsi = new ToolStripMenuItem(templateFileName) {Tag = 1};
                // Sample is read when the item is clicked, not when the menu opens.
                tsi.Click += (o, args) => GenerateReport(Sample, tsi.Text, false);
                tsmiReport.DropDownItems.Add(tsi);
            }
        }

        private void GenerateReport(Sample sample, string templateFileName, bool createPdf)
        {
            // The method returns without doing anything when there is no sample, the sample has no
            // data file, or the template file is missing.
            if (sample == null || sample.DataFile == null) return;
            if (!File.Exists(templateFileName)) return;
            // The report is written next to the data file, named after it with "_" and a timestamp
            // added, and it keeps the template's extension. For example, data file S01.D with
            // template T.xlsm gives S01_<timestamp>.xlsm in the same folder.
            var resultFileName = Path.Combine(Path.GetDirectoryName(sample.DataFile),
                                        Path.GetFileNameWithoutExtension(sample.DataFile) +
                                        "_" + DateTime.Now.ToString(DateTimeExtensions.ConsecutiveFormat) +
                                        Path.GetExtension(templateFileName));
            ExcelExport.CreateReport(sample, resultFileName, templateFileName);
            ExcelExport.RunExcelMacro(resultFileName, createPdf);
            // Only the non-PDF run opens the result with its associated application.
            if (!createPdf) Process.Start(resultFileName);
        }

        private void tsmiSelectTemplate_Click(object sender, EventArgs e)
        {
            // The file name is cleared so the dialog does not pre-select the last file chosen.
            ofdTemplate.FileName = null;
            ofdTemplate.InitialDirectory = AppSettings.Default.ReportTemplateFolder;
            if (ofdTemplate.ShowDialog() != DialogResult.OK) return;
            var fn = ofdTemplate.FileName;
            // Any earlier entry for the same path is removed, ignoring case. The loop runs
            // backwards so removals do not skip entries.
            for (int i = AppSettings.Default.ReportTemplateFileNames.Count - 1; i > -1; i--)
                if (AppSettings.Default.ReportTemplateFileNames[i].Equals(fn, StringComparison.InvariantCultureIgnoreCase))
                    AppSettings.Default.ReportTemplateFileNames.RemoveAt(i);
            // The chosen template goes to the front, making the list most-recent-first.
            AppSettings.Default.ReportTemplateFileNames.Insert(0, fn);
            // The list is trimmed to four entries. For example, [a,b,c,d] after choosing e becomes
            // [e,a,b,c,d] and then [e,a,b,c]. Choosing C instead gives [C,a,b,d] with no trimming.
            while (AppSettings.Default.ReportTemplateFileNames.Count > 4)
                AppSettings.Default.ReportTemplateFileNames.RemoveAt(AppSettings.Default.ReportTemplateFileNames.Count - 1);
            // Choosing a template also generates a report from it straight away for the current
            // sample.
            GenerateReport(Sample, fn, false);
        }

        private void gridSample_RequestColHdrToolTipText(object sender, iGRequestColHdrToolTipTextEventArgs e)
        {
            var key = gridSample.Cols[e.ColIndex].Key;
            // The name is fully qualified because Sample also names the form's current-sample
            // member, while the static ToolTip method belongs to the Sample type.
            e.Text = EmissionCalculator.Sample.ToolTip(key);
        }

        private void tbGroupNames_TextChanged(object sender, EventArgs e)
        {
            // Each line of the text box is one group name, and blank lines are kept as they are.
            AppSettings.Default.PeakGroupNames = tbGroupNames.Lines.ToList();
            // The cached peak groups are set to null on every keystroke.
            Data.PeakGroups = null;
        }

        private void cmsGroups_Opening(object sender, CancelEventArgs e)
        {
            // Opening is allowed only when a compound is focused.
            e.Cancel = _compound == null;
            if (e.Cancel) return;
            // The menu is rebuilt from Data.PeakGroups each time it opens. A new click handler is
            // attached to each new item.
            cmsGroups.Items.Clear();
            foreach (var pg in Data.PeakGroups)
            {
                var tsi = new ToolStripMenuItem();
                tsi.Click += GroupMenuItemOnClick;
                // The focused compound's current group is checked, using a case-sensitive match on
                // the name.
                tsi.Checked = string.Equals(_compound.GroupName, pg.Name);
                tsi.Text = pg.Name;
                cmsGroups.Items.Add(tsi);
            }
        }

        private void GroupMenuItemOnClick(object sender, EventArgs eventArgs)
        {
            if (Sample == null) return;
            var tsmi = (ToolStripMenuItem) sender;
            // The chosen group is applied to every selected compound, not only to the focused one
            // that decided the check mark.
            _selectedCompounds.ForEach(c => c.GroupName = tsmi.Text);
            Sample.Save();
            Invalidate(true);
        }

        private void nupAmountThreshold_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown.Value is a decimal, so each numeric setting is converted when it is
            // stored. The setting updates on every change, with no separate apply step.
            AppSettings.Default.AmountThreshold = (double) nupAmountThreshold.Value;
        }

        private void nupCalAmount_ValueChanged(object sender, EventArgs e)
        {
            AppSettings.Default.CalAmount = (double) nupCalAmount.Value;
        }

        private void cbDominantMassAppendToName_CheckedChanged(object sender, EventArgs e)
        {
            AppSettings.Default.DominantMassesAppendToName = cbDominantMassAppendToName.Checked;
        }

        private void cbCompoundNavigation_CheckedChanged(object sender, EventArgs e)
        {
            AppSettings.Default.AutoNavigateCompounds = cbCompoundNavigation.Checked;
        }

        private void cbHideLowHitSingleDeconvolutes_CheckedChanged(object sender, EventArgs e)
        {
            AppSettings.Default.HideLowHitSingleDeconvolutes = cbHideLowHitSingleDeconvolutes.Checked;
        }

        private void nupDominantMassesMaxCount_ValueChanged(object sender, EventArgs e)
        {
            // Converting decimal to int drops any fractional part.
            AppSettings.Default.DominantMassesMaxCount = (int) nupDominantMassesMaxCount.Value;
        }

        private void nupDominantMassesThreshold_ValueChanged(object sender, EventArgs e)
        {
            AppSettings.Default.DominantMassesThreshold = (double) nupDominantMassesThreshold.Value;
        }

        private void cbDominantMassesOrderByMass_CheckedChanged(object sender, EventArgs e)
        {
            AppSettings.Default.DominantMassesOrderByMass = cbDominantMassesOrderByMass.Checked;
        }

        private void cbDominantHighestWithHash_CheckedChanged(object sender, EventArgs e)
        {
            AppSettings.Default.DominantHighestWithHash = cbDominantHighestWithHash.Checked;
        }

        private void tbPeakDescriptions_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.PeakDescriptions = tbPeakDescriptions.Lines.ToList();
        }

        private void tbHumpDescriptions_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.HumpDescriptions = tbHumpDescriptions.Lines.ToList();
        }

        private void tbAnalysisTypeRegExp_TextChanged(object sender, EventArgs e)
        {
            // Each pattern setting is stored trimmed, so leading or trailing spaces typed in the
            // box never become part of the pattern.
            AppSettings.Default.AnalysisTypeRegExp = tbAnalysisTypeRegExp.Text.Trim();
        }

        private void tbSampleNumberRegExp_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.SampleNumberRegExp = tbSampleNumberRegExp.Text.Trim();
        }

        private void tbSampleAmountRegExp_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.SampleAmountRegExp = tbSampleAmountRegExp.Text.Trim();
        }

        private void tbIsQcRegExp_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.IsQcRegExp = tbIsQcRegExp.Text.Trim();
        }

        private void tbIsCalRegExp_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.IsCalRegExp = tbIsCalRegExp.Text.Trim();
        }

        private void tbIsRiCalRegExp_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.IsRiCalRegExp = tbIsRiCalRegExp.Text.Trim();
        }

        private void tbIsBlankRegExp_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.IsBlankRegExp = tbIsBlankRegExp.Text.Trim();
        }

        private void tbIsSampleRegExp_TextChanged(object sender, EventArgs e)
        {
            AppSettings.Default.IsSampleRegExp = tbIsSampleRegExp.Text.Trim();
        }

        private void WarningNoSelection(List<Sample> samples)
        {
            // This only warns. Callers go on with the empty list, so their loops do nothing but
            // any calls after the loop still run.
            if (samples.Count == 0) MessageBox.Show(this, "No samples (of required type) selected", ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void gridSignalMethod_RequestEdit(object sender, iGRequestEditEventArgs e)
        {
            var key = gridSignalMethod.Cols[e.ColIndex].Key;
            // The row index maps straight into Data.SignalMethods, by position.
            var sm = Data.SignalMethods[e.RowIndex];
            switch (key)
            {
                case "AnalysisType":
                    // AnalysisType uses the grid's default editor as it is.
                    e.DoDefault = true;
                    return;
                // Setting e.Text fills the editor with the same upper-case text that
                // CellDynamicContents displays.
                case "SampleType":
                    // ReSharper disable once UseStringInterpolation
                    e.Text = string.Format("{0}", sm.SampleType).ToUpper();
                    return;
                case "SignalType":
                    // ReSharper disable once UseStringInterpolation
                    e.Text = string.Format("{0}", sm.SignalType).ToUpper();
                    return;
                case "Method":
                    e.Text = sm.Method ?? "";
                    return;
                case "Threshold":
                    // The editor starts empty when IsZeroOrInfOrNaN holds, while the displayed
                    // cell checks only IsInfOrNaN, so a threshold of 0 shows as "0" but is edited
                    // from blank.
                    e.Text = sm.Threshold.IsZeroOrInfOrNaN() ? null : string.Format("{0:F0}", sm.Threshold);
                    // Editing is refused for Sample rows with Peak or Hump signals, which show
                    // "Calculated" and "N/A". Other sample types can be edited.
                    switch (sm.SampleType)
                    {
                        case SampleType.Sample:
                            switch (sm.SignalType)
                            {
                                case SignalType.Peak:
                                    e.DoDefault = false;
                                    break;
                                case SignalType.Hump:
                                    e.DoDefault = false;
                                    break;
                            }
                            break;
                    }
                    return;
            }
        }

        private void gridSignalMethod_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e)
        {
            var key = gridSignalMethod.Cols[e.ColIndex].Key;
            var sm = Data.SignalMethods[e.RowIndex];
            switch (key)
            {
                case "Method":
                    sm.Method = e.NewText;
                    return;
                // ReSharper disable once UseStringInterpolation
                case "Threshold":
                    // The result of TryParse is not checked. Text that does not parse, such as
                    // "abc", sets Threshold to 0 because TryParse writes 0 on failure. Parsing
                    // uses the current culture.
                    double.TryParse(string.Format("{0}", e.NewValue), out sm.Threshold);
                    return;
            }
        }

        private void gridSignalMethod_CellDynamicContents(object sender, iGCellDynamicContentsEventArgs e)
        {
            var key = gridSignalMethod.Cols[e.ColIndex].Key;
            var sm = Data.SignalMethods[e.RowIndex];
            switch (key)
            {
                case "AnalysisType":
                    // ReSharper disable once UseStringInterpolation
                    e.Text = string.Format("{0}", sm.AnalysisType).ToUpper();
                    return;
                case "SampleType":
                    // ReSharper disable once UseStringInterpolation
                    e.Text = string.Format("{0}", sm.SampleType).ToUpper();
                    return;
                case "SignalType":
                    // ReSharper disable once UseStringInterpolation
                    e.Text = string.Format("{0}", sm.SignalType).ToUpper();
                    return;
                case "Method":
                    e.Text = sm.Method ?? "";
                    return;
                case "Threshold":
                    // This text is replaced below for Sample rows with Peak or Hump signals.
                    e.Text = sm.Threshold.IsInfOrNaN() ? null : string.Format("{0:F0}", sm.Threshold);
                    // Peak thresholds for samples show "Calculated" and hump thresholds show
                    // "N/A". These are the same cells that RequestEdit makes read-only.
                    switch (sm.SampleType)
                    {
                        case SampleType.Sample:
                            switch (sm.SignalType)
                            {
                                case SignalType.Peak:
                                    e.Text = "Calculated";
                                    break;
                                case SignalType.Hump:
                                    e.Text = "N/A";
                                    break;
                            }
                            break;
                    }
                    return;
            }
        }

        private void gridSignalMethod_CellEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            if (gridSignalMethod.Cols[e.ColIndex].Key != "Method") return;
            var sm = Data.SignalMethods[e.RowIndex];
            // The browser starts at the row's current method folder or, if the row has none, at
            // the last method folder used.
            fbdSignalMethod.SelectedPath = string.IsNullOrWhiteSpace(sm.Method) ? AppSettings.Default.MethodFolder : sm.Method;
            // The folder dialog reopens until the chosen folder name ends in ".M", ignoring case.
            // Cancel leaves the method unchanged.
            do
            {
                if (fbdSignalMethod.ShowDialog(this) != DialogResult.OK) return;
            }
            while (!fbdSignalMethod.SelectedPath.EndsWith(".M", StringComparison.InvariantCultureIgnoreCase));
            // The chosen folder becomes the starting point for the next browse and is written
            // straight into the row, without going through BeforeCommitEdit.
            AppSettings.Default.MethodFolder = fbdSignalMethod.SelectedPath;
            sm.Method = fbdSignalMethod.SelectedPath;
        }

        private void tsmiExtractMissingSignals_Click(object sender, EventArgs e)
        {
            ExtractMissingSignals();
        }

        public void ExtractMissingSignals()
        {
            // Unlike the other batch commands, this one uses every selected sample, whatever its
            // type.
            WarningNoSelection(_selectedSamples);
            foreach (var sample in _selectedSamples)
                Addin.ExtractTicsIfRequired(sample);
            Addin.GetData();
            TimerBringToFront.Start();
        }

        private void tsmiIntegrateAllPeaks_Click(object sender, EventArgs e)
        {
            IntegrateAllPeaks();
        }

        public void IntegrateAllPeaks()
        {
            // Only samples of type Sample are processed. Each one gets the AllPeak signal method
            // found for it.
            var samples = _selectedSamples.Where(s => s.SampleType == SampleType.Sample).ToList();
            WarningNoSelection(samples);
            foreach (var sample in samples)
            {
                var sm = Data.SignalMethods.FindMethod(sample, SignalType.AllPeak);
                Addin.IntegrateSignalIncludeSpectraSearch(sample, SignalType.AllPeak, sm, true);
            }
            Addin.GetData();
            TimerBringToFront.Start();
        }

        private void tsmiDeconvoluteWithLibrarySearch_Click(object sender, EventArgs e)
        {
            DeconvoluteWithLibrarySearch();
        }

        public void DeconvoluteWithLibrarySearch()
        {
            var samples = _selectedSamples.Where(s => s.SampleType == SampleType.Sample).ToList();
            WarningNoSelection(samples);
            foreach (var sample in samples)
            {
                // Deconvolution uses the Peak signal method, not the AllPeak method used for
                // integration.
                var sm = Data.SignalMethods.FindMethod(sample, SignalType.Peak);
                Addin.DeconvoluteCompounds(sample, sm);
            }
            Addin.GetData();
            TimerBringToFront.Start();
        }

        private void tsmiShowHumpSignals_Click(object sender, EventArgs e)
        {
            ShowHumpSignals();
        }

        public void ShowHumpSignals()
        {
            var samples = _selectedSamples.Where(s => s.SampleType == SampleType.Sample).ToList();
            WarningNoSelection(samples);
            // All filtered samples go to Addin in one call, and no Addin.GetData follows. The
            // qualitative form, if it exists, is brought to the front.
            Addin.ShowSignals(samples, SignalType.Hump);
            Addin.QualForm?.BringToFront();
        }

        private void tsmiIntegrateReportedPeaksCal_Click(object sender, EventArgs e)
        {
            IntegrateReportedPeaksCal();
        }

        public void IntegrateReportedPeaksCal()
        {
            // This is the calibration counterpart of the sample commands: only Cal samples are
            // processed, using each one's Peak signal method.
            var samples = _selectedSamples.Where(s => s.SampleType == SampleType.Cal).ToList();
            WarningNoSelection(samples);
            foreach (var sample in samples)
            {
                var sm = Data.SignalMethods.FindMethod(sample, SignalType.Peak);
                Addin.IntegrateSignalIncludeSpectraSearch(sample, SignalType.Peak, sm, true);
            }
            Addin.GetData();
            TimerBringToFront.Start();
        }

        private void tsmiIntegrateReportedPeaksQc_Click(object sender, EventArgs e)
        {
            IntegrateReportedPeaksQc();
        }
    }
}
