/*
 * Holds the in-memory model of the analysed samples. Compound wraps one chromatographic peak with
 * its hit, spectrum and parent/child links. It derives normalized areas, amounts, report names and
 * formatted cell texts from them. Data keeps the shared sample list and lazily built, process-wide
 * caches read from AppSettings: quantitation values, retention-index calibration, signal methods,
 * peak groups and hazard lists. It also runs a Windows Forms timer that calls Save on every
 * sample. Compound reads Data.RiCal and Data.PeakGroups, and its setters set Sample.Modified.
 */
namespace EmissionCalculator {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Agilent.MassSpectrometry.DataAnalysis;

    public class Compound {
        #region Member Variables

        /// <summary>
        /// -1 marks an id that has not been assigned.
        /// </summary>
        public Int32    SourceId = -1;
        public Int32    ItemId = -1;
        public Int32    SpecId = -1;
        public Int32    PeakId = -1;
        public Int32    ChromId = -1;
        /// <summary>
        /// NaN marks a value not yet known. The Format helpers turn NaN into null, so such cells
        /// show empty.
        /// </summary>
        public Double   RetentionTime = Double.NaN;
        public Double   Area = Double.NaN;
        public Double   Width = Double.NaN;
        public Double   Height = Double.NaN;
        public Double   AreaPercent = Double.NaN;
        public Double   SpectrumMatch = Double.NaN;
        public Double   StartX = Double.NaN;
        public Double   StartY = Double.NaN;
        public Double   StartBlY = Double.NaN;
        public Double   EndX = Double.NaN;
        public Double   EndY = Double.NaN;
        public Double   EndBlY = Double.NaN;

        public CompoundSourceType    CompoundSourceType;
        public Int32            Index;          // internal compound index
        public Int32            SubIndex;       // internal compound index for same retention time
        public Int32            ReportIndex;
        public String           Comment;
        /// <summary>
        /// Backing field for ReportCalculation. Every compound starts as Report, and the property
        /// setter spreads changes through the parent/child links.
        /// </summary>
        private ReportCalculation       _reportCalculation = ReportCalculation.Report;
        /// <summary>
        /// New compounds start as GTentative, which Save treats as the default and does not write.
        /// </summary>
        public ReviewStatus  ReviewStatus = ReviewStatus.GTentative;
        public List<Hit>        HitList;
        public Hit              Hit;
        public NxySpectrum      Spectrum;
        public IPeak            MhPeak;
        /// <summary>
        /// A child points to its parent, and the parent lists it in Children. NormArea,
        /// ChildAreaPercent and ReportCalculation rely on both sides agreeing.
        /// </summary>
        public Compound         Parent;
        public List<Compound>   Children;
        public Signal           Signal;
        public Sample           Sample;
        public PeakType         PeakType;
        private String          _groupName;

        #endregion  //Member Variables


        #region constructors

        /// <summary>
        /// Hit gets a back-reference to this compound, and the lists start empty so they can be
        /// used without null checks.
        /// </summary>
        public Compound() {
            HitList = new List<Hit>();
            Hit = new Hit(this);
            Children = new List<Compound>();
        }

        #endregion  //constructors


        #region members

        /// <summary>
        /// NaN until Data.RiCal yields a calibration. After that, the calibration converts this
        /// retention time.
        /// </summary>
        public double RetentionIndex => Data.RiCal?.GetRiFromRt(RetentionTime) ?? Double.NaN;

        /// <summary>
        /// Unknown sorts first at 0 and a Peak sorts by its retention time. A Deconvolute child
        /// sorts just after its parent: parent 5.2 and child 5.21 give 5.2 + 0.00000521. A Hump
        /// sorts after every peak: 5.2 gives 1000005.2. Any other type gets a value near zero. A
        /// Deconvolute compound needs Parent set, because Parent is read without a null check.
        /// </summary>
        public Double SortValue =>
            PeakType switch {
                PeakType. Unknown      => 0.0,
                PeakType. Peak         => RetentionTime,
                PeakType. Deconvolute  => Parent.RetentionTime + RetentionTime / 1000000.0,
                PeakType. Hump         => RetentionTime + 1000000.0,
                _                           => RetentionTime / 1000000.0,
            };

        public bool IsChild => Parent != null;

        /// <summary>
        /// Reference comparison with the parent's final child. It is false for a compound without a
        /// parent.
        /// </summary>
        public bool IsLastChild => Parent?.Children.Last() == this;

        public bool HasChildren => Children.Count > 0;

        /// <summary>
        /// Clears only this compound's own links. Former children keep their Parent reference until
        /// they are reset themselves.
        /// </summary>
        public void ResetRelations() {
            Parent = null;
            Children.Clear();
        }

        /// <summary>
        /// A child's area as a percentage of the area of all its parent's children (a parent's
        /// against its own children). Every child is counted, since Exclude is the lowest
        /// ReportCalculation, so the percentages are relative to all children.
        /// </summary>
        public double ChildAreaPercent =>
            (!(IsChild ? Parent : this).ChildrenArea.IsZeroOrInfOrNaN())
                ? Area / (IsChild ? Parent : this).ChildrenArea * 100
                : Double.NaN;

        /// <summary>
        /// Zero for a compound without children, which makes ChildAreaPercent NaN for it.
        /// </summary>
        public double ChildrenArea {
            get {
                return Children
                    .Where      (c => c.ReportCalculation >= ReportCalculation.Exclude)
                    .Sum        (c => c.Area);
            }
        }

        /// <summary>
        /// NormArea = 
        ///     ParentArea
        ///     * ChildArea / ChildrenSumArea
        /// NormArea of all children will always add up to ParentArea
        /// </summary>
        public double NormArea {
            // A hump's normalized area is its raw area minus the peaks lying inside StartX..EndX,
            // taken from the AllPeak signal when it exists and otherwise from the sample's own
            // non-hump compounds, whatever their ReportCalculation.
            get {
                // Hump example: Area 1000 with peaks inside StartX..EndX summing to 300 gives 700.
                // Sample must be set, since its signals are read.
                if (PeakType == PeakType.Hump){
                    var s = Sample.Signals[SignalType.AllPeak];
                    return s != null
                        ? Area - s.Where(p => p.RetentionTime >= StartX && p.RetentionTime <= EndX).Sum(c => c.Area)
                        : Area - Sample.Where(c => c.ReportCalculation >= ReportCalculation.Exclude && c.PeakType < PeakType.Hump && c.RetentionTime >= StartX && c.RetentionTime <= EndX).Sum(c => c.NormArea);
                }
                // Child example: a parent with Area 100 and children with areas 30 and 20
                // (ChildrenArea 50) gives the children 60 and 40, which add back to 100. A
                // children area below 1e-10 counts as zero and gives NaN.
                if (Parent != null) {
                    // deconvolutions in AllPeaks or NonHump signals
                    return (Parent.ChildrenArea >= 1e-10)
                            ? Parent.Area / Parent.ChildrenArea * Area
                            : Double.NaN;
                }
                // A compound that is neither a hump nor a child keeps its raw area.
                return Area;
            }
        }

        public double NormAreaPercent {
            get {
                // A null Sample makes the lifted comparison false, so the result is NaN, as it is
                // for a total below 1e-10. Example: NormArea 60 against TotalArea 1200 gives 5.
                return Sample?.TotalArea >= 1e-10
                    ? NormArea / Sample.TotalArea * 100
                    : Double.NaN;
            }
        }

        /// <summary>
        /// These helpers return null instead of text for values that should show as an empty cell:
        /// false here, and zero, infinite or NaN numbers in the helpers below.
        /// </summary>
        private static string FormatBool(bool value) {
            return value
                ? "Y"
                : null;
        }

        private static string FormatAmount(double value) {
            return !value.IsZeroOrInfOrNaN()
                ? $"{value:F4}"
                : null;
        }

        private static string FormatMatch(double value) {
            return !value.IsZeroOrInfOrNaN()
                ? $"{value:F0}"
                : null;
        }

        /// <summary>
        /// Zero counts as unset and shows empty.
        /// </summary>
        private static string FormatInt(int value) {
            return value != 0
                ? $"{value}"
                : null;
        }

        // default length 1, extend with length 2 for ReviewStatus
        private static string FormatFirstCapital(object value, int length = 1) {
            return value?.ToString().Left(length);
        }

        /// <summary>
        /// Converts NormArea with the sample's own CalcAmount, so Sample must be set.
        /// </summary>
        public double Amount => Sample.CalcAmount(NormArea);

        /// <summary>
        /// Exclude compounds yield NaN, so they drop out of the reported amount.
        /// </summary>
        public double AmountReport {
            get {
                return ReportCalculation == ReportCalculation.Exclude
                    ? Double.NaN
                    : Amount;
            }
        }
        /// <summary>
        /// As in AmountReport, Exclude compounds yield NaN and are left out.
        /// </summary>
        public double AmountSum {
            get {
                return ReportCalculation == ReportCalculation.Exclude
                    ? Double.NaN
                    : Amount;
            }
        }

        #region Report
        public string ReportName {
            get {
                // create a default name if none yet assigned
                var name = Hit?.Name;
                // Without a hit name the dominant masses stand in, and the mass list is not
                // appended a second time.
                if (string.IsNullOrWhiteSpace(name)) {
                    name = DominantWithDots;
                }
                else {
                    if (AppSettings.Default.DominantMassesAppendToName) {
                        name = $"{name} ({Dominant})";
                    }
                }
                // C-prefixed statuses leave out the group name, and G-prefixed ones prepend it.
                // Tentative and unknown statuses get a leading "?". Unknown statuses use the
                // dominant masses even when a hit name exists. GOnly gives the group name alone,
                // which may be null.
                switch (ReviewStatus) {
                    case ReviewStatus.CUnknown:       return "?"                                                                + DominantWithDots;
                    case ReviewStatus.GUnknown:       return GroupName.AppendIfNotEmpty(" | ")                                  + "?" + DominantWithDots;
                    case ReviewStatus.CTentative:     return "?" + name;
                    case ReviewStatus.GTentative:     return GroupName.AppendIfNotEmpty(" | ")                                  + "?" + name;
                    case ReviewStatus.CApproved:      return name;
                    case ReviewStatus.GApproved:      return GroupName.AppendIfNotEmpty(" | ")                                  +       name;
                    case ReviewStatus.GOnly:          return GroupName;
                    default:                            return string.Empty;
                }
            }
        }
        #region Save

        /// <summary>
        /// previousKey carries the previous compound's key, so two consecutive compounds that round
        /// to the same retention time are told apart by " 2". Only adjacent duplicates are caught,
        /// so the compounds are expected in retention-time order.
        /// </summary>
        public void Save(SharpConfig.Configuration config, ref string previousKey) {
            // Example: 12.3456 min gives the section key "12.346". If the previous compound also
            // gave "12.346", this one is stored under "12.346 2".
            var key = $"{RetentionTime:0.000}";
            if (string.Equals(key,previousKey)) key += " 2";
            previousKey = key;
            // The hit name is written only when the hit's ItemId is negative.
            if (Hit?.Name != null && !string.IsNullOrWhiteSpace(Hit.Name)) {
                if (Hit?.ItemId < 0) config[key]["Name"          ].StringValue = Hit.Name;
            }
            if (      !string.IsNullOrWhiteSpace(Comment)) config[key]["CompoundComment"].StringValue = Comment;
            if (!string.IsNullOrWhiteSpace(_groupName))    config[key]["GroupName"      ].StringValue = _groupName;
            // Only values that differ from the defaults are written: GTentative for the review
            // status, and for ReportCalculation the value CorrelateCompounds gives (Exclude for a
            // peak with children, Report for any other compound).
            if (ReviewStatus               != ReviewStatus.GTentative)
                                         config[key]["ReviewStatus"      ].StringValue = $"{ReviewStatus}";
            if (ReportCalculation          != (IsChild || !HasChildren ? ReportCalculation.Report : ReportCalculation.Exclude))
                                         config[key]["ReportCalculation" ].StringValue = $"{ReportCalculation}";
        }
        #endregion Save
        #endregion Report
        #region ui

        /// <summary>
        /// The key is resolved through CompoundAttributes.GetValue, so unknown names land on
        /// Undefined. Attributes without a case here, such as GroupName, get an empty string.
        /// </summary>
        public static string ToolTip(String sKey) {
            switch (CompoundAttributes.GetValue(sKey)) {
                case CompoundAttribute.ReportCalculation:       return "How the compound appears in the report Exclude|Report|Highlight";
                case CompoundAttribute.RetentionTime:           return "Retention time in minutes";
                case CompoundAttribute.StartX:                  return "Retention time in minutes start peak";
                case CompoundAttribute.EndX:                    return "Retention time in minutes end peak";
                case CompoundAttribute.RetentionIndex:          return "Retention index";
                case CompoundAttribute.Area:                    return "Peak area";
                case CompoundAttribute.ReviewStatus:            return "Review status: Unknown, tentative or approved";
                case CompoundAttribute.ChildrenArea:            return "Sum of all children area";
                case CompoundAttribute.Height:                  return "Peak height";
                case CompoundAttribute.ReportIndex:             return "Index of reported compound";
                case CompoundAttribute.SpectrumMatch:           return "Double click will match selected spectrum with other spectra in same sample (isomers)";
                case CompoundAttribute.Amount:                  return "Amount calculated by RRF and istd amount";
                case CompoundAttribute.CompoundComment:         return "Compound comment";
                case CompoundAttribute.ReportName:              return "Compound name as printed in report";
                case CompoundAttribute.HitRetentionIndex:       return "Retention index hit";
                case CompoundAttribute.HitDeltaRetentionIndex:  return "Delta retention index";
                case CompoundAttribute.HitName:                 return "Name";
                case CompoundAttribute.HitFormula:              return "Chemical formula";
                case CompoundAttribute.HitLibrary:              return "Library";
                case CompoundAttribute.HitMatchScore:           return "Match score";
                case CompoundAttribute.HitCas:                  return "CAS number";
                case CompoundAttribute.SpectrumSize:            return "Number of spectrum peaks";
                case CompoundAttribute.Dominant:                return "List of significant spectrum peaks";
                case CompoundAttribute.DominantWithDots:        return "List of significant spectrum peaks with dots";
                case CompoundAttribute.Undefined:               return "Undefined";
                case CompoundAttribute.ReportHighlight:         return "True if highlighted compound";
                case CompoundAttribute.PeakType:                return "Peak type";
                case CompoundAttribute.SignalType:              return "Signal type";
                case CompoundAttribute.ChildAreaPercent:        return "Area percent of parent";
                case CompoundAttribute.NormArea:                return "Normalized area";
                case CompoundAttribute.NormAreaPercent:         return "Normalized area percent";
                case CompoundAttribute.AmountSum:               return "Amount of Sum compounds";
                case CompoundAttribute.AmountReport:            return "Amount of Report compounds";
                case CompoundAttribute.HitHazard:               return "Hazard combined code";
                case CompoundAttribute.HitHazardCpl:            return "Hazard CPL code";
                case CompoundAttribute.HitHazardReach:          return "Hazard Reach code";
                case CompoundAttribute.HitHazardGadsl:          return "Hazard GADSL code";
                case CompoundAttribute.Width:                   return "Peak width (FWHM)";
                case CompoundAttribute.HitMolWeight:            return "Molecular weight";
                default:                                        return "";
            }
        }

        /// <summary>
        /// Returns raw, boxed values, unlike the indexer's formatted text. Any key not handled here
        /// goes to Hit.Value, giving null when there is no hit.
        /// </summary>
        public object Value(CompoundAttribute key) {
            return key switch {
                CompoundAttribute.SignalType         => Signal.Type,
                CompoundAttribute.ReportCalculation  => ReportCalculation,
                CompoundAttribute.ReviewStatus    => ReviewStatus,
                CompoundAttribute.ReportHighlight    => ReportCalculation == ReportCalculation.Highlight,
                CompoundAttribute.RetentionTime      => RetentionTime,
                CompoundAttribute.StartX             => StartX,
                CompoundAttribute.EndX               => EndX,
                CompoundAttribute.RetentionIndex     => RetentionIndex,
                CompoundAttribute.Area               => Area,
                CompoundAttribute.ChildrenArea       => ChildrenArea,
                CompoundAttribute.Height             => Height,
                CompoundAttribute.Width              => Width,
                CompoundAttribute.SpectrumMatch      => SpectrumMatch,
                CompoundAttribute.Amount             => Amount,
                CompoundAttribute.ReportName         => ReportName,
                CompoundAttribute.GroupName          => GroupName,
                CompoundAttribute.CompoundComment    => Comment,
                CompoundAttribute.SpectrumSize       => SpectrumSize,
                CompoundAttribute.Dominant           => Dominant,
                CompoundAttribute.DominantWithDots   => DominantWithDots,
                CompoundAttribute.PeakType           => PeakType,
                CompoundAttribute.ChildAreaPercent   => ChildAreaPercent,
                CompoundAttribute.NormArea           => NormArea,
                CompoundAttribute.NormAreaPercent    => NormAreaPercent,
                CompoundAttribute.AmountSum          => AmountSum,
                CompoundAttribute.AmountReport       => AmountReport,
                CompoundAttribute.ReportIndex        => ReportIndex,
                _                                       => Hit?.Value(key)
            };
        }
        /// <summary>
        /// Unknown names become Undefined, which the indexer passes on to Hit.Text.
        /// </summary>
        public string Text(String keyName)          {
            var key = CompoundAttributes.GetValue(keyName);
            return this[key];
        }

        public string Text(CompoundAttribute key)   { return this[key]; }
        /// <summary>
        /// The getter formats each value for display and yields null for empty values. The setter
        /// acts only on ReviewStatus, ReportCalculation, CompoundComment and GroupName.
        /// </summary>
        public string this[CompoundAttribute key] {
            get {
                return key switch {
                    CompoundAttribute.SignalType        => FormatFirstCapital(Signal?.Type),
                    CompoundAttribute.ReportCalculation => FormatFirstCapital(ReportCalculation),
                    CompoundAttribute.ReviewStatus      => FormatFirstCapital(ReviewStatus, 2),
                    CompoundAttribute.PeakType          => FormatFirstCapital(PeakType),
                    CompoundAttribute.RetentionTime     => FormatRetentionTime(RetentionTime),
                    CompoundAttribute.StartX            => FormatRetentionTime(StartX),
                    CompoundAttribute.EndX              => FormatRetentionTime(EndX),
                    CompoundAttribute.ReportIndex       => FormatInt(ReportIndex),
                    CompoundAttribute.RetentionIndex    => FormatRetentionIndex(RetentionIndex),
                    CompoundAttribute.Area              => FormatResponse(Area),
                    CompoundAttribute.Height            => FormatResponse(Height),
                    CompoundAttribute.Width             => FormatRetentionTime(Width),
                    CompoundAttribute.SpectrumMatch     => FormatMatch(SpectrumMatch),
                    CompoundAttribute.Amount            => FormatAmount(Amount),
                    CompoundAttribute.ReportHighlight   => FormatBool(ReportCalculation == ReportCalculation.Highlight),
                    CompoundAttribute.CompoundComment   => Comment,
                    CompoundAttribute.ReportName        => ReportName,
                    CompoundAttribute.GroupName         => GroupName,
                    CompoundAttribute.SpectrumSize      => FormatInt(SpectrumSize),
                    CompoundAttribute.Dominant          => Dominant,
                    CompoundAttribute.DominantWithDots  => DominantWithDots,
                    CompoundAttribute.ChildrenArea      => FormatResponse(ChildrenArea),
                    CompoundAttribute.ChildAreaPercent  => FormatAreaPercent(ChildAreaPercent),
                    CompoundAttribute.NormArea          => FormatResponse(NormArea),
                    CompoundAttribute.NormAreaPercent   => FormatAreaPercent(NormAreaPercent),
                    CompoundAttribute.AmountSum         => FormatAmount(AmountSum),
                    CompoundAttribute.AmountReport      => FormatAmount(AmountReport),
                    _ => Hit?.Text(key)
                };
            }
            set {
                switch (key) {
                    // Enum.TryParse writes its out value even when parsing fails. An unparsable
                    // text therefore sets ReviewStatus to the enum's default value, whereas
                    // ReportCalculation keeps its old value.
                    case CompoundAttribute.ReviewStatus         :
                        Enum.TryParse(value, out ReviewStatus);
                        break;
                    case CompoundAttribute.ReportCalculation    :
                        if (Enum.TryParse(value, out ReportCalculation reportCalculation)) ReportCalculation = reportCalculation;
                        break;
                    case CompoundAttribute.CompoundComment      : Comment = value;      break;
                    case CompoundAttribute.GroupName            : GroupName = value;    break;
                }
                // Runs for every key, so Sample must be set before any assignment through the
                // indexer.
                Sample.Modified = true;
            }
        }

        /// <summary>
        /// Zero without a spectrum, which FormatInt then shows as empty.
        /// </summary>
        public int SpectrumSize => Spectrum?.Count ?? 0;

        public String Dominant => Spectrum?.Dominant?.MassListText();

        /// <summary>
        /// A mass list text M becomes ", …, M, …". Without a spectrum only the ellipsis parts
        /// remain.
        /// </summary>
        public String DominantWithDots => ", …, " + Dominant + ", …";

        /// <summary>
        /// Child with the largest Height, or null without children. OrderByDescending is stable, so
        /// on equal heights the earlier child in the list wins.
        /// </summary>
        public Compound DominantChild() {
            return Children.OrderByDescending (c => c.Height).FirstOrDefault();
        }

        /// <summary>
        /// Tests whether c lies in this compound's start-to-end range, start included and end
        /// excluded. With StartX 10.0 and EndX 10.5, 10.0 is inside and 10.5 is not. Any NaN or
        /// infinite bound or retention time, this compound's own included, gives false.
        /// </summary>
        public bool Contains(Compound c) {
            if (c.RetentionTime.IsInfOrNaN() || RetentionTime.IsInfOrNaN() || StartX.IsInfOrNaN() || EndX.IsInfOrNaN()) {
                return false;
            }
            return c.RetentionTime >= StartX && c.RetentionTime < EndX;
        }
        /// <summary>
        /// Text form read back by ParsePeakDescription, e.g. "Hump|12.345". The number is written
        /// in the current culture, which double.TryParse also uses there.
        /// </summary>
        public string PeakDescription =>
            $"{Signal.Type}|{RetentionTime:F3}";

        /// <summary>
        /// Setting any value but Exclude on a child excludes its parent and gives every sibling the
        /// same value. Setting such a value on a parent excludes all of its children, so a parent
        /// and its children are never reported together.
        /// </summary>
        public ReportCalculation ReportCalculation {
            get => _reportCalculation;
            set {
                // Returning on an unchanged value ends the recursion. The sibling loop below
                // reassigns this same compound, which then stops here.
                if (_reportCalculation == value) return;
                _reportCalculation = value;
                // Exclude does not spread to the parent or the children.
                if (ReportCalculation == ReportCalculation.Exclude) return;   // Nothing else to change
                // Trace: a child set to Report while its parent reports first sets the parent to
                // Exclude, which goes no further. Then each sibling is set to Report. The siblings
                // find the parent already excluded and only exclude their own children.
                if (IsChild && Parent.ReportCalculation > ReportCalculation.Exclude) {
                    Parent.ReportCalculation = ReportCalculation.Exclude;
                    Parent.Children.ForEach(c => c.ReportCalculation = value);
                }
                // Runs for parents and children alike, so a reported compound always excludes the
                // compounds below it.
                Children.ForEach(c => c.ReportCalculation = ReportCalculation.Exclude);
            }
        }

        public String GroupName {
            get {
                if (!string.IsNullOrWhiteSpace(_groupName)) {
                    return _groupName;
                }
                // Without an explicit name the group is derived from the spectrum. The first
                // PeakGroup whose masses all appear in the spectrum's integer mass list wins, so
                // group order decides between overlapping groups. Example: group masses 43 and 57
                // match a spectrum holding 41, 43, 57 and 71.
                if (Spectrum == null) return null;
                var masses = Spectrum.MassIntList();
                if (masses.Count==0) return null;
                foreach (var group in Data.PeakGroups) {
                    if (!group.Masses.Any()) continue; //None
                    if (group.Masses.Except(masses).Any()) continue;
                    return group.Name;
                }
                return null;
            }
            set {
                // Only a real change marks the sample modified. A non-blank name set here
                // overrides the derived group.
                if (string.Equals(_groupName, value)) return;
                Sample.Modified = true;
                _groupName = value;
            }
        }
        #endregion ui

        /// <summary>
        /// "Hump|12.345"
        /// </summary>
        /// <param name="text"></param>
        /// <returns>Tuple(Signaltype, RetentionTime) or null on error</returns>
        public static Tuple<SignalType, double> ParsePeakDescription(string text) {
            // Returns null for empty text, a text without exactly one "|", an unknown signal type
            // or an unparsable number.
            if (string.IsNullOrWhiteSpace(text)) {
                return null;
            }
            var values = text.Split('|');
            if (values.Length != 2) return null;
            if (!Enum.TryParse(values[0], out SignalType enumValue)) return null;
            return !double.TryParse(values[1], out double doubleValue)
                ? null
                : new Tuple<SignalType, double>(enumValue, doubleValue);
        }

        /// <summary>
        /// Percentages get two decimals. The other helpers choose their own precision, e.g. three
        /// decimals for retention times.
        /// </summary>
        public static string FormatAreaPercent(double value) {
            return !value.IsZeroOrInfOrNaN()
                ? $"{value:F2}"
                : null;
        }
        public static string FormatRetentionTime(double value) {
            return !value.IsZeroOrInfOrNaN()
                ? $"{value:F3}"
                : null;
        }
        public static string FormatResponse(double value) {
            return !value.IsZeroOrInfOrNaN()
                ? $"{value:F0}"
                : null;
        }

        public static string FormatRetentionIndex(double value) {
            return !value.IsZeroOrInfOrNaN()
                ? $"{value:F0}"
                : null;
        }
        /// <summary>
        /// Unlike the other helpers, zero is shown as "0". Only infinite or NaN values give null.
        /// </summary>
        public static string FormatDeltaRetentionIndex(double value) {
            return !value.IsInfOrNaN()
                ? $"{value:F0}"
                : null;
        }

        public static string FormatMatchScore(double value) {
            return !value.IsZeroOrInfOrNaN()
                ? $"{value:F0}"
                : null;
        }
        public static string FormatMolWeight(double value) {
            return !value.IsZeroOrInfOrNaN()
                ? $"{value:F1}"
                : null;
        }

        public static string FormatCalibRt(double value) {
            return !value.IsZeroOrInfOrNaN()
                ? $"{value:F1}"
                : null;
        }

        #endregion members
    }
    /// <summary>
    /// Process-wide state shared by all samples. The static constructor creates and starts the save
    /// timer the first time the class is touched. A Windows Forms timer ticks through the message
    /// loop of the thread that created it.
    /// </summary>
    public class Data {
        public static List<Sample>      Samples;
        private static PeakGroups       _peakGroups;
        private static DateTime         _lastSaved;
        private static readonly Timer   _timerSave;

        #region constructors
        static Data() {
            Samples = new List<Sample>();
            _timerSave = new Timer { Enabled = true, Interval = 2000 }; // 2 seconds
            _timerSave.Tick += TimerSaveOnTick;
        }
        #endregion constructors

        public static void CorrelateCompounds() {
            Samples.ForEach(s => s.CorrelateCompounds());
        }

        private static Dictionary<AnalysisType,double>   _quantitation;
        public static Dictionary<AnalysisType, double> Quantitation {
            get {
                // Built once on first read and cached. Assigning null makes the next read rebuild
                // it. Every AnalysisType starts at NaN, so types without a setting stay NaN.
                if (_quantitation != null) return _quantitation;
                _quantitation = new Dictionary<AnalysisType, double>();
                foreach (AnalysisType value in Enum.GetValues(typeof (AnalysisType))) {
                    _quantitation[value] = Double.NaN;
                }
                if (AppSettings.Default.Quantitation == null) return _quantitation;
                foreach (var text in AppSettings.Default.Quantitation) {
                    // Each line must be "<type>|<number>", with the type name matched
                    // case-insensitively. Other lines are skipped, and a later line for the same
                    // type overwrites an earlier one.
                    var values = text.Split('|');
                    if (values.Length==2
                        && Enum.TryParse(values[0],true, out AnalysisType enumValue)
                        && double.TryParse(values[1], out double doubleValue)
                        ) {
                        _quantitation[enumValue] = doubleValue;
                    }
                }
                return _quantitation;
            }
            set => _quantitation = value;
        }
        public static double CalibResponseFactor {
            get {
                // Averages the response factors of non-rejected calibration samples, skipping
                // zero, infinite and NaN values: 2.0, NaN and 4.0 give 3.0. When nothing is
                // counted, 0/0 yields NaN.
                var calSamples = Samples
                            .Where(s => s.IsCal && !s.Reject);
                double value = 0;
                var count = 0;
                foreach (var sample in calSamples) {
                    var sampleValue = sample.CalibResponseFactor;
                    if (sampleValue.IsZeroOrInfOrNaN()) continue;
                    count++;
                    value += sampleValue;
                }
                return value / count;
            }
        }

        private static RiCal _riCal;
        public static RiCal RiCal {
            get {
                if (_riCal != null) {
                    return _riCal;
                }
                // The first read builds a calibration for every QC and RI-calibration sample,
                // because RetentionIndexSample only picks samples whose RiCal is already valid.
                // The chosen calibration is exported to CSV and cached. If no sample qualifies,
                // the cache stays null and the next read repeats this work.
                foreach (var sample in Samples.Where(s => s.IsQc || s.IsRiCal)) {
                    sample.RiCal = new RiCal(sample);
                }
                _riCal = RetentionIndexSample?.RiCal;
                _riCal?.ExportCsv();
                return _riCal;
            }
            set => _riCal = value;
        }

        private static SignalMethods _signalMethods;
        public static SignalMethods SignalMethods {
            get {
                if (_signalMethods != null) {
                    return _signalMethods;
                }
                // Loaded once from the SignalMethods setting lines. Assigning null reloads them on
                // the next read.
                _signalMethods = new SignalMethods();
                _signalMethods.LoadFromLines(AppSettings.Default.SignalMethods);
                return _signalMethods;
            }
            set => _signalMethods = value;
        }

        public static PeakGroups PeakGroups {
            // Parsed from settings on first use. Compound.GroupName reads it for every compound
            // without an explicit group.
            get => _peakGroups
                   ?? (_peakGroups = new PeakGroups());
            set => _peakGroups = value;
        }

        /// <summary>
        /// Prefers a non-rejected RI-calibration sample with a valid calibration, and otherwise
        /// takes such a QC sample. Returns null if neither exists. It depends on RiCal having been
        /// assigned to the samples, as the RiCal getter does.
        /// </summary>
        public static Sample RetentionIndexSample =>
            Samples.FirstOrDefault(s => s.IsRiCal && !s.Reject && (s.RiCal?.Valid ?? false))
            ?? Samples.FirstOrDefault(s => s.IsQc && !s.Reject && (s.RiCal?.Valid ?? false));

        private static HazardsCasDictionary _hazardsCpl;
        public static HazardsCasDictionary HazardsCpl {
            // Each hazard list is loaded from its settings files on first read. Only the CPL list
            // gets labels, taken from the Clp settings.
            get => _hazardsCpl
                   ?? (_hazardsCpl = new HazardsCasDictionary(AppSettings.Default.HazardsClpFiles, AppSettings.Default.HazardsClpLabels));
            set => _hazardsCpl = value;
        }
        private static HazardsCasDictionary _hazardsGadsl;
        public static HazardsCasDictionary HazardsGadsl {
            get => _hazardsGadsl
                   ?? (_hazardsGadsl = new HazardsCasDictionary(AppSettings.Default.HazardsGadslFiles, null));
            set => _hazardsGadsl = value;
        }
        private static HazardsCasDictionary _hazardsReach;
        public static HazardsCasDictionary HazardsReach {
            get => _hazardsReach
                   ?? (_hazardsReach = new HazardsCasDictionary(AppSettings.Default.HazardsReachFiles, null));
            set => _hazardsReach = value;
        }

        internal static void SaveModifiedSamples() {
            // The time is recorded before saving, so the timer skips its ticks for two seconds
            // after any save, including direct calls.
            _lastSaved = DateTime.Now;
            Samples.ForEach(s => s.Save());
        }
        private static void TimerSaveOnTick(object sender, EventArgs eventArgs) {
            // Stopping the timer during the save and restarting it in finally keeps it running
            // even if a save throws.
            _timerSave.Stop();
            try {
                if ((DateTime.Now - _lastSaved).TotalSeconds > 2) {
                    SaveModifiedSamples();
                }
            }
            finally {
                _timerSave.Start();
            }
        }

        /// <summary>
        /// Finds another non-rejected sample with the same SampleType, AnalysisType and
        /// SampleNumber, compared case-insensitively. Returns null when none exists or when the
        /// given sample itself is rejected.
        /// </summary>
        public static Sample Duplicate(Sample sample) {
            return Samples.FirstOrDefault (s =>
                !sample.Reject && !s.Reject &&
                s.SampleType == sample.SampleType && s.AnalysisType == sample.AnalysisType && string.Equals(s.SampleNumber, sample.SampleNumber, StringComparison.InvariantCultureIgnoreCase) && !Equals(s, sample)
            );
        }

    }
    public static class DateTimeExtensions {
        /// <summary>
        /// ConsecutiveFormat writes date and time as digits only, so such texts sort
        /// chronologically as strings.
        /// </summary>
        public static string ConsecutiveFormat = "yyyyMMddHHmmss";
        public static string DateOnly = "yyyy-MM-dd";
        public static string DateAndTime = "yyyy-MM-dd HH:mm";
    }
    public static class ObjectXml {
        /// <summary>
        /// Serializes with XmlSerializer through a StreamWriter. With append true, the document is
        /// added after any existing content instead of replacing the file.
        /// </summary>
        public static void WriteToXmlFile<T>(this T objectToWrite, string filePath, bool append = false) where T : new() {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var writer = new System.IO.StreamWriter(filePath, append)) {
                serializer.Serialize(writer, objectToWrite);
            }
        }

        public static T ReadFromXmlFile<T>(string filePath) where T : new() {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            // DTD declarations are ignored and no resolver is set, so external references in the
            // file are not fetched.
            var settings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null };
            using (var reader = new System.IO.StreamReader(filePath))
            using (var xmlReader = System.Xml.XmlReader.Create(reader, settings)) {
                return (T)serializer.Deserialize(xmlReader);
            }
        }
    }
    public class PeakGroup {
        public string Name;
        public List<int> Masses;
        public PeakGroup() {
            Masses = new List<int>();
        }
    }
    public class PeakGroups : List<PeakGroup> {
        /// <summary>
        /// Each "Name|mass,mass,..." line becomes one group. Lines with a blank name are skipped. A
        /// name without masses becomes a group with no masses, which GroupName never matches.
        /// </summary>
        public PeakGroups() {
            var lines = AppSettings.Default.PeakGroupNames;
            if (!lines.Any()) return;
            foreach (var line in lines) {
                var values = line.Split('|');
                if (string.IsNullOrWhiteSpace(values[0])) continue;
                var entry = new PeakGroup();
                Add(entry);
                entry.Name = values[0].Trim();
                if (values.Length < 2) continue;
                var masses = values[1].Split(',');
                foreach (var mass in masses) {
                    if (double.TryParse(mass, out double value)) {
                        // Masses round up from .7: 43.7 + .3 truncates to 44, and 43.6 + .3
                        // truncates to 43.
                        entry.Masses.Add((int)Math.Truncate(value+.3));
                    }
                }
            }

        }
    }
    internal class PropertyOrderAttribute : Attribute {
        public int Order { get; set; }
    }
}
