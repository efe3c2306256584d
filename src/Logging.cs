using System;
using System.Collections.Generic;

namespace EmissionCalculator
{
    /// <summary>
    /// The logbook: keeps every entry for the process, so a LoggingControl created later still
    /// shows what was logged before it. Safe to call from any thread.
    /// </summary>
    public static class Logging
    {
        private static readonly object Sync = new object();
        private static readonly List<Entry> Entries = new List<Entry>();

        /// <summary>
        /// Raised on the logging thread after an entry was added.
        /// </summary>
        public static event EventHandler Added;

        public static void Info(string message)
        {
            Add(Severity.Info, message, null);
        }

        public static void Error(string message, string source = null)
        {
            Add(Severity.Error, message, source);
        }

        /// <summary>
        /// A copy of the entries from the given index on.
        /// </summary>
        public static List<Entry> GetEntries(int start)
        {
            lock (Sync)
            {
                return start < Entries.Count ? Entries.GetRange(start, Entries.Count - start) : new List<Entry>();
            }
        }

        private static void Add(Severity level, string message, string source)
        {
            lock (Sync)
            {
                Entries.Add(new Entry(DateTime.Now, level, message, source));
            }
            Added?.Invoke(null, EventArgs.Empty);
        }

        public class Entry
        {
            public readonly DateTime Time;
            public readonly Severity Level;
            public readonly string Message;
            public readonly string Source;

            public Entry(DateTime time, Severity level, string message, string source)
            {
                Time = time;
                Level = level;
                Message = message;
                Source = source;
            }
        }
    }
}
