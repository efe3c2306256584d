namespace EmissionCalculator
{
  public partial class MainForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem1 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem2 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem3 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem4 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem5 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem6 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem7 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem8 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem9 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem10 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem11 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem12 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem13 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem14 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem15 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem16 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem17 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem18 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern125 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern126 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern127 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern128 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern129 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern130 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern131 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern132 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern133 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern134 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern135 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern136 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern137 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern138 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern139 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern140 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern141 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern142 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern143 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern144 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern145 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern146 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern147 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern148 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern149 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern150 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern151 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern152 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern153 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern154 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern155 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern156 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern157 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern158 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern159 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern160 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern161 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern162 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern163 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern164 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern228 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern229 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern230 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern231 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern232 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern233 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern234 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern235 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern236 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern237 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern238 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern239 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern240 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern241 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern242 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern243 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern244 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern245 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern246 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern247 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern248 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern249 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern250 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern251 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern252 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern253 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern254 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern255 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern256 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern257 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern258 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern259 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern260 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern261 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern262 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern263 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern264 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern265 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern266 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern267 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern268 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern269 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern270 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem19 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem20 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem21 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem22 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem23 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem24 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem25 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cellStyleInt = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.hdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyleDesign();
            this.cellStyleCheck = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleTextLeft = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleAnalysis = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.ddAnalysis = new TenTec.Windows.iGridLib.iGDropDownList();
            this.cellStyleSampleType = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.ddSampleType = new TenTec.Windows.iGridLib.iGDropDownList();
            this.cellStyleTextCenter = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleDate = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleF0 = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleF4 = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleF1 = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleDateTime = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleReviewStatus = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleReportCalculation = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleF2 = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleTextRight = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleTextLeftButton = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleReplicate = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.ddReplicate = new TenTec.Windows.iGridLib.iGDropDownList();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsslPerformance = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSamples = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslPeaks = new System.Windows.Forms.ToolStripStatusLabel();
            this.ddReport = new TenTec.Windows.iGridLib.iGDropDownList();
            this.cellStyleRowNumber = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.ddReview = new TenTec.Windows.iGridLib.iGDropDownList();
            this.cmsAppendLibrary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAppendLibrarySelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAppendLibrary1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAppendLibrary2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAppendLibrary3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAppendLibrary4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsAppendLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.cellStyleReview = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleReport = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tpData = new System.Windows.Forms.TabPage();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gridSample = new TenTec.Windows.iGridLib.iGrid();
            this.gridCompound = new TenTec.Windows.iGridLib.iGrid();
            this.tpLogbook = new System.Windows.Forms.TabPage();
            this.logbook = new LoggingControl();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tpQuantitation = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.nupCalAmount = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.nupAmountThreshold = new System.Windows.Forms.NumericUpDown();
            this.gridQuantitation = new TenTec.Windows.iGridLib.iGrid();
            this.tpRetentionIndex = new System.Windows.Forms.TabPage();
            this.btRiCalibrationFile = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbRiCalibrationFile = new System.Windows.Forms.TextBox();
            this.tpNavigation = new System.Windows.Forms.TabPage();
            this.cbCompoundNavigation = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tpImport = new System.Windows.Forms.TabPage();
            this.cbHideLowHitSingleDeconvolutes = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tpDominantMassList = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.cbDominantHighestWithHash = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nupDominantMassesMaxCount = new System.Windows.Forms.NumericUpDown();
            this.nupDominantMassesThreshold = new System.Windows.Forms.NumericUpDown();
            this.cbDominantMassesOrderByMass = new System.Windows.Forms.CheckBox();
            this.tpHazards = new System.Windows.Forms.TabPage();
            this.tcHazards = new System.Windows.Forms.TabControl();
            this.tpHazardClp = new System.Windows.Forms.TabPage();
            this.controlHazardsClp = new EmissionCalculator.controlHazardsClp();
            this.tpHazardGadsl = new System.Windows.Forms.TabPage();
            this.controlHazardsGadsl = new EmissionCalculator.controlHazardsGadsl();
            this.tpHazardReach = new System.Windows.Forms.TabPage();
            this.controlHazardsReach = new EmissionCalculator.controlHazardsReach();
            this.tpHumpDescriptions = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.tbGroupNames = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbHumpDescriptions = new System.Windows.Forms.TextBox();
            this.tbPeakDescriptions = new System.Windows.Forms.TextBox();
            this.tpSampleName = new System.Windows.Forms.TabPage();
            this.gbExtractFromDataFile = new System.Windows.Forms.GroupBox();
            this.tbIsRiCalRegExp = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbIsSampleRegExp = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbIsBlankRegExp = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbIsCalRegExp = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbIsQcRegExp = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.gbSampleAmountRegExp = new System.Windows.Forms.GroupBox();
            this.tbSampleAmountRegExp = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.gbExtractFromSampleName = new System.Windows.Forms.GroupBox();
            this.tbSampleNumberRegExp = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.gbExtractFromMethod = new System.Windows.Forms.GroupBox();
            this.tbAnalysisTypeRegExp = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tpMethods = new System.Windows.Forms.TabPage();
            this.gridSignalMethod = new TenTec.Windows.iGridLib.iGrid();
            this.cmsSignalMethod = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCopy3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCut3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectAll3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFillDown3 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSample = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSamplesCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSamplesCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSamplesPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSamplesDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSamplesFillDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExploreDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSamplesSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiForAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExtractMissingSignals = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiForBlank = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIntegrateReportedPeaksBlankNoSpectra = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIntegrateReportedPeaksBlank = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiForCal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIntegrateReportedPeaksCal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiForQC = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIntegrateReportedPeaksQc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiForSelectedSample = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIntegrateAllPeaks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowHumpSignals = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGetData2 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkThresholdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIntegratePeaksDeconvoluteSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIntegrateReportedPeaksSample = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeconvoluteWithLibrarySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExcludeBelowAreaThreshold = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSamples = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGridColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddRemoveColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsCompound = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCompoundsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCompoundsFillDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNavigateInMassHunter2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCompoundsExclude = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsSum = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsHighlight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCompoundsUnknown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsTentative = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsApproved = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsGroupUnknown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsGroupTentative = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsGroupApproved = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompoundsGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiResetManualIdentification = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCompoundsReplaceLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsReplaceLibrary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiReplaceLibrarySelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiReplaceLibrary1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReplaceLibrary2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReplaceLibrary3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReplaceLibrary4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCompoundsHitList = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsHits = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tstbManualIdentificationName = new System.Windows.Forms.ToolStripTextBox();
            this.tsmiDominant = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearIdentification = new System.Windows.Forms.ToolStripMenuItem();
            this.headerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDummyGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.compoundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ddReviewStatus = new TenTec.Windows.iGridLib.iGDropDownList();
            this.ddReportCalculation = new TenTec.Windows.iGridLib.iGDropDownList();
            this.tsmiMassHunter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGetData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tsmiWorkflow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWorkflowDialog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewSum = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewReported = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewHighlighted = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.sfdAppendLibrary = new System.Windows.Forms.SaveFileDialog();
            this.sfdRiCalibrationFile = new System.Windows.Forms.SaveFileDialog();
            this.sfdReplaceLibrary = new System.Windows.Forms.SaveFileDialog();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ofdTemplate = new System.Windows.Forms.OpenFileDialog();
            this.fbdSignalMethod = new System.Windows.Forms.FolderBrowserDialog();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDominantMassAppendToName = new System.Windows.Forms.CheckBox();
            this.statusStrip.SuspendLayout();
            this.cmsAppendLibrary.SuspendLayout();
            this.tabs.SuspendLayout();
            this.tpData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCompound)).BeginInit();
            this.tpLogbook.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.tpQuantitation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupCalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupAmountThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuantitation)).BeginInit();
            this.tpRetentionIndex.SuspendLayout();
            this.tpNavigation.SuspendLayout();
            this.tpImport.SuspendLayout();
            this.tpDominantMassList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDominantMassesMaxCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDominantMassesThreshold)).BeginInit();
            this.tpHazards.SuspendLayout();
            this.tcHazards.SuspendLayout();
            this.tpHazardClp.SuspendLayout();
            this.tpHazardGadsl.SuspendLayout();
            this.tpHazardReach.SuspendLayout();
            this.tpHumpDescriptions.SuspendLayout();
            this.tpSampleName.SuspendLayout();
            this.gbExtractFromDataFile.SuspendLayout();
            this.gbSampleAmountRegExp.SuspendLayout();
            this.gbExtractFromSampleName.SuspendLayout();
            this.gbExtractFromMethod.SuspendLayout();
            this.tpMethods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSignalMethod)).BeginInit();
            this.cmsSignalMethod.SuspendLayout();
            this.cmsSample.SuspendLayout();
            this.cmsGridColumns.SuspendLayout();
            this.cmsCompound.SuspendLayout();
            this.cmsReplaceLibrary.SuspendLayout();
            this.cmsHits.SuspendLayout();
            this.cmsGroups.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // cellStyleInt
            // 
            this.cellStyleInt.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.cellStyleInt.ValueType = typeof(int);
            // 
            // hdrStyle
            // 
            this.hdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            // 
            // cellStyleCheck
            // 
            this.cellStyleCheck.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleCheck.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleCheck.Type = TenTec.Windows.iGridLib.iGCellType.Check;
            this.cellStyleCheck.ValueType = typeof(bool);
            // 
            // cellStyleTextLeft
            // 
            this.cellStyleTextLeft.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.cellStyleTextLeft.ValueType = typeof(string);
            // 
            // cellStyleAnalysis
            // 
            this.cellStyleAnalysis.DropDownControl = this.ddAnalysis;
            this.cellStyleAnalysis.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.cellStyleAnalysis.ValueType = typeof(string);
            // 
            // ddAnalysis
            // 
            iGDropDownListItem1.Text = "Unknown";
            iGDropDownListItem1.Value = "Unknown";
            iGDropDownListItem2.Text = "FOG";
            iGDropDownListItem2.Value = "Fog";
            iGDropDownListItem3.Text = "VOC";
            iGDropDownListItem3.Value = "Voc";
            this.ddAnalysis.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem1,
            iGDropDownListItem2,
            iGDropDownListItem3});
            // 
            // cellStyleSampleType
            // 
            this.cellStyleSampleType.DropDownControl = this.ddSampleType;
            this.cellStyleSampleType.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.cellStyleSampleType.ValueType = typeof(string);
            // 
            // ddSampleType
            // 
            iGDropDownListItem4.Text = "Undefined";
            iGDropDownListItem4.Value = "Undefined";
            iGDropDownListItem5.Text = "Blank";
            iGDropDownListItem5.Value = "Blank";
            iGDropDownListItem6.Text = "Cal";
            iGDropDownListItem6.Value = "Cal";
            iGDropDownListItem7.Text = "QC";
            iGDropDownListItem7.Value = "Qc";
            iGDropDownListItem8.Text = "RiCal";
            iGDropDownListItem8.Value = "RiCal";
            iGDropDownListItem9.Text = "Sample";
            iGDropDownListItem9.Value = "Sample";
            this.ddSampleType.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem4,
            iGDropDownListItem5,
            iGDropDownListItem6,
            iGDropDownListItem7,
            iGDropDownListItem8,
            iGDropDownListItem9});
            // 
            // cellStyleTextCenter
            // 
            this.cellStyleTextCenter.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleTextCenter.ValueType = typeof(string);
            // 
            // cellStyleDate
            // 
            this.cellStyleDate.FormatString = "{0:yyyy-MM-dd}";
            this.cellStyleDate.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.cellStyleDate.ValueType = typeof(System.DateTime);
            // 
            // cellStyleF0
            // 
            this.cellStyleF0.FormatString = "{0:F0}";
            this.cellStyleF0.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.cellStyleF0.ValueType = typeof(double);
            // 
            // cellStyleF4
            // 
            this.cellStyleF4.FormatString = "{0:F4}";
            this.cellStyleF4.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.cellStyleF4.ValueType = typeof(double);
            // 
            // cellStyleF1
            // 
            this.cellStyleF1.FormatString = "{0:F1}";
            this.cellStyleF1.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.cellStyleF1.ValueType = typeof(double);
            // 
            // cellStyleDateTime
            // 
            this.cellStyleDateTime.FormatString = "{0:yyyy-MM-dd HH:mm}";
            this.cellStyleDateTime.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.cellStyleDateTime.ValueType = typeof(System.DateTime);
            // 
            // cellStyleReviewStatus
            // 
            this.cellStyleReviewStatus.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleReviewStatus.ValueType = typeof(string);
            // 
            // cellStyleReportCalculation
            // 
            this.cellStyleReportCalculation.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleReportCalculation.ValueType = typeof(string);
            // 
            // cellStyleF2
            // 
            this.cellStyleF2.FormatString = "{0:F2}";
            this.cellStyleF2.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.cellStyleF2.ValueType = typeof(double);
            // 
            // cellStyleTextRight
            // 
            this.cellStyleTextRight.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.cellStyleTextRight.TextTrimming = TenTec.Windows.iGridLib.iGStringTrimming.None;
            this.cellStyleTextRight.ValueType = typeof(string);
            // 
            // cellStyleTextLeftButton
            // 
            this.cellStyleTextLeftButton.TypeFlags = ((TenTec.Windows.iGridLib.iGCellTypeFlags)((TenTec.Windows.iGridLib.iGCellTypeFlags.EllipsisButton | TenTec.Windows.iGridLib.iGCellTypeFlags.TextControl)));
            // 
            // cellStyleReplicate
            // 
            this.cellStyleReplicate.DropDownControl = this.ddReplicate;
            this.cellStyleReplicate.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleReplicate.ValueType = typeof(string);
            // 
            // ddReplicate
            // 
            iGDropDownListItem10.Text = "A";
            iGDropDownListItem10.Value = "A";
            iGDropDownListItem11.Text = "B";
            iGDropDownListItem11.Value = "B";
            this.ddReplicate.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem10,
            iGDropDownListItem11});
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProgressBar,
            this.tsslPerformance,
            this.tsslSamples,
            this.tsslPeaks});
            this.statusStrip.Location = new System.Drawing.Point(0, 554);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1011, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "StatusStrip";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // tsslPerformance
            // 
            this.tsslPerformance.Name = "tsslPerformance";
            this.tsslPerformance.Size = new System.Drawing.Size(75, 17);
            this.tsslPerformance.Text = "Performance";
            // 
            // tsslSamples
            // 
            this.tsslSamples.Name = "tsslSamples";
            this.tsslSamples.Size = new System.Drawing.Size(51, 17);
            this.tsslSamples.Text = "Samples";
            // 
            // tsslPeaks
            // 
            this.tsslPeaks.Name = "tsslPeaks";
            this.tsslPeaks.Size = new System.Drawing.Size(37, 17);
            this.tsslPeaks.Text = "Peaks";
            // 
            // ddReport
            // 
            iGDropDownListItem12.Text = "Exclude";
            iGDropDownListItem12.Value = "Exclude";
            iGDropDownListItem13.Text = "Sum";
            iGDropDownListItem13.Value = "Sum";
            iGDropDownListItem14.Text = "Report";
            iGDropDownListItem14.Value = "Report";
            iGDropDownListItem15.Text = "Highlight";
            iGDropDownListItem15.Value = "Highlight";
            this.ddReport.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem12,
            iGDropDownListItem13,
            iGDropDownListItem14,
            iGDropDownListItem15});
            // 
            // cellStyleRowNumber
            // 
            this.cellStyleRowNumber.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.cellStyleRowNumber.ValueType = typeof(int);
            // 
            // ddReview
            // 
            iGDropDownListItem16.Text = "Unknown";
            iGDropDownListItem16.Value = "Unknown";
            iGDropDownListItem17.Text = "Tentative";
            iGDropDownListItem17.Value = "Tentative";
            iGDropDownListItem18.Text = "Approved";
            iGDropDownListItem18.Value = "Approved";
            this.ddReview.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem16,
            iGDropDownListItem17,
            iGDropDownListItem18});
            // 
            // cmsAppendLibrary
            // 
            this.cmsAppendLibrary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAppendLibrarySelect,
            this.toolStripSeparator5,
            this.tsmiAppendLibrary1,
            this.tsmiAppendLibrary2,
            this.tsmiAppendLibrary3,
            this.tsmiAppendLibrary4});
            this.cmsAppendLibrary.Name = "cmsSample";
            this.cmsAppendLibrary.OwnerItem = this.tsmiCompoundsAppendLibrary;
            this.cmsAppendLibrary.Size = new System.Drawing.Size(197, 120);
            this.cmsAppendLibrary.Opening += new System.ComponentModel.CancelEventHandler(this.cmsAppendLibrary_Opening);
            // 
            // tsmiAppendLibrarySelect
            // 
            this.tsmiAppendLibrarySelect.Name = "tsmiAppendLibrarySelect";
            this.tsmiAppendLibrarySelect.ShortcutKeyDisplayString = "Ctrl+L";
            this.tsmiAppendLibrarySelect.Size = new System.Drawing.Size(196, 22);
            this.tsmiAppendLibrarySelect.Text = "Select Library ...";
            this.tsmiAppendLibrarySelect.Click += new System.EventHandler(this.tsmiAppendLibrarySelect_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmiAppendLibrary1
            // 
            this.tsmiAppendLibrary1.Name = "tsmiAppendLibrary1";
            this.tsmiAppendLibrary1.Size = new System.Drawing.Size(196, 22);
            this.tsmiAppendLibrary1.Text = "1";
            this.tsmiAppendLibrary1.Click += new System.EventHandler(this.tsmiAppendLibrary_Click);
            // 
            // tsmiAppendLibrary2
            // 
            this.tsmiAppendLibrary2.Name = "tsmiAppendLibrary2";
            this.tsmiAppendLibrary2.Size = new System.Drawing.Size(196, 22);
            this.tsmiAppendLibrary2.Text = "2";
            this.tsmiAppendLibrary2.Click += new System.EventHandler(this.tsmiAppendLibrary_Click);
            // 
            // tsmiAppendLibrary3
            // 
            this.tsmiAppendLibrary3.Name = "tsmiAppendLibrary3";
            this.tsmiAppendLibrary3.Size = new System.Drawing.Size(196, 22);
            this.tsmiAppendLibrary3.Text = "3";
            this.tsmiAppendLibrary3.Click += new System.EventHandler(this.tsmiAppendLibrary_Click);
            // 
            // tsmiAppendLibrary4
            // 
            this.tsmiAppendLibrary4.Name = "tsmiAppendLibrary4";
            this.tsmiAppendLibrary4.Size = new System.Drawing.Size(196, 22);
            this.tsmiAppendLibrary4.Text = "4";
            this.tsmiAppendLibrary4.Click += new System.EventHandler(this.tsmiAppendLibrary_Click);
            // 
            // tsmiCompoundsAppendLibrary
            // 
            this.tsmiCompoundsAppendLibrary.DropDown = this.cmsAppendLibrary;
            this.tsmiCompoundsAppendLibrary.Name = "tsmiCompoundsAppendLibrary";
            this.tsmiCompoundsAppendLibrary.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsAppendLibrary.Text = "Append Library";
            // 
            // cellStyleReview
            // 
            this.cellStyleReview.DropDownControl = this.ddReview;
            this.cellStyleReview.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleReview.ValueType = typeof(string);
            // 
            // cellStyleReport
            // 
            this.cellStyleReport.DropDownControl = this.ddReport;
            this.cellStyleReport.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleReport.ValueType = typeof(string);
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tpData);
            this.tabs.Controls.Add(this.tpLogbook);
            this.tabs.Controls.Add(this.tpSettings);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 24);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(1011, 530);
            this.tabs.TabIndex = 3;
            // 
            // tpData
            // 
            this.tpData.Controls.Add(this.splitContainer);
            this.tpData.Location = new System.Drawing.Point(4, 22);
            this.tpData.Name = "tpData";
            this.tpData.Padding = new System.Windows.Forms.Padding(3);
            this.tpData.Size = new System.Drawing.Size(1003, 504);
            this.tpData.TabIndex = 0;
            this.tpData.Text = "Data";
            this.tpData.UseVisualStyleBackColor = true;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 3);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.gridSample);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.gridCompound);
            this.splitContainer.Size = new System.Drawing.Size(997, 498);
            this.splitContainer.SplitterDistance = 141;
            this.splitContainer.TabIndex = 2;
            // 
            // gridSample
            // 
            this.gridSample.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            iGColPattern125.CellStyle = this.cellStyleInt;
            iGColPattern125.ColHdrStyle = this.hdrStyle;
            iGColPattern125.Key = "RowNumber";
            iGColPattern125.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern125.Text = "#";
            iGColPattern125.Width = 27;
            iGColPattern126.CellStyle = this.cellStyleCheck;
            iGColPattern126.ColHdrStyle = this.hdrStyle;
            iGColPattern126.Key = "Reject";
            iGColPattern126.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern126.Text = "Reject";
            iGColPattern126.Width = 61;
            iGColPattern127.CellStyle = this.cellStyleTextLeft;
            iGColPattern127.ColHdrStyle = this.hdrStyle;
            iGColPattern127.Key = "DataFileName";
            iGColPattern127.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern127.Text = "Data";
            iGColPattern127.Width = 34;
            iGColPattern128.CellStyle = this.cellStyleTextLeft;
            iGColPattern128.ColHdrStyle = this.hdrStyle;
            iGColPattern128.Key = "SampleName";
            iGColPattern128.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern128.Text = "Name";
            iGColPattern129.CellStyle = this.cellStyleTextLeft;
            iGColPattern129.ColHdrStyle = this.hdrStyle;
            iGColPattern129.Key = "SampleNumber";
            iGColPattern129.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern129.Text = "SmpNumber";
            iGColPattern130.CellStyle = this.cellStyleAnalysis;
            iGColPattern130.ColHdrStyle = this.hdrStyle;
            iGColPattern130.Key = "AnalysisType";
            iGColPattern130.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern130.Text = "Analysis";
            iGColPattern130.Width = 56;
            iGColPattern131.CellStyle = this.cellStyleSampleType;
            iGColPattern131.ColHdrStyle = this.hdrStyle;
            iGColPattern131.Key = "SampleType";
            iGColPattern131.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern131.Text = "Type";
            iGColPattern132.CellStyle = this.cellStyleTextCenter;
            iGColPattern132.ColHdrStyle = this.hdrStyle;
            iGColPattern132.Key = "RetentionIndexCalibrationValid";
            iGColPattern132.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern132.Text = "RI";
            iGColPattern133.CellStyle = this.cellStyleTextLeft;
            iGColPattern133.ColHdrStyle = this.hdrStyle;
            iGColPattern133.Key = "Comment";
            iGColPattern133.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern133.Text = "Comment";
            iGColPattern133.Width = 59;
            iGColPattern134.CellStyle = this.cellStyleTextLeft;
            iGColPattern134.ColHdrStyle = this.hdrStyle;
            iGColPattern134.Key = "LaboratoryName";
            iGColPattern134.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern134.Text = "Laboratory";
            iGColPattern134.Width = 72;
            iGColPattern135.CellStyle = this.cellStyleTextLeft;
            iGColPattern135.ColHdrStyle = this.hdrStyle;
            iGColPattern135.Key = "CustomerName";
            iGColPattern135.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern135.Text = "Customer";
            iGColPattern135.Width = 72;
            iGColPattern136.CellStyle = this.cellStyleTextLeft;
            iGColPattern136.ColHdrStyle = this.hdrStyle;
            iGColPattern136.Key = "CustomerOrder";
            iGColPattern136.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern136.Text = "Order";
            iGColPattern136.Width = 45;
            iGColPattern137.CellStyle = this.cellStyleDate;
            iGColPattern137.ColHdrStyle = this.hdrStyle;
            iGColPattern137.Key = "SampleReceived";
            iGColPattern137.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern137.Text = "Received";
            iGColPattern137.Width = 72;
            iGColPattern138.CellStyle = this.cellStyleF0;
            iGColPattern138.ColHdrStyle = this.hdrStyle;
            iGColPattern138.Key = "CalibResponse";
            iGColPattern138.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern138.Text = "CalRsp";
            iGColPattern138.Width = 67;
            iGColPattern139.CellStyle = this.cellStyleF4;
            iGColPattern139.ColHdrStyle = this.hdrStyle;
            iGColPattern139.Key = "CalibAmount";
            iGColPattern139.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern139.Text = "CalAmt";
            iGColPattern139.Width = 71;
            iGColPattern140.CellStyle = this.cellStyleF4;
            iGColPattern140.ColHdrStyle = this.hdrStyle;
            iGColPattern140.Key = "CalibResponseFactor";
            iGColPattern140.Text = "CalRF";
            iGColPattern141.CellStyle = this.cellStyleF1;
            iGColPattern141.ColHdrStyle = this.hdrStyle;
            iGColPattern141.Key = "CalibRetentionTime";
            iGColPattern141.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern141.Text = "CalRT";
            iGColPattern142.CellStyle = this.cellStyleF4;
            iGColPattern142.ColHdrStyle = this.hdrStyle;
            iGColPattern142.Key = "Multiplier";
            iGColPattern142.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern142.Text = "Multiplier";
            iGColPattern142.Width = 70;
            iGColPattern143.CellStyle = this.cellStyleF4;
            iGColPattern143.ColHdrStyle = this.hdrStyle;
            iGColPattern143.Key = "SampleAmount";
            iGColPattern143.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern143.Text = "Amount";
            iGColPattern144.CellStyle = this.cellStyleF0;
            iGColPattern144.ColHdrStyle = this.hdrStyle;
            iGColPattern144.Key = "AreaThreshold";
            iGColPattern144.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern144.Text = "AreaThresh";
            iGColPattern145.CellStyle = this.cellStyleF0;
            iGColPattern145.ColHdrStyle = this.hdrStyle;
            iGColPattern145.Key = "TotalAreaPeak";
            iGColPattern145.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern145.Text = "TotAreaP";
            iGColPattern146.CellStyle = this.cellStyleF0;
            iGColPattern146.ColHdrStyle = this.hdrStyle;
            iGColPattern146.Key = "TotalArea";
            iGColPattern146.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern146.Text = "TotArea";
            iGColPattern146.Width = 69;
            iGColPattern147.CellStyle = this.cellStyleF0;
            iGColPattern147.ColHdrStyle = this.hdrStyle;
            iGColPattern147.Key = "TotalAreaHump";
            iGColPattern147.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern147.Text = "TotAreaH";
            iGColPattern148.CellStyle = this.cellStyleF4;
            iGColPattern148.ColHdrStyle = this.hdrStyle;
            iGColPattern148.Key = "TotalAmountPeak";
            iGColPattern148.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern148.Text = "TotAmtP";
            iGColPattern149.CellStyle = this.cellStyleF4;
            iGColPattern149.ColHdrStyle = this.hdrStyle;
            iGColPattern149.Key = "TotalAmountHump";
            iGColPattern149.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern149.Text = "TotAmtH";
            iGColPattern150.CellStyle = this.cellStyleF4;
            iGColPattern150.ColHdrStyle = this.hdrStyle;
            iGColPattern150.Key = "TotalAmount";
            iGColPattern150.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern150.Text = "TotAmt";
            iGColPattern151.CellStyle = this.cellStyleF4;
            iGColPattern151.ColHdrStyle = this.hdrStyle;
            iGColPattern151.Key = "TotalAmountDuplicate";
            iGColPattern151.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern151.Text = "TotAmtDup";
            iGColPattern151.Visible = false;
            iGColPattern152.CellStyle = this.cellStyleF4;
            iGColPattern152.ColHdrStyle = this.hdrStyle;
            iGColPattern152.Key = "TotalAreaDuplicate";
            iGColPattern152.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern152.Text = "TotAreaDup";
            iGColPattern152.Visible = false;
            iGColPattern153.CellStyle = this.cellStyleTextLeft;
            iGColPattern153.ColHdrStyle = this.hdrStyle;
            iGColPattern153.Key = "InstrumentName";
            iGColPattern153.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern153.Text = "Instrument";
            iGColPattern153.Width = 68;
            iGColPattern154.CellStyle = this.cellStyleTextLeft;
            iGColPattern154.ColHdrStyle = this.hdrStyle;
            iGColPattern154.Key = "MethodName";
            iGColPattern154.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern154.Text = "Method";
            iGColPattern154.Width = 59;
            iGColPattern155.CellStyle = this.cellStyleDateTime;
            iGColPattern155.ColHdrStyle = this.hdrStyle;
            iGColPattern155.Key = "AcqDateTime";
            iGColPattern155.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern155.Text = "Acquired";
            iGColPattern156.CellStyle = this.cellStyleTextLeft;
            iGColPattern156.ColHdrStyle = this.hdrStyle;
            iGColPattern156.Key = "OperatorName";
            iGColPattern156.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern156.Text = "Operator";
            iGColPattern157.CellStyle = this.cellStyleTextLeft;
            iGColPattern157.ColHdrStyle = this.hdrStyle;
            iGColPattern157.Key = "Vial";
            iGColPattern157.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern157.Text = "Vial";
            iGColPattern158.CellStyle = this.cellStyleDate;
            iGColPattern158.ColHdrStyle = this.hdrStyle;
            iGColPattern158.Key = "ProductionDate";
            iGColPattern158.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern158.Text = "Production";
            iGColPattern159.CellStyle = this.cellStyleDate;
            iGColPattern159.ColHdrStyle = this.hdrStyle;
            iGColPattern159.Key = "ReportDate";
            iGColPattern159.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern159.Text = "Reported";
            iGColPattern160.CellStyle = this.cellStyleDate;
            iGColPattern160.ColHdrStyle = this.hdrStyle;
            iGColPattern160.Key = "ConditionStart";
            iGColPattern160.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern160.Text = "CondStart";
            iGColPattern161.CellStyle = this.cellStyleDate;
            iGColPattern161.ColHdrStyle = this.hdrStyle;
            iGColPattern161.Key = "ConditionEnd";
            iGColPattern161.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern161.Text = "CondEnd";
            iGColPattern162.CellStyle = this.cellStyleTextLeft;
            iGColPattern162.ColHdrStyle = this.hdrStyle;
            iGColPattern162.Key = "Dimensions";
            iGColPattern162.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern162.Text = "Dimensions";
            iGColPattern163.CellStyle = this.cellStyleTextLeft;
            iGColPattern163.ColHdrStyle = this.hdrStyle;
            iGColPattern163.Key = "TubeNumber";
            iGColPattern163.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern163.Text = "Tube";
            iGColPattern164.CellStyle = this.cellStyleTextLeft;
            iGColPattern164.ColHdrStyle = this.hdrStyle;
            iGColPattern164.Key = "PartNumber";
            iGColPattern164.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern164.Text = "PN";
            this.gridSample.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern125,
            iGColPattern126,
            iGColPattern127,
            iGColPattern128,
            iGColPattern129,
            iGColPattern130,
            iGColPattern131,
            iGColPattern132,
            iGColPattern133,
            iGColPattern134,
            iGColPattern135,
            iGColPattern136,
            iGColPattern137,
            iGColPattern138,
            iGColPattern139,
            iGColPattern140,
            iGColPattern141,
            iGColPattern142,
            iGColPattern143,
            iGColPattern144,
            iGColPattern145,
            iGColPattern146,
            iGColPattern147,
            iGColPattern148,
            iGColPattern149,
            iGColPattern150,
            iGColPattern151,
            iGColPattern152,
            iGColPattern153,
            iGColPattern154,
            iGColPattern155,
            iGColPattern156,
            iGColPattern157,
            iGColPattern158,
            iGColPattern159,
            iGColPattern160,
            iGColPattern161,
            iGColPattern162,
            iGColPattern163,
            iGColPattern164});
            this.gridSample.DefaultAutoGroupRow.Height = 20;
            this.gridSample.DefaultCol.CellStyle = this.cellStyleTextLeft;
            this.gridSample.DefaultCol.ColHdrStyle = this.hdrStyle;
            this.gridSample.DefaultRow.Height = 20;
            this.gridSample.DefaultRow.NormalCellHeight = 20;
            this.gridSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSample.Header.Height = 20;
            this.gridSample.HighlightSelCells = false;
            this.gridSample.LayoutObject.Flags = ((TenTec.Windows.iGridLib.iGLayoutFlags)(((TenTec.Windows.iGridLib.iGLayoutFlags.EnableMoving | TenTec.Windows.iGridLib.iGLayoutFlags.EnableGrouping)
                        | (TenTec.Windows.iGridLib.iGLayoutFlags.EnableSorting | TenTec.Windows.iGridLib.iGLayoutFlags.EnableColHdrWordWrap))));
            this.gridSample.Location = new System.Drawing.Point(0, 0);
            this.gridSample.Name = "gridSample";
            this.gridSample.RowSelectionInCellMode = TenTec.Windows.iGridLib.iGRowSelectionInCellModeTypes.Column;
            this.gridSample.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiRectangle;
            this.gridSample.Size = new System.Drawing.Size(997, 141);
            this.gridSample.TabIndex = 0;
            this.gridSample.UniqueKeys = true;
            this.gridSample.CellDynamicFormatting += new TenTec.Windows.iGridLib.iGCellDynamicFormattingEventHandler(this.gridSample_CellDynamicFormatting);
            this.gridSample.RequestEdit += new TenTec.Windows.iGridLib.iGRequestEditEventHandler(this.gridSample_RequestEdit);
            this.gridSample.BeforeCommitEdit += new TenTec.Windows.iGridLib.iGBeforeCommitEditEventHandler(this.gridSample_BeforeCommitEdit);
            this.gridSample.ColHdrClick += new TenTec.Windows.iGridLib.iGColHdrClickEventHandler(this.gridSample_ColHdrClick);
            this.gridSample.ColHdrMouseDown += new TenTec.Windows.iGridLib.iGColHdrMouseDownEventHandler(this.gridSample_ColHdrMouseDown);
            this.gridSample.CellMouseDown += new TenTec.Windows.iGridLib.iGCellMouseDownEventHandler(this.gridSample_CellMouseDown);
            this.gridSample.CurRowChanged += new System.EventHandler(this.gridSample_CurRowChanged);
            this.gridSample.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            this.gridSample.CellDynamicContents += new TenTec.Windows.iGridLib.iGCellDynamicContentsEventHandler(this.gridSample_CellDynamicContents);
            this.gridSample.RequestColHdrToolTipText += new TenTec.Windows.iGridLib.iGRequestColHdrToolTipTextEventHandler(this.gridSample_RequestColHdrToolTipText);
            // 
            // gridCompound
            // 
            this.gridCompound.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            iGColPattern228.AllowMoving = false;
            iGColPattern228.CellStyle = this.cellStyleInt;
            iGColPattern228.ColHdrStyle = this.hdrStyle;
            iGColPattern228.Key = "RowNumber";
            iGColPattern228.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern228.Text = "#";
            iGColPattern228.Width = 30;
            iGColPattern229.CellStyle = this.cellStyleTextCenter;
            iGColPattern229.ColHdrStyle = this.hdrStyle;
            iGColPattern229.Key = "PeakType";
            iGColPattern229.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern229.Text = "Pt";
            iGColPattern229.Width = 25;
            iGColPattern230.CellStyle = this.cellStyleReviewStatus;
            iGColPattern230.ColHdrStyle = this.hdrStyle;
            iGColPattern230.Key = "ReviewStatus";
            iGColPattern230.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern230.Text = "Rv";
            iGColPattern230.Width = 25;
            iGColPattern231.CellStyle = this.cellStyleReportCalculation;
            iGColPattern231.ColHdrStyle = this.hdrStyle;
            iGColPattern231.Key = "ReportCalculation";
            iGColPattern231.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern231.Text = "Report";
            iGColPattern232.CellStyle = this.cellStyleInt;
            iGColPattern232.ColHdrStyle = this.hdrStyle;
            iGColPattern232.Key = "ReportIndex";
            iGColPattern232.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern232.Text = "Rpt#";
            iGColPattern233.CellStyle = this.cellStyleF2;
            iGColPattern233.ColHdrStyle = this.hdrStyle;
            iGColPattern233.Key = "RetentionTime";
            iGColPattern233.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern233.Text = "RT";
            iGColPattern234.CellStyle = this.cellStyleF0;
            iGColPattern234.ColHdrStyle = this.hdrStyle;
            iGColPattern234.Key = "RetentionIndex";
            iGColPattern234.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern234.Text = "RI";
            iGColPattern234.Width = 101;
            iGColPattern235.CellStyle = this.cellStyleF0;
            iGColPattern235.ColHdrStyle = this.hdrStyle;
            iGColPattern235.Key = "HitRetentionIndex";
            iGColPattern235.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern235.Text = "LRI";
            iGColPattern236.CellStyle = this.cellStyleF0;
            iGColPattern236.ColHdrStyle = this.hdrStyle;
            iGColPattern236.Key = "HitDeltaRetentionIndex";
            iGColPattern236.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern236.Text = "dRI";
            iGColPattern237.CellStyle = this.cellStyleF0;
            iGColPattern237.ColHdrStyle = this.hdrStyle;
            iGColPattern237.Key = "HitMatchScore";
            iGColPattern237.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern237.Text = "Match";
            iGColPattern270.CellStyle = this.cellStyleF0;
            iGColPattern270.ColHdrStyle = this.hdrStyle;
            iGColPattern270.Key = "SpectrumMatch";
            iGColPattern270.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern270.Text = "Isomer";
            iGColPattern238.CellStyle = this.cellStyleF0;
            iGColPattern238.ColHdrStyle = this.hdrStyle;
            iGColPattern238.Key = "Area";
            iGColPattern238.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern238.Text = "Area";
            iGColPattern239.CellStyle = this.cellStyleF0;
            iGColPattern239.ColHdrStyle = this.hdrStyle;
            iGColPattern239.Key = "NormArea";
            iGColPattern239.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern239.Text = "NArea";
            iGColPattern240.CellStyle = this.cellStyleF2;
            iGColPattern240.ColHdrStyle = this.hdrStyle;
            iGColPattern240.Key = "NormAreaPercent";
            iGColPattern240.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern240.Text = "NArea%";
            iGColPattern241.CellStyle = this.cellStyleF4;
            iGColPattern241.ColHdrStyle = this.hdrStyle;
            iGColPattern241.Key = "Amount";
            iGColPattern241.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern241.Text = "Amount";
            iGColPattern242.CellStyle = this.cellStyleTextLeft;
            iGColPattern242.ColHdrStyle = this.hdrStyle;
            iGColPattern242.Key = "ReportName";
            iGColPattern242.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern242.Text = "Name";
            iGColPattern243.CellStyle = this.cellStyleTextLeft;
            iGColPattern243.ColHdrStyle = this.hdrStyle;
            iGColPattern243.Key = "GroupName";
            iGColPattern243.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern243.Text = "Group";
            iGColPattern244.CellStyle = this.cellStyleTextLeft;
            iGColPattern244.ColHdrStyle = this.hdrStyle;
            iGColPattern244.Key = "HitName";
            iGColPattern244.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern244.Text = "HitName";
            iGColPattern245.CellStyle = this.cellStyleTextLeft;
            iGColPattern245.ColHdrStyle = this.hdrStyle;
            iGColPattern245.Key = "Dominant";
            iGColPattern245.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern245.Text = "Dominant";
            iGColPattern246.CellStyle = this.cellStyleTextLeft;
            iGColPattern246.ColHdrStyle = this.hdrStyle;
            iGColPattern246.Key = "HitLibrary";
            iGColPattern246.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern246.Text = "Library";
            iGColPattern247.CellStyle = this.cellStyleF2;
            iGColPattern247.ColHdrStyle = this.hdrStyle;
            iGColPattern247.Key = "StartX";
            iGColPattern247.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern247.Text = "StartX";
            iGColPattern248.CellStyle = this.cellStyleF2;
            iGColPattern248.ColHdrStyle = this.hdrStyle;
            iGColPattern248.Key = "EndX";
            iGColPattern248.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern248.Text = "EndX";
            iGColPattern249.CellStyle = this.cellStyleF2;
            iGColPattern249.ColHdrStyle = this.hdrStyle;
            iGColPattern249.Key = "Width";
            iGColPattern249.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern249.Text = "Width";
            iGColPattern250.CellStyle = this.cellStyleF0;
            iGColPattern250.ColHdrStyle = this.hdrStyle;
            iGColPattern250.Key = "Height";
            iGColPattern250.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern250.Text = "Height";
            iGColPattern251.CellStyle = this.cellStyleF0;
            iGColPattern251.ColHdrStyle = this.hdrStyle;
            iGColPattern251.Key = "ChildrenArea";
            iGColPattern251.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern251.Text = "CArea";
            iGColPattern252.CellStyle = this.cellStyleF4;
            iGColPattern252.ColHdrStyle = this.hdrStyle;
            iGColPattern252.Key = "AmountSum";
            iGColPattern252.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern252.Text = "AmountSum";
            iGColPattern253.CellStyle = this.cellStyleF4;
            iGColPattern253.ColHdrStyle = this.hdrStyle;
            iGColPattern253.Key = "AmountReport";
            iGColPattern253.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern253.Text = "AmountReport";
            iGColPattern254.CellStyle = this.cellStyleTextLeft;
            iGColPattern254.ColHdrStyle = this.hdrStyle;
            iGColPattern254.Key = "CompoundComment";
            iGColPattern254.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern254.Text = "Comment";
            iGColPattern255.CellStyle = this.cellStyleInt;
            iGColPattern255.ColHdrStyle = this.hdrStyle;
            iGColPattern255.Key = "SpectrumSize";
            iGColPattern255.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern255.Text = "SpecPks";
            iGColPattern256.CellStyle = this.cellStyleTextLeft;
            iGColPattern256.ColHdrStyle = this.hdrStyle;
            iGColPattern256.Key = "HitFormula";
            iGColPattern256.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern256.Text = "Formula";
            iGColPattern257.CellStyle = this.cellStyleTextRight;
            iGColPattern257.ColHdrStyle = this.hdrStyle;
            iGColPattern257.Key = "HitCas";
            iGColPattern257.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern257.Text = "CAS";
            iGColPattern258.CellStyle = this.cellStyleTextLeft;
            iGColPattern258.ColHdrStyle = this.hdrStyle;
            iGColPattern258.Key = "HitHazard";
            iGColPattern258.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern258.Text = "Hazard";
            iGColPattern259.CellStyle = this.cellStyleF0;
            iGColPattern259.ColHdrStyle = this.hdrStyle;
            iGColPattern259.Key = "HitMolWeight";
            iGColPattern259.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern259.Text = "MW";
            iGColPattern260.CellStyle = this.cellStyleTextLeft;
            iGColPattern260.ColHdrStyle = this.hdrStyle;
            iGColPattern260.Key = "HitHazardCpl";
            iGColPattern260.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern260.Text = "Hzd CPL";
            iGColPattern261.CellStyle = this.cellStyleTextLeft;
            iGColPattern261.ColHdrStyle = this.hdrStyle;
            iGColPattern261.Key = "HitHazardReach";
            iGColPattern261.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern261.Text = "Hzd Reach";
            iGColPattern262.CellStyle = this.cellStyleTextLeft;
            iGColPattern262.ColHdrStyle = this.hdrStyle;
            iGColPattern262.Key = "HitHazardGadsl";
            iGColPattern262.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern262.Text = "Hzd GADSL";
            this.gridCompound.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern228,
            iGColPattern229,
            iGColPattern230,
            iGColPattern231,
            iGColPattern232,
            iGColPattern233,
            iGColPattern234,
            iGColPattern235,
            iGColPattern236,
            iGColPattern237,
            iGColPattern270,
            iGColPattern238,
            iGColPattern239,
            iGColPattern240,
            iGColPattern241,
            iGColPattern242,
            iGColPattern243,
            iGColPattern244,
            iGColPattern245,
            iGColPattern246,
            iGColPattern247,
            iGColPattern248,
            iGColPattern249,
            iGColPattern250,
            iGColPattern251,
            iGColPattern252,
            iGColPattern253,
            iGColPattern254,
            iGColPattern255,
            iGColPattern256,
            iGColPattern257,
            iGColPattern258,
            iGColPattern259,
            iGColPattern260,
            iGColPattern261,
            iGColPattern262});
            this.gridCompound.DefaultCol.CellStyle = this.cellStyleTextLeft;
            this.gridCompound.DefaultCol.ColHdrStyle = this.hdrStyle;
            this.gridCompound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCompound.Header.Height = 20;
            this.gridCompound.HighlightSelCells = false;
            this.gridCompound.LayoutObject.Flags = ((TenTec.Windows.iGridLib.iGLayoutFlags)(((TenTec.Windows.iGridLib.iGLayoutFlags.EnableMoving | TenTec.Windows.iGridLib.iGLayoutFlags.EnableGrouping)
                        | (TenTec.Windows.iGridLib.iGLayoutFlags.EnableSorting | TenTec.Windows.iGridLib.iGLayoutFlags.EnableColHdrWordWrap))));
            this.gridCompound.Location = new System.Drawing.Point(0, 0);
            this.gridCompound.Name = "gridCompound";
            this.gridCompound.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiRectangle;
            this.gridCompound.Size = new System.Drawing.Size(997, 353);
            this.gridCompound.TabIndex = 0;
            this.gridCompound.UniqueKeys = true;
            this.gridCompound.CellDynamicFormatting += new TenTec.Windows.iGridLib.iGCellDynamicFormattingEventHandler(this.gridCompound_CellDynamicFormatting);
            this.gridCompound.RequestEdit += new TenTec.Windows.iGridLib.iGRequestEditEventHandler(this.gridCompound_RequestEdit);
            this.gridCompound.BeforeCommitEdit += new TenTec.Windows.iGridLib.iGBeforeCommitEditEventHandler(this.gridCompound_BeforeCommitEdit);
            this.gridCompound.ColHdrClick += new TenTec.Windows.iGridLib.iGColHdrClickEventHandler(this.gridCompound_ColHdrClick);
            this.gridCompound.ColHdrMouseDown += new TenTec.Windows.iGridLib.iGColHdrMouseDownEventHandler(this.gridCompound_ColHdrMouseDown);
            this.gridCompound.CellMouseDown += new TenTec.Windows.iGridLib.iGCellMouseDownEventHandler(this.gridCompound_CellMouseDown);
            this.gridCompound.CellMouseEnter += new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.gridCompound_CellMouseEnter);
            this.gridCompound.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.gridCompound_CellDoubleClick);
            this.gridCompound.CellClick += new TenTec.Windows.iGridLib.iGCellClickEventHandler(this.gridCompound_CellClick);
            this.gridCompound.CellMouseMove += new TenTec.Windows.iGridLib.iGCellMouseMoveEventHandler(this.gridCompound_CellMouseMove);
            this.gridCompound.CurCellChanged += new System.EventHandler(this.gridCompound_CurCellChanged);
            this.gridCompound.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            this.gridCompound.CellDynamicContents += new TenTec.Windows.iGridLib.iGCellDynamicContentsEventHandler(this.gridCompound_CellDynamicContents);
            this.gridCompound.RequestColHdrToolTipText += new TenTec.Windows.iGridLib.iGRequestColHdrToolTipTextEventHandler(this.gridCompound_RequestColHdrToolTipText);
            // 
            // tpLogbook
            // 
            this.tpLogbook.Controls.Add(this.logbook);
            this.tpLogbook.Location = new System.Drawing.Point(4, 22);
            this.tpLogbook.Name = "tpLogbook";
            this.tpLogbook.Padding = new System.Windows.Forms.Padding(3);
            this.tpLogbook.Size = new System.Drawing.Size(1003, 504);
            this.tpLogbook.TabIndex = 1;
            this.tpLogbook.Text = "Logbook";
            this.tpLogbook.UseVisualStyleBackColor = true;
            // 
            // logbook
            // 
            this.logbook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logbook.Location = new System.Drawing.Point(3, 3);
            this.logbook.Name = "logbook";
            this.logbook.Size = new System.Drawing.Size(997, 498);
            this.logbook.TabIndex = 0;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.tcSettings);
            this.tpSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpSettings.Size = new System.Drawing.Size(1003, 504);
            this.tpSettings.TabIndex = 2;
            this.tpSettings.Text = "Settings";
            this.tpSettings.UseVisualStyleBackColor = true;
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add(this.tpQuantitation);
            this.tcSettings.Controls.Add(this.tpRetentionIndex);
            this.tcSettings.Controls.Add(this.tpNavigation);
            this.tcSettings.Controls.Add(this.tpImport);
            this.tcSettings.Controls.Add(this.tpDominantMassList);
            this.tcSettings.Controls.Add(this.tpHazards);
            this.tcSettings.Controls.Add(this.tpHumpDescriptions);
            this.tcSettings.Controls.Add(this.tpSampleName);
            this.tcSettings.Controls.Add(this.tpMethods);
            this.tcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSettings.Location = new System.Drawing.Point(3, 3);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(997, 498);
            this.tcSettings.TabIndex = 11;
            // 
            // tpQuantitation
            // 
            this.tpQuantitation.Controls.Add(this.label21);
            this.tpQuantitation.Controls.Add(this.nupCalAmount);
            this.tpQuantitation.Controls.Add(this.label17);
            this.tpQuantitation.Controls.Add(this.label16);
            this.tpQuantitation.Controls.Add(this.nupAmountThreshold);
            this.tpQuantitation.Controls.Add(this.gridQuantitation);
            this.tpQuantitation.Location = new System.Drawing.Point(4, 22);
            this.tpQuantitation.Name = "tpQuantitation";
            this.tpQuantitation.Padding = new System.Windows.Forms.Padding(3);
            this.tpQuantitation.Size = new System.Drawing.Size(989, 472);
            this.tpQuantitation.TabIndex = 1;
            this.tpQuantitation.Text = "Quantitation";
            this.tpQuantitation.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 38);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(146, 13);
            this.label21.TabIndex = 15;
            this.label21.Text = "Default calibrator amount [ug]";
            // 
            // nupCalAmount
            // 
            this.nupCalAmount.DecimalPlaces = 2;
            this.nupCalAmount.Location = new System.Drawing.Point(189, 36);
            this.nupCalAmount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupCalAmount.Name = "nupCalAmount";
            this.nupCalAmount.Size = new System.Drawing.Size(67, 20);
            this.nupCalAmount.TabIndex = 14;
            this.nupCalAmount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nupCalAmount.ValueChanged += new System.EventHandler(this.nupCalAmount_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 68);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(113, 13);
            this.label17.TabIndex = 13;
            this.label17.Text = "Calibrator identification";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(118, 13);
            this.label16.TabIndex = 12;
            this.label16.Text = "Amount threshold [ppm]";
            // 
            // nupAmountThreshold
            // 
            this.nupAmountThreshold.DecimalPlaces = 2;
            this.nupAmountThreshold.Location = new System.Drawing.Point(189, 10);
            this.nupAmountThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupAmountThreshold.Name = "nupAmountThreshold";
            this.nupAmountThreshold.Size = new System.Drawing.Size(67, 20);
            this.nupAmountThreshold.TabIndex = 11;
            this.nupAmountThreshold.Value = new decimal(new int[] {
            95,
            0,
            0,
            131072});
            this.nupAmountThreshold.ValueChanged += new System.EventHandler(this.nupAmountThreshold_ValueChanged);
            // 
            // gridQuantitation
            // 
            this.gridQuantitation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridQuantitation.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            iGColPattern263.CellStyle = this.cellStyleTextLeft;
            iGColPattern263.ColHdrStyle = this.hdrStyle;
            iGColPattern263.Key = "Analysis";
            iGColPattern263.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern263.Text = "Analysis";
            iGColPattern263.Width = 110;
            iGColPattern264.CellStyle = this.cellStyleF1;
            iGColPattern264.ColHdrStyle = this.hdrStyle;
            iGColPattern264.Key = "RT";
            iGColPattern264.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern264.Text = "RT";
            iGColPattern264.Width = 48;
            this.gridQuantitation.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern263,
            iGColPattern264});
            this.gridQuantitation.DefaultCol.CellStyle = this.cellStyleTextLeft;
            this.gridQuantitation.DefaultCol.ColHdrStyle = this.hdrStyle;
            this.gridQuantitation.Header.Height = 20;
            this.gridQuantitation.Location = new System.Drawing.Point(9, 87);
            this.gridQuantitation.Name = "gridQuantitation";
            this.gridQuantitation.SelCellsBackColor = System.Drawing.Color.LightSkyBlue;
            this.gridQuantitation.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiRectangle;
            this.gridQuantitation.Size = new System.Drawing.Size(236, 244);
            this.gridQuantitation.TabIndex = 0;
            this.gridQuantitation.RequestEdit += new TenTec.Windows.iGridLib.iGRequestEditEventHandler(this.gridQuantitation_RequestEdit);
            this.gridQuantitation.BeforeCommitEdit += new TenTec.Windows.iGridLib.iGBeforeCommitEditEventHandler(this.gridQuantitation_BeforeCommitEdit);
            this.gridQuantitation.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.gridQuantitation_AfterCommitEdit);
            this.gridQuantitation.CellDynamicContents += new TenTec.Windows.iGridLib.iGCellDynamicContentsEventHandler(this.gridQuantitation_CellDynamicContents);
            // 
            // tpRetentionIndex
            // 
            this.tpRetentionIndex.Controls.Add(this.btRiCalibrationFile);
            this.tpRetentionIndex.Controls.Add(this.textBox2);
            this.tpRetentionIndex.Controls.Add(this.label7);
            this.tpRetentionIndex.Controls.Add(this.tbRiCalibrationFile);
            this.tpRetentionIndex.Location = new System.Drawing.Point(4, 22);
            this.tpRetentionIndex.Name = "tpRetentionIndex";
            this.tpRetentionIndex.Padding = new System.Windows.Forms.Padding(3);
            this.tpRetentionIndex.Size = new System.Drawing.Size(989, 472);
            this.tpRetentionIndex.TabIndex = 4;
            this.tpRetentionIndex.Text = "Retention index";
            this.tpRetentionIndex.UseVisualStyleBackColor = true;
            // 
            // btRiCalibrationFile
            // 
            this.btRiCalibrationFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btRiCalibrationFile.Location = new System.Drawing.Point(463, 30);
            this.btRiCalibrationFile.Name = "btRiCalibrationFile";
            this.btRiCalibrationFile.Size = new System.Drawing.Size(21, 22);
            this.btRiCalibrationFile.TabIndex = 13;
            this.btRiCalibrationFile.Text = "...";
            this.btRiCalibrationFile.UseVisualStyleBackColor = true;
            this.btRiCalibrationFile.Click += new System.EventHandler(this.btRiCalibrationFile_Click);
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(6, 57);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(478, 139);
            this.textBox2.TabIndex = 8;
            this.textBox2.Text = "Use this file in MassHunter Qual Library Search options.\r\nThe export will take place each time when a QC sample is assigned with valid RT-RI order.\r\n";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "RT Calibration file";
            // 
            // tbRiCalibrationFile
            // 
            this.tbRiCalibrationFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRiCalibrationFile.BackColor = System.Drawing.SystemColors.Window;
            this.tbRiCalibrationFile.Location = new System.Drawing.Point(6, 31);
            this.tbRiCalibrationFile.Name = "tbRiCalibrationFile";
            this.tbRiCalibrationFile.ReadOnly = true;
            this.tbRiCalibrationFile.Size = new System.Drawing.Size(456, 20);
            this.tbRiCalibrationFile.TabIndex = 12;
            this.tbRiCalibrationFile.TextChanged += new System.EventHandler(this.tbRiCalibrationFile_TextChanged);
            // 
            // tpNavigation
            // 
            this.tpNavigation.Controls.Add(this.cbCompoundNavigation);
            this.tpNavigation.Controls.Add(this.label8);
            this.tpNavigation.Location = new System.Drawing.Point(4, 22);
            this.tpNavigation.Name = "tpNavigation";
            this.tpNavigation.Padding = new System.Windows.Forms.Padding(3);
            this.tpNavigation.Size = new System.Drawing.Size(989, 472);
            this.tpNavigation.TabIndex = 2;
            this.tpNavigation.Text = "Navigation";
            this.tpNavigation.UseVisualStyleBackColor = true;
            // 
            // cbCompoundNavigation
            // 
            this.cbCompoundNavigation.AutoSize = true;
            this.cbCompoundNavigation.Location = new System.Drawing.Point(227, 12);
            this.cbCompoundNavigation.Name = "cbCompoundNavigation";
            this.cbCompoundNavigation.Size = new System.Drawing.Size(15, 14);
            this.cbCompoundNavigation.TabIndex = 8;
            this.cbCompoundNavigation.UseVisualStyleBackColor = true;
            this.cbCompoundNavigation.CheckedChanged += new System.EventHandler(this.cbCompoundNavigation_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(202, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Link MassHunter to cell selection (slower)";
            // 
            // tpImport
            // 
            this.tpImport.Controls.Add(this.cbHideLowHitSingleDeconvolutes);
            this.tpImport.Controls.Add(this.label6);
            this.tpImport.Location = new System.Drawing.Point(4, 22);
            this.tpImport.Name = "tpImport";
            this.tpImport.Padding = new System.Windows.Forms.Padding(3);
            this.tpImport.Size = new System.Drawing.Size(989, 472);
            this.tpImport.TabIndex = 3;
            this.tpImport.Text = "Import";
            this.tpImport.UseVisualStyleBackColor = true;
            // 
            // cbHideLowHitSingleDeconvolutes
            // 
            this.cbHideLowHitSingleDeconvolutes.AutoSize = true;
            this.cbHideLowHitSingleDeconvolutes.Checked = true;
            this.cbHideLowHitSingleDeconvolutes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHideLowHitSingleDeconvolutes.Location = new System.Drawing.Point(252, 12);
            this.cbHideLowHitSingleDeconvolutes.Name = "cbHideLowHitSingleDeconvolutes";
            this.cbHideLowHitSingleDeconvolutes.Size = new System.Drawing.Size(15, 14);
            this.cbHideLowHitSingleDeconvolutes.TabIndex = 8;
            this.cbHideLowHitSingleDeconvolutes.UseVisualStyleBackColor = true;
            this.cbHideLowHitSingleDeconvolutes.CheckedChanged += new System.EventHandler(this.cbHideLowHitSingleDeconvolutes_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(234, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Exclude low hits (if single deconvolute per peak)";
            // 
            // tpDominantMassList
            // 
            this.tpDominantMassList.Controls.Add(this.label5);
            this.tpDominantMassList.Controls.Add(this.cbDominantMassAppendToName);
            this.tpDominantMassList.Controls.Add(this.label4);
            this.tpDominantMassList.Controls.Add(this.cbDominantHighestWithHash);
            this.tpDominantMassList.Controls.Add(this.label3);
            this.tpDominantMassList.Controls.Add(this.label1);
            this.tpDominantMassList.Controls.Add(this.label2);
            this.tpDominantMassList.Controls.Add(this.nupDominantMassesMaxCount);
            this.tpDominantMassList.Controls.Add(this.nupDominantMassesThreshold);
            this.tpDominantMassList.Controls.Add(this.cbDominantMassesOrderByMass);
            this.tpDominantMassList.Location = new System.Drawing.Point(4, 22);
            this.tpDominantMassList.Name = "tpDominantMassList";
            this.tpDominantMassList.Padding = new System.Windows.Forms.Padding(3);
            this.tpDominantMassList.Size = new System.Drawing.Size(989, 472);
            this.tpDominantMassList.TabIndex = 0;
            this.tpDominantMassList.Text = "Dominant mass";
            this.tpDominantMassList.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Mark most dominant mass";
            // 
            // cbDominantHighestWithHash
            // 
            this.cbDominantHighestWithHash.AutoSize = true;
            this.cbDominantHighestWithHash.Location = new System.Drawing.Point(171, 82);
            this.cbDominantHighestWithHash.Name = "cbDominantHighestWithHash";
            this.cbDominantHighestWithHash.Size = new System.Drawing.Size(15, 14);
            this.cbDominantHighestWithHash.TabIndex = 12;
            this.cbDominantHighestWithHash.UseVisualStyleBackColor = true;
            this.cbDominantHighestWithHash.CheckedChanged += new System.EventHandler(this.cbDominantHighestWithHash_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Max count";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Threshold";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Order by mass";
            // 
            // nupDominantMassesMaxCount
            // 
            this.nupDominantMassesMaxCount.Location = new System.Drawing.Point(171, 10);
            this.nupDominantMassesMaxCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupDominantMassesMaxCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupDominantMassesMaxCount.Name = "nupDominantMassesMaxCount";
            this.nupDominantMassesMaxCount.Size = new System.Drawing.Size(53, 20);
            this.nupDominantMassesMaxCount.TabIndex = 9;
            this.nupDominantMassesMaxCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupDominantMassesMaxCount.ValueChanged += new System.EventHandler(this.nupDominantMassesMaxCount_ValueChanged);
            // 
            // nupDominantMassesThreshold
            // 
            this.nupDominantMassesThreshold.Location = new System.Drawing.Point(171, 36);
            this.nupDominantMassesThreshold.Name = "nupDominantMassesThreshold";
            this.nupDominantMassesThreshold.Size = new System.Drawing.Size(53, 20);
            this.nupDominantMassesThreshold.TabIndex = 5;
            this.nupDominantMassesThreshold.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupDominantMassesThreshold.ValueChanged += new System.EventHandler(this.nupDominantMassesThreshold_ValueChanged);
            // 
            // cbDominantMassesOrderByMass
            // 
            this.cbDominantMassesOrderByMass.AutoSize = true;
            this.cbDominantMassesOrderByMass.Location = new System.Drawing.Point(171, 62);
            this.cbDominantMassesOrderByMass.Name = "cbDominantMassesOrderByMass";
            this.cbDominantMassesOrderByMass.Size = new System.Drawing.Size(15, 14);
            this.cbDominantMassesOrderByMass.TabIndex = 8;
            this.cbDominantMassesOrderByMass.UseVisualStyleBackColor = true;
            this.cbDominantMassesOrderByMass.CheckedChanged += new System.EventHandler(this.cbDominantMassesOrderByMass_CheckedChanged);
            // 
            // tpHazards
            // 
            this.tpHazards.Controls.Add(this.tcHazards);
            this.tpHazards.Location = new System.Drawing.Point(4, 22);
            this.tpHazards.Name = "tpHazards";
            this.tpHazards.Padding = new System.Windows.Forms.Padding(3);
            this.tpHazards.Size = new System.Drawing.Size(989, 472);
            this.tpHazards.TabIndex = 5;
            this.tpHazards.Text = "Hazards";
            this.tpHazards.UseVisualStyleBackColor = true;
            // 
            // tcHazards
            // 
            this.tcHazards.Controls.Add(this.tpHazardClp);
            this.tcHazards.Controls.Add(this.tpHazardGadsl);
            this.tcHazards.Controls.Add(this.tpHazardReach);
            this.tcHazards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcHazards.Location = new System.Drawing.Point(3, 3);
            this.tcHazards.Name = "tcHazards";
            this.tcHazards.SelectedIndex = 0;
            this.tcHazards.Size = new System.Drawing.Size(983, 466);
            this.tcHazards.TabIndex = 0;
            // 
            // tpHazardClp
            // 
            this.tpHazardClp.Controls.Add(this.controlHazardsClp);
            this.tpHazardClp.Location = new System.Drawing.Point(4, 22);
            this.tpHazardClp.Name = "tpHazardClp";
            this.tpHazardClp.Padding = new System.Windows.Forms.Padding(3);
            this.tpHazardClp.Size = new System.Drawing.Size(975, 440);
            this.tpHazardClp.TabIndex = 0;
            this.tpHazardClp.Text = "CLP";
            this.tpHazardClp.UseVisualStyleBackColor = true;
            // 
            // controlHazardsClp
            // 
            this.controlHazardsClp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlHazardsClp.Location = new System.Drawing.Point(3, 3);
            this.controlHazardsClp.Name = "controlHazardsClp";
            this.controlHazardsClp.Padding = new System.Windows.Forms.Padding(5);
            this.controlHazardsClp.Size = new System.Drawing.Size(969, 434);
            this.controlHazardsClp.TabIndex = 0;
            // 
            // tpHazardGadsl
            // 
            this.tpHazardGadsl.Controls.Add(this.controlHazardsGadsl);
            this.tpHazardGadsl.Location = new System.Drawing.Point(4, 22);
            this.tpHazardGadsl.Name = "tpHazardGadsl";
            this.tpHazardGadsl.Padding = new System.Windows.Forms.Padding(3);
            this.tpHazardGadsl.Size = new System.Drawing.Size(975, 440);
            this.tpHazardGadsl.TabIndex = 1;
            this.tpHazardGadsl.Text = "GADSL";
            this.tpHazardGadsl.UseVisualStyleBackColor = true;
            // 
            // controlHazardsGadsl
            // 
            this.controlHazardsGadsl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlHazardsGadsl.Location = new System.Drawing.Point(3, 3);
            this.controlHazardsGadsl.Name = "controlHazardsGadsl";
            this.controlHazardsGadsl.Padding = new System.Windows.Forms.Padding(5);
            this.controlHazardsGadsl.Size = new System.Drawing.Size(969, 434);
            this.controlHazardsGadsl.TabIndex = 0;
            // 
            // tpHazardReach
            // 
            this.tpHazardReach.Controls.Add(this.controlHazardsReach);
            this.tpHazardReach.Location = new System.Drawing.Point(4, 22);
            this.tpHazardReach.Name = "tpHazardReach";
            this.tpHazardReach.Padding = new System.Windows.Forms.Padding(3);
            this.tpHazardReach.Size = new System.Drawing.Size(975, 440);
            this.tpHazardReach.TabIndex = 2;
            this.tpHazardReach.Text = "Reach";
            this.tpHazardReach.UseVisualStyleBackColor = true;
            // 
            // controlHazardsReach
            // 
            this.controlHazardsReach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlHazardsReach.Location = new System.Drawing.Point(3, 3);
            this.controlHazardsReach.Name = "controlHazardsReach";
            this.controlHazardsReach.Padding = new System.Windows.Forms.Padding(5);
            this.controlHazardsReach.Size = new System.Drawing.Size(969, 434);
            this.controlHazardsReach.TabIndex = 0;
            // 
            // tpHumpDescriptions
            // 
            this.tpHumpDescriptions.Controls.Add(this.label22);
            this.tpHumpDescriptions.Controls.Add(this.tbGroupNames);
            this.tpHumpDescriptions.Controls.Add(this.label11);
            this.tpHumpDescriptions.Controls.Add(this.label10);
            this.tpHumpDescriptions.Controls.Add(this.tbHumpDescriptions);
            this.tpHumpDescriptions.Controls.Add(this.tbPeakDescriptions);
            this.tpHumpDescriptions.Location = new System.Drawing.Point(4, 22);
            this.tpHumpDescriptions.Name = "tpHumpDescriptions";
            this.tpHumpDescriptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpHumpDescriptions.Size = new System.Drawing.Size(989, 472);
            this.tpHumpDescriptions.TabIndex = 6;
            this.tpHumpDescriptions.Text = "Peak names";
            this.tpHumpDescriptions.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(596, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 13);
            this.label22.TabIndex = 23;
            this.label22.Text = "Group names";
            // 
            // tbGroupNames
            // 
            this.tbGroupNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbGroupNames.Location = new System.Drawing.Point(596, 31);
            this.tbGroupNames.Multiline = true;
            this.tbGroupNames.Name = "tbGroupNames";
            this.tbGroupNames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbGroupNames.Size = new System.Drawing.Size(277, 438);
            this.tbGroupNames.TabIndex = 22;
            this.tbGroupNames.Text = "\r\nAliphate|43,57,71,85\r\nSiloxan\r\nPhthalate";
            this.tbGroupNames.TextChanged += new System.EventHandler(this.tbGroupNames_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(301, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Hump names";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Peak names";
            // 
            // tbHumpDescriptions
            // 
            this.tbHumpDescriptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbHumpDescriptions.Location = new System.Drawing.Point(301, 31);
            this.tbHumpDescriptions.Multiline = true;
            this.tbHumpDescriptions.Name = "tbHumpDescriptions";
            this.tbHumpDescriptions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbHumpDescriptions.Size = new System.Drawing.Size(277, 438);
            this.tbHumpDescriptions.TabIndex = 20;
            this.tbHumpDescriptions.Text = "\r\nParafins\r\nPhthalates\r\nColumn bleed\r\n";
            this.tbHumpDescriptions.TextChanged += new System.EventHandler(this.tbHumpDescriptions_TextChanged);
            // 
            // tbPeakDescriptions
            // 
            this.tbPeakDescriptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbPeakDescriptions.Location = new System.Drawing.Point(6, 31);
            this.tbPeakDescriptions.Multiline = true;
            this.tbPeakDescriptions.Name = "tbPeakDescriptions";
            this.tbPeakDescriptions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPeakDescriptions.Size = new System.Drawing.Size(277, 438);
            this.tbPeakDescriptions.TabIndex = 18;
            this.tbPeakDescriptions.Text = "\r\nAliphate\r\nSiloxan";
            this.tbPeakDescriptions.TextChanged += new System.EventHandler(this.tbPeakDescriptions_TextChanged);
            // 
            // tpSampleName
            // 
            this.tpSampleName.Controls.Add(this.gbExtractFromDataFile);
            this.tpSampleName.Controls.Add(this.gbSampleAmountRegExp);
            this.tpSampleName.Controls.Add(this.gbExtractFromSampleName);
            this.tpSampleName.Controls.Add(this.gbExtractFromMethod);
            this.tpSampleName.Location = new System.Drawing.Point(4, 22);
            this.tpSampleName.Name = "tpSampleName";
            this.tpSampleName.Padding = new System.Windows.Forms.Padding(3);
            this.tpSampleName.Size = new System.Drawing.Size(989, 472);
            this.tpSampleName.TabIndex = 7;
            this.tpSampleName.Text = "Value extraction";
            this.tpSampleName.UseVisualStyleBackColor = true;
            // 
            // gbExtractFromDataFile
            // 
            this.gbExtractFromDataFile.Controls.Add(this.tbIsRiCalRegExp);
            this.gbExtractFromDataFile.Controls.Add(this.label23);
            this.gbExtractFromDataFile.Controls.Add(this.tbIsSampleRegExp);
            this.gbExtractFromDataFile.Controls.Add(this.label20);
            this.gbExtractFromDataFile.Controls.Add(this.tbIsBlankRegExp);
            this.gbExtractFromDataFile.Controls.Add(this.label19);
            this.gbExtractFromDataFile.Controls.Add(this.tbIsCalRegExp);
            this.gbExtractFromDataFile.Controls.Add(this.label18);
            this.gbExtractFromDataFile.Controls.Add(this.tbIsQcRegExp);
            this.gbExtractFromDataFile.Controls.Add(this.label15);
            this.gbExtractFromDataFile.Location = new System.Drawing.Point(3, 168);
            this.gbExtractFromDataFile.Name = "gbExtractFromDataFile";
            this.gbExtractFromDataFile.Size = new System.Drawing.Size(310, 173);
            this.gbExtractFromDataFile.TabIndex = 5;
            this.gbExtractFromDataFile.TabStop = false;
            this.gbExtractFromDataFile.Text = "Extract from data file";
            // 
            // tbIsRiCalRegExp
            // 
            this.tbIsRiCalRegExp.Location = new System.Drawing.Point(130, 71);
            this.tbIsRiCalRegExp.Name = "tbIsRiCalRegExp";
            this.tbIsRiCalRegExp.Size = new System.Drawing.Size(174, 20);
            this.tbIsRiCalRegExp.TabIndex = 11;
            this.tbIsRiCalRegExp.Text = "(Alkan)";
            this.tbIsRiCalRegExp.TextChanged += new System.EventHandler(this.tbIsRiCalRegExp_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 74);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 13);
            this.label23.TabIndex = 10;
            this.label23.Text = "IsRICal";
            // 
            // tbIsSampleRegExp
            // 
            this.tbIsSampleRegExp.Location = new System.Drawing.Point(130, 123);
            this.tbIsSampleRegExp.Name = "tbIsSampleRegExp";
            this.tbIsSampleRegExp.Size = new System.Drawing.Size(174, 20);
            this.tbIsSampleRegExp.TabIndex = 9;
            this.tbIsSampleRegExp.Text = "(LPW)";
            this.tbIsSampleRegExp.TextChanged += new System.EventHandler(this.tbIsSampleRegExp_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 126);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 13);
            this.label20.TabIndex = 8;
            this.label20.Text = "IsSample";
            // 
            // tbIsBlankRegExp
            // 
            this.tbIsBlankRegExp.Location = new System.Drawing.Point(130, 97);
            this.tbIsBlankRegExp.Name = "tbIsBlankRegExp";
            this.tbIsBlankRegExp.Size = new System.Drawing.Size(174, 20);
            this.tbIsBlankRegExp.TabIndex = 7;
            this.tbIsBlankRegExp.Text = "(Blank)";
            this.tbIsBlankRegExp.TextChanged += new System.EventHandler(this.tbIsBlankRegExp_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 100);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "IsBlank";
            // 
            // tbIsCalRegExp
            // 
            this.tbIsCalRegExp.Location = new System.Drawing.Point(131, 45);
            this.tbIsCalRegExp.Name = "tbIsCalRegExp";
            this.tbIsCalRegExp.Size = new System.Drawing.Size(174, 20);
            this.tbIsCalRegExp.TabIndex = 5;
            this.tbIsCalRegExp.Text = "(Std)";
            this.tbIsCalRegExp.TextChanged += new System.EventHandler(this.tbIsCalRegExp_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(30, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "IsCal";
            // 
            // tbIsQcRegExp
            // 
            this.tbIsQcRegExp.Location = new System.Drawing.Point(131, 19);
            this.tbIsQcRegExp.Name = "tbIsQcRegExp";
            this.tbIsQcRegExp.Size = new System.Drawing.Size(174, 20);
            this.tbIsQcRegExp.TabIndex = 3;
            this.tbIsQcRegExp.Text = "(Kontrol)";
            this.tbIsQcRegExp.TextChanged += new System.EventHandler(this.tbIsQcRegExp_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "IsQC";
            // 
            // gbSampleAmountRegExp
            // 
            this.gbSampleAmountRegExp.Controls.Add(this.tbSampleAmountRegExp);
            this.gbSampleAmountRegExp.Controls.Add(this.label14);
            this.gbSampleAmountRegExp.Location = new System.Drawing.Point(3, 115);
            this.gbSampleAmountRegExp.Name = "gbSampleAmountRegExp";
            this.gbSampleAmountRegExp.Size = new System.Drawing.Size(310, 47);
            this.gbSampleAmountRegExp.TabIndex = 4;
            this.gbSampleAmountRegExp.TabStop = false;
            this.gbSampleAmountRegExp.Text = "Extract from sample info";
            // 
            // tbSampleAmountRegExp
            // 
            this.tbSampleAmountRegExp.Location = new System.Drawing.Point(131, 19);
            this.tbSampleAmountRegExp.Name = "tbSampleAmountRegExp";
            this.tbSampleAmountRegExp.Size = new System.Drawing.Size(174, 20);
            this.tbSampleAmountRegExp.TabIndex = 3;
            this.tbSampleAmountRegExp.Text = "(\\d+[. \\-_]\\d+)\\s*(mg){0,1}$";
            this.tbSampleAmountRegExp.TextChanged += new System.EventHandler(this.tbSampleAmountRegExp_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Sample amount";
            // 
            // gbExtractFromSampleName
            // 
            this.gbExtractFromSampleName.Controls.Add(this.tbSampleNumberRegExp);
            this.gbExtractFromSampleName.Controls.Add(this.label12);
            this.gbExtractFromSampleName.Location = new System.Drawing.Point(3, 60);
            this.gbExtractFromSampleName.Name = "gbExtractFromSampleName";
            this.gbExtractFromSampleName.Size = new System.Drawing.Size(310, 49);
            this.gbExtractFromSampleName.TabIndex = 3;
            this.gbExtractFromSampleName.TabStop = false;
            this.gbExtractFromSampleName.Text = "Extract from sample name";
            // 
            // tbSampleNumberRegExp
            // 
            this.tbSampleNumberRegExp.Location = new System.Drawing.Point(131, 19);
            this.tbSampleNumberRegExp.Name = "tbSampleNumberRegExp";
            this.tbSampleNumberRegExp.Size = new System.Drawing.Size(174, 20);
            this.tbSampleNumberRegExp.TabIndex = 1;
            this.tbSampleNumberRegExp.Text = "^(.*?)_\\d$";
            this.tbSampleNumberRegExp.TextChanged += new System.EventHandler(this.tbSampleNumberRegExp_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Sample number";
            // 
            // gbExtractFromMethod
            // 
            this.gbExtractFromMethod.Controls.Add(this.tbAnalysisTypeRegExp);
            this.gbExtractFromMethod.Controls.Add(this.label13);
            this.gbExtractFromMethod.Location = new System.Drawing.Point(3, 6);
            this.gbExtractFromMethod.Name = "gbExtractFromMethod";
            this.gbExtractFromMethod.Size = new System.Drawing.Size(310, 48);
            this.gbExtractFromMethod.TabIndex = 2;
            this.gbExtractFromMethod.TabStop = false;
            this.gbExtractFromMethod.Text = "Extract from acquisition method";
            // 
            // tbAnalysisTypeRegExp
            // 
            this.tbAnalysisTypeRegExp.Location = new System.Drawing.Point(131, 19);
            this.tbAnalysisTypeRegExp.Name = "tbAnalysisTypeRegExp";
            this.tbAnalysisTypeRegExp.Size = new System.Drawing.Size(174, 20);
            this.tbAnalysisTypeRegExp.TabIndex = 3;
            this.tbAnalysisTypeRegExp.Text = "_([A-Z]{3})$";
            this.tbAnalysisTypeRegExp.TextChanged += new System.EventHandler(this.tbAnalysisTypeRegExp_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Analysis";
            // 
            // tpMethods
            // 
            this.tpMethods.Controls.Add(this.gridSignalMethod);
            this.tpMethods.Location = new System.Drawing.Point(4, 22);
            this.tpMethods.Name = "tpMethods";
            this.tpMethods.Padding = new System.Windows.Forms.Padding(3);
            this.tpMethods.Size = new System.Drawing.Size(989, 472);
            this.tpMethods.TabIndex = 8;
            this.tpMethods.Text = "Methods";
            this.tpMethods.UseVisualStyleBackColor = true;
            // 
            // gridSignalMethod
            // 
            this.gridSignalMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSignalMethod.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            iGColPattern265.CellStyle = this.cellStyleTextLeft;
            iGColPattern265.ColHdrStyle = this.hdrStyle;
            iGColPattern265.Key = "AnalysisType";
            iGColPattern265.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern265.Text = "Analysis";
            iGColPattern265.Width = 59;
            iGColPattern266.CellStyle = this.cellStyleTextLeft;
            iGColPattern266.ColHdrStyle = this.hdrStyle;
            iGColPattern266.Key = "SampleType";
            iGColPattern266.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern266.Text = "Type";
            iGColPattern266.Width = 60;
            iGColPattern267.CellStyle = this.cellStyleTextLeft;
            iGColPattern267.ColHdrStyle = this.hdrStyle;
            iGColPattern267.Key = "SignalType";
            iGColPattern267.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern267.Text = "Signal";
            iGColPattern267.Width = 60;
            iGColPattern268.CellStyle = this.cellStyleTextLeftButton;
            iGColPattern268.ColHdrStyle = this.hdrStyle;
            iGColPattern268.Key = "Method";
            iGColPattern268.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern268.Text = "Method";
            iGColPattern268.Width = 500;
            iGColPattern269.CellStyle = this.cellStyleF0;
            iGColPattern269.ColHdrStyle = this.hdrStyle;
            iGColPattern269.Key = "Threshold";
            iGColPattern269.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern269.Text = "Area thresh";
            iGColPattern269.Width = 80;
            this.gridSignalMethod.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern265,
            iGColPattern266,
            iGColPattern267,
            iGColPattern268,
            iGColPattern269});
            this.gridSignalMethod.ContextMenuStrip = this.cmsSignalMethod;
            this.gridSignalMethod.DefaultAutoGroupRow.Height = 20;
            this.gridSignalMethod.DefaultCol.CellStyle = this.cellStyleTextLeft;
            this.gridSignalMethod.DefaultCol.ColHdrStyle = this.hdrStyle;
            this.gridSignalMethod.DefaultRow.Height = 20;
            this.gridSignalMethod.DefaultRow.NormalCellHeight = 20;
            this.gridSignalMethod.Header.Height = 20;
            this.gridSignalMethod.Location = new System.Drawing.Point(6, 6);
            this.gridSignalMethod.Name = "gridSignalMethod";
            this.gridSignalMethod.SelCellsBackColor = System.Drawing.Color.LightSkyBlue;
            this.gridSignalMethod.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiRectangle;
            this.gridSignalMethod.Size = new System.Drawing.Size(977, 370);
            this.gridSignalMethod.TabIndex = 16;
            this.gridSignalMethod.RequestEdit += new TenTec.Windows.iGridLib.iGRequestEditEventHandler(this.gridSignalMethod_RequestEdit);
            this.gridSignalMethod.BeforeCommitEdit += new TenTec.Windows.iGridLib.iGBeforeCommitEditEventHandler(this.gridSignalMethod_BeforeCommitEdit);
            this.gridSignalMethod.CellEllipsisButtonClick += new TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler(this.gridSignalMethod_CellEllipsisButtonClick);
            this.gridSignalMethod.CellDynamicContents += new TenTec.Windows.iGridLib.iGCellDynamicContentsEventHandler(this.gridSignalMethod_CellDynamicContents);
            // 
            // cmsSignalMethod
            // 
            this.cmsSignalMethod.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCopy3,
            this.tsmiCut3,
            this.tsmiPaste3,
            this.tsmiDelete3,
            this.tsmiSelectAll3,
            this.toolStripSeparator7,
            this.tsmiFillDown3});
            this.cmsSignalMethod.Name = "cmsSample";
            this.cmsSignalMethod.Size = new System.Drawing.Size(166, 142);
            // 
            // tsmiCopy3
            // 
            this.tsmiCopy3.Name = "tsmiCopy3";
            this.tsmiCopy3.ShortcutKeyDisplayString = "Ctrl+C";
            this.tsmiCopy3.Size = new System.Drawing.Size(165, 22);
            this.tsmiCopy3.Text = "Copy";
            this.tsmiCopy3.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiCut3
            // 
            this.tsmiCut3.Name = "tsmiCut3";
            this.tsmiCut3.ShortcutKeyDisplayString = "Ctrl+X";
            this.tsmiCut3.Size = new System.Drawing.Size(165, 22);
            this.tsmiCut3.Text = "Cut";
            this.tsmiCut3.Click += new System.EventHandler(this.tsmiCut_Click);
            // 
            // tsmiPaste3
            // 
            this.tsmiPaste3.Name = "tsmiPaste3";
            this.tsmiPaste3.ShortcutKeyDisplayString = "Ctrl+V";
            this.tsmiPaste3.Size = new System.Drawing.Size(165, 22);
            this.tsmiPaste3.Text = "Paste";
            this.tsmiPaste3.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // tsmiDelete3
            // 
            this.tsmiDelete3.Name = "tsmiDelete3";
            this.tsmiDelete3.ShortcutKeyDisplayString = "Del";
            this.tsmiDelete3.Size = new System.Drawing.Size(165, 22);
            this.tsmiDelete3.Text = "Delete";
            this.tsmiDelete3.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiSelectAll3
            // 
            this.tsmiSelectAll3.Name = "tsmiSelectAll3";
            this.tsmiSelectAll3.ShortcutKeyDisplayString = "Ctrl+A";
            this.tsmiSelectAll3.Size = new System.Drawing.Size(165, 22);
            this.tsmiSelectAll3.Text = "Select All";
            this.tsmiSelectAll3.Click += new System.EventHandler(this.tsmiSelectAll_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiFillDown3
            // 
            this.tsmiFillDown3.Name = "tsmiFillDown3";
            this.tsmiFillDown3.ShortcutKeyDisplayString = "Ctrl+D";
            this.tsmiFillDown3.Size = new System.Drawing.Size(165, 22);
            this.tsmiFillDown3.Text = "Fill Down";
            this.tsmiFillDown3.Click += new System.EventHandler(this.tsmiFillDown_Click);
            // 
            // cmsSample
            // 
            this.cmsSample.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSamplesCopy,
            this.tsmiSamplesCut,
            this.tsmiSamplesPaste,
            this.tsmiSamplesDelete,
            this.toolStripSeparator2,
            this.tsmiSamplesFillDown,
            this.toolStripSeparator1,
            this.tsmiExploreDataFile,
            this.toolStripMenuItem8,
            this.tsmiSelection,
            this.tsmiSamplesSelectAll,
            this.toolStripMenuItem4,
            this.tsmiForAll,
            this.tsmiExtractMissingSignals,
            this.toolStripMenuItem3,
            this.tsmiForBlank,
            this.tsmiIntegrateReportedPeaksBlankNoSpectra,
            this.tsmiIntegrateReportedPeaksBlank,
            this.toolStripSeparator9,
            this.tsmiForCal,
            this.tsmiIntegrateReportedPeaksCal,
            this.toolStripMenuItem15,
            this.toolStripMenuItem14,
            this.toolStripSeparator8,
            this.tsmiForQC,
            this.tsmiIntegrateReportedPeaksQc,
            this.toolStripMenuItem13,
            this.toolStripMenuItem2,
            this.tsmiForSelectedSample,
            this.tsmiIntegrateAllPeaks,
            this.tsmiShowHumpSignals,
            this.tsmiGetData2,
            this.checkThresholdToolStripMenuItem,
            this.tsmiIntegratePeaksDeconvoluteSearch,
            this.tsmiIntegrateReportedPeaksSample,
            this.tsmiDeconvoluteWithLibrarySearch,
            this.tsmiExcludeBelowAreaThreshold});
            this.cmsSample.Name = "cmsSample";
            this.cmsSample.OwnerItem = this.tsmiSamples;
            this.cmsSample.Size = new System.Drawing.Size(351, 690);
            // 
            // tsmiSamplesCopy
            // 
            this.tsmiSamplesCopy.Name = "tsmiSamplesCopy";
            this.tsmiSamplesCopy.ShortcutKeyDisplayString = "Ctrl+C";
            this.tsmiSamplesCopy.Size = new System.Drawing.Size(350, 22);
            this.tsmiSamplesCopy.Text = "Copy";
            this.tsmiSamplesCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiSamplesCut
            // 
            this.tsmiSamplesCut.Name = "tsmiSamplesCut";
            this.tsmiSamplesCut.ShortcutKeyDisplayString = "Ctrl+X";
            this.tsmiSamplesCut.Size = new System.Drawing.Size(350, 22);
            this.tsmiSamplesCut.Text = "Cut";
            this.tsmiSamplesCut.Click += new System.EventHandler(this.tsmiCut_Click);
            // 
            // tsmiSamplesPaste
            // 
            this.tsmiSamplesPaste.Name = "tsmiSamplesPaste";
            this.tsmiSamplesPaste.ShortcutKeyDisplayString = "Ctrl+V";
            this.tsmiSamplesPaste.Size = new System.Drawing.Size(350, 22);
            this.tsmiSamplesPaste.Text = "Paste";
            this.tsmiSamplesPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // tsmiSamplesDelete
            // 
            this.tsmiSamplesDelete.Name = "tsmiSamplesDelete";
            this.tsmiSamplesDelete.ShortcutKeyDisplayString = "Del";
            this.tsmiSamplesDelete.Size = new System.Drawing.Size(350, 22);
            this.tsmiSamplesDelete.Text = "Delete";
            this.tsmiSamplesDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(347, 6);
            // 
            // tsmiSamplesFillDown
            // 
            this.tsmiSamplesFillDown.Name = "tsmiSamplesFillDown";
            this.tsmiSamplesFillDown.ShortcutKeyDisplayString = "Ctrl+D";
            this.tsmiSamplesFillDown.Size = new System.Drawing.Size(350, 22);
            this.tsmiSamplesFillDown.Text = "Fill Down";
            this.tsmiSamplesFillDown.Click += new System.EventHandler(this.tsmiFillDown_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(347, 6);
            // 
            // tsmiExploreDataFile
            // 
            this.tsmiExploreDataFile.Name = "tsmiExploreDataFile";
            this.tsmiExploreDataFile.ShortcutKeyDisplayString = "F3";
            this.tsmiExploreDataFile.Size = new System.Drawing.Size(350, 22);
            this.tsmiExploreDataFile.Text = "Explore data file";
            this.tsmiExploreDataFile.Click += new System.EventHandler(this.tsmiExploreDataFile_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(347, 6);
            // 
            // tsmiSelection
            // 
            this.tsmiSelection.Enabled = false;
            this.tsmiSelection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmiSelection.Name = "tsmiSelection";
            this.tsmiSelection.Size = new System.Drawing.Size(350, 22);
            this.tsmiSelection.Text = "Run selection";
            // 
            // tsmiSamplesSelectAll
            // 
            this.tsmiSamplesSelectAll.Name = "tsmiSamplesSelectAll";
            this.tsmiSamplesSelectAll.ShortcutKeyDisplayString = "Ctrl+A";
            this.tsmiSamplesSelectAll.Size = new System.Drawing.Size(350, 22);
            this.tsmiSamplesSelectAll.Text = "Select all runs";
            this.tsmiSamplesSelectAll.Click += new System.EventHandler(this.tsmiSelectAll_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(347, 6);
            // 
            // tsmiForAll
            // 
            this.tsmiForAll.Enabled = false;
            this.tsmiForAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmiForAll.Name = "tsmiForAll";
            this.tsmiForAll.Size = new System.Drawing.Size(350, 22);
            this.tsmiForAll.Text = "For all selected runs";
            // 
            // tsmiExtractMissingSignals
            // 
            this.tsmiExtractMissingSignals.Name = "tsmiExtractMissingSignals";
            this.tsmiExtractMissingSignals.Size = new System.Drawing.Size(350, 22);
            this.tsmiExtractMissingSignals.Text = "Extract missing signals";
            this.tsmiExtractMissingSignals.Click += new System.EventHandler(this.tsmiExtractMissingSignals_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(347, 6);
            // 
            // tsmiForBlank
            // 
            this.tsmiForBlank.Enabled = false;
            this.tsmiForBlank.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmiForBlank.Name = "tsmiForBlank";
            this.tsmiForBlank.Size = new System.Drawing.Size(350, 22);
            this.tsmiForBlank.Text = "For selected Blank runs";
            // 
            // tsmiIntegrateReportedPeaksBlankNoSpectra
            // 
            this.tsmiIntegrateReportedPeaksBlankNoSpectra.Name = "tsmiIntegrateReportedPeaksBlankNoSpectra";
            this.tsmiIntegrateReportedPeaksBlankNoSpectra.Size = new System.Drawing.Size(350, 22);
            this.tsmiIntegrateReportedPeaksBlankNoSpectra.Text = "Integrate peaks signal (w/o spectra)";
            this.tsmiIntegrateReportedPeaksBlankNoSpectra.Click += new System.EventHandler(this.tsmiIntegrateReportedPeaksBlankNoSpectra_Click);
            // 
            // tsmiIntegrateReportedPeaksBlank
            // 
            this.tsmiIntegrateReportedPeaksBlank.Name = "tsmiIntegrateReportedPeaksBlank";
            this.tsmiIntegrateReportedPeaksBlank.Size = new System.Drawing.Size(350, 22);
            this.tsmiIntegrateReportedPeaksBlank.Text = "Integrate peaks signal (w/ spectra and library search)";
            this.tsmiIntegrateReportedPeaksBlank.Click += new System.EventHandler(this.tsmiIntegrateReportedPeaksBlank_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(347, 6);
            // 
            // tsmiForCal
            // 
            this.tsmiForCal.Enabled = false;
            this.tsmiForCal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmiForCal.Name = "tsmiForCal";
            this.tsmiForCal.Size = new System.Drawing.Size(350, 22);
            this.tsmiForCal.Text = "For selected Calibration runs";
            // 
            // tsmiIntegrateReportedPeaksCal
            // 
            this.tsmiIntegrateReportedPeaksCal.Name = "tsmiIntegrateReportedPeaksCal";
            this.tsmiIntegrateReportedPeaksCal.Size = new System.Drawing.Size(350, 22);
            this.tsmiIntegrateReportedPeaksCal.Text = "Integrate peaks signal (w/ spectra and library search)";
            this.tsmiIntegrateReportedPeaksCal.Click += new System.EventHandler(this.tsmiIntegrateReportedPeaksCal_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Enabled = false;
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(350, 22);
            this.toolStripMenuItem15.Text = "Check response factor";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Enabled = false;
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(350, 22);
            this.toolStripMenuItem14.Text = "Check threshold";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(347, 6);
            // 
            // tsmiForQC
            // 
            this.tsmiForQC.Enabled = false;
            this.tsmiForQC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmiForQC.Name = "tsmiForQC";
            this.tsmiForQC.Size = new System.Drawing.Size(350, 22);
            this.tsmiForQC.Text = "For selected QC and RICal runs";
            // 
            // tsmiIntegrateReportedPeaksQc
            // 
            this.tsmiIntegrateReportedPeaksQc.Name = "tsmiIntegrateReportedPeaksQc";
            this.tsmiIntegrateReportedPeaksQc.Size = new System.Drawing.Size(350, 22);
            this.tsmiIntegrateReportedPeaksQc.Text = "Integrate peaks signal (w/ spectra and library search)";
            this.tsmiIntegrateReportedPeaksQc.Click += new System.EventHandler(this.tsmiIntegrateReportedPeaksQc_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Enabled = false;
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(350, 22);
            this.toolStripMenuItem13.Text = "Check retention time calibration";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(347, 6);
            // 
            // tsmiForSelectedSample
            // 
            this.tsmiForSelectedSample.Enabled = false;
            this.tsmiForSelectedSample.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmiForSelectedSample.Name = "tsmiForSelectedSample";
            this.tsmiForSelectedSample.Size = new System.Drawing.Size(350, 22);
            this.tsmiForSelectedSample.Text = "For selected Sample runs";
            // 
            // tsmiIntegrateAllPeaks
            // 
            this.tsmiIntegrateAllPeaks.Name = "tsmiIntegrateAllPeaks";
            this.tsmiIntegrateAllPeaks.Size = new System.Drawing.Size(350, 22);
            this.tsmiIntegrateAllPeaks.Text = "1. Integrate all peaks signal (w/o spectra)";
            this.tsmiIntegrateAllPeaks.Click += new System.EventHandler(this.tsmiIntegrateAllPeaks_Click);
            // 
            // tsmiShowHumpSignals
            // 
            this.tsmiShowHumpSignals.Name = "tsmiShowHumpSignals";
            this.tsmiShowHumpSignals.Size = new System.Drawing.Size(350, 22);
            this.tsmiShowHumpSignals.Text = "2. Show hump signals (for manual integration)";
            this.tsmiShowHumpSignals.Click += new System.EventHandler(this.tsmiShowHumpSignals_Click);
            // 
            // tsmiGetData2
            // 
            this.tsmiGetData2.Name = "tsmiGetData2";
            this.tsmiGetData2.ShortcutKeyDisplayString = "F5";
            this.tsmiGetData2.Size = new System.Drawing.Size(350, 22);
            this.tsmiGetData2.Text = "3. Get data";
            this.tsmiGetData2.Click += new System.EventHandler(this.tsmiGetData2_Click);
            // 
            // checkThresholdToolStripMenuItem
            // 
            this.checkThresholdToolStripMenuItem.Enabled = false;
            this.checkThresholdToolStripMenuItem.Name = "checkThresholdToolStripMenuItem";
            this.checkThresholdToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.checkThresholdToolStripMenuItem.Text = "Check threshold";
            // 
            // tsmiIntegratePeaksDeconvoluteSearch
            // 
            this.tsmiIntegratePeaksDeconvoluteSearch.Name = "tsmiIntegratePeaksDeconvoluteSearch";
            this.tsmiIntegratePeaksDeconvoluteSearch.Size = new System.Drawing.Size(350, 22);
            this.tsmiIntegratePeaksDeconvoluteSearch.Text = "4. Integrate peaks + deconvolute + search";
            this.tsmiIntegratePeaksDeconvoluteSearch.Click += new System.EventHandler(this.tsmiIntegratePeaksDeconvoluteSearch_Click);
            // 
            // tsmiIntegrateReportedPeaksSample
            // 
            this.tsmiIntegrateReportedPeaksSample.Name = "tsmiIntegrateReportedPeaksSample";
            this.tsmiIntegrateReportedPeaksSample.Size = new System.Drawing.Size(350, 22);
            this.tsmiIntegrateReportedPeaksSample.Text = "Integrate peaks signal (w/ spectra and library search)";
            this.tsmiIntegrateReportedPeaksSample.Click += new System.EventHandler(this.tsmiIntegrateReportedPeaksSample_Click);
            // 
            // tsmiDeconvoluteWithLibrarySearch
            // 
            this.tsmiDeconvoluteWithLibrarySearch.Name = "tsmiDeconvoluteWithLibrarySearch";
            this.tsmiDeconvoluteWithLibrarySearch.Size = new System.Drawing.Size(350, 22);
            this.tsmiDeconvoluteWithLibrarySearch.Text = "Deconvolute (w/ library search)";
            this.tsmiDeconvoluteWithLibrarySearch.Click += new System.EventHandler(this.tsmiDeconvoluteWithLibrarySearch_Click);
            // 
            // tsmiExcludeBelowAreaThreshold
            // 
            this.tsmiExcludeBelowAreaThreshold.Name = "tsmiExcludeBelowAreaThreshold";
            this.tsmiExcludeBelowAreaThreshold.Size = new System.Drawing.Size(350, 22);
            this.tsmiExcludeBelowAreaThreshold.Text = "Exclude below area threshold";
            this.tsmiExcludeBelowAreaThreshold.Click += new System.EventHandler(this.tsmiExcludeBelowAreaThreshold_Click);
            // 
            // tsmiSamples
            // 
            this.tsmiSamples.DropDown = this.cmsSample;
            this.tsmiSamples.Name = "tsmiSamples";
            this.tsmiSamples.Size = new System.Drawing.Size(63, 20);
            this.tsmiSamples.Text = "Samples";
            // 
            // cmsGridColumns
            // 
            this.cmsGridColumns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideToolStripMenuItem,
            this.showAllToolStripMenuItem,
            this.tsmiAddRemoveColumns,
            this.toolStripMenuItem9});
            this.cmsGridColumns.Name = "cmsGridColumns";
            this.cmsGridColumns.Size = new System.Drawing.Size(208, 76);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.showAllToolStripMenuItem.Text = "Show all";
            this.showAllToolStripMenuItem.Click += new System.EventHandler(this.showAllToolStripMenuItem_Click);
            // 
            // tsmiAddRemoveColumns
            // 
            this.tsmiAddRemoveColumns.Name = "tsmiAddRemoveColumns";
            this.tsmiAddRemoveColumns.Size = new System.Drawing.Size(207, 22);
            this.tsmiAddRemoveColumns.Text = "Add/Remove Columns ...";
            this.tsmiAddRemoveColumns.Click += new System.EventHandler(this.tsmiAddRemoveColumns_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(204, 6);
            // 
            // cmsCompound
            // 
            this.cmsCompound.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCompoundsCopy,
            this.tsmiCompoundsCut,
            this.tsmiCompoundsPaste,
            this.tsmiCompoundsDelete,
            this.tsmiCompoundsSelectAll,
            this.toolStripMenuItem5,
            this.tsmiCompoundsFillDown,
            this.toolStripSeparator3,
            this.tsmiNavigateInMassHunter2,
            this.toolStripMenuItem12,
            this.tsmiCompoundsExclude,
            this.tsmiCompoundsSum,
            this.tsmiCompoundsReport,
            this.tsmiCompoundsHighlight,
            this.toolStripMenuItem6,
            this.tsmiCompoundsUnknown,
            this.tsmiCompoundsTentative,
            this.tsmiCompoundsApproved,
            this.tsmiCompoundsGroupUnknown,
            this.tsmiCompoundsGroupTentative,
            this.tsmiCompoundsGroupApproved,
            this.tsmiCompoundsGroup,
            this.toolStripMenuItem23,
            this.tsmiResetManualIdentification,
            this.toolStripMenuItem7,
            this.tsmiCompoundsAppendLibrary,
            this.tsmiCompoundsReplaceLibrary,
            this.toolStripSeparator11,
            this.tsmiCompoundsHitList,
            this.tsmiGroup});
            this.cmsCompound.Name = "cmsCompound";
            this.cmsCompound.OwnerItem = this.compoundToolStripMenuItem;
            this.cmsCompound.Size = new System.Drawing.Size(260, 552);
            this.cmsCompound.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCompound_Opening);
            // 
            // tsmiCompoundsCopy
            // 
            this.tsmiCompoundsCopy.Name = "tsmiCompoundsCopy";
            this.tsmiCompoundsCopy.ShortcutKeyDisplayString = "Ctrl+C";
            this.tsmiCompoundsCopy.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsCopy.Text = "Copy";
            this.tsmiCompoundsCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiCompoundsCut
            // 
            this.tsmiCompoundsCut.Name = "tsmiCompoundsCut";
            this.tsmiCompoundsCut.ShortcutKeyDisplayString = "Ctrl+X";
            this.tsmiCompoundsCut.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsCut.Text = "Cut";
            this.tsmiCompoundsCut.Click += new System.EventHandler(this.tsmiCut_Click);
            // 
            // tsmiCompoundsPaste
            // 
            this.tsmiCompoundsPaste.Name = "tsmiCompoundsPaste";
            this.tsmiCompoundsPaste.ShortcutKeyDisplayString = "Ctrl+V";
            this.tsmiCompoundsPaste.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsPaste.Text = "Paste";
            this.tsmiCompoundsPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // tsmiCompoundsDelete
            // 
            this.tsmiCompoundsDelete.Name = "tsmiCompoundsDelete";
            this.tsmiCompoundsDelete.ShortcutKeyDisplayString = "Del";
            this.tsmiCompoundsDelete.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsDelete.Text = "Delete";
            this.tsmiCompoundsDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiCompoundsSelectAll
            // 
            this.tsmiCompoundsSelectAll.Name = "tsmiCompoundsSelectAll";
            this.tsmiCompoundsSelectAll.ShortcutKeyDisplayString = "Ctrl+A";
            this.tsmiCompoundsSelectAll.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsSelectAll.Text = "Select All";
            this.tsmiCompoundsSelectAll.Click += new System.EventHandler(this.tsmiSelectAll_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmiCompoundsFillDown
            // 
            this.tsmiCompoundsFillDown.Name = "tsmiCompoundsFillDown";
            this.tsmiCompoundsFillDown.ShortcutKeyDisplayString = "Ctrl+D";
            this.tsmiCompoundsFillDown.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsFillDown.Text = "Fill Down";
            this.tsmiCompoundsFillDown.Click += new System.EventHandler(this.tsmiFillDown_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmiNavigateInMassHunter2
            // 
            this.tsmiNavigateInMassHunter2.Name = "tsmiNavigateInMassHunter2";
            this.tsmiNavigateInMassHunter2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.tsmiNavigateInMassHunter2.Size = new System.Drawing.Size(259, 22);
            this.tsmiNavigateInMassHunter2.Text = "Navigate in MassHunter";
            this.tsmiNavigateInMassHunter2.Click += new System.EventHandler(this.tsmiNavigateInMassHunter2_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmiCompoundsExclude
            // 
            this.tsmiCompoundsExclude.Name = "tsmiCompoundsExclude";
            this.tsmiCompoundsExclude.ShortcutKeyDisplayString = "Ctrl+E";
            this.tsmiCompoundsExclude.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsExclude.Text = "Exclude";
            this.tsmiCompoundsExclude.Click += new System.EventHandler(this.tsmiCompoundsExclude_Click);
            // 
            // tsmiCompoundsSum
            // 
            this.tsmiCompoundsSum.Name = "tsmiCompoundsSum";
            this.tsmiCompoundsSum.ShortcutKeyDisplayString = "Ctrl+S";
            this.tsmiCompoundsSum.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsSum.Text = "Sum";
            this.tsmiCompoundsSum.Click += new System.EventHandler(this.tsmiCompoundsSum_Click);
            // 
            // tsmiCompoundsReport
            // 
            this.tsmiCompoundsReport.Name = "tsmiCompoundsReport";
            this.tsmiCompoundsReport.ShortcutKeyDisplayString = "Ctrl+R";
            this.tsmiCompoundsReport.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsReport.Text = "Report";
            this.tsmiCompoundsReport.Click += new System.EventHandler(this.tsmiCompoundsReport_Click);
            // 
            // tsmiCompoundsHighlight
            // 
            this.tsmiCompoundsHighlight.Name = "tsmiCompoundsHighlight";
            this.tsmiCompoundsHighlight.ShortcutKeyDisplayString = "Ctrl+H";
            this.tsmiCompoundsHighlight.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsHighlight.Text = "Highlight";
            this.tsmiCompoundsHighlight.Click += new System.EventHandler(this.tsmiCompoundsHighlight_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmiCompoundsUnknown
            // 
            this.tsmiCompoundsUnknown.Name = "tsmiCompoundsUnknown";
            this.tsmiCompoundsUnknown.ShortcutKeyDisplayString = "Ctrl+1";
            this.tsmiCompoundsUnknown.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsUnknown.Text = "Unknown";
            this.tsmiCompoundsUnknown.Click += new System.EventHandler(this.tsmiCompoundsUnknown_Click);
            // 
            // tsmiCompoundsTentative
            // 
            this.tsmiCompoundsTentative.Name = "tsmiCompoundsTentative";
            this.tsmiCompoundsTentative.ShortcutKeyDisplayString = "Ctrl+2";
            this.tsmiCompoundsTentative.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsTentative.Text = "Tentative";
            this.tsmiCompoundsTentative.Click += new System.EventHandler(this.tsmiCompoundsTentative_Click);
            // 
            // tsmiCompoundsApproved
            // 
            this.tsmiCompoundsApproved.Name = "tsmiCompoundsApproved";
            this.tsmiCompoundsApproved.ShortcutKeyDisplayString = "Ctrl+3";
            this.tsmiCompoundsApproved.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsApproved.Text = "Approved";
            this.tsmiCompoundsApproved.Click += new System.EventHandler(this.tsmiCompoundsApproved_Click);
            // 
            // tsmiCompoundsGroupUnknown
            // 
            this.tsmiCompoundsGroupUnknown.Name = "tsmiCompoundsGroupUnknown";
            this.tsmiCompoundsGroupUnknown.ShortcutKeyDisplayString = "Ctrl+4";
            this.tsmiCompoundsGroupUnknown.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsGroupUnknown.Text = "Group + Unknown";
            this.tsmiCompoundsGroupUnknown.Click += new System.EventHandler(this.tsmiCompoundsGroupUnknown_Click);
            // 
            // tsmiCompoundsGroupTentative
            // 
            this.tsmiCompoundsGroupTentative.Name = "tsmiCompoundsGroupTentative";
            this.tsmiCompoundsGroupTentative.ShortcutKeyDisplayString = "Ctrl+5";
            this.tsmiCompoundsGroupTentative.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsGroupTentative.Text = "Group + Tentative";
            this.tsmiCompoundsGroupTentative.Click += new System.EventHandler(this.tsmiCompoundsGroupTentative_Click);
            // 
            // tsmiCompoundsGroupApproved
            // 
            this.tsmiCompoundsGroupApproved.Name = "tsmiCompoundsGroupApproved";
            this.tsmiCompoundsGroupApproved.ShortcutKeyDisplayString = "Ctrl+6";
            this.tsmiCompoundsGroupApproved.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsGroupApproved.Text = "Group + Approved";
            this.tsmiCompoundsGroupApproved.Click += new System.EventHandler(this.tsmiCompoundsGroupApproved_Click);
            // 
            // tsmiCompoundsGroup
            // 
            this.tsmiCompoundsGroup.Name = "tsmiCompoundsGroup";
            this.tsmiCompoundsGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D7)));
            this.tsmiCompoundsGroup.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsGroup.Text = "Group";
            this.tsmiCompoundsGroup.Click += new System.EventHandler(this.tsmiCompoundsGroupOnly_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmiResetManualIdentification
            // 
            this.tsmiResetManualIdentification.Name = "tsmiResetManualIdentification";
            this.tsmiResetManualIdentification.ShortcutKeyDisplayString = "Ctrl+I";
            this.tsmiResetManualIdentification.Size = new System.Drawing.Size(259, 22);
            this.tsmiResetManualIdentification.Text = "Reset Manual Identitfication";
            this.tsmiResetManualIdentification.Click += new System.EventHandler(this.tsmiResetManualIdentification_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmiCompoundsReplaceLibrary
            // 
            this.tsmiCompoundsReplaceLibrary.DropDown = this.cmsReplaceLibrary;
            this.tsmiCompoundsReplaceLibrary.Name = "tsmiCompoundsReplaceLibrary";
            this.tsmiCompoundsReplaceLibrary.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsReplaceLibrary.Text = "Replace QC Library";
            // 
            // cmsReplaceLibrary
            // 
            this.cmsReplaceLibrary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiReplaceLibrarySelect,
            this.toolStripSeparator4,
            this.tsmiReplaceLibrary1,
            this.tsmiReplaceLibrary2,
            this.tsmiReplaceLibrary3,
            this.tsmiReplaceLibrary4});
            this.cmsReplaceLibrary.Name = "cmsSample";
            this.cmsReplaceLibrary.OwnerItem = this.tsmiCompoundsReplaceLibrary;
            this.cmsReplaceLibrary.Size = new System.Drawing.Size(200, 120);
            this.cmsReplaceLibrary.Opening += new System.ComponentModel.CancelEventHandler(this.cmsReplaceLibrary_Opening);
            // 
            // tsmiReplaceLibrarySelect
            // 
            this.tsmiReplaceLibrarySelect.Name = "tsmiReplaceLibrarySelect";
            this.tsmiReplaceLibrarySelect.ShortcutKeyDisplayString = "Ctrl+Q";
            this.tsmiReplaceLibrarySelect.Size = new System.Drawing.Size(199, 22);
            this.tsmiReplaceLibrarySelect.Text = "Select Library ...";
            this.tsmiReplaceLibrarySelect.Click += new System.EventHandler(this.tsmiReplaceLibrarySelect_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(196, 6);
            // 
            // tsmiReplaceLibrary1
            // 
            this.tsmiReplaceLibrary1.Name = "tsmiReplaceLibrary1";
            this.tsmiReplaceLibrary1.Size = new System.Drawing.Size(199, 22);
            this.tsmiReplaceLibrary1.Text = "1";
            this.tsmiReplaceLibrary1.Click += new System.EventHandler(this.tsmiReplaceLibrary_Click);
            // 
            // tsmiReplaceLibrary2
            // 
            this.tsmiReplaceLibrary2.Name = "tsmiReplaceLibrary2";
            this.tsmiReplaceLibrary2.Size = new System.Drawing.Size(199, 22);
            this.tsmiReplaceLibrary2.Text = "2";
            this.tsmiReplaceLibrary2.Click += new System.EventHandler(this.tsmiReplaceLibrary_Click);
            // 
            // tsmiReplaceLibrary3
            // 
            this.tsmiReplaceLibrary3.Name = "tsmiReplaceLibrary3";
            this.tsmiReplaceLibrary3.Size = new System.Drawing.Size(199, 22);
            this.tsmiReplaceLibrary3.Text = "3";
            this.tsmiReplaceLibrary3.Click += new System.EventHandler(this.tsmiReplaceLibrary_Click);
            // 
            // tsmiReplaceLibrary4
            // 
            this.tsmiReplaceLibrary4.Name = "tsmiReplaceLibrary4";
            this.tsmiReplaceLibrary4.Size = new System.Drawing.Size(199, 22);
            this.tsmiReplaceLibrary4.Text = "4";
            this.tsmiReplaceLibrary4.Click += new System.EventHandler(this.tsmiReplaceLibrary_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmiCompoundsHitList
            // 
            this.tsmiCompoundsHitList.DropDown = this.cmsHits;
            this.tsmiCompoundsHitList.Name = "tsmiCompoundsHitList";
            this.tsmiCompoundsHitList.Size = new System.Drawing.Size(259, 22);
            this.tsmiCompoundsHitList.Text = "Hit";
            // 
            // cmsHits
            // 
            this.cmsHits.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstbManualIdentificationName,
            this.tsmiDominant,
            this.tsmiClearIdentification,
            this.headerToolStripMenuItem});
            this.cmsHits.MaximumSize = new System.Drawing.Size(518, 1000);
            this.cmsHits.Name = "contextMenuHits";
            this.cmsHits.OwnerItem = this.tsmiCompoundsHitList;
            this.cmsHits.ShowImageMargin = false;
            this.cmsHits.Size = new System.Drawing.Size(518, 95);
            this.cmsHits.Opening += new System.ComponentModel.CancelEventHandler(this.cmsHits_Opening);
            // 
            // tstbManualIdentificationName
            // 
            this.tstbManualIdentificationName.AutoSize = false;
            this.tstbManualIdentificationName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstbManualIdentificationName.Name = "tstbManualIdentificationName";
            this.tstbManualIdentificationName.Size = new System.Drawing.Size(500, 23);
            this.tstbManualIdentificationName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstbManualIdentificationName_KeyPress);
            this.tstbManualIdentificationName.Paint += new System.Windows.Forms.PaintEventHandler(this.tstbManualIdentificationName_Paint);
            // 
            // tsmiDominant
            // 
            this.tsmiDominant.Name = "tsmiDominant";
            this.tsmiDominant.Size = new System.Drawing.Size(535, 22);
            this.tsmiDominant.Text = "Dominant masses:";
            this.tsmiDominant.Click += new System.EventHandler(this.tsmiDominant_Click);
            // 
            // tsmiClearIdentification
            // 
            this.tsmiClearIdentification.Name = "tsmiClearIdentification";
            this.tsmiClearIdentification.Size = new System.Drawing.Size(535, 22);
            this.tsmiClearIdentification.Text = "Clear Identification";
            this.tsmiClearIdentification.Click += new System.EventHandler(this.tsmiClearIdentification_Click);
            // 
            // headerToolStripMenuItem
            // 
            this.headerToolStripMenuItem.Enabled = false;
            this.headerToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.headerToolStripMenuItem.Name = "headerToolStripMenuItem";
            this.headerToolStripMenuItem.Size = new System.Drawing.Size(535, 22);
            this.headerToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.headerToolStripMenuItem_Paint);
            // 
            // tsmiGroup
            // 
            this.tsmiGroup.DropDown = this.cmsGroups;
            this.tsmiGroup.Name = "tsmiGroup";
            this.tsmiGroup.Size = new System.Drawing.Size(259, 22);
            this.tsmiGroup.Text = "Group";
            // 
            // cmsGroups
            // 
            this.cmsGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDummyGroup});
            this.cmsGroups.Name = "cmsGroups";
            this.cmsGroups.OwnerItem = this.tsmiGroup;
            this.cmsGroups.Size = new System.Drawing.Size(151, 26);
            this.cmsGroups.Opening += new System.ComponentModel.CancelEventHandler(this.cmsGroups_Opening);
            // 
            // tsmiDummyGroup
            // 
            this.tsmiDummyGroup.Name = "tsmiDummyGroup";
            this.tsmiDummyGroup.Size = new System.Drawing.Size(150, 22);
            this.tsmiDummyGroup.Text = "DummyGroup";
            // 
            // compoundToolStripMenuItem
            // 
            this.compoundToolStripMenuItem.DropDown = this.cmsCompound;
            this.compoundToolStripMenuItem.Name = "compoundToolStripMenuItem";
            this.compoundToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.compoundToolStripMenuItem.Text = "Compounds";
            // 
            // ddReviewStatus
            // 
            iGDropDownListItem19.Text = "Unknown";
            iGDropDownListItem19.Value = "Unknown";
            iGDropDownListItem20.Text = "Tentative";
            iGDropDownListItem20.Value = "Tentative";
            iGDropDownListItem21.Text = "Approved";
            iGDropDownListItem21.Value = "Approved";
            this.ddReviewStatus.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem19,
            iGDropDownListItem20,
            iGDropDownListItem21});
            // 
            // ddReportCalculation
            // 
            iGDropDownListItem22.Text = "Exclude";
            iGDropDownListItem22.Value = "Exclude";
            iGDropDownListItem23.Text = "Sum";
            iGDropDownListItem23.Value = "Sum";
            iGDropDownListItem24.Text = "Report";
            iGDropDownListItem24.Value = "Report";
            iGDropDownListItem25.Text = "Highlight";
            iGDropDownListItem25.Value = "Highlight";
            this.ddReportCalculation.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem22,
            iGDropDownListItem23,
            iGDropDownListItem24,
            iGDropDownListItem25});
            // 
            // tsmiMassHunter
            // 
            this.tsmiMassHunter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGetData});
            this.tsmiMassHunter.Name = "tsmiMassHunter";
            this.tsmiMassHunter.Size = new System.Drawing.Size(83, 20);
            this.tsmiMassHunter.Text = "MassHunter";
            // 
            // tsmiGetData
            // 
            this.tsmiGetData.Name = "tsmiGetData";
            this.tsmiGetData.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.tsmiGetData.Size = new System.Drawing.Size(137, 22);
            this.tsmiGetData.Text = "Get data";
            this.tsmiGetData.Click += new System.EventHandler(this.tsmiGetData_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMassHunter,
            this.tsmiSamples,
            this.tsmiWorkflow,
            this.tsmiView,
            this.compoundToolStripMenuItem,
            this.tsmiReport});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1011, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "MenuStrip";
            // 
            // tsmiWorkflow
            // 
            this.tsmiWorkflow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiWorkflowDialog});
            this.tsmiWorkflow.Name = "tsmiWorkflow";
            this.tsmiWorkflow.Size = new System.Drawing.Size(70, 20);
            this.tsmiWorkflow.Text = "Workflow";
            // 
            // tsmiWorkflowDialog
            // 
            this.tsmiWorkflowDialog.Name = "tsmiWorkflowDialog";
            this.tsmiWorkflowDialog.Size = new System.Drawing.Size(139, 22);
            this.tsmiWorkflowDialog.Text = "Show dialog";
            this.tsmiWorkflowDialog.Click += new System.EventHandler(this.tsmiWorkflowDialog_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewAll,
            this.tsmiViewSum,
            this.tsmiViewReported,
            this.tsmiViewHighlighted});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(44, 20);
            this.tsmiView.Text = "View";
            // 
            // tsmiViewAll
            // 
            this.tsmiViewAll.Checked = true;
            this.tsmiViewAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiViewAll.Name = "tsmiViewAll";
            this.tsmiViewAll.ShortcutKeyDisplayString = "Shift+Ctrl+1";
            this.tsmiViewAll.Size = new System.Drawing.Size(196, 22);
            this.tsmiViewAll.Text = "All";
            this.tsmiViewAll.Click += new System.EventHandler(this.tsmiViewItem_Click);
            // 
            // tsmiViewSum
            // 
            this.tsmiViewSum.Name = "tsmiViewSum";
            this.tsmiViewSum.ShortcutKeyDisplayString = "Shift+Ctrl+2";
            this.tsmiViewSum.Size = new System.Drawing.Size(196, 22);
            this.tsmiViewSum.Text = "Sum";
            this.tsmiViewSum.Click += new System.EventHandler(this.tsmiViewItem_Click);
            // 
            // tsmiViewReported
            // 
            this.tsmiViewReported.Name = "tsmiViewReported";
            this.tsmiViewReported.ShortcutKeyDisplayString = "Shift+Ctrl+3";
            this.tsmiViewReported.Size = new System.Drawing.Size(196, 22);
            this.tsmiViewReported.Text = "Report";
            this.tsmiViewReported.Click += new System.EventHandler(this.tsmiViewItem_Click);
            // 
            // tsmiViewHighlighted
            // 
            this.tsmiViewHighlighted.Name = "tsmiViewHighlighted";
            this.tsmiViewHighlighted.ShortcutKeyDisplayString = "Shift+Ctrl+4";
            this.tsmiViewHighlighted.Size = new System.Drawing.Size(196, 22);
            this.tsmiViewHighlighted.Text = "Highlight";
            this.tsmiViewHighlighted.Click += new System.EventHandler(this.tsmiViewItem_Click);
            // 
            // tsmiReport
            // 
            this.tsmiReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSelectTemplate,
            this.toolStripSeparator6});
            this.tsmiReport.Name = "tsmiReport";
            this.tsmiReport.Size = new System.Drawing.Size(54, 20);
            this.tsmiReport.Text = "Report";
            this.tsmiReport.DropDownOpening += new System.EventHandler(this.tsmiReport_DropDownOpening);
            // 
            // tsmiSelectTemplate
            // 
            this.tsmiSelectTemplate.Name = "tsmiSelectTemplate";
            this.tsmiSelectTemplate.Size = new System.Drawing.Size(167, 22);
            this.tsmiSelectTemplate.Text = "Select template ...";
            this.tsmiSelectTemplate.Click += new System.EventHandler(this.tsmiSelectTemplate_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(164, 6);
            // 
            // sfdAppendLibrary
            // 
            this.sfdAppendLibrary.DefaultExt = "mslibrary.xml";
            this.sfdAppendLibrary.Filter = "Library files (*.mslibrary.xml)|*.mslibrary.xml";
            this.sfdAppendLibrary.Title = "Append library with selected compounds, save actual retention index";
            // 
            // sfdRiCalibrationFile
            // 
            this.sfdRiCalibrationFile.DefaultExt = "csv";
            this.sfdRiCalibrationFile.Filter = "RT Calibration files (*.csv)|*.csv";
            this.sfdRiCalibrationFile.Title = "Location for RT Calibration File";
            // 
            // sfdReplaceLibrary
            // 
            this.sfdReplaceLibrary.DefaultExt = "mslibrary.xml";
            this.sfdReplaceLibrary.Filter = "Library files (*.mslibrary.xml)|*.mslibrary.xml";
            this.sfdReplaceLibrary.Title = "Replace library with selected compounds, save expected retention index";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            // 
            // ofdTemplate
            // 
            this.ofdTemplate.DefaultExt = "xlsx";
            this.ofdTemplate.Filter = "Excel Workbook|*.xl*";
            // 
            // fbdSignalMethod
            // 
            this.fbdSignalMethod.Description = "Select a method (*.M) for signal processing";
            this.fbdSignalMethod.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.fbdSignalMethod.ShowNewFolderButton = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Append also to hit name";
            // 
            // cbDominantMassAppendToName
            // 
            this.cbDominantMassAppendToName.AutoSize = true;
            this.cbDominantMassAppendToName.Location = new System.Drawing.Point(171, 102);
            this.cbDominantMassAppendToName.Name = "cbDominantMassAppendToName";
            this.cbDominantMassAppendToName.Size = new System.Drawing.Size(15, 14);
            this.cbDominantMassAppendToName.TabIndex = 14;
            this.cbDominantMassAppendToName.UseVisualStyleBackColor = true;
            this.cbDominantMassAppendToName.CheckedChanged += new System.EventHandler(this.cbDominantMassAppendToName_CheckedChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 576);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "Emission Calculator for VDA-278";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.cmsAppendLibrary.ResumeLayout(false);
            this.tabs.ResumeLayout(false);
            this.tpData.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCompound)).EndInit();
            this.tpLogbook.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.tcSettings.ResumeLayout(false);
            this.tpQuantitation.ResumeLayout(false);
            this.tpQuantitation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupCalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupAmountThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuantitation)).EndInit();
            this.tpRetentionIndex.ResumeLayout(false);
            this.tpRetentionIndex.PerformLayout();
            this.tpNavigation.ResumeLayout(false);
            this.tpNavigation.PerformLayout();
            this.tpImport.ResumeLayout(false);
            this.tpImport.PerformLayout();
            this.tpDominantMassList.ResumeLayout(false);
            this.tpDominantMassList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDominantMassesMaxCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDominantMassesThreshold)).EndInit();
            this.tpHazards.ResumeLayout(false);
            this.tcHazards.ResumeLayout(false);
            this.tpHazardClp.ResumeLayout(false);
            this.tpHazardGadsl.ResumeLayout(false);
            this.tpHazardReach.ResumeLayout(false);
            this.tpHumpDescriptions.ResumeLayout(false);
            this.tpHumpDescriptions.PerformLayout();
            this.tpSampleName.ResumeLayout(false);
            this.gbExtractFromDataFile.ResumeLayout(false);
            this.gbExtractFromDataFile.PerformLayout();
            this.gbSampleAmountRegExp.ResumeLayout(false);
            this.gbSampleAmountRegExp.PerformLayout();
            this.gbExtractFromSampleName.ResumeLayout(false);
            this.gbExtractFromSampleName.PerformLayout();
            this.gbExtractFromMethod.ResumeLayout(false);
            this.gbExtractFromMethod.PerformLayout();
            this.tpMethods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSignalMethod)).EndInit();
            this.cmsSignalMethod.ResumeLayout(false);
            this.cmsSample.ResumeLayout(false);
            this.cmsGridColumns.ResumeLayout(false);
            this.cmsCompound.ResumeLayout(false);
            this.cmsReplaceLibrary.ResumeLayout(false);
            this.cmsHits.ResumeLayout(false);
            this.cmsHits.PerformLayout();
            this.cmsGroups.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
