/*
 * Presents the columns of another iGrid as rows in its own grid, letting the user reorder them and
 * toggle their visibility, then writes the result back on OK. The constructor copies each source
 * column into _data as a Col entry, and colgrid shows those entries through CellDynamicContents.
 * Up and Down move the selected entries within _data, and check clicks change their visible flags.
 * Only btOK_Click touches the source grid, so Cancel discards every change. _selected tracks the
 * highlighted rows, and the _disableSelectionChanged guard keeps SelectionChanged and
 * SelectSelected from re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace EmissionCalculator {
    public class ChooseColumnsForm : System.Windows.Forms.Form {
        private iGrid _grid;
        /// <summary>
        /// Set while this code changes cell selection itself, so the SelectionChanged events that
        /// follow do not rebuild _selected.
        /// </summary>
        private bool _disableSelectionChanged = false;

        /// <summary>
        /// Row index in colgrid equals index here, and this list order becomes the source column
        /// order on OK.
        /// </summary>
        private List<Col> _data = new List<Col>();
        /// <summary>
        /// Holds the same Col objects as _data, ordered by row at the time of selection.
        /// </summary>
        private List<Col> _selected = new List<Col>();

        public ChooseColumnsForm(iGrid grid) {
            _grid = grid;
            InitializeComponent();

            // Starts at display order 1, so the column at order 0 is never offered and keeps its
            // place. A column narrower than 5 pixels counts as hidden.
            for (int i = 1; i < _grid.Cols.Count; i++) {
                var col = _grid.Cols.FromOrder(i);
                _data.Add(new Col { visible = col.Visible && col.Width > 4, key = col.Key, header = (string)col.Text, description = MainForm.Instance.GetGridColumnToolTip(_grid, col.Key) });
            }
            // Only the row count is set; cell contents come from colgrid_CellDynamicContents.
            this.colgrid.Rows.Count = _data.Count;
        }

        private void btOK_Click(object sender, EventArgs e) {
            for (int i = 0; i < _data.Count; i++) {
                var col = _grid.Cols[_data[i].key];
                // Entry i gets order 1 + i, leaving order 0 to the column skipped in the
                // constructor.
                col.Order = 1 + i;
                col.Visible = _data[i].visible;
                // A column shown again while under 5 pixels wide would still look hidden, so it is
                // auto-sized.
                if (col.Visible && col.Width < 5) col.AutoWidth();
            }
            Close();
        }

        private void colgrid_RequestEdit(object sender, iGRequestEditEventArgs e) {
            if (this.colgrid.Cols[e.ColIndex].Key == "Visible")
                e.DoDefault = true;
            else
                e.DoDefault = false;
        }

        private void colgrid_SelectionChanged(object sender, EventArgs e) {
            if (_disableSelectionChanged)
                return;
            _disableSelectionChanged = true;
            try {
                _selected.Clear();
                // Rows are distinct and ascending, so cells in rows 5 and 2 give _selected =
                // [_data[2], _data[5]]. Selecting the whole row raises SelectionChanged again,
                // which the guard ignores.
                foreach (var r in this.colgrid.SelectedCells.Cast<iGCell>().Select(c => c.RowIndex).Distinct().OrderBy(r => r).ToList()) {
                    this.colgrid.Rows[r].Cells.Cast<iGCell>().ToList().ForEach(c => c.Selected = true);
                    _selected.Add(_data[r]);
                }
            } finally {
                _disableSelectionChanged = false;
            }
        }

        private void SelectSelected() {
            _disableSelectionChanged = true;
            try {
                foreach (var row in this.colgrid.Rows.Cast<iGRow>()) {
                    if (_selected.Contains(_data[row.Index]))
                        row.Cells.Cast<iGCell>().ToList().ForEach(c => c.Selected = true);
                    else
                        row.Cells.Cast<iGCell>().ToList().ForEach(c => c.Selected = false);
                }
            } finally {
                _disableSelectionChanged = false;
            }
        }

        private void btUp_Click(object sender, EventArgs e) {
            if (_selected.Count == 0)
                return;
            // Selected entries leave _data, so they are reinserted as one block even if the
            // selection had gaps.
            var firstRowIndex = RemoveSelectedRows();
            // Rows 3 and 5 selected: the lowest removed index is 3, decremented to 2, and the
            // block lands at rows 2 and 3. A block already at row 0 stays there.
            if (firstRowIndex > 0)
                firstRowIndex--;
            _data.InsertRange(firstRowIndex, _selected);
            UpdateCheckBoxColumns();
            // Reselects the moved entries at their new rows.
            SelectSelected();
            this.colgrid.Refresh();
        }

        private int RemoveSelectedRows() {
            var firstRowIndex = -1;
            // Scans backwards so RemoveAt does not shift indices not yet visited. Returns the
            // lowest removed index, or -1 when nothing matched.
            for (int i = _data.Count - 1; i > -1; i--) {
                if (_selected.Contains(_data[i])) {
                    firstRowIndex = i;
                    _data.RemoveAt(i);
                }
            }

            return firstRowIndex;
        }

        private void btDown_Click(object sender, EventArgs e) {
            if (_selected.Count == 0)
                return;
            var lastRowIndex = RemoveSelectedRows();
            // Gets the lowest removed index. With rows 3 and 5 of 7 removed, 5 remain, so 3
            // becomes 4 and the block fills rows 4 and 5. An index equal to the count appends at
            // the end.
            if (lastRowIndex < _data.Count)
                lastRowIndex++;
            _data.InsertRange(lastRowIndex, _selected);
            UpdateCheckBoxColumns();
            SelectSelected();
            this.colgrid.Refresh();
        }

        private void colgrid_CellDynamicContents(object sender, iGCellDynamicContentsEventArgs e) {
            string columnKey = this.colgrid.Cols[e.ColIndex].Key;
            if (columnKey == "Key")
                e.Text = _data[e.RowIndex].key;
            else if (columnKey == "Header")
                e.Text = _data[e.RowIndex].header;
            else if (columnKey == "Visible")
                e.CheckState = _data[e.RowIndex].visible ? CheckState.Checked : CheckState.Unchecked;
            else if (columnKey == "Description")
                e.Text = _data[e.RowIndex].description;
        }

        private void colgrid_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e) {
            if (this.colgrid.Cols[e.ColIndex].Key == "Visible") {
                // Stores the new check state in _data, which CellDynamicContents reads when
                // redrawing.
                _data[e.RowIndex].visible = (bool)e.NewValue;
                UpdateCheckBoxColumns();
                this.Invalidate(true);
            }
        }

        private void UpdateCheckBoxColumns() {
            foreach (iGRow r in this.colgrid.Rows) {
                // Keeps the stored check values equal to the flags in _data after any change.
                r.Cells["Visible"].Value = _data[r.Index].visible;
            }
        }

        private void colgrid_CellMouseDown(object sender, iGCellMouseDownEventArgs e) {
            if (this.colgrid.Cols[e.ColIndex].Key == "Visible") {
                // A click on an unselected check cell toggles only that row. A click on a selected
                // one sets every selected row to the opposite of the first one's state. The grid's
                // own toggle is suppressed either way.
                e.DoDefault = false;
                if (!this.colgrid.Rows[e.RowIndex].Cells[e.ColIndex].Selected)
                    _data[e.RowIndex].visible = !_data[e.RowIndex].visible;
                else {

                    // The first selected entry decides the state: if it is unchecked, every
                    // selected entry becomes checked.
                    var toggle = !_selected[0].visible;
                    foreach (var col in _selected)
                        col.visible = toggle;
                }
                UpdateCheckBoxColumns();
                this.Invalidate(true);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            iGColPattern iGColPattern1 = new iGColPattern();
            iGColPattern iGColPattern2 = new iGColPattern();
            iGColPattern iGColPattern3 = new iGColPattern();
            iGColPattern iGColPattern4 = new iGColPattern();
            this.colgridHeaderCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.colgridHeaderColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridVisibleCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridVisibleColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridKeyCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridKeyColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridDescriptionCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridDescriptionColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.colgrid = new TenTec.Windows.iGridLib.iGrid();
            this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.pnButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // colgridHeaderCellStyle
            // 
            this.colgridHeaderCellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
            // 
            // gridVisibleCellStyle
            // 
            this.gridVisibleCellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.gridVisibleCellStyle.Type = TenTec.Windows.iGridLib.iGCellType.Check;
            this.gridVisibleCellStyle.ValueType = typeof(bool);
            // 
            // gridKeyCellStyle
            // 
            this.gridKeyCellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.gridKeyCellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
            this.gridKeyCellStyle.ValueType = typeof(string);
            // 
            // gridDescriptionCellStyle
            // 
            this.gridDescriptionCellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.gridDescriptionCellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
            this.gridDescriptionCellStyle.ValueType = typeof(string);
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btDown);
            this.pnButtons.Controls.Add(this.btUp);
            this.pnButtons.Controls.Add(this.btCancel);
            this.pnButtons.Controls.Add(this.btOK);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 430);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(754, 31);
            this.pnButtons.TabIndex = 0;
            // 
            // btDown
            // 
            this.btDown.Location = new System.Drawing.Point(57, 3);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(48, 23);
            this.btDown.TabIndex = 3;
            this.btDown.Text = "Down";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(3, 3);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(48, 23);
            this.btUp.TabIndex = 2;
            this.btUp.Text = "Up";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(676, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(595, 3);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // colgrid
            // 
            iGColPattern1.CellStyle = this.colgridHeaderCellStyle;
            iGColPattern1.ColHdrStyle = this.colgridHeaderColHdrStyle;
            iGColPattern1.Key = "Header";
            iGColPattern1.Text = "Header";
            iGColPattern1.Width = 100;
            iGColPattern2.AllowMoving = false;
            iGColPattern2.AllowSizing = false;
            iGColPattern2.CellStyle = this.gridVisibleCellStyle;
            iGColPattern2.ColHdrStyle = this.gridVisibleColHdrStyle;
            iGColPattern2.Key = "Visible";
            iGColPattern2.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern2.Text = "Vis";
            iGColPattern2.Width = 30;
            iGColPattern3.AllowMoving = false;
            iGColPattern3.CellStyle = this.gridKeyCellStyle;
            iGColPattern3.ColHdrStyle = this.gridKeyColHdrStyle;
            iGColPattern3.Key = "Key";
            iGColPattern3.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern3.Text = "Name";
            iGColPattern3.Width = 200;
            iGColPattern4.AllowMoving = false;
            iGColPattern4.CellStyle = this.gridDescriptionCellStyle;
            iGColPattern4.ColHdrStyle = this.gridDescriptionColHdrStyle;
            iGColPattern4.Key = "Description";
            iGColPattern4.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern4.Text = "Description";
            iGColPattern4.Width = 400;
            this.colgrid.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4});
            this.colgrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.colgrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.colgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colgrid.Header.Height = 20;
            this.colgrid.LayoutObject.Flags = TenTec.Windows.iGridLib.iGLayoutFlags.REALLOWSPECIALCOLS;
            this.colgrid.Location = new System.Drawing.Point(0, 0);
            this.colgrid.Name = "colgrid";
            this.colgrid.RowTextStartColNear = 1;
            this.colgrid.SelCellsBackColor = System.Drawing.Color.SkyBlue;
            this.colgrid.SelCellsBackColorNoFocus = System.Drawing.Color.SkyBlue;
            this.colgrid.SelCellsForeColor = System.Drawing.Color.White;
            this.colgrid.SelCellsForeColorNoFocus = System.Drawing.Color.White;
            this.colgrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.colgrid.SingleClickEdit = true;
            this.colgrid.Size = new System.Drawing.Size(754, 430);
            this.colgrid.TabIndex = 1;
            this.colgrid.RequestEdit += new TenTec.Windows.iGridLib.iGRequestEditEventHandler(this.colgrid_RequestEdit);
            this.colgrid.SelectionChanged += new System.EventHandler(this.colgrid_SelectionChanged);
            this.colgrid.CellDynamicContents += new TenTec.Windows.iGridLib.iGCellDynamicContentsEventHandler(this.colgrid_CellDynamicContents);
            this.colgrid.BeforeCommitEdit += new TenTec.Windows.iGridLib.iGBeforeCommitEditEventHandler(this.colgrid_BeforeCommitEdit);
            this.colgrid.CellMouseDown += new TenTec.Windows.iGridLib.iGCellMouseDownEventHandler(this.colgrid_CellMouseDown);
            // 
            // ChooseColumnsForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(754, 461);
            this.Controls.Add(this.colgrid);
            this.Controls.Add(this.pnButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(770, 500);
            this.Name = "ChooseColumnsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose columns";
            this.pnButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colgrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private Panel pnButtons;
        private Button btCancel;
        private Button btOK;
        private iGrid colgrid;
        private iGCellStyle gridVisibleCellStyle;
        private iGColHdrStyle gridVisibleColHdrStyle;
        private iGCellStyle gridKeyCellStyle;
        private iGColHdrStyle gridKeyColHdrStyle;
        private iGCellStyle gridDescriptionCellStyle;
        private iGColHdrStyle gridDescriptionColHdrStyle;
        private iGCellStyle iGrid1DefaultCellStyle;
        private iGColHdrStyle iGrid1DefaultColHdrStyle;
        private Button btDown;
        private Button btUp;
        private iGCellStyle colgridHeaderCellStyle;
        private iGColHdrStyle colgridHeaderColHdrStyle;
    }
}
