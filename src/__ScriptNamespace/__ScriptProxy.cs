/*
 * Connects the host's qualitative-analysis script environment to a separate window. On each start
 * it hooks host events and arms a one-shot timer; the timer shows the window and loads every MS
 * data file whose path is a directory into Sample objects. For each sample it assigns signal types
 * to the top-level MS chromatograms, copies their points, and turns integrated peaks and found
 * compounds into Compound objects. Each compound then gets its spectrum and its library or manual
 * identification hits. Public methods let the window act back on the host: integrate or
 * deconvolute with thresholds written into host settings, run library searches, change best hits,
 * and check and highlight items to navigate. All lookups share one Query builder, which each
 * helper clears and fills before reading results with ExecuteQuery, while the Cmd wrappers each
 * build a host command and execute it immediately.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Qualitative;
using EmissionCalculator;
using MoreLinq;

namespace __ScriptNamespace
{
  /// <summary>
  /// Script environment that holds the host's app manager and the environment it was created from,
  /// and answers the base class's environment members by forwarding to that wrapped environment.
  /// Static fields carry the window, the timer and the current proxy across repeated script starts
  /// in one process.
  /// </summary>
  public class __ScriptProxy : QualScriptEnvironment
  {
    /// <summary>
    /// One window shared by all proxies: ShowWindow creates it on first use and afterwards only
    /// restores and shows it.
    /// </summary>
    private static MainForm _mainForm = null;
    /// <summary>
    /// Proxy of the most recent ScriptMain call; ScriptMain reads it to detach the previous proxy's
    /// event handlers before replacing it.
    /// </summary>
    public static __ScriptProxy Instance = null;
    /// <summary>
    /// One-shot timer shared across starts; its Tick handler stops it before doing any work, so
    /// each Start yields one ShowWindow and GetData pass.
    /// </summary>
    private static Timer _timer;
    /// <summary>
    /// Host window found through the process main window handle in ScriptMain; while it stays null,
    /// ScriptMain skips the Invoke.
    /// </summary>
    public Form QualForm = null;

    #region QualScriptEnvironment Members

    /// <summary>
    /// Host application manager, passed to every Cmd wrapper and used directly for the data
    /// hierarchy and the event subscriptions.
    /// </summary>
    private AppManager m_appManager;
    /// <summary>
    /// Environment received at construction; the overridden members, ExecuteQuery and GetFilePath
    /// forward to it, including the shared Query builder.
    /// </summary>
    private QualScriptEnvironment m_scriptEnvironment;
    private QualScriptParameters m_qsParams;

    /// <summary>
    /// Entry point for each script start. It makes this proxy current, builds the timer on first
    /// use, subscribes to progress and data-item events, and starts the timer. The window and the
    /// data load happen in the Tick handler rather than in this call.
    /// </summary>
    public virtual void ScriptMain()
    {
      if (Instance != null)
      {
        // The proxy of an earlier start stops handling the host's events, so each is handled once.
        Instance.m_appManager.UpdatedDataItems -= Instance.MAppManagerOnUpdatedDataItems;
        Instance.m_appManager.AppProgressEvent -= Instance.MAppManagerOnAppProgressEvent;
      }
      Instance = this;
      // Logs the name of each method on the current call stack, one log entry per frame, as a
      // record of how the script was entered.
      new System.Diagnostics.StackTrace(true).GetFrames().Select(f => f.GetMethod().Name).ToList().ForEach(m => Logging.Info(m));
      if (_timer == null)
      {
        _timer = new Timer();
        _timer.Stop();
        // With a 1 ms interval the tick fires as soon as the timer's message is processed.
        _timer.Interval = 1;
        // The handler stops the timer first because ShowWindow calls Application.DoEvents, which
        // can dispatch pending messages. Stopping first keeps one tick from starting a second load
        // while the first is still running.
        _timer.Tick += (
          ( sender, args ) =>
            {
              _timer.Stop();
              ShowWindow();
              GetData();
            }
          );
      }
      m_appManager.UpdatedDataItems += MAppManagerOnUpdatedDataItems;
      m_appManager.AppProgressEvent += MAppManagerOnAppProgressEvent;
      // GetForm is called on the main window handle; a null result leaves QualForm null for this
      // proxy, and the Invoke below is skipped.
      var form = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle.GetForm();
      if (form != null)
      {
        Logging.Info("ActiveForm " + form.Text);
        QualForm = form;
      }
      // Starts the timer on the host window's thread through Invoke, when that window was found.
      QualForm?.Invoke(new Action(() => { _timer.Start(); } ));
      // Starts the timer again on the calling thread whether or not the Invoke ran; Start on a
      // timer that is already running has no further effect.
      _timer.Start();
    }

    /// <summary>
    /// Logs every progress item. When the host reports that acquisition data files finished loading
    /// and the window still has JustStarted set, the flag is cleared and the window's
    /// bring-to-front timer is started. Clearing the flag means this happens only once for each
    /// window.
    /// </summary>
    private void MAppManagerOnAppProgressEvent(object sender, AppProgressEventArgs args)
    {
      foreach (var appProgressItem in args.AppProgressItems)
      {
        Logging.Info(appProgressItem.ToString());
        if (appProgressItem.ProgressCategory == ProgressCategory.Acquisition &&
            appProgressItem.ProgressStage == ProgressStage.LoadDataFilesDone &&
            _mainForm != null &&
            _mainForm.JustStarted)
        {
          _mainForm.JustStarted = false;
          _mainForm.TimerBringToFront.Start();
        }
      }
    }

    /// <summary>
    /// Only logs the collection of changed data items; nothing else reacts to this event.
    /// </summary>
    private void MAppManagerOnUpdatedDataItems(object sender, ActionItemCollEventArgs actionItemCollEventArgs)
    {
      Logging.Info(actionItemCollEventArgs.ActionsCollection.ToString());
    }

    /// <summary>
    /// Creates the shared window on first use, otherwise restores it if minimized, then shows it.
    /// Application.DoEvents lets pending messages, such as the window's first paint, be processed
    /// before the caller moves on to the long data load.
    /// </summary>
    private void ShowWindow()
    {
      if (_mainForm == null)
      {
        _mainForm = new MainForm(this);
      }
      else
      {
        if (_mainForm.WindowState == FormWindowState.Minimized)
        {
          _mainForm.WindowState = FormWindowState.Normal;
        }
      }
      _mainForm.Show();
      Application.DoEvents();
      Logging.Info(@"Launched " + _mainForm.Text);
      Logging.Info(@"MassHunter " + Application.ProductVersion);
    }

    /// <summary>
    /// Logs the host data hierarchy as an indented tree. With no item it probes keys 1 to 9999 and
    /// starts a subtree at each item whose ParentID is 0 or less. An exception for one key is
    /// swallowed, so failing or missing keys are skipped. Each line holds the ID as five
    /// zero-padded digits, then level*4 spaces, then the description.
    /// </summary>
    private void WriteHierarchyToLog(IDataItem di = null, int level = 0)
    {
      if (di == null)
      {
        for (var key = 1; key < 10000; key++)
        {
          try
          {
            var item = m_appManager.DataHeirarchy.GetDataItem(key);
            if (item == null)
            {
              continue;
            }
            if (item.ParentID > 0)
            {
              continue;
            }
            // Roots start at level 0, and each generation below adds 2 to the level, which is 8
            // more spaces. Example: root 7 logs "00007" and its description; its child 12 logs
            // "00012" with 8 spaces of indent before the description.
            WriteHierarchyToLog(item, level);
          }
          catch (Exception)
          {
          }
        }
        return;
      }
      Logging.Info(String.Format("{0:D5} {1} {2}", di.ItemID, new String(' ', level * 4), di.DisplayPreferences.Description));
      // A failure while listing or logging children ends this subtree silently, but the caller's
      // loop over other roots continues.
      try
      {
        var items = m_appManager.DataHeirarchy.GetChildDataItems(di.ItemID, null);
        foreach (var item in items)
        {
          if (item == null)
          {
            continue;
          }
          WriteHierarchyToLog(item, level + 2);
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Fills a sample from the host. It selects the sample's acquisition MS chromatograms, assigns
    /// signal types to the top-level ones, and loads points and peaks for each. It then loads found
    /// compounds and marks the sample dirty. With no MS chromatogram it returns before loading
    /// compounds and leaves Dirty unchanged.
    /// </summary>
    private void GetSampleData(Sample sample)
    {
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Chromatogram);
      Query.AddCondition( DataItemXMLAttrs.DataSourceID, CompareOptions.Equal, sample.DataSourceId);
      Query.AddCondition( DataItemXMLAttrs.ItemGroup,  CompareOptions.Equal, ItemGroup.AcqData);
      // Keeps only chromatograms whose description says MassSpec; the direct cast expects every
      // result of this query to carry a Chromatogram data object.
      var chromatograms = ExecuteQuery().Where(c => ((Chromatogram) c.DataObj).Description.ChromType == ChromType.MassSpec).ToList();
      if (!chromatograms.Any())
      {
        return;
      }
      // Top-level chromatograms are those sharing the smallest ParentID among the results, kept in
      // the order the query returned them.
      var lowestParent = chromatograms.OrderBy(t => t.ParentID).First().ParentID;
      var chromParents = chromatograms.Where(t => t.ParentID == lowestParent).ToList();
      // With one or two top-level chromatograms, the first becomes the Peak signal and the second,
      // if any, the Hump signal. With three or more, the first three become AllPeak, Peak and
      // Hump, and the rest are ignored. Example: A and B give Peak=A and Hump=B; four
      // chromatograms A to D give AllPeak=A, Peak=B and Hump=C.
      if (chromParents.Count < 3)
      {
        var i = 0;
        foreach (var signalType in new [] { SignalType.Peak, SignalType.Hump })
        {
          if (i >= chromParents.Count)
          {
            break;
          }
          // The data are read from the end of the child chain under the chosen chromatogram (see
          // LastChild), so a chromatogram nested under it is used in its place.
          var item = LastChild(chromatograms, chromParents[i++]);
          var chromatogram = item.DataObj as Chromatogram;
          GetChromatogramData(sample, chromatogram, item.ItemID, signalType);
        }
      }
      else
      {
        var i = 0;
        foreach (var signalType in new [] { SignalType.AllPeak, SignalType.Peak, SignalType.Hump })
        {
          var item = LastChild(chromatograms, chromParents[i++]);
          var chromatogram = item.DataObj as Chromatogram;
          GetChromatogramData(sample, chromatogram, item.ItemID, signalType);
        }
      }
      GetCompounds(sample);
      sample.Dirty = true;
    }

    /// <summary>
    /// Follows first-child links inside the given list to the end of the chain and returns that
    /// item, or the item itself when it has no child in the list. Example: A with children A1 then
    /// A2 in list order, where A1 has child A1a, returns A1a; A2 is never visited.
    /// </summary>
    private IDataItem LastChild(List<IDataItem> items, IDataItem item)
    {
      var child = items.FirstOrDefault(t => t.ParentID == item.ItemID);
      return child != null ? LastChild(items, child) : item;
    }

    /// <summary>
    /// Creates a new signal of the given type for the sample and copies Limits.Count points, each a
    /// retention time and response read with GetPoint, into its chromatogram. The signal is stored
    /// under its type, replacing any earlier signal of that type, and peaks are then read from the
    /// same host chromatogram.
    /// </summary>
    private void GetChromatogramData(Sample sample, Chromatogram chromatogram, int itemId, SignalType signalType)
    {
      var signal = new Signal(sample, signalType);
      signal.Chromatogram.ItemId = itemId;
      for (var i = 0; i < chromatogram.XYStore.Limits.Count; i++)
      {
        var p = new ChromPoint();
        chromatogram.XYStore.GetPoint(i, out p.Rt, out p.Rs);
        signal.Chromatogram.Add(p);
      }
      sample.Signals[signalType] = signal;
      GetPeaks(signal, chromatogram);
    }

    /// <summary>
    /// Adds one Compound for each host compound of the sample that has a retention time. When a
    /// peak limit is enabled only the largest are kept, and each kept compound then gets its
    /// spectrum and hits.
    /// </summary>
    private void GetCompounds(Sample sample)
    {
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Compound);
      Query.AddCondition( DataItemXMLAttrs.DataSourceID, CompareOptions.Equal, sample.DataSourceId);
      foreach (var item in ExecuteQuery())
      {
        var cpd = item.DataObj as ICompound;
        if (cpd != null && cpd.ValuedAttributes.Contains( ResultAttribute.RetentionTime))
        {
          var compound = new Compound()
          {
            CompoundSourceType = CompoundSourceType.Compound,
            SourceId = item.DataSourceID,
            ItemId = item.ItemID,
            Height = cpd.Height,
            Area = cpd.Area,
            Width = cpd.Width,
            RetentionTime= cpd.RetentionTime,
            StartX = cpd.StartTime,
            EndX = cpd.EndTime,
            Signal = null,
            Sample = sample
          };
          sample.Compounds.Add(compound);
        }
      }
      // Sorted ascending by area, so trimming from the front drops the smallest. Example: 10
      // compounds with PeakLimit 4 remove the first 6 and keep the 4 largest, still in ascending
      // order.
      sample.Compounds.Sort((l, r) => Math.Sign(l.Area - r.Area));
      if (AppSettings.Default.PeakLimitEnabled)
      {
        if (sample.Compounds.Count > AppSettings.Default.PeakLimit)
        {
          sample.Compounds.RemoveRange(0, sample.Compounds.Count - AppSettings.Default.PeakLimit);
        }
      }
      // Spectra and hits are fetched only after trimming, so dropped compounds cost no host
      // queries.
      sample.Compounds.ForEach(c =>
                                 {
                                   GetSpectrum(c);
                                   GetHitInfo(c);
                                 });
    }

    /// <summary>
    /// Turns each ChromPeak of an MS chromatogram into a Compound on the signal. Only the Peak
    /// signal is area-sorted and limited; every signal except AllPeak gets spectra and hits; and
    /// every signal ends sorted by retention time. The method returns without adding anything when
    /// the peak list is missing or the chromatogram is not MassSpec.
    /// </summary>
    private void GetPeaks(Signal signal, Chromatogram chromatogram)
    {
      if (chromatogram?.PeakList?.Peaks == null)
      {
        return;
      }

      if (chromatogram.Description.ChromType != ChromType.MassSpec)
      {
        return;
      }
      foreach (var p in chromatogram.PeakList)
      {
        var peak = p as ChromPeak;
        if (peak != null)
        {
          // Values come from the lightweight peak made from the host peak. The host peak itself is
          // kept as MhPeak, and its ID as PeakId, which spectrum lookups later match against
          // ParentPeakID.
          var lwPeak = peak.MakeLwPeak();
          // ChromId is the signal chromatogram's item id; GetSpectrumByPeak and GetHitInfoByPeak
          // match it against ParentChromID.
          var compound = new Compound()
          {
            Sample = signal.Sample,
            MhPeak = p,
            CompoundSourceType = CompoundSourceType.Peak,
            SourceId = signal.Sample.DataSourceId,
            ChromId = signal.Chromatogram.ItemId,
            PeakId = p.ID,
            Area = lwPeak.Area,
            Width = lwPeak.Fwhm,
            Height = lwPeak.Height,
            RetentionTime = lwPeak.CenterX,
            StartX = lwPeak.StartX,
            StartY = lwPeak.StartY,
            StartBlY = lwPeak.BaseStartY,
            EndX = lwPeak.EndX,
            EndY = lwPeak.EndY,
            EndBlY = lwPeak.BaseEndY,
            Signal = signal
          };
          signal.Add(compound);
        }
      }
      // Only the Peak signal is limited: after SortOnArea, Count minus PeakLimit entries are
      // removed from the front. Example: 50 peaks with limit 30 remove 20. Hump and AllPeak keep
      // every peak.
      if (signal.Type == SignalType.Peak)
      {
        signal.SortOnArea();
        if (AppSettings.Default.PeakLimitEnabled)
        {
          if (signal.Count > AppSettings.Default.PeakLimit)
          {
            signal.RemoveRange(0, signal.Count - AppSettings.Default.PeakLimit);
          }
        }
      }
      // AllPeak compounds get no spectrum and no hits, so no spectrum or hit queries are made for
      // them.
      if (signal.Type != SignalType.AllPeak)
      {
        signal.ForEach(c =>
                         {
                           GetSpectrum(c);
                           GetHitInfo(c);
                         });
      }
      // The final order is by retention time, whatever sort was used for trimming.
      signal.SortOnRetentionTime();
    }

    /// <summary>
    /// Finds the spectrum of a compound and stores its item id and a processed copy of its peak
    /// list. Peak compounds match on data source, parent peak and parent chromatogram; found
    /// compounds match on the spectrum's parent item. Only the first match is used, and with none,
    /// SpecId and Spectrum stay unchanged.
    /// </summary>
    private void GetSpectrum(Compound compound)
    {
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Spectrum);
      switch (compound.CompoundSourceType)
      {
        case CompoundSourceType.Peak:
          Query.AddCondition( DataItemXMLAttrs.DataSourceID, CompareOptions.Equal, compound.SourceId);
          Query.AddCondition( DataItemXMLAttrs.ParentPeakID, CompareOptions.Equal, compound.PeakId);
          Query.AddCondition( DataItemXMLAttrs.ParentChromID, CompareOptions.Equal, compound.Signal.Chromatogram.ItemId);
          break;
        case CompoundSourceType.Compound:
          Query.AddCondition( DataItemXMLAttrs.ParentItemID, CompareOptions.Equal, compound.ItemId);
          break;
      }
      var item = ExecuteQuery().FirstOrDefault();
      if (item == null)
      {
        return;
      }
      compound.SpecId = item.ItemID;
      // The direct cast expects a spectrum item's data object to be QualFXData and throws
      // otherwise.
      var qualitativeFxData = (QualFXData)item.DataObj;
      var spectrum = new NxySpectrum();
      // Each peak contributes its center x and height. Duplicates are removed before normalizing,
      // and Threshold runs last, so its argument applies to normalized values.
      foreach (var p in qualitativeFxData.PeakList)
      {
        spectrum.AddPoint(p.CenterX, p.Height);
      }
      spectrum.RemoveSmallerNDuplicates();
      spectrum.Normalize(1000);
      spectrum.Threshold(5);
      compound.Spectrum = spectrum;
    }

    /// <summary>
    /// Builds hits from one host result list. Library search hits become Hits carrying whichever
    /// attributes are present, and manual identifications flagged Best become Hits marked manual.
    /// The combined result's best-hit flag selects which of the hits added so far becomes
    /// compound.Hit. The list is finally sorted by match score, highest first.
    /// </summary>
    private void GetHitInfo(Compound compound, IResultList resultList)
    {
      var spectralLibrarySearchResult = resultList.ResultOfType(typeof(SpectralLibrarySearchResult)) as SpectralLibrarySearchResult;
      if (spectralLibrarySearchResult != null)
      {
        foreach (var hit in spectralLibrarySearchResult)
        {
          var libraryHit = new Hit(compound);
          IResultAttributes ra = (IResultAttributes)hit;
          libraryHit.ItemId = (int)hit.ID;
          if (ra.HasValue( ResultAttribute.CasID))
          {
            // A CAS id of "0-00-0" is stored as null, the same rule applied to manual hits below.
            libraryHit.Cas = "0-00-0".Equals(hit.CasId) ? null : hit.CasId;
          }
          if (ra.HasValue( ResultAttribute.Name))
          {
            libraryHit.Name = hit.CompoundName;
          }
          if (ra.HasValue( ResultAttribute.Formula))
          {
            libraryHit.Formula = hit.Formula;
          }
          if (ra.HasValue( ResultAttribute.MolecularWeight))
          {
            libraryHit.MolWeight = hit.MolecularWeight;
          }
          if (ra.HasValue( ResultAttribute.LibraryPath))
          {
            // Strips two extensions from the file name. Example: a path ending in "name.a.b" gives
            // "name", and "name.b" also gives "name".
            libraryHit.Library = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(hit.LibraryPath));
          }
          if (ra.HasValue( ResultAttribute.MatchFactor))
          {
            libraryHit.MatchScore = hit.MatchFactor;
          }
          // When a retention index is present, the value stored is the hit's RetentionTime, and
          // only if it exceeds 2; otherwise RetentionIndex keeps its default.
          if (ra.HasValue( ResultAttribute.RetentionIndex))
          {
            if (hit.RetentionTime > 2)
            {
              libraryHit.RetentionIndex = hit.RetentionTime;
            }
          }
          compound.HitList?.Add(libraryHit);
        }
      }
      var manualIdResultPlus = resultList.ResultOfType(typeof(ManualIdResultPlus)) as ManualIdResultPlus;
      if (manualIdResultPlus != null)
      {
        // Only entries flagged Best are added; all others are skipped.
        var hits = manualIdResultPlus.ToList();
        for (var i = 0; i < hits.Count; i++)
        {
          var manualIdHit = hits[i];
          if (!manualIdHit.Best)
          {
            continue;
          }
          var manualHit = new Hit(compound)
          {
            ItemId = (int)manualIdHit.ID,
            Name = manualIdHit.CompoundName,
            Cas = "0-00-0".Equals(manualIdHit.CasId) ? null : manualIdHit.CasId,
            ManualIdentification = true
          };
          compound.HitList?.Add(manualHit);
        }
      }
      var combinedIdResultsPlus = resultList.ResultOfType(typeof(CombinedIDResultsPlus)) as CombinedIDResultsPlus;
      if (combinedIdResultsPlus != null)
      {
        // The index i of the first result flagged BestHit picks the entry at the same position in
        // HitList. At this point HitList holds library hits and then manual hits, in insertion
        // order. If i is past the end of HitList, the loop goes on to later results.
        var results = combinedIdResultsPlus.ToList();
        for (var i = 0; i < results.Count; i++)
        {
          var identificationResults = results[i];
          var hit = new Hit(compound);
          IResultAttributes ra = identificationResults;
          hit.ItemId = (int)identificationResults.ID;
          if (ra.HasValue( ResultAttribute.BestHit) && (bool) ra.Value( ResultAttribute.BestHit))
          {
            if (compound.HitList != null && i < compound.HitList.Count)
            {
              compound.Hit = (Hit)compound.HitList[i].Clone();
              break;
            }
          }
        }
      }
      // The sort must stay after the best-hit choice, which depends on insertion order. Hits are
      // sorted by descending MatchScore, with NaN counted as 100. Example: scores 80, NaN, 95 end
      // as NaN, 95, 80.
      compound.HitList?.Sort((h1, h2) => -Math.Sign((double.IsNaN(h1.MatchScore)? 100 : h1.MatchScore) - (double.IsNaN(h2.MatchScore)? 100 : h2.MatchScore)));
    }

    /// <summary>
    /// Makes the given hit the host's best identification for the compound, then reloads the
    /// compound's hits from the host. Peak compounds act on their spectrum item and found compounds
    /// on their own item. When a peak has no spectrum, the sample is only flagged Modified and the
    /// hits are left as they were. A null hit passes -1 as the hit id.
    /// </summary>
    public void SetBest(Compound compound, Hit hit)
    {
      int dataItemId;
      if (compound.CompoundSourceType == CompoundSourceType.Peak)
      {
        var spectrumItem = GetSpectrumByPeak(compound);
        if (spectrumItem == null)
        {
          compound.Signal.Sample.Modified = true; 
          return;
        }
        dataItemId = spectrumItem.ItemID;
      }
      else
      {
        dataItemId = compound.ItemId;
      }
      if (hit == null)
      {
        CmdChangeCombinedResultBestHit(dataItemId, -1, true);
        return;
      }
      if (hit.ManualIdentification)
      {
        var psetManualId = new PSetManualIDResult
        {
          CasId = hit.Cas,
          CompoundName = hit.Name
        };
        // The item is highlighted first, then manually identified with the hit's name and CAS.
        CmdHighlightDataItem(dataItemId, true);
        CmdManuallyIdentify(psetManualId, dataItemId);
      }
      else
      {
        CmdChangeCombinedResultBestHit(dataItemId, hit.ItemId, true);
      }
      // Clearing comes first because GetHitInfo only adds; without it the reloaded hits would be
      // appended to the old ones.
      compound.HitList.Clear();
      GetHitInfo(compound);
    }

    /// <summary>
    /// Returns the spectrum item of a peak compound, matched on data source, parent peak and parent
    /// chromatogram, or null when nothing matches. Unlike GetSpectrum it matches on
    /// compound.ChromId, which GetPeaks set to the signal chromatogram's item id.
    /// </summary>
    private IDataItem GetSpectrumByPeak(Compound compound)
    {
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Spectrum);
      Query.AddCondition( DataItemXMLAttrs.DataSourceID, CompareOptions.Equal, compound.SourceId);
      Query.AddCondition( DataItemXMLAttrs.ParentPeakID, CompareOptions.Equal, compound.PeakId);
      Query.AddCondition( DataItemXMLAttrs.ParentChromID, CompareOptions.Equal, compound.ChromId);
      var items = ExecuteQuery();
      // Prefers the first spectrum carrying an identification result and otherwise falls back to
      // the first one. SpecId is set to the returned item.
      foreach (var item in items)
      {
        compound.SpecId = item.ItemID;
        var fx = item.DataObj as QualFXData;
        if (fx != null)
        {
          if (fx.ResultList.Any( result => result.ContainIDResult()))
          {
            return item;
          }
        }
      }
      // When no spectrum carries an ID result, SpecId is reset to the first item rather than left
      // at the last item the loop visited.
      if (items.Length != 0)
      {
        compound.SpecId = items[0].ItemID;
      }
      return items.FirstOrDefault();
    }

    /// <summary>
    /// Reloads hits from the host source that matches how the compound was created; other source
    /// types add nothing.
    /// </summary>
    private void GetHitInfo(Compound compound)
    {
      switch (compound.CompoundSourceType)
      {
        case CompoundSourceType.Compound:
          GetHitInfoByCompound(compound);
          break;
        case CompoundSourceType.Peak:
          GetHitInfoByPeak(compound);
          break;
      }
    }

    /// <summary>
    /// Looks up the compound item by data source and item id and reads hits from items that have a
    /// retention time. It stops at the first item that yields any hit; later items are tried only
    /// while HitList stays empty.
    /// </summary>
    private void GetHitInfoByCompound(Compound compound)
    {
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Compound);
      Query.AddCondition( DataItemXMLAttrs.DataSourceID, CompareOptions.Equal, compound.SourceId);
      Query.AddCondition( DataItemXMLAttrs.ItemID, CompareOptions.Equal, compound.ItemId);
      var items = ExecuteQuery();
      foreach (var item in items)
      {
        var cpd = item.DataObj as ICompound;
        if (cpd != null && cpd.ValuedAttributes.Contains( ResultAttribute.RetentionTime))
        {
          GetHitInfo(compound, cpd.ResultList);
          if (compound.HitList.Count > 0)
          {
            break;
          }
        }
      }
    }

    /// <summary>
    /// Reads hits from the peak's spectra in query order and stops at the first spectrum that
    /// yields at least one hit.
    /// </summary>
    private void GetHitInfoByPeak(Compound compound)
    {
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Spectrum);
      Query.AddCondition( DataItemXMLAttrs.DataSourceID, CompareOptions.Equal, compound.SourceId);
      Query.AddCondition( DataItemXMLAttrs.ParentPeakID, CompareOptions.Equal, compound.PeakId);
      Query.AddCondition( DataItemXMLAttrs.ParentChromID, CompareOptions.Equal, compound.ChromId);
      var items = ExecuteQuery();
      foreach (var item in items)
      {
        var fx = item.DataObj as QualFXData;
        if (fx != null)
        {
          GetHitInfo(compound, fx.ResultList);
          if (compound.HitList.Count > 0)
          {
            break;
          }
        }
      }
    }

    /// <summary>
    /// Adds the ancestors of an item to the list, walking parent links up to and including the
    /// root; the start item itself is not added. Ancestors of the same item type as the start item,
    /// and ids already in the list, are skipped, but the walk continues past them and stops early
    /// if a parent cannot be found. Example: chromatogram X under chromatogram P under file F under
    /// root adds F and the root, skipping P.
    /// </summary>
    private void AddParents(ICollection<int> list, int id)
    {
      var startItem = m_appManager.DataHeirarchy.GetDataItem(id);
      var item = startItem;
      while (item != null && item.ItemID != DataHierarchy.RootItemId)
      {
        item = m_appManager.DataHeirarchy.GetDataItem(item.ParentID);
        if (item == null)
        {
          break;
        }
        if (item.ItemType == startItem.ItemType)
        {
          continue;
        }
        if (list.Contains(item.ItemID))
        {
          continue;
        }
        list.Add(item.ItemID);
      }
    }

    /// <summary>
    /// Symmetric difference: the ids found in exactly one of the two collections, without
    /// duplicates. Example: {1,2,3} and {2,3,4} give [1,4]. Callers pass each of these ids to
    /// CmdMarkDataItem.
    /// </summary>
    private static ICollection<int> Difference(ICollection<int> collection1, ICollection<int> collection2)
    {
      return collection1.Where(s => !collection2.Contains(s)).Union(collection2.Where(s1 => !collection1.Contains(s1))).ToList();
    }

    /// <summary>
    /// Ids of every check-marked data item of any type; each read runs a new query and replaces the
    /// shared Query's conditions.
    /// </summary>
    private ICollection<int> CheckedItems
    {
      get
      {
        Query.ClearConditions();
        Query.OrConditions = false;
        Query.AddCondition(DataItemXMLAttrs.CheckMarkState, CompareOptions.Equal, CheckMarkStatus.CheckMarked);
        return ExecuteQuery().Select(i => i.ItemID).ToList();
      }
    }

    /// <summary>
    /// Ids of check-marked acquisition chromatograms only.
    /// </summary>
    private ICollection<int> CheckedChroms()
    {
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Chromatogram);
      Query.AddCondition( DataItemXMLAttrs.ItemGroup, CompareOptions.Equal, ItemGroup.AcqData);
      Query.AddCondition( DataItemXMLAttrs.CheckMarkState, CompareOptions.Equal, CheckMarkStatus.CheckMarked);
      return ExecuteQuery().Select(i => i.ItemID).ToList();
    }

    /// <summary>
    /// Points the host at a compound. It calls CmdMarkDataItem on every id that differs between a
    /// computed keep set and the items checked at entry, then highlights the compound's items.
    /// Checked acquisition chromatograms are always part of the keep set. A null compound does
    /// nothing.
    /// </summary>
    public void NavigateInMassHunter(Compound compound)
    {
      if (compound == null)
      {
        return;
      }
      switch (compound.CompoundSourceType)
      {
        case CompoundSourceType.Compound:
        {
          // CheckedItems is read before any mark changes, so the difference is taken against the
          // check state at entry.
          var checkedItems = CheckedItems;
          var checkedChrom = CheckedChroms();
          var keep = new List<int>(checkedChrom);
          keep.Add(compound.ItemId);
          // When the compound's Parent is a peak, the parent's spectrum and chromatogram and their
          // ancestors are kept. They are highlighted later: chromatogram first, then spectrum,
          // then the compound.
          if (compound.Parent != null)
          {
            if (compound.Parent.PeakType == PeakType.Peak)
            {
              keep.Add(compound.Parent.SpecId);
              keep.Add(compound.Parent.ChromId);
              AddParents(keep, compound.Parent.SpecId);
              AddParents(keep, compound.Parent.ChromId);
            }
          }
          // Ancestors are added only for checked chromatograms of the compound's own data source;
          // checked chromatograms of other sources stay in keep, but without their ancestors.
          foreach (var ci in checkedChrom)
          {
            if (m_appManager.DataHeirarchy.GetDataItem(ci).DataSourceID != compound.SourceId)
            {
              continue;
            }
            AddParents(keep, ci);
          }
          AddParents(keep, compound.ItemId);
          // The compound's direct children are kept as well.
          keep.AddRange(m_appManager.DataHeirarchy.GetChildDataItems( compound.ItemId, null).Select(i => i.ItemID));
          // An exception while marking or highlighting is logged and ends the navigation for this
          // compound.
          try
          {
            Difference(keep, checkedItems).ForEach(CmdMarkDataItem);
            if (compound.Parent != null)
            {
              if (compound.Parent.PeakType == PeakType.Peak)
              {
                CmdHighlightDataItem(compound.Parent.ChromId, true);
                CmdHighlightDataItem(compound.Parent.SpecId, true);
              }
            }
            CmdHighlightDataItem(compound.ItemId, true);
          }
          catch (Exception exception)
          {
            Logging.Error("CmdHighlightDataItem " + exception.Message);
          }
        }
          break;
        case CompoundSourceType.Peak:
        {
          // Peak case: keep holds the checked chromatograms plus the peak's chromatogram and
          // spectrum with their ancestors. Unlike the compound case, marking and the spectrum
          // highlight run outside the try, so only the peak highlight is guarded.
          var checkedItems = CheckedItems;
          var keep = new List<int>(CheckedChroms());
          keep.Add(compound.ChromId);
          keep.Add(compound.SpecId);
          AddParents(keep, compound.ChromId);
          AddParents(keep, compound.SpecId);
          Difference(keep, checkedItems).ForEach(CmdMarkDataItem);
          CmdHighlightDataItem(compound.SpecId, true);
          // Sets the peak with PeakId to highlighted inside the chromatogram ChromId; the
          // ActionItemCollection goes in as the pass-through tag.
          var stateChangeParam = new ItemStateChangeParam();
          stateChangeParam.arrItemStateChange = new[] {new ItemStateChange {itemId = compound.PeakId, newState = true}};
          var at = new ActionItemCollection(false);
          try
          {
            CmdChangeHighlightPeaks(compound.ChromId, stateChangeParam, at);
          }
          catch (Exception exception)
          {
            Logging.Error("CmdChangeHighlightPeaks " + exception.Message);
          }
        }
          break;
      }
    }

    /// <summary>
    /// Reloads all samples from the host. It saves and drops the current samples, logs the
    /// hierarchy, and builds a Sample for each MS data file whose path is a directory. It then
    /// correlates compounds across samples, sorts them and refreshes the window. _mainForm is used
    /// unconditionally, so the window must already exist, as it does when the timer calls this
    /// after ShowWindow.
    /// </summary>
    public void GetData()
    {
      Data.SaveModifiedSamples();
      Data.Samples.Clear();
      // The retention index calibration is rebuilt from the fetched samples on its next use.
      Data.RiCal = null;
      WriteHierarchyToLog();
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.MSDataFile);
      var items = ExecuteQuery();
      if (items.Length != 0)
      {
        // The progress bar is set up for twice the file count, and this loop reports one step per
        // file.
        _mainForm.ProgressInit(items.Length * 2);
        foreach (var item in items)
        {
          _mainForm.Progress();
          var s = GetSample(item.ItemID);
          if (s != null)
          {
            Data.Samples.Add(s);
            s.Dirty = true;
          }
        }
        Data.CorrelateCompounds();
        // Sorted by SampleType, compared by the enums' underlying values, and within one type by
        // acquisition time, oldest first. Example: two samples of the same type acquired at 10:00
        // and 09:00 end with 09:00 first.
        Data.Samples.Sort((s1, s2) =>
                               {
                                 var ct = s1.SampleType - s2.SampleType;
                                 return ct == 0? Math.Sign((s1.AcqDateTime - s2.AcqDateTime).TotalSeconds) : ct;
                               });
      }
      _mainForm.UpdateGridsWithData();
      _mainForm.Activate();
    }

    /// <summary>
    /// Returns null when the host's path for the data source is not an existing directory;
    /// otherwise reads the sample's information and loads its signals and compounds.
    /// </summary>
    private Sample GetSample(int dataSourceId)
    {
      var path = GetFilePath(dataSourceId);
      if (!Directory.Exists(path))
      {
        return null;
      }
      var s = new Sample(path, dataSourceId);
      s.ReadSampleInformation();
      GetSampleData(s);
      return s;
    }


    /// <summary>
    /// Replaces a manual best hit with the first non-manual hit in the compound's list. After
    /// GetHitInfo's sort, that is the highest-scoring library hit, with NaN counted as 100. With no
    /// such hit SetBest receives null. compound.Hit must be set; when it is not manual, nothing
    /// changes.
    /// </summary>
    public void ResetManualIdentification(Compound compound)
    {
      if (!compound.Hit.ManualIdentification)
      {
        return;
      }
      var item = compound.HitList.FirstOrDefault(h => !h.ManualIdentification);
      SetBest(compound, item);
      // Hits are reloaded here even when SetBest returned early without reloading.
      compound.HitList.Clear();
      GetHitInfo(compound);
    }

    /// <summary>
    /// Returns the sample's acquisition MS chromatograms, selected exactly as in GetSampleData.
    /// </summary>
    public List<IDataItem> GetTics(Sample sample)
    {
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Chromatogram);
      Query.AddCondition( DataItemXMLAttrs.DataSourceID, CompareOptions.Equal, sample.DataSourceId);
      Query.AddCondition( DataItemXMLAttrs.ItemGroup, CompareOptions.Equal, ItemGroup.AcqData);
      return ExecuteQuery().Where(c => ((Chromatogram) c.DataObj).Description.ChromType == ChromType.MassSpec).ToList();
    }

    /// <summary>
    /// Extracts MS chromatograms until the sample has as many top-level ones as its type needs: one
    /// for Blank, Cal, Qc and RiCal, three for Sample, and none for any other type. Top-level means
    /// sharing the lowest ParentID, as in GetSampleData, whose three-signal branch the Sample count
    /// matches. Example: a Sample with one top-level chromatogram triggers two extractions.
    /// </summary>
    public void ExtractTicsIfRequired(Sample sample)
    {
      var chromatograms = GetTics(sample);
      var topLevelCount = 0;
      if (chromatograms.Any())
      {
        var lowestParent = chromatograms.OrderBy(t => t.ParentID).First().ParentID;
        topLevelCount = chromatograms.Where(t => t.ParentID == lowestParent).ToList().Count;
      }
      var requiredCount = 0;
      switch (sample.SampleType)
      {
        case SampleType.Blank:
          requiredCount = 1;
          break;
        case SampleType.Cal:
          requiredCount = 1;
          break;
        case SampleType.Qc:
          requiredCount = 1;
          break;
        case SampleType.RiCal:
          requiredCount = 1;
          break;
        case SampleType.Sample:
          requiredCount = 3;
          break;
      }

      for (var i = topLevelCount; i < requiredCount; i++)
      {
        var psetExtractChrom = new PSetExtractChrom
        {
          ChromatogramType = ChromType.MassSpec
        };
        // Each pass extracts for this sample only, with default settings apart from the MassSpec
        // type; the count is not queried again between passes.
        CmdExtractChromatogram(new[] {sample.DataSourceId}, psetExtractChrom);
      }
    }

    /// <summary>
    /// Integrates one signal without extracting peak spectra and without a library search.
    /// </summary>
    public void IntegrateSignal(Sample sample, SignalType signalType, SignalMethod method)
    {
      IntegrateSignalIncludeSpectraSearch(sample, signalType, method, false);
    }

    /// <summary>
    /// Integrates one signal of the sample in the host. For the Peak signal with search enabled, it
    /// then runs a library search on that signal's peak spectra. It does nothing when the sample
    /// has no signal of that type. The method folder is opened only when it exists, and a null
    /// method or path skips that step.
    /// </summary>
    public void IntegrateSignalIncludeSpectraSearch(Sample sample, SignalType signalType, SignalMethod method, bool includeSpectraSearch = true)
    {
      var signal = sample.Signals[signalType];
      if (signal == null)
      {
        return;
      }
      if (Directory.Exists(method?.Method))
      {
        CmdOpenDAMethod(method.Method);
      }
      SetMsIntegrationThreshold(sample, signalType, method);
      // The chromatogram is highlighted just before the integrate-selected command. Peak spectra
      // are requested only for Peak with search, the only case that searches spectra below.
      CmdHighlightDataItem(signal.Chromatogram.ItemId, true);
      CmdIntegrateSelectedChromatograms(signalType == SignalType.Peak && includeSpectraSearch);
      if (includeSpectraSearch)
      {
        if (signalType == SignalType.Peak)
        {
          Query.ClearConditions();
          Query.AddCondition( DataItemXMLAttrs.ItemGroup, CompareOptions.Equal, ItemGroup.Settings);
          Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Method);
          var settingsEditorItem =
            ExecuteQuery().Select(i => i.DataObj as SettingsEditorItem).FirstOrDefault(i => i.SettingsEditorKey == "LibrarySearch");
          Logging.Info($"{settingsEditorItem}");
          if (settingsEditorItem == null)
          {
            MessageBox.Show(MainForm.Instance, "Please correct MassHunter 'User Interface Configuration' to enable 'GCMS Library Searching'", MainForm.Instance.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }

          // Edits the host's current LibrarySearch settings in place. The RI calibration file is
          // always set, and RT matching is on only when a valid calibration is loaded and the
          // sample is neither Qc nor RiCal.
          var psetLibrarySearch = settingsEditorItem["LibrarySearch"].CurrentPSet as PSetLibrarySearch;
          psetLibrarySearch.RTCalibrationFile = AppSettings.Default.RiCalFile;
          psetLibrarySearch.UseRTMatch = Data.RiCal != null && Data.RiCal.Valid && sample.SampleType != SampleType.Qc && sample.SampleType != SampleType.RiCal;
          Query.ClearConditions();
          Query.OrConditions = false;
          Query.AddCondition( DataItemXMLAttrs.DataSourceID, CompareOptions.Equal, sample.DataSourceId);
          Query.AddCondition( DataItemXMLAttrs.ParentChromID, CompareOptions.Equal, signal.Chromatogram.ItemId);
          Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Spectrum);

          // HighlightItems calls CmdMarkDataItem on every checked item and highlights the spectra
          // of this chromatogram; the search runs only when such spectra were found.
          var items = ExecuteQuery();
          HighlightItems(items.Select(i => i.ItemID).ToList());
          if (items.Length != 0)
          {
            CmdLibaraySearchSpectrum();
          }
        }
      }
    }

    /// <summary>
    /// Chooses the MS integration area threshold and writes it into the host's IntegrationMS
    /// settings. The starting value is the method's threshold, or 0 with no method, and a finite
    /// AreaThreshold of a Sample overrides it for the Peak signal. Example: method 5000 and sample
    /// 12000 give 12000 for Peak and 5000 for Hump; a NaN sample threshold leaves 5000. A
    /// non-finite final value writes nothing.
    /// </summary>
    private void SetMsIntegrationThreshold(Sample sample, SignalType signalType, SignalMethod method)
    {
      var threshold = method?.Threshold ?? 0;
      if (sample.SampleType == SampleType.Sample && signalType == SignalType.Peak)
      {
        if (!double.IsInfinity(sample.AreaThreshold) && !double.IsNaN(sample.AreaThreshold))
        {
          threshold = sample.AreaThreshold;
        }
      }
      if (!double.IsInfinity(threshold) && !double.IsNaN(threshold))
      {
        Query.ClearConditions();
        Query.AddCondition( DataItemXMLAttrs.ItemGroup, CompareOptions.Equal, ItemGroup.Settings);
        Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Method);
        var settingsEditorItem =
          ExecuteQuery().Select(i => i.DataObj as SettingsEditorItem).FirstOrDefault(i => i.SettingsEditorKey == "IntegrationMS");
        Logging.Info($"{settingsEditorItem}");
        // Without the IntegrationMS settings editor the message is shown and the integration runs
        // with the host's current threshold.
        if (settingsEditorItem == null)
        {
          MessageBox.Show(MainForm.Instance, "Please correct MassHunter 'User Interface Configuration' to enable 'IntegrationMS'", MainForm.Instance.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        var chromPeakFilter = settingsEditorItem["ChromPeakFilters"].CurrentPSet as PSetChromPeakFilter;
        chromPeakFilter.PeakAreaAbsThreshold = threshold;
      }
    }

    /// <summary>
    /// Makes the same choice as SetMsIntegrationThreshold for the deconvolution area filter and
    /// writes it to AbsoluteArea. Here the sample override applies to any Sample, with no signal
    /// type involved. method must not be null, because its Threshold is read directly.
    /// </summary>
    private void SetDeconvolutionThreshold(Sample sample, SignalMethod method)
    {
      var threshold = method.Threshold;
      if (sample.SampleType == SampleType.Sample)
      {
        if (!double.IsInfinity(sample.AreaThreshold) && !double.IsNaN(sample.AreaThreshold))
        {
          threshold = sample.AreaThreshold;
        }
      }
      if (!double.IsInfinity(threshold) && !double.IsNaN(threshold))
      {
        Query.ClearConditions();
        Query.AddCondition( DataItemXMLAttrs.ItemGroup, CompareOptions.Equal, ItemGroup.Settings);
        Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Method);
        var settingsEditorItem =
          ExecuteQuery().Select(i => i.DataObj as SettingsEditorItem).FirstOrDefault(i => i.SettingsEditorKey == "FindCompoundsChromDeconvolution");
        Logging.Info($"{settingsEditorItem}");
        if (settingsEditorItem == null)
        {
          MessageBox.Show(MainForm.Instance, "Please correct MassHunter 'User Interface Configuration' to enable 'Find By Chromatographic Deconvolution'", MainForm.Instance.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        var filter = settingsEditorItem["ChromDeconvFilter"].CurrentPSet as PSetChromDeconvolutionCompound;
        filter.AbsoluteArea = threshold;
      }
    }

    /// <summary>
    /// Finds compounds in one sample by chromatographic deconvolution, using the method's folder
    /// and threshold. It then configures and runs a library search on all compounds of that sample.
    /// method must not be null.
    /// </summary>
    public void DeconvoluteCompounds(Sample sample, SignalMethod method)
    {
      if (Directory.Exists(method.Method))
      {
        CmdOpenDAMethod(method.Method);
      }
      SetDeconvolutionThreshold(sample, method);
      CmdFindCompounds(AppOperations.FindCompoundsChromDeconv, new[] {sample.DataSourceId});
      Query.ClearConditions();
      Query.AddCondition( DataItemXMLAttrs.ItemGroup, CompareOptions.Equal, ItemGroup.Settings);
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Method);
      var settingsEditorItem =
        ExecuteQuery().Select(i => i.DataObj as SettingsEditorItem).FirstOrDefault(i => i.SettingsEditorKey == "LibrarySearch");
      Logging.Info($"{settingsEditorItem}");
      // Without the LibrarySearch settings editor the search is abandoned after the message; the
      // deconvolution has already run.
      if (settingsEditorItem == null)
      {
        MessageBox.Show(MainForm.Instance, "Please correct MassHunter 'User Interface Configuration' to enable 'GCMS Library Searching'", MainForm.Instance.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // Library search settings are set exactly as in IntegrateSignalIncludeSpectraSearch.
      var psetLibrarySearch = settingsEditorItem["LibrarySearch"].CurrentPSet as PSetLibrarySearch;
      psetLibrarySearch.RTCalibrationFile = AppSettings.Default.RiCalFile;
      psetLibrarySearch.UseRTMatch = Data.RiCal != null && Data.RiCal.Valid && sample.SampleType != SampleType.Qc && sample.SampleType != SampleType.RiCal;
      Query.ClearConditions();
      Query.OrConditions = false;
      Query.AddCondition( DataItemXMLAttrs.DataSourceID, CompareOptions.Equal, sample.DataSourceId);
      Query.AddCondition( DataItemXMLAttrs.ItemType, CompareOptions.Equal, ItemType.Compound);
      var items = ExecuteQuery();
      // Every compound item of the sample is highlighted and searched, not only those found by
      // this run.
      HighlightItems(items.Select(i => i.ItemID).ToList());
      if (items.Length != 0)
      {
        CmdLibaraySearchCompound();
      }
    }

    /// <summary>
    /// Highlights several items in one command; passThroughTag is forwarded unchanged.
    /// </summary>
    public void CmdChangeHighlightMultipleItems(ItemStateChangeParam stateChangeParam, object passThroughTag)
    {
      new CmdChangeHighlightMultipleItems(m_appManager, stateChangeParam, passThroughTag).Execute();
    }

    /// <summary>
    /// Calls CmdMarkDataItem on every checked item, since the difference against an empty list is
    /// all of them. It then highlights the first id on its own and all ids in one multi-item
    /// highlight. An empty list skips the single highlight but still sends an empty multi-item
    /// highlight.
    /// </summary>
    public void HighlightItems(List<int> ids)
    {
      var keep = new List<int>();
      Difference(CheckedItems, keep).ForEach(CmdMarkDataItem);
      var arrItemStateChange = new ItemStateChangeParam();
      arrItemStateChange.arrItemStateChange = new ItemStateChange[ids.Count()];

      for (var i = 0; i < ids.Count(); i++)
      {
        var id = ids[i];
        if (i == 0)
        {
          CmdHighlightDataItem(id, true);
        }
        arrItemStateChange.arrItemStateChange[i] = new ItemStateChange {itemId = id, newState = true};
      }

      CmdChangeHighlightMultipleItems(arrItemStateChange, true);
    }

    public void CheckedAndHighlightFirstItems(List<int> ids)
    {
      CheckedAndHighlightItems(ids, true);
    }

    /// <summary>
    /// Starts like HighlightItems, then finds the listed ids with one OR query and asks the host to
    /// check and highlight the found items. The find uses its own builder, separate from the shared
    /// Query.
    /// </summary>
    public void CheckedAndHighlightItems(List<int> ids, bool highlightFirstOnly = false)
    {
      var keep = new List<int>();
      Difference(CheckedItems, keep).ForEach(CmdMarkDataItem);
      var q = new DataItemQueryBuilder();
      q.OrConditions = true;
      var arrItemStateChange = new ItemStateChangeParam();
      arrItemStateChange.arrItemStateChange = new ItemStateChange[ids.Count()];

      for (var i = 0; i < ids.Count(); i++)
      {
        var id = ids[i];
        q.AddCondition( DataItemXMLAttrs.ItemID, CompareOptions.Equal, id);
        if (i == 0)
        {
          CmdHighlightDataItem(id, true);
        }
        arrItemStateChange.arrItemStateChange[i] = new ItemStateChange {itemId = id, newState = true};
      }
      CmdFind(q, FindActions.CheckAndHighlightFoundItem);
      // The multiple-item highlight runs only when highlightFirstOnly is false.
      if (!highlightFirstOnly)
      {
        CmdChangeHighlightMultipleItems(arrItemStateChange, true);
      }
    }

    /// <summary>
    /// Checks and highlights the chromatograms of one signal type across samples, skipping samples
    /// that lack that signal. The id sent is the hierarchy item's own ID, looked up from the stored
    /// chromatogram item id.
    /// </summary>
    public void ShowSignals(List<Sample> samples, SignalType signalType)
    {
      var ids = new List<int>();
      foreach (var sample in samples)
      {
        var signal = sample.Signals[ signalType];
        if (signal == null)
        {
          continue;
        }
        var di = m_appManager.DataHeirarchy.GetDataItem(signal.Chromatogram.ItemId);
        ids.Add(di.ItemID);
      }
      CheckedAndHighlightFirstItems(ids);
    }

    /// <summary>
    /// The base class gets the app manager and parameters; the wrapped environment is kept for
    /// queries, file paths and parameter sets.
    /// </summary>
    public __ScriptProxy(AppManager appMgr, QualScriptParameters qsParams, QualScriptEnvironment scriptEnvironment)
      : base(appMgr, qsParams)
    {
      m_qsParams = qsParams;
      m_appManager = appMgr;
      m_scriptEnvironment = scriptEnvironment;
    }

    /// <summary>
    /// These properties read and write the wrapped environment's values, so a change made through
    /// this proxy is visible there.
    /// </summary>
    public override RangeCollection SelectedRetentionTimes {
      get { return m_scriptEnvironment.SelectedRetentionTimes; } 
      set { m_scriptEnvironment.SelectedRetentionTimes = value; } 
    }

    public override String[] ScriptInputArgs {
      get { return m_scriptEnvironment.ScriptInputArgs; } 
      set { m_scriptEnvironment.ScriptInputArgs = value; } 
    }

    public override int[] SelectedAnalysis {
      get { return m_scriptEnvironment.SelectedAnalysis; }
      set { m_scriptEnvironment.SelectedAnalysis = value; }
    }

    /// <summary>
    /// One builder is shared by every helper here. Each helper clears it before adding conditions,
    /// so a helper's conditions last only until the next helper runs.
    /// </summary>
    public override DataItemQueryBuilder Query {
      get { return m_scriptEnvironment.Query; }
    }

    public override String CurrentMethodPath {
      get { return m_scriptEnvironment.CurrentMethodPath; } 
    }

    public override String CurrentMethodName {
      get { return m_scriptEnvironment.CurrentMethodName; } 
    }

    public override String FactoryMethodFolder {
      get { return m_scriptEnvironment.FactoryMethodFolder; } 
    }

    #endregion

    #region Cmd Methods

    /// <summary>
    /// Each wrapper in this region builds the host command with m_appManager and the given
    /// arguments and runs it at once with Execute. Nothing is returned or caught here, so
    /// exceptions reach the caller.
    /// </summary>
    void CmdAddAnnotation(int dataItemID, IAnnotationList list)
    {
      new CmdAddAnnotation(m_appManager, dataItemID, list).Execute();
    }

    void CmdAddChromDefinitionsToMethod()
    {
      new CmdAddChromDefinitionsToMethod(m_appManager).Execute();
    }

    void CmdAddDeconvolutionMirrorPlot(bool normalize, NormalizationModes normalizeMode)
    {
      new CmdAddDeconvolutionMirrorPlot(m_appManager, normalize, normalizeMode).Execute();
    }

    void CmdAddDeconvolutionMirrorPlotDifference(int childPlotDataItemId)
    {
      new CmdAddDeconvolutionMirrorPlotDifference(m_appManager, childPlotDataItemId).Execute();
    }

    void CmdAnchorSelectedChromatogram()
    {
      new CmdAnchorSelectedChromatogram(m_appManager).Execute();
    }

    void CmdAnchorSelectedSpectrum()
    {
      new CmdAnchorSelectedSpectrum(m_appManager).Execute();
    }

    void CmdApply(IParameterSet[] psetsToApply, QualScriptParameters scriptParams, AppOperations applyOperation)
    {
      new CmdApply(m_appManager, psetsToApply, scriptParams, applyOperation).Execute();
    }

    void CmdApplyDelayTimesToData()
    {
      new CmdApplyDelayTimesToData(m_appManager).Execute();
    }

    void CmdApplyRecalibration(IPSetTofCalibration tofCalibration)
    {
      new CmdApplyRecalibration(m_appManager, tofCalibration).Execute();
    }

    void CmdAssignChargeState()
    {
      new CmdAssignChargeState(m_appManager).Execute();
    }

    void CmdBioMatch(int[] analysisIds)
    {
      new CmdBioMatch(m_appManager, analysisIds).Execute();
    }


    void CmdChangeAnnotation(int dataItemID, IAnnotationList list)
    {
      new CmdChangeAnnotation(m_appManager, dataItemID, list).Execute();
    }

    void CmdChangeAppMode(AppMode appMode, bool Enter)
    {
      new CmdChangeAppMode(m_appManager, appMode, Enter).Execute();
    }

    void CmdChangeBestMatch(int dataItemId, int bioMatchResultId, int bioMatchHitId)
    {
      new CmdChangeBestMatch(m_appManager, dataItemId, bioMatchResultId, bioMatchHitId).Execute();
    }

    void CmdChangeCollisionEnergyLibHit(int dataItemId, int hitId)
    {
      new CmdChangeCollisionEnergyLibHit(m_appManager, dataItemId, hitId).Execute();
    }

    /// <summary>
    /// SetBest calls this with the chosen hit's id, or -1 when no hit is given, and always with
    /// changeBestHit true.
    /// </summary>
    void CmdChangeCombinedResultBestHit(int dataItemId, int hitId, bool changeBestHit)
    {
      new CmdChangeCombinedResultBestHit(m_appManager, dataItemId, hitId, changeBestHit).Execute();
    }

    void CmdChangeDBMatchSelection(int dataItemId, int matchId)
    {
      new CmdChangeDBMatchSelection(m_appManager, dataItemId, matchId).Execute();
    }

    /// <summary>
    /// NavigateInMassHunter calls this to highlight one peak inside its chromatogram container.
    /// </summary>
    public void CmdChangeHighlightPeaks(int containerDataItemId, ItemStateChangeParam stateChangeParam, object passThroughTag)
    {
      new CmdChangeHighlightPeaks(m_appManager, containerDataItemId, stateChangeParam, passThroughTag).Execute();
    }

    void CmdChangeLibrarySearchBestHit(int dataItemId, int hitId)
    {
      new CmdChangeLibrarySearchBestHit(m_appManager, dataItemId, hitId).Execute();
    }

    void CmdChangeMsActualsExtractionMode(MsActualsExtractionMode extractionMode)
    {
      new CmdChangeMsActualsExtractionMode(m_appManager, extractionMode).Execute();
    }

    void CmdChangeNavigationMode(AppNavigationMode appMode)
    {
      new CmdChangeNavigationMode(m_appManager, appMode).Execute();
    }

    void CmdClearAnchor(ItemType forDataType)
    {
      new CmdClearAnchor(m_appManager, forDataType).Execute();
    }

    void CmdClearChromProcessingResults(bool clearPeakSpectra)
    {
      new CmdClearChromProcessingResults(m_appManager, clearPeakSpectra).Execute();
    }

    void CmdClearCpdProcessingResults()
    {
      new CmdClearCpdProcessingResults(m_appManager).Execute();
    }

    void CmdClearFindCompoundResults(int[] analysisIds)
    {
      new CmdClearFindCompoundResults(m_appManager, analysisIds).Execute();
    }

    void CmdClearRecalibrationInAnalysis(int[] analysisIds)
    {
      new CmdClearRecalibrationInAnalysis(m_appManager, analysisIds).Execute();
    }

    void CmdClearResults(int[] analysisIds)
    {
      new CmdClearResults(m_appManager, analysisIds).Execute();
    }

    void CmdClearSpectraProcessingResults()
    {
      new CmdClearSpectraProcessingResults(m_appManager).Execute();
    }

    void CmdCloseAllFiles(int[] analysisIds)
    {
      new CmdCloseAllFiles(m_appManager, analysisIds).Execute();
    }

    void CmdCompareAnalysis(int refAnalysisID, int[] sampleAnalysisIDs)
    {
      new CmdCompareAnalysis(m_appManager, refAnalysisID, sampleAnalysisIDs).Execute();
    }

    void CmdConvertToCentroid()
    {
      new CmdConvertToCentroid(m_appManager).Execute();
    }

    void CmdCopyCompoundChromToUserChrom()
    {
      new CmdCopyCompoundChromToUserChrom(m_appManager).Execute();
    }

    void CmdCopyDeconvolutionSettingsToMethod(int[] analysisIds)
    {
      new CmdCopyDeconvolutionSettingsToMethod(m_appManager, analysisIds).Execute();
    }

    void CmdCopySelectedSpectraToUserSpectra()
    {
      new CmdCopySelectedSpectraToUserSpectra(m_appManager).Execute();
    }

    void CmdCopyViewSpectrumToUserSpectra()
    {
      new CmdCopyViewSpectrumToUserSpectra(m_appManager).Execute();
    }

    void CmdCorrelate(int[] analysisIds)
    {
      new CmdCorrelate(m_appManager, analysisIds).Execute();
    }

    void CmdCorrelateTICPeaks(int[] analysisIds, CpdMiningAlgorithm cpdAlgorithmType)
    {
      new CmdCorrelateTICPeaks(m_appManager, analysisIds, cpdAlgorithmType).Execute();
    }

    void CmdCreateCentroidSubNode()
    {
      new CmdCreateCentroidSubNode(m_appManager).Execute();
    }

    void CmdCreateCompound(int[] spectrumItemIDs, Type algorithmType)
    {
      new CmdCreateCompound(m_appManager, spectrumItemIDs, algorithmType).Execute();
    }

    void CmdDBSearchCompound()
    {
      new CmdDBSearchCompound(m_appManager).Execute();
    }

    void CmdDBSearchSpectrum(double[] massToChange)
    {
      new CmdDBSearchSpectrum(m_appManager, massToChange).Execute();
    }

    void CmdDeleteAllIonsFragmentIon(int dataItemId)
    {
      new CmdDeleteAllIonsFragmentIon(m_appManager, dataItemId).Execute();
    }

    void CmdDeleteChromPeaks()
    {
      new CmdDeleteChromPeaks(m_appManager).Execute();
    }

    void CmdDeleteMFGMassResult(int dataItemId, int[] mzRowId)
    {
      new CmdDeleteMFGMassResult(m_appManager, dataItemId, mzRowId).Execute();
    }

    void CmdDeleteItems(int[] dataItemId)
    {
      new CmdDeleteItems(m_appManager, dataItemId).Execute();
    }

    void CmdDeleteItem(int dataItemId)
    {
      new CmdDeleteItem(m_appManager, dataItemId).Execute();
    }

    void CmdDeleteSelectedItems()
    {
      new CmdDeleteSelectedItems(m_appManager).Execute();
    }

    void CmdDeleteSpectrumIDResults(int dataItemId, int[] hitIds)
    {
      new CmdDeleteSpectrumIDResults(m_appManager, dataItemId, hitIds).Execute();
    }

    void CmdEditDataItem(int dataItemID, object dataObject, EditedItemType editType)
    {
      new CmdEditDataItem(m_appManager, dataItemID, dataObject, editType).Execute();
    }


    void CmdMFGCompound()
    {
      new CmdMFGCompound(m_appManager).Execute();
    }

    void CmdEnterNormalizationMode(NormalizationModes modeToEnter, ItemType forDataType, IRange xRange, SpecType specType)
    {
      new CmdEnterNormalizationMode(m_appManager, modeToEnter, forDataType, xRange, specType).Execute();
    }

    void CmdCpdNormalizationMode(NormalizationModes modeToEnter, int itemid, IRange xRange)
    {
      new CmdCpdNormalizationMode(m_appManager, modeToEnter, itemid, xRange).Execute();

    }

    void CmdExport(int[] analysisIds, bool runInteractive, AppOperations exportOperation)
    {
      new CmdExport(m_appManager, analysisIds, runInteractive, exportOperation).Execute();
    }

    void CmdExtractAllChromatograms(int[] analysisItemIds)
    {
      new CmdExtractAllChromatograms(m_appManager, analysisItemIds).Execute();
    }

    void CmdExtractNonMSSignals(int[] analysisIds, AppOperations extractionType)
    {
      new CmdExtractNonMSSignals(m_appManager, analysisIds, extractionType).Execute();
    }

    /// <summary>
    /// ExtractTicsIfRequired calls this once per missing chromatogram, with a single data source
    /// id.
    /// </summary>
    void CmdExtractChromatogram(int[] analysisItemIds, PSetExtractChrom paramSet)
    {
      new CmdExtractChromatogram(m_appManager, analysisItemIds, paramSet).Execute();
    }

    void CmdExtractChromatogramFromSpectra(PSetExtractChrom paramSet)
    {
      new CmdExtractChromatogramFromSpectra(m_appManager, paramSet).Execute();
    }

    void CmdExtractChromatogramUsingXMLInput(int[] analysisItemIds, String xmlString)
    {
      new CmdExtractChromatogramUsingXMLInput(m_appManager, analysisItemIds, xmlString).Execute();
    }

    void CmdExtractChromPeakSpectra()
    {
      new CmdExtractChromPeakSpectra(m_appManager).Execute();
    }

    void CmdExtractDifferentialCpdResults(CpdDataObjectType extractTypes)
    {
      new CmdExtractDifferentialCpdResults(m_appManager, extractTypes).Execute();
    }

    void CmdExtractMissingCpdObjects()
    {
      new CmdExtractMissingCpdObjects(m_appManager).Execute();
    }

    void CmdExtractMSSpectraFromUVPeak(bool highlightedPeaksOnly)
    {
      new CmdExtractMSSpectraFromUVPeak(m_appManager, highlightedPeaksOnly).Execute();
    }

    void CmdExtractSelectedChromFromFiles(int[] analysisItemIds)
    {
      new CmdExtractSelectedChromFromFiles(m_appManager, analysisItemIds).Execute();
    }

    void CmdExtractSpectrum(RangeCollection paramSet, ExtractedSpectrumDestination destination, int chromatogramId, int[] analysisIds, SpecType specTypeToExtract)
    {
      new CmdExtractSpectrum(m_appManager, paramSet, destination, chromatogramId, analysisIds, specTypeToExtract).Execute();
    }

    /// <summary>
    /// CheckedAndHighlightItems calls this with an OR query over item ids.
    /// </summary>
    public void CmdFind(DataItemQueryBuilder query, FindActions findActions)
    {
      new CmdFind(m_appManager, query, findActions).Execute();
    }

    void CmdFindCompoundsByIntegration(int[] analysisIDs, RangeCollection selectedTimeRanges)
    {
      new CmdFindCompoundsByIntegration(m_appManager, analysisIDs, selectedTimeRanges).Execute();
    }

    void CmdFindPeaksInSpectra()
    {
      new CmdFindPeaksInSpectra(m_appManager).Execute();
    }

    void CmdGenerateReport(ReportStyleType reportType, int[] analysisIds)
    {
      new CmdGenerateReport(m_appManager, reportType, analysisIds).Execute();
    }

    void CmdHighlightLibrarySearchHit(int dataItemId, int hitId)
    {
      new CmdHighlightLibrarySearchHit(m_appManager, dataItemId, hitId).Execute();
    }

    void CmdIdentifyCompounds(QualIdentificationAlgorithms[] IDAlgosToRun, QualIdentifyOptions identifyOptions, bool runMFGAsFallbackTechnique)
    {
      new CmdIdentifyCompounds(m_appManager, IDAlgosToRun, identifyOptions, runMFGAsFallbackTechnique).Execute();
    }

    void CmdInitiateQuant(string methodPath, bool allCompounds, bool removeDuplicates, bool appendToExisting, bool qualifiedOnly)
    {
      new CmdInitiateQuant(m_appManager, methodPath, allCompounds, removeDuplicates, appendToExisting, qualifiedOnly).Execute();
    }

    void CmdInvertDeconvolutionMirrorPlot(int childPlotDataItemId)
    {
      new CmdInvertDeconvolutionMirrorPlot(m_appManager, childPlotDataItemId).Execute();
    }

    /// <summary>
    /// DeconvoluteCompounds calls this after highlighting the sample's compounds.
    /// </summary>
    void CmdLibaraySearchCompound()
    {
      new CmdLibaraySearchCompound(m_appManager).Execute();
    }

    /// <summary>
    /// IntegrateSignalIncludeSpectraSearch calls this after highlighting the signal's spectra.
    /// </summary>
    void CmdLibaraySearchSpectrum()
    {
      new CmdLibaraySearchSpectrum(m_appManager).Execute();
    }

    void CmdLoadCompareResults(string sampleFilePath)
    {
      new CmdLoadCompareResults(m_appManager, sampleFilePath).Execute();
    }


    void CmdManuallyIdentify(IPSetManualIDResult psetManualId, int dataItemId)
    {
      new CmdManuallyIdentify(m_appManager, psetManualId, dataItemId).Execute();

    }


    void CmdMassListResults(int[] analysisIds)
    {
      new CmdMassListResults(m_appManager, analysisIds).Execute();
    }

    void CmdNISTLauncher()
    {
      new CmdNISTLauncher(m_appManager).Execute();
    }

    void CmdOffsetDeconvolutionMirrorPlot(int childPlotDataItemId, bool offset)
    {
      new CmdOffsetDeconvolutionMirrorPlot(m_appManager, childPlotDataItemId, offset).Execute();
    }

    void CmdOpenCefFile(String[] filePaths)
    {
      new CmdOpenCefFile(m_appManager, filePaths).Execute();
    }

    void CmdPasteIefFromClipboard(bool pasteMassSpectra, bool pasteChromatograms)
    {
      new CmdPasteIefFromClipboard(m_appManager, pasteMassSpectra, pasteChromatograms).Execute();
    }

    void CmdRefreshAcqDataFile(int[] analysisIds)
    {
      new CmdRefreshAcqDataFile(m_appManager, analysisIds).Execute();
    }

    void CmdResolvedIsotopeDeconvolute()
    {
      new CmdResolvedIsotopeDeconvolute(m_appManager).Execute();
    }

    void CmdRunScriptAdvanced(bool debug, string language, TextReader scriptCode, QualScriptEnvironment qualEnvironment, System.Reflection.AssemblyName[] additionalReferences)
    {
      new CmdRunScriptAdvanced(m_appManager, debug, language, scriptCode, qualEnvironment, additionalReferences).Execute();
    }

    void CmdSaveCompareResults(int[] sampleAnalysisIds)
    {
      new CmdSaveCompareResults(m_appManager, sampleAnalysisIds).Execute();
    }

    void CmdSendToPCDL(int[] itemsIds, IPSetSendToPCDL pset)
    {
      new CmdSendToPCDL(m_appManager, itemsIds, pset).Execute();
    }

    void CmdSetDataItemDisplayColor(ILineDefinition colorToSet, int dataItemID)
    {
      new CmdSetDataItemDisplayColor(m_appManager, colorToSet, dataItemID).Execute();
    }

    void CmdSetDataItemRandomDisplayColor(int dataItemID)
    {
      new CmdSetDataItemRandomDisplayColor(m_appManager, dataItemID).Execute();
    }

    void CmdSetParametersFromXMLFile(string file)
    {
      new CmdSetParametersFromXMLFile(m_appManager, file).Execute();
    }

    void CmdUpdateCoverageMap()
    {
      new CmdUpdateCoverageMap(m_appManager).Execute();
    }

    /// <summary>
    /// Time ranges default to null; DeconvoluteCompounds passes only the operation and one data
    /// source id.
    /// </summary>
    void CmdFindCompounds(AppOperations selectedFindCompounds, int[] analysisIds, RangeCollection selectedTimeRanges = null)
    {
      new CmdFindCompounds(m_appManager, selectedFindCompounds, analysisIds, selectedTimeRanges).Execute();
    }

    void CmdCompoundWorkFlow(int[] analysisIds, RangeCollection selectedTimeRanges)
    {
      new CmdCompoundWorkFlow(m_appManager, analysisIds, selectedTimeRanges).Execute();
    }

    void CmdFindProteinsFromSpectra()
    {
      new CmdFindProteinsFromSpectra(m_appManager).Execute();
    }


    /// <summary>
    /// Highlights one data item and forwards passThroughTag unchanged; callers in this class pass
    /// true.
    /// </summary>
    public void CmdHighlightDataItem(int iDataItemId, object passThroughTag)
    {
      new CmdHighlightDataItem(m_appManager, iDataItemId, passThroughTag).Execute();
    }

    void CmdHighlightFormula(int dataItemId, int mzRowId, int formulaId, bool highlightBest)
    {
      new CmdHighlightFormula(m_appManager, dataItemId, mzRowId, formulaId, highlightBest).Execute();
    }

    void CmdInitializeApplication()
    {
      new CmdInitializeApplication(m_appManager).Execute();
    }

    /// <summary>
    /// Ranges default to null; the flag decides whether peak spectra are extracted during
    /// integration.
    /// </summary>
    void CmdIntegrateSelectedChromatograms(bool extractPeakSpectra, RangeCollection selectedRanges = null)
    {
      new CmdIntegrateSelectedChromatograms(m_appManager, extractPeakSpectra, selectedRanges).Execute();
    }

    void CmdLoadSettingsDataItems()
    {
      new CmdLoadSettingsDataItems(m_appManager).Execute();
    }

    void CmdManuallyIntegrateChromatogram(int chromItemId, double startX, double startY, double endX, double endY)
    {
      new CmdManuallyIntegrateChromatogram(m_appManager, chromItemId, startX, startY, endX, endY).Execute();
    }

    /// <summary>
    /// Called for each id of a Difference result when check marks are adjusted.
    /// </summary>
    public void CmdMarkDataItem(int iDataItemId)
    {
      new CmdMarkDataItem(m_appManager, iDataItemId).Execute();
    }

    void CmdOpenAnalysisMethod(string dataFilePath, AnalysisMethodLoadOptions loadOptions)
    {
      new CmdOpenAnalysisMethod(m_appManager, dataFilePath, loadOptions).Execute();
    }

    /// <summary>
    /// Callers here first check with Directory.Exists that the method folder exists.
    /// </summary>
    void CmdOpenDAMethod(string filePath)
    {
      new CmdOpenDAMethod(m_appManager, filePath).Execute();
    }

    void CmdOpenAnalysisFile(string[] filePaths, AnalysisMethodLoadOptions loadMethod, bool loadResults, bool runLoadTimeScripts)
    {
      new CmdOpenAnalysisFile(m_appManager, filePaths, loadMethod, loadResults, runLoadTimeScripts).Execute();
    }

    void CmdPlotWindowExport(IPSetReportCommand paramSet, int[] analysisIds)
    {
      new CmdPlotWindowExport(m_appManager, paramSet, analysisIds).Execute();
    }

    void CmdPrintPlotWindowReport()
    {
      new CmdPrintPlotWindowReport(m_appManager).Execute();
    }

    void CmdExportMzData(int[] analysisIds)
    {
      new CmdExportMzData(m_appManager, analysisIds).Execute();
    }

    void CmdExportAllChromatogramToCSV()
    {
      new CmdExportAllChromatogramToCSV(m_appManager).Execute();
    }

    void CmdExportPlots(ContentToInclude contentToInclude, ReportContents reportContent, ReportDestination destination)
    {
      new CmdExportPlots(m_appManager, contentToInclude, reportContent, destination).Execute();
    }

    void CmdProteinDeconvolution()
    {
      new CmdProteinDeconvolution(m_appManager).Execute();
    }

    void CmdReconstructSpectra()
    {
      new CmdReconstructSpectra(m_appManager).Execute();
    }

    void CmdReNormalize(ItemType forDataType)
    {
      new CmdReNormalize(m_appManager, forDataType).Execute();
    }

    void CmdRunScript(QualScripts scriptOption, QualScriptParameters scriptParameters, String[] userSpecifiedScripts)
    {
      new CmdRunScript(m_appManager, scriptOption, scriptParameters, userSpecifiedScripts).Execute();
    }

    void CmdSaveDAMethod(string filePath, bool saveAcqMethod)
    {
      new CmdSaveDAMethod(m_appManager, filePath, saveAcqMethod).Execute();
    }

    void CmdSaveAnalysesFiles(int[] analysisIds)
    {
      new CmdSaveAnalysesFiles(m_appManager, analysisIds).Execute();
    }

    void CmdSaveRecalibrationToAnalysis(IPSetTofCalibration tofCalibration, int[] analysisIds)
    {
      new CmdSaveRecalibrationToAnalysis(m_appManager, tofCalibration, analysisIds).Execute();
    }

    void CmdSaveRecalibrationToSpectra(IPSetTofCalibration tofCalibration)
    {
      new CmdSaveRecalibrationToSpectra(m_appManager, tofCalibration).Execute();
    }

    void CmdSetBackgroundSpectrum()
    {
      new CmdSetBackgroundSpectrum(m_appManager).Execute();

    }

    public void CmdSetCheckMarkState(bool checkMarkState)
    {
      new CmdSetCheckMarkState(m_appManager, checkMarkState).Execute();
    }

    public void CmdSetCheckMarkStateForAnalysisNodes(bool checkMarkState)
    {
      new CmdSetCheckMarkStateForAnalysisNodes(m_appManager, checkMarkState).Execute();
    }


    void CmdSetDisplayColor(ILineDefinition colorToSet)
    {
      new CmdSetDisplayColor(m_appManager, colorToSet).Execute();
    }

    void CmdSetParameters(IParameterSet[] paramSets)
    {
      new CmdSetParameters(m_appManager, paramSets).Execute();
    }


    void CmdSetPeakDisplayThreshold(int dataItemId, double displayThreshold)
    {
      new CmdSetPeakDisplayThreshold(m_appManager, dataItemId, displayThreshold).Execute();
    }


    void CmdSetRandomDisplayColor()
    {
      new CmdSetRandomDisplayColor(m_appManager).Execute();
    }

    void CmdSetXYZoomRanges(SetXYZoomRangeParam[] setRangeParams)
    {
      new CmdSetXYZoomRanges(m_appManager, setRangeParams).Execute();
    }

    void CmdSignalToNoiseChromatogram(RangeCollection selectedRetentionTimes)
    {
      new CmdSignalToNoiseChromatogram(m_appManager, selectedRetentionTimes).Execute();
    }

    void CmdSingalToNoiseSpectrum()
    {
      new CmdSingalToNoiseSpectrum(m_appManager).Execute();

    }

    void CmdSmoothSelectedChromatograms()
    {
      new CmdSmoothSelectedChromatograms(m_appManager).Execute();
    }

    void CmdSmoothSelectedSpectra()
    {
      new CmdSmoothSelectedSpectra(m_appManager).Execute();
    }

    void CmdSubtractBackgroundSpectrum()
    {
      new CmdSubtractBackgroundSpectrum(m_appManager).Execute();
    }

    void CmdSwitchDataView(DataView view)
    {
      new CmdSwitchDataView(m_appManager, view).Execute();
    }

    void CmdChangeFormulaSelection(int dataItemId, int mzRowId, int formulaRowId)
    {
      new CmdChangeFormulaSelection(m_appManager, dataItemId, mzRowId, formulaRowId).Execute();
    }

    void CmdFindProteinsFromChromatograms(RangeCollection selectedRanges)
    {
      new CmdFindProteinsFromChromatograms(m_appManager, selectedRanges).Execute();
    }


    void CmdManualFbFCpd(int[] analysisIds, RangeCollection selectedTimeRanges)
    {
      new CmdManualFbFCpd(m_appManager, analysisIds, selectedTimeRanges).Execute();
    }

    void CmdCreateManualCpdFromDeconvolutedSpectrum(int dataitemID, RangeCollection ranges, AppOperations operation)
    {
      new CmdCreateManualCpdFromDeconvolutedSpectrum(m_appManager, dataitemID, ranges, operation).Execute();
    }


    void CmdDeleteDeconPeaks()
    {
      new CmdDeleteDeconPeaks(m_appManager).Execute();
    }


    void CmdManuallyChangeDeconPeaks(int specId, double startX, double endX)
    {
      new CmdManuallyChangeDeconPeaks(m_appManager, specId, startX, endX).Execute();
    }
    #endregion

    #region Public Methods

    public override IParameterSet GetParameterSet(string usageKey)
    {
      return m_scriptEnvironment.GetParameterSet(usageKey);
    }

    public override object GetDataObject(int dataItemId)
    {
      return m_scriptEnvironment.GetDataObject(dataItemId);
    }

    /// <summary>
    /// Runs the shared Query through the wrapped environment and returns an array. Results are
    /// therefore fully read before a caller reuses Query inside its loop.
    /// </summary>
    public override IDataItem[] ExecuteQuery()
    {
      return m_scriptEnvironment.ExecuteQuery();
    }


    /// <summary>
    /// GetSample treats the returned path as a directory and skips data sources whose path is not
    /// one.
    /// </summary>
    public override String GetFilePath(int dataSourceId)
    {
      return m_scriptEnvironment.GetFilePath(dataSourceId);
    }

    #endregion
  }
}
