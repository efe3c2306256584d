/*
 * Represents one acquired sample folder as a list of compounds, with its acquisition metadata,
 * calibration values and report fields, and turns compound areas into amounts. Metadata can come
 * from the instrument's sample_info.xml (ReadSampleInformation), from regular expressions applied
 * to file, method and comment names (DefaultSampleData), and from the saved Sample.ini and
 * Compounds.ini files (Load), where later sources overwrite earlier ones. CorrelateCompounds
 * rebuilds the list from the peak and hump signals and the deconvoluted compounds, and
 * CalculateIfNeeded caches the area totals until Dirty is set again. Attributes are read through
 * Value and the string indexer, and each write through the indexer sets Modified, which both
 * enables Save and clears shared calibration state held in Data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MoreLinq;
using SharpConfig;

namespace EmissionCalculator {
    /// <summary>
    /// The list itself holds only the correlated compounds: humps, peaks and the compounds placed
    /// under a peak. Compounds holds every deconvoluted compound, whether or not it ended up in the
    /// list.
    /// </summary>
    public class Sample : List<Compound> {
        /// <summary>
        /// Identity of the sample: Equals and GetHashCode compare only this id, so two Sample
        /// objects with the same id count as equal whatever their data.
        /// </summary>
        public readonly int DataSourceId;

        /// <summary>
        /// Keyed by the three signal types; a value stays null when that signal is not present, and
        /// every user checks for null before use.
        /// </summary>
        public Dictionary<SignalType, Signal> Signals;
        public List<Compound> VisibleCompounds;

        /// <summary>
        /// Full set of deconvoluted compounds that CorrelateCompounds distributes under the peaks.
        /// </summary>
        public List<Compound> Compounds;

        public string DataFile;
        public DateTime AcqDateTime = DateTime.MinValue;

        public string Comment;
        public string InstrumentName;
        public string Method;
        public string OperatorName;
        public string SampleName;
        public string SampleNumber;
        public string SampleTypeOrg;
        public string Vial;
        public string Barcode;
        public string ConfigFile;
        public string ConfigCompoundsFile;
        public string ConfigFolder;
        public double AmountSum;
        public bool Reject;

        public SampleType SampleType;
        public AnalysisType AnalysisType;

        public string CustomerName;
        public string LaboratoryName;
        public string CustomerOrder;
        public DateTime ProductionDate;
        public DateTime ReportDate;
        public string Dimensions;
        public string TubeNumber;
        public DateTime ConditionStart;
        public DateTime ConditionEnd;
        public string PartNumber;
        public DateTime Received;

        private bool _modified;
        /// <summary>
        /// NaN until set by ReadSampleInformation, DefaultSampleData or Load; CalcAmount multiplies
        /// by it, so a NaN or zero here makes every amount NaN or zero.
        /// </summary>
        public double Multiplier = double.NaN;
        public RiCal RiCal;
        private double _totalAreaH;
        private double _totalAreaP;
        public double SampleAmount = double.NaN;
        private double _calibAmount;

        /// <summary>
        /// Starts true so the first total-area read runs CalculateIfNeeded; CorrelateCompounds and
        /// Modified set it back to true.
        /// </summary>
        public bool Dirty = true;


        /// <summary>
        /// The stored value is only visible on calibration samples; any other type reads NaN, which
        /// Value formats as null and Save therefore writes as empty text.
        /// </summary>
        public double CalibAmount {
            get => SampleType == SampleType.Cal ? _calibAmount : double.NaN;
            set => _calibAmount = value;
        }

        /// <summary>
        /// Inverse of CalcAmount without the multiplier: with AmountThreshold 0.5, SampleAmount 2
        /// and Data.CalibResponseFactor 5, the threshold is 0.5 * 1000 * 2 / 5 = 200, and
        /// CalcAmount(200) with Multiplier 1 returns 0.5 again.
        /// </summary>
        public double AreaThreshold => AppSettings.Default.AmountThreshold * 1000.0 * SampleAmount / Data.CalibResponseFactor;

        public double TotalArea => TotalAreaHump + TotalAreaPeak;
        /// <summary>
        /// Both area totals come from the cache filled by CalculateIfNeeded, so reading them may
        /// trigger that recalculation.
        /// </summary>
        public double TotalAreaPeak {
            get {
                CalculateIfNeeded();

                return _totalAreaP;
            }
        }

        public double TotalAreaHump {
            get {
                CalculateIfNeeded();

                return _totalAreaH;
            }
        }

        /// <summary>
        /// Amounts are derived on each read from the cached areas through CalcAmount and are not
        /// cached themselves.
        /// </summary>
        public double TotalAmount => TotalAmountHump + TotalAmountPeak;
        public double TotalAmountPeak => CalcAmount(TotalAreaPeak);
        public double TotalAmountHump => CalcAmount(TotalAreaHump);

        /// <summary>
        /// Looked up in Data on each access; when Data.Duplicate returns null, both duplicate
        /// totals read NaN.
        /// </summary>
        public Sample Duplicate => Data.Duplicate(this);
        public double TotalAreaDuplicate => Duplicate?.TotalArea ?? double.NaN;
        public double TotalAmountDuplicate => Duplicate?.TotalAmount ?? double.NaN;

        /// <summary>
        /// DataFile is used as a folder path: results go into its Results/EmissionCalculator
        /// subfolder, which is created here, so constructing a sample writes to disk.
        /// </summary>
        public Sample(string dataFile, int dataSourceId) {
            _modified = false;
            DataFile = dataFile;
            DataSourceId = dataSourceId;
            // The three keys are present from the start, so Signals[...] lookups elsewhere never
            // miss a key and only need a null check on the value.
            Signals = new Dictionary<SignalType, Signal> {
                { SignalType.AllPeak, null },
                { SignalType.Peak, null },
                { SignalType.Hump, null }
            };

            Compounds = new List<Compound>();
            VisibleCompounds = new List<Compound>();
            ConfigFolder = Path.Combine(DataFile, "Results", "EmissionCalculator");
            Directory.CreateDirectory(ConfigFolder);
            ConfigFile = Path.Combine(ConfigFolder, "Sample.ini");
            ConfigCompoundsFile = Path.Combine(ConfigFolder, "Compounds.ini");
        }

        /// <summary>
        /// Fills acquisition fields from the DataSet built from sample_info.xml, whose Field table
        /// holds Name/Value rows. When the file or that table is missing, it returns early and
        /// every field keeps its earlier value.
        /// </summary>
        public void ReadSampleInformation() {
            var file = Path.Combine(DataFile, "AcqData", "sample_info.xml");
            if (!File.Exists(file)) return;
            var ds = new DataSet();
            ds.ReadXml(file);
            var table = ds.Tables["Field"];
            if (table == null) return;
            // A missing or unparsable acquisition time falls back to the XML file's last write
            // time rather than DateTime.MinValue.
            AcqDateTime = GetSampleValue(table, "AcqTime", File.GetLastWriteTime(file));
            Barcode = GetSampleValue(table, "Barcode", string.Empty);
            Comment = GetSampleValue(table, "Comment", string.Empty);
            // When the Dilution field is missing or not a number, Multiplier becomes 0.0, so
            // CalcAmount gives zero amounts until something sets another value.
            Multiplier = GetSampleValue(table, "Dilution", 0.0);
            InstrumentName = GetSampleValue(table, "InstrumentName", string.Empty);
            Method = GetSampleValue(table, "Method", string.Empty);
            OperatorName = GetSampleValue(table, "OperatorName", string.Empty);
            SampleAmount = GetSampleValue(table, "30932", 0.0);
            SampleName = GetSampleValue(table, "Sample Name", string.Empty);
            SampleTypeOrg = GetSampleValue(table, "Sample SampleType", string.Empty);
            Vial = GetSampleValue(table, "30933", string.Empty);
        }

        public string ExtractByRegExp(string input, string regexp, int index) {
            var regex = new Regex(regexp, RegexOptions.IgnoreCase);
            var match = regex.Match(input ?? string.Empty);
            // A null input is read as empty. Returns null when there is no match or the requested
            // group does not exist. Callers test the result with IsNullOrWhiteSpace.
            return match.Success && index < match.Groups.Count ? match.Groups[index].Value : null;
        }

        /// <summary>
        /// Fills fields that can be read from names. Each value is assigned only when its
        /// expression matches and yields usable text, so fields keep their earlier value when
        /// nothing matches.
        /// </summary>
        public void DefaultSampleData() {
            var methodName = Path.GetFileNameWithoutExtension(Method); 
            // Group 1 of the method file name is parsed case-insensitively into the enum; no match
            // gives null, which TryParse rejects, leaving AnalysisType unchanged.
            var value = ExtractByRegExp(methodName, AppSettings.Default.AnalysisTypeRegExp, 1);
            if (Enum.TryParse(value, true, out AnalysisType enumValue))
                AnalysisType = enumValue;
            value = ExtractByRegExp(SampleName, AppSettings.Default.SampleNumberRegExp, 1);
            if (!string.IsNullOrWhiteSpace(value)) 
                SampleNumber = value;
            value = ExtractByRegExp(Comment, AppSettings.Default.SampleAmountRegExp, 1);
            if(!string.IsNullOrWhiteSpace(value)) {
                // Underscore, dash, comma and space are all read as a decimal separator, so "12_5"
                // and "12,5" both become 12.5 before parsing with the invariant culture.
                value = value.Replace("_", ".");
                value = value.Replace("-", ".");
                value = value.Replace(",", ".");
                value = value.Replace(" ", ".");
                if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double doubleValue)) SampleAmount = doubleValue;
            }

            // The five type tests run in this order and each match overwrites the previous one, so
            // later tests win: a name matching both the Qc and Cal expressions ends as Cal, and a
            // RiCal match overrides all others.
            var dataFile = Path.GetFileNameWithoutExtension(DataFile);
            value = ExtractByRegExp(dataFile, AppSettings.Default.IsSampleRegExp, 1);
            if (!string.IsNullOrWhiteSpace(value))
                SampleType = SampleType.Sample;
            value = ExtractByRegExp(dataFile, AppSettings.Default.IsQcRegExp, 1);
            if (!string.IsNullOrWhiteSpace(value))
                SampleType = SampleType.Qc;
            value = ExtractByRegExp(dataFile, AppSettings.Default.IsBlankRegExp, 1);
            if (!string.IsNullOrWhiteSpace(value))
                SampleType = SampleType.Blank;
            value = ExtractByRegExp(dataFile, AppSettings.Default.IsCalRegExp, 1);
            if (!string.IsNullOrWhiteSpace(value))
                SampleType = SampleType.Cal;
            value = ExtractByRegExp(dataFile, AppSettings.Default.IsRiCalRegExp, 1);
            if (!string.IsNullOrWhiteSpace(value))
                SampleType = SampleType.RiCal;
            // Set for every sample type, but CalibAmount only shows it on Cal samples.
            _calibAmount = AppSettings.Default.CalAmount;
        }

        /// <summary>
        /// Restores the values saved by Save, then the signals, then the compound settings.
        /// LoadCompounds only touches compounds already in this list, so the list must be filled
        /// before it has any effect.
        /// </summary>
        public void Load() {
            if (File.Exists(ConfigFile)) {
                var config = Configuration.LoadFromFile(ConfigFile);
                foreach (var attribute in StoredAttributes) {
                    var value = config["Sample"][$"{attribute}"].StringValue;
                    switch (attribute) {
                        case SampleAttribute.SampleType:
                        case SampleAttribute.SampleNumber:
                        case SampleAttribute.Comment:
                        case SampleAttribute.AnalysisType:
                        case SampleAttribute.CalibAmount:
                        case SampleAttribute.SampleAmount:
                            // For these six attributes, blank stored text keeps the current value,
                            // so values found by ReadSampleInformation or DefaultSampleData
                            // survive an empty entry. For example, CalibAmount on a non-Cal sample
                            // is saved as empty text and is skipped here.
                            if (!string.IsNullOrWhiteSpace(value))
                                this[attribute] = value;
                            break;
                        default:
                            // Every other stored attribute is assigned even when blank; an empty
                            // date then parses to DateTime.MinValue and an empty Multiplier to
                            // NaN.
                            this[attribute] = value;
                            break;
                    }
                }
            }

            foreach (var signal in Signals.Values)
                signal?.Load();
            LoadCompounds();
        }

        /// <summary>
        /// Recomputes the cached hump and peak totals and the report numbering only when Dirty is
        /// set, then clears Dirty. The filters compare enum values with &gt;=, so they depend on
        /// the declared order of ReportCalculation.
        /// </summary>
        public void CalculateIfNeeded() {
            if (!Dirty) return;

            // Only compounds at Sum or above are counted, using their normalized area.
            var totalAreaNonHump = this.Where(c => c.PeakType != PeakType.Hump && c.ReportCalculation >= ReportCalculation.Sum).Sum(c => c.NormArea);
            _totalAreaH = this.Where(c => c.PeakType == PeakType.Hump && c.ReportCalculation >= ReportCalculation.Sum).Sum(c => c.NormArea);

            var signal = Signals[SignalType.AllPeak];
            // When an AllPeak signal exists, the peak total is the raw Area sum over that signal
            // and ignores the compounds' report settings; only without it does the Sum-filtered
            // non-hump total apply.
            _totalAreaP = signal?.Sum(c => c.Area) ?? totalAreaNonHump;

            // Reported compounds are numbered 1, 2, 3... in list order, and compounds below
            // Report get 0.
            int index = 1;
            ForEach(c => c.ReportIndex = c.ReportCalculation >= ReportCalculation.Report ? index++ : 0);

            Dirty = false;
        }

        /// <summary>
        /// Rebuilds the list from the signals. Each compound's type is set from the signal it
        /// belongs to, humps and peaks are added, and each top-level compound that a peak contains
        /// is attached as that peak's child and added. A compound contained in no peak does not
        /// enter the list.
        /// </summary>
        public void CorrelateCompounds() {
            // The order matters: everything is first marked as deconvoluted, then compounds found
            // in the Peak and Hump signals are overwritten with their own type.
            Compounds.ForEach(c => c.PeakType = PeakType.Deconvolute);
            Signals[SignalType.Peak]?.ForEach(c => c.PeakType = PeakType.Peak);
            Signals[SignalType.Hump]?.ForEach(c => c.PeakType = PeakType.Hump);

            // The list is emptied and parent/child links reset before rebuilding, so repeated
            // calls do not duplicate compounds or keep stale links.
            Clear();

            Compounds.ForEach(c => c.ResetRelations());
            if (Signals[SignalType.Hump] != null) AddRange(Signals[SignalType.Hump]);

            if (Signals[SignalType.Peak] != null) AddRange(Signals[SignalType.Peak]);
            Signal peaks = Signals[SignalType.Peak];
            if (peaks == null) return;

            // Without a Peak signal the method has already returned, so in that case no sorting,
            // report assignment or Dirty marking happens.
            peaks.ForEach(p => {
                Compounds.Where(c => !c.IsChild).ForEach(c => {
                    if (!p.Contains(c)) return;
                    p.Children.Add(c);
                    c.Parent = p;
                    Add(c);
                });
            });

            if (AppSettings.Default.HideLowHitSingleDeconvolutes) {
                // ToList takes a snapshot because RemoveChild removes compounds from this list while
                // it is being walked.
                this.ToList().Where(c => c.Children.Count > 0).ForEach(c => {
                    // A peak with a single child drops that child when the child has no library
                    // hit, has the same hit name as the peak, or scores no better than the peak;
                    // null scores count as 0. A peak with several children drops all of them only
                    // when every child has the peak's hit name.
                    Compound child = c.Children.First();
                    if (c.Children.Count == 1) {
                        if (child.Hit == null) RemoveChild(child);
                        if (string.Equals(c.Hit?.Name, child.Hit?.Name)) RemoveChild(child);
                        if ((c.Hit?.MatchScore ?? 0.0) >= (child.Hit?.MatchScore ?? 0.0)) RemoveChild(child);
                    } else if (c.Children.All(p => string.Equals(p.Hit?.Name, c.Hit?.Name)))
                        c.Children.ToList().ForEach(RemoveChild);
                });
            }

            // Orders the list by SortValue, ascending; Math.Sign turns the double difference into
            // the integer the comparison needs.
            Sort((c1, c2) => Math.Sign(c1.SortValue - c2.SortValue));
            // A peak with children gets Exclude, while its children and any childless
            // compound get Report. This keeps a split-out peak from being counted together
            // with its own children.
            ForEach(c => c.ReportCalculation = (c.IsChild || !c.HasChildren) ? ReportCalculation.Report : ReportCalculation.Exclude);
            // New report settings change the totals, so the next total read recalculates.
            Dirty = true;
        }

        /// <summary>
        /// Setting true marks the totals dirty and clears Data state derived from this sample's
        /// type: the retention index calibration for Qc and RiCal samples, the quantitation for Cal
        /// samples. Setting false only resets the flag, as Save does after writing.
        /// </summary>
        public bool Modified {
            get => _modified;
            set {
                _modified = value;
                if (!_modified) return;
                Dirty = true;
                if (SampleType == SampleType.Qc || SampleType == SampleType.RiCal) Data.RiCal = null;

                if (SampleType == SampleType.Cal)
                    Data.Quantitation = null;
            }
        }

        /// <summary>
        /// Gets the calib compound.
        /// </summary>
        public Compound CalibCompound {
            get {
                if (!IsCal) return null;

                var signal = Signals[SignalType.Peak];
                if (signal == null || signal.Count < 1) return null;

                // The expected retention time for the sample's analysis type comes from
                // Data.Quantitation; a zero, infinite or NaN value means no calibration compound.
                double expectedRetentionTime = Data.Quantitation[AnalysisType];
                if (expectedRetentionTime.IsZeroOrInfOrNaN()) return null;
                // Picks the peak nearest the expected time: with 10.0 expected and peaks at 9.8
                // and 10.1, the distances are 0.2 and 0.1, so the 10.1 peak is returned. MinBy
                // yields all tied peaks and First takes the earliest.
                return signal.MinBy(c => Math.Abs(c.RetentionTime - expectedRetentionTime)).First();
            }
        }

        public bool IsCal => SampleType == SampleType.Cal;

        public bool IsRiCal => SampleType == SampleType.RiCal;
        public bool IsQc => SampleType == SampleType.Qc;
        public bool IsSample => SampleType == SampleType.Sample;
        public double CalibResponse => CalibCompound?.Area ?? double.NaN;
        /// <summary>
        /// On a Cal sample the factor comes from its own calibration peak: CalibAmount 2 and a peak
        /// area of 4,000,000 give 2 / 4,000,000 * 1,000,000 = 0.5. Other sample types read the
        /// shared factor from Data, and a missing peak gives NaN.
        /// </summary>
        public double CalibResponseFactor => SampleType == SampleType.Cal ? CalibAmount / CalibResponse * 1000000 : Data.CalibResponseFactor;

        /// <summary>
        /// Returns the raw value of an attribute, or with formatted set a display string. Formatted
        /// numbers become null when zero, infinite or NaN, and formatted dates become null when
        /// DateTime.MinValue; unknown keys return null either way.
        /// </summary>
        public object Value(SampleAttribute key, bool formatted = false) {
            switch (key) {
                case SampleAttribute.DataFile:
                    return DataFile;
                case SampleAttribute.DataFileName:
                    return Path.GetFileNameWithoutExtension(DataFile);
                case SampleAttribute.Comment:
                    return Comment;
                case SampleAttribute.SampleName:
                    return !string.IsNullOrWhiteSpace(SampleName) ? SampleName : Path.GetFileNameWithoutExtension(DataFile);
                case SampleAttribute.SampleNumber:
                    return SampleNumber;
                case SampleAttribute.InstrumentName:
                    return InstrumentName;
                case SampleAttribute.MethodName:
                    return Path.GetFileNameWithoutExtension(Method);
                case SampleAttribute.MethodFile:
                    return Method;
                case SampleAttribute.OperatorName:
                    return OperatorName;
                case SampleAttribute.SampleType:
                    return formatted ? SampleType.ToString() : SampleType;
                case SampleAttribute.AnalysisType:
                    return formatted ? AnalysisType.ToString() : AnalysisType;
                case SampleAttribute.Vial:
                    return Vial;
                case SampleAttribute.Multiplier:
                    // Area-like values are shown with no decimals and amount-like values with
                    // four, for example F4 turns 0.5 into 0.5000.
                    return formatted ? Multiplier.IsZeroOrInfOrNaN() ? null : $"{Multiplier:F4}" : (object)Multiplier;
                case SampleAttribute.SampleAmount:
                    return formatted ? SampleAmount.IsZeroOrInfOrNaN() ? null : $"{SampleAmount:F4}" : (object)SampleAmount;
                case SampleAttribute.AcqDateTime:
                    // Acquisition time keeps date and time, while the other dates below are shown
                    // as dates only; Load later parses that text back with DateTime.TryParse.
                    return formatted ? AcqDateTime == DateTime.MinValue ? null : AcqDateTime.ToString(DateTimeExtensions.DateAndTime) : (object)AcqDateTime;
                case SampleAttribute.Reject:
                    return Reject;
                case SampleAttribute.LaboratoryName:
                    return LaboratoryName;
                case SampleAttribute.CustomerName:
                    return CustomerName;
                case SampleAttribute.CustomerOrder:
                    return CustomerOrder;
                case SampleAttribute.ProductionDate:
                    return formatted ? ProductionDate == DateTime.MinValue ? null : ProductionDate.ToString(DateTimeExtensions.DateOnly) : (object)ProductionDate;
                case SampleAttribute.ReportDate:
                    return formatted ? ReportDate == DateTime.MinValue ? null : ReportDate.ToString(DateTimeExtensions.DateOnly) : (object)ReportDate;
                case SampleAttribute.ConditionStart:
                    return formatted ? ConditionStart == DateTime.MinValue ? null : ConditionStart.ToString(DateTimeExtensions.DateOnly) : (object)ConditionStart;
                case SampleAttribute.ConditionEnd:
                    return formatted ? ConditionEnd == DateTime.MinValue ? null : ConditionEnd.ToString(DateTimeExtensions.DateOnly) : (object)ConditionEnd;
                case SampleAttribute.Dimensions:
                    return Dimensions;
                case SampleAttribute.TubeNumber:
                    return TubeNumber;
                case SampleAttribute.PartNumber:
                    return PartNumber;
                case SampleAttribute.RetentionIndexCalibrationValid:
                    return RetentionIndexCalibrationValid;
                case SampleAttribute.SampleReceived:
                    return formatted ? Received == DateTime.MinValue ? null : Received.ToString(DateTimeExtensions.DateOnly) : (object)Received;
                case SampleAttribute.CalibRetentionTime:
                    return formatted ? Compound.FormatCalibRt(CalibRetentionTime) : (object)CalibRetentionTime;
                case SampleAttribute.CalibResponse:
                    return formatted ? CalibResponse.IsZeroOrInfOrNaN() ? null : $"{CalibResponse:F0}" : (object)CalibResponse;
                case SampleAttribute.CalibAmount:
                    return formatted ? CalibAmount.IsZeroOrInfOrNaN() ? null : $"{CalibAmount:F4}" : (object)CalibAmount;
                case SampleAttribute.CalibResponseFactor:
                    return formatted ? CalibResponseFactor.IsZeroOrInfOrNaN() ? null : $"{CalibResponseFactor:F4}" : (object)CalibResponseFactor;
                case SampleAttribute.AreaThreshold:
                    return formatted ? AreaThreshold.IsZeroOrInfOrNaN() ? null : $"{AreaThreshold:F0}" : (object)AreaThreshold;
                case SampleAttribute.TotalArea:
                    return formatted ? TotalArea.IsZeroOrInfOrNaN() ? null : $"{TotalArea:F0}" : (object)TotalArea;
                case SampleAttribute.TotalAmount:
                    return formatted ? TotalAmount.IsZeroOrInfOrNaN() ? null : $"{TotalAmount:F4}" : (object)TotalAmount;
                case SampleAttribute.TotalAreaPeak:
                    return formatted ? TotalAreaPeak.IsZeroOrInfOrNaN() ? null : $"{TotalAreaPeak:F0}" : (object)TotalAreaPeak;
                case SampleAttribute.TotalAmountPeak:
                    return formatted ? TotalAmountPeak.IsZeroOrInfOrNaN() ? null : $"{TotalAmountPeak:F4}" : (object)TotalAmountPeak;
                case SampleAttribute.TotalAreaHump:
                    return formatted ? TotalAreaHump.IsZeroOrInfOrNaN() ? null : $"{TotalAreaHump:F0}" : (object)TotalAreaHump;
                case SampleAttribute.TotalAmountHump:
                    return formatted ? TotalAmountHump.IsZeroOrInfOrNaN() ? null : $"{TotalAmountHump:F4}" : (object)TotalAmountHump;
                case SampleAttribute.TotalAreaDuplicate:
                    return formatted ? TotalAreaDuplicate.IsZeroOrInfOrNaN() ? null : $"{TotalAreaDuplicate:F0}" : (object)TotalAreaDuplicate;
                case SampleAttribute.TotalAmountDuplicate:
                    return formatted ? TotalAmountDuplicate.IsZeroOrInfOrNaN() ? null : $"{TotalAmountDuplicate:F4}" : (object)TotalAmountDuplicate;
                default:
                    return null;
            }
        }

        public double CalibRetentionTime => CalibCompound?.RetentionTime ?? double.NaN;

        /// <summary>
        /// A RiCal sample first uses its own RiCal, and any other type uses Data.RiCal. When that
        /// result is null, a Qc sample tries its own RiCal and other types try Data.RiCal again; if
        /// still null the result is false.
        /// </summary>
        public bool RetentionIndexCalibrationValid => (SampleType == SampleType.RiCal ? RiCal?.Valid : Data.RiCal?.Valid)
                                                      ?? (SampleType == SampleType.Qc ? RiCal?.Valid : Data.RiCal?.Valid) ?? false;


        /// <summary>
        /// Text access used by Save and Load: the getter interpolates the formatted value, so a
        /// null result becomes an empty string.
        /// </summary>
        public string this[SampleAttribute key] {
            get => $"{Value(key, true)}";
            set {
                switch (key) {
                    case SampleAttribute.LaboratoryName:
                        LaboratoryName = value;
                        break;
                    case SampleAttribute.CustomerName:
                        CustomerName = value;
                        break;
                    case SampleAttribute.ProductionDate:
                        // Unparsable or empty date text resets the field to DateTime.MinValue,
                        // which formats back as empty.
                        ProductionDate = DateTime.TryParse(value, out DateTime productionDate) ? productionDate : DateTime.MinValue;
                        break;
                    case SampleAttribute.ReportDate:
                        ReportDate = DateTime.TryParse(value, out DateTime reportDate) ? reportDate : DateTime.MinValue;
                        break;
                    case SampleAttribute.ConditionStart:
                        ConditionStart = DateTime.TryParse(value, out DateTime conditionStart) ? conditionStart : DateTime.MinValue;
                        break;
                    case SampleAttribute.ConditionEnd:
                        ConditionEnd = DateTime.TryParse(value, out DateTime conditionEnd) ? conditionEnd : DateTime.MinValue;
                        break;
                    case SampleAttribute.Dimensions:
                        Dimensions = value;
                        break;
                    case SampleAttribute.TubeNumber:
                        TubeNumber = value;
                        break;
                    case SampleAttribute.PartNumber:
                        PartNumber = value;
                        break;
                    case SampleAttribute.SampleNumber:
                        SampleNumber = value;
                        break;
                    case SampleAttribute.CustomerOrder:
                        CustomerOrder = value;
                        break;
                    case SampleAttribute.Comment:
                        Comment = value;
                        break;
                    case SampleAttribute.SampleAmount:
                        SampleAmount = double.TryParse(value, out double sampleAmount) ? sampleAmount : double.NaN;
                        break;
                    case SampleAttribute.SampleType:
                        // Unlike DefaultSampleData, these enum parses are case-sensitive, and a
                        // failed parse sets the enum's default value rather than keeping the old
                        // one.
                        SampleType = Enum.TryParse(value, out SampleType sampleType) ? sampleType : default;
                        break;
                    case SampleAttribute.AnalysisType:
                        AnalysisType = Enum.TryParse(value, out AnalysisType analysisType) ? analysisType : default;
                        break;
                    case SampleAttribute.Reject:
                        // Only text that bool.TryParse reads as true sets Reject; empty or invalid
                        // text clears it.
                        Reject = bool.TryParse(value, out bool reject) && reject;
                        break;
                    case SampleAttribute.SampleReceived:
                        Received = DateTime.TryParse(value, out DateTime received) ? received : DateTime.MinValue;
                        break;
                    case SampleAttribute.CalibAmount:
                        CalibAmount = double.TryParse(value, out double amount) ? amount : double.NaN;
                        break;
                    case SampleAttribute.Multiplier:
                        Multiplier = double.TryParse(value, out double multiplier) ? multiplier : double.NaN;
                        break;
                    // Derived or read-only attributes are accepted and ignored; CalibResponse and
                    // CalibRetentionTime are saved in StoredAttributes but land here on Load.
                    case SampleAttribute.DataFile:
                    case SampleAttribute.DataFileName:
                    case SampleAttribute.SampleName:
                    case SampleAttribute.CalibResponse:
                    case SampleAttribute.CalibRetentionTime:
                    case SampleAttribute.CalibResponseFactor:
                        break;
                }
                // Reached for every key, including ignored and unlisted ones, so any assignment
                // through the indexer marks the sample modified and dirty.
                Modified = true;
            }
        }

        /// <summary>
        /// Converts the text key with SampleAttributes.GetValue and returns display help for that
        /// attribute; a null key, Undefined or an unlisted attribute returns null.
        /// </summary>
        public static string ToolTip(string sKey) {
            if (sKey == null) return null;
            var key = SampleAttributes.GetValue(sKey);
            switch (key) {
                case SampleAttribute.Comment:
                    return "Sample comment";
                case SampleAttribute.SampleName:
                    return "Sample name";
                case SampleAttribute.SampleAmount:
                    return "Sample amount";
                case SampleAttribute.Undefined:
                    return null;
                case SampleAttribute.DataFile:
                    return "Full data file";
                case SampleAttribute.DataFileName:
                    return "Data file name w/o extension";
                case SampleAttribute.AcqDateTime:
                    return "Acquisition date time";
                case SampleAttribute.Multiplier:
                    return "Multiplier";
                case SampleAttribute.InstrumentName:
                    return "Acquisition instrument name";
                case SampleAttribute.MethodName:
                    return "Acquisition method file name w/o extension";
                case SampleAttribute.MethodFile:
                    return "Acquisition method file";
                case SampleAttribute.OperatorName:
                    return "Acquisition operator name";
                case SampleAttribute.SampleType:
                    return "Sample type";
                case SampleAttribute.Vial:
                    return "Sample vial position";
                case SampleAttribute.RowNumber:
                    return "Row number";
                case SampleAttribute.Reject:
                    return "Rejected sample";
                case SampleAttribute.AnalysisType:
                    return "AnalysisType type";
                case SampleAttribute.LaboratoryName:
                    return "Laboratory name";
                case SampleAttribute.CustomerName:
                    return "Customer name";
                case SampleAttribute.CustomerOrder:
                    return "Customer order number";
                case SampleAttribute.ProductionDate:
                    return "Production date";
                case SampleAttribute.ReportDate:
                    return "Reporting date";
                case SampleAttribute.Dimensions:
                    return "Dimensions";
                case SampleAttribute.TubeNumber:
                    return "Tube number";
                case SampleAttribute.RetentionIndexCalibrationValid:
                    return "Retention index calibration is valid";
                case SampleAttribute.ConditionStart:
                    return "Condition start date";
                case SampleAttribute.ConditionEnd:
                    return "Condition end date";
                case SampleAttribute.PartNumber:
                    return "Part number";
                case SampleAttribute.SampleReceived:
                    return "Sample receive date";
                case SampleAttribute.CalibRetentionTime:
                    return "Calibration retentiontime";
                case SampleAttribute.CalibResponse:
                    return "Calibration response";
                case SampleAttribute.CalibAmount:
                    return "Calibration amount";
                case SampleAttribute.CalibResponseFactor:
                    return "Calibration response factor";
                case SampleAttribute.AreaThreshold:
                    return "Area threshold";
                case SampleAttribute.TotalAreaDuplicate:
                    return "Total area of duplicate sample";
                case SampleAttribute.TotalArea:
                    return "Total area";
                case SampleAttribute.TotalAmount:
                    return "Total amount";
                case SampleAttribute.TotalAreaPeak:
                    return "Total area peaks";
                case SampleAttribute.TotalAmountPeak:
                    return "Total amount peaks";
                case SampleAttribute.TotalAreaHump:
                    return "Total area humps";
                case SampleAttribute.TotalAmountHump:
                    return "Total amount humps";
                case SampleAttribute.TotalAmountDuplicate:
                    return "Total amount of duplicate sample";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Attributes written to and read from the Sample section of Sample.ini. A new array is
        /// built on each access, and its order is the order in which Load assigns values.
        /// </summary>
        private static IEnumerable<SampleAttribute> StoredAttributes => new[] {
            SampleAttribute.Comment,
            SampleAttribute.LaboratoryName,
            SampleAttribute.CustomerName,
            SampleAttribute.CustomerOrder,
            SampleAttribute.ProductionDate,
            SampleAttribute.ReportDate,
            SampleAttribute.Dimensions,
            SampleAttribute.TubeNumber,
            SampleAttribute.ConditionStart,
            SampleAttribute.ConditionEnd,
            SampleAttribute.PartNumber,
            SampleAttribute.SampleAmount,
            SampleAttribute.AnalysisType,
            SampleAttribute.SampleType,
            SampleAttribute.SampleReceived,
            SampleAttribute.CalibResponse,
            SampleAttribute.CalibRetentionTime,
            SampleAttribute.CalibAmount,
            SampleAttribute.Multiplier,
            SampleAttribute.Reject,
            SampleAttribute.SampleNumber
        };

        /// <summary>
        /// Writes only when Modified is set: the attributes as formatted text, then each present
        /// signal, then the compound settings. Clearing Modified at the end keeps a second call
        /// from writing again.
        /// </summary>
        public void Save() {
            if (!Modified) return;
            var config = new Configuration();
            foreach (var attribute in StoredAttributes) {
                config["Sample"][$"{attribute}"].StringValue = this[attribute];
            }

            config.SaveToFile(ConfigFile);

            foreach (var signal in Signals.Values)
                signal?.Save();
            SaveCompounds();
            Modified = false;
        }

        public void SaveCompounds() {
            var config = new Configuration();
            string previousKey = string.Empty;
            // previousKey carries the previous retention time so that equal consecutive times get
            // distinct section keys. LoadCompounds must walk the list in the same order.
            ForEach(c => c.Save(config, ref previousKey));
            config.SaveToFile(ConfigCompoundsFile);
        }

        /// <summary>
        /// Reads back each compound's comment, group and states from Compounds.ini. It walks this
        /// list, so compounds must be in the same order as when saved for the keys to match.
        /// </summary>
        public void LoadCompounds() {
            if (!File.Exists(ConfigCompoundsFile)) return;
            var config = Configuration.LoadFromFile(ConfigCompoundsFile);
            string previousKey = string.Empty;
            foreach (var c in this) {
                // The section key is the retention time to three decimals; times 5.1231 and 5.1234
                // both give 5.123, so the second one reads section "5.123 2".
                var key = $"{c.RetentionTime:0.000}";
                if (string.Equals(key, previousKey)) key += " 2";
                previousKey = key;
                c.Comment = config[key]["CompoundComment"].StringValue;
                c.GroupName = config[key]["GroupName"].StringValue;
                // Review and report states are assigned only when the stored text parses, so a
                // missing entry keeps the compound's current state.
                if (Enum.TryParse(config[key]["ReviewStatus"].StringValue, out ReviewStatus reviewStatus))
                    c.ReviewStatus = reviewStatus;
                if (Enum.TryParse(config[key]["ReportCalculation"].StringValue, out ReportCalculation reportCalculation))
                    c.ReportCalculation = reportCalculation;
            }
        }

        /// <summary>
        /// Looks up the first Field row whose Name equals the field and returns its Value text, or
        /// the default when the row or its value is missing.
        /// </summary>
        private static string GetSampleValue(DataTable table, string field, string defaultValue) {
            var row = table.Select("Name='" + field + "'").FirstOrDefault();
            return row == null || row.IsNull("Value") ? defaultValue : (string) row["Value"];
        }

        private static double GetSampleValue(DataTable table, string field, double defaultValue) {
            var row = table.Select("Name='" + field + "'").FirstOrDefault();
            // The text is parsed with the current culture; text that does not parse falls back to
            // the default, just as a missing row does.
            return row == null || row.IsNull("Value") ? defaultValue : double.TryParse((string)row["Value"], out double x) ? x : defaultValue;
        }

        private static DateTime GetSampleValue(DataTable table, string field, DateTime defaultValue) {
            var row = table.Select("Name='" + field + "'").FirstOrDefault();
            // The text is normalized before parsing: 'T' becomes a space and everything from the
            // first 'Z' is dropped, so an ISO 8601 UTC stamp fits the exact pattern yyyy-MM-dd
            // HH:mm:ss. Anything else gives the default.
            return row == null || row.IsNull("Value") ? defaultValue :
                DateTime.TryParseExact(((string)row["Value"]).Replace('T',' ').Split('Z')[0],"yyyy-MM-dd HH:mm:ss", null, DateTimeStyles.AllowWhiteSpaces, out DateTime date)
                    ? date : defaultValue;
        }

        /// <summary>
        /// Converts an area to an amount with the shared response factor: area 2000, factor 5,
        /// SampleAmount 2 and Multiplier 1 give 2000 / 1000 * 5 / 2 * 1 = 5. A zero, infinite or
        /// NaN factor returns NaN rather than dividing through.
        /// </summary>
        public double CalcAmount(double area) {
            double rf = Data.CalibResponseFactor;
            return rf.IsZeroOrInfOrNaN() ? double.NaN : area / 1000.0 * rf / SampleAmount * Multiplier;
        }

        /// <summary>
        /// Equality and hashing use only DataSourceId, so lists and dictionaries treat samples with
        /// the same id as the same sample.
        /// </summary>
        public override bool Equals(object obj) => obj is Sample other && Equals(other);

        protected bool Equals(Sample other) => DataSourceId == other.DataSourceId;

        public override int GetHashCode() => DataSourceId;

        /// <summary>
        /// The old list is emptied before being replaced by a new filtered list, so code still
        /// holding the old reference sees it empty.
        /// </summary>
        public void UpdateVisibleCompounds(ReportCalculation minimumReportCalculation) {
            VisibleCompounds.Clear();
            VisibleCompounds = this.Where(c => c.ReportCalculation >= minimumReportCalculation).ToList();
        }

        /// <summary>
        /// Detaches a compound from its parent and from this list; the compound must have a parent,
        /// since c.Parent is used without a check.
        /// </summary>
        private void RemoveChild(Compound c) {
            c.Parent.Children.Remove(c);
            Remove(c);
        }
    }
}
