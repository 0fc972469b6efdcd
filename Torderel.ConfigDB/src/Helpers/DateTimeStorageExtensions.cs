using System;
using System.Globalization;

namespace Torderel.ConfigDB
{
    /// <summary>How points in time are written to and read from the configuration tree.</summary>
    internal static class DateTimeStorageExtensions
    {
        private const string ShortFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>Invariant text of the time; exact keeps ticks and kind ("o" round trip format).</summary>
        public static string DvToStorableString(this DateTime value, bool exact)
        {
            return value.ToString(exact ? "o" : ShortFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>Reads a text written by DvToStorableString.</summary>
        public static DateTime DvToExactDateTime(this string value, bool exact)
        {
            return exact
                ? DateTime.ParseExact(value, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                : DateTime.ParseExact(value, ShortFormat, CultureInfo.InvariantCulture);
        }
    }
}
