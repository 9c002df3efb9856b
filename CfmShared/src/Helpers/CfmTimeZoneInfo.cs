// Stand-in for setting the computer's clock and time zone: it lists the system's time zones as
// the real helper does, but setting the date, time or zone is only recorded (and logged). Nothing
// on the machine changes.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NLog;

namespace CfmShared.Helpers
{
    public class CfmTimeZoneInfo
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        public CfmTimeZoneInfo(TimeZoneInfo dotNetTimeZone)
        {
            DotNetTimeZone = dotNetTimeZone;
        }

        public TimeZoneInfo DotNetTimeZone { get; private set; }

        /// <summary>The date and time asked for last (date part of one, time of day of the other), null when none.</summary>
        public static DateTime? RequestedComputerDateTime { get; private set; }

        /// <summary>The zone asked for last, null when none.</summary>
        public static CfmTimeZoneInfo RequestedTimeZone { get; private set; }

        public static ReadOnlyCollection<CfmTimeZoneInfo> GetSystemTimeZones()
        {
            return TimeZoneInfo.GetSystemTimeZones().Select(zone => new CfmTimeZoneInfo(zone)).ToList().AsReadOnly();
        }

        public static void SetComputerDateTime(DateTime date, DateTime time)
        {
            RequestedComputerDateTime = date.Date + time.TimeOfDay;
            log.Info("Computer clock would be set to {0}", RequestedComputerDateTime);
        }

        public void SetTimeZoneInformation()
        {
            RequestedTimeZone = this;
            log.Info("Time zone would be set to {0}", DotNetTimeZone.Id);
        }

        /// <summary>"(UTC+hh:mm) name" as Windows shows zones; Mono's display names are only abbreviations.</summary>
        public override string ToString()
        {
            TimeSpan offset = DotNetTimeZone.BaseUtcOffset;
            return DotNetTimeZone.DisplayName.StartsWith("(UTC") ? DotNetTimeZone.DisplayName
                : string.Format("(UTC{0}{1:hh\\:mm}) {2}", offset < TimeSpan.Zero ? "-" : "+", offset, DotNetTimeZone.Id);
        }
    }
}
