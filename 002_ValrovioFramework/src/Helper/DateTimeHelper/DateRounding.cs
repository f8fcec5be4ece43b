/*
 * Snaps a DateTime to a multiple of a TimeSpan by integer-dividing tick counts; a zero span throws
 * DivideByZeroException.
 */
using System;
using System.Windows;


namespace Valrovio.Framework.Helper.DateTimeHelper
{
    public static class DateRounding
    {
        public static DateTime Round(DateTime date, TimeSpan span)
        {
            long ticks = (date.Ticks + (span.Ticks / 2) + 1) / span.Ticks;
            return new DateTime(ticks * span.Ticks);
        }

        public static DateTime Floor(DateTime date, TimeSpan span)
        {
            long ticks = (date.Ticks / span.Ticks);
            return new DateTime(ticks * span.Ticks);
        }

        public static DateTime Ceil(DateTime date, TimeSpan span)
        {
            // Adding span minus one tick leaves exact multiples in place: with a span of 10 ticks,
            // 20 stays 20 and 11 becomes 20.
            long ticks = (date.Ticks + (span.Ticks - 1)) / span.Ticks;
            return new DateTime(ticks * span.Ticks);
        }
    }
}
