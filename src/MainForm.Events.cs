/*
 * Menu handlers on the main form that run peak integration over the current sample selection,
 * exclude low-area compounds, switch the minimum visible report calculation and open the workflow
 * window. Each integration method filters _selectedSamples by sample type and calls
 * WarningNoSelection with the filtered list. It then integrates each sample's peak signal with the
 * peak method that Data.SignalMethods finds for that sample. After the loop, every integration
 * method calls Addin.GetData once and starts TimerBringToFront, so data is fetched once per batch
 * rather than once per sample.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using MoreLinq;
using SharpConfig;
using TenTec.Windows.iGridLib;

namespace EmissionCalculator
{
    public partial class MainForm : Form
    {
        public void IntegrateReportedPeaksQc()
        {
            // QC and RiCal samples are handled together here; blanks and ordinary samples have
            // their own methods below.
            List<Sample> selected = _selectedSamples.Where(s => s.SampleType == SampleType.Qc || s.SampleType == SampleType.RiCal).ToList();
            WarningNoSelection(selected);
            foreach (Sample sample in selected)
            {
                // The method is looked up per sample, so samples in one batch can be integrated
                // with different peak methods.
                SignalMethod peakMethod = Data.SignalMethods.FindMethod(sample, SignalType.Peak);
                Addin.IntegrateSignalIncludeSpectraSearch(sample, SignalType.Peak, peakMethod, true);
            }
            Addin.GetData();
            TimerBringToFront.Start();
        }

        private void tsmiIntegrateReportedPeaksBlank_Click(object sender, EventArgs e)
        {
            IntegrateReportedPeaksBlank();
        }
        public void IntegrateReportedPeaksBlank()
        {
            List<Sample> selected = _selectedSamples.Where(s => s.SampleType == SampleType.Blank).ToList();
            WarningNoSelection(selected);
            foreach (Sample sample in selected)
            {
                SignalMethod peakMethod = Data.SignalMethods.FindMethod(sample, SignalType.Peak);
                Addin.IntegrateSignalIncludeSpectraSearch(sample, SignalType.Peak, peakMethod, true);
            }
            Addin.GetData();
            TimerBringToFront.Start();
        }

        private void tsmiIntegrateReportedPeaksBlankNoSpectra_Click(object sender, EventArgs e)
        {
            IntegrateReportedPeaksBlankNoSpectra();
        }
        public void IntegrateReportedPeaksBlankNoSpectra()
        {
            List<Sample> selected = _selectedSamples.Where(s => s.SampleType == SampleType.Blank).ToList();
            WarningNoSelection(selected);
            foreach (Sample sample in selected)
            {
                SignalMethod peakMethod = Data.SignalMethods.FindMethod(sample, SignalType.Peak);
                // Unlike the blank variant above, this calls IntegrateSignal and so skips the
                // spectra search step.
                Addin.IntegrateSignal(sample, SignalType.Peak, peakMethod);
            }
            Addin.GetData();
            TimerBringToFront.Start();
        }

        private void tsmiIntegrateReportedPeaksSample_Click(object sender, EventArgs e)
        {
            IntegrateReportedPeaksSample();
        }
        public void IntegrateReportedPeaksSample()
        {
            List<Sample> selected = _selectedSamples.Where(s => s.SampleType == SampleType.Sample).ToList();
            WarningNoSelection(selected);
            foreach (Sample sample in selected)
            {
                SignalMethod peakMethod = Data.SignalMethods.FindMethod(sample, SignalType.Peak);
                Addin.IntegrateSignalIncludeSpectraSearch(sample, SignalType.Peak, peakMethod, true);
            }
            Addin.GetData();
            TimerBringToFront.Start();
        }

        private void tsmiIntegratePeaksDeconvoluteSearch_Click(object sender, EventArgs e)
        {
            IntegratePeaksDeconvoluteSearch();
        }
        public void IntegratePeaksDeconvoluteSearch()
        {
            List<Sample> selected = _selectedSamples.Where(s => s.SampleType == SampleType.Sample).ToList();
            WarningNoSelection(selected);
            foreach (Sample sample in selected)
            {
                SignalMethod peakMethod = Data.SignalMethods.FindMethod(sample, SignalType.Peak);
                // Integration runs first and deconvolution second, and both use the same peak
                // method for the sample.
                Addin.IntegrateSignalIncludeSpectraSearch(sample, SignalType.Peak, peakMethod, true);
                Addin.DeconvoluteCompounds(sample, peakMethod);
            }
            Addin.GetData();
            TimerBringToFront.Start();
        }

        private void tsmiGetData2_Click(object sender, EventArgs e)
        {
            GetData();
        }
        /// <summary>
        /// Public wrapper that only calls Addin.GetData, without starting TimerBringToFront as the
        /// integration methods do.
        /// </summary>
        public void GetData()
        {
            Addin.GetData();
        }

        private void tsmiViewItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            ReportCalculation reportCalc;
            // The menu item's caption is parsed case-insensitively as a ReportCalculation name, so
            // a caption of "exclude" matches Exclude; any caption that does not parse falls back
            // to Exclude.
            if (Enum.TryParse(tsmi.Text, true, out reportCalc))
            {
                MinimumVisibleReportCalculation = reportCalc;
            }
            else
            {
                MinimumVisibleReportCalculation = ReportCalculation.Exclude;
            }

            foreach (ToolStripMenuItem item in tsmiView.DropDownItems)
            {
                // Only the clicked item ends up checked, which makes the View items behave as a
                // single choice.
                item.Checked = tsmi == item;
            }
        }
        private void tsmiExcludeBelowAreaThreshold_Click(object sender, EventArgs e)
        {
            ExcludeBelowAreaThreshold();
        }
        public void ExcludeBelowAreaThreshold()
        {
            var samplesUserSelected = _selectedSamples.Where(s => s.SampleType == SampleType.Sample).ToList();
            WarningNoSelection(samplesUserSelected);
            foreach (Sample sample in samplesUserSelected)
            {
                // The comparison is strict: with an AreaThreshold of 100, a compound with NormArea
                // 99.9 is set to Exclude, while one at exactly 100 keeps its current
                // ReportCalculation.
                sample.Where(c => c.NormArea < sample.AreaThreshold).ForEach(c => c.ReportCalculation = ReportCalculation.Exclude);
                // The sample is flagged as modified even when no compound fell below the
                // threshold.
                sample.Modified = true;
            }
            // The visible compound list is rebuilt first, then the grid is invalidated so it
            // repaints with the new exclusions.
            UpdateVisibleCompounds();
            gridCompound.Invalidate();
        }

        private void tsmiWorkflowDialog_Click(object sender, EventArgs e)
        {
            // The workflow form is created on first use and the same instance is reused on later
            // clicks.
            if (_workflowForm == null)
            {
                _workflowForm = new WorkflowForm();
            }
            // Owner is set again on every click, before the form is shown modelessly over this
            // form.
            _workflowForm.Owner = this;
            _workflowForm.Show(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer, and the base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
