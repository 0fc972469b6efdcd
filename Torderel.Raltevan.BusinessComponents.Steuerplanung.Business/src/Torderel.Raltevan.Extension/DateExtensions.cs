/*
 * Converts dates to and from yyyymmdd date numbers and adds small date arithmetic helpers.
 * ToDateInt and ToDate undo each other for ordinary dates. MinValue and MaxValue both become null
 * instead of a number.
 */
using System;
using System.Globalization;

namespace Torderel.Raltevan.Extension
{
    /// <summary>
    /// Date helpers; a date number is yyyymmdd (e.g. 20240131).
    /// </summary>
    public static class DateExtensions
    {
        public static int? ToDateInt(this DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return null;
            }
            // Example: 31 January 2024 gives 2024*10000 + 1*100 + 31 = 20240131.
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        /// <summary>
        /// Converts a date number back to a date; null or an invalid number gives null.
        /// </summary>
        public static DateTime? ToDate(this int? dateInt)
        {
            if (dateInt == null)
            {
                return null;
            }
            // D8 pads short numbers with leading zeros so the exact parse rejects them. An
            // impossible day such as 20240230 also fails the parse and gives null.
            return DateTime.TryParseExact(dateInt.Value.ToString("D8", CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date
                : (DateTime?)null;
        }

        public static DateTime LastDayOfMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }

        public static DateTime SubDays(this DateTime date, int days)
        {
            return date.AddDays(-days);
        }

        public static DateTime SubYears(this DateTime date, int years)
        {
            return date.AddYears(-years);
        }
    }
}
