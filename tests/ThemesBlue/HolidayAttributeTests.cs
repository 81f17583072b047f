/*
 * Checks how HolidayAttribute matches dates. A single "dd.MM" day matches only itself, and a
 * "dd.MM-dd.MM" range includes both of its ends. A range that wraps past New Year never matches,
 * and neither does an attribute built with no argument. The Holidays enum fields carry attributes
 * that are read back through reflection.
 */
using System;
using Themes.Blue;
using Xunit;

namespace MedStaff.Tests.ThemesBlue
{
    public class HolidayAttributeTests
    {
        /// <summary>
        /// Fixes the year to 2024, a leap year, so Day(2, 29) is a real date just past the end of
        /// the 20.02-28.02 range.
        /// </summary>
        private static DateTime Day(int month, int day)
        {
            return new DateTime(2024, month, day);
        }

        [Fact]
        public void DaysAndRangesMatchWithTheirBoundsAndNothingOutside()
        {
            var single = new HolidayAttribute("01.04");
            Assert.True(single.CheckDate(Day(4, 1)));
            Assert.False(single.CheckDate(Day(4, 2)));

            var inMonth = new HolidayAttribute("20.02-28.02");
            Assert.True(inMonth.CheckDate(Day(2, 20)));
            Assert.True(inMonth.CheckDate(Day(2, 28)));
            Assert.False(inMonth.CheckDate(Day(2, 19)));
            Assert.False(inMonth.CheckDate(Day(2, 29)));

            var acrossMonths = new HolidayAttribute("25.01-05.03");
            Assert.True(acrossMonths.CheckDate(Day(1, 25)));
            Assert.True(acrossMonths.CheckDate(Day(2, 1)));
            Assert.True(acrossMonths.CheckDate(Day(3, 5)));
            Assert.False(acrossMonths.CheckDate(Day(1, 24)));
            Assert.False(acrossMonths.CheckDate(Day(3, 6)));
            Assert.False(acrossMonths.CheckDate(Day(7, 1)));

            // A range that runs over New Year never matches: it has to be split in two.
            Assert.False(new HolidayAttribute("25.12-14.01").CheckDate(Day(12, 30)));
            Assert.False(new HolidayAttribute().CheckDate(Day(1, 1)));
        }

        [Fact]
        public void HolidaysCarryTheirOwnRanges()
        {
            // This one attribute matches both 30 December and 10 January, although a single range
            // that wraps the year never matches.
            HolidayAttribute newYear = Attribute(Holidays.NewYear);
            Assert.True(newYear.CheckDate(Day(12, 30)));
            Assert.True(newYear.CheckDate(Day(1, 10)));
            Assert.False(newYear.CheckDate(Day(1, 15)));
            Assert.True(Attribute(Holidays.VictoryDay).CheckDate(Day(5, 9)));
            Assert.False(Attribute(Holidays.LaborDay).CheckDate(Day(5, 9)));
            // None is the only member checked for having no HolidayAttribute.
            Assert.Empty(typeof(Holidays).GetField("None").GetCustomAttributes(typeof(HolidayAttribute), false));
        }

        private static HolidayAttribute Attribute(Holidays holiday)
        {
            // Finds the enum member's field by name and casts the first attribute found; a member
            // without one makes the [0] index throw.
            return (HolidayAttribute)typeof(Holidays).GetField(holiday.ToString()).GetCustomAttributes(typeof(HolidayAttribute), false)[0];
        }
    }
}
