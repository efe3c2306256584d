// Stand-in for the analysis host's library-file classes (LibraryDataSet, MSCalculator, SpectrumUtils),
// written for this project from how src/LibraryManager.cs uses them; see README.md.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Agilent.MassSpectrometry.DataAnalysis
{
  /// <summary>A peak of an integrated chromatogram.</summary>
  public interface IPeak
  {
    int ID { get; }
  }

  /// <summary>
  /// Typed data set of a spectral library file: tables Library, Compound and Spectrum, related by LibraryID
  /// and CompoundID. Its namespace is empty, so GetXml starts with a plain &lt;LibraryDataSet&gt; tag.
  /// </summary>
  public class LibraryDataSet : DataSet
  {
    public LibraryDataTable Library { get; }
    public CompoundDataTable Compound { get; }
    public SpectrumDataTable Spectrum { get; }

    public LibraryDataSet()
      : base("LibraryDataSet")
    {
      Namespace = "";
      Library = new LibraryDataTable();
      Compound = new CompoundDataTable();
      Spectrum = new SpectrumDataTable();
      Tables.AddRange(new DataTable[] { Library, Compound, Spectrum });
      Relations.Add("Library_Compound", Library.Columns["LibraryID"], Compound.Columns["LibraryID"]);
      Relations.Add("Library_Spectrum", Library.Columns["LibraryID"], Spectrum.Columns["LibraryID"]);
      Relations.Add("Compound_Spectrum", Compound.Columns["CompoundID"], Spectrum.Columns["CompoundID"]);
    }

    /// <summary>Base of the three tables: typed rows and columns declared as (name, type) pairs.</summary>
    public abstract class TypedTable<TRow> : DataTable where TRow : DataRow
    {
      protected TypedTable(string name, params object[] columns)
        : base(name)
      {
        for (var i = 0; i < columns.Length; i += 2)
        {
          Columns.Add((string)columns[i], (Type)columns[i + 1]);
        }
      }

      public int Count => Rows.Count;
      public TRow this[int index] => (TRow)Rows[index];
      protected override Type GetRowType() => typeof(TRow);
    }

    public class LibraryDataTable : TypedTable<LibraryRow>
    {
      public LibraryDataTable()
        : base("Library", "LibraryID", typeof(int), "AccurateMass", typeof(bool), "CreationDateTime", typeof(DateTime), "Description", typeof(string),
               "LastEditDateTime", typeof(DateTime), "LibraryName", typeof(string), "Version", typeof(string))
      {
        Columns["LibraryID"].AllowDBNull = false;
      }

      protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LibraryRow(builder);

      public LibraryRow AddLibraryRow(int libraryId, bool accurateMass, DateTime created, string description, DateTime lastEdit, string name, string version)
      {
        var row = (LibraryRow)NewRow();
        row.ItemArray = new object[] { libraryId, accurateMass, created, description, lastEdit, name, version };
        Rows.Add(row);
        return row;
      }
    }

    public class CompoundDataTable : TypedTable<CompoundRow>
    {
      public CompoundDataTable()
        : base("Compound", "LibraryID", typeof(int), "CompoundID", typeof(int), "CompoundName", typeof(string), "CASNumber", typeof(string),
               "Formula", typeof(string), "MonoisotopicMass", typeof(double), "MolecularWeight", typeof(double), "RetentionIndex", typeof(double),
               "Description", typeof(string), "LastEditDateTime", typeof(DateTime), "UserDefined", typeof(string), "AlternateNames", typeof(string),
               "BoilingPoint", typeof(double), "MeltingPoint", typeof(double))
      {
        Columns["LibraryID"].AllowDBNull = false;
        Columns["CompoundID"].AllowDBNull = false;
      }

      protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CompoundRow(builder);
      public CompoundRow NewCompoundRow() => (CompoundRow)NewRow();
      public void AddCompoundRow(CompoundRow row) => Rows.Add(row);
    }

    public class SpectrumDataTable : TypedTable<SpectrumRow>
    {
      public SpectrumDataTable()
        : base("Spectrum", "LibraryID", typeof(int), "CompoundID", typeof(int), "SpectrumID", typeof(int), "SampleID", typeof(string),
               "Origin", typeof(string), "Owner", typeof(string), "ScanType", typeof(string), "InstrumentType", typeof(string),
               "SeparationType", typeof(string), "IonizationType", typeof(string), "UserDefined", typeof(string), "IonPolarity", typeof(string),
               "IonizationEnergy", typeof(double), "AcqRetentionTime", typeof(double), "CollisionEnergy", typeof(double),
               "MzSignature", typeof(string), "MzSignatureBinWidth", typeof(double), "Species", typeof(string), "SelectedMZ", typeof(double),
               "UPlusAValues", typeof(string), "NumberOfPeaks", typeof(int), "MzValues", typeof(string), "AbundanceValues", typeof(string))
      {
        Columns["LibraryID"].AllowDBNull = false;
        Columns["CompoundID"].AllowDBNull = false;
        Columns["SpectrumID"].AllowDBNull = false;
      }

      protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SpectrumRow(builder);
      public SpectrumRow NewSpectrumRow() => (SpectrumRow)NewRow();
      public void AddSpectrumRow(SpectrumRow row) => Rows.Add(row);
    }

    /// <summary>Base of the typed rows: a null column read through a typed property throws, as in a generated data set.</summary>
    public abstract class TypedRow : DataRow
    {
      protected TypedRow(DataRowBuilder builder)
        : base(builder)
      {
      }

      protected T Get<T>(string column)
      {
        if (IsNull(column))
        {
          throw new StrongTypingException($"The value for column '{column}' in table '{Table.TableName}' is DBNull.", null);
        }
        return (T)this[column];
      }

      protected void SetNull(string column) => this[column] = DBNull.Value;
    }

    public class LibraryRow : TypedRow
    {
      internal LibraryRow(DataRowBuilder builder) : base(builder) { }
      public int LibraryID { get => Get<int>("LibraryID"); set => this["LibraryID"] = value; }
      public string LibraryName { get => Get<string>("LibraryName"); set => this["LibraryName"] = value; }
    }

    public class CompoundRow : TypedRow
    {
      internal CompoundRow(DataRowBuilder builder) : base(builder) { }
      public int LibraryID { get => Get<int>("LibraryID"); set => this["LibraryID"] = value; }
      public int CompoundID { get => Get<int>("CompoundID"); set => this["CompoundID"] = value; }
      public LibraryRow LibraryRow { get => (LibraryRow)GetParentRow("Library_Compound"); set => SetParentRow(value, Table.DataSet.Relations["Library_Compound"]); }
      public string CompoundName { get => Get<string>("CompoundName"); set => this["CompoundName"] = value; }
      public string CASNumber { get => Get<string>("CASNumber"); set => this["CASNumber"] = value; }
      public string Formula { get => Get<string>("Formula"); set => this["Formula"] = value; }
      public double MonoisotopicMass { get => Get<double>("MonoisotopicMass"); set => this["MonoisotopicMass"] = value; }
      public double MolecularWeight { get => Get<double>("MolecularWeight"); set => this["MolecularWeight"] = value; }
      public double RetentionIndex { get => Get<double>("RetentionIndex"); set => this["RetentionIndex"] = value; }
      public string Description { get => Get<string>("Description"); set => this["Description"] = value; }
      public DateTime LastEditDateTime { get => Get<DateTime>("LastEditDateTime"); set => this["LastEditDateTime"] = value; }
      public void SetCompoundNameNull() => SetNull("CompoundName");
      public void SetCASNumberNull() => SetNull("CASNumber");
      public void SetFormulaNull() => SetNull("Formula");
      public void SetMonoisotopicMassNull() => SetNull("MonoisotopicMass");
      public void SetMolecularWeightNull() => SetNull("MolecularWeight");
      public void SetRetentionIndexNull() => SetNull("RetentionIndex");
      public void SetUserDefinedNull() => SetNull("UserDefined");
      public void SetAlternateNamesNull() => SetNull("AlternateNames");
      public void SetBoilingPointNull() => SetNull("BoilingPoint");
      public void SetMeltingPointNull() => SetNull("MeltingPoint");
    }

    public class SpectrumRow : TypedRow
    {
      internal SpectrumRow(DataRowBuilder builder) : base(builder) { }
      public int LibraryID { get => Get<int>("LibraryID"); set => this["LibraryID"] = value; }
      public int CompoundID { get => Get<int>("CompoundID"); set => this["CompoundID"] = value; }
      public int SpectrumID { get => Get<int>("SpectrumID"); set => this["SpectrumID"] = value; }
      public CompoundRow CompoundRowParent { get => (CompoundRow)GetParentRow("Compound_Spectrum"); set => SetParentRow(value, Table.DataSet.Relations["Compound_Spectrum"]); }
      public LibraryRow LibraryRow { get => (LibraryRow)GetParentRow("Library_Spectrum"); set => SetParentRow(value, Table.DataSet.Relations["Library_Spectrum"]); }
      public string SampleID { get => Get<string>("SampleID"); set => this["SampleID"] = value; }
      public string Origin { get => Get<string>("Origin"); set => this["Origin"] = value; }
      public string Owner { get => Get<string>("Owner"); set => this["Owner"] = value; }
      public string ScanType { get => Get<string>("ScanType"); set => this["ScanType"] = value; }
      public string InstrumentType { get => Get<string>("InstrumentType"); set => this["InstrumentType"] = value; }
      public string SeparationType { get => Get<string>("SeparationType"); set => this["SeparationType"] = value; }
      public string IonizationType { get => Get<string>("IonizationType"); set => this["IonizationType"] = value; }
      public string UserDefined { get => Get<string>("UserDefined"); set => this["UserDefined"] = value; }
      public string IonPolarity { get => Get<string>("IonPolarity"); set => this["IonPolarity"] = value; }
      public double IonizationEnergy { get => Get<double>("IonizationEnergy"); set => this["IonizationEnergy"] = value; }
      public double AcqRetentionTime { get => Get<double>("AcqRetentionTime"); set => this["AcqRetentionTime"] = value; }
      public string MzValues { get => Get<string>("MzValues"); set => this["MzValues"] = value; }
      public string AbundanceValues { get => Get<string>("AbundanceValues"); set => this["AbundanceValues"] = value; }
      public void SetCollisionEnergyNull() => SetNull("CollisionEnergy");
      public void SetMzSignatureNull() => SetNull("MzSignature");
      public void SetMzSignatureBinWidthNull() => SetNull("MzSignatureBinWidth");
      public void SetSpeciesNull() => SetNull("Species");
      public void SetSelectedMZNull() => SetNull("SelectedMZ");
      public void SetUPlusAValuesNull() => SetNull("UPlusAValues");
    }
  }

  /// <summary>Mass calculations on molecular formulas.</summary>
  public static class MSCalculator
  {
    // Integer (nominal) masses of the most abundant isotope of common elements.
    private static readonly Dictionary<string, int> NominalMasses = new Dictionary<string, int>
    {
      {"H", 1}, {"D", 2}, {"He", 4}, {"Li", 7}, {"B", 11}, {"C", 12}, {"N", 14}, {"O", 16}, {"F", 19}, {"Na", 23}, {"Mg", 24}, {"Al", 27},
      {"Si", 28}, {"P", 31}, {"S", 32}, {"Cl", 35}, {"K", 39}, {"Ca", 40}, {"Ti", 48}, {"Cr", 52}, {"Mn", 55}, {"Fe", 56}, {"Co", 59},
      {"Ni", 58}, {"Cu", 63}, {"Zn", 64}, {"Ge", 74}, {"As", 75}, {"Se", 80}, {"Br", 79}, {"Sn", 120}, {"Sb", 121}, {"I", 127}, {"Hg", 202},
      {"Pb", 208}
    };

    /// <summary>
    /// Nominal monoisotopic mass of a formula such as "C6H14", "C2H3Cl" or "(CH3)3SiOH": the sum of the integer masses of its atoms.
    /// Throws FormatException for an empty formula, an unknown element or unbalanced brackets.
    /// </summary>
    public static int CalculateMonoisotopicNominalMass(string formula)
    {
      if (string.IsNullOrWhiteSpace(formula))
      {
        throw new FormatException("Empty formula");
      }
      var stack = new Stack<int>();
      var sum = 0;
      foreach (Match m in Regex.Matches(formula.Replace(" ", ""), @"\G(?:([A-Z][a-z]?)|(\()|\)|(.))(\d*)"))
      {
        var count = m.Groups[4].Value.Length > 0 ? int.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture) : 1;
        if (m.Groups[3].Success || (m.Groups[2].Success && m.Groups[4].Value.Length > 0))
        {
          throw new FormatException($"Cannot parse formula '{formula}'");
        }
        if (m.Groups[2].Success)
        {
          stack.Push(sum);
          sum = 0;
        }
        else if (m.Groups[1].Success)
        {
          if (!NominalMasses.TryGetValue(m.Groups[1].Value, out var mass))
          {
            throw new FormatException($"Unknown element '{m.Groups[1].Value}' in formula '{formula}'");
          }
          sum += mass * count;
        }
        else
        {
          if (stack.Count == 0)
          {
            throw new FormatException($"Unbalanced brackets in formula '{formula}'");
          }
          sum = stack.Pop() + sum * count;
        }
      }
      if (stack.Count != 0 || sum == 0)
      {
        throw new FormatException($"Cannot parse formula '{formula}'");
      }
      return sum;
    }
  }

  /// <summary>Spectrum helpers for library rows.</summary>
  public static class SpectrumUtils
  {
    /// <summary>Stores the peaks as space-separated invariant numbers in MzValues and AbundanceValues, and their count.</summary>
    public static void SetSpectrumData(LibraryDataSet.SpectrumRow row, double[] mz, double[] abundances)
    {
      if (mz.Length != abundances.Length)
      {
        throw new ArgumentException("m/z and abundance arrays differ in length");
      }
      row.MzValues = string.Join(" ", mz.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
      row.AbundanceValues = string.Join(" ", abundances.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
      row["NumberOfPeaks"] = mz.Length;
    }

    /// <summary>Reads back what SetSpectrumData stored.</summary>
    public static void GetSpectrumData(LibraryDataSet.SpectrumRow row, out double[] mz, out double[] abundances)
    {
      double[] Parse(string column) => row.IsNull(column) ? new double[0]
        : ((string)row[column]).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
      mz = Parse("MzValues");
      abundances = Parse("AbundanceValues");
    }
  }
}
