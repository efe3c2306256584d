/*
 * Adds spreadsheet-style editing to iGrid controls: finding selected rows and columns, filling,
 * pasting, copying and cutting blocks of cells, saving column layouts, and finding the cell under
 * a point. Selected columns are tracked by display position (Order) and turned back into column
 * indexes with Cols.FromOrder before a cell is read or written. Every cell write goes through
 * MainForm.Instance.SetCell and skips cells that IsCellReadOnly reports. While a cell is being
 * edited, the bulk fills do nothing, and paste, copy and cut work on the editor's text box
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace EmissionCalculator
{
    public static class TenGridExtensions
    {
        /// <summary>
        /// Gives a one-based label, so row 0 shows as "1".
        /// </summary>
        public static string RowNumber(this iGrid grid, int row)
        {
            return $"{row + 1}";
        }

        public static void SelectAllCells(this iGrid grid)
        {
            foreach (iGCell cell in grid.Cells)
            {
                cell.Selected = true;
            }
        }

        /// <summary>
        /// Returns display positions, not column indexes, of the selected cells in the row.
        /// </summary>
        public static List<int> SelectedCellsColumns(this iGrid grid, int row)
        {
            var selectedCellsColumns = new List<int>();
            for (int i = 0; i < grid.Cols.Count; i++)
            {
                if (grid.Cells[row, grid.Cols.FromOrder(i).Index].Selected)
                {
                    selectedCellsColumns.Add(i);
                }
            }
            return selectedCellsColumns;
        }
        
        /// <summary>
        /// A cell is read-only if the cell, its column style or the whole grid says so. Anything
        /// other than iGBool.True on the cell or column falls through to the next check.
        /// </summary>
        public static bool IsCellReadOnly(this iGrid grid, int row, int column)
        {
            if (grid.Cells[row, column].ReadOnly == iGBool.True) return true;
            if (grid.Cols[column].CellStyle.ReadOnly == iGBool.True) return true;
            if (grid.ReadOnly) return true;
            return false;
        }

        /// <summary>
        /// Collects the display positions that hold a selected cell in any selected row, once each,
        /// sorted ascending.
        /// </summary>
        public static List<int> SelectedCellsColumns(this iGrid grid)
        {
            var selectedRows = grid.SelectedCellsRows();
            var selectedCellsColumns = new List<int>();
            foreach (var row in selectedRows)
            {
                for (int i = 0; i < grid.Cols.Count; i++)
                {
                    var colIndex = grid.Cols.FromOrder(i).Index;
                    if (grid.Cells[row, colIndex].Selected && !selectedCellsColumns.Contains(i))
                    {
                        selectedCellsColumns.Add(i);
                    }
                }
            }
            selectedCellsColumns.Sort();
            return selectedCellsColumns;
        }

        /// <summary>
        /// Collects distinct row indexes of the selected cells, sorted ascending.
        /// </summary>
        public static List<int> SelectedCellsRows(this iGrid grid)
        { 
            var selectedCellsRows = new List<int>();
            foreach (iGCell cell in grid.SelectedCells)
            {
                if (!selectedCellsRows.Contains(cell.RowIndex))
                {
                    selectedCellsRows.Add(cell.RowIndex);
                }                
            }
            selectedCellsRows.Sort();
            return selectedCellsRows;
        }

        /// <summary>
        /// Reads the layout saved under the grid's name plus "Layout". A missing or unreadable
        /// setting is ignored, and the current layout stays.
        /// </summary>
        public static void RestoreColumnLayout(this iGrid grid)
        {
            try
            {
                grid.LayoutObject.Text = (string)AppSettings.Default[grid.Name + "Layout"];
            }
            catch { /* ignored */ }
        }

        /// <summary>
        /// Writes under the same settings key that RestoreColumnLayout reads.
        /// </summary>
        public static void SaveColumnLayout(this iGrid grid)
        {
            AppSettings.Default[grid.Name + "Layout"] = grid.LayoutObject.Text;
        }

        /// <summary>
        /// Needs at least two selected rows. It writes the text into the whole rectangle from the
        /// first to the last selected row and display column, including unselected cells between
        /// them; with rows 2 and 5 selected, rows 2 to 5 are all set.
        /// </summary>
        public static void SetSelectedCells(this iGrid grid, string text)
        {
            if (grid.IsEditing) return;
            var selectedRows = grid.SelectedCellsRows();
            if (selectedRows.Count < 2) return;
            var selectedCols = grid.SelectedCellsColumns();
            if (selectedCols.Count < 1) return;
            for (int c = selectedCols.First(); c <= selectedCols.Last(); c++)
            {
                for (int r = selectedRows.First(); r <= selectedRows.Last(); r++)
                {
                    int index = grid.Cols.FromOrder(c).Index;
                    if (!grid.IsCellReadOnly(r, index))
                        MainForm.Instance.SetCell(grid, r, index, text);
                }
            }
        }

        /// <summary>
        /// The col argument is a column index, not a display position. Every row from the first to
        /// the last selected row is set.
        /// </summary>
        public static void SetSelectedRows(this iGrid grid, int col, string text)
        {
            if (grid.IsEditing) return;
            var selectedRows = grid.SelectedCellsRows();
            if (selectedRows.Count < 2) return;
            for (int r = selectedRows.First(); r <= selectedRows.Last(); r++)
            {
                if (!grid.IsCellReadOnly(r, col))
                    MainForm.Instance.SetCell(grid, r, col, text);
            }
        }

        /// <summary>
        /// In each display column of the selection, copies the first selected row's text into every
        /// writable row below it, through the last selected row.
        /// </summary>
        public static void FillDown(this iGrid grid)
        {
            if (grid.IsEditing) return;
            var selectedRows = grid.SelectedCellsRows();
            if (selectedRows.Count < 2) return;
            var selectedCols = grid.SelectedCellsColumns();
            if (selectedCols.Count < 1) return;
            for (int c = selectedCols.First(); c <= selectedCols.Last(); c++)
            {
                int row0 = selectedRows.First();
                for (int r = row0 + 1; r <= selectedRows.Last(); r++)
                {
                    int index = grid.Cols.FromOrder(c).Index;
                    if (!grid.IsCellReadOnly(r, index))
                        MainForm.Instance.SetCell(grid, r, index, grid.Cells[row0, index].Text);
                }
            }
        }

        public static void Paste(this iGrid grid)
        {
            if (grid.IsEditing)
            {
                // Clipboard text is flattened to one line, since it lands inside a single cell.
                grid.TextBox.SelectedText = Clipboard.GetText(TextDataFormat.UnicodeText).NoBreakNoTab();
                return;
            }
            string text = Clipboard.GetText(TextDataFormat.UnicodeText);
            // Turns "\r\n" into "\r" so that \r alone separates rows below.
            if (text.Contains("\r")) {
                // Remove \n in \r\n 
                text = text.Replace("\n", "");
            }
            // The line break that ends a spreadsheet copy does not start another line.
            if (text.EndsWith("\r")) text = text.Substring(0, text.Length - 1);
            // Rows are separated by \r and columns by \t.
            string[] lines = text.Split('\r');
            int totalColumns = 0;
            List<List<string>> values = new List<List<string>>();
            foreach (var line in lines)
            {
                var items = line.Split('\t');
                values.Add(items.ToList());
                totalColumns = Math.Max(totalColumns, items.Length);
            }
            // Pads short rows with empty strings so every row has totalColumns values and
            // values[n][m] stays in range.
            foreach (var value in values)
            {
                while (value.Count < totalColumns)
                {
                    value.Add("");
                }
            }
            var selectedRows = grid.SelectedCellsRows();
            if (selectedRows.Count < 1) return;
            var selectedCols = grid.SelectedCellsColumns();
            if (selectedCols.Count < 1) return;
            int n = 0;
            // A single clipboard line is repeated over every selected row, and a single value over
            // every selected column too; several lines are pasted once each from the first
            // selected row.
            int totalLines = lines.Length == 1 ? selectedRows.Last() - selectedRows.First() + 1 : lines.Length;
            int pasteColumns = lines.Length == 1 && totalColumns == 1 ? selectedCols.Last() - selectedCols.First() + 1 : totalColumns;
            // For one line "a\tb" with rows 3 to 6 selected, totalLines is 4 and pasteColumns 2,
            // so rows 3 to 6 each receive a and b from the first selected column. Several lines
            // may run past the selected rows.
            for (int r = selectedRows.First(); r < selectedRows.First() + totalLines; r++)
            {
                int m = 0;
                for (int c2 = selectedCols.First(); c2 < selectedCols.First() + pasteColumns; c2++)
                {
                    
                    // Cells beyond the grid's edge and read-only cells are skipped but m still
                    // advances, keeping the column alignment.
                    if (c2 < grid.Cols.Count && r < grid.Rows.Count)
                    {
                        int c = grid.Cols.FromOrder(c2).Index;
                        if (!grid.IsCellReadOnly(r, c))
                            MainForm.Instance.SetCell(grid, r, c, values[n][m % totalColumns]);
                    }
                    m++;
                }
                // n stays at 0 for a single line, so that line repeats on every row.
                if (lines.Length > 1)
                {
                    n++;
                }
            }
        }

        public static void SelectionClear(this iGrid grid)
        {
            // With nothing selected in the editor, one character after the caret is selected so
            // that clearing removes it.
            if (grid.IsEditing && grid.TextBox.SelectionLength == 0)
            {
                grid.TextBox.SelectionLength = 1;
            }
            // Cuts without touching the clipboard: selected writable cells are set to null.
            grid.SelectionCopyToClipboard(true, false);
        }

        public static void SelectionCopyToClipboard(this iGrid grid)
        {
            grid.SelectionCopyToClipboard(false, true);
        }

        public static void SelectionCutToClipboard(this iGrid grid)
        {
            grid.SelectionCopyToClipboard(true, true);
        }

        /// <summary>
        /// cut clears the copied text or cells, and toClipboard stores the copied text. While
        /// editing, only the text box selection is used, and a blank selection empties the
        /// clipboard.
        /// </summary>
        private static void SelectionCopyToClipboard(this iGrid grid, bool cut, bool toClipboard)
        {
            if (grid.IsEditing)
            {
                if (toClipboard)
                {
                    if (string.IsNullOrWhiteSpace(grid.TextBox.SelectedText))
                        Clipboard.Clear();
                    else
                        Clipboard.SetText(grid.TextBox.SelectedText);
                }
                if (cut)
                {
                    grid.TextBox.SelectedText = "";
                }
                return;
            }
            // Builds tab-separated rows joined by Environment.NewLine over the selection's
            // bounding rectangle. Unselected cells inside it give empty fields, so positions match
            // what Paste expects; for a, b over c, d the text is "a\tb", a newline, then "c\td".
            string text = "";
            var selectedRows = grid.SelectedCellsRows();
            if (selectedRows.Count < 1) return;
            var selectedCols = grid.SelectedCellsColumns();
            if (selectedCols.Count < 1) return;
            bool anyRow = false;
            for (int r = selectedRows.First(); r <= selectedRows.Last(); r++)
            {
                bool anyColumn = false;
                for (int c2 = selectedCols.First(); c2 <= selectedCols.Last(); c2++)
                {
                    int c = grid.Cols.FromOrder(c2).Index;
                    if (grid.Cells[r, c].Selected)
                    {
                        text += grid.Cells[r, c].Text;
                        if (cut)
                        {
                            // Read-only cells are copied but not cleared.
                            if (!grid.IsCellReadOnly(r, c))
                                MainForm.Instance.SetCell(grid, r, c, null);
                        }
                    }
                    // A tab follows every column, and the last one is removed below.
                    text += '\t';
                    anyColumn = true;
                }
                if (anyColumn) text = text.Substring(0, text.Length - 1);
                text += Environment.NewLine;
                anyRow = true;
            }
            if (anyRow)
            {
                // Drops the newline added after the last row.
                text = text.Substring(0, text.Length - Environment.NewLine.Length);
            }
            if (toClipboard)
            {
                // A selection whose text is all blank empties the clipboard instead of storing it.
                if (string.IsNullOrWhiteSpace(text))
                {
                    Clipboard.Clear();
                    return;
                }
                Clipboard.SetText(text, TextDataFormat.UnicodeText);
            }
        }

        public static iGCell CellFromPoint(this iGrid grid, System.Drawing.Point point)
        {
            // Adds the vertical scroll value to Y, takes away the header height when the header is
            // shown, and divides by DefaultRow.Height, so every row counts as that tall. With
            // scroll 40, Y 70, header 20 and height 18, (40 + 70 - 20) / 18 gives row 5.
            int row = (grid.VScrollBar.Value + point.Y - (grid.Header.Visible ? grid.Header.Height : 0)) / grid.DefaultRow.Height;
            int col = -1;
            // Horizontal widths are counted from the right edge of the row header when it is
            // visible.
            int x = grid.RowHeader.Visible ? grid.RowHeader.Width : 0;
            // Columns are walked in display order; col is the column index of the one reached.
            foreach (iGCol column in grid.Cols.Cast<iGCol>().OrderBy(c => c.Order))
            {
                col = column.Index;
                if (!column.Visible) continue;
                x += column.Width;
                if (x <= point.X) continue;
                break;
            }
            // A point whose row falls outside the grid's rows returns null.
            if (row > -1 && row < grid.Rows.Count && col > -1 && col < grid.Cols.Count)
            {
                return grid.Cells[row, col];
            }
            return null;
        }
    }
}
