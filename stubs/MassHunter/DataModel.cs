// Stand-in for the analysis host's data model (data items, queries, chromatograms, spectra, compounds, results,
// method settings), written for this project from how src/__ScriptNamespace/__ScriptProxy.cs uses it; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Agilent.MassSpectrometry.DataAnalysis;

namespace Agilent.MassSpectrometry.DataAnalysis.Qualitative
{
  public enum ItemType { Unknown, MSDataFile, Chromatogram, Spectrum, Compound, Method }
  public enum ItemGroup { AcqData, Results, Settings }
  public enum CheckMarkStatus { Unchecked, CheckMarked }
  public enum ChromType { MassSpec, NonMS }
  public enum CompareOptions { Equal }
  public enum DataItemXMLAttrs { ItemType, DataSourceID, ItemGroup, ItemID, ParentItemID, ParentPeakID, ParentChromID, CheckMarkState }
  public enum AppOperations { FindCompoundsChromDeconv, FindCompoundsByIntegration }
  public enum FindActions { CheckAndHighlightFoundItem, HighlightFoundItem }
  public enum ProgressCategory { Acquisition, Processing }
  public enum ProgressStage { LoadDataFilesStarted, LoadDataFilesDone }
  public enum ResultAttribute { RetentionTime, CasID, Name, Formula, MolecularWeight, LibraryPath, MatchFactor, RetentionIndex, BestHit, Height, Area }

  public class ItemDisplayPreferences
  {
    public string Description { get; set; }
    public override string ToString() => Description;
  }

  public interface IDataItem
  {
    int ItemID { get; }
    int ParentID { get; }
    int DataSourceID { get; }
    ItemType ItemType { get; }
    object DataObj { get; }
    ItemDisplayPreferences DisplayPreferences { get; }
  }

  /// <summary>A node of the data hierarchy with the state the host keeps for it (check mark, highlight).</summary>
  public class DataItem : IDataItem
  {
    public int ItemID { get; internal set; }
    public int ParentID { get; internal set; }
    public int DataSourceID { get; internal set; }
    public ItemType ItemType { get; internal set; }
    public ItemGroup ItemGroup { get; internal set; }
    public object DataObj { get; internal set; }
    public ItemDisplayPreferences DisplayPreferences { get; } = new ItemDisplayPreferences();
    /// <summary>For peak spectra: the IPeak.ID of the peak and the chromatogram item it was taken from (else -1).</summary>
    public int ParentPeakID { get; internal set; } = -1;
    public int ParentChromID { get; internal set; } = -1;
    public bool Checked { get; set; }
    public bool Highlighted { get; set; }

    public object Attribute(DataItemXMLAttrs attr)
    {
      switch (attr)
      {
        case DataItemXMLAttrs.ItemType: return ItemType;
        case DataItemXMLAttrs.DataSourceID: return DataSourceID;
        case DataItemXMLAttrs.ItemGroup: return ItemGroup;
        case DataItemXMLAttrs.ItemID: return ItemID;
        case DataItemXMLAttrs.ParentItemID: return ParentID;
        case DataItemXMLAttrs.ParentPeakID: return ParentPeakID;
        case DataItemXMLAttrs.ParentChromID: return ParentChromID;
        case DataItemXMLAttrs.CheckMarkState: return Checked ? CheckMarkStatus.CheckMarked : CheckMarkStatus.Unchecked;
        default: throw new ArgumentOutOfRangeException(nameof(attr));
      }
    }

    public override string ToString() => $"{ItemID} {ItemType} '{DisplayPreferences.Description}'";
  }

  /// <summary>The tree of data items. Top-level items (data files, method settings) have ParentID = RootItemId, which names no item.</summary>
  public class DataHierarchy
  {
    public const int RootItemId = 0;
    private readonly List<DataItem> _items = new List<DataItem>();
    private int _nextId = 1;

    public IEnumerable<DataItem> Items => _items;

    public DataItem Add(ItemType type, ItemGroup group, int parentId, int dataSourceId, object dataObj, string description)
    {
      var item = new DataItem { ItemID = _nextId++, ItemType = type, ItemGroup = group, ParentID = parentId, DataObj = dataObj };
      item.DataSourceID = type == ItemType.MSDataFile ? item.ItemID : dataSourceId;
      item.DisplayPreferences.Description = description;
      _items.Add(item);
      return item;
    }

    /// <summary>Removes the items and all their descendants.</summary>
    public void Remove(IEnumerable<DataItem> items)
    {
      foreach (var item in items.ToList())
      {
        Remove(_items.Where(i => i.ParentID == item.ItemID));
        _items.Remove(item);
      }
    }

    public IDataItem GetDataItem(int itemId) => Find(itemId);
    public DataItem Find(int itemId) => _items.FirstOrDefault(i => i.ItemID == itemId);
    public IEnumerable<IDataItem> GetChildDataItems(int itemId, object filter) => _items.Where(i => i.ParentID == itemId).ToList();
    public IDataItem[] Query(DataItemQueryBuilder query) => _items.Where(query.Matches).ToArray<IDataItem>();
  }

  /// <summary>Conditions on item attributes, combined with AND, or with OR when OrConditions is set.</summary>
  public class DataItemQueryBuilder
  {
    private readonly List<Tuple<DataItemXMLAttrs, CompareOptions, object>> _conditions = new List<Tuple<DataItemXMLAttrs, CompareOptions, object>>();

    public bool OrConditions { get; set; }
    public void ClearConditions() => _conditions.Clear();
    public void AddCondition(DataItemXMLAttrs attr, CompareOptions op, object value) => _conditions.Add(Tuple.Create(attr, op, value));

    /// <summary>AND of no conditions matches every item; OR of none matches no item.</summary>
    public bool Matches(DataItem item)
    {
      Func<Tuple<DataItemXMLAttrs, CompareOptions, object>, bool> test = c => Equals(item.Attribute(c.Item1), c.Item3);
      return OrConditions ? _conditions.Any(test) : _conditions.All(test);
    }

    public override string ToString() => "(" + string.Join(OrConditions ? " OR " : " AND ", _conditions.Select(c => $"{c.Item1}={c.Item3}")) + ")";
  }

  // ---- chromatograms -------------------------------------------------------------------------

  public class ChromDescription
  {
    public ChromType ChromType { get; set; }
    public string Title { get; set; }
  }

  public class XYLimits
  {
    public int Count { get; internal set; }
    public double MinX { get; internal set; }
    public double MaxX { get; internal set; }
    public double MaxY { get; internal set; }
  }

  public class XYStore
  {
    private readonly double[] _x, _y;

    public XYStore(IEnumerable<double> x, IEnumerable<double> y)
    {
      _x = x.ToArray();
      _y = y.ToArray();
    }

    public XYLimits Limits => new XYLimits { Count = _x.Length, MinX = _x.DefaultIfEmpty().Min(), MaxX = _x.DefaultIfEmpty().Max(), MaxY = _y.DefaultIfEmpty().Max() };
    public double[] Xs => (double[])_x.Clone();
    public double[] Ys => (double[])_y.Clone();

    public void GetPoint(int index, out double x, out double y)
    {
      x = _x[index];
      y = _y[index];
    }

    /// <summary>Linear interpolation of y at x (0 outside the range).</summary>
    public double YAt(double x)
    {
      for (var i = 1; i < _x.Length; i++)
      {
        if (x <= _x[i] && x >= _x[i - 1])
        {
          return _x[i] == _x[i - 1] ? _y[i] : _y[i - 1] + (_y[i] - _y[i - 1]) * (x - _x[i - 1]) / (_x[i] - _x[i - 1]);
        }
      }
      return 0;
    }
  }

  public class Chromatogram
  {
    public ChromDescription Description { get; } = new ChromDescription();
    public XYStore XYStore { get; set; }
    /// <summary>Null until the chromatogram is integrated.</summary>
    public ChromPeakList PeakList { get; set; }
  }

  public class ChromPeakList : IEnumerable<IPeak>
  {
    public List<ChromPeak> Peaks { get; } = new List<ChromPeak>();
    public IEnumerator<IPeak> GetEnumerator() => Peaks.Cast<IPeak>().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }

  /// <summary>An integrated chromatogram peak. Times in minutes.</summary>
  public class ChromPeak : IPeak
  {
    public int ID { get; set; }
    public double StartX { get; set; }
    public double CenterX { get; set; }
    public double EndX { get; set; }
    public double StartY { get; set; }
    public double EndY { get; set; }
    public double BaseStartY { get; set; }
    public double BaseEndY { get; set; }
    public double Height { get; set; }
    public double Area { get; set; }
    public double Fwhm { get; set; }
    public bool Highlighted { get; set; }
    /// <summary>What the host knows of the peak beyond its shape: its spectrum and the library entries matching it.</summary>
    public PeakRecord Source { get; set; }

    public LwPeak MakeLwPeak() => new LwPeak
    {
      Area = Area, Fwhm = Fwhm, Height = Height, CenterX = CenterX, StartX = StartX, StartY = StartY, BaseStartY = BaseStartY,
      EndX = EndX, EndY = EndY, BaseEndY = BaseEndY
    };
  }

  /// <summary>Light-weight copy of a peak's values.</summary>
  public class LwPeak
  {
    public double Area, Fwhm, Height, CenterX, StartX, StartY, BaseStartY, EndX, EndY, BaseEndY;
  }

  // ---- spectra, compounds, results -----------------------------------------------------------

  public class MSPeak
  {
    public double CenterX { get; set; }
    public double Height { get; set; }
  }

  /// <summary>A mass spectrum with its identification results.</summary>
  public class QualFXData
  {
    public List<MSPeak> PeakList { get; } = new List<MSPeak>();
    public IResultList ResultList { get; } = new ResultList();
    public double RetentionTime { get; set; }
    public PeakRecord Source { get; set; }
  }

  public interface ICompound
  {
    ICollection<ResultAttribute> ValuedAttributes { get; }
    double Height { get; }
    double Area { get; }
    double Width { get; }
    double RetentionTime { get; }
    double StartTime { get; }
    double EndTime { get; }
    IResultList ResultList { get; }
  }

  /// <summary>A compound found by chromatographic deconvolution.</summary>
  public class DeconvolutedCompound : ICompound
  {
    public ICollection<ResultAttribute> ValuedAttributes { get; } = new List<ResultAttribute> { ResultAttribute.RetentionTime, ResultAttribute.Height, ResultAttribute.Area };
    public double Height { get; set; }
    public double Area { get; set; }
    public double Width { get; set; }
    public double RetentionTime { get; set; }
    public double StartTime { get; set; }
    public double EndTime { get; set; }
    public IResultList ResultList { get; } = new ResultList();
    public PeakRecord Source { get; set; }
  }

  public interface IResult
  {
    bool ContainIDResult();
  }

  public interface IResultList : IEnumerable<IResult>
  {
    IResult ResultOfType(Type type);
  }

  /// <summary>The results of a spectrum or compound, at most one of each type.</summary>
  public class ResultList : IResultList
  {
    private readonly List<IResult> _results = new List<IResult>();

    public IResult ResultOfType(Type type) => _results.FirstOrDefault(r => r.GetType() == type);

    public T GetOrAdd<T>() where T : IResult, new()
    {
      var result = (T)ResultOfType(typeof(T));
      if (result == null)
      {
        result = new T();
        _results.Add(result);
      }
      return result;
    }

    public void Remove<T>() => _results.RemoveAll(r => r is T);
    public IEnumerator<IResult> GetEnumerator() => _results.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }

  public interface IResultAttributes
  {
    bool HasValue(ResultAttribute attribute);
    object Value(ResultAttribute attribute);
  }

  /// <summary>Attributes kept in a dictionary; an attribute has a value when it is present.</summary>
  public abstract class ResultAttributes : IResultAttributes
  {
    protected readonly Dictionary<ResultAttribute, object> Values = new Dictionary<ResultAttribute, object>();
    public bool HasValue(ResultAttribute attribute) => Values.ContainsKey(attribute);
    public object Value(ResultAttribute attribute) => Values.TryGetValue(attribute, out var v) ? v : null;
    protected T Get<T>(ResultAttribute a) => Values.TryGetValue(a, out var v) ? (T)v : default(T);
    protected void Set(ResultAttribute a, object v)
    {
      if (v == null || v is string s && s.Length == 0 || v is double d && double.IsNaN(d)) Values.Remove(a);
      else Values[a] = v;
    }
  }

  /// <summary>One library hit. RetentionTime holds the library's retention value (a retention index), valued as RetentionIndex.</summary>
  public class LibrarySearchHit : ResultAttributes
  {
    public int ID { get; set; }
    public string CompoundName { get => Get<string>(ResultAttribute.Name); set => Set(ResultAttribute.Name, value); }
    public string CasId { get => Get<string>(ResultAttribute.CasID); set => Set(ResultAttribute.CasID, value); }
    public string Formula { get => Get<string>(ResultAttribute.Formula); set => Set(ResultAttribute.Formula, value); }
    public double MolecularWeight { get => HasValue(ResultAttribute.MolecularWeight) ? Get<double>(ResultAttribute.MolecularWeight) : double.NaN; set => Set(ResultAttribute.MolecularWeight, value); }
    public string LibraryPath { get => Get<string>(ResultAttribute.LibraryPath); set => Set(ResultAttribute.LibraryPath, value); }
    public double MatchFactor { get => HasValue(ResultAttribute.MatchFactor) ? Get<double>(ResultAttribute.MatchFactor) : double.NaN; set => Set(ResultAttribute.MatchFactor, value); }
    public double RetentionTime { get => HasValue(ResultAttribute.RetentionIndex) ? Get<double>(ResultAttribute.RetentionIndex) : double.NaN; set => Set(ResultAttribute.RetentionIndex, value > 0 ? (object)value : null); }
    public override string ToString() => $"#{ID} {CompoundName} ({CasId}) MF {MatchFactor:0.#} RI {RetentionTime:0}";
  }

  public class SpectralLibrarySearchResult : List<LibrarySearchHit>, IResult
  {
    public bool ContainIDResult() => Count > 0;
  }

  public class ManualIdEntry
  {
    public int ID { get; set; }
    public bool Best { get; set; }
    public string CompoundName { get; set; }
    public string CasId { get; set; }
  }

  public class ManualIdResultPlus : List<ManualIdEntry>, IResult
  {
    public bool ContainIDResult() => Count > 0;
  }

  /// <summary>One entry of the combined identification: stands for a library hit or a manual identification (same ID).</summary>
  public class CombinedIdEntry : ResultAttributes
  {
    public int ID { get; set; }
    public bool Manual { get; set; }
    public bool BestHit { get => Get<bool>(ResultAttribute.BestHit); set => Values[ResultAttribute.BestHit] = value; }
  }

  public class CombinedIDResultsPlus : List<CombinedIdEntry>, IResult
  {
    public bool ContainIDResult() => Count > 0;
  }

  // ---- method settings -----------------------------------------------------------------------

  public interface IParameterSet
  {
  }

  public interface IPSetManualIDResult : IParameterSet
  {
    string CasId { get; }
    string CompoundName { get; }
  }

  /// <summary>Parameter set base: ToString lists the public properties (used in the command log).</summary>
  public abstract class ParameterSet : IParameterSet
  {
    public override string ToString() =>
      GetType().Name + "{" + string.Join(", ", GetType().GetProperties().Select(p => $"{p.Name}={Convert.ToString(p.GetValue(this), CultureInfo.InvariantCulture)}")) + "}";
  }

  public class PSetChromPeakFilter : ParameterSet
  {
    public double PeakAreaAbsThreshold { get; set; }
  }

  public class PSetLibrarySearch : ParameterSet
  {
    public string RTCalibrationFile { get; set; } = "";
    public bool UseRTMatch { get; set; }
    /// <summary>Retention index difference tolerated without penalty when UseRTMatch is set.</summary>
    public double RIWindow { get; set; } = 10;
    /// <summary>Match factor lost per index unit beyond RIWindow.</summary>
    public double RIPenaltyPerUnit { get; set; } = 0.5;
  }

  public class PSetChromDeconvolutionCompound : ParameterSet
  {
    public double AbsoluteArea { get; set; }
  }

  public class PSetExtractChrom : ParameterSet
  {
    public ChromType ChromatogramType { get; set; }
  }

  public class PSetManualIDResult : ParameterSet, IPSetManualIDResult
  {
    public string CasId { get; set; }
    public string CompoundName { get; set; }
  }

  public class SettingsEditorEntry
  {
    public IParameterSet CurrentPSet { get; set; }
    public override string ToString() => CurrentPSet?.ToString();
  }

  /// <summary>A settings editor of the loaded method (DataObj of a Settings/Method item), with its parameter sets by name.</summary>
  public class SettingsEditorItem
  {
    private readonly Dictionary<string, SettingsEditorEntry> _entries = new Dictionary<string, SettingsEditorEntry>();

    public SettingsEditorItem(string key, string entryName, IParameterSet pset)
    {
      SettingsEditorKey = key;
      _entries[entryName] = new SettingsEditorEntry { CurrentPSet = pset };
    }

    public string SettingsEditorKey { get; }
    public SettingsEditorEntry this[string name] => _entries.TryGetValue(name, out var e) ? e : null;
    public IEnumerable<string> EntryNames => _entries.Keys;
    public override string ToString() => SettingsEditorKey + ": " + string.Join("; ", _entries.Values);
  }

  // ---- command parameters, events ------------------------------------------------------------

  public class RangeCollection : List<Tuple<double, double>>
  {
  }

  public struct ItemStateChange
  {
    public int itemId;
    public bool newState;
    public override string ToString() => $"{itemId}:{newState}";
  }

  public class ItemStateChangeParam
  {
    public ItemStateChange[] arrItemStateChange = new ItemStateChange[0];
    public override string ToString() => "[" + string.Join(",", arrItemStateChange ?? new ItemStateChange[0]) + "]";
  }

  public class ActionItemCollection : List<string>
  {
    public ActionItemCollection(bool undoable)
    {
      Undoable = undoable;
    }

    public bool Undoable { get; }
    public override string ToString() => "Actions[" + string.Join("; ", this) + "]";
  }

  public class ActionItemCollEventArgs : EventArgs
  {
    public ActionItemCollEventArgs(ActionItemCollection actions)
    {
      ActionsCollection = actions;
    }

    public ActionItemCollection ActionsCollection { get; }
  }

  public class AppProgressItem
  {
    public ProgressCategory ProgressCategory { get; set; }
    public ProgressStage ProgressStage { get; set; }
    public override string ToString() => $"{ProgressCategory} {ProgressStage}";
  }

  public class AppProgressEventArgs : EventArgs
  {
    public AppProgressEventArgs(params AppProgressItem[] items)
    {
      AppProgressItems = items;
    }

    public IEnumerable<AppProgressItem> AppProgressItems { get; }
  }
}
