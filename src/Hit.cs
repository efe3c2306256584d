using System;

namespace EmissionCalculator
{
    /// <summary>
    /// A library or manual identification of a compound. Numbers default to NaN and ItemId to -1,
    /// so a hit the host does not hold is told by its negative ItemId.
    /// </summary>
    public class Hit : ICloneable
    {
        private readonly Compound _compound;

        public int ItemId = -1;
        public string Name;
        public string Cas;
        public string Formula;
        public string Library;
        public double MolWeight = double.NaN;
        public double MatchScore = double.NaN;
        public double RetentionIndex = double.NaN;
        public bool ManualIdentification;

        public Hit(Compound compound)
        {
            _compound = compound;
        }

        /// <summary>
        /// The compound's measured index minus the library index; NaN when either is missing.
        /// </summary>
        public double DeltaRetentionIndex => (_compound?.RetentionIndex ?? double.NaN) - RetentionIndex;

        public string HazardousCplClasses => HazardClasses(Data.HazardsCpl);

        public string HazardousReachClasses => HazardClasses(Data.HazardsReach);

        public string HazardousGadslClasses => HazardClasses(Data.HazardsGadsl);

        /// <summary>
        /// The CLP, REACH and GADSL classes that are not empty, joined with " | "; null when none.
        /// </summary>
        public string HazardousClasses
        {
            get
            {
                var classes = new[] { HazardousCplClasses, HazardousReachClasses, HazardousGadslClasses };
                return string.Join(" | ", Array.FindAll(classes, c => !string.IsNullOrWhiteSpace(c))).NullIfWhiteSpace();
            }
        }

        private string HazardClasses(HazardsCasDictionary hazards)
        {
            if (Cas == null) return null;
            return hazards.TryGetValue(Cas, out var classes) ? classes : null;
        }

        /// <summary>
        /// A shallow copy that keeps the same compound.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Hits are equal when they name the same identification, so a compound's hit (a copy) equals
        /// the entry of its hit list that it was copied from.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is Hit other && ItemId == other.ItemId && Name == other.Name && Cas == other.Cas &&
            Library == other.Library && ManualIdentification == other.ManualIdentification;

        public override int GetHashCode() => ItemId ^ (Name?.GetHashCode() ?? 0);

        public static bool operator ==(Hit a, Hit b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(Hit a, Hit b) => !(a == b);

        /// <summary>
        /// Numbers are boxed doubles (NaN when missing) and texts are strings; keys that are not
        /// the hit's give null.
        /// </summary>
        public object Value(CompoundAttribute key)
        {
            switch (key)
            {
                case CompoundAttribute.HitRetentionIndex:       return RetentionIndex;
                case CompoundAttribute.HitDeltaRetentionIndex:  return DeltaRetentionIndex;
                case CompoundAttribute.HitMatchScore:           return MatchScore;
                case CompoundAttribute.HitMolWeight:            return MolWeight;
                default:                                        return Text(key);
            }
        }

        /// <summary>
        /// Numbers are formatted as in the compound grid, texts are given as they are; keys that
        /// are not the hit's give null.
        /// </summary>
        public string Text(CompoundAttribute key)
        {
            switch (key)
            {
                case CompoundAttribute.HitRetentionIndex:       return Compound.FormatRetentionIndex(RetentionIndex);
                case CompoundAttribute.HitDeltaRetentionIndex:  return Compound.FormatDeltaRetentionIndex(DeltaRetentionIndex);
                case CompoundAttribute.HitMatchScore:           return Compound.FormatMatchScore(MatchScore);
                case CompoundAttribute.HitMolWeight:            return Compound.FormatMolWeight(MolWeight);
                case CompoundAttribute.HitName:                 return Name;
                case CompoundAttribute.HitFormula:              return Formula;
                case CompoundAttribute.HitLibrary:              return Library;
                case CompoundAttribute.HitCas:                  return Cas;
                case CompoundAttribute.HitHazard:               return HazardousClasses;
                case CompoundAttribute.HitHazardCpl:            return HazardousCplClasses;
                case CompoundAttribute.HitHazardReach:          return HazardousReachClasses;
                case CompoundAttribute.HitHazardGadsl:          return HazardousGadslClasses;
                default:                                        return null;
            }
        }
    }
}
