/*
 * Writes compounds and their mass spectra into a library XML file through LibraryDataSet. Append
 * reads any existing file first and adds to it. Replace starts from an empty data set, so it
 * overwrites the file. Both add an extra double column for retention time and pass each compound
 * with a spectrum to AddCompound. Compound and spectrum IDs each continue from the current
 * maximum. The XML is then written with a prepended UTF-8 declaration and a SchemaVersion
 * attribute on the root element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Agilent.MassSpectrometry.DataAnalysis;

namespace EmissionCalculator
{
    public class LibraryManager
    {
        /// <summary>
        /// Name of the extra Compound column that holds retention time. It is added at run time
        /// because the typed data set lacks it.
        /// </summary>
        public static string RetentionTimeColumnName = "RetentionTimeRTL";

        public static void Append(string fileName, List<Compound> compounds)
        {
            // Nothing is written only when every compound lacks a spectrum. Compounds without one
            // among others are skipped singly in AddCompound.
            if (compounds.All(c => c.Spectrum == null || c.Spectrum.Count == 0))
            {
                MessageBox.Show(MainForm.Instance, @"All compounds without spectrum", MainForm.Instance.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var library = new LibraryDataSet();
            var tCompound = library.Compound;
            // The column is added before ReadXml and before any row, so stored retention times
            // have a double column to go into.
            if (!tCompound.Columns.Contains(RetentionTimeColumnName)) { tCompound.Columns.Add(RetentionTimeColumnName, typeof(double)); }

            if (File.Exists(fileName)) { library.ReadXml(fileName); }

            var tLibrary = library.Library;
            // The file's first library row is reused. Otherwise one is created, and all new
            // compounds attach to it.
            var row = tLibrary.Count > 0 ? tLibrary[0] : tLibrary.AddLibraryRow(0, false, DateTime.Now, "", DateTime.Now, "", "");

            // Append stores the measured retention index where there is one.
            foreach (var compound in compounds) { AddCompound(compound, library, row, StoreRetentionIndex.Actual); }

            var xmlLines = library.GetXml().Split(new[] {Environment.NewLine}, StringSplitOptions.None).ToList();
            xmlLines.Insert(0, @"<?xml version=""1.0"" encoding=""utf-8""?>");
            xmlLines[1] = xmlLines[1].Replace("LibraryDataSet", @"LibraryDataSet SchemaVersion=""2""");
            File.WriteAllLines(fileName, xmlLines, Encoding.UTF8);
        }

        public static void Replace(string fileName, List<Compound> compounds)
        {
            if (compounds.All(c => c.Spectrum == null || c.Spectrum.Count == 0))
            {
                MessageBox.Show(MainForm.Instance, @"All compounds without spectrum", MainForm.Instance.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // With no ReadXml here, the saved file holds only these compounds.
            var library = new LibraryDataSet();
            var tCompound = library.Compound;
            if (!tCompound.Columns.Contains(RetentionTimeColumnName)) { tCompound.Columns.Add(RetentionTimeColumnName, typeof(double)); }

            var tLibrary = library.Library;
            var row = tLibrary.Count > 0 ? tLibrary[0] : tLibrary.AddLibraryRow(0, false, DateTime.Now, "", DateTime.Now, "", "");

            // Replace stores the hit's retention index, not the measured one.
            foreach (var compound in compounds) { AddCompound(compound, library, row, StoreRetentionIndex.Expected); }

            var xmlLines = library.GetXml().Split(new[] {Environment.NewLine}, StringSplitOptions.None).ToList();
            xmlLines.Insert(0, @"<?xml version=""1.0"" encoding=""utf-8""?>");
            xmlLines[1] = xmlLines[1].Replace("LibraryDataSet", @"LibraryDataSet SchemaVersion=""2""");
            File.WriteAllLines(fileName, xmlLines, Encoding.UTF8);
        }

        /// <summary>
        /// Adds one compound row and one linked spectrum row to the data set, and does nothing for
        /// a compound without a spectrum. Optional fields are set to null first and then filled
        /// from the hit where the hit has values.
        /// </summary>
        private static void AddCompound(Compound compound, LibraryDataSet libraryDataSet, LibraryDataSet.LibraryRow libraryRow, StoreRetentionIndex storeRi)
        {
            if (compound.Spectrum == null || compound.Spectrum.Count == 0) { return; }

            var tCompound = libraryDataSet.Compound;
            var tSpectrum = libraryDataSet.Spectrum;

            // The next ID is the table maximum plus one: existing IDs 0, 1 and 4 give 5, and an
            // empty table gives 0.
            var compoundId = tCompound.Count < 1 ? 0 : (int) tCompound.Compute(@"Max(CompoundID)", "") + 1;
            var nCompound = tCompound.NewCompoundRow();
            nCompound.LibraryID = libraryRow.LibraryID;
            nCompound.LibraryRow = libraryRow;
            nCompound.CompoundID = compoundId;
            tCompound.AddCompoundRow(nCompound);

            nCompound.SetCompoundNameNull();
            nCompound.SetCASNumberNull();
            nCompound.SetFormulaNull();
            nCompound.SetMonoisotopicMassNull();
            nCompound.SetMolecularWeightNull();
            if (compound.Hit != null)
            {
                if (!string.IsNullOrWhiteSpace(compound.Hit.Name)) { nCompound.CompoundName = compound.Hit.Name; }

                if (!string.IsNullOrWhiteSpace(compound.Hit.Cas)) { nCompound.CASNumber = compound.Hit.Cas; }

                if (!string.IsNullOrWhiteSpace(compound.Hit.Formula))
                {
                    nCompound.Formula = compound.Hit.Formula;
                    // A formula the calculator rejects leaves the monoisotopic mass null rather
                    // than stopping the export.
                    try { nCompound.MonoisotopicMass = (double) MSCalculator.CalculateMonoisotopicNominalMass(nCompound.Formula); }
                    catch (Exception)
                    {
                        // ignored
                    }
                }

                // A NaN molecular weight leaves the null set above.
                if (!double.IsNaN(compound.Hit.MolWeight)) { nCompound.MolecularWeight = compound.Hit.MolWeight; }
            }

            nCompound.Description =
                "Sample:" + compound.Sample.SampleName +
                " Instrument:" + compound.Sample.InstrumentName +
                " File:" + Path.GetFileNameWithoutExtension(compound.Sample.DataFile) +
                " User:" + compound.Sample.OperatorName;
            switch (storeRi)
            {
                case StoreRetentionIndex.Expected:
                    // A hit index that is zero, infinite or NaN is stored as null. The compound's
                    // retention time is stored in every case.
                    if (compound.Hit == null || compound.Hit.RetentionIndex.IsZeroOrInfOrNaN()) { nCompound.SetRetentionIndexNull(); }
                    else { nCompound.RetentionIndex = compound.Hit.RetentionIndex; }

                    nCompound[RetentionTimeColumnName] = compound.RetentionTime;

                    break;
                case StoreRetentionIndex.Actual:
                    // With no measured retention index, the hit's index is used, together with the
                    // compound's own retention time.
                    if (double.IsNaN(compound.RetentionIndex))
                    {
                        // With neither a measured nor a usable hit index, retention index and
                        // retention time are both left empty.
                        if (compound.Hit == null || compound.Hit.RetentionIndex.IsZeroOrInfOrNaN())
                        {
                            nCompound.SetRetentionIndexNull();
                            nCompound[RetentionTimeColumnName] = DBNull.Value;
                        }
                        else
                        {
                            nCompound.RetentionIndex = compound.Hit.RetentionIndex;
                            nCompound[RetentionTimeColumnName] = compound.RetentionTime;
                        }
                    }
                    else
                    {
                        nCompound.RetentionIndex = compound.RetentionIndex;
                        nCompound[RetentionTimeColumnName] = compound.RetentionTime;
                    }

                    break;
            }

            nCompound.SetUserDefinedNull();
            nCompound.SetAlternateNamesNull();
            nCompound.SetBoilingPointNull();
            nCompound.SetMeltingPointNull();
            nCompound.LastEditDateTime = DateTime.Now;

            // Spectrum IDs follow the same max-plus-one rule, counted over the whole Spectrum
            // table.
            var spectrumId = tSpectrum.Count < 1 ? 0 : (int) tSpectrum.Compute(@"Max(SpectrumID)", "") + 1;
            var nSpectrum = tSpectrum.NewSpectrumRow();
            nSpectrum.LibraryID = libraryRow.LibraryID;
            nSpectrum.CompoundID = compoundId;
            nSpectrum.SpectrumID = spectrumId;
            // Linking both parent rows ties the spectrum to its compound and to the library
            // through the data set's relations.
            nSpectrum.CompoundRowParent = nCompound;
            nSpectrum.LibraryRow = libraryRow;
            tSpectrum.AddSpectrumRow(nSpectrum);

            // The spectrum is sorted by m/z in place before its X and Y arrays are read.
            compound.Spectrum.OrderByMz();
            var mZ = compound.Spectrum.Xs;
            var intensities = compound.Spectrum.Ys;

            SpectrumUtils.SetSpectrumData(nSpectrum, mZ, intensities);

            // Sample fields that are null are written as empty strings.
            nSpectrum.SampleID = compound.Sample.SampleName ?? "";
            nSpectrum.Origin = Path.GetFileNameWithoutExtension(compound.Sample.DataFile) ?? "";
            nSpectrum.Owner = compound.Sample.OperatorName ?? "";
            nSpectrum.ScanType = "Scan";
            nSpectrum.InstrumentType = "MS";
            nSpectrum.SeparationType = "GC";
            nSpectrum.IonizationType = "EI";
            nSpectrum.UserDefined = "";
            nSpectrum.IonPolarity = "Positive";

            // Every spectrum is written with the same fixed acquisition settings: GC, EI, positive
            // ions at 70.
            nSpectrum.IonizationEnergy = 70;

            nSpectrum.AcqRetentionTime = compound.RetentionTime;

            nSpectrum.SetCollisionEnergyNull();
            nSpectrum.SetMzSignatureNull();
            nSpectrum.SetMzSignatureBinWidthNull();
            nSpectrum.SetSpeciesNull();
            nSpectrum.SetSelectedMZNull();
            nSpectrum.SetUPlusAValuesNull();
        }

        /// <summary>
        /// Chooses where AddCompound takes the retention index: Expected uses the library hit, and
        /// Actual uses the measured value with the hit as fallback.
        /// </summary>
        private enum StoreRetentionIndex { Expected, Actual }
    }
}
