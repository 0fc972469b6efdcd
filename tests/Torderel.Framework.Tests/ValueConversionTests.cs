/*
 * Tests how business values are turned into strings and back. Numbers and dates are formatted and
 * parsed per culture and format string, while with no culture the format is not applied. Enums map
 * through their StringEnumValue attributes, and BigDecimal compares by numeric value while keeping
 * its original text.
 */
using System;
using System.Globalization;
using Torderel.Framework.Dataelements;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>Business value conversion (object and string per culture and format).</summary>
    public class ValueConversionTests
    {
        /// <summary>
        /// Alpha and Beta carry string values; Unmapped has none, so converting it fails.
        /// </summary>
        private enum Kind
        {
            [StringEnumValue("A1")]
            Alpha,

            [StringEnumValue("B2")]
            Beta,

            Unmapped,
        }

        private static readonly CultureInfo German = new CultureInfo("de-DE");

        [Fact]
        public void ValuesRoundTripThroughStringsPerCultureAndFormat()
        {
            string text = DataelementValueTypeConverter.ConvertValueToString(1234.5m, German, "N2", null);
            object back = DataelementValueTypeConverter.ConvertValueFromString(typeof(decimal), text, German, "N2", null);

            // German N2 uses '.' to group thousands and ',' before two decimals; parsing that text
            // with the same culture and format gives 1234.5m back.
            Assert.Equal("1.234,50", text);
            Assert.Equal(1234.5m, back);
            // Without a culture the format is not applied: 1234.5m becomes "1234.5", with neither
            // grouping nor a second decimal.
            Assert.Equal("1234.5", DataelementValueTypeConverter.ConvertValueToString(1234.5m, null, "N2", null));
            Assert.Equal(new DateTime(2024, 3, 9), DataelementValueTypeConverter.ConvertValueFromString(typeof(DateTime), "09.03.2024", German, "dd.MM.yyyy", null));
            // DBNull converts to null rather than to an empty string.
            Assert.Null(DataelementValueTypeConverter.ConvertValueToString(DBNull.Value, German, null, null));
        }

        [Fact]
        public void AContextWithoutGroupSeparatorsStillTakesPlainNumbers()
        {
            var converter = new DataelementValueTypeConverter();
            // Context for int values that disallows group separators.
            var context = new DataelementValueTypeDescriptorContext(typeof(int), null, null) { AllowGroupSeparator = false };

            // Plain "1234" parses, but "1.234" with German grouping is rejected with
            // InvalidCastException instead of being read as 1234.
            Assert.Equal(1234, converter.ConvertFrom(context, German, "1234"));
            Assert.Throws<InvalidCastException>(() => converter.ConvertFrom(context, German, "1.234"));
        }

        [Fact]
        public void EnumsConvertThroughTheirStringValues()
        {
            Assert.Equal("B2", StringEnumConverter.ConvertToString(Kind.Beta));
            Assert.Equal(Kind.Alpha, StringEnumConverter.ConvertFromString<Kind>("A1"));
            // The Try methods return false instead of throwing, both for a member without a string
            // value and for the member name "Alpha", because only "A1" is accepted.
            Assert.False(StringEnumConverter.TryConvertToString(Kind.Unmapped, out _));
            Assert.False(StringEnumConverter.TryConvertFromString<Kind>("Alpha", out _));
        }

        [Fact]
        public void BigDecimalsCompareByValueNotByText()
        {
            // The normalized value drops surrounding spaces, a plus sign, and leading and trailing
            // zeros: " -007.250 " becomes "-7.25" and "+.5" becomes "0.5".
            var a = new BigDecimal(" -007.250 ");
            var b = new BigDecimal("-7.25");
            var c = new BigDecimal("+.5");

            Assert.Equal("-7.25", a.NormalizedBigDecimalValue);
            Assert.Equal("0.5", c.NormalizedBigDecimalValue);
            // Equality goes by the normalized value, yet ToString returns the original text
            // without its surrounding spaces.
            Assert.True(a == b);
            Assert.Equal("-007.250", a.ToString());
            // Ordering is numeric: -7.25 is below 0.5, and 10 is above 9.99 although "10" sorts
            // before "9.99" as text.
            Assert.True(a < c);
            Assert.True(new BigDecimal("10") > new BigDecimal("9.99"));
            // A comma is not accepted as a decimal separator, and non-numeric text makes the
            // constructor throw InvalidCastException.
            Assert.False(BigDecimal.IsValidBigDecimal("1,5"));
            Assert.Throws<InvalidCastException>(() => new BigDecimal("abc"));
        }
    }
}
