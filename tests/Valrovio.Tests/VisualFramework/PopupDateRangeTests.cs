using System;
using Valrovio.VisualFramework.Controls;
using Xunit;

namespace Valrovio.Tests.VisualFramework
{
    public class PopupDateRangeTests
    {
        [Fact]
        public void RangeKeepsWholeDaysAndItsOrder()
        {
            PopupDateRange range = new PopupDateRange { IncludeEndDate = true };
            range.StartDate = new DateTime(2024, 3, 10, 14, 30, 0);
            range.EndDate = new DateTime(2024, 3, 12, 9, 0, 0);
            Assert.Equal(new DateTime(2024, 3, 10), range.StartDate);
            Assert.Equal(new DateTime(2024, 3, 12), range.EndDate);

            // A start after the end moves the end along, and an end before the start moves the start.
            range.StartDate = new DateTime(2024, 3, 15);
            Assert.Equal(new DateTime(2024, 3, 15), range.EndDate);
            range.EndDate = new DateTime(2024, 3, 1);
            Assert.Equal(new DateTime(2024, 3, 1), range.StartDate);
        }

        [Fact]
        public void ExcludedEndDateIsAtLeastTheDayAfterTheStart()
        {
            // Set up as frmOutlookImport's designer does: end first, then the flag, then the start.
            PopupDateRange range = new PopupDateRange();
            range.EndDate = new DateTime(2008, 6, 5);
            range.IncludeEndDate = false;
            range.StartDate = new DateTime(2008, 6, 5);
            Assert.Equal(new DateTime(2008, 6, 6), range.EndDate);

            range.EndDate = new DateTime(2008, 6, 5);
            Assert.Equal(new DateTime(2008, 6, 4), range.StartDate);
        }
    }
}
