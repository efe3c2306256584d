// Stand-in for the analysis host's commands that src/ names only in wrapper methods nothing calls: declarations
// whose Execute only logs the call (see HostCommand). Written for this project from the wrappers in
// src/__ScriptNamespace/__ScriptProxy.cs; see README.md.
using System;
using System.IO;
using System.Reflection;

namespace Agilent.MassSpectrometry.DataAnalysis.Qualitative
{
  /// <summary>
  /// Declares each enum with a single Default member, each interface empty, and each command class
  /// as a constructor that passes the AppManager and its own arguments unchanged to HostCommand, so
  /// none of these types holds or computes anything of its own.
  /// </summary>
  public enum AnalysisMethodLoadOptions { Default } public enum AppMode { Default } public enum AppNavigationMode { Default }
  public enum ContentToInclude { Default } public enum CpdDataObjectType { Default } public enum CpdMiningAlgorithm { Default }
  public enum DataView { Default } public enum EditedItemType { Default } public enum ExtractedSpectrumDestination { Default }
  public enum MsActualsExtractionMode { Default } public enum NormalizationModes { Default } public enum QualIdentificationAlgorithms { Default }
  public enum QualIdentifyOptions { Default } public enum QualScripts { Default } public enum ReportContents { Default }
  public enum ReportDestination { Default } public enum ReportStyleType { Default } public enum SpecType { Default }
  public interface IAnnotationList { } public interface ILineDefinition { } public interface IPSetReportCommand : IParameterSet { }
  public interface IPSetSendToPCDL : IParameterSet { } public interface IPSetTofCalibration : IParameterSet { } public interface IRange { }
  public class SetXYZoomRangeParam { }

  public class CmdAddAnnotation : HostCommand { public CmdAddAnnotation(AppManager m, int a, IAnnotationList b) : base(m, a, b) { } }
  public class CmdAddChromDefinitionsToMethod : HostCommand { public CmdAddChromDefinitionsToMethod(AppManager m) : base(m) { } }
  public class CmdAddDeconvolutionMirrorPlot : HostCommand { public CmdAddDeconvolutionMirrorPlot(AppManager m, bool a, NormalizationModes b) : base(m, a, b) { } }
  public class CmdAddDeconvolutionMirrorPlotDifference : HostCommand { public CmdAddDeconvolutionMirrorPlotDifference(AppManager m, int a) : base(m, a) { } }
  public class CmdAnchorSelectedChromatogram : HostCommand { public CmdAnchorSelectedChromatogram(AppManager m) : base(m) { } }
  public class CmdAnchorSelectedSpectrum : HostCommand { public CmdAnchorSelectedSpectrum(AppManager m) : base(m) { } }
  public class CmdApply : HostCommand { public CmdApply(AppManager m, IParameterSet[] a, QualScriptParameters b, AppOperations c) : base(m, a, b, c) { } }
  public class CmdApplyDelayTimesToData : HostCommand { public CmdApplyDelayTimesToData(AppManager m) : base(m) { } }
  public class CmdApplyRecalibration : HostCommand { public CmdApplyRecalibration(AppManager m, IPSetTofCalibration a) : base(m, a) { } }
  public class CmdAssignChargeState : HostCommand { public CmdAssignChargeState(AppManager m) : base(m) { } }
  public class CmdBioMatch : HostCommand { public CmdBioMatch(AppManager m, int[] a) : base(m, a) { } }
  public class CmdChangeAnnotation : HostCommand { public CmdChangeAnnotation(AppManager m, int a, IAnnotationList b) : base(m, a, b) { } }
  public class CmdChangeAppMode : HostCommand { public CmdChangeAppMode(AppManager m, AppMode a, bool b) : base(m, a, b) { } }
  public class CmdChangeBestMatch : HostCommand { public CmdChangeBestMatch(AppManager m, int a, int b, int c) : base(m, a, b, c) { } }
  public class CmdChangeCollisionEnergyLibHit : HostCommand { public CmdChangeCollisionEnergyLibHit(AppManager m, int a, int b) : base(m, a, b) { } }
  public class CmdChangeDBMatchSelection : HostCommand { public CmdChangeDBMatchSelection(AppManager m, int a, int b) : base(m, a, b) { } }
  public class CmdChangeFormulaSelection : HostCommand { public CmdChangeFormulaSelection(AppManager m, int a, int b, int c) : base(m, a, b, c) { } }
  public class CmdChangeLibrarySearchBestHit : HostCommand { public CmdChangeLibrarySearchBestHit(AppManager m, int a, int b) : base(m, a, b) { } }
  public class CmdChangeMsActualsExtractionMode : HostCommand { public CmdChangeMsActualsExtractionMode(AppManager m, MsActualsExtractionMode a) : base(m, a) { } }
  public class CmdChangeNavigationMode : HostCommand { public CmdChangeNavigationMode(AppManager m, AppNavigationMode a) : base(m, a) { } }
  public class CmdClearAnchor : HostCommand { public CmdClearAnchor(AppManager m, ItemType a) : base(m, a) { } }
  public class CmdClearChromProcessingResults : HostCommand { public CmdClearChromProcessingResults(AppManager m, bool a) : base(m, a) { } }
  public class CmdClearCpdProcessingResults : HostCommand { public CmdClearCpdProcessingResults(AppManager m) : base(m) { } }
  public class CmdClearFindCompoundResults : HostCommand { public CmdClearFindCompoundResults(AppManager m, int[] a) : base(m, a) { } }
  public class CmdClearRecalibrationInAnalysis : HostCommand { public CmdClearRecalibrationInAnalysis(AppManager m, int[] a) : base(m, a) { } }
  public class CmdClearResults : HostCommand { public CmdClearResults(AppManager m, int[] a) : base(m, a) { } }
  public class CmdClearSpectraProcessingResults : HostCommand { public CmdClearSpectraProcessingResults(AppManager m) : base(m) { } }
  public class CmdCloseAllFiles : HostCommand { public CmdCloseAllFiles(AppManager m, int[] a) : base(m, a) { } }
  public class CmdCompareAnalysis : HostCommand { public CmdCompareAnalysis(AppManager m, int a, int[] b) : base(m, a, b) { } }
  public class CmdCompoundWorkFlow : HostCommand { public CmdCompoundWorkFlow(AppManager m, int[] a, RangeCollection b) : base(m, a, b) { } }
  public class CmdConvertToCentroid : HostCommand { public CmdConvertToCentroid(AppManager m) : base(m) { } }
  public class CmdCopyCompoundChromToUserChrom : HostCommand { public CmdCopyCompoundChromToUserChrom(AppManager m) : base(m) { } }
  public class CmdCopyDeconvolutionSettingsToMethod : HostCommand { public CmdCopyDeconvolutionSettingsToMethod(AppManager m, int[] a) : base(m, a) { } }
  public class CmdCopySelectedSpectraToUserSpectra : HostCommand { public CmdCopySelectedSpectraToUserSpectra(AppManager m) : base(m) { } }
  public class CmdCopyViewSpectrumToUserSpectra : HostCommand { public CmdCopyViewSpectrumToUserSpectra(AppManager m) : base(m) { } }
  public class CmdCorrelate : HostCommand { public CmdCorrelate(AppManager m, int[] a) : base(m, a) { } }
  public class CmdCorrelateTICPeaks : HostCommand { public CmdCorrelateTICPeaks(AppManager m, int[] a, CpdMiningAlgorithm b) : base(m, a, b) { } }
  public class CmdCpdNormalizationMode : HostCommand { public CmdCpdNormalizationMode(AppManager m, NormalizationModes a, int b, IRange c) : base(m, a, b, c) { } }
  public class CmdCreateCentroidSubNode : HostCommand { public CmdCreateCentroidSubNode(AppManager m) : base(m) { } }
  public class CmdCreateCompound : HostCommand { public CmdCreateCompound(AppManager m, int[] a, Type b) : base(m, a, b) { } }
  public class CmdCreateManualCpdFromDeconvolutedSpectrum : HostCommand { public CmdCreateManualCpdFromDeconvolutedSpectrum(AppManager m, int a, RangeCollection b, AppOperations c) : base(m, a, b, c) { } }
  public class CmdDBSearchCompound : HostCommand { public CmdDBSearchCompound(AppManager m) : base(m) { } }
  public class CmdDBSearchSpectrum : HostCommand { public CmdDBSearchSpectrum(AppManager m, double[] a) : base(m, a) { } }
  public class CmdDeleteAllIonsFragmentIon : HostCommand { public CmdDeleteAllIonsFragmentIon(AppManager m, int a) : base(m, a) { } }
  public class CmdDeleteChromPeaks : HostCommand { public CmdDeleteChromPeaks(AppManager m) : base(m) { } }
  public class CmdDeleteDeconPeaks : HostCommand { public CmdDeleteDeconPeaks(AppManager m) : base(m) { } }
  public class CmdDeleteItem : HostCommand { public CmdDeleteItem(AppManager m, int a) : base(m, a) { } }
  public class CmdDeleteItems : HostCommand { public CmdDeleteItems(AppManager m, int[] a) : base(m, a) { } }
  public class CmdDeleteMFGMassResult : HostCommand { public CmdDeleteMFGMassResult(AppManager m, int a, int[] b) : base(m, a, b) { } }
  public class CmdDeleteSelectedItems : HostCommand { public CmdDeleteSelectedItems(AppManager m) : base(m) { } }
  public class CmdDeleteSpectrumIDResults : HostCommand { public CmdDeleteSpectrumIDResults(AppManager m, int a, int[] b) : base(m, a, b) { } }
  public class CmdEditDataItem : HostCommand { public CmdEditDataItem(AppManager m, int a, object b, EditedItemType c) : base(m, a, b, c) { } }
  public class CmdEnterNormalizationMode : HostCommand { public CmdEnterNormalizationMode(AppManager m, NormalizationModes a, ItemType b, IRange c, SpecType d) : base(m, a, b, c, d) { } }
  public class CmdExport : HostCommand { public CmdExport(AppManager m, int[] a, bool b, AppOperations c) : base(m, a, b, c) { } }
  public class CmdExportAllChromatogramToCSV : HostCommand { public CmdExportAllChromatogramToCSV(AppManager m) : base(m) { } }
  public class CmdExportMzData : HostCommand { public CmdExportMzData(AppManager m, int[] a) : base(m, a) { } }
  public class CmdExportPlots : HostCommand { public CmdExportPlots(AppManager m, ContentToInclude a, ReportContents b, ReportDestination c) : base(m, a, b, c) { } }
  public class CmdExtractAllChromatograms : HostCommand { public CmdExtractAllChromatograms(AppManager m, int[] a) : base(m, a) { } }
  public class CmdExtractChromatogramFromSpectra : HostCommand { public CmdExtractChromatogramFromSpectra(AppManager m, PSetExtractChrom a) : base(m, a) { } }
  public class CmdExtractChromatogramUsingXMLInput : HostCommand { public CmdExtractChromatogramUsingXMLInput(AppManager m, int[] a, string b) : base(m, a, b) { } }
  public class CmdExtractChromPeakSpectra : HostCommand { public CmdExtractChromPeakSpectra(AppManager m) : base(m) { } }
  public class CmdExtractDifferentialCpdResults : HostCommand { public CmdExtractDifferentialCpdResults(AppManager m, CpdDataObjectType a) : base(m, a) { } }
  public class CmdExtractMissingCpdObjects : HostCommand { public CmdExtractMissingCpdObjects(AppManager m) : base(m) { } }
  public class CmdExtractMSSpectraFromUVPeak : HostCommand { public CmdExtractMSSpectraFromUVPeak(AppManager m, bool a) : base(m, a) { } }
  public class CmdExtractNonMSSignals : HostCommand { public CmdExtractNonMSSignals(AppManager m, int[] a, AppOperations b) : base(m, a, b) { } }
  public class CmdExtractSelectedChromFromFiles : HostCommand { public CmdExtractSelectedChromFromFiles(AppManager m, int[] a) : base(m, a) { } }
  public class CmdExtractSpectrum : HostCommand { public CmdExtractSpectrum(AppManager m, RangeCollection a, ExtractedSpectrumDestination b, int c, int[] d, SpecType e) : base(m, a, b, c, d, e) { } }
  public class CmdFindCompoundsByIntegration : HostCommand { public CmdFindCompoundsByIntegration(AppManager m, int[] a, RangeCollection b) : base(m, a, b) { } }
  public class CmdFindPeaksInSpectra : HostCommand { public CmdFindPeaksInSpectra(AppManager m) : base(m) { } }
  public class CmdFindProteinsFromChromatograms : HostCommand { public CmdFindProteinsFromChromatograms(AppManager m, RangeCollection a) : base(m, a) { } }
  public class CmdFindProteinsFromSpectra : HostCommand { public CmdFindProteinsFromSpectra(AppManager m) : base(m) { } }
  public class CmdGenerateReport : HostCommand { public CmdGenerateReport(AppManager m, ReportStyleType a, int[] b) : base(m, a, b) { } }
  public class CmdHighlightFormula : HostCommand { public CmdHighlightFormula(AppManager m, int a, int b, int c, bool d) : base(m, a, b, c, d) { } }
  public class CmdHighlightLibrarySearchHit : HostCommand { public CmdHighlightLibrarySearchHit(AppManager m, int a, int b) : base(m, a, b) { } }
  public class CmdIdentifyCompounds : HostCommand { public CmdIdentifyCompounds(AppManager m, QualIdentificationAlgorithms[] a, QualIdentifyOptions b, bool c) : base(m, a, b, c) { } }
  public class CmdInitializeApplication : HostCommand { public CmdInitializeApplication(AppManager m) : base(m) { } }
  public class CmdInitiateQuant : HostCommand { public CmdInitiateQuant(AppManager m, string a, bool b, bool c, bool d, bool e) : base(m, a, b, c, d, e) { } }
  public class CmdInvertDeconvolutionMirrorPlot : HostCommand { public CmdInvertDeconvolutionMirrorPlot(AppManager m, int a) : base(m, a) { } }
  public class CmdLoadCompareResults : HostCommand { public CmdLoadCompareResults(AppManager m, string a) : base(m, a) { } }
  public class CmdLoadSettingsDataItems : HostCommand { public CmdLoadSettingsDataItems(AppManager m) : base(m) { } }
  public class CmdManualFbFCpd : HostCommand { public CmdManualFbFCpd(AppManager m, int[] a, RangeCollection b) : base(m, a, b) { } }
  public class CmdManuallyChangeDeconPeaks : HostCommand { public CmdManuallyChangeDeconPeaks(AppManager m, int a, double b, double c) : base(m, a, b, c) { } }
  public class CmdManuallyIntegrateChromatogram : HostCommand { public CmdManuallyIntegrateChromatogram(AppManager m, int a, double b, double c, double d, double e) : base(m, a, b, c, d, e) { } }
  public class CmdMassListResults : HostCommand { public CmdMassListResults(AppManager m, int[] a) : base(m, a) { } }
  public class CmdMFGCompound : HostCommand { public CmdMFGCompound(AppManager m) : base(m) { } }
  public class CmdNISTLauncher : HostCommand { public CmdNISTLauncher(AppManager m) : base(m) { } }
  public class CmdOffsetDeconvolutionMirrorPlot : HostCommand { public CmdOffsetDeconvolutionMirrorPlot(AppManager m, int a, bool b) : base(m, a, b) { } }
  public class CmdOpenAnalysisFile : HostCommand { public CmdOpenAnalysisFile(AppManager m, string[] a, AnalysisMethodLoadOptions b, bool c, bool d) : base(m, a, b, c, d) { } }
  public class CmdOpenAnalysisMethod : HostCommand { public CmdOpenAnalysisMethod(AppManager m, string a, AnalysisMethodLoadOptions b) : base(m, a, b) { } }
  public class CmdOpenCefFile : HostCommand { public CmdOpenCefFile(AppManager m, string[] a) : base(m, new object[] { a }) { } }
  public class CmdPasteIefFromClipboard : HostCommand { public CmdPasteIefFromClipboard(AppManager m, bool a, bool b) : base(m, a, b) { } }
  public class CmdPlotWindowExport : HostCommand { public CmdPlotWindowExport(AppManager m, IPSetReportCommand a, int[] b) : base(m, a, b) { } }
  public class CmdPrintPlotWindowReport : HostCommand { public CmdPrintPlotWindowReport(AppManager m) : base(m) { } }
  public class CmdProteinDeconvolution : HostCommand { public CmdProteinDeconvolution(AppManager m) : base(m) { } }
  public class CmdReconstructSpectra : HostCommand { public CmdReconstructSpectra(AppManager m) : base(m) { } }
  public class CmdRefreshAcqDataFile : HostCommand { public CmdRefreshAcqDataFile(AppManager m, int[] a) : base(m, a) { } }
  public class CmdReNormalize : HostCommand { public CmdReNormalize(AppManager m, ItemType a) : base(m, a) { } }
  public class CmdResolvedIsotopeDeconvolute : HostCommand { public CmdResolvedIsotopeDeconvolute(AppManager m) : base(m) { } }
  public class CmdRunScript : HostCommand { public CmdRunScript(AppManager m, QualScripts a, QualScriptParameters b, string[] c) : base(m, a, b, c) { } }
  public class CmdRunScriptAdvanced : HostCommand { public CmdRunScriptAdvanced(AppManager m, bool a, string b, TextReader c, QualScriptEnvironment d, AssemblyName[] e) : base(m, a, b, c, d, e) { } }
  public class CmdSaveAnalysesFiles : HostCommand { public CmdSaveAnalysesFiles(AppManager m, int[] a) : base(m, a) { } }
  public class CmdSaveCompareResults : HostCommand { public CmdSaveCompareResults(AppManager m, int[] a) : base(m, a) { } }
  public class CmdSaveDAMethod : HostCommand { public CmdSaveDAMethod(AppManager m, string a, bool b) : base(m, a, b) { } }
  public class CmdSaveRecalibrationToAnalysis : HostCommand { public CmdSaveRecalibrationToAnalysis(AppManager m, IPSetTofCalibration a, int[] b) : base(m, a, b) { } }
  public class CmdSaveRecalibrationToSpectra : HostCommand { public CmdSaveRecalibrationToSpectra(AppManager m, IPSetTofCalibration a) : base(m, a) { } }
  public class CmdSendToPCDL : HostCommand { public CmdSendToPCDL(AppManager m, int[] a, IPSetSendToPCDL b) : base(m, a, b) { } }
  public class CmdSetBackgroundSpectrum : HostCommand { public CmdSetBackgroundSpectrum(AppManager m) : base(m) { } }
  public class CmdSetCheckMarkState : HostCommand { public CmdSetCheckMarkState(AppManager m, bool a) : base(m, a) { } }
  public class CmdSetCheckMarkStateForAnalysisNodes : HostCommand { public CmdSetCheckMarkStateForAnalysisNodes(AppManager m, bool a) : base(m, a) { } }
  public class CmdSetDataItemDisplayColor : HostCommand { public CmdSetDataItemDisplayColor(AppManager m, ILineDefinition a, int b) : base(m, a, b) { } }
  public class CmdSetDataItemRandomDisplayColor : HostCommand { public CmdSetDataItemRandomDisplayColor(AppManager m, int a) : base(m, a) { } }
  public class CmdSetDisplayColor : HostCommand { public CmdSetDisplayColor(AppManager m, ILineDefinition a) : base(m, a) { } }
  public class CmdSetParameters : HostCommand { public CmdSetParameters(AppManager m, IParameterSet[] a) : base(m, new object[] { a }) { } }
  public class CmdSetParametersFromXMLFile : HostCommand { public CmdSetParametersFromXMLFile(AppManager m, string a) : base(m, a) { } }
  public class CmdSetPeakDisplayThreshold : HostCommand { public CmdSetPeakDisplayThreshold(AppManager m, int a, double b) : base(m, a, b) { } }
  public class CmdSetRandomDisplayColor : HostCommand { public CmdSetRandomDisplayColor(AppManager m) : base(m) { } }
  public class CmdSetXYZoomRanges : HostCommand { public CmdSetXYZoomRanges(AppManager m, SetXYZoomRangeParam[] a) : base(m, new object[] { a }) { } }
  public class CmdSignalToNoiseChromatogram : HostCommand { public CmdSignalToNoiseChromatogram(AppManager m, RangeCollection a) : base(m, a) { } }
  public class CmdSingalToNoiseSpectrum : HostCommand { public CmdSingalToNoiseSpectrum(AppManager m) : base(m) { } }
  public class CmdSmoothSelectedChromatograms : HostCommand { public CmdSmoothSelectedChromatograms(AppManager m) : base(m) { } }
  public class CmdSmoothSelectedSpectra : HostCommand { public CmdSmoothSelectedSpectra(AppManager m) : base(m) { } }
  public class CmdSubtractBackgroundSpectrum : HostCommand { public CmdSubtractBackgroundSpectrum(AppManager m) : base(m) { } }
  public class CmdSwitchDataView : HostCommand { public CmdSwitchDataView(AppManager m, DataView a) : base(m, a) { } }
  public class CmdUpdateCoverageMap : HostCommand { public CmdUpdateCoverageMap(AppManager m) : base(m) { } }
}
