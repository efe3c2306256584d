// Stand-in for the analysis host's commands that the add-in's jobs execute, written for this project from how
// src/__ScriptNamespace/__ScriptProxy.cs calls them; see README.md. Every executed command is written to standard
// output with its arguments.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Agilent.MassSpectrometry.DataAnalysis.Qualitative
{
  /// <summary>Base of the commands: Execute logs the call, runs it and raises AppManager.UpdatedDataItems.</summary>
  public abstract class HostCommand
  {
    private readonly object[] _args;

    protected HostCommand(AppManager appManager, params object[] args)
    {
      AppManager = appManager;
      _args = args ?? new object[] { null };
    }

    protected AppManager AppManager { get; }
    protected DataHierarchy Items => AppManager.DataHeirarchy;

    public object Execute()
    {
      Console.WriteLine(GetType().Name + "(" + string.Join(", ", _args.Select(Format)) + ")");
      var result = Run();
      AppManager.RaiseUpdated(GetType().Name);
      return result;
    }

    /// <summary>The command's effect; commands without one only log.</summary>
    protected virtual object Run()
    {
      Console.WriteLine("  not simulated by the stand-in host");
      return null;
    }

    protected static void Log(string text) => Console.WriteLine("  " + text);

    protected DataItem Item(int id)
    {
      var item = Items.Find(id);
      if (item == null)
      {
        Log($"no item {id}");
      }
      return item;
    }

    protected static ResultList ResultsOf(DataItem item) => ((item?.DataObj as QualFXData)?.ResultList ?? (item?.DataObj as ICompound)?.ResultList) as ResultList;

    private static string Format(object o)
    {
      switch (o)
      {
        case null: return "null";
        case string s: return "\"" + s + "\"";
        case double d: return d.ToString("R", CultureInfo.InvariantCulture);
        case IEnumerable e when !(o is ItemStateChangeParam): return "[" + string.Join(",", e.Cast<object>().Select(Format)) + "]";
        default: return Convert.ToString(o, CultureInfo.InvariantCulture);
      }
    }
  }

  /// <summary>Toggles the item's check mark.</summary>
  public class CmdMarkDataItem : HostCommand
  {
    private readonly int _id;
    public CmdMarkDataItem(AppManager m, int id) : base(m, id) { _id = id; }

    protected override object Run()
    {
      var item = Item(_id);
      if (item != null)
      {
        item.Checked = !item.Checked;
      }
      return item?.Checked;
    }
  }

  /// <summary>Highlights the item; other items of its type lose their highlight.</summary>
  public class CmdHighlightDataItem : HostCommand
  {
    private readonly int _id;
    public CmdHighlightDataItem(AppManager m, int id, object tag) : base(m, id, tag) { _id = id; }

    protected override object Run()
    {
      var item = Item(_id);
      if (item != null)
      {
        Items.Items.Where(i => i.ItemType == item.ItemType).ToList().ForEach(i => i.Highlighted = false);
        item.Highlighted = true;
      }
      return null;
    }
  }

  /// <summary>Sets the highlight of each listed item.</summary>
  public class CmdChangeHighlightMultipleItems : HostCommand
  {
    private readonly ItemStateChangeParam _p;
    public CmdChangeHighlightMultipleItems(AppManager m, ItemStateChangeParam p, object tag) : base(m, p, tag) { _p = p; }

    protected override object Run()
    {
      foreach (var change in _p?.arrItemStateChange ?? new ItemStateChange[0])
      {
        var item = Item(change.itemId);
        if (item != null)
        {
          item.Highlighted = change.newState;
        }
      }
      return null;
    }
  }

  /// <summary>Highlights peaks (by IPeak.ID) of an integrated chromatogram; the others lose their highlight. Throws for an unknown chromatogram or peak.</summary>
  public class CmdChangeHighlightPeaks : HostCommand
  {
    private readonly int _chromId;
    private readonly ItemStateChangeParam _p;
    public CmdChangeHighlightPeaks(AppManager m, int chromId, ItemStateChangeParam p, object tag) : base(m, chromId, p, tag) { _chromId = chromId; _p = p; }

    protected override object Run()
    {
      var peaks = (Items.Find(_chromId)?.DataObj as Chromatogram)?.PeakList?.Peaks ?? throw new InvalidOperationException($"Item {_chromId} is no integrated chromatogram");
      peaks.ForEach(p => p.Highlighted = false);
      foreach (var change in _p?.arrItemStateChange ?? new ItemStateChange[0])
      {
        (peaks.FirstOrDefault(p => p.ID == change.itemId) ?? throw new ArgumentException($"No peak {change.itemId} in chromatogram {_chromId}")).Highlighted = change.newState;
      }
      return null;
    }
  }

  /// <summary>Finds the items matching the query; CheckAndHighlightFoundItem check-marks and highlights them, HighlightFoundItem only highlights.</summary>
  public class CmdFind : HostCommand
  {
    private readonly DataItemQueryBuilder _q;
    private readonly FindActions _action;
    public CmdFind(AppManager m, DataItemQueryBuilder q, FindActions action) : base(m, q, action) { _q = q; _action = action; }

    protected override object Run()
    {
      var found = Items.Items.Where(_q.Matches).ToList();
      foreach (var item in found)
      {
        item.Highlighted = true;
        item.Checked |= _action == FindActions.CheckAndHighlightFoundItem;
      }
      Log($"found {found.Count}");
      return found.Count;
    }
  }

  /// <summary>Adds one new top-level MS TIC (not integrated) to each data file; other chromatogram types give nothing (no such data).</summary>
  public class CmdExtractChromatogram : HostCommand
  {
    private readonly int[] _ids;
    private readonly PSetExtractChrom _p;
    public CmdExtractChromatogram(AppManager m, int[] ids, PSetExtractChrom p) : base(m, ids, p) { _ids = ids; _p = p; }

    protected override object Run()
    {
      foreach (var id in _ids ?? new int[0])
      {
        if (_p?.ChromatogramType != ChromType.MassSpec || AppManager.GetFilePath(id) == null)
        {
          Log($"nothing to extract for {id}");
          continue;
        }
        Log($"added {AppManager.AddTic(id)}");
      }
      return null;
    }
  }

  /// <summary>Loads a method folder: it becomes the current method and every settings editor gets default parameter sets.</summary>
  public class CmdOpenDAMethod : HostCommand
  {
    private readonly string _path;
    public CmdOpenDAMethod(AppManager m, string path) : base(m, path) { _path = path; }

    protected override object Run()
    {
      if (!Directory.Exists(_path))
      {
        throw new DirectoryNotFoundException($"Method not found: {_path}");
      }
      AppManager.CurrentMethodPath = Path.GetFullPath(_path);
      AppManager.ResetSettings();
      return null;
    }
  }

  /// <summary>
  /// Integrates the highlighted chromatograms with the IntegrationMS PeakAreaAbsThreshold. The integrator finds the data file's "hump"
  /// peaks when the current method folder's name contains "hump", else its "peak" peaks. With extractPeakSpectra each peak gets a spectrum.
  /// </summary>
  public class CmdIntegrateSelectedChromatograms : HostCommand
  {
    private readonly bool _extract;
    private readonly RangeCollection _ranges;
    public CmdIntegrateSelectedChromatograms(AppManager m, bool extractPeakSpectra, RangeCollection ranges = null) : base(m, extractPeakSpectra, ranges) { _extract = extractPeakSpectra; _ranges = ranges; }

    protected override object Run()
    {
      var threshold = AppManager.PSet<PSetChromPeakFilter>("IntegrationMS")?.PeakAreaAbsThreshold ?? 0;
      var set = Path.GetFileName(AppManager.CurrentMethodPath ?? "").IndexOf("hump", StringComparison.OrdinalIgnoreCase) >= 0 ? "hump" : "peak";
      foreach (var item in Items.Items.Where(i => i.Highlighted && i.ItemType == ItemType.Chromatogram && i.DataObj is Chromatogram).ToList())
      {
        AppManager.Integrate(item, AppManager.FileOf(item)?.PeakSet(set) ?? new System.Collections.Generic.List<PeakRecord>(), threshold, _ranges, _extract);
        Log($"{item}: {((Chromatogram)item.DataObj).PeakList.Peaks.Count} {set} peaks, area >= {threshold.ToString(CultureInfo.InvariantCulture)}");
      }
      return null;
    }
  }

  /// <summary>Library search of the highlighted spectra (see AppManager.Search).</summary>
  public class CmdLibaraySearchSpectrum : HostCommand
  {
    public CmdLibaraySearchSpectrum(AppManager m) : base(m) { }

    protected override object Run()
    {
      foreach (var item in Items.Items.Where(i => i.Highlighted && i.ItemType == ItemType.Spectrum && i.DataObj is QualFXData).ToList())
      {
        var fx = (QualFXData)item.DataObj;
        AppManager.Search((ResultList)fx.ResultList, fx.Source, fx.RetentionTime);
        Log($"{item}: {fx.ResultList.OfType<SpectralLibrarySearchResult>().Sum(r => r.Count)} hits");
      }
      return null;
    }
  }

  /// <summary>Chromatographic deconvolution of the data files with the FindCompoundsChromDeconvolution AbsoluteArea threshold.</summary>
  public class CmdFindCompounds : HostCommand
  {
    private readonly AppOperations _op;
    private readonly int[] _ids;
    public CmdFindCompounds(AppManager m, AppOperations op, int[] ids, RangeCollection ranges = null) : base(m, op, ids, ranges) { _op = op; _ids = ids; }

    protected override object Run()
    {
      if (_op != AppOperations.FindCompoundsChromDeconv)
      {
        return base.Run();
      }
      var threshold = AppManager.PSet<PSetChromDeconvolutionCompound>("FindCompoundsChromDeconvolution")?.AbsoluteArea ?? 0;
      foreach (var id in (_ids ?? new int[0]).Where(id => AppManager.GetFilePath(id) != null))
      {
        AppManager.FindCompounds(id, threshold);
        Log($"data file {id}: {Items.Items.Count(i => i.DataSourceID == id && i.ItemType == ItemType.Compound)} compounds, area >= {threshold.ToString(CultureInfo.InvariantCulture)}");
      }
      return null;
    }
  }

  /// <summary>Library search of the highlighted compounds (see AppManager.Search).</summary>
  public class CmdLibaraySearchCompound : HostCommand
  {
    public CmdLibaraySearchCompound(AppManager m) : base(m) { }

    protected override object Run()
    {
      foreach (var item in Items.Items.Where(i => i.Highlighted && i.ItemType == ItemType.Compound && i.DataObj is DeconvolutedCompound).ToList())
      {
        var cpd = (DeconvolutedCompound)item.DataObj;
        AppManager.Search((ResultList)cpd.ResultList, cpd.Source, cpd.RetentionTime);
        Log($"{item}: {cpd.ResultList.OfType<SpectralLibrarySearchResult>().Sum(r => r.Count)} hits");
      }
      return null;
    }
  }

  /// <summary>
  /// Makes the library hit hitId the best hit of a spectrum or compound item (-1: none). The manual identification, if any, is dropped
  /// (its entry is no longer Best).
  /// </summary>
  public class CmdChangeCombinedResultBestHit : HostCommand
  {
    private readonly int _id, _hitId;
    private readonly bool _change;
    public CmdChangeCombinedResultBestHit(AppManager m, int dataItemId, int hitId, bool change) : base(m, dataItemId, hitId, change) { _id = dataItemId; _hitId = hitId; _change = change; }

    protected override object Run()
    {
      var results = ResultsOf(Item(_id));
      if (results == null || !_change)
      {
        return null;
      }
      ((ManualIdResultPlus)results.ResultOfType(typeof(ManualIdResultPlus)))?.ForEach(e => e.Best = false);
      AppManager.RebuildCombined(results, _hitId);
      return null;
    }
  }

  /// <summary>Identifies a spectrum or compound item manually: a new Best manual entry (IDs from 1000) that also becomes the combined best hit.</summary>
  public class CmdManuallyIdentify : HostCommand
  {
    private readonly IPSetManualIDResult _p;
    private readonly int _id;
    public CmdManuallyIdentify(AppManager m, IPSetManualIDResult p, int dataItemId) : base(m, p, dataItemId) { _p = p; _id = dataItemId; }

    protected override object Run()
    {
      var results = ResultsOf(Item(_id));
      if (results == null)
      {
        return null;
      }
      var manual = results.GetOrAdd<ManualIdResultPlus>();
      manual.ForEach(e => e.Best = false);
      var entry = new ManualIdEntry { ID = 1000 + manual.Count, Best = true, CompoundName = _p?.CompoundName, CasId = _p?.CasId };
      manual.Add(entry);
      AppManager.RebuildCombined(results, entry.ID);
      return null;
    }
  }
}
