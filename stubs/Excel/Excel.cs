// Replacement for the Infragistics.Documents.Excel library, written for this project (see README.md):
// only the types and members src/ uses, handing the work on to ClosedXML. Rows and columns are
// 0-based here (ClosedXML counts from 1).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ClosedXML.Excel;

namespace Infragistics.Documents.Excel
{
  public enum CalculationMode { Automatic }

  public enum WorksheetVisibility { Visible, Hidden, VeryHidden }

  public class Workbook
  {
    internal readonly XLWorkbook X;
    readonly Dictionary<IXLWorksheet, Worksheet> sheets = new Dictionary<IXLWorksheet, Worksheet>();

    Workbook(XLWorkbook x)
    {
      X = x;
      Worksheets = new WorksheetCollection(x.Worksheets.OrderBy(s => s.Position).Select(Wrap).ToList());
    }

    /// <summary>Opens an .xlsx/.xlsm file; everything not touched (VBA, charts, names...) is saved back.</summary>
    public static Workbook Load(string path) => new Workbook(new XLWorkbook(path));

    /// <summary>The one wrapper of a sheet, so wrappers compare equal with ==.</summary>
    internal Worksheet Wrap(IXLWorksheet ws)
    {
      if (!sheets.TryGetValue(ws, out var w)) sheets[ws] = w = new Worksheet(this, ws);
      return w;
    }

    public WorksheetCollection Worksheets { get; }

    /// <summary>Every defined name, workbook-level first, then sheet-level ones.</summary>
    public IEnumerable<NamedReference> NamedReferences =>
      X.DefinedNames.Concat(Worksheets.SelectMany(w => w.X.DefinedNames)).Select(n => new NamedReference(this, n)).ToList();

    /// <summary>ClosedXML never suspends calculation, so there is nothing to resume.</summary>
    public void ResumeCalculations() { }

    public CalculationMode CalculationMode
    {
      get => CalculationMode.Automatic;
      set => X.CalculateMode = XLCalculateMode.Auto;
    }

    /// <summary>When set, Save stores freshly calculated formula values and marks the file for a full recalculation on load.</summary>
    public bool RecalculateBeforeSave { get; set; }

    public void Save(string path)
    {
      // A formula ClosedXML cannot evaluate (e.g. a VBA function) gets an error value such as #NAME?; Excel recalculates on load.
      if (RecalculateBeforeSave) X.FullCalculationOnLoad = true;
      X.SaveAs(path, new SaveOptions { EvaluateFormulasBeforeSaving = RecalculateBeforeSave });
    }
  }

  public class WorksheetCollection : IEnumerable<Worksheet>
  {
    readonly List<Worksheet> list;
    internal WorksheetCollection(List<Worksheet> list) { this.list = list; }

    /// <summary>The sheet of that name (case-insensitive), or null when there is none.</summary>
    public Worksheet this[string name] => list.FirstOrDefault(w => string.Equals(w.X.Name, name, StringComparison.OrdinalIgnoreCase));

    /// <summary>0-based; throws when out of range.</summary>
    public Worksheet this[int index] => list[index];

    public IEnumerator<Worksheet> GetEnumerator() => list.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }

  public class NamedReference
  {
    readonly Workbook wb;
    readonly IXLDefinedName n;
    internal NamedReference(Workbook wb, IXLDefinedName n) { this.wb = wb; this.n = n; }

    public string Name => n.Name;

    /// <summary>The cell when the name refers to exactly one cell; otherwise null.</summary>
    public WorksheetCell ReferencedCell
    {
      get
      {
        IXLRange r;
        try { r = n.Ranges.Count() == 1 ? n.Ranges.First() : null; } catch (Exception) { return null; }
        if (r == null) return null;
        IXLAddress a = r.RangeAddress.FirstAddress, b = r.RangeAddress.LastAddress;
        if (a.RowNumber != b.RowNumber || a.ColumnNumber != b.ColumnNumber) return null;
        return new WorksheetCell(wb.Wrap(r.Worksheet), a.RowNumber - 1, a.ColumnNumber - 1);
      }
    }
  }

  public class Worksheet
  {
    internal readonly IXLWorksheet X;
    internal Worksheet(Workbook wb, IXLWorksheet x)
    {
      Workbook = wb;
      X = x;
      Rows = new WorksheetRowCollection(this);
      DisplayOptions = new WorksheetDisplayOptions(x);
    }

    public Workbook Workbook { get; }
    public WorksheetDisplayOptions DisplayOptions { get; }
    public WorksheetRowCollection Rows { get; }

    /// <summary>The cells of a defined name (sheet-level first, then workbook-level) on this sheet, or null.</summary>
    public WorksheetRegion GetRegion(string name)
    {
      foreach (var names in new[] { X.DefinedNames, Workbook.X.DefinedNames })
      {
        if (!names.Contains(name)) continue;
        try
        {
          var r = names.DefinedName(name).Ranges.FirstOrDefault(x => x.Worksheet == X);
          if (r != null) return new WorksheetRegion(this, r.RangeAddress);
        }
        catch (Exception) { }
      }
      return null;
    }

    /// <summary>
    /// Inserts blank cells over the region's rows in the region's columns only, shifting the cells
    /// below down; formulas and names follow the moved cells. The flag is not used.
    /// </summary>
    public void InsertCells(WorksheetRegion region, bool flag)
    {
      X.Range(region.FirstRow + 1, region.FirstColumn + 1, region.FirstRow + 1, region.LastColumn + 1)
        .InsertRowsAbove(region.LastRow - region.FirstRow + 1);
    }
  }

  public class WorksheetDisplayOptions
  {
    readonly IXLWorksheet x;
    internal WorksheetDisplayOptions(IXLWorksheet x) { this.x = x; }

    public WorksheetVisibility Visibility =>
      x.Visibility == XLWorksheetVisibility.Visible ? WorksheetVisibility.Visible :
      x.Visibility == XLWorksheetVisibility.Hidden ? WorksheetVisibility.Hidden : WorksheetVisibility.VeryHidden;
  }

  public class WorksheetRowCollection : IEnumerable<WorksheetRow>
  {
    readonly Worksheet ws;
    internal WorksheetRowCollection(Worksheet ws) { this.ws = ws; }

    /// <summary>The row at a 0-based index, created on demand.</summary>
    public WorksheetRow this[int index] => new WorksheetRow(ws, index);

    /// <summary>The rows with content, in order.</summary>
    public IEnumerator<WorksheetRow> GetEnumerator() =>
      ws.X.RowsUsed().Select(r => new WorksheetRow(ws, r.RowNumber() - 1)).ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }

  public class WorksheetRow
  {
    internal WorksheetRow(Worksheet ws, int index) { Cells = new WorksheetCellCollection(ws, index); }
    public WorksheetCellCollection Cells { get; }
  }

  public class WorksheetCellCollection
  {
    readonly Worksheet ws;
    readonly int row;
    internal WorksheetCellCollection(Worksheet ws, int row) { this.ws = ws; this.row = row; }

    /// <summary>The cell at a 0-based column, created on demand.</summary>
    public WorksheetCell this[int column] => new WorksheetCell(ws, row, column);
  }

  public class WorksheetCell
  {
    internal readonly IXLCell X;
    internal WorksheetCell(Worksheet ws, int row, int column)
    {
      Worksheet = ws;
      X = ws.X.Cell(row + 1, column + 1);
    }

    public Worksheet Worksheet { get; }
    public int RowIndex => X.Address.RowNumber - 1;
    public int ColumnIndex => X.Address.ColumnNumber - 1;

    /// <summary>
    /// null empties the cell (keeping its format); numbers, bool, DateTime and string are stored as
    /// such (NaN as empty, infinities as #NUM!); enums and anything else as their ToString() text.
    /// </summary>
    public object Value
    {
      get
      {
        var v = X.Value;
        switch (v.Type)
        {
          case XLDataType.Blank: return null;
          case XLDataType.Boolean: return v.GetBoolean();
          case XLDataType.Number: return v.GetNumber();
          case XLDataType.DateTime: return v.GetDateTime();
          case XLDataType.TimeSpan: return v.GetTimeSpan();
          default: return v.ToString();
        }
      }
      set
      {
        if (value == null) { X.Value = Blank.Value; return; }
        if (value is Enum) { X.Value = value.ToString(); return; }
        var code = Type.GetTypeCode(value.GetType());
        switch (code)
        {
          case TypeCode.Boolean: X.Value = (bool)value; break;
          case TypeCode.DateTime: X.Value = (DateTime)value; break;
          case TypeCode.String: X.Value = (string)value; break;
          default:
            if (code < TypeCode.SByte || code > TypeCode.Decimal) { X.Value = value.ToString(); break; }
            double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (double.IsNaN(d)) X.Value = Blank.Value;
            else if (double.IsInfinity(d)) X.Value = XLError.NumberInvalid;
            else X.Value = d;
            break;
        }
      }
    }

    /// <summary>The text as displayed (number format applied, line breaks kept); "" when empty.</summary>
    public string GetText() => X.GetFormattedString();

    /// <summary>The merged block holding this cell, or null when it is not merged.</summary>
    public WorksheetRegion AssociatedMergedCellsRegion
    {
      get
      {
        var m = X.MergedRange();
        return m == null ? null : new WorksheetRegion(Worksheet, m.RangeAddress);
      }
    }

    public WorksheetCellFormat CellFormat => new WorksheetCellFormat(X);

    /// <summary>The cell's formula, or null when it has none.</summary>
    public WorksheetFormula Formula => X.HasFormula ? new WorksheetFormula(X) : null;

    public WorksheetCellComment Comment
    {
      get => X.HasComment ? new WorksheetCellComment(X) : null;
      set
      {
        if (value == null) { ClearComment(); return; }
        string text = value.Text.UnformattedString;
        value.Cell = X;
        value.Text.UnformattedString = text;
      }
    }

    public void ClearComment() => X.Clear(XLClearOptions.Comments);
  }

  public class WorksheetRegion
  {
    /// <summary>Inclusive, 0-based bounds.</summary>
    public WorksheetRegion(Worksheet worksheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
    {
      FirstRow = firstRow; FirstColumn = firstColumn; LastRow = lastRow; LastColumn = lastColumn;
    }

    internal WorksheetRegion(Worksheet ws, IXLRangeAddress a)
      : this(ws, a.FirstAddress.RowNumber - 1, a.FirstAddress.ColumnNumber - 1, a.LastAddress.RowNumber - 1, a.LastAddress.ColumnNumber - 1) { }

    public int FirstRow { get; }
    public int FirstColumn { get; }
    public int LastRow { get; }
    public int LastColumn { get; }
  }

  public class WorksheetCellFormat
  {
    readonly IXLCell x;
    internal WorksheetCellFormat(IXLCell x) { this.x = x; }

    /// <summary>Copies the whole format (number format, font, fill, borders, alignment) from source.</summary>
    public void SetFormatting(WorksheetCellFormat source) => x.Style = source.x.Style;
  }

  public class WorksheetFormula
  {
    readonly IXLCell x;
    internal WorksheetFormula(IXLCell x) { this.x = x; }

    /// <summary>Puts this formula into target with relative references moved, like a fill.</summary>
    public void ApplyTo(WorksheetCell target) => target.X.FormulaR1C1 = x.FormulaR1C1;
  }

  public class WorksheetCellComment
  {
    internal IXLCell Cell;
    public WorksheetCellComment() { Text = new FormattedString(this); }
    internal WorksheetCellComment(IXLCell cell) : this() { Cell = cell; }
    public FormattedString Text { get; }
  }

  public class FormattedString
  {
    readonly WorksheetCellComment owner;
    string text = "";
    internal FormattedString(WorksheetCellComment owner) { this.owner = owner; }

    /// <summary>The plain text; on a comment placed in a cell, it reads and writes the cell's comment.</summary>
    public string UnformattedString
    {
      get => owner.Cell?.HasComment == true ? owner.Cell.GetComment().Text : text;
      set
      {
        text = value ?? "";
        if (owner.Cell == null) return;
        var c = owner.Cell.HasComment ? owner.Cell.GetComment() : owner.Cell.CreateComment();
        c.ClearText();
        c.AddText(text);
      }
    }
  }
}
