using System;
using System.Collections.Generic;
using System.Linq;

namespace Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper
{
    /// <summary>
    /// Pick-list of the time zones this machine knows, for lookups that show DisplayName and
    /// store StandardName (the value TimeZone.CurrentTimeZone.StandardName gives).
    /// </summary>
    public static class WindowsTimeZones
    {
        public static List<WindowsTimeZone> TimeZones { get; private set; }

        /// <summary>
        /// Builds the list from TimeZoneInfo on the first call; later calls keep it. The local zone
        /// is added when the system list lacks it (Mono leaves out Etc/UTC), as it is the default.
        /// </summary>
        public static void InitializeHardCodedListCached()
        {
            if (TimeZones == null)
            {
                TimeZones = TimeZoneInfo.GetSystemTimeZones().Concat(new[] { TimeZoneInfo.Local })
                    .GroupBy(zone => zone.Id).Select(group => group.First())
                    .OrderBy(zone => zone.BaseUtcOffset).ThenBy(zone => zone.Id)
                    .Select(zone => new WindowsTimeZone(zone)).ToList();
            }
        }
    }

    public class WindowsTimeZone
    {
        public WindowsTimeZone(TimeZoneInfo Zone)
        {
            // The id names the zone everywhere ("Eastern Standard Time" on Windows, "America/New_York"
            // elsewhere), while Mono's DisplayName is only an abbreviation such as "EST".
            DisplayName = string.Format("(UTC{0}{1:hh\\:mm}) {2}", Zone.BaseUtcOffset < TimeSpan.Zero ? "-" : "+", Zone.BaseUtcOffset, Zone.Id);
            StandardName = Zone.StandardName;
        }

        public string DisplayName { get; private set; }

        public string StandardName { get; private set; }
    }
}
