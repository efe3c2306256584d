/*
 * Holds one hazard list entry: a file, whether it is used, a sheet number, the columns for the CAS
 * number and two labels, and a label text. ToString writes these seven fields tab-separated, and
 * LoadFromString reads them back in the same order.
 */
using System;
using System.Linq;
using System.IO;


namespace EmissionCalculator
{
  public class HazardsFile
  {
    public string File;
    public bool Enabled;
    public int Sheet;
    public char CasColumn;
    public char Label1Column;
    public char Label2Column;
    public string Label;

    public override string ToString()
    {
      // Tabs in the label become underscores, so the line keeps exactly seven fields.
      return String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}", File, Enabled, Sheet, CasColumn, Label1Column, Label2Column, Label.Replace('\t', '_'));
    }

    public bool LoadFromString(string text)
    {
      // A line with fewer than seven fields throws when a missing field is read.
      string[] cells = text.Split('\t');

      int i = 0;

      File = cells[i++].Trim();

      if (!bool.TryParse(cells[i++], out Enabled))
        Enabled = true;
      if (!int.TryParse(cells[i++], out Sheet))
        Sheet = -1;

      // Unreadable values and values below 1 both end as sheet 1.
      Sheet = Math.Max(Sheet, 1);

      CasColumn = cells[i++].FirstOrDefault();
      if (!HazardsUtils.ValidColumn(CasColumn))
        CasColumn = 'A';
      Label1Column = cells[i++].FirstOrDefault();
      if (!HazardsUtils.ValidColumn(Label1Column))
        Label1Column = ' ';
      Label2Column = cells[i++].FirstOrDefault();
      if (!HazardsUtils.ValidColumn(Label2Column))
        Label2Column = ' ';

      Label = cells[i++].Trim();

      // The fields are set either way, and the result only tells whether the file exists.
      return System.IO.File.Exists(File);
    }

    public static bool TryParse(string text, out HazardsFile value)
    {
      value = new HazardsFile();
      // value is never null, even when false is returned.
      return value.LoadFromString(text);
    }
  }
}
