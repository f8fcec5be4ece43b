using System;
using System.Globalization;

namespace Valrovio.Framework.Helper
{
    /// <summary>
    /// Reads durations written in English, such as "0 Seconds", "30 minutes" or "1 Hour".
    /// </summary>
    public static class TimeSpanHelper
    {
        /// <summary>
        /// Parses "&lt;number&gt; &lt;unit&gt;", the unit being second, minute, hour, day or week,
        /// singular or plural, in any case. Throws FormatException on any other text.
        /// </summary>
        public static TimeSpan TimeSpanFromEnglish(string Text)
        {
            string[] parts = (Text ?? string.Empty).Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double number;
            if (parts.Length != 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                throw new FormatException("Not a duration: " + Text);
            }

            switch (parts[1].ToLowerInvariant().TrimEnd('s'))
            {
                case "second": return TimeSpan.FromSeconds(number);
                case "minute": return TimeSpan.FromMinutes(number);
                case "hour": return TimeSpan.FromHours(number);
                case "day": return TimeSpan.FromDays(number);
                case "week": return TimeSpan.FromDays(number * 7);
                default: throw new FormatException("Not a duration unit: " + parts[1]);
            }
        }
    }
}
