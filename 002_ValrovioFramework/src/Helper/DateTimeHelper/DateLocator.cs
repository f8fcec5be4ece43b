using System;
using System.Windows;


namespace Valrovio.Framework.Helper.DateTimeHelper
{
    public static class DateLocator
    {
        /// <summary>
        /// Returns a DateTime for the most recent Day of Week provided as dayofweek looking backwards from the datetimestart date. 
        /// </summary>
        /// <param name="datetostart">DateTime to start evaluating</param>
        /// <param name="dayofweek">DayOfWeek to search for (such as System.DayOfWeek.Friday</param>
        /// <param name="includedayifmatched">Includes the dayofweek if the datetostart.DayOfWeek is the same as the dayofweek parameter</param>
        /// <returns>A DateTime for the matched Date</returns>
        public static DateTime PreviousDateByDayofWeek(DateTime datetostart, DayOfWeek dayofweek, bool includedayifmatched)
        {
            // Starting at 1 skips the start date itself, so a Friday searching for Friday returns
            // the Friday a week earlier.
            int x = includedayifmatched == false ? 1 : 0;

            // Any weekday recurs within 7 days, so the loop returns a match before x passes 7 in
            // either mode.
            for (; x <= 7; ++x)
            {
                if (datetostart.AddDays(x * -1).DayOfWeek == dayofweek)
                {
                    // The time of day is kept from datetostart; only the date moves back.
                    return datetostart.AddDays(x * -1);
                }
            }

            return datetostart.AddDays(x * -1);
        }
    }
}
