/*
 * Checks TimeSpanHelper.TimeSpanFromEnglish: a number, a space and a unit, singular or plural and
 * in any letter case, gives that length, and any other text throws FormatException.
 */
using System;
using Valrovio.Framework.Helper;
using Xunit;

namespace Valrovio.Tests.Framework
{
    public class TimeSpanHelperTests
    {
        [Theory]
        [InlineData("0 Seconds", 0)]
        [InlineData("30 minutes", 30)]
        [InlineData("15 Minutes", 15)]
        [InlineData("1 Hour", 60)]
        [InlineData("2 days", 2880)]
        [InlineData("1 week", 10080)]
        public void EnglishDurationsGiveTheirLength(string text, double minutes)
        {
            // Lengths are given in minutes: 2 days is 2 × 1440 = 2880, and a week is 7 × 1440 =
            // 10080.
            Assert.Equal(TimeSpan.FromMinutes(minutes), TimeSpanHelper.TimeSpanFromEnglish(text));
        }

        [Theory]
        [InlineData("")]
        [InlineData("30")]
        [InlineData("30 fortnights")]
        [InlineData("half hour")]
        public void OtherTextThrowsFormatException(string text)
        {
            // An empty string, a number with no unit, an unknown unit and a word in place of the
            // number all fail.
            Assert.Throws<FormatException>(() => TimeSpanHelper.TimeSpanFromEnglish(text));
        }
    }
}
