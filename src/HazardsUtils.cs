/*
 * Turns the hazard-file settings strings into HazardsFile objects, and moves them to and from an
 * iGrid for editing. Filling the grid writes one row for each parsed setting, then adds blank rows
 * for new entries. Reading the grid back joins each row's cells with tabs in the Columns order and
 * parses the result. A row that does not parse is dropped. An ellipsis handler lets the user pick
 * the workbook for a File cell.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace EmissionCalculator
{
    internal class HazardsUtils
    {
        // ReSharper disable once StringLiteralTypo
        private const string ValidColumns = "ABCDEFGHIJ";

        /// <summary>
        /// Grid column keys in the order they are tab-joined for HazardsFile.TryParse. A change
        /// here must match what TryParse expects.
        /// </summary>
        private static readonly string[] Columns =
        {
            "File", "Enabled", "Sheet", "CasColumn", "Label1Column", "Label2Column", "Label"
        };

        public static List<HazardsFile> SettingToList(List<string> setting)
        {
            var list = new List<HazardsFile>();
            foreach (var s in setting)
            {
                // Entries that fail to parse are skipped without notice, so the list can be
                // shorter than the setting.
                if (HazardsFile.TryParse(s, out var result)) { list.Add(result); }
            }

            return list;
        }

        public static void GridFromSetting(List<string> setting, iGrid grid)
        {
            try
            {
                grid.Rows.Clear();
                grid.Rows.Count = 0;
                var list = SettingToList(setting);
                foreach (var setup in list)
                {
                    // Count++ returns the old count, which is the index of the row just added:
                    // from 0 rows, index 0 and Count becomes 1.
                    var index = grid.Rows.Count++;
                    var row = grid.Rows[index];
                    row.Cells["File"].Value = setup.File;
                    row.Cells["Enabled"].Value = setup.Enabled;
                    row.Cells["Sheet"].Value = setup.Sheet;
                    row.Cells["CasColumn"].Value = setup.CasColumn;
                    row.Cells["Label1Column"].Value = setup.Label1Column;
                    row.Cells["Label2Column"].Value = setup.Label2Column;
                    row.Cells["Label"].Value = setup.Label;
                }

                // Five blank rows are left for the user to fill in.
                grid.Rows.Count += 5;
            }
            catch (Exception e) { Console.WriteLine(e); }
        }

        public static List<string> GridToSetting(iGrid grid)
        {
            var result = new List<string>();

            foreach (iGRow row in grid.Rows)
            {
                // The row's cell values are rebuilt into one tab-separated string, with null cells
                // as empty text. Rows that do not parse are not saved.
                if (!HazardsFile.TryParse(string.Join("\t", Columns.Select(c => $"{row.Cells[c].Value}")), out var hazard)) { continue; }
                // The saved setting is the parsed object's string form, not the raw cell text.
                result.Add($"{hazard}");
            }

            return result;
        }

        /// <summary>Handles selecting a file with the ellipsis button.</summary>
        /// <param name="sender">The grid raising the event.</param>
        /// <param name="e">Data about which column and row was selected.</param>
        /// <param name="organisation">The name of the organisation.</param>
        public static void SelectFile(object sender, iGEllipsisButtonClickEventArgs e, string organisation)
        {
            var grid = sender as iGrid;
            // Only the File column reacts to the ellipsis button.
            if (grid.Cols[e.ColIndex].Key != "File") { return; }
            var cell = grid.Rows[e.RowIndex].Cells[e.ColIndex];
            // The dialog opens in the organisation's folder under Hazards in the storage path,
            // with the cell's current file name filled in.
            var dialog = new OpenFileDialog {InitialDirectory = Path.Combine(AppSettings.StoragePath, Path.Combine("Hazards", organisation)), FileName = cell.Value as string};
            if (dialog.ShowDialog() != DialogResult.OK) { return; }

            cell.Value = dialog.FileName;
        }

        /// <summary>
        /// Only the letters A to J count as columns. Any other character, lower-case included, is
        /// rejected.
        /// </summary>
        public static bool ValidColumn(char column) { return ValidColumns.Contains(column); }
    }
}
