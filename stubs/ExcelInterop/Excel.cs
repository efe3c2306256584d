// Stand-in for Microsoft.Office.Interop.Excel, written for this project (see README.md): Excel is a
// host program that is not rebuilt here, so nothing is automated. Opening checks that the file
// exists, Run only reports the macro call on standard output, and Close/Quit do nothing.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
  public class Application
  {
    public Workbooks Workbooks { get; } = new Workbooks();

    /// <summary>Writes a line naming the macro and its argument; runs nothing.</summary>
    public void Run(string macro, bool arg) => Console.WriteLine($"Excel stand-in: macro {macro}({arg}) not run");

    public void Quit() { }
  }

  public class Workbooks
  {
    /// <summary>A Workbook for an existing file; FileNotFoundException otherwise.</summary>
    public Workbook Open(string path)
    {
      if (!File.Exists(path)) throw new FileNotFoundException("Workbook not found", path);
      return new Workbook();
    }
  }

  public class Workbook
  {
    public void Close(bool saveChanges) { }
  }
}
