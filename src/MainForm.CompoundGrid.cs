/*
 * Handles the compound grid in the main form: cell colouring, cursor feedback, column show and
 * hide, selection tracking, context menus and the commands those menus run on the chosen
 * compounds. Grid rows map by index to Sample.VisibleCompounds. Selection events keep
 * _selectedCompounds and _selectedSamples up to date, and the current-cell event sets _compound.
 * The menu commands act on one of these. Most commands change compound state, mark the sample
 * modified (one hit command saves it instead) and repaint the form, which runs the formatting
 * handler again so the colours follow the new state.
 */
using Infragistics.Documents.Excel;
using MoreLinq;
using SharpConfig;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Font = System.Drawing.Font;
using MessageBox = System.Windows.Forms.MessageBox;

namespace EmissionCalculator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Works out each cell's colours at paint time from the compound state, not from stored
        /// cell styles. It starts from white, tints by peak type, then lets the column's attribute
        /// keep, overlay or replace that tint. A selection overlay comes last, and the text colour
        /// is derived from the final background.
        /// </summary>
        private void gridCompound_CellDynamicFormatting(object sender, iGCellDynamicFormattingEventArgs e)
        {
            if (Sample == null)
                return;
            // Rows beyond the visible compound list keep the grid's default colours.
            if (e.RowIndex >= Sample.VisibleCompounds.Count)
                return;
            var compound = Sample.VisibleCompounds[e.RowIndex];
            // The column key chooses which attribute rule below applies.
            var attribute = CompoundAttributes.GetValue(gridCompound.Cols[e.ColIndex].Key);
            var backColor = Color.White;
            switch (compound.PeakType)
            {
                case PeakType.Deconvolute: backColor = backColor.Blend(Color.LightGray, 0.7); break;
                case PeakType.Hump: backColor = backColor.Blend(Color.Blue, 0.8); break;
            }

            // The ReviewStatus, ReportCalculation, delta-RI and match-score cases set a fresh base
            // colour that discards the peak-type tint. The remaining cases mix their highlight
            // into the tinted colour.
            switch (attribute)
            {
                case CompoundAttribute.ReviewStatus:
                    // There is no default here, so a status not listed keeps the peak-type tint
                    // before the white blend below.
                    switch (compound.ReviewStatus)
                    {
                        case ReviewStatus.CUnknown: backColor = Color.Red; break;
                        case ReviewStatus.CTentative: backColor = Color.Orange; break;
                        case ReviewStatus.CApproved: backColor = Color.Lime; break;
                        case ReviewStatus.GUnknown: backColor = Color.DarkRed; break;
                        case ReviewStatus.GTentative: backColor = Color.DarkOrange; break;
                        case ReviewStatus.GApproved: backColor = Color.Green; break;
                        case ReviewStatus.GOnly: backColor = Color.DarkGreen; break;
                    }
                    backColor = backColor.Blend(Color.White, 0.3);
                    break;

                case CompoundAttribute.ReportCalculation:
                    switch (compound.ReportCalculation)
                    {
                        case ReportCalculation.Exclude: backColor = Color.Silver; break;
                        case ReportCalculation.Sum: backColor = Color.Orange; break;
                        case ReportCalculation.Report: backColor = Color.Lime; break;
                        case ReportCalculation.Highlight: backColor = Color.Blue; break;
                        default: throw new ArgumentOutOfRangeException();
                    }
                    backColor = backColor.Blend(Color.White, 0.3);
                    break;

                case CompoundAttribute.HitDeltaRetentionIndex:
                    backColor = Color.White;
                    // Only hits with a non-negative ItemId and a real retention index get
                    // traffic-light colours. Other cells stay plain white even on a tinted peak
                    // row.
                    if (compound.Hit.ItemId >= 0 && !double.IsNaN(compound.Hit.RetentionIndex))
                    {
                        // Compares the absolute delta, so the sign does not matter. For example,
                        // with warning 10 and error 20, a delta of -15 exceeds 10 but not 20 and
                        // turns yellow.
                        if (Math.Abs(compound.Hit.DeltaRetentionIndex) > AppSettings.Default.OutlierDeltaRiError) backColor = Color.Red;
                        else if (Math.Abs(compound.Hit.DeltaRetentionIndex) > AppSettings.Default.OutlierDeltaRiWarning) backColor = Color.Yellow;
                        else backColor = Color.Lime;
                        backColor = backColor.Blend(Color.White, 0.3);
                    }
                    break;

                case CompoundAttribute.HitMatchScore:
                    backColor = Color.White;
                    if (compound.Hit.ItemId >= 0 && !double.IsNaN(compound.Hit.MatchScore))
                    {
                        // Lower scores are worse, so both thresholds are lower bounds. For
                        // example, with error 60 and warning 80, a score of 70 is yellow and 85 is
                        // lime.
                        if (compound.Hit.MatchScore < AppSettings.Default.OutlierSpectrumMatchError) backColor = Color.Red;
                        else if (compound.Hit.MatchScore < AppSettings.Default.OutlierSpectrumMatchWarning) backColor = Color.Yellow;
                        else backColor = Color.Lime;
                        backColor = backColor.Blend(Color.White, 0.3);
                    }
                    break;

                case CompoundAttribute.CompoundComment:
                    if (!string.IsNullOrWhiteSpace(compound.Comment))
                        backColor = backColor.Blend(Color.Orange, 0.7);
                    break;
                case CompoundAttribute.HitCas:
                    // Flags a CAS number that another compound also carries, counting only
                    // compounds at Sum or above in both places. This scans every compound in
                    // Sample for each CAS cell painted.
                    if (compound.ReportCalculation >= ReportCalculation.Sum)
                        if (!string.IsNullOrWhiteSpace(compound.Hit?.Cas))
                            if (Sample.Any(c => c.ReportCalculation >= ReportCalculation.Sum && c != compound && string.Equals(c.Hit?.Cas, compound.Hit?.Cas)))
                                backColor = backColor.Blend(Color.Red, 0.7);
                    break;
                case CompoundAttribute.HitHazard:
                    if (!string.IsNullOrWhiteSpace(compound.Hit?.HazardousClasses))
                        backColor = backColor.Blend(Color.Orange, 0.7);
                    break;
                case CompoundAttribute.HitHazardCpl:
                    if (!string.IsNullOrWhiteSpace(compound.Hit?.HazardousCplClasses))
                        backColor = backColor.Blend(Color.Orange, 0.7);
                    break;
                case CompoundAttribute.HitHazardReach:
                    if (!string.IsNullOrWhiteSpace(compound.Hit?.HazardousReachClasses))
                        backColor = backColor.Blend(Color.Orange, 0.7);
                    break;
                case CompoundAttribute.HitHazardGadsl:
                    if (!string.IsNullOrWhiteSpace(compound.Hit?.HazardousGadslClasses))
                        backColor = backColor.Blend(Color.Orange, 0.7);
                    break;
            }

            // The selection overlay is applied last so that selected cells show the same shift
            // whatever their attribute colour.
            if (gridCompound.Cells[e.RowIndex, e.ColIndex].Selected)
                backColor = backColor.Blend(Color.SkyBlue, 0.5);
            e.BackColor = backColor;
            e.ForeColor = backColor.ContrastColor();
        }

        /// <summary>
        /// Uses the cursor's current position to find the cell under the mouse, not the event's
        /// stored position. Only right clicks go on to select and open a menu.
        /// </summary>
        private void gridCompound_CellMouseDown(object sender, iGCellMouseDownEventArgs e)
        {
            var point = gridCompound.PointToClient(Cursor.Position);
            var mouseCell = gridCompound.Cells.FromPoint(point.X, point.Y);
            if (mouseCell == null)
                return;

            if ((e.Button & MouseButtons.Right) != MouseButtons.Right)
                return;

            RightMouseSelect(mouseCell);
            CompoundsShowContextMenu(mouseCell, e.MousePos);
        }

        /// <summary>
        /// Makes the right-clicked cell current and selected. A click on an unselected cell drops
        /// the existing selection unless Ctrl is held. A click inside the selection keeps the whole
        /// selection, so the menu acts on all of it.
        /// </summary>
        private void RightMouseSelect(iGCell mouseCell)
        {
            if (!mouseCell.Selected)
            {
                // The selection is copied to a list first, so clearing Selected does not alter the
                // collection being iterated.
                var selected = mouseCell.Grid.SelectedCells.Cast<iGCell>().ToList();
                if (!ModifierKeys.HasFlag(Keys.Control))
                    foreach (var cell in selected)
                        cell.Selected = false;
            }
            mouseCell.Grid.CurCell = mouseCell;
            mouseCell.Grid.CurCell.Selected = true;
        }

        /// <summary>
        /// Picks the menu from the clicked column's key and ignores keys that are not a
        /// CompoundAttribute. The hit menu opens only when the selection spans a single row. For
        /// several rows the HitName column falls back to the general compound menu.
        /// </summary>
        private void CompoundsShowContextMenu(iGCell mouseCell, Point eMousePos)
        {
            CompoundAttribute attribute;
            if (!Enum.TryParse(mouseCell.ColKey, out attribute))
                return;
            var gridSelectionMulti = gridCompound.SelectedCellsRows().Count > 1;
            var contextMenuStrip = cmsCompound;
            switch (attribute)
            {
                case CompoundAttribute.HitName: if (!gridSelectionMulti) contextMenuStrip = cmsHits; break;
                case CompoundAttribute.GroupName: contextMenuStrip = cmsGroups; break;
            }
            if (contextMenuStrip == null)
                return;
            // A strip that did not yet exist before this Show is hidden and shown again at the
            // same point. A strip that already existed is shown once.
            var created = contextMenuStrip.Created;
            contextMenuStrip.Show(Cursor.Position);
            if (created)
                return;
            contextMenuStrip.Hide();
            contextMenuStrip.Show(Cursor.Position);
        }

        private void gridCompound_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
        }

        /// <summary>
        /// Shows a hand cursor only over a CAS cell whose grid text is not blank. Every early
        /// return still passes through finally, which puts the default cursor back.
        /// </summary>
        private void gridCompound_CellMouseMove(object sender, iGCellMouseMoveEventArgs e)
        {
            var cursor = Cursors.Default;
            try
            {
                if (Sample == null)
                    return;
                if (e.RowIndex >= Sample.VisibleCompounds.Count)
                    return;
                var compound = Sample.VisibleCompounds[e.RowIndex];
                if (compound.Hit == null)
                    return;
                string text = null;
                if (CompoundAttributes.GetValue(gridCompound.Cols[e.ColIndex].Key) == CompoundAttribute.HitCas)
                    text = GetGridText(e.RowIndex, compound, gridCompound.Cols[e.ColIndex].Key);
                if (!string.IsNullOrWhiteSpace(text))
                {
                    cursor = Cursors.Hand;
                }
            }
            finally
            {
                // The cursor is assigned only when it changes, so the frequent mouse-move events
                // do not keep resetting it.
                if (Cursor.Current != cursor)
                    Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Sets _inSelectionChanged for the duration, so grid_SelectionChanged does not spread a
        /// column selection to whole rows. That handler still updates the selection lists.
        /// </summary>
        private void gridCompound_ColHdrClick(object sender, iGColHdrClickEventArgs e)
        {
            var grid = sender as iGrid;
            if (grid == null)
                return;

            _inSelectionChanged = true;
            try
            {
                // The first displayed column selects everything. e.ColIndex is a column index.
                if (grid.Cols[e.ColIndex].Order == 0)
                    grid.SelectAllCells();
                else
                {
                    // Lists are taken before the loops, because changing Selected changes the
                    // grid's selected-cell collections.
                    grid.Cells.Cast<iGCell>().ToList().ForEach(c => { c.Selected = false; });
                    grid.Cols[e.ColIndex].Cells.Cast<iGCell>().ToList().ForEach(c => { c.Selected = true; });
                }
            }
            finally
            {
                _inSelectionChanged = false;
            }

        }

        /// <summary>
        /// Builds the column menu fresh on every right click on a header. It offers each hidden
        /// column and each column under 5 pixels wide, sorted by key. A chosen column is restored
        /// next to the clicked header.
        /// </summary>
        private void gridCompound_ColHdrMouseDown(object sender, iGColHdrMouseDownEventArgs e)
        {
            if ((e.Button & MouseButtons.Right) != MouseButtons.Right)
                return;
            var grid = sender as iGrid;
            if (grid == null)
                return;
            // Removes the items added by earlier openings. The strip must contain a
            // ToolStripSeparator, which marks where its fixed items end.
            while (!(cmsGridColumns.Items[cmsGridColumns.Items.Count - 1] is ToolStripSeparator))
                cmsGridColumns.Items.RemoveAt(cmsGridColumns.Items.Count - 1);
            // Stored in fields rather than captured, so each item's click handler reads the header
            // key and grid from the most recent right click.
            _lastMouseDownColHeaderKey = grid.Cols[e.ColIndex].Key;
            _lastMouseDownColHeaderGrid = grid;
            foreach (var key in grid.Cols.Cast<iGCol>().Where(col => !col.Visible || col.Width < 5).Select(col => col.Key).OrderBy(c => c).ToList())
            {
                var item = new ToolStripMenuItem(key);
                item.Click += (o, args) =>
                {
                    var toolStripItem = o as ToolStripMenuItem;
                    if (toolStripItem == null)
                        return;
                    var gridCol = grid.Cols[toolStripItem.Text];
                    // A visible entry here can only be a column under 5 pixels wide, so it is
                    // auto-sized. A hidden one is only made visible.
                    if (gridCol.Visible)
                        gridCol.AutoWidth();
                    gridCol.Visible = true;
                    var orderKey = _lastMouseDownColHeaderKey == null ? 0 : grid.Cols[_lastMouseDownColHeaderKey].Order;
                    // Places the column straight after the clicked header. For example, with the
                    // header at order 3, a column at order 6 moves to 4. A column at order 1 moves
                    // to 3, because taking it out first shifts the header down to 2.
                    gridCol.Move(orderKey + (gridCol.Order < orderKey ? 0 : 1));
                };
                cmsGridColumns.Items.Add(item);
            }
            cmsGridColumns.Show(Cursor.Position, ToolStripDropDownDirection.Default);
        }

        /// <summary>
        /// Keeps _compound in step with the current row. The hit menu, the hit-text command and
        /// navigation read it. Clearing it first leaves it null when there is no current cell or no
        /// sample.
        /// </summary>
        private void gridCompound_CurCellChanged(object sender, EventArgs e)
        {
            _compound = null;
            if (gridCompound.CurCell == null)
                return;
            if (Sample == null)
                return;
            _compound = Sample.VisibleCompounds[gridCompound.CurCell.RowIndex];
            if (!AppSettings.Default.AutoNavigateCompounds)
                return;
            // Navigation runs on each current-cell change only when the AutoNavigateCompounds
            // setting is on. Otherwise it runs only from the menu command.
            NavigateInMassHunter();
        }

        private void tsmiNavigateInMassHunter2_Click(object sender, EventArgs e)
        {
            NavigateInMassHunter();
        }

        /// <summary>
        /// Failures are logged and not shown, so a failed navigation does not interrupt grid use.
        /// </summary>
        private void NavigateInMassHunter()
        {
            if (_compound == null)
                return;
            try
            {
                Addin.NavigateInMassHunter(_compound);
            }
            catch (Exception exception)
            {
                Logging.Error("Failed compound navigation " + exception, nameof(NavigateInMassHunter));
            }
        }

        private void gridCompound_RequestColHdrToolTipText(object sender, iGRequestColHdrToolTipTextEventArgs e)
        {
            var key = gridCompound.Cols[e.ColIndex].Key;
            e.Text = Compound.ToolTip(key);
        }

        /// <summary>
        /// Editing is allowed only in the columns that GridCompoundCanEdit accepts. For every other
        /// column the default editor is suppressed.
        /// </summary>
        private void gridCompound_RequestEdit(object sender, iGRequestEditEventArgs e)
        {
            e.DoDefault = GridCompoundCanEdit(e.ColIndex);
        }

        /// <summary>
        /// Only the comment and group-name columns are editable. Every listed attribute and any
        /// unknown key return false. The menu's cut, delete and paste commands also depend on this
        /// answer.
        /// </summary>
        private bool GridCompoundCanEdit(int col)
        {
            switch (CompoundAttributes.GetValue(gridCompound.Cols[col].Key))
            {
                case CompoundAttribute.CompoundComment:
                case CompoundAttribute.GroupName:
                    return true;
                case CompoundAttribute.Undefined:
                case CompoundAttribute.PeakType:
                case CompoundAttribute.SignalType:
                case CompoundAttribute.ReportCalculation:
                case CompoundAttribute.ReportHighlight:
                case CompoundAttribute.RetentionTime:
                case CompoundAttribute.StartX:
                case CompoundAttribute.EndX:
                case CompoundAttribute.RetentionIndex:
                case CompoundAttribute.Height:
                case CompoundAttribute.Area:
                case CompoundAttribute.ChildrenArea:
                case CompoundAttribute.ChildAreaPercent:
                case CompoundAttribute.NormArea:
                case CompoundAttribute.NormAreaPercent:
                case CompoundAttribute.Amount:
                case CompoundAttribute.AmountSum:
                case CompoundAttribute.AmountReport:
                case CompoundAttribute.ReportIndex:
                case CompoundAttribute.SpectrumMatch:
                case CompoundAttribute.ReviewStatus:
                case CompoundAttribute.SpectrumSize:
                case CompoundAttribute.Dominant:
                case CompoundAttribute.DominantWithDots:
                case CompoundAttribute.ReportName:
                case CompoundAttribute.HitRetentionIndex:
                case CompoundAttribute.HitDeltaRetentionIndex:
                case CompoundAttribute.HitName:
                case CompoundAttribute.HitFormula:
                case CompoundAttribute.HitLibrary:
                case CompoundAttribute.HitMatchScore:
                case CompoundAttribute.HitCas:
                case CompoundAttribute.HitHazardCpl:
                case CompoundAttribute.HitHazardReach:
                case CompoundAttribute.HitHazardGadsl:
                case CompoundAttribute.HitHazard:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Syncs the selection lists with the grid, then widens the selection: a row whose column-0
        /// cell is selected gets all its cells selected.
        /// </summary>
        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            var grid = sender as iGrid;
            if (grid == null)
                return;
            if (grid == gridSample)
            {
                // The sample list is rebuilt in grid row order on each change.
                _selectedSamples.Clear();
                foreach (var r in grid.SelectedCellsRows())
                    _selectedSamples.Add(Data.Samples[r]);
            }
            if (grid == gridCompound)
            {
                // The compound list keeps its order. Compounds no longer selected are removed and
                // new ones are appended, so earlier picks stay first. Distinct folds several cells
                // of one row into one compound.
                var newSelectedCompounds = grid.SelectedCells.Cast<iGCell>().Select(c => Sample.VisibleCompounds[c.RowIndex]).Distinct().ToList();
                _selectedCompounds.RemoveAll(c => !newSelectedCompounds.Contains(c));
                _selectedCompounds.AddRange(newSelectedCompounds.Where(c => !_selectedCompounds.Contains(c)));
            }

            // Setting Selected below raises this event again. The flag stops that nested call from
            // repeating the widening, and a finally block clears the flag.
            if (_inSelectionChanged)
                return;

            _inSelectionChanged = true;
            try
            {
                foreach (iGRow row in grid.Rows)
                {
                    if (!row.Cells[0].Selected)
                        continue;
                    foreach (iGCell cell in row.Cells)
                        cell.Selected = true;
                }
            }
            finally
            {
                _inSelectionChanged = false;
            }
        }

        /// <summary>
        /// Acts only on the current row, not the whole selection. It replaces the hit with a fresh
        /// Hit for the compound and passes null to Addin.SetBest.
        /// </summary>
        private void tsmiClearIdentification_Click(object sender, EventArgs e)
        {
            if (gridCompound.CurCell == null)
                return;
            if (Sample == null)
                return;
            var compound = Sample.VisibleCompounds[gridCompound.CurCell.RowIndex];
            compound.Hit = new Hit(compound);
            Addin.SetBest(compound, null);
            this.Invalidate(true);
        }

        /// <summary>
        /// Enables the editing commands only when the selection touches at least one editable
        /// column. Fill-down also needs more than one selected row. The hit list is offered only
        /// when no more than one compound is selected.
        /// </summary>
        private void cmsCompound_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            var gridSelectionMulti = _selectedCompounds.Count > 1;
            var gridSelectionCanEdit = gridCompound.SelectedCellsColumns().Any(GridCompoundCanEdit);
            var gridSelectionHorizontal = gridCompound.SelectedCellsRows().Count > 1;

            tsmiCompoundsCut.Enabled = gridSelectionCanEdit;
            tsmiCompoundsDelete.Enabled = gridSelectionCanEdit;
            tsmiCompoundsPaste.Enabled = gridSelectionCanEdit;
            tsmiCompoundsFillDown.Enabled = gridSelectionHorizontal & gridSelectionCanEdit;
            tsmiCompoundsAppendLibrary.Enabled = true;
            tsmiCompoundsExclude.Enabled = true;
            tsmiCompoundsSum.Enabled = true;
            tsmiCompoundsReport.Enabled = true;
            tsmiCompoundsHighlight.Enabled = true;
            tsmiCompoundsUnknown.Enabled = true;
            tsmiCompoundsTentative.Enabled = true;
            tsmiCompoundsApproved.Enabled = true;
            tsmiCompoundsHitList.Enabled = !gridSelectionMulti;
        }

        /// <summary>
        /// Rebuilds the hit menu for _compound each time it opens. The first three fixed items and
        /// the header item stay, while the description items and hits added by the last opening are
        /// removed. The dominant-mass item and the manual-name box are refreshed from the current
        /// hit.
        /// </summary>
        private void cmsHits_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            var grid = this.FindFocusedControl() as iGrid;
            if (grid?.CurCell == null)
                return;
            if (Sample == null)
                return;
            if (_compound == null)
                return;
            if (string.IsNullOrWhiteSpace(_compound.Dominant))
                tsmiDominant.Visible = false;
            else
            {
                tsmiDominant.Visible = true;
                tsmiDominant.Text = "Dominant masses: " + _compound.Dominant;
                tsmiDominant.Checked = string.Equals(_compound.Hit?.Name, _compound.Dominant);
            }
            tstbManualIdentificationName.Text = _compound.Hit?.Name;
            tstbManualIdentificationName.ForeColor = SystemColors.WindowText;
            // Copied to a new list before removing, so the strip's item collection is not changed
            // during the enumeration.
            new List<ToolStripItem>(cmsHits.Items.Cast<ToolStripItem>()).Skip(3).Where(i=>i != headerToolStripMenuItem).ForEach(i => cmsHits.Items.Remove(i));
            // After the removal the header sits at index 3, so inserting from index 3 puts the
            // separator and descriptions above the header. The hits are then appended below it.
            var index = 3;
            // Hump peaks and other peaks have separate description lists in the settings.
            var descriptions = _compound.PeakType == PeakType.Hump ? AppSettings.Default.HumpDescriptions : AppSettings.Default.PeakDescriptions;
            if (descriptions.Any())
            {
                cmsHits.Items.Insert(index++, new ToolStripSeparator());
                foreach (var description in descriptions)
                {
                    var menuItem = new ToolStripMenuItem();
                    menuItem.Click += tsmiHitText_Click;
                    menuItem.Checked = string.Equals(_compound.Hit?.Name, description);
                    menuItem.Text = description;
                    cmsHits.Items.Insert(index++, menuItem);
                }
            }

            // The header is hidden when there are no hits, so no empty column titles appear.
            headerToolStripMenuItem.Visible = _compound.HitList.Any();
            foreach (var hit in _compound.HitList)
            {
                var item = new MyHitMenuItem(this, _compound, hit);
                item.Checked = hit == _compound.Hit;
                cmsHits.Items.Add(item);
            }

        }

        /// <summary>
        /// Turns the clicked description text into a manual identification and makes it the best
        /// hit. Unlike the status commands, it saves the sample at once instead of only marking it
        /// modified.
        /// </summary>
        private void tsmiHitText_Click(object sender, EventArgs e)
        {
            if (Sample == null)
                return;
            if (_compound == null)
                return;
            var item = (ToolStripMenuItem)sender;
            var hit = new Hit(_compound) { ManualIdentification = true, Name = item.Text };
            _compound.Hit = hit;
            Addin.SetBest(_compound, hit);
            Sample.Save();
            this.Invalidate(true);
        }

        private void headerToolStripMenuItem_Paint(object sender, PaintEventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            var format = new StringFormat
            {
                FormatFlags = StringFormatFlags.NoWrap,
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Far
            };
            // Column widths 30, 80 and 30 have to line up with the columns that MyHitMenuItem
            // draws, from the item's own bounds (ClipRectangle is only the area to repaint).
            var bounds = new Rectangle(Point.Empty, item.Size);
            // The background is filled across the whole item before the four column titles are
            // drawn left to right.
            e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
            bounds.Width = 30; format.Alignment = StringAlignment.Far;
            e.Graphics.DrawString("ΔRI", item.Font, Brushes.Black, bounds, format);
            bounds.Offset(bounds.Width, 0); bounds.Width = 80; format.Alignment = StringAlignment.Near;
            e.Graphics.DrawString("Library", item.Font, Brushes.Black, bounds, format);
            bounds.Offset(bounds.Width, 0); bounds.Width = 30; format.Alignment = StringAlignment.Far;
            e.Graphics.DrawString("Q", item.Font, Brushes.Black, bounds, format);
            // The last column takes whatever width is left after the three fixed columns.
            bounds.Offset(bounds.Width, 0); bounds.Width = item.Width - bounds.Left; format.Alignment = StringAlignment.Near;
            e.Graphics.DrawString("Name", item.Font, Brushes.Black, bounds, format);
            format.Dispose();
        }

        /// <summary>
        /// Applies the value to every selected compound, not only the current one. The repaint that
        /// follows updates the ReportCalculation colours and the duplicate-CAS marks.
        /// </summary>
        private void SetReportCalculation(ReportCalculation value)
        {
            _selectedCompounds.ForEach(c => c.ReportCalculation = value);
            Sample.Modified = true;
            this.Invalidate(true);
        }

        private void tsmiCompoundsExclude_Click(object sender, EventArgs e)
        {
            SetReportCalculation(ReportCalculation.Exclude);
        }

        private void tsmiCompoundsReport_Click(object sender, EventArgs e)
        {
            SetReportCalculation(ReportCalculation.Report);
        }

        private void tsmiCompoundsHighlight_Click(object sender, EventArgs e)
        {
            SetReportCalculation(ReportCalculation.Highlight);
        }

        private void tsmiCompoundsSum_Click(object sender, EventArgs e)
        {
            SetReportCalculation(ReportCalculation.Sum);
        }

        /// <summary>
        /// Sets one review status on all selected compounds. The C statuses come from the compound
        /// commands and the G statuses from the group commands.
        /// </summary>
        private void SetReviewStatus(ReviewStatus value)
        {
            _selectedCompounds.ForEach(c => c.ReviewStatus = value);
            Sample.Modified = true;
            this.Invalidate(true);
        }

        private void tsmiCompoundsUnknown_Click(object sender, EventArgs e)
        {
            SetReviewStatus(ReviewStatus.CUnknown);
        }

        private void tsmiCompoundsTentative_Click(object sender, EventArgs e)
        {
            SetReviewStatus(ReviewStatus.CTentative);
        }

        private void tsmiCompoundsApproved_Click(object sender, EventArgs e)
        {
            SetReviewStatus(ReviewStatus.CApproved);
        }

        private void tsmiCompoundsGroupUnknown_Click(object sender, EventArgs e)
        {
            SetReviewStatus(ReviewStatus.GUnknown);
        }

        private void tsmiCompoundsGroupTentative_Click(object sender, EventArgs e)
        {
            SetReviewStatus(ReviewStatus.GTentative);
        }

        private void tsmiCompoundsGroupApproved_Click(object sender, EventArgs e)
        {
            SetReviewStatus(ReviewStatus.GApproved);
        }

        private void tsmiCompoundsGroupOnly_Click(object sender, EventArgs e)
        {
            SetReviewStatus(ReviewStatus.GOnly);
        }
        /// <summary>
        /// Delegates the reset of each selected compound to Addin, then marks the sample modified
        /// and repaints.
        /// </summary>
        private void ResetManualIdentification()
        {
            _selectedCompounds.ForEach(c => Addin.ResetManualIdentification(c));
            Sample.Modified = true;
            this.Invalidate(true);
        }

        private void tsmiResetManualIdentification_Click(object sender, EventArgs e)
        {
            ResetManualIdentification();
        }


        /// <summary>
        /// With no file name given, it asks for one with a save dialog that opens in the library
        /// folder. A confirmed choice updates that folder. Cancelling the dialog returns without
        /// changes.
        /// </summary>
        private void AppendToLibrary(string fileName = null)
        {
            if (fileName == null)
            {
                sfdAppendLibrary.FileName = null;
                sfdAppendLibrary.InitialDirectory = AppSettings.Default.LibraryFolder;
                if (sfdAppendLibrary.ShowDialog(this) != DialogResult.OK)
                    return;
                AppSettings.Default.LibraryFolder = Path.GetDirectoryName(sfdAppendLibrary.FileName);
                fileName = sfdAppendLibrary.FileName;
            }
            try
            {
                // Moves the file to the front of the recent list and caps the list at 4 entries.
                // For example, adding c to [a,b,c,d] gives [c,a,b,d], and adding e gives
                // [e,a,b,c]. The list changes before the append runs, so a failed append still
                // appears in it.
                var mru = AppSettings.Default.AppendLibraryMru;
                var index = mru.IndexOf(fileName);
                if (index > -1)
                    mru.RemoveAt(index);
                mru.Insert(0, fileName);
                while (mru.Count > 4)
                    mru.RemoveAt(4);
                LibraryManager.Append(fileName, _selectedCompounds);
            }
            catch (Exception)
            {
                // Any exception ends in this one generic message, and the exception details are
                // dropped.
                MessageBox.Show(this, "Failed to append library", "EmissionCalculator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same dialog, folder and recent-list steps as AppendToLibrary, but with its
        /// own dialog and recent list. It calls LibraryManager.Replace on the selected compounds.
        /// </summary>
        private void ReplaceLibrary(string fileName = null)
        {
            if (fileName == null)
            {
                sfdReplaceLibrary.FileName = null;
                sfdReplaceLibrary.InitialDirectory = AppSettings.Default.LibraryFolder;
                if (sfdReplaceLibrary.ShowDialog(this) != DialogResult.OK)
                    return;
                AppSettings.Default.LibraryFolder = Path.GetDirectoryName(sfdReplaceLibrary.FileName);
                fileName = sfdReplaceLibrary.FileName;
            }
            try
            {
                var mru = AppSettings.Default.ReplaceLibraryMru;
                var index = mru.IndexOf(fileName);
                if (index > -1)
                    mru.RemoveAt(index);
                mru.Insert(0, fileName);
                while (mru.Count > 4)
                    mru.RemoveAt(4);
                LibraryManager.Replace(fileName, _selectedCompounds);
            }
            catch (Exception)
            {
                // Errors get only this generic message box, without the exception text.
                MessageBox.Show(this, "Failed to replace library", "EmissionCalculator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
