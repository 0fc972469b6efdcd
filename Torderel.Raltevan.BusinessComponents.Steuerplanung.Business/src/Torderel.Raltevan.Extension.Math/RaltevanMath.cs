using System;

namespace Torderel.Raltevan.Extension.Math
{
    /// <summary>
    /// Arithmetic on nullable amounts: a null operand counts as 0, but two nulls give null, so an
    /// amount nobody entered stays "no value".
    /// </summary>
    public static class RaltevanMath
    {
        public enum Rundung
        {
            /// <summary>Half away from zero (0.005 gives 0.01).</summary>
            Kaufmaennisch,
            /// <summary>Half to even (banker's rounding).</summary>
            Traditionell,
        }

        public static decimal? Add(decimal? a, decimal? b) => a == null && b == null ? (decimal?)null : a.GetValueOrDefault() + b.GetValueOrDefault();

        public static double? Add(double? a, double? b) => a == null && b == null ? (double?)null : a.GetValueOrDefault() + b.GetValueOrDefault();

        public static int? Add(int? a, int? b) => a == null && b == null ? (int?)null : a.GetValueOrDefault() + b.GetValueOrDefault();

        public static decimal? Subtract(decimal? a, decimal? b) => a == null && b == null ? (decimal?)null : a.GetValueOrDefault() - b.GetValueOrDefault();

        public static double? Subtract(double? a, double? b) => a == null && b == null ? (double?)null : a.GetValueOrDefault() - b.GetValueOrDefault();

        public static int? Subtract(int? a, int? b) => a == null && b == null ? (int?)null : a.GetValueOrDefault() - b.GetValueOrDefault();

        public static decimal? Round(decimal? value, int decimals, Rundung rundung)
        {
            if (value == null)
            {
                return null;
            }
            return System.Math.Round(value.Value, decimals, rundung == Rundung.Kaufmaennisch ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven);
        }

        public static decimal? RoundCommercial(decimal? value, int decimals) => Round(value, decimals, Rundung.Kaufmaennisch);
    }

    /// <summary>
    /// Same rules as RaltevanMath; Divide gives null for a null operand or a zero divisor.
    /// </summary>
    public static class CalcFunctions
    {
        public static int? Add(int? a, int? b) => RaltevanMath.Add(a, b);

        public static decimal? Add(decimal? a, decimal? b) => RaltevanMath.Add(a, b);

        public static int? Subtract(int? a, int? b) => RaltevanMath.Subtract(a, b);

        public static decimal? Subtract(decimal? a, decimal? b) => RaltevanMath.Subtract(a, b);

        public static decimal? Divide(decimal? a, decimal? b) => a == null || b == null || b == 0 ? (decimal?)null : a / b;
    }

    public static class NullableExtensions
    {
        public static decimal? Add(this decimal? a, decimal? b) => RaltevanMath.Add(a, b);

        public static double? Add(this double? a, double? b) => RaltevanMath.Add(a, b);

        public static decimal? Subtract(this decimal? a, decimal? b) => RaltevanMath.Subtract(a, b);

        public static decimal? RoundCommercial(this decimal? value, int decimals) => RaltevanMath.RoundCommercial(value, decimals);

        public static decimal? Round(this decimal? value, int decimals, RaltevanMath.Rundung rundung = RaltevanMath.Rundung.Kaufmaennisch) => RaltevanMath.Round(value, decimals, rundung);

        /// <summary>
        /// A date number (yyyymmdd) as date; null or an invalid number gives null.
        /// </summary>
        public static DateTime? ToDateTime(this int? dateInt) => Torderel.Raltevan.Extension.DateExtensions.ToDate(dateInt);

        public static bool IsNullOrDefault(this double? value) => value == null || value == 0;

        /// <summary>
        /// The value rounded to a whole number if it fits into an int; otherwise false.
        /// </summary>
        public static bool TryConvertToInt32(this decimal? value, out int? result)
        {
            result = null;
            if (value == null)
            {
                return true;
            }
            var rounded = System.Math.Round(value.Value, 0, MidpointRounding.AwayFromZero);
            if (rounded < int.MinValue || rounded > int.MaxValue)
            {
                return false;
            }
            result = (int)rounded;
            return true;
        }

        public static bool TryConvertToFloat(this decimal? value, out float? result)
        {
            result = value == null ? (float?)null : (float)value.Value;
            return true;
        }
    }
}
