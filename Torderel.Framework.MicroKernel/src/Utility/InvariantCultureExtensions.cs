using System;
using System.ComponentModel;
using System.Globalization;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Extensions to help working with invariant culture.
    /// </summary>
    public static class InvariantCultureExtensions
    {
        /// <summary>
        /// Format a string with invariant culture.
        /// </summary>
        /// <param name="message">The string to format containing format items without format provider information.</param>
        /// <param name="args">The variables to insert.</param>
        /// <returns>Returns the given string as an invariant culture string.</returns>
        /// <remarks>
        /// The formatting is done using <see cref="string.Format(IFormatProvider,string,object[])"/> with <see cref="CultureInfo.InvariantCulture"/>.
        /// </remarks>
        [NotNull]
        [StringFormatMethod("message")]
        public static string WithIC([NotNull][Localizable(false)] this string message, [NotNull]params object[] args)
        {
            // Culture-specific format items follow invariant rules whatever the thread culture is,
            // e.g. "{0:N2}" with 1234.5 gives "1,234.50". A null args array throws
            // ArgumentNullException.
            return string.Format( CultureInfo.InvariantCulture, message, args );
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this short value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this ushort value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this int value)
        {
            // Integers get no group separators here, and the negative sign is always '-'.
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this uint value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this long value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this ulong value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this float value)
        {
            // Uses the default "G" format. On .NET Framework the text is not guaranteed to parse
            // back to the same float.
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this double value)
        {
            // As with float, the default "G" on .NET Framework keeps 15 significant digits, so the
            // text may not round-trip.
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this decimal value)
        {
            // Decimal keeps its scale, so 1.50m gives "1.50", not "1.5".
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <param name="format">Format to use.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this DateTime value, [CanBeNull] string format) 
        {
            // A null or empty format uses the invariant "G" pattern, which puts the month before
            // the day.
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

		/// <summary>
		/// Format a value with invariant culture.
		/// </summary>
		/// <param name="value">Value to format.</param>
		/// <param name="format">Format to use.</param>
		/// <returns>Invariant culture formatted value.</returns>
		[NotNull]
		public static string ToStringIC(this TimeSpan value, [CanBeNull] string format)
		{
			// A null or empty format gives the constant "c" form, e.g. one day, two hours and
			// three minutes as "1.02:03:00".
			return value.ToString(format, CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Format a value with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <returns>Invariant culture formatted value.</returns>
        [NotNull]
        public static string ToStringIC(this Guid value)
        {
            // "D" gives 32 hex digits in groups of 8-4-4-4-12 separated by hyphens, without
            // braces.
            return value.ToStringIC( "D" );
        }

        /// <summary>
        /// Format a <see cref="Guid"/> with invariant culture.
        /// </summary>
        /// <param name="value">Value to format.</param>
        /// <param name="format">Format to use. If null "D" will be used.</param>
        /// <returns>Invariant culture formatted Guid.</returns>
        [NotNull]
        public static string ToStringIC(this Guid value, [CanBeNull] string format)
        {
            // Guid formatting ignores the provider. A null or empty format falls back to "D", and
            // an unknown format throws FormatException.
            return value.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
