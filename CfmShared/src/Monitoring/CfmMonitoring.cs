using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using CfmShared.Helpers;
using CfmShared.SharedSettings;

namespace CfmShared.Monitoring
{
    /// <summary>
    /// Metrics of the system the Tools page lists: running times of the computer and the
    /// program, and the time since the metrics were reset (kept in CfmMetrics.xml).
    /// </summary>
    public class CfmSystemMetricsCategory : IEnumerable<CfmSystemMetricsElement>
    {
        internal static readonly CfmSettingsFile Persistence = new CfmSettingsFile("CfmMetrics.xml");

        private readonly List<CfmSystemMetricsElement> elements = new List<CfmSystemMetricsElement>
        {
            new CfmSystemMetricsElement("Computer running time", () => TimeSpan.FromMilliseconds(System.Environment.TickCount & int.MaxValue)),
            new CfmSystemMetricsElement("Program running time", () => DateTime.Now - Process.GetCurrentProcess().StartTime),
            new CfmSystemMetricsElement("Time since metrics reset", null) { countsFromReset = true }
        };

        /// <summary>Starts the time since reset again from now.</summary>
        public static void ResetCategory()
        {
            Persistence.Set("ResetTimeUtc", DateTime.UtcNow);
        }

        public IEnumerator<CfmSystemMetricsElement> GetEnumerator()
        {
            return elements.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class CfmSystemMetricsElement
    {
        private Func<TimeSpan> value;
        internal bool countsFromReset;

        internal CfmSystemMetricsElement(string localizedName, Func<TimeSpan> value)
        {
            LocalizedName = localizedName;
            this.value = value;
        }

        public string LocalizedName { get; private set; }

        /// <summary>Reads what the element counts from (for the time since reset, the reset time as stored at each reading).</summary>
        public void RestoreFromPersistence()
        {
            if (!countsFromReset)
                return;
            if (CfmSystemMetricsCategory.Persistence.Get("ResetTimeUtc", DateTime.MinValue) == DateTime.MinValue)
                CfmSystemMetricsCategory.ResetCategory();
            value = () => DateTime.UtcNow - CfmSystemMetricsCategory.Persistence.Get("ResetTimeUtc", DateTime.UtcNow);
        }

        public string GetLocalizedValue()
        {
            if (value == null)
                return string.Empty;
            TimeSpan time = value();
            return string.Format(CultureInfo.CurrentCulture, "{0}d {1:00}:{2:00}:{3:00}", (int)time.TotalDays, time.Hours, time.Minutes, time.Seconds);
        }
    }

    /// <summary>
    /// Performance counters of the program the Tools page lists: memory in use, threads, and
    /// processor time since the category was reset.
    /// </summary>
    public class CfmPerformanceCategory : IEnumerable<CfmPerformanceCounter>
    {
        private static TimeSpan processorTimeAtReset = TimeSpan.Zero;

        private readonly List<CfmPerformanceCounter> counters = new List<CfmPerformanceCounter>
        {
            new CfmPerformanceCounter("Memory in use", p => CfmSpaceConverter.SpaceToString(p.WorkingSet64, false)),
            new CfmPerformanceCounter("Threads", p => p.Threads.Count.ToString(CultureInfo.CurrentCulture)),
            new CfmPerformanceCounter("Processor time", p => (p.TotalProcessorTime - processorTimeAtReset).ToString(@"hh\:mm\:ss"))
        };

        /// <summary>Counts the processor time from now.</summary>
        public static void ResetCategory()
        {
            processorTimeAtReset = Process.GetCurrentProcess().TotalProcessorTime;
        }

        public IEnumerator<CfmPerformanceCounter> GetEnumerator()
        {
            return counters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class CfmPerformanceCounter
    {
        private readonly Func<Process, string> read;
        private Process process;

        internal CfmPerformanceCounter(string localizedName, Func<Process, string> read)
        {
            LocalizedName = localizedName;
            this.read = read;
        }

        public string LocalizedName { get; private set; }

        /// <summary>Attaches the counter to this program's process (readOnly: it is only read).</summary>
        public void CreateInstance(bool readOnly)
        {
            process = Process.GetCurrentProcess();
        }

        public string GetLocalizedValue()
        {
            if (process == null)
                return string.Empty;
            process.Refresh();
            return read(process);
        }
    }
}
