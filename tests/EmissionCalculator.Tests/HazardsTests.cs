/*
 * Builds small workbooks with ClosedXML, describes each one as a HazardsFile entry in its text
 * form, and checks how HazardsCasDictionary reads those lines into a map from CAS number to hazard
 * labels. An entry names the file, whether it is read, the sheet and the columns with CAS numbers
 * and labels, or a fixed label. The dictionary's second argument filters which labels are kept.
 */
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using Xunit;

namespace EmissionCalculator.Tests
{
  public class HazardsTests : TestBase
  {
    /// <summary>
    /// Creates sheets S1 up to the given number and writes every row into the last of them, so a
    /// sheet number of 2 leaves S1 empty. Row and column indices become 1-based cells.
    /// </summary>
    private static string Xlsx(string name, int sheet, params string[][] rows)
    {
      var file = Path.Combine(TestHost.Root, name);
      Directory.CreateDirectory(TestHost.Root);
      using (var wb = new XLWorkbook())
      {
        for (var s = 1; s <= sheet; s++) wb.AddWorksheet("S" + s);
        for (var r = 0; r < rows.Length; r++)
          for (var c = 0; c < rows[r].Length; c++) wb.Worksheet(sheet).Cell(r + 1, c + 1).Value = rows[r][c];
        wb.SaveAs(file);
      }
      return file;
    }

    /// <summary>
    /// The dictionary receives entries in the text form of HazardsFile, so the entry goes through
    /// ToString. A blank column letter, as for the list with a fixed label, is passed as a space.
    /// </summary>
    private static string Line(string file, bool enabled, int sheet, char cas, char label1, char label2, string label) =>
      new HazardsFile { File = file, Enabled = enabled, Sheet = sheet, CasColumn = cas, Label1Column = label1, Label2Column = label2, Label = label }.ToString();

    [Fact]
    public void HazardListsMapEachCasToItsLabels()
    {
      var clp = Xlsx("clp.xlsx", 1,
                     new[] { "Name", "CAS", "Hazard", "Class" },
                     new[] { "Formaldehyde", "50-00-0", "Carc. 1B\nMuta. 2", "Skin Sens. 1" },
                     new[] { "Xylene", "1330-20-7; 95-47-6", "Flam. Liq. 3", "Flam. Liq. 3" },
                     new[] { "Nothing", "no CAS", "Acute Tox. 4", "" });
      // The second list is on its second sheet and tags every CAS with the entry's fixed label.
      var svhc = Xlsx("svhc.xlsx", 2, new[] { "CAS" }, new[] { "50-00-0" }, new[] { "117-81-7" });
      // Four entries: the main list, the fixed-label list on sheet 2, a disabled file whose CAS
      // 71-43-2 must not appear, and a path that does not exist, which the constructor must get
      // past without throwing.
      var lines = new List<string>
      {
        Line(clp, true, 1, 'B', 'C', 'D', ""),
        Line(svhc, true, 2, 'A', ' ', ' ', "SVHC"),
        Line(Xlsx("off.xlsx", 1, new[] { "71-43-2", "Carc. 1A" }), false, 1, 'A', 'B', 'B', ""),
        Line(Path.Combine(TestHost.Root, "missing.xlsx"), true, 1, 'A', 'B', 'B', "")
      };

      // An empty filter keeps every label. The header rows and the row without a CAS number add no
      // key, and the cell with two numbers is split at the semicolon into two keys, so the keys
      // are 50-00-0, 1330-20-7, 95-47-6 and 117-81-7.
      var all = new HazardsCasDictionary(lines, new List<string>());
      // Both of xylene's label columns read Flam. Liq. 3, yet the text appears once, so equal
      // labels within a row merge.
      Assert.Equal("Flam. Liq. 3", all["1330-20-7"]);
      Assert.Equal("Flam. Liq. 3", all["95-47-6"]);
      Assert.Equal("SVHC", all["117-81-7"]);
      // The later file wins for a CAS found in both.
      Assert.Equal("SVHC", all["50-00-0"]);
      Assert.Equal(4, all.Count);

      // Only labels on the list are kept: formaldehyde loses Carc. 1B, and xylene, left with no
      // label, gets no key at all.
      var valid = new HazardsCasDictionary(lines.GetRange(0, 1), new List<string> { "Muta. 2", "Skin Sens. 1" });
      Assert.Equal("Muta. 2 | Skin Sens. 1", valid["50-00-0"]);
      Assert.False(valid.ContainsKey("95-47-6"));
      // A null filter keeps all labels, as an empty list does. The line break in the hazard cell
      // splits it into two labels, which are joined with the class column's label by " | ".
      Assert.Equal("Carc. 1B | Muta. 2 | Skin Sens. 1", new HazardsCasDictionary(lines.GetRange(0, 1), null)["50-00-0"]);
    }
  }
}
