/*
 * Builds a lookup from CAS number to joined hazard labels, read from the Excel workbooks described
 * by the settings strings. Each enabled file that exists is loaded, and the chosen sheet's rows
 * are scanned one by one. Each CAS number found in a row gets that row's labels, which may be
 * filtered. If a file throws, an error box names it and the next file is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;

namespace EmissionCalculator
{
    public class HazardsCasDictionary : Dictionary<string, string>
    {
        public HazardsCasDictionary(List<string> fileDescriptions, List<string> validLabels)
        {
            var files = HazardsUtils.SettingToList(fileDescriptions);
            foreach (var file in files)
            {
                if (!file.Enabled || !File.Exists(file.File)) { continue; }
                try
                {
                    var workbook = Workbook.Load(file.File);
                    // Sheet is one-based, so sheet 1 is Worksheets[0].
                    var worksheet = workbook.Worksheets[file.Sheet - 1];
                    foreach (var row in worksheet.Rows)
                    {
                        // Column letters become zero-based cell indexes by subtracting 65, the
                        // character code of 'A', so 'C' reads cell 2.
                        var cas = CasUtils.ExtractCas(row.Cells[file.CasColumn - 65].GetText());
                        if (cas == null) { continue; }
                        foreach (var casNumber in cas.Where(casNumber => !String.IsNullOrWhiteSpace(casNumber)))
                        {
                            // A column letter outside the valid range means the file's fixed Label
                            // is used instead of a cell.
                            var label1 = HazardsUtils.ValidColumn(file.Label1Column) ? row.Cells[file.Label1Column - 65].GetText() : file.Label;
                            var label2 = HazardsUtils.ValidColumn(file.Label2Column) ? row.Cells[file.Label2Column - 65].GetText() : file.Label;
                            var labels = label1;
                            // Equal labels are kept once. If both columns fall back to the file's
                            // Label, that Label appears once.
                            if (!String.Equals(label1, label2)) { labels += "\n" + label2; }
                            if (String.IsNullOrWhiteSpace(labels)) { continue; }
                            var labelArray = labels.Split(new[] {"\r\n", "\r", "\n"}, StringSplitOptions.RemoveEmptyEntries);
                            var glue = " | ";
                            // With no valid labels given, every label is kept. Otherwise Intersect
                            // keeps only listed labels, each once: "X\nY" with ["Y"] gives "Y".
                            var joinedLabels = string.Join(glue, validLabels == null || validLabels.Count < 1 ? labelArray : labelArray.Intersect(validLabels));
                            if (String.IsNullOrWhiteSpace(joinedLabels)) { continue; }
                            // The indexer overwrites, so a CAS number seen again in a later row or
                            // file takes the later labels.
                            this[casNumber] = joinedLabels;
                        }
                    }
                }
                catch (Exception e) { MessageBox.Show(MainForm.Instance, "File: " + file.File + "\n " + e.Message, MainForm.Instance.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }
    }
}
