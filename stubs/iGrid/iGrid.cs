// Replacement for the grid library TenTec.Windows.iGridLib, written for this project from how
// src/ uses it (a stand-in, see README.md). The iGrid control is a DataGridView in virtual mode:
// cell text and check state come from CellDynamicContents (or stored values), colours from
// CellDynamicFormatting. Rows are never sorted or grouped: grid row r is data item r.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    /// <summary>
    /// The grid control. Derives from DataGridView so that the focused control is the grid itself
    /// (callers cast the form's focused control to iGrid).
    /// </summary>
    public class iGrid : DataGridView
    {
        private const int EllipsisWidth = 18;

        private readonly iGColCollection _cols;
        private readonly iGRowCollection _rows;
        private readonly iGCellCollection _cells;
        private readonly iGSelectedCellsCollection _selectedCells;
        private readonly iGLayout _layout;
        private readonly iGHeader _header;
        private readonly iGRowHeader _rowHeader;
        private readonly iGDefaultRow _defaultRow;
        private readonly iGDefaultAutoGroupRow _defaultAutoGroupRow = new iGDefaultAutoGroupRow();
        private readonly iGDefaultCol _defaultCol;
        private readonly iGScrollBar _hScrollBar;
        private readonly iGScrollBar _vScrollBar;
        private readonly iGCellStyle _emptyStyle = new iGCellStyle(true);
        private iGBorderStyle _borderStyle = iGBorderStyle.Flat;
        private iGLayoutFlags _layoutFlags;
        private bool _singleClickEdit;
        // While above zero, the DataGridView's own selection and current-cell events are not
        // passed on (code-driven changes raise the iGrid events themselves, once).
        private int _quiet;
        private bool _cancelling;
        private string _editText;
        private string _editStartText;
        private int _curRow = -1;
        private int _curCol = -1;
        // Shows the header tool tips (the view shows no column ToolTipText under Mono).
        private ToolTip _headerTip;
        private int _hoverHeader = -1;

        public iGrid()
        {
            _cols = new iGColCollection(this);
            _rows = new iGRowCollection(this);
            _cells = new iGCellCollection(this);
            _selectedCells = new iGSelectedCellsCollection(this);
            _layout = new iGLayout(this);
            _header = new iGHeader(this);
            _rowHeader = new iGRowHeader(this);
            _defaultRow = new iGDefaultRow(this);
            _defaultCol = new iGDefaultCol(this);
            _hScrollBar = new iGScrollBar(this, false);
            _vScrollBar = new iGScrollBar(this, true);
            SelCellsBackColor = SystemColors.Highlight;
            SelCellsBackColorNoFocus = SystemColors.Highlight;
            SelCellsForeColor = SystemColors.HighlightText;
            SelCellsForeColorNoFocus = SystemColors.HighlightText;
            HighlightSelCells = true;

            VirtualMode = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            RowHeadersVisible = false;
            base.SelectionMode = DataGridViewSelectionMode.CellSelect;
            MultiSelect = true;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ColumnHeadersHeight = 20;
            RowTemplate.Height = 20;
            BackgroundColor = SystemColors.Window;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ShowCellToolTips = false;
            DoubleBuffered = true;
        }

        #region Properties

        public iGColCollection Cols
        {
            get { return _cols; }
        }

        public new iGRowCollection Rows
        {
            get { return _rows; }
        }

        public iGCellCollection Cells
        {
            get { return _cells; }
        }

        public new iGSelectedCellsCollection SelectedCells
        {
            get { return _selectedCells; }
        }

        public iGLayout LayoutObject
        {
            get { return _layout; }
        }

        public iGHeader Header
        {
            get { return _header; }
        }

        public iGRowHeader RowHeader
        {
            get { return _rowHeader; }
        }

        public iGDefaultRow DefaultRow
        {
            get { return _defaultRow; }
        }

        public iGDefaultAutoGroupRow DefaultAutoGroupRow
        {
            get { return _defaultAutoGroupRow; }
        }

        public iGDefaultCol DefaultCol
        {
            get { return _defaultCol; }
        }

        public iGScrollBar HScrollBar
        {
            get { return _hScrollBar; }
        }

        public iGScrollBar VScrollBar
        {
            get { return _vScrollBar; }
        }

        /// <summary>
        /// The current cell, or null. Setting it selects that cell besides those already selected and raises CurCellChanged
        /// (and CurRowChanged when the row changes), then SelectionChanged, so handlers read the selection afresh.
        /// </summary>
        public iGCell CurCell
        {
            get
            {
                var cell = CurrentCell;
                if (cell == null || !InRange(cell.RowIndex, Ig(cell.ColumnIndex))) return null;
                return new iGCell(this, cell.RowIndex, Ig(cell.ColumnIndex));
            }
            set
            {
                if (value == null) SetCur(-1, -1);
                else SetCur(value.RowIndex, value.ColIndex);
            }
        }

        /// <summary>The current cell's row, or null; setting a row keeps the current column and leaves the selection as it is.</summary>
        public iGRow CurRow
        {
            get
            {
                var cell = CurCell;
                return cell == null ? null : _rows[cell.RowIndex];
            }
            set
            {
                if (value == null) SetCur(-1, -1, false);
                else SetCur(value.Index, _curCol >= 0 && _curCol < _cols.Count ? _curCol : FirstVisibleColumn(), false);
            }
        }

        public bool IsEditing
        {
            get { return IsCurrentCellInEditMode; }
        }

        /// <summary>The text editor while a cell is edited, else null.</summary>
        public TextBox TextBox
        {
            get { return EditingControl as TextBox; }
        }

        public new iGBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == iGBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// The value is only stored and never read, so the view always stays in cell selection with
        /// multi-select on. In iGrid, this property chooses between single and multiple selection.
        /// </summary>
        public new iGSelectionMode SelectionMode { get; set; }

        /// <summary>
        /// Only stored and never read, so clicks select single cells, not whole rows, whatever the
        /// value. In iGrid, this setting makes cell-mode selection take in whole rows.
        /// </summary>
        public iGRowSelectionInCellModeTypes RowSelectionInCellMode { get; set; }

        public bool SingleClickEdit
        {
            get { return _singleClickEdit; }
            set
            {
                _singleClickEdit = value;
                EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
            }
        }

        public bool UniqueKeys { get; set; }

        /// <summary>False: selected cells keep the colours from CellDynamicFormatting.</summary>
        public bool HighlightSelCells { get; set; }

        public Color SelCellsBackColor { get; set; }
        public Color SelCellsBackColorNoFocus { get; set; }
        public Color SelCellsForeColor { get; set; }
        public Color SelCellsForeColorNoFocus { get; set; }
        public int RowTextStartColNear { get; set; }

        internal iGLayoutFlags LayoutFlags
        {
            get { return _layoutFlags; }
            set
            {
                _layoutFlags = value;
                AllowUserToOrderColumns = (value & iGLayoutFlags.EnableMoving) != 0;
            }
        }

        #endregion

        #region Events

        public event iGRequestEditEventHandler RequestEdit;
        public event iGBeforeCommitEditEventHandler BeforeCommitEdit;
        public event iGAfterCommitEditEventHandler AfterCommitEdit;
        public event iGCellDynamicContentsEventHandler CellDynamicContents;
        public event iGCellDynamicFormattingEventHandler CellDynamicFormatting;
        public event iGEllipsisButtonClickEventHandler CellEllipsisButtonClick;
        public new event iGCellClickEventHandler CellClick;
        public new event iGCellDoubleClickEventHandler CellDoubleClick;
        public new event iGCellMouseDownEventHandler CellMouseDown;
        public new event iGCellMouseEnterLeaveEventHandler CellMouseEnter;
        public new event iGCellMouseMoveEventHandler CellMouseMove;
        public event iGColHdrClickEventHandler ColHdrClick;
        public event iGColHdrMouseDownEventHandler ColHdrMouseDown;
        public event iGRequestColHdrToolTipTextEventHandler RequestColHdrToolTipText;
        public event EventHandler CurCellChanged;
        public event EventHandler CurRowChanged;
        // SelectionChanged is DataGridView's own event; OnSelectionChanged below controls when it is raised.

        #endregion

        #region Methods

        public void SetCurCell(int rowIndex, int colIndex)
        {
            SetCur(rowIndex, colIndex);
        }

        /// <summary>Closes the editor without committing.</summary>
        public void CancelEditCurCell()
        {
            if (!IsCurrentCellInEditMode) return;
            _cancelling = true;
            try
            {
                CancelEdit();
                EndEdit();
            }
            finally
            {
                _cancelling = false;
            }
        }

        #endregion

        #region Internals used by the collections and cells

        /// <summary>Grid column index of a view column (the view's columns are kept in display order).</summary>
        internal int Ig(int viewCol)
        {
            if (viewCol < 0 || viewCol >= ColumnCount) return -1;
            var col = Columns[viewCol].Tag as iGCol;
            return col == null ? -1 : col.Index;
        }

        internal DataGridViewCell ViewCell(int row, int col)
        {
            return this[_cols[col].Column.Index, row];
        }

        internal bool InRange(int row, int col)
        {
            return row >= 0 && row < _rows.Count && col >= 0 && col < _cols.Count;
        }

        internal object GetValue(int row, int col)
        {
            return _rows[row].GetValue(col);
        }

        internal void SetValue(int row, int col, object value)
        {
            _rows[row].SetValue(col, value, _cols.Count);
            if (row < base.RowCount && _cols[col].Column.DataGridView == this) InvalidateCell(_cols[col].Column.Index, row);
        }

        internal bool GetSelected(int row, int col)
        {
            return ViewCell(row, col).Selected;
        }

        /// <summary>Code-driven selection change: raises SelectionChanged once when the state changes.</summary>
        internal void SetSelected(int row, int col, bool value)
        {
            var cell = ViewCell(row, col);
            if (cell.Selected == value) return;
            _quiet++;
            try
            {
                cell.Selected = value;
            }
            finally
            {
                _quiet--;
            }
            base.OnSelectionChanged(EventArgs.Empty);
        }

        internal IEnumerable<iGCell> GetSelectedCells()
        {
            var list = new List<iGCell>();
            foreach (DataGridViewCell cell in base.SelectedCells)
            {
                int col = Ig(cell.ColumnIndex);
                if (cell.RowIndex >= 0 && col >= 0) list.Add(new iGCell(this, cell.RowIndex, col));
            }
            list.Sort((a, b) => a.RowIndex != b.RowIndex ? a.RowIndex.CompareTo(b.RowIndex) : a.ColIndex.CompareTo(b.ColIndex));
            return list;
        }

        /// <summary>Sets the row count of the underlying view (rows are virtual).</summary>
        internal void SetViewRowCount(int count)
        {
            if (ColumnCount == 0) return;
            if (IsCurrentCellInEditMode) CancelEditCurCell();
            var hadCurrent = CurrentCell != null;
            _quiet++;
            try
            {
                base.RowCount = count;
                // New rows give iGrid no current or selected cell; the view makes its first cell both.
                if (!hadCurrent && CurrentCell != null)
                {
                    var first = CurrentCell;
                    CurrentCell = null;
                    first.Selected = false;
                }
            }
            finally
            {
                _quiet--;
            }
            CheckCurrentChanged();
        }

        internal void AddColumn(iGCol col)
        {
            col.Column.Tag = col;
            Columns.Add(col.Column);
            if (base.RowCount != _rows.Count) SetViewRowCount(_rows.Count);
            ApplyColumnStyles();
        }

        /// <summary>
        /// Puts the view's columns in display order. The view's own DisplayIndex is not used (Mono
        /// reorders it wrongly), so the columns are recreated in order, keeping width, visibility,
        /// current cell, selection and scroll position.
        /// </summary>
        internal void SyncOrder()
        {
            if (IsCurrentCellInEditMode) CancelEditCurCell();
            var selected = GetSelectedCells().ToList();
            int first = base.RowCount > 0 ? FirstDisplayedScrollingRowIndex : -1;
            int hOffset = HorizontalScrollingOffset;
            _quiet++;
            try
            {
                var ordered = new List<DataGridViewColumn>();
                for (int i = 0; i < _cols.Count; i++) ordered.Add(_cols.FromOrder(i).Recreate());
                CurrentCell = null;
                Columns.Clear();
                Columns.AddRange(ordered.ToArray());
                ApplyColumnStyles();
                base.RowCount = _rows.Count;
                ClearSelection();
                if (InRange(_curRow, _curCol) && _cols[_curCol].Visible) CurrentCell = ViewCell(_curRow, _curCol);
                else CurrentCell = null;
                ClearSelection();
                foreach (var cell in selected)
                {
                    if (InRange(cell.RowIndex, cell.ColIndex)) ViewCell(cell.RowIndex, cell.ColIndex).Selected = true;
                }
                if (first >= 0 && first < base.RowCount) FirstDisplayedScrollingRowIndex = first;
                HorizontalScrollingOffset = hOffset;
            }
            catch (Exception)
            {
                // Restoring the view position is best effort.
            }
            finally
            {
                _quiet--;
            }
            CheckCurrentChanged();
        }

        internal iGCellStyle EffectiveStyle(iGCellStyle own)
        {
            return own ?? _defaultCol.CellStyle ?? _emptyStyle;
        }

        internal void ApplyColumnStyles()
        {
            foreach (iGCol col in _cols)
            {
                var style = col.CellStyle;
                col.Column.DefaultCellStyle.Alignment = ToAlignment(style.TextAlign);
                col.Column.DefaultCellStyle.Padding = style.HasEllipsis ? new Padding(0, 0, EllipsisWidth, 0) : Padding.Empty;
                var hdr = col.ColHdrStyle ?? _defaultCol.ColHdrStyle;
                if (hdr != null) col.Column.HeaderCell.Style.Alignment = ToAlignment(hdr.TextAlign);
            }
        }

        private static DataGridViewContentAlignment ToAlignment(iGContentAlignment a)
        {
            switch (a)
            {
                case iGContentAlignment.MiddleCenter: return DataGridViewContentAlignment.MiddleCenter;
                case iGContentAlignment.MiddleRight: return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>The cell's displayed text and check state: the stored value, then CellDynamicContents.</summary>
        internal string GetDisplay(int row, int col, out CheckState checkState)
        {
            var style = _cols[col].CellStyle;
            var value = GetValue(row, col);
            checkState = value is bool && (bool)value ? CheckState.Checked : CheckState.Unchecked;
            string text = FormatValue(value, style);
            var handler = CellDynamicContents;
            if (handler != null)
            {
                var e = new iGCellDynamicContentsEventArgs(row, col, text, checkState);
                handler(this, e);
                text = e.Text;
                checkState = e.CheckState;
            }
            return text;
        }

        /// <summary>Displayed text; check cells give "True" or "False".</summary>
        internal string GetText(int row, int col)
        {
            CheckState checkState;
            var text = GetDisplay(row, col, out checkState);
            if (_cols[col].CellStyle.Type == iGCellType.Check) return checkState == CheckState.Checked ? "True" : "False";
            return text ?? "";
        }

        private static string FormatValue(object value, iGCellStyle style)
        {
            if (value == null) return "";
            if (!string.IsNullOrEmpty(style.FormatString))
            {
                try
                {
                    return string.Format(CultureInfo.CurrentCulture, style.FormatString, value);
                }
                catch (FormatException)
                {
                }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Converts editor text to the style's ValueType; empty text gives null.</summary>
        private static bool TryConvert(object input, Type type, out object value)
        {
            value = input;
            if (input == null || type == null || type == typeof(object) || type.IsInstanceOfType(input)) return true;
            var text = Convert.ToString(input, CultureInfo.CurrentCulture);
            if (type == typeof(string))
            {
                value = text;
                return true;
            }
            if (string.IsNullOrEmpty(text))
            {
                value = null;
                return true;
            }
            try
            {
                if (type.IsEnum) value = Enum.Parse(type, text, true);
                else if (type == typeof(char) && text.Length == 1) value = text[0];
                else value = Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception)
            {
                value = null;
                return false;
            }
        }

        /// <summary>Stores a new value: BeforeCommitEdit, the stored value, AfterCommitEdit.</summary>
        private void Commit(int row, int col, string text, object value)
        {
            var before = new iGBeforeCommitEditEventArgs(row, col, text, value);
            var handler = BeforeCommitEdit;
            if (handler != null) handler(this, before);
            SetValue(row, col, before.NewValue);
            var after = AfterCommitEdit;
            if (after != null) after(this, new iGAfterCommitEditEventArgs());
            Invalidate();
        }

        private bool CanEdit(int row, int col, out iGRequestEditEventArgs request)
        {
            request = null;
            if (ReadOnly || !InRange(row, col)) return false;
            if (_cols[col].CellStyle.ReadOnly == iGBool.True) return false;
            request = new iGRequestEditEventArgs(row, col);
            var handler = RequestEdit;
            if (handler != null) handler(this, request);
            return request.DoDefault;
        }

        private void ToggleCheck(int row, int col)
        {
            iGRequestEditEventArgs request;
            if (!CanEdit(row, col, out request)) return;
            CheckState checkState;
            GetDisplay(row, col, out checkState);
            bool value = checkState != CheckState.Checked;
            object converted;
            TryConvert(value, _cols[col].CellStyle.ValueType ?? typeof(bool), out converted);
            Commit(row, col, value.ToString(), converted);
        }

        private void ShowDropDown(int row, int col)
        {
            if (!InRange(row, col)) return;
            var style = _cols[col].CellStyle;
            var menu = new ContextMenuStrip();
            foreach (iGDropDownListItem item in style.DropDownControl.Items)
            {
                var listItem = item;
                var text = listItem.Text ?? Convert.ToString(listItem.Value, CultureInfo.CurrentCulture);
                var menuItem = new ToolStripMenuItem(text);
                menuItem.Click += (s, a) =>
                {
                    object value;
                    if (!TryConvert(listItem.Value, style.ValueType, out value)) value = listItem.Value;
                    if (InRange(row, col)) Commit(row, col, text, value);
                };
                menu.Items.Add(menuItem);
            }
            menu.Closed += (s, a) => BeginInvoke((MethodInvoker)menu.Dispose);
            var rect = GetCellDisplayRectangle(_cols[col].Column.Index, row, false);
            menu.Show(this, new Point(rect.Left, rect.Bottom));
        }

        private int FirstVisibleColumn()
        {
            for (int i = 0; i < _cols.Count; i++)
            {
                var col = _cols.FromOrder(i);
                if (col != null && col.Visible) return col.Index;
            }
            return -1;
        }

        /// <summary>Moves the current cell and raises the change events; with select, the cell is selected too (besides the selection) and SelectionChanged follows.</summary>
        private void SetCur(int row, int col, bool select = true)
        {
            if (row >= 0 && col >= 0 && !InRange(row, col)) throw new ArgumentOutOfRangeException("row");
            if (row >= 0 && col >= 0 && !_cols[col].Visible) col = FirstVisibleColumn();
            var selected = GetSelectedCells().ToList();
            _quiet++;
            try
            {
                if (IsCurrentCellInEditMode) EndEdit();
                CurrentCell = row < 0 || col < 0 ? null : ViewCell(row, col);
                ClearSelection();
                foreach (var cell in selected) ViewCell(cell.RowIndex, cell.ColIndex).Selected = true;
                if (select && CurrentCell != null) CurrentCell.Selected = true;
            }
            finally
            {
                _quiet--;
            }
            CheckCurrentChanged();
            if (select && CurrentCell != null) base.OnSelectionChanged(EventArgs.Empty);
        }

        private void CheckCurrentChanged()
        {
            var cell = CurrentCell;
            int row = cell == null ? -1 : cell.RowIndex;
            int col = cell == null ? -1 : Ig(cell.ColumnIndex);
            if (!InRange(row, col))
            {
                row = -1;
                col = -1;
            }
            if (row == _curRow && col == _curCol) return;
            bool rowChanged = row != _curRow;
            _curRow = row;
            _curCol = col;
            var handler = CurCellChanged;
            if (handler != null) handler(this, EventArgs.Empty);
            if (rowChanged)
            {
                handler = CurRowChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        internal int GetScroll(bool vertical)
        {
            if (!vertical) return HorizontalScrollingOffset;
            int first = base.RowCount > 0 ? FirstDisplayedScrollingRowIndex : -1;
            return first < 0 ? 0 : first * RowTemplate.Height;
        }

        internal void SetScroll(bool vertical, int value)
        {
            try
            {
                if (vertical)
                {
                    if (base.RowCount == 0) return;
                    int row = Math.Max(0, Math.Min(base.RowCount - 1, value / Math.Max(1, RowTemplate.Height)));
                    FirstDisplayedScrollingRowIndex = row;
                }
                else
                {
                    int total = _cols.Cast<iGCol>().Where(c => c.Visible).Sum(c => c.Width);
                    HorizontalScrollingOffset = Math.Max(0, Math.Min(value, Math.Max(0, total - ClientSize.Width)));
                }
            }
            catch (Exception)
            {
                // The view refuses some positions (e.g. before it is shown); the value is then ignored.
            }
        }

        internal void AutoWidth(iGCol col)
        {
            var font = ColumnHeadersDefaultCellStyle.Font ?? Font;
            int width = TextRenderer.MeasureText(Convert.ToString(col.Text) ?? "", font).Width + 12;
            int rows = Math.Min(_rows.Count, 500);
            for (int r = 0; r < rows; r++)
            {
                try
                {
                    width = Math.Max(width, TextRenderer.MeasureText(GetText(r, col.Index), Font).Width + 8);
                }
                catch (Exception)
                {
                }
            }
            if (col.CellStyle.HasEllipsis) width += EllipsisWidth;
            col.Column.Width = Math.Max(20, width);
        }

        internal string GetLayoutText()
        {
            var parts = _cols.Cast<iGCol>().Select(c => string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2}:{3}", c.Key, c.Order, c.Width, c.Visible ? 1 : 0));
            return "iGLayout1;" + string.Join(";", parts);
        }

        /// <summary>Restores order, width and visibility; columns not named keep theirs. Bad text throws before anything changes.</summary>
        internal void SetLayoutText(string text)
        {
            if (text == null) throw new ArgumentNullException("text");
            var parts = text.Split(';');
            if (parts[0] != "iGLayout1") throw new FormatException("Unknown grid layout.");
            var entries = new List<Tuple<iGCol, int, int, bool>>();
            for (int i = 1; i < parts.Length; i++)
            {
                var f = parts[i].Split(':');
                if (f.Length != 4) throw new FormatException("Bad grid layout entry.");
                int order = int.Parse(f[1], CultureInfo.InvariantCulture);
                int width = int.Parse(f[2], CultureInfo.InvariantCulture);
                bool visible = f[3] == "1";
                var col = _cols[f[0]];
                if (col != null) entries.Add(Tuple.Create(col, order, width, visible));
            }
            foreach (var e in entries)
            {
                e.Item1.Column.Width = Math.Max(e.Item1.Column.MinimumWidth, e.Item3);
                e.Item1.Visible = e.Item4;
            }
            var saved = entries.ToDictionary(e => e.Item1, e => e.Item2);
            var ordered = _cols.Cast<iGCol>().OrderBy(c => saved.ContainsKey(c) ? saved[c] : c.Order).ThenBy(c => c.Order).ToList();
            for (int i = 0; i < ordered.Count; i++) ordered[i].Order = i;
        }

        #endregion

        /// <summary>
        /// Runs user input through the view, which raises SelectionChanged once per cell it
        /// selects or clears; iGrid raises it once, after CurCellChanged, when the selection changed.
        /// </summary>
        private bool UserInput(Func<bool> input)
        {
            if (_quiet > 0) return input();
            var before = GetSelectedCells().ToList();
            bool result;
            _quiet++;
            try
            {
                result = input();
            }
            finally
            {
                _quiet--;
            }
            CheckCurrentChanged();
            if (!before.SequenceEqual(GetSelectedCells())) base.OnSelectionChanged(EventArgs.Empty);
            return result;
        }

        #region DataGridView overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && _headerTip != null) _headerTip.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            if (_quiet > 0) return;
            base.OnSelectionChanged(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (_quiet == 0) CheckCurrentChanged();
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            int col = Ig(e.ColumnIndex);
            if (!InRange(e.RowIndex, col)) return;
            if (_cols[col].CellStyle.Type == iGCellType.Check)
            {
                e.Value = "";
                return;
            }
            try
            {
                CheckState checkState;
                e.Value = GetDisplay(e.RowIndex, col, out checkState) ?? "";
            }
            catch (Exception)
            {
                e.Value = "";
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            int col = Ig(e.ColumnIndex);
            if (!InRange(e.RowIndex, col)) return;
            var back = e.CellStyle.BackColor.IsEmpty ? SystemColors.Window : e.CellStyle.BackColor;
            var fore = e.CellStyle.ForeColor.IsEmpty ? SystemColors.WindowText : e.CellStyle.ForeColor;
            var handler = CellDynamicFormatting;
            if (handler != null)
            {
                var args = new iGCellDynamicFormattingEventArgs(e.RowIndex, col, back, fore);
                try
                {
                    handler(this, args);
                    back = args.BackColor;
                    fore = args.ForeColor;
                }
                catch (Exception)
                {
                    // A failing handler leaves the default colours rather than breaking painting.
                }
            }
            e.CellStyle.BackColor = back;
            e.CellStyle.ForeColor = fore;
            if (HighlightSelCells)
            {
                bool focused = ContainsFocus;
                e.CellStyle.SelectionBackColor = focused ? SelCellsBackColor : SelCellsBackColorNoFocus;
                e.CellStyle.SelectionForeColor = focused ? SelCellsForeColor : SelCellsForeColorNoFocus;
            }
            else
            {
                e.CellStyle.SelectionBackColor = back;
                e.CellStyle.SelectionForeColor = fore;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            int col = Ig(e.ColumnIndex);
            if (e.Handled || !InRange(e.RowIndex, col)) return;
            var style = _cols[col].CellStyle;
            if (style.Type == iGCellType.Check)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground | DataGridViewPaintParts.Focus);
                var checkState = CheckState.Unchecked;
                try
                {
                    GetDisplay(e.RowIndex, col, out checkState);
                }
                catch (Exception)
                {
                }
                var b = e.CellBounds;
                var box = new Rectangle(b.Left + (b.Width - 13) / 2, b.Top + (b.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(e.Graphics, box, ButtonState.Flat | (checkState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal));
                e.Handled = true;
            }
            else if (style.HasEllipsis)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                var b = e.CellBounds;
                var button = new Rectangle(b.Right - EllipsisWidth, b.Top + 1, EllipsisWidth - 1, b.Height - 3);
                ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, "...", Font, button, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
                e.Handled = true;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            int col = Ig(hit.ColumnIndex);
            if (hit.Type == DataGridViewHitTestType.Cell && InRange(hit.RowIndex, col))
            {
                int row = hit.RowIndex;
                var args = new iGCellMouseDownEventArgs(row, col, e.Button, e.Location);
                var handler = CellMouseDown;
                if (handler != null) handler(this, args);
                if (!args.DoDefault) return;
                UserInput(() => { base.OnMouseDown(e); return true; });
                // A check cell toggles when pressed, unless the handler turned the default off.
                if (e.Button == MouseButtons.Left && ModifierKeys == Keys.None && InRange(row, col) && _cols[col].CellStyle.Type == iGCellType.Check)
                {
                    ToggleCheck(row, col);
                }
                return;
            }
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && col >= 0)
            {
                var handler = ColHdrMouseDown;
                if (handler != null) handler(this, new iGColHdrMouseDownEventArgs(col, e.Button));
            }
            UserInput(() => { base.OnMouseDown(e); return true; });
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.None)
            {
                UserInput(() => { base.OnMouseMove(e); return true; });
                return;
            }
            base.OnMouseMove(e);
            var hit = HitTest(e.X, e.Y);
            HoverHeader(hit.Type == DataGridViewHitTestType.ColumnHeader ? hit.ColumnIndex : -1);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            HoverHeader(-1);
        }

        /// <summary>Asks RequestColHdrToolTipText for the header under the mouse (view column, or -1) and shows its tip.</summary>
        private void HoverHeader(int viewCol)
        {
            if (viewCol == _hoverHeader) return;
            _hoverHeader = viewCol;
            if (_headerTip != null) _headerTip.Hide(this);
            int col = Ig(viewCol);
            var tip = RequestColHdrToolTipText;
            if (col < 0 || tip == null) return;
            var column = Columns[viewCol];
            var args = new iGRequestColHdrToolTipTextEventArgs(col, column.ToolTipText);
            tip(this, args);
            column.ToolTipText = args.Text ?? "";
            if (column.ToolTipText.Length == 0) return;
            if (_headerTip == null) _headerTip = new ToolTip();
            var rect = GetCellDisplayRectangle(viewCol, -1, false);
            _headerTip.Show(column.ToolTipText, this, rect.Left, rect.Bottom + 2, 5000);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            return UserInput(() => base.ProcessDialogKey(keyData));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            var cell = CurCell;
            if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None && cell != null && !IsCurrentCellInEditMode
                && _cols[cell.ColIndex].CellStyle.Type == iGCellType.Check)
            {
                ToggleCheck(cell.RowIndex, cell.ColIndex);
                e.Handled = true;
                return;
            }
            UserInput(() => { base.OnKeyDown(e); return true; });
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            int col = Ig(e.ColumnIndex);
            if (!InRange(e.RowIndex, col)) return;
            var handler = CellClick;
            if (handler != null) handler(this, new iGCellClickEventArgs(e.RowIndex, col));
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            int col = Ig(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || !InRange(e.RowIndex, col)) return;
            if (!_cols[col].CellStyle.HasEllipsis) return;
            var rect = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            var p = PointToClient(Cursor.Position);
            if (p.X < rect.Right - EllipsisWidth) return;
            if (IsCurrentCellInEditMode) EndEdit();
            var handler = CellEllipsisButtonClick;
            if (handler != null) handler(this, new iGEllipsisButtonClickEventArgs(e.RowIndex, col));
            Invalidate();
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            int col = Ig(e.ColumnIndex);
            if (!InRange(e.RowIndex, col)) return;
            var handler = CellDoubleClick;
            if (handler != null) handler(this, new iGCellDoubleClickEventArgs(e.RowIndex, col));
            var cell = CurCell;
            if (!IsCurrentCellInEditMode && cell != null && cell.RowIndex == e.RowIndex && cell.ColIndex == col
                && _cols[col].CellStyle.Type != iGCellType.Check)
            {
                BeginEdit(true);
            }
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);
            int col = Ig(e.ColumnIndex);
            if (!InRange(e.RowIndex, col)) return;
            var handler = CellMouseEnter;
            if (handler != null) handler(this, new iGCellMouseEnterLeaveEventArgs());
        }

        protected override void OnCellMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseMove(e);
            int col = Ig(e.ColumnIndex);
            if (!InRange(e.RowIndex, col)) return;
            var handler = CellMouseMove;
            if (handler != null) handler(this, new iGCellMouseMoveEventArgs(e.RowIndex, col));
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            int col = Ig(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || col < 0) return;
            var handler = ColHdrClick;
            if (handler != null) handler(this, new iGColHdrClickEventArgs(col));
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            _editText = null;
            if (e.Cancel) return;
            int row = e.RowIndex, col = Ig(e.ColumnIndex);
            iGRequestEditEventArgs request;
            if (!InRange(row, col) || _cols[col].CellStyle.Type == iGCellType.Check)
            {
                // Check cells toggle on a press or Space; they have no text editor.
                e.Cancel = true;
                return;
            }
            var style = _cols[col].CellStyle;
            if (!CanEdit(row, col, out request))
            {
                e.Cancel = true;
                return;
            }
            if (style.DropDownControl != null)
            {
                e.Cancel = true;
                BeginInvoke((MethodInvoker)(() => ShowDropDown(row, col)));
                return;
            }
            if ((style.TypeFlags & iGCellTypeFlags.NoTextEdit) != 0)
            {
                e.Cancel = true;
                return;
            }
            _editText = request.Text;
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            if (_editText != null)
            {
                e.Control.Text = _editText;
                _editText = null;
            }
            _editStartText = e.Control.Text;
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            int col = Ig(e.ColumnIndex);
            if (_cancelling || !InRange(e.RowIndex, col)) return;
            var text = Convert.ToString(e.Value, CultureInfo.CurrentCulture) ?? "";
            // An editor closed without a change commits nothing.
            if (text == (_editStartText ?? "")) return;
            object value;
            // Text that does not convert to the column's value type is not committed.
            if (!TryConvert(text, _cols[col].CellStyle.ValueType, out value)) return;
            Commit(e.RowIndex, col, text, value);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // Virtual cells hold display text only; conversion problems are handled above.
            e.ThrowException = false;
        }

        #endregion
    }

    public class iGCol
    {
        private readonly iGrid _grid;
        private readonly iGColPattern _pattern;
        private readonly bool _allowSizing;
        internal DataGridViewTextBoxColumn Column;

        internal iGCol(iGrid grid, iGColPattern pattern, int index)
        {
            _grid = grid;
            _pattern = pattern;
            Index = index;
            _allowSizing = pattern.AllowSizing;
            Column = new DataGridViewTextBoxColumn
            {
                Name = pattern.Key ?? "",
                HeaderText = Convert.ToString(pattern.Text, CultureInfo.CurrentCulture) ?? "",
                MinimumWidth = 2,
                Width = Math.Max(2, pattern.Width),
                Visible = pattern.Visible,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Resizable = pattern.AllowSizing ? DataGridViewTriState.True : DataGridViewTriState.False,
                ValueType = typeof(string)
            };
        }

        public int Index { get; private set; }

        public string Key
        {
            get { return _pattern.Key; }
        }

        /// <summary>Header text as given in the pattern.</summary>
        public object Text
        {
            get { return _pattern.Text; }
        }

        public bool Visible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }

        /// <summary>
        /// The property has only a getter, so the width changes only through AutoWidth,
        /// SetLayoutText or the user dragging a resizable column. In iGrid, iGCol.Width can also be
        /// set directly.
        /// </summary>
        public int Width
        {
            get { return Column.Width; }
        }

        /// <summary>Display position; setting it moves the column there and shifts the others.</summary>
        public int Order
        {
            get { return _grid.Cols.OrderOf(this); }
            set { _grid.Cols.MoveTo(this, value); }
        }

        /// <summary>The column's own style, else the grid's DefaultCol style, else an empty style (never null).</summary>
        public iGCellStyle CellStyle
        {
            get { return _grid.EffectiveStyle(_pattern.CellStyle); }
        }

        internal iGColHdrStyle ColHdrStyle
        {
            get { return _pattern.ColHdrStyle; }
        }

        public iGColCellCollection Cells
        {
            get { return new iGColCellCollection(_grid, Index); }
        }

        /// <summary>Moves the column to display position order (counted in the current order).</summary>
        public void Move(int order)
        {
            Order = order;
        }

        /// <summary>Fits the width to the header and cell texts.</summary>
        public void AutoWidth()
        {
            _grid.AutoWidth(this);
        }

        /// <summary>A fresh view column with this column's settings (see iGrid.SyncOrder).</summary>
        internal DataGridViewColumn Recreate()
        {
            var old = Column;
            Column = new DataGridViewTextBoxColumn
            {
                Name = old.Name,
                HeaderText = old.HeaderText,
                ToolTipText = old.ToolTipText,
                MinimumWidth = old.MinimumWidth,
                Width = old.Width,
                Visible = old.Visible,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Resizable = _allowSizing ? DataGridViewTriState.True : DataGridViewTriState.False,
                ValueType = typeof(string),
                Tag = this
            };
            return Column;
        }
    }

    public class iGRow
    {
        private readonly iGrid _grid;
        private object[] _values;

        internal iGRow(iGrid grid, int index)
        {
            _grid = grid;
            Index = index;
        }

        public int Index { get; private set; }

        public iGRowCellCollection Cells
        {
            get { return new iGRowCellCollection(_grid, Index); }
        }

        internal object GetValue(int col)
        {
            return _values != null && col < _values.Length ? _values[col] : null;
        }

        internal void SetValue(int col, object value, int colCount)
        {
            if (_values == null || _values.Length < colCount) Array.Resize(ref _values, Math.Max(colCount, col + 1));
            _values[col] = value;
        }
    }

    public class iGCell
    {
        internal iGCell(iGrid grid, int row, int col)
        {
            Grid = grid;
            RowIndex = row;
            ColIndex = col;
        }

        public iGrid Grid { get; private set; }
        public int RowIndex { get; private set; }
        /// <summary>Column index (not display position).</summary>
        public int ColIndex { get; private set; }

        public string ColKey
        {
            get { return Grid.Cols[ColIndex].Key; }
        }

        /// <summary>The stored value.</summary>
        public object Value
        {
            get { return Grid.GetValue(RowIndex, ColIndex); }
            set { Grid.SetValue(RowIndex, ColIndex, value); }
        }

        /// <summary>The displayed text (stored value, then CellDynamicContents); check cells give "True"/"False".</summary>
        public string Text
        {
            get { return Grid.GetText(RowIndex, ColIndex); }
        }

        /// <summary>Setting it raises SelectionChanged when the state changes.</summary>
        public bool Selected
        {
            get { return Grid.GetSelected(RowIndex, ColIndex); }
            set { Grid.SetSelected(RowIndex, ColIndex, value); }
        }

        /// <summary>No cell has its own read-only setting.</summary>
        public iGBool ReadOnly
        {
            get { return iGBool.NotSet; }
        }

        public iGCellType EffectiveType
        {
            get { return Grid.Cols[ColIndex].CellStyle.Type; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as iGCell;
            return other != null && other.Grid == Grid && other.RowIndex == RowIndex && other.ColIndex == ColIndex;
        }

        public override int GetHashCode()
        {
            return RowIndex * 397 ^ ColIndex;
        }
    }

    #region Collections

    public class iGColCollection : IEnumerable
    {
        private readonly iGrid _grid;
        private readonly List<iGCol> _list = new List<iGCol>();
        // Columns in display order.
        private readonly List<iGCol> _order = new List<iGCol>();
        private bool _syncPending;

        internal iGColCollection(iGrid grid)
        {
            _grid = grid;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>By column index.</summary>
        public iGCol this[int index]
        {
            get { return _list[index]; }
        }

        /// <summary>By key; null when no column has it.</summary>
        public iGCol this[string key]
        {
            get { return _list.FirstOrDefault(c => c.Key == key); }
        }

        /// <summary>Adds columns in array order: index = array position = initial display order.</summary>
        public void AddRange(iGColPattern[] patterns)
        {
            foreach (var pattern in patterns)
            {
                var col = new iGCol(_grid, pattern, _list.Count);
                _list.Add(col);
                _order.Add(col);
                _grid.AddColumn(col);
            }
        }

        /// <summary>The column at display position order.</summary>
        public iGCol FromOrder(int order)
        {
            return order >= 0 && order < _order.Count ? _order[order] : null;
        }

        internal int OrderOf(iGCol col)
        {
            return _order.IndexOf(col);
        }

        /// <summary>Moves a column to a display position; the view follows when the message loop runs.</summary>
        internal void MoveTo(iGCol col, int order)
        {
            order = Math.Max(0, Math.Min(_order.Count - 1, order));
            if (_order.IndexOf(col) == order) return;
            _order.Remove(col);
            _order.Insert(order, col);
            if (_syncPending) return;
            _syncPending = true;
            if (_grid.IsHandleCreated) _grid.BeginInvoke((MethodInvoker)Sync);
            else Sync();
        }

        private void Sync()
        {
            _syncPending = false;
            _grid.SyncOrder();
        }

        public IEnumerator GetEnumerator()
        {
            return _list.ToList().GetEnumerator();
        }
    }

    public class iGRowCollection : IEnumerable
    {
        private readonly iGrid _grid;
        private readonly List<iGRow> _list = new List<iGRow>();

        internal iGRowCollection(iGrid grid)
        {
            _grid = grid;
        }

        /// <summary>Setting it adds empty rows at the end or removes rows from the end.</summary>
        public int Count
        {
            get { return _list.Count; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException("value");
                if (value < _list.Count) _list.RemoveRange(value, _list.Count - value);
                while (_list.Count < value) _list.Add(new iGRow(_grid, _list.Count));
                _grid.SetViewRowCount(value);
            }
        }

        public iGRow this[int index]
        {
            get { return _list[index]; }
        }

        /// <summary>Adds one empty row per row pattern (cell patterns are ignored).</summary>
        public void AddRange(iGRowPattern[] rows, iGCellPattern[] cells)
        {
            Count += rows.Length;
        }

        public void Clear()
        {
            Count = 0;
        }

        public IEnumerator GetEnumerator()
        {
            return _list.ToList().GetEnumerator();
        }
    }

    public class iGCellCollection : IEnumerable
    {
        private readonly iGrid _grid;

        internal iGCellCollection(iGrid grid)
        {
            _grid = grid;
        }

        /// <summary>Row index, column index.</summary>
        public iGCell this[int rowIndex, int colIndex]
        {
            get
            {
                if (!_grid.InRange(rowIndex, colIndex)) throw new ArgumentOutOfRangeException();
                return new iGCell(_grid, rowIndex, colIndex);
            }
        }

        /// <summary>The cell under a point in grid client coordinates, or null.</summary>
        public iGCell FromPoint(int x, int y)
        {
            var hit = _grid.HitTest(x, y);
            int col = _grid.Ig(hit.ColumnIndex);
            if (hit.Type != DataGridViewHitTestType.Cell || !_grid.InRange(hit.RowIndex, col)) return null;
            return new iGCell(_grid, hit.RowIndex, col);
        }

        /// <summary>Every cell, row by row.</summary>
        public IEnumerator GetEnumerator()
        {
            var list = new List<iGCell>();
            for (int r = 0; r < _grid.Rows.Count; r++)
            {
                for (int c = 0; c < _grid.Cols.Count; c++) list.Add(new iGCell(_grid, r, c));
            }
            return list.GetEnumerator();
        }
    }

    /// <summary>The selected cells at the time of enumeration, by row then column index.</summary>
    public class iGSelectedCellsCollection : IEnumerable
    {
        private readonly iGrid _grid;

        internal iGSelectedCellsCollection(iGrid grid)
        {
            _grid = grid;
        }

        public int Count
        {
            get { return _grid.GetSelectedCells().Count(); }
        }

        public IEnumerator GetEnumerator()
        {
            return _grid.GetSelectedCells().GetEnumerator();
        }
    }

    public class iGRowCellCollection : IEnumerable
    {
        private readonly iGrid _grid;
        private readonly int _row;

        internal iGRowCellCollection(iGrid grid, int row)
        {
            _grid = grid;
            _row = row;
        }

        public iGCell this[int colIndex]
        {
            get { return _grid.Cells[_row, colIndex]; }
        }

        public iGCell this[string colKey]
        {
            get
            {
                var col = _grid.Cols[colKey];
                if (col == null) throw new ArgumentException("No column with key " + colKey);
                return _grid.Cells[_row, col.Index];
            }
        }

        public IEnumerator GetEnumerator()
        {
            var list = new List<iGCell>();
            for (int c = 0; c < _grid.Cols.Count; c++) list.Add(_grid.Cells[_row, c]);
            return list.GetEnumerator();
        }
    }

    public class iGColCellCollection : IEnumerable
    {
        private readonly iGrid _grid;
        private readonly int _col;

        internal iGColCellCollection(iGrid grid, int col)
        {
            _grid = grid;
            _col = col;
        }

        public IEnumerator GetEnumerator()
        {
            var list = new List<iGCell>();
            for (int r = 0; r < _grid.Rows.Count; r++) list.Add(_grid.Cells[r, _col]);
            return list.GetEnumerator();
        }
    }

    #endregion
}
