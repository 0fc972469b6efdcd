using System;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// BigDecimal is a number format handles Big Decimal Strings
    /// </summary>
	public class BigDecimal : IComparable
    {
        private readonly string bigDecimalValue = string.Empty;
        private readonly string normalizedBigDecimalValue = string.Empty;
        private readonly bool isPositive = true;
        private readonly string digitsBeforePeriod = string.Empty;
        private readonly string digitsBehindPeriod = string.Empty;
        #region Constructor

        /// <summary>
        /// BigDecimal Constructor
        /// </summary>
        /// <param name="bigDecimalValue">Big Decimal Value</param>
        public BigDecimal ( [NotNull] string bigDecimalValue )
        {
            // is string null or empty?
            if ( string.IsNullOrEmpty ( bigDecimalValue ) )
            {
				throw new InvalidCastException ( "Specified string cannot be converted to a BigDecimal" );
            }

            // Surrounding whitespace is accepted and removed before validation. A whitespace-only
            // string becomes empty here and is rejected by IsValidBigDecimal.
            bigDecimalValue = bigDecimalValue.Trim ( );

            // check whether bigDecimalValue is valid
            if ( !IsValidBigDecimal ( bigDecimalValue ) )
            {
                throw new InvalidCastException ( "Specified string cannot be converted to a BigDecimal" );
            }

            // The raw trimmed text is kept as given, including sign and zeros. Equality and
            // ordering use only the parsed parts below.
            this.bigDecimalValue = bigDecimalValue;
            CalculateInfo ( bigDecimalValue, out isPositive, out digitsBeforePeriod, out digitsBehindPeriod );
            // build normalized big decimal string
            if ( string.IsNullOrEmpty ( digitsBehindPeriod ) )
            {
                normalizedBigDecimalValue = digitsBeforePeriod;
            }
            else
            {
                normalizedBigDecimalValue = digitsBeforePeriod + "." + digitsBehindPeriod;
            }
            // The sign is added only for negative values, never for '+'. For example, "+.5"
            // normalizes to "0.5" and "-007.250" to "-7.25".
            if ( !isPositive ) 
            {
                normalizedBigDecimalValue = "-" + normalizedBigDecimalValue;
            }
        }

        #endregion

        #region public Properties

        /// <summary>
        /// Returns current big decimal string
        /// </summary>
        [NotNull]
        public string BigDecimalValue
        {
            get
            {
                return bigDecimalValue;
            }
        }

        /// <summary>
        /// The normalized String
        /// An example when the number is normalize: "-0.0" would normalize to "0"
        /// </summary>
        public string NormalizedBigDecimalValue
        {
            get
            {
                return normalizedBigDecimalValue;
            }
        }

        /// <summary>
        /// True when the bigDecimalValue has a positive sign or no sign at all
        /// </summary>
        public bool IsPositive
        {
            get
            {
                return isPositive;
            }
        }

        /// <summary>
        /// All digits before the comma excluding the comma
        /// </summary>
        public string DigitsBeforePeriod
        {
            get
            {
                return digitsBeforePeriod;
            }
        }

        /// <summary>
        /// All digits behind the comma excluding the comma
        /// </summary>
        public string DigitsBehindPeriod
        {
            get
            {
                return digitsBehindPeriod;
            }
        }

        #endregion

        #region public Methods

        /// <summary>
        /// Check wheter bigDecimalValue is a valid string. The result will be true
        /// if the value could be cast to a BigDecimal.
        /// </summary>
		/// <param name="bigDecimalValue">a big decimal string</param>
		[ContractAnnotation("bigDecimalValue:null => false")]
		public static bool IsValidBigDecimal(string bigDecimalValue)
        {
			if (string.IsNullOrEmpty (bigDecimalValue))
			{
				return false;
			}

            return(RegexDecimal.IsMatch(bigDecimalValue));
        }

        
        public override bool Equals(object obj)
        {
            // Any object that is not a BigDecimal, including null, is unequal. Otherwise equality
            // is numeric, so "1.0" equals "+1".
            BigDecimal b = obj as BigDecimal;

            if (ReferenceEquals(b, null))
            {
                return false;
            }

            return IsEqual(b);
        }
        public override int GetHashCode()
        {
            // NormalizedBigDecimalValue cannot be null (validation at constructor-level)
            return normalizedBigDecimalValue.GetHashCode();
        }
        /// <summary>
        /// Returns the trimmed input, not the normalized form, so "+01.0" prints as "+01.0".
        /// </summary>
        public override string ToString()
        {
            return bigDecimalValue;
        }

        #endregion

        #region IComparable

        /// <summary>
        /// Compares this instance with a specified System.Object and indicates whether this
        /// instance precedes, follows, or appears in the same position in the sort order
        /// as the specified System.Object.
        /// </summary>
        /// <param name="obj">
        /// An object that evaluates to another semantic identifier, or null.
        /// </param>
        /// <returns>
        /// A 32-bit signed integer that indicates the relative order of the comparands.
        /// The return value has the following meanings:
        /// 
        /// Less than zero: This instance precedes obj in the sort order.
        /// Zero: This instance occurs in the same position in the sort order as obj.
        /// Greater than zero: This instance follows obj in the sort order.
        /// </returns>
        public int CompareTo(object obj)
        {
            int returnValue = 0;
            BigDecimal b = obj as BigDecimal;

            if (ReferenceEquals(obj, null))
            {
                return 1;
            }

            // Returns 1, -1 or 0. Zero means numerically equal, not equal raw text.
            if (IsGreater(b))
            {
                returnValue = 1;
            }
            else
            {
                if (IsLess(b))
                {
                    returnValue = -1;
                }
            }

            return returnValue;
        }

        #endregion

        #region Operator Overloadings

        /// <summary>
        /// The left operand must not be null. A null right operand makes the result false through
        /// Equals.
        /// </summary>
        public static bool operator ==([NotNull]BigDecimal bd1, BigDecimal bd2)
        {
            Guard.ArgumentNotNull(bd1, "bd1");
            return bd1.Equals(bd2);
        }
        /// <summary>
        /// Delegates to ==, so the left operand must not be null here either.
        /// </summary>
        public static bool operator !=(BigDecimal bd1, BigDecimal bd2)
        {
            return (!(bd1 == bd2));
        }
        public static bool operator <([NotNull]BigDecimal bd1, BigDecimal bd2)
        {
            Guard.ArgumentNotNull(bd1, "bd1");
            return bd1.CompareTo(bd2) < 0;
        }
        public static bool operator >([NotNull]BigDecimal bd1, BigDecimal bd2)
        {
            Guard.ArgumentNotNull(bd1, "bd1");
            return bd1.CompareTo(bd2) > 0;
        }

        #endregion Operator Overloadings

        #region private Methods

        private bool IsGreater(BigDecimal bigDecimalToCompare)
        {
            CompareInternal(bigDecimalToCompare, out bool isGreater, out bool isLess);
            return isGreater;
        }

        private bool IsEqual(BigDecimal bigDecimalToCompare)
        {
            CompareInternal(bigDecimalToCompare, out bool isGreater, out bool isLess);
            return isGreater == false && isLess == false;
        }

        private bool IsLess(BigDecimal bigDecimalToCompare)
        {
            CompareInternal(bigDecimalToCompare, out bool isGreater, out bool isLess);
            return isLess;
        }

        /// <summary>
        /// Sets exactly one of isGreater and isLess, or neither when the values are numerically
        /// equal. The decision goes sign first, then integer length, then integer digits, then
        /// fraction digits.
        /// </summary>
        private void CompareInternal(BigDecimal bigDecimalToCompare, out bool isGreater, out bool isLess)
        {
            isGreater = false;
            isLess = false;
            // Differing signs decide the order without looking at digits. This relies on zero
            // always being stored as positive.
            if (this.isPositive && !bigDecimalToCompare.IsPositive)
            {
                isGreater = true;
                return;
            }
            if (!this.isPositive && bigDecimalToCompare.IsPositive)
            {
                isLess = true;
                return;
            }

            if (!string.IsNullOrEmpty(this.digitsBeforePeriod) && string.IsNullOrEmpty(bigDecimalToCompare.DigitsBeforePeriod))
            {
                isGreater = this.isPositive;
                isLess = !this.isPositive;
                return;
            }
            if (string.IsNullOrEmpty(this.digitsBeforePeriod) && !string.IsNullOrEmpty(bigDecimalToCompare.DigitsBeforePeriod))
            {
                isLess = this.isPositive;
                isGreater = !this.isPositive;
                return;
            }

            // Comparing lengths of the integer parts is only valid because CalculateInfo stripped
            // leading zeros. For example, "007" is stored as "7", so it is shorter than "12". For
            // two negatives the outcome flips, so -12 is less than -5.
            if (!string.IsNullOrEmpty(this.digitsBeforePeriod) && !string.IsNullOrEmpty(bigDecimalToCompare.DigitsBeforePeriod))
            {
                // number of digits is different
                if (this.digitsBeforePeriod.Length > bigDecimalToCompare.DigitsBeforePeriod.Length)
                {
                    isGreater = this.isPositive;
                    isLess = !this.isPositive;
                    return;
                }
                if (this.digitsBeforePeriod.Length < bigDecimalToCompare.DigitsBeforePeriod.Length)
                {
                    isLess = this.isPositive;
                    isGreater = !this.isPositive;
                    return;
                }


                // loop until digit of current number differs from digit of number to compare
                for (int i = 0; i < this.digitsBeforePeriod.Length; i++)
                {
                    // the digit before period could only contain (0..9)*
                    byte currentDigit = byte.Parse(this.digitsBeforePeriod[i].ToString(CultureInfo.InvariantCulture),
                                                    CultureInfo.InvariantCulture);
                    byte numberToCompareDigit = byte.Parse(bigDecimalToCompare.DigitsBeforePeriod[i].ToString(CultureInfo.InvariantCulture),
                                                           CultureInfo.InvariantCulture);
                    if (currentDigit > numberToCompareDigit)
                    {
                        isGreater = this.isPositive;
                        isLess = !this.isPositive;
                        return;
                    }
                    if (currentDigit < numberToCompareDigit)
                    {
                        isLess = this.isPositive;
                        isGreater = !this.isPositive;
                        return;
                    }
                }
            }

            // we can compare digits behind period.
            // get the max string length of both numbers
            int stringsLength = this.digitsBehindPeriod.Length;
            // The shorter fraction is treated as padded with '0' on the right. For example, "0.5"
            // against "0.45" compares 5 with 4 at the first position and is greater.
            if (bigDecimalToCompare.DigitsBehindPeriod.Length > stringsLength)
            {
                stringsLength = bigDecimalToCompare.DigitsBehindPeriod.Length;
            }

            // create temp values, because we need a fill up with char '0'
            for (int i = 0; i < stringsLength; i++)
            {
                int currentDigit = 0;
                int numberToCompareDigit = 0;

                if (i < this.digitsBehindPeriod.Length)
                {
                    // the digit behind period could only contain (0..9)*
                    currentDigit = byte.Parse(this.digitsBehindPeriod[i].ToString(CultureInfo.InvariantCulture),
                                                    CultureInfo.InvariantCulture);
                }

                if (i < bigDecimalToCompare.DigitsBehindPeriod.Length)
                {
                    // the digit behind period could only contain (0..9)*
                    numberToCompareDigit = byte.Parse(bigDecimalToCompare.DigitsBehindPeriod[i].ToString(CultureInfo.InvariantCulture),
                                                           CultureInfo.InvariantCulture);
                }

                if (currentDigit > numberToCompareDigit)
                {
                    isGreater = this.isPositive;
                    isLess = !this.isPositive;
                    return;
                }
                if (currentDigit < numberToCompareDigit)
                {
                    isLess = this.isPositive;
                    isGreater = !this.isPositive;
                    return;
                }
            }
        }

        /// <summary>
        /// Splits a validated string into sign, integer digits without sign or leading zeros, and
        /// fraction digits without trailing zeros. For example, "-007.250" gives false, "7" and
        /// "25". DigitsBeforePeriod is never left empty.
        /// </summary>
        private static void CalculateInfo(string decimalString, out bool isPositive, out string digitsBeforePeriod, out string digitsBehindPeriod)
        {
            if (!string.IsNullOrEmpty(decimalString))
            {
                // The regex allows '-' only as the first character, so finding it anywhere means
                // the value is negative.
                isPositive = decimalString.IndexOf("-", System.StringComparison.OrdinalIgnoreCase) == -1;

                // catch all digits beyond comma
                if (decimalString.IndexOf(".", StringComparison.OrdinalIgnoreCase) != -1)
                {
                    // The regex allows at most one period, so the split yields exactly two parts.
                    // The first part may be empty or just a sign, as in ".5" or "-.5".
                    string[] tmp = decimalString.Split(new[] { '.' });
                    digitsBeforePeriod = tmp[0];
                    digitsBehindPeriod = tmp[1];
                }
                else
                {
                    digitsBeforePeriod = decimalString;
                    digitsBehindPeriod = string.Empty;
                }

                if (!string.IsNullOrEmpty(digitsBehindPeriod))
                {
                    // remove all next 0 (right side)
                    StringBuilder tmp = new StringBuilder(digitsBehindPeriod);
                    // Trailing zeros of the fraction are dropped, so "1.500" and "1.5" get the
                    // same DigitsBehindPeriod. An all-zero fraction becomes empty.
                    while (tmp.Length > 0 && tmp[tmp.Length - 1] == '0')
                    {
                        tmp.Remove(tmp.Length - 1, 1);
                    }
                    digitsBehindPeriod = tmp.ToString();
                }

                if (!string.IsNullOrEmpty(digitsBeforePeriod))
                {
                    // remove 0 (left side)
                    StringBuilder tmp = new StringBuilder(digitsBeforePeriod);
                    if (tmp[0] == '+' || tmp[0] == '-')
                    {
                        tmp.Remove(0, 1);
                    }
                    // At least one character is kept, so "000" becomes "0". A lone sign, as in
                    // "-.5", leaves an empty string, which is replaced by "0" below.
                    while (tmp.Length > 1 && tmp[0] == '0')
                    {
                        tmp.Remove(0, 1);
                    }
                    digitsBeforePeriod = tmp.ToString();
                }

                if (string.IsNullOrEmpty(digitsBeforePeriod))
                {
                    digitsBeforePeriod = "0";
                }
                // A zero whose fraction was all zeros is forced positive, so "-0" and "-0.000"
                // normalize to "0" and compare equal to "0" instead of losing on the sign check.
                if (digitsBeforePeriod == "0" && string.IsNullOrEmpty(digitsBehindPeriod))
                {
                    // digitsBeforePeriod = 0 and digitsBehindPeriod is null or empty
                    // then it is a positive number
                    isPositive = true;
                }
            }
            else
            {
                // Null or empty input is treated as positive zero.
                isPositive = true;
                digitsBeforePeriod = "0";
                digitsBehindPeriod = string.Empty;
            }
        }

        #endregion

        #region private Fields

        /// <summary>
        /// Accepts an optional '+' or '-' followed by digits, digits with a fraction, or a fraction
        /// with at most one leading digit. Examples are "12", "-3.40", ".5" and "+0.5". It rejects
        /// "1.", exponents, group separators and inner whitespace.
        /// </summary>
        private static readonly Regex RegexDecimal = new Regex("^([+-]{0,1}[0-9]+|[+-]{0,1}[0-9]+\\.[0-9]+|[+-]{0,1}[0-9]{0,1}\\.[0-9]+)$");
        #endregion
    }
}
