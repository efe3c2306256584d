/*
 * Holds the evaluation setting, a method name and a threshold, for each combination of analysis,
 * sample and signal type. The constructor builds the fixed set of combinations. Saved lines in the
 * pipe-separated form that ToString writes are then applied with LoadFromLines, which only updates
 * entries that already exist. Every lookup matches on the three types alone and returns the shared
 * entry, so a change to a returned entry changes the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EmissionCalculator
{
    public class SignalMethod
    {
        public AnalysisType AnalysisType;
        public SampleType SampleType;
        public SignalType SignalType;
        public string Method;
        /// <summary>
        /// Stays NaN until a saved line supplies a threshold.
        /// </summary>
        public double Threshold = double.NaN;

        public override string ToString()
        {
            return $"{AnalysisType}|{SampleType}|{SignalType}|{Method}|{Threshold}";
        }

        /// <summary>
        /// Enum names match case-insensitively, and fields after the fifth are ignored. Fields are
        /// assigned as parsing proceeds, so a false result can leave this object partly changed,
        /// and a failed threshold parse leaves Threshold at 0. The threshold is written and read
        /// with the current culture.
        /// </summary>
        public bool LoadFromString(string text)
        {
            var items = text.Split('|');
            if (items.Length < 5) return false;
            if (!Enum.TryParse(items[0], true, out AnalysisType)) return false;
            if (!Enum.TryParse(items[1], true, out SampleType)) return false;
            if (!Enum.TryParse(items[2], true, out SignalType)) return false;
            Method = items[3];
            return double.TryParse(items[4], out Threshold);
        }
    }
    
    public class SignalMethods : List<SignalMethod>
    {
        /// <summary>
        /// Builds 14 entries: for each of Voc and Fog, Peak for Blank, Cal, Qc and RiCal, plus
        /// AllPeak, Peak and Hump for Sample. Method starts null and Threshold NaN.
        /// </summary>
        public SignalMethods()
        {
            foreach (var analysisType in new []{ AnalysisType.Voc, AnalysisType.Fog })
            {
                foreach (var sampleType in new[] { SampleType.Blank, SampleType.Cal, SampleType.Qc, SampleType.RiCal })
                {
                    foreach (var signalType in new[] { SignalType.Peak })
                    {
                        Add(new SignalMethod { AnalysisType = analysisType, SampleType = sampleType, SignalType = signalType });
                    }
                }
                foreach (var sampleType in new[] { SampleType.Sample })
                {
                    foreach (var signalType in new[] { SignalType.AllPeak, SignalType.Peak, SignalType.Hump })
                    {
                        Add(new SignalMethod { AnalysisType = analysisType, SampleType = sampleType, SignalType = signalType });
                    }
                }
            }
        }

        /// <summary>
        /// Lines that fail to parse are ignored. When two lines name the same combination, the
        /// later one wins.
        /// </summary>
        public void LoadFromLines(List<string> lines)
        {
            foreach (var line in lines)
            {
                var method = new SignalMethod();
                if (method.LoadFromString(line))
                {
                    var foundMethod = FindMethod(method);
                    // A valid line for a combination not built by the constructor is skipped.
                    if (foundMethod == null) continue;
                    foundMethod.Method = method.Method;
                    foundMethod.Threshold = method.Threshold;
                }
            }
        }

        private SignalMethod FindMethod(SignalMethod method)
        {
            return this.FirstOrDefault(m => m.AnalysisType == method.AnalysisType &&
                                m.SampleType == method.SampleType && m.SignalType == method.SignalType);
        }

        /// <summary>
        /// Builds a line with an empty method and a threshold of 0 only so that LoadFromString
        /// accepts it. For example, "voc", "sample", "hump" becomes "voc|sample|hump||0". It
        /// returns null when any name is not a valid enum value.
        /// </summary>
        public SignalMethod FindMethod(string analysisType, string sampleType, string signalType)
        {
            var method = new SignalMethod();
            if (!method.LoadFromString(analysisType + "|" + sampleType + "|" + signalType + "||0")) return null;
            return FindMethod(method);
        }

        /// <summary>
        /// Takes the analysis and sample type from the sample and pairs them with the given signal
        /// type.
        /// </summary>
        public SignalMethod FindMethod(Sample sample, SignalType signalType)
        {
            return FindMethod(new SignalMethod {AnalysisType = sample.AnalysisType, SampleType = sample.SampleType, SignalType = signalType});
        }
    }
}
