/*
 * Checks that the Excel export fills a template workbook's named cells from one sample and repeats
 * the template row once for each reported compound. The test builds the template with ClosedXML,
 * runs the export on the program's UI thread, then reopens the result to check values, copied
 * formulas and the moved total row. Reload comes first, so the exclusions made here work on a
 * fresh copy of the data shared with other tests.
 */
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Xunit;

namespace EmissionCalculator.Tests
{
  [Collection("Program")]
  public class ReportTests : TestBase
  {
    private readonly StartedProgram _program;

    public ReportTests(StartedProgram program) => _program = program;

    /// <param name="keep">How many compounds stay reported (0: all); two need a single inserted row.</param>
    [Theory]
    [InlineData(0)]
    [InlineData(2)]
    public void CreateReportFillsNamedCellsAndGrowsTheCompoundTable(int keep)
    {
      _program.Reload();
      var sample = Data.Samples.Single(s => s.DataFile.EndsWith("LPW1234_1_VOC.D"));
      // With keep 0 the skip count is int.MaxValue, so nothing is excluded; with keep 2 every
      // reported compound after the first two becomes Exclude.
      sample.Where(c => c.ReportCalculation >= ReportCalculation.Report).Skip(keep > 0 ? keep : int.MaxValue).ToList().ForEach(c => c.ReportCalculation = ReportCalculation.Exclude);
      var reported = sample.Where(c => c.ReportCalculation >= ReportCalculation.Report).ToList();
      // The keep 0 case needs more than two reported compounds, so the table grows by several
      // rows.
      Assert.True(keep > 0 ? reported.Count == keep : reported.Count > 2);

      // Row 3 is the table's template row, row 4 the blank row, row 5 the total; G4 is beside the table; B1 the sample's row.
      var template = Path.Combine(TestHost.Root, "template.xlsx");
      var report = Path.Combine(TestHost.Root, "report.xlsx");
      using (var wb = new XLWorkbook())
      {
        var ws = wb.AddWorksheet("Report");
        wb.DefinedNames.Add("_DataFileName", ws.Range("A1"));
        wb.DefinedNames.Add("_RowNumber", ws.Range("B1"));
        wb.DefinedNames.Add("_RetentionTime", ws.Range("B3"));
        wb.DefinedNames.Add("_Area", ws.Range("C3"));
        wb.DefinedNames.Add("_HitName", ws.Range("E3"));
        ws.Cell("D3").FormulaA1 = "C3/1000";
        ws.Cell("C5").FormulaA1 = "SUM(C3:C4)";
        ws.Cell("G4").Value = "beside";
        wb.SaveAs(template);
      }

      _program.Ui(() => ExcelExport.CreateReport(sample, report, template));

      using (var wb = new XLWorkbook(report))
      {
        var ws = wb.Worksheet("Report");
        // With n reported compounds the table runs over rows 3 to 2 + n; for n = 2, last is 4, the
        // blank row moves to 5 and the total to 6.
        int n = reported.Count, last = 3 + n - 1;
        Assert.Equal("LPW1234_1_VOC", ws.Cell("A1").GetString());
        // B1 holds the sample's one-based position in Data.Samples.
        Assert.Equal(Data.Samples.IndexOf(sample) + 1, ws.Cell("B1").GetDouble());
        for (var row = 3; row <= last; row++)
        {
          Assert.Equal(reported[row - 3].RetentionTime, ws.Cell(row, 2).GetDouble(), 6);
          Assert.Equal(reported[row - 3].Area, ws.Cell(row, 3).GetDouble(), 3);
          // The template's D3 formula is copied into each row with its relative reference moved to
          // that row.
          Assert.Equal($"C{row}/1000", ws.Cell(row, 4).FormulaA1);
          Assert.Equal(reported[row - 3].Hit?.Name ?? "", ws.Cell(row, 5).GetString());
        }
        Assert.True(ws.Cell(last + 1, 3).IsEmpty());
        // The SUM range grows to cover the inserted rows and the blank row below them.
        Assert.Equal($"SUM(C3:C{last + 1})", ws.Cell(last + 2, 3).FormulaA1);
        Assert.Equal(reported.Sum(c => c.Area), ws.Cell(last + 2, 3).GetDouble(), 3);
        // The text beside the table is still in G4, so the insertion moves only the table's own
        // cells down, not whole sheet rows.
        Assert.Equal("beside", ws.Cell("G4").GetString());
      }
    }
  }
}
