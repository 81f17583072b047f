/*
 * Attribute holding day.month dates and ranges. CheckDate tells whether a date's day and month
 * fall in any of them, and the year is ignored.
 */
using System;
using System.Text.RegularExpressions;

namespace Themes.Blue
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple=false)]
    public class HolidayAttribute: Attribute
    {
        public HolidayAttribute(params string[] ranges)
        {
            Ranges=ranges;
        }

        public string[] Ranges {get; private set;}

        /// <summary>
        /// Range strings take the form "dd.mm-dd.mm" (day first, then month) or a single "dd.mm",
        /// and strings of any other form are skipped. Null or empty Ranges gives false.
        /// </summary>
        public bool CheckDate(DateTime date)
        {
            int curMonth=date.Month;
            int curDay=date.Day;
            if (Ranges != null && Ranges.Length > 0) {
                foreach (var range in Ranges) {
                    var match = Regex.Match(range, @"^(\d+)\.(\d+)\-(\d+)\.(\d+)$");
                    Match match2;
                    if (match.Success)
                    {
                        var startDay=int.Parse(match.Groups[1].Value);
                        var endDay=int.Parse(match.Groups[3].Value);
                        var startMonth=int.Parse(match.Groups[2].Value);
                        var endMonth=int.Parse(match.Groups[4].Value);

                        // A range cannot wrap past December, because the end month must not come
                        // before the start month, so a year-end span needs two strings. Inside the
                        // span, the start month matches from startDay on, the end month up to
                        // endDay, and any month between matches fully. For example, "30.04-06.05"
                        // matches 2 May but not 29 April.
                        if (endMonth>=startMonth && curMonth>=startMonth && curMonth<=endMonth) {
                            if (startMonth==endMonth) {
                                if (curDay>=startDay && curDay<=endDay)
                                    return true;
                            } else if (curMonth==startMonth) {
                                if (curDay>=startDay)
                                    return true;
                            } else if (curMonth==endMonth) {
                                if (curDay<=endDay)
                                    return true;
                            } else return true;
                        }
                    } else if ((match2=Regex.Match(range, @"^(\d+)\.(\d+)$")).Success) {
                        // A single day.month matches only that exact day.
                        var day=int.Parse(match2.Groups[1].Value);
                        var month=int.Parse(match2.Groups[2].Value);
                        if (curDay==day && curMonth==month)
                            return true;
                    }
                }
            }
            return false;
        }
    }
}
