/*
 * Fills an Excel template with one sample's data, saves it as a report, and can then run a macro
 * in the saved file through Excel automation. CreateReport loads the template and fills the shared
 * sheets: sorted attribute name lists, down-sampled chromatogram traces and peak lists. It then
 * gives each visible sheet the workbook names that point into it, and SampleValues and Compounds
 * use them. Those two look up each attribute as a name with a leading underscore, such as "_Area",
 * and write into that name's region. RunExcelMacro works on the saved file, so it must follow
 * CreateReport.
 */
using System;
using System.Collections.Generic;
using Infragistics.Documents.Excel;
using System.Linq;
using System.Threading;
using MoreLinq;

namespace EmissionCalculator
{
  public class ExcelExport
  {
    /// <summary>
    /// Fills the template at the given path and saves the result under fileName. Shared sheets are
    /// filled first, then every visible sheet gets sample and compound values through its own named
    /// references.
    /// </summary>
    public static void CreateReport(Sample sample, string fileName, string template)
    {
      Workbook wb = Workbook.Load(template);

      Names(wb, "NamesSample", Enum.GetNames(typeof(SampleAttribute)));
      Names(wb, "NamesCompound", Enum.GetNames(typeof(CompoundAttribute)));

      Chromatogram(sample, wb);
      Peaklist(sample, wb);

      foreach (Worksheet ws in wb.Worksheets)
      {
        List<string> namedRefs = new List<string>();
        // Every sheet rescans all workbook names and keeps only those whose referenced cell lies
        // on this sheet; names without a referenced cell are left out.
        ws.Workbook.NamedReferences.Where(n => n.ReferencedCell?.Worksheet == ws).ForEach(n => namedRefs.Add(n.Name));
        // Hidden sheets get no sample or compound values, while the shared sheets above are filled
        // whatever their visibility.
        if (ws.DisplayOptions.Visibility == WorksheetVisibility.Visible)
        {
          SampleValues(sample, ws, namedRefs);
          Compounds(sample, ws, namedRefs);
        }  
      }

      wb.Save(fileName);
    }

    static void Chromatogram(Sample sample, Workbook wb)
    {
      Chromatogram(sample, wb, "ChromatogramPeak", SignalType.Peak);
      Chromatogram(sample, wb, "ChromatogramHump", SignalType.Hump);
    }

    static void Peaklist(Sample sample, Workbook wb)
    {
      Peaklist(sample, wb, "PeaklistPeak", SignalType.Peak);
      Peaklist(sample, wb, "PeaklistHump", SignalType.Hump);
    }

    static void Names(Workbook wb, string sheetName, IEnumerable<string> names)
    {
      Worksheet ws = wb.Worksheets[sheetName];
      // Unlike the other shared sheets, this lookup has no try/catch, so only a null result is
      // treated as a missing sheet.
      if (ws == null)
        return;

      int colIndex = 0, rowIndex = 1;
      // The first name GetNames returns is skipped, and the rest are sorted alphabetically and
      // written down column A from the second row, so the first row stays free.
      foreach (string name in names.Skip(1).OrderBy(n => n))
        ws.Rows[rowIndex++].Cells[colIndex].Value = name;
    }

    static void Peaklist(Sample sample, Workbook wb, string sheetName, SignalType signalType)
    {
      Worksheet ws = null;
      // A failing sheet lookup counts as a missing sheet, so a template without this sheet is
      // skipped without error.
      try { ws = wb.Worksheets[sheetName]; } catch { /* no sheet */ }
      if (ws == null)
        return;

      // Row index 1 is the second row, so data starts at A2 below the heading row.
      WorksheetCell cell = ws.Rows[1].Cells[0];

      // Only compounds whose report calculation is Report or higher are listed, the same
      // filter the compound table uses.
      IEnumerable<Compound> pks = sample.Where(c => c.ReportCalculation >= ReportCalculation.Report);
      switch (signalType)
      {
        // The peak sheet also takes deconvoluted compounds, and any other signal type writes
        // nothing.
        case SignalType.Peak: pks = pks.Where(x => x.PeakType == PeakType.Peak || x.PeakType == PeakType.Deconvolute); break;
        case SignalType.Hump: pks = pks.Where(x => x.PeakType == PeakType.Hump); break;
        default: return;
      }

      int rowIndex = cell.RowIndex;

      // Each compound fills one row of 14 cells, left to right in the order written below.
      foreach (Compound pk in pks)
      {
        int colIndex = cell.ColumnIndex;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.ReportIndex;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.Comment;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.ReportName ?? "";
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.Hit?.Cas ?? "";
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.RetentionTime;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.RetentionIndex;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.StartX;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.StartX;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.EndX;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.EndX;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.StartY;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.StartBlY;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.EndBlY;
        ws.Rows[rowIndex].Cells[colIndex++].Value = pk.EndY;
        rowIndex++;
      }
    }

    static void Chromatogram(Sample sample, Workbook wb, string sheetName, SignalType signalType)
    {
      Worksheet ws = null;
      try { ws = wb.Worksheets[sheetName]; } catch { /* no sheet */ }
      if (ws == null)
        return;

      WorksheetCell cell = ws.Rows[1].Cells[0];

      // A missing signal or chromatogram, or one with at most one point, leaves the sheet without
      // data.
      Signal signal = sample.Signals[signalType];
      if (signal?.Chromatogram == null)
        return;

      if (signal.Chromatogram.Count <= 1)
        return;

      // Keeps the output near 10,000 rows: 25,000 points give skip 2, so each row averages two
      // consecutive points, and below 20,000 points skip is 1 and every point is written as is.
      int skip = Math.Max(1, (int)Math.Floor(signal.Chromatogram.Count / 10000.0));

      int rowIndex = cell.RowIndex;

      double rt = 0, ri = 0, rs = 0;
      int pointCount = 0;
      foreach (ChromPoint p in signal.Chromatogram)
      {
        int colIndex = cell.ColumnIndex;
        rt += p.Rt;
        ri += p.Ri;
        rs += p.Rs;
        pointCount++;

        // A group is written only once it holds skip points, so a shorter group at the end is not
        // written, e.g. the last point of 25,001 with skip 2.
        if (pointCount >= skip)
        { // write point
          ws.Rows[rowIndex].Cells[colIndex++].Value = rt / pointCount;
          ws.Rows[rowIndex].Cells[colIndex++].Value = ri / pointCount;
          ws.Rows[rowIndex].Cells[colIndex++].Value = rs / pointCount;
          rowIndex++;
          // Sums and count are reset after each written row, so the next average covers only the
          // next group.
          rs = ri = rt = 0f;
          pointCount = 0;
        }
      }
    }

    static void Compounds(Sample sample, Worksheet ws, List<string> namedRefs)
    {
      // Each of these compounds gets one table row, in the order the sample enumerates them.
      List<Compound> pks = sample.Where(c => c.ReportCalculation >= ReportCalculation.Report).ToList();

      // Calculate needed data region
      var ix = pks.Count;
      var minStartColumn = int.MaxValue;
      var maxEndColumn = int.MinValue;
      var minStartRow = int.MaxValue;
      var maxEndRow = int.MaxValue;
      var viableRegions = new Dictionary<string, WorksheetRegion>();
      // Finds the block spanned by all compound names on this sheet: leftmost and rightmost
      // column, and the topmost row, which serves as the template row.
      foreach (CompoundAttribute name in Enum.GetValues(typeof(CompoundAttribute)))
      {
        if (namedRefs.Contains($"_{name}"))
        {
          // Regions are cached by name, null results included, and the same cache is reused when
          // values are written below.
          if (!viableRegions.TryGetValue($"_{name}", out WorksheetRegion r))
          {
            r = ws.GetRegion($"_{name}");
            viableRegions[$"_{name}"] = r;
          }
          if (r == null)
            continue;

          int rowIx = r.FirstRow;
          minStartColumn = Math.Min(r.FirstColumn, minStartColumn);
          maxEndColumn = Math.Max(r.LastColumn, maxEndColumn);
          // If the cell at the right edge in the region's first row belongs to a merged area, the
          // block is widened to that area's last column, so inserted rows span the full merged
          // width.
          if (ws.Rows[rowIx].Cells[maxEndColumn].AssociatedMergedCellsRegion != null)
            maxEndColumn = Math.Max(ws.Rows[rowIx].Cells[maxEndColumn].AssociatedMergedCellsRegion.LastColumn, maxEndColumn);
          minStartRow = Math.Min(r.FirstRow, minStartRow);
          maxEndRow = Math.Max(r.LastRow, maxEndRow);
        }
      }

      // If no compound name has a region on this sheet, the column bounds stay at their start
      // values and the method returns without writing.
      if (maxEndColumn < minStartColumn)
        return;

      // With the template row at 10 and 5 compounds, rows 10 to 14 are used. With one compound
      // only the template row is used and nothing is inserted, and with none no row is written.
      maxEndRow = minStartRow + ix - 1;
      // Need at least 1 row to copy from
      // Second row MUST be blank
      if (maxEndRow > minStartRow)
      {
        // Insert a dummy comment in 1st new row to prevent copying comments from 1st data row
        ws.Rows[minStartRow + 1].Cells[minStartColumn].Comment = new WorksheetCellComment();
        ws.Rows[minStartRow + 1].Cells[minStartColumn].Comment.Text.UnformattedString = "Dummy to prevent extra rows, dont understand why.";

        // Need rows to copy into
        WorksheetRegion wsr = new WorksheetRegion(ws, minStartRow + 1, minStartColumn, maxEndRow, maxEndColumn);
        // Inserting pushes the existing cells below down within the block's columns, so content
        // under the table stays below the filled rows.
        ws.InsertCells(wsr, false);

        // Replicate function, eg sum row above
        for (var row = minStartRow + 1; row <= maxEndRow; ++row)
        {
          // Each new row takes the template row's format and, where present, its formula, column
          // by column.
          for (var col = minStartColumn; col <= maxEndColumn; ++col)
          {
            // Copy cell format, needed for functions to survive series/table
            ws.Rows[row].Cells[col].CellFormat.SetFormatting(ws.Rows[minStartRow].Cells[col].CellFormat);
            // Copy formulas
            if (ws.Rows[minStartRow].Cells[col].Formula != null)
              ws.Rows[minStartRow].Cells[col].Formula.ApplyTo(ws.Rows[row].Cells[col]);
          }
        }
        // Remove dummy
        ws.Rows[minStartRow + 1].Cells[minStartColumn].ClearComment();
      }


      // The row counter now walks down from the template row, one compound per row, and each value
      // goes into the first column of its attribute's region.
      ix = minStartRow;
      foreach (Compound pk in pks)
      {
        foreach (CompoundAttribute name in Enum.GetValues(typeof(CompoundAttribute)))
        {
          if (namedRefs.Contains($"_{name}"))
          {
            if (!viableRegions.TryGetValue($"_{name}", out WorksheetRegion r))
            {
              r = ws.GetRegion($"_{name}");
              viableRegions[$"_{name}"] = r;
            }
            if (r == null)
              continue;

            var col = r.FirstColumn;
            switch (name)
            {
              case CompoundAttribute.PeakType:
              case CompoundAttribute.SignalType:
              case CompoundAttribute.ReportCalculation:
              case CompoundAttribute.ReviewStatus:
                ws.Rows[ix].Cells[col].Value = pk.Text(name);
                break;

              case CompoundAttribute.ReportIndex:
              case CompoundAttribute.SpectrumSize:
                int iv = (int)pk.Value(name);
                // Zero or negative counts are left as empty cells instead of 0.
                ws.Rows[ix].Cells[col].Value = iv > 0 ? (int?)iv : null;
                break;

              case CompoundAttribute.RetentionTime:
              case CompoundAttribute.StartX:
              case CompoundAttribute.EndX:
              case CompoundAttribute.RetentionIndex:
              case CompoundAttribute.Height:
              case CompoundAttribute.Width:
              case CompoundAttribute.Area:
              case CompoundAttribute.ChildrenArea:
              case CompoundAttribute.ChildAreaPercent:
              case CompoundAttribute.NormArea:
              case CompoundAttribute.NormAreaPercent:
              case CompoundAttribute.Amount:
              case CompoundAttribute.AmountSum:
              case CompoundAttribute.AmountReport:
              case CompoundAttribute.SpectrumMatch:
              case CompoundAttribute.HitRetentionIndex:
              case CompoundAttribute.HitDeltaRetentionIndex:
              case CompoundAttribute.HitMatchScore:
              case CompoundAttribute.HitMolWeight:
                double dv = (double)pk.Value(name);
                // NaN values become empty cells.
                ws.Rows[ix].Cells[col].Value = double.IsNaN(dv) ? (double?)null : dv;
                break;

              case CompoundAttribute.ReportHighlight:
                bool bv = (bool)pk.Value(name);
                ws.Rows[ix].Cells[col].Value = bv;
                break;

              case CompoundAttribute.CompoundComment:
              case CompoundAttribute.Dominant:
              case CompoundAttribute.DominantWithDots:
              case CompoundAttribute.ReportName:
              case CompoundAttribute.HitName:
              case CompoundAttribute.HitFormula:
              case CompoundAttribute.HitLibrary:
              case CompoundAttribute.HitCas:
              case CompoundAttribute.HitHazardCpl:
              case CompoundAttribute.HitHazardReach:
              case CompoundAttribute.HitHazardGadsl:
              case CompoundAttribute.HitHazard:
                ws.Rows[ix].Cells[col].Value = pk.Value(name);
                break;

              default:
                break;
            }
          }
        }
        ix++;
      }

      // Turns on automatic calculation and asks for recalculation before saving, so the formulas
      // copied into new rows hold current results in the saved file.
      ws.Workbook.ResumeCalculations();
      ws.Workbook.CalculationMode = CalculationMode.Automatic;
      ws.Workbook.RecalculateBeforeSave = true;
    }

    static void SampleValues(Sample sample, Worksheet ws, List<string> namedRefs)
    {
      // Stores the export time on the sample itself before writing, so a "_ReportDate" name shows
      // when this report was made. The sample keeps this value afterwards, and each visible sheet
      // sets it again.
      sample[SampleAttribute.ReportDate] = DateTime.Now.ToString(DateTimeExtensions.DateAndTime);

      Dictionary<string, WorksheetRegion> viableRegions = new Dictionary<string, WorksheetRegion>();
      // Each sample attribute with a matching name on this sheet is written into the top-left cell
      // of its region, and attributes not listed in the switch are skipped.
      foreach (SampleAttribute name in Enum.GetValues(typeof(SampleAttribute)))
      {
        if (namedRefs.Contains($"_{name}"))
        {
          if (!viableRegions.TryGetValue($"_{name}", out WorksheetRegion r))
          {
            r = ws.GetRegion($"_{name}");
            viableRegions[$"_{name}"] = r;
          }
          if (r == null)
            continue;

          switch (name)
          {
            case SampleAttribute.CalibResponse:
            case SampleAttribute.CalibRetentionTime:
            case SampleAttribute.CalibAmount:
            case SampleAttribute.CalibResponseFactor:
            case SampleAttribute.Multiplier:
            case SampleAttribute.SampleAmount:
            case SampleAttribute.AreaThreshold:
            case SampleAttribute.TotalArea:
            case SampleAttribute.TotalAmount:
            case SampleAttribute.TotalAreaPeak:
            case SampleAttribute.TotalAmountPeak:
            case SampleAttribute.TotalAreaHump:
            case SampleAttribute.TotalAmountHump:
            case SampleAttribute.TotalAreaDuplicate:
            case SampleAttribute.TotalAmountDuplicate:
              double dv = (double)sample.Value(name);
              // NaN becomes an empty cell.
              ws.Rows[r.FirstRow].Cells[r.FirstColumn].Value = double.IsNaN(dv) ? (double?)null : dv;
              break;

            case SampleAttribute.SampleReceived:
            case SampleAttribute.AcqDateTime:
            case SampleAttribute.ProductionDate:
            case SampleAttribute.ReportDate:
            case SampleAttribute.ConditionStart:
            case SampleAttribute.ConditionEnd:
              DateTime dt = (DateTime)sample.Value(name);
              // DateTime.MinValue marks an unset date and becomes an empty cell.
              ws.Rows[r.FirstRow].Cells[r.FirstColumn].Value = DateTime.MinValue.Equals(dt) ? (DateTime?)null : dt;
              break;

            case SampleAttribute.Reject:
              bool bv = (bool)sample.Value(name);
              ws.Rows[r.FirstRow].Cells[r.FirstColumn].Value = bv;
              break;

            case SampleAttribute.RowNumber:
              // The sample's row in the sample grid, counted from 1.
              int rv = Data.Samples.IndexOf(sample) + 1;
              ws.Rows[r.FirstRow].Cells[r.FirstColumn].Value = rv;
              break;

            case SampleAttribute.DataFile:
            case SampleAttribute.DataFileName:
            case SampleAttribute.SampleType:
            case SampleAttribute.SampleName:
            case SampleAttribute.Comment:
            case SampleAttribute.AnalysisType:
            case SampleAttribute.LaboratoryName:
            case SampleAttribute.CustomerName:
            case SampleAttribute.CustomerOrder:
            case SampleAttribute.InstrumentName:
            case SampleAttribute.MethodName:
            case SampleAttribute.MethodFile:
            case SampleAttribute.OperatorName:
            case SampleAttribute.Vial:
            case SampleAttribute.Dimensions:
            case SampleAttribute.TubeNumber:
            case SampleAttribute.PartNumber:
            case SampleAttribute.RetentionIndexCalibrationValid:
              ws.Rows[r.FirstRow].Cells[r.FirstColumn].Value = sample.Value(name);
              break;

            default:
              break;
          }
        }
      }
    }

    /// <summary>
    /// Opens the saved report in Excel and runs the workbook's "Start" macro with createPdf as its
    /// argument. The workbook is then closed without saving, so any changes the macro makes stay
    /// only in the files it writes itself.
    /// </summary>
    public static void RunExcelMacro(string fileName, bool createPdf)
    {
      Microsoft.Office.Interop.Excel.Application oApp;
      Microsoft.Office.Interop.Excel.Workbook oWkb = null;
      // Starts a separate Excel instance for this call.
      oApp = new Microsoft.Office.Interop.Excel.Application(); //COM-Object for Excel
      try
      {
        oWkb = oApp.Workbooks.Open(fileName);
        oApp.Run("Start", createPdf);
        // Waits one second after the macro call returns, before the workbook is closed.
        Thread.Sleep(1000);
      }
      finally
      {
        // Excel is closed and both COM objects are released after Quit, also when opening or the
        // macro fails.
        oWkb?.Close(false);
        oApp.Quit();
        ReleaseObject(oApp);
        ReleaseObject(oWkb);
      }
    }

    /// <summary>Releases Excel COM-Objects.</summary>
    static void ReleaseObject(object obj)
    {
      // Any exception from the release is swallowed, so cleanup in RunExcelMacro goes on, and a
      // garbage collection runs in every case.
      try
      {
        System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
        obj = null;
      }
      catch
      {
        obj = null;
      }
      finally
      {
        GC.Collect();
      }
    }
  }
}
