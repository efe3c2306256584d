// Stand-in for the analysis host's application manager and script environment, written for this project from how
// src/__ScriptNamespace/__ScriptProxy.cs uses them; see README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Agilent.MassSpectrometry.DataAnalysis.Qualitative
{
  /// <summary>Parameters the host hands to a script; only passed through.</summary>
  public class QualScriptParameters
  {
    public string[] Arguments { get; set; } = new string[0];
  }

  /// <summary>
  /// The host's state: the data hierarchy, the open data files, the loaded method's settings editors.
  /// Tests open data with <see cref="OpenDataFolder"/> and get the script environment from <see cref="CreateScriptEnvironment"/>.
  /// </summary>
  public class AppManager
  {
    private readonly Dictionary<int, DataFileRecord> _files = new Dictionary<int, DataFileRecord>();

    public AppManager()
    {
      DataHeirarchy = new DataHierarchy();
      AddSettingsEditor("IntegrationMS", "ChromPeakFilters", new PSetChromPeakFilter());
      AddSettingsEditor("LibrarySearch", "LibrarySearch", new PSetLibrarySearch());
      AddSettingsEditor("FindCompoundsChromDeconvolution", "ChromDeconvFilter", new PSetChromDeconvolutionCompound());
    }

    public DataHierarchy DataHeirarchy { get; }
    public event EventHandler<ActionItemCollEventArgs> UpdatedDataItems;
    public event EventHandler<AppProgressEventArgs> AppProgressEvent;
    /// <summary>Folder of the method last opened with CmdOpenDAMethod (null before).</summary>
    public string CurrentMethodPath { get; internal set; }
    public IReadOnlyDictionary<int, DataFileRecord> DataFiles => _files;

    private void AddSettingsEditor(string key, string entry, IParameterSet pset) =>
      DataHeirarchy.Add(ItemType.Method, ItemGroup.Settings, DataHierarchy.RootItemId, 0, new SettingsEditorItem(key, entry, pset), key);

    public SettingsEditorItem SettingsEditor(string key) =>
      DataHeirarchy.Items.Where(i => i.ItemGroup == ItemGroup.Settings).Select(i => i.DataObj as SettingsEditorItem).FirstOrDefault(s => s?.SettingsEditorKey == key);

    public T PSet<T>(string key) where T : class, IParameterSet => SettingsEditor(key)?.EntryNames.Select(n => SettingsEditor(key)[n].CurrentPSet).OfType<T>().FirstOrDefault();

    /// <summary>Replaces each settings editor's parameter sets by fresh defaults, as loading a method does.</summary>
    internal void ResetSettings()
    {
      foreach (var editor in DataHeirarchy.Items.Select(i => i.DataObj).OfType<SettingsEditorItem>())
      {
        foreach (var name in editor.EntryNames)
        {
          editor[name].CurrentPSet = (IParameterSet)Activator.CreateInstance(editor[name].CurrentPSet.GetType());
        }
      }
    }

    public QualScriptEnvironment CreateScriptEnvironment(QualScriptParameters parameters = null) => new QualScriptEnvironment(this, parameters ?? new QualScriptParameters());

    /// <summary>Opens every *.D folder of the folder (by name); returns their MSDataFile item ids.</summary>
    public List<int> OpenDataFolder(string folder)
    {
      var ids = Directory.GetDirectories(folder, "*.D").Concat(Directory.GetDirectories(folder, "*.d")).Distinct()
        .OrderBy(d => d, StringComparer.OrdinalIgnoreCase).Select(OpenDataFile).ToList();
      AppProgressEvent?.Invoke(this, new AppProgressEventArgs(new AppProgressItem { ProgressCategory = ProgressCategory.Acquisition, ProgressStage = ProgressStage.LoadDataFilesDone }));
      return ids;
    }

    /// <summary>Opens one data file: an MSDataFile item, its chromatograms (integrated as host.txt says) and found compounds.</summary>
    public int OpenDataFile(string folder)
    {
      var record = DataFileRecord.Load(folder);
      Console.WriteLine($"Open data file {record.Folder}");
      var file = DataHeirarchy.Add(ItemType.MSDataFile, ItemGroup.AcqData, DataHierarchy.RootItemId, 0, record, record.Name);
      _files[file.ItemID] = record;
      foreach (var chrom in record.Chromatograms)
      {
        var item = AddTic(file.ItemID);
        if (chrom.PeakSet != "none")
        {
          Integrate(item, record.PeakSet(chrom.PeakSet), 0, null, chrom.Spectra || chrom.Searched);
          if (chrom.Searched)
          {
            Spectra(item.ItemID).ForEach(s => Search(((QualFXData)s.DataObj).ResultList as ResultList, ((QualFXData)s.DataObj).Source, ((QualFXData)s.DataObj).RetentionTime));
          }
        }
      }
      if (record.CompoundsFound)
      {
        FindCompounds(file.ItemID, 0);
        if (record.CompoundsSearched)
        {
          foreach (var c in DataHeirarchy.Items.Where(i => i.DataSourceID == file.ItemID && i.ItemType == ItemType.Compound).Select(i => (DeconvolutedCompound)i.DataObj).ToList())
          {
            Search((ResultList)c.ResultList, c.Source, c.RetentionTime);
          }
        }
      }
      return file.ItemID;
    }

    public string GetFilePath(int dataSourceId) => _files.TryGetValue(dataSourceId, out var r) ? r.Folder : null;

    internal DataFileRecord FileOf(DataItem item) => item != null && _files.TryGetValue(item.DataSourceID, out var r) ? r : null;

    internal List<DataItem> Spectra(int chromItemId) => DataHeirarchy.Items.Where(i => i.ItemType == ItemType.Spectrum && i.ParentChromID == chromItemId).ToList();

    internal void RaiseUpdated(string action) => UpdatedDataItems?.Invoke(this, new ActionItemCollEventArgs(new ActionItemCollection(true) { action }));

    /// <summary>Adds a top-level MS TIC of the data file, not integrated.</summary>
    internal DataItem AddTic(int dataFileId)
    {
      var record = _files[dataFileId];
      var n = DataHeirarchy.Items.Count(i => i.DataSourceID == dataFileId && i.ItemType == ItemType.Chromatogram && i.ParentID == dataFileId) + 1;
      var chrom = new Chromatogram { XYStore = new XYStore(record.TicX, record.TicY) };
      chrom.Description.ChromType = ChromType.MassSpec;
      chrom.Description.Title = $"TIC Scan {record.Name} ({n})";
      return DataHeirarchy.Add(ItemType.Chromatogram, ItemGroup.AcqData, dataFileId, dataFileId, chrom, chrom.Description.Title);
    }

    /// <summary>
    /// Integrates a chromatogram: its peak list becomes the given peaks with area at or above the threshold (and apex inside the ranges, if
    /// any), in time order with IDs from 1. Earlier peak spectra of the chromatogram are deleted; with extractSpectra each peak gets a
    /// Spectrum item under the chromatogram.
    /// </summary>
    internal void Integrate(DataItem item, IEnumerable<PeakRecord> peaks, double threshold, RangeCollection ranges, bool extractSpectra)
    {
      var chrom = (Chromatogram)item.DataObj;
      var list = new ChromPeakList();
      foreach (var p in peaks.Where(p => p.Area >= threshold && (ranges == null || ranges.Count == 0 || ranges.Any(r => p.Apex >= r.Item1 && p.Apex <= r.Item2)))
                             .OrderBy(p => p.Apex))
      {
        list.Peaks.Add(new ChromPeak
        {
          ID = list.Peaks.Count + 1, StartX = p.Start, CenterX = p.Apex, EndX = p.End, Height = p.Height, Area = p.Area, Fwhm = p.Fwhm,
          StartY = chrom.XYStore.YAt(p.Start), EndY = chrom.XYStore.YAt(p.End), BaseStartY = p.BaseStartY, BaseEndY = p.BaseEndY, Source = p
        });
      }
      chrom.PeakList = list;
      DataHeirarchy.Remove(Spectra(item.ItemID));
      if (!extractSpectra)
      {
        return;
      }
      foreach (var peak in list.Peaks)
      {
        var fx = new QualFXData { RetentionTime = peak.CenterX, Source = peak.Source };
        fx.PeakList.AddRange(peak.Source.Spectrum.Select(s => new MSPeak { CenterX = s.CenterX, Height = s.Height }));
        var spectrum = DataHeirarchy.Add(ItemType.Spectrum, ItemGroup.Results, item.ItemID, item.DataSourceID, fx,
                                         string.Format(CultureInfo.InvariantCulture, "Scan ({0:0.000} min) peak {1}", peak.CenterX, peak.ID));
        spectrum.ParentPeakID = peak.ID;
        spectrum.ParentChromID = item.ItemID;
      }
    }

    /// <summary>
    /// Chromatographic deconvolution of a data file: replaces its Compound items by the file's compounds with area at or above the
    /// threshold, each with a Spectrum item below it.
    /// </summary>
    internal void FindCompounds(int dataFileId, double threshold)
    {
      DataHeirarchy.Remove(DataHeirarchy.Items.Where(i => i.DataSourceID == dataFileId && i.ItemType == ItemType.Compound));
      foreach (var p in _files[dataFileId].Compounds.Where(p => p.Area >= threshold).OrderBy(p => p.Apex))
      {
        var cpd = new DeconvolutedCompound { RetentionTime = p.Apex, StartTime = p.Start, EndTime = p.End, Height = p.Height, Area = p.Area, Width = p.Fwhm, Source = p };
        var item = DataHeirarchy.Add(ItemType.Compound, ItemGroup.Results, dataFileId, dataFileId, cpd, string.Format(CultureInfo.InvariantCulture, "Cpd {0:0.000} min", p.Apex));
        var fx = new QualFXData { RetentionTime = p.Apex, Source = p };
        fx.PeakList.AddRange(p.Spectrum.Select(s => new MSPeak { CenterX = s.CenterX, Height = s.Height }));
        DataHeirarchy.Add(ItemType.Spectrum, ItemGroup.Results, item.ItemID, dataFileId, fx, string.Format(CultureInfo.InvariantCulture, "Cpd spectrum {0:0.000} min", p.Apex));
      }
    }

    /// <summary>
    /// Library search of one spectrum: the result list gets a SpectralLibrarySearchResult with the spectrum's library hits (IDs from 0,
    /// best match first) and a CombinedIDResultsPlus with one entry per hit, the first flagged BestHit; earlier results are dropped. With
    /// the LibrarySearch PSet's UseRTMatch and an existing RTCalibrationFile ("rt,ri" lines), the spectrum's retention index is
    /// interpolated from its time and each hit loses RIPenaltyPerUnit match points per index unit beyond RIWindow.
    /// </summary>
    internal void Search(ResultList results, PeakRecord source, double retentionTime)
    {
      var pset = PSet<PSetLibrarySearch>("LibrarySearch") ?? new PSetLibrarySearch();
      var ri = pset.UseRTMatch ? RetentionIndex(pset.RTCalibrationFile, retentionTime) : double.NaN;
      results.Remove<SpectralLibrarySearchResult>();
      results.Remove<ManualIdResultPlus>();
      results.Remove<CombinedIDResultsPlus>();
      var library = results.GetOrAdd<SpectralLibrarySearchResult>();
      var scored = (source?.Hits ?? new List<HitRecord>()).Select(h =>
      {
        var match = h.MatchFactor;
        if (!double.IsNaN(ri) && h.RetentionIndex > 0 && !double.IsNaN(match))
        {
          match = Math.Max(0, match - Math.Max(0, Math.Abs(h.RetentionIndex - ri) - pset.RIWindow) * pset.RIPenaltyPerUnit);
        }
        return new { h, match };
      }).OrderByDescending(x => double.IsNaN(x.match) ? -1 : x.match).ToList();
      foreach (var x in scored)
      {
        library.Add(new LibrarySearchHit
        {
          ID = library.Count, CompoundName = x.h.Name, CasId = x.h.Cas, Formula = x.h.Formula, MolecularWeight = x.h.MolecularWeight,
          LibraryPath = string.IsNullOrEmpty(x.h.Library) ? null : x.h.Library.Contains(".") ? x.h.Library : x.h.Library + ".mslibrary.xml",
          MatchFactor = Math.Round(x.match, 1), RetentionTime = x.h.RetentionIndex
        });
      }
      RebuildCombined(results, library.Count > 0 ? 0 : -1);
    }

    /// <summary>
    /// Rebuilds the combined identification: one entry per library hit in order, then one per Best manual identification; the entry whose
    /// ID is bestId (if any) is flagged BestHit.
    /// </summary>
    internal static void RebuildCombined(ResultList results, int bestId)
    {
      results.Remove<CombinedIDResultsPlus>();
      var library = (SpectralLibrarySearchResult)results.ResultOfType(typeof(SpectralLibrarySearchResult));
      var manual = (ManualIdResultPlus)results.ResultOfType(typeof(ManualIdResultPlus));
      var entries = (library ?? new SpectralLibrarySearchResult()).Select(h => new CombinedIdEntry { ID = h.ID })
        .Concat((manual ?? new ManualIdResultPlus()).Where(m => m.Best).Select(m => new CombinedIdEntry { ID = m.ID, Manual = true })).ToList();
      if (entries.Count == 0)
      {
        return;
      }
      var combined = results.GetOrAdd<CombinedIDResultsPlus>();
      entries.ForEach(e => e.BestHit = e.ID == bestId);
      combined.AddRange(entries);
    }

    /// <summary>Retention index at a time from a calibration file of "rt,ri" lines (header and bad lines skipped); NaN outside it.</summary>
    public static double RetentionIndex(string calibrationFile, double rt)
    {
      if (string.IsNullOrWhiteSpace(calibrationFile) || !File.Exists(calibrationFile))
      {
        return double.NaN;
      }
      var points = new List<Tuple<double, double>>();
      foreach (var line in File.ReadAllLines(calibrationFile))
      {
        var f = line.Split(line.Contains(";") ? ';' : line.Contains("\t") ? '\t' : ',');
        if (f.Length >= 2 && double.TryParse(f[0].Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var t)
            && double.TryParse(f[1].Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var i))
        {
          points.Add(Tuple.Create(t, i));
        }
      }
      points.Sort();
      for (var k = 1; k < points.Count; k++)
      {
        if (rt >= points[k - 1].Item1 && rt <= points[k].Item1 && points[k].Item1 > points[k - 1].Item1)
        {
          return points[k - 1].Item2 + (points[k].Item2 - points[k - 1].Item2) * (rt - points[k - 1].Item1) / (points[k].Item1 - points[k - 1].Item1);
        }
      }
      return double.NaN;
    }
  }

  /// <summary>
  /// The environment a script runs in. The host passes one to the script's constructor; a script class derives from it and forwards its
  /// overrides to the host's. Query is one stateful builder; ExecuteQuery returns the matching items in creation order.
  /// </summary>
  public class QualScriptEnvironment
  {
    private readonly DataItemQueryBuilder _query = new DataItemQueryBuilder();

    public QualScriptEnvironment(AppManager appManager, QualScriptParameters parameters)
    {
      HostAppManager = appManager;
      Parameters = parameters;
    }

    public AppManager HostAppManager { get; }
    public QualScriptParameters Parameters { get; }
    public virtual DataItemQueryBuilder Query => _query;
    public virtual IDataItem[] ExecuteQuery() => HostAppManager.DataHeirarchy.Query(Query);
    public virtual string GetFilePath(int dataSourceId) => HostAppManager.GetFilePath(dataSourceId);
    public virtual object GetDataObject(int dataItemId) => HostAppManager.DataHeirarchy.GetDataItem(dataItemId)?.DataObj;
    public virtual IParameterSet GetParameterSet(string usageKey) => HostAppManager.PSet<IParameterSet>(usageKey);
    public virtual RangeCollection SelectedRetentionTimes { get; set; }
    public virtual string[] ScriptInputArgs { get; set; } = new string[0];
    public virtual int[] SelectedAnalysis { get; set; } = new int[0];
    public virtual string CurrentMethodPath => HostAppManager.CurrentMethodPath;
    public virtual string CurrentMethodName => HostAppManager.CurrentMethodPath == null ? null : Path.GetFileName(HostAppManager.CurrentMethodPath.TrimEnd('/', '\\'));
    public virtual string FactoryMethodFolder => "";
  }
}
