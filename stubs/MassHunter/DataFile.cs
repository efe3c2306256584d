// Stand-in for the analysis host's view of one data file (*.D folder), written for this project; see README.md.
// What the host would compute from the raw data (TIC, integrator peaks, deconvoluted compounds, library hits) is
// read from the plain text file AcqData/host.txt, described in README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Agilent.MassSpectrometry.DataAnalysis.Qualitative
{
  /// <summary>A library entry matching a peak's spectrum.</summary>
  public class HitRecord
  {
    public string Name, Cas, Formula, Library;
    public double MolecularWeight = double.NaN, MatchFactor = double.NaN, RetentionIndex = double.NaN;
  }

  /// <summary>A peak the integrator finds, or a compound the deconvolution finds, with its spectrum and library hits. Times in minutes.</summary>
  public class PeakRecord
  {
    public double Start, Apex, End, Height, Area, BaseStartY, BaseEndY;
    public List<MSPeak> Spectrum = new List<MSPeak>();
    public List<HitRecord> Hits = new List<HitRecord>();
    public double Fwhm => Height > 0 ? Area / (Height * 1.0645 * 60) : (End - Start) / 2.5;
  }

  /// <summary>A chromatogram already extracted when the file is opened, integrated with a peak set or not.</summary>
  public class ChromRecord
  {
    public string PeakSet = "none";
    public bool Spectra, Searched;
  }

  /// <summary>What the host holds for one data file, read from &lt;folder&gt;/AcqData/host.txt.</summary>
  public class DataFileRecord
  {
    public const string FileName = "host.txt";
    public string Folder;
    public List<double> TicX = new List<double>(), TicY = new List<double>();
    public List<PeakRecord> Peaks = new List<PeakRecord>(), Humps = new List<PeakRecord>(), Compounds = new List<PeakRecord>();
    public List<ChromRecord> Chromatograms = new List<ChromRecord>();
    public bool CompoundsFound, CompoundsSearched;

    public string Name => Path.GetFileName(Folder.TrimEnd('/', '\\'));

    public List<PeakRecord> PeakSet(string name) => string.Equals(name, "hump", StringComparison.OrdinalIgnoreCase) ? Humps
      : string.Equals(name, "peak", StringComparison.OrdinalIgnoreCase) ? Peaks : new List<PeakRecord>();

    /// <summary>Reads the folder's host.txt; a folder without one holds an empty TIC and nothing else.</summary>
    public static DataFileRecord Load(string folder)
    {
      var record = new DataFileRecord { Folder = Path.GetFullPath(folder) };
      var file = Path.Combine(folder, "AcqData", FileName);
      if (File.Exists(file))
      {
        record.Parse(File.ReadAllLines(file), file);
      }
      if (record.Chromatograms.Count == 0)
      {
        record.Chromatograms.Add(new ChromRecord());
      }
      return record;
    }

    private static double Num(string s) => string.IsNullOrWhiteSpace(s) || s.Trim() == "-" ? double.NaN : double.Parse(s.Trim(), CultureInfo.InvariantCulture);

    private void Parse(IEnumerable<string> lines, string file)
    {
      PeakRecord current = null;
      var n = 0;
      foreach (var raw in lines)
      {
        n++;
        var line = raw.Trim();
        if (line.Length == 0 || line.StartsWith("#"))
        {
          continue;
        }
        var f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        var keyword = f[0].ToLowerInvariant();
        try
        {
          switch (keyword)
          {
            case "tic":
              var start = Num(f[1]);
              var step = Num(f[2]);
              for (var i = 3; i < f.Length; i++)
              {
                TicX.Add(Math.Round(start + (i - 3) * step, 6));
                TicY.Add(Num(f[i]));
              }
              break;
            case "peak":
            case "hump":
            case "compound":
              current = new PeakRecord
              {
                Start = Num(f[1]), Apex = Num(f[2]), End = Num(f[3]), Height = Num(f[4]), Area = Num(f[5]),
                BaseStartY = f.Length > 6 ? Num(f[6]) : 0, BaseEndY = f.Length > 7 ? Num(f[7]) : 0
              };
              (keyword == "peak" ? Peaks : keyword == "hump" ? Humps : Compounds).Add(current);
              break;
            case "spectrum":
              current.Spectrum.AddRange(f.Skip(1).Select(p => p.Split(':')).Select(p => new MSPeak { CenterX = Num(p[0]), Height = Num(p[1]) }));
              break;
            case "hit":
              var h = line.Substring(3).Split('|').Select(s => s.Trim()).Concat(Enumerable.Repeat("", 7)).ToArray();
              current.Hits.Add(new HitRecord
              {
                Name = h[0], Cas = h[1], Formula = h[2], MolecularWeight = Num(h[3]), Library = h[4], MatchFactor = Num(h[5]), RetentionIndex = Num(h[6])
              });
              break;
            case "chrom":
              Chromatograms.Add(new ChromRecord { PeakSet = f.Length > 1 ? f[1].ToLowerInvariant() : "none", Spectra = f.Contains("spectra"), Searched = f.Contains("searched") });
              break;
            case "compounds":
              CompoundsFound = true;
              CompoundsSearched = f.Contains("searched");
              break;
            default:
              throw new FormatException($"unknown keyword '{f[0]}'");
          }
        }
        catch (Exception e) when (!(e is FormatException && e.Message.StartsWith(file)))
        {
          throw new FormatException($"{file}:{n}: {e.Message}", e);
        }
      }
    }
  }
}
