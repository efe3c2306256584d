using System;
using System.Drawing;
using System.Windows.Forms;

namespace EmissionCalculator
{
    /// <summary>
    /// Shows the logbook entries, those logged before the control existed included. New entries
    /// are added on the UI thread, in batches.
    /// </summary>
    public class LoggingControl : UserControl
    {
        private readonly ListView _list;
        private readonly object _sync = new object();
        private int _shown;
        private bool _pending;

        public LoggingControl()
        {
            _list = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false
            };
            _list.Columns.Add("Time", 130);
            _list.Columns.Add("Level", 60);
            _list.Columns.Add("Message", 600);
            _list.Columns.Add("Source", 150);
            Controls.Add(_list);
            Logging.Added += LoggingOnAdded;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ShowNewEntries();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Logging.Added -= LoggingOnAdded;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Schedules one update on the UI thread for any number of entries logged meanwhile; before
        /// the handle exists, OnHandleCreated shows them.
        /// </summary>
        private void LoggingOnAdded(object sender, EventArgs e)
        {
            if (!IsHandleCreated || IsDisposed) return;
            lock (_sync)
            {
                if (_pending) return;
                _pending = true;
            }
            try
            {
                BeginInvoke(new Action(ShowNewEntries));
            }
            catch (InvalidOperationException)
            {
                // The handle went away meanwhile; a new one shows the entries.
                lock (_sync) _pending = false;
            }
        }

        private void ShowNewEntries()
        {
            lock (_sync) _pending = false;
            var entries = Logging.GetEntries(_shown);
            if (entries.Count == 0) return;
            _shown += entries.Count;
            _list.BeginUpdate();
            try
            {
                foreach (var entry in entries)
                {
                    var item = new ListViewItem(new[]
                    {
                        entry.Time.ToString("yyyy-MM-dd HH:mm:ss"),
                        $"{entry.Level}",
                        entry.Message?.NoBreakNoTab() ?? "",
                        entry.Source ?? ""
                    });
                    if (entry.Level >= Severity.Error) item.ForeColor = Color.Red;
                    _list.Items.Add(item);
                }
            }
            finally
            {
                _list.EndUpdate();
            }
            _list.EnsureVisible(_list.Items.Count - 1);
        }
    }
}
