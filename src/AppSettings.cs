/*
 * Loads the application's saved parameters from an XML file in a per-application folder under a
 * home directory found through the registry, and exposes them through the static Default instance.
 * The static constructor reads the file, or starts from a fresh Parameters object when the file is
 * missing or unreadable. It then calls Initialize to fill null lists with defaults and Cleanup to
 * prune them. Folder paths are derived from the cached home directory and the assembly title, and
 * Parameters.Save writes the current state back to the same file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EmissionCalculator
{
    [TypeConverter(typeof(PropertySorter))]
    public class AppSettings
    {
        private const string FileName = "Settings.xml";
        /// <summary>
        /// Caches for the lazily computed properties below; each is recomputed only while it is
        /// blank.
        /// </summary>
        private static string _applicationName;
        private static string _massHunterHome;
        /// <summary>
        /// Shared settings instance, assigned on both branches of the static constructor, so it is
        /// not null once the type has initialized.
        /// </summary>
        public static Parameters Default;

        static AppSettings()
        {
            // Any failure while reading or deserializing, such as a corrupt file, is swallowed and
            // replaced by defaults, so a bad file does not stop the type from initializing.
            try
            {
                Default = File.Exists(StorageFile) ? ObjectXml.ReadFromXmlFile<Parameters>(StorageFile) : new Parameters();
            }
            catch
            {
                Default = new Parameters();
            }
            // Initialize must run before Cleanup: it replaces every null list that Cleanup
            // touches, including lists absent from the loaded file.
            Default.Initialize();
            Default.Cleanup();
        }

        /// <summary>
        /// Resolving this reads the registry on first use, because StoragePath depends on the home
        /// folder.
        /// </summary>
        public static string StorageFile => Path.Combine(StoragePath, FileName);

        public static string MassHunterHome
        {
            get
            {
                // A non-blank cached value is returned without checking that the folder still
                // exists.
                if (!string.IsNullOrWhiteSpace(_massHunterHome)) return _massHunterHome;

                try
                {
                    // Trailing backslashes are trimmed from the registry value; a missing key or
                    // value leaves the cache null, and access errors are ignored so the drive
                    // probe below still runs.
                    using (var massHunterKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Agilent\\MassHunter"))
                        _massHunterHome = massHunterKey?.GetValue("CustomerHome")?.ToString().TrimEnd('\\');
                }
                catch (Exception)
                {
                    // ignored
                }

                // Directory.Exists returns false for null, so a missing registry value falls
                // through to the drive probe.
                if (Directory.Exists(_massHunterHome)) return _massHunterHome;

                // Drives are probed in order and the loop stops at the first existing folder; if
                // none exists, the drive E candidate stays cached and is returned, with a trailing
                // backslash.
                foreach (var drive in new[] {'C', 'D', 'E'})
                {
                    _massHunterHome = $@"{drive}:\MassHunter\";
                    if (Directory.Exists(_massHunterHome)) break;
                }
                return _massHunterHome;
            }
        }

        public static string ApplicationName
        {
            get
            {
                // Reads the AssemblyTitle of the executing assembly once; without the attribute
                // the fixed fallback text is used, and that text then names the storage and
                // template folders.
                if (string.IsNullOrWhiteSpace(_applicationName))
                    _applicationName = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute), false))?.Title ?? "Unknown Title";
                return _applicationName;
            }
        }

        /// <summary>
        /// Per-application folder holding Settings.xml, the RiCalFile default and the default
        /// hazard spreadsheets.
        /// </summary>
        public static string StoragePath => Path.Combine(MassHunterHome, ApplicationName);

        public static string ReportTemplatePath => Path.Combine(MassHunterHome, @"Report Templates\Qual", ApplicationName);

        public static string LibraryPath => Path.Combine(MassHunterHome, "Library");

        public static string MethodPath => Path.Combine(MassHunterHome, "Methods");
    }

    /// <summary>
    /// Public fields are the persisted settings; their initializers supply defaults for a newly
    /// created instance, and the path defaults read AppSettings paths when the instance is
    /// constructed.
    /// </summary>
    public class Parameters
    {
        /// <summary>
        /// Free-form key/value store behind the indexer; Browsable(false) hides it from property
        /// grids.
        /// </summary>
        [Browsable(false)]
        public SerializableDictionary<string, object> Items = new SerializableDictionary<string, object>();
        public List<string> SignalMethods;
        public Rectangle WorkflowWindowPosition = Rectangle.Empty;
        public FormWindowState WorkflowWindowState;
        public Rectangle WindowPosition = Rectangle.Empty;
        public FormWindowState WindowState;
        public int SplitterCompound = 116;
        public string GridCompoundLayout = "";
        public string GridSampleLayout = "";

        public List<string> ReportTemplateFileNames;
        public List<string> AppendLibraryMru;
        public List<string> ReplaceLibraryMru;
        public string LibraryFolder = AppSettings.LibraryPath;
        public string MethodFolder = AppSettings.MethodPath;
        public string UrlCas = "";

        public List<string> Quantitation;

        /// <summary>
        /// For the RI delta pair the error limit is larger than the warning limit, while for the
        /// spectrum match pair it is smaller, so the two pairs run in opposite directions.
        /// </summary>
        public int OutlierDeltaRiError = 10;
        public int OutlierDeltaRiWarning = 5;
        public int OutlierSpectrumMatchError = 50;
        public int OutlierSpectrumMatchWarning = 60;

        public double DominantMassesThreshold = 10;
        public bool DominantMassesOrderByMass = true;
        public int DominantMassesMaxCount = 5;

        public bool DominantHighestWithHash = true;
        public bool DominantMassesAppendToName = true;

        public string RiCalFile = Path.Combine(AppSettings.StoragePath, "rical.csv");

        public bool HideLowHitSingleDeconvolutes = true;

        public string ReportTemplateFolder = AppSettings.ReportTemplatePath;


        /// <summary>
        /// Captures the text before a final underscore and single digit: 'Sample_3' gives group 1
        /// 'Sample', while 'Sample_12' does not match.
        /// </summary>
        public string SampleNumberRegExp = @"^(.*?)_\d$";
        /// <summary>
        /// Matches digits, one separator (dot, space, hyphen or underscore), digits and an optional
        /// 'mg' at the end: 'A 12.5 mg' gives group 1 '12.5'.
        /// </summary>
        public string SampleAmountRegExp = @"(\d+[. \-_]\d+)\s*(mg){0,1}$";
        /// <summary>
        /// Captures three capital letters after a final underscore: 'X_VOC' gives 'VOC'.
        /// </summary>
        public string AnalysisTypeRegExp = "_([A-Z]{3})$";

        public List<string> HazardsClpLabels;
        public List<string> HazardsClpFiles;
        public List<string> HazardsGadslFiles;
        public List<string> HazardsReachFiles;
        public double AmountThreshold = 0.95;

        /// <summary>
        /// These patterns are unanchored, so each matches its word anywhere in the input, and they
        /// are case-sensitive by default.
        /// </summary>
        public string IsQcRegExp = "(Kontrol)";
        public string IsBlankRegExp = "(Blank)";
        public string IsSampleRegExp = "(LPW)";
        public string IsCalRegExp = "(Std)";
        public string IsRiCalRegExp = "(Alkane)";

        public double CalAmount = 2;
        public List<string> HumpDescriptions;
        public List<string> PeakDescriptions;
        public List<string> PeakGroupNames;
        public bool PeakLimitEnabled = true;
        public int PeakLimit = 100;
        public bool AutoNavigateCompounds = false;

        /// <summary>
        /// Applied to every list Initialize fills except the three hazard file lists, which are
        /// left as loaded.
        /// </summary>
        public void Cleanup()
        {
            ReportTemplateFileNames.RemoveEmptyItemsAndDuplicates();
            AppendLibraryMru.RemoveEmptyItemsAndDuplicates();
            ReplaceLibraryMru.RemoveEmptyItemsAndDuplicates();
            Quantitation.RemoveEmptyItemsAndDuplicates();
            HazardsClpLabels.RemoveEmptyItemsAndDuplicates();
            HumpDescriptions.RemoveEmptyItemsAndDuplicates();
            PeakDescriptions.RemoveEmptyItemsAndDuplicates();
            PeakGroupNames.RemoveEmptyItemsAndDuplicates();
            SignalMethods.RemoveEmptyItemsAndDuplicates();
        }

        /// <summary>
        /// Fills only lists that are null, so values loaded from the file, including empty lists,
        /// are kept; entries are plain strings, some holding a name followed by '|' and a value
        /// list.
        /// </summary>
        public void Initialize()
        {
            if (ReportTemplateFileNames == null) ReportTemplateFileNames = new List<string>();
            if (AppendLibraryMru == null) AppendLibraryMru = new List<string>();
            if (ReplaceLibraryMru == null) ReplaceLibraryMru = new List<string>();
            if (Quantitation == null) Quantitation = new List<string> {"FOG|12", "VOC|10"};
            if (HazardsClpLabels == null)
                HazardsClpLabels = new List<string>
                {
                    "Carc. 1A",
                    "Carc. 1B",
                    "Carc. 2",
                    "Repr. 1A",
                    "Repr. 1B",
                    "Repr. 2",
                    "Muta. 1A",
                    "Muta. 1B",
                    "Muta. 2"
                };
            if (HumpDescriptions == null) HumpDescriptions = new List<string> {"Parafins", "Phthalates", "Column bleed"};
            if (PeakDescriptions == null) PeakDescriptions = new List<string> {"Aliphate", "Siloxan"};
            if (PeakGroupNames == null) PeakGroupNames = new List<string> {"Aliphate|43,57,71,85", "Siloxan", "Phthalate"};
            if (SignalMethods == null) SignalMethods = new List<string>();
            // Hazard file defaults are stored as the text produced by HazardsFile.ToString, so
            // these lists hold strings rather than HazardsFile objects; each default path sits
            // under StoragePath in a Hazards subfolder.
            if (HazardsClpFiles == null)
                HazardsClpFiles = new List<string>
                {
                    new HazardsFile
                    {
                        File = Path.Combine(AppSettings.StoragePath, @"Hazards\CLP\annex_vi_clp_table_en.xlsx"),
                        Sheet = 1,
                        CasColumn = 'D',
                        Label1Column = 'E',
                        Label2Column = ' ',
                        Enabled = true,
                        Label = string.Empty
                    }.ToString()
                };
            if (HazardsGadslFiles == null)
                HazardsGadslFiles = new List<string>
                {
                    new HazardsFile
                    {
                        File =
                            Path.Combine(AppSettings.StoragePath,
                                @"Hazards\GADSL\01b_2017-ReferenceV1.xlsx"),
                        Sheet = 2,
                        CasColumn = 'C',
                        Label1Column = 'D',
                        Label2Column = 'E',
                        Enabled = true,
                        Label = string.Empty
                    }.ToString()
                };
            // Three default sheets are listed here, each told apart by its Label text.
            if (HazardsReachFiles == null)
                HazardsReachFiles = new List<string>
                {
                    new HazardsFile
                    {
                        File =
                            Path.Combine(AppSettings.StoragePath,
                                @"Hazards\Reach\REACH_SVHC_List_Excel_Table.xlsx"),
                        Sheet = 1,
                        CasColumn = 'D',
                        Label1Column = ' ',
                        Label2Column = ' ',
                        Enabled = true,
                        Label = "SVHC"
                    }.ToString(),
                    new HazardsFile
                    {
                        File =
                            Path.Combine(AppSettings.StoragePath,
                                @"Hazards\Reach\Reach_Anhang_XIV.xlsx"),
                        Sheet = 1,
                        CasColumn = 'B',
                        Label1Column = ' ',
                        Label2Column = ' ',
                        Enabled = true,
                        Label = "XIV"
                    }.ToString(),
                    new HazardsFile
                    {
                        File =
                            Path.Combine(AppSettings.StoragePath,
                                @"Hazards\Reach\Reach_Anhang_XVII.xlsx"),
                        Sheet = 1,
                        CasColumn = 'A',
                        Label1Column = ' ',
                        Label2Column = ' ',
                        Enabled = true,
                        Label = "XVII"
                    }.ToString()
                };
        }

        /// <summary>
        /// Returns null for an unknown key instead of throwing; the setter adds a new entry or
        /// overwrites an existing one.
        /// </summary>
        [Browsable(false)]
        public object this[string key]
        {
            get
            {
                object value;
                return Items.TryGetValue(key, out value) ? value : default(object);
            }
            set { Items[key] = value; }
        }

        /// <summary>
        /// SignalMethods is rebuilt from Data.SignalMethods through ToString before writing, so the
        /// saved list reflects that collection rather than earlier edits to this field; the whole
        /// object is then written to StorageFile.
        /// </summary>
        public void Save()
        {
            SignalMethods = Data.SignalMethods.Select(m => m.ToString()).ToList();
            ObjectXml.WriteToXmlFile(this, AppSettings.StorageFile, false);
        }
    }
}
