using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Extenders;

// ReSharper disable CheckNamespace
namespace Torderel.Framework.Dataelements
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Represents the built-in type converter for converting AutoPoint- and general Datatypes,
    /// based on <see cref="IDataelement"/>-Objects and .NET-types into another representation
    /// using the ITypeDescriptorContext-, CultureInfo-, PropertyDescriptor- and Attribute-Data as context.
    /// </summary>
    public class DataelementValueTypeConverter : TypeConverter
    {
        /// <summary>
        /// Stores the FormatString 'yyyy'
        /// </summary>
        private const string DefaultYearFormatPattern = "yyyy";

        /// <summary>
        /// Stores the FormatString '2000'
        /// </summary>
        private const string DefaultYear = "2000";

        /// <summary>
        /// Stores the DecimalSeparator '.' (dot) which is fixed / can't be changed 
        /// </summary>
        /// <remarks>We use a 'const string' to save different casts/conversions </remarks>
        private const string DecimalSeparator = ".";

        /// <summary>
        /// Stores a boolean '1' (used for numeric boolean representations)
        /// </summary>
        /// <remarks>We use a 'const string' to save different casts/conversions </remarks>
        private const string BooleanNumericTrue = "1";

        /// <summary>
        /// Stores a boolean '0' (used for numeric boolean representations)
        /// </summary>
        /// <remarks>We use a 'const string' to save different casts/conversions </remarks>
        private const string BooleanNumericFalse = "0";

        /// <summary>
        /// Stores a boolean '1' (used for numeric boolean representations)
        /// </summary>
        /// <remarks>We use a 'const char' to save different casts/conversions </remarks>
        private const char BooleanNumericTrueChar = '1';

        /// <summary>
        /// Stores a boolean '0' (used for numeric boolean representations)
        /// </summary>
        /// <remarks>We use a 'const char' to save different casts/conversions </remarks>
        private const char BooleanNumericFalseChar = '0';

        /// <summary>
        /// Stores a boolean '1' (used for numeric boolean representations)
        /// </summary>
        /// <remarks>We use a 'const int' to save different casts/conversions </remarks>
        private const int BooleanNumericTrueInt = 1;

        /// <summary>
        /// Stores a boolean '0' (used for numeric boolean representations)
        /// </summary>
        /// <remarks>We use a 'const int' to save different casts/conversions </remarks>
        private const int BooleanNumericFalseInt = 0;

        /// <summary>
        /// Stores a boolean 'J' (used for alphabetic boolean representations)
        /// </summary>
        /// <remarks>We use a 'const string' to save different casts/conversions </remarks>
        private const string BooleanAlphabeticTrue = "J";

        /// <summary>
        /// Stores a boolean 'N' (used for alphabetic boolean representations)
        /// </summary>
        /// <remarks>We use a 'const string' to save different casts/conversions </remarks>
        private const string BooleanAlphabeticFalse = "N";

        /// <summary>
        /// Stores a boolean 'J' (used for alphabetic boolean representations)
        /// </summary>
        /// <remarks>We use a 'const char' to save different casts/conversions </remarks>
        private const char BooleanAlphabeticTrueChar = 'J';

        /// <summary>
        /// Stores a boolean 'N' (used for alphabetic boolean representations)
        /// </summary>
        /// <remarks>We use a 'const char' to save different casts/conversions </remarks>
        private const char BooleanAlphabeticFalseChar = 'N';

        /// <summary>
        /// The default integer number styles
        /// </summary>
        private const NumberStyles DefaultIntegerNumberStyles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol;

        /// <summary>
        /// The default floating-point number styles
        /// </summary>
        private const NumberStyles DefaultFloatNumberStyles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol;

        /// <summary>
        /// The default datetime styles
        /// </summary>
        private const DateTimeStyles DefaultDateTimeStyles = DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite | DateTimeStyles.AllowInnerWhite | DateTimeStyles.NoCurrentDateDefault;

        private Type cachedPropertyValueType;

        /// <summary>
        /// Gets or sets the default dataelement manager.
        /// </summary>
        [Obsolete("This property should not be used anymore! It will be removed in a future version! " +
                  "Please use WorkItem.Services.Get<IDataelementManager>() instead!")]
        public static IDataelementManager DefaultDataelementManager
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the default resource data manager.
        /// </summary>
        [Obsolete("This property should not be used anymore! It will be removed in a future version! " +
                  "Please use WorkItem.Services.Get<IDataelementManager>() instead!")]
        public static ResourceDataModel.IResourceDataManager DefaultResourceDataManager
        {
            get;
            set;
        }

        /// <summary>
        /// Represents the special temporary internal value of "null value"
        /// which can be used in <b>SingleValueEnumerations</b>.
        /// </summary>
        private static readonly string RepresentationOfNullValueForInternalValueTemp = "\x0002-NULLVALUETEMP-\x0003";

        /// <summary>
        /// Represents the special internal value prefix
        /// which is used to identify some encoded preferred values that aren't contained in the encoded SingleValueEnumeration.
        /// </summary>
        private static readonly string PrefixOfPreferredValuesForInternalValue = "\x0002-PV-\x0003";

        /// <summary>
        /// Can the specified type be converted to.
        /// </summary>
        /// <param name="context">The context (if any).</param>
        /// <param name="destinationType">The destination type.</param>
        /// <returns><code>true</code> if the specified type can be converted to.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // A null destination type is accepted here, but ConvertTo throws for it.
            if (destinationType == null)
            {
                return true;
            }

            if (destinationType.IsGenericType && destinationType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                destinationType = Nullable.GetUnderlyingType(destinationType);
            }

            if (destinationType == typeof(string) ||
                destinationType.IsPrimitive ||
                destinationType == typeof(decimal) ||
                destinationType == typeof(Guid) ||
                destinationType == typeof(DateTime) ||
                destinationType == typeof(TimeSpan) ||
                destinationType.IsEnum ||
                destinationType == typeof(BigDecimal) ||
                destinationType == typeof(object))
            {
                // Ok, cast from and to supported primitive types...
                // check the Context & Dataelement
                if (context != null)
                {
                    Type propertyValueType = null;
                    var dataelementValueDescriptorContext = context as DataelementValueTypeDescriptorContext;
                    if (dataelementValueDescriptorContext != null)
                    {
                        propertyValueType = dataelementValueDescriptorContext.PropertyType;
                    }

                    if (propertyValueType == null && context.PropertyDescriptor != null)
                    {
                        propertyValueType = context.PropertyDescriptor.PropertyType;
                    }

                    if (propertyValueType != null)
                    {
                        if (propertyValueType.IsGenericType && propertyValueType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                        {
                            propertyValueType = Nullable.GetUnderlyingType(propertyValueType);
                        }

                        if (propertyValueType == typeof(string) ||
                            propertyValueType.IsPrimitive ||
                            propertyValueType == typeof(decimal) ||
                            propertyValueType == typeof(Guid) ||
                            propertyValueType == typeof(DateTime) ||
                            propertyValueType == typeof(TimeSpan) ||
                            propertyValueType.IsEnum ||
                            propertyValueType == typeof(BigDecimal) ||
                            propertyValueType == typeof(object))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Converts the specified value to another type.
        /// </summary>
        /// <param name="context">The context (if any).</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value to convert.</param>
        /// <param name="destinationType">The destination type.</param>
        /// <returns>The converted value.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentException("destinationType is missing");
            }

            if (culture == null)
            {
                culture = CultureInfo.CurrentCulture;
            }

            var converterContext = new DataelementValueTypeConverterContext(context);
            if (value == null)
            {
                var singleValueEnumerationDataelement = converterContext.SingleValueEnumerationDataelement;
                if (singleValueEnumerationDataelement != null && singleValueEnumerationDataelement.Encoded)
                {
                    // With an encoded null single value present, null maps to that entry: the
                    // internal code when converting to internal values, the display text for
                    // strings, or a parsed bool for bool destinations.
                    ISingleValue singleValue = singleValueEnumerationDataelement.TryGetSingleValue(Misc.NullRepresentationForInternalValue);
                    if (singleValue != null)
                    {
                        if (converterContext.ConvertToInternalValue)
                        {
                            // Convert to SingleValueEnumeration-Internal-Value
                            return converterContext.NullSingleValueInternalValue;
                        }

                        if (destinationType == typeof(string))
                        {
                            return singleValue.DisplayString;
                        }

                        if (destinationType.IsGenericType && destinationType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                        {
                            destinationType = Nullable.GetUnderlyingType(destinationType);
                        }

                        switch (destinationType.FullName)
                        {
                            case "System.Boolean":

                                // Convert from SingleValueEnumeration-Internal-Value to "real" internal value
                                return ConvertValueFromString(destinationType, Misc.NullRepresentationForInternalValue, null, null, converterContext.Dataelement);
                        }
                    }
                }
            }

            // When the value equals the configured null value, the null item's internal value is
            // returned only while a null item is shown; otherwise the null text is returned, or an
            // empty string when none is set.
            if (converterContext.IsNullable)
            {
                var nullValue = converterContext.NullValue;
                if (value == null && nullValue == null ||
                    value != null && nullValue != null && value.Equals(nullValue))
                {
                    if (converterContext.ConvertToInternalValue)
                    {
                        if (converterContext.UseNullItem == NullItemMode.Always ||
                            (converterContext.UseNullItem == NullItemMode.IfNullTextSet && converterContext.ValidNullTextSet))
                        {
                            return converterContext.NullItemInternalValue;
                        }
                    }

                    return converterContext.NullText ?? string.Empty;
                }
            }

            if (value == null || value == DBNull.Value)
            {
                return value;
            }

            int decimalSeparatorShifting = converterContext.DecimalSeparatorShifting;
            if (decimalSeparatorShifting > 0)
            {
                // Shifting scales the stored number for display: with shifting 2, a stored 12345
                // becomes 123.45. Values that don't convert to decimal are left unchanged.
                var decimalValue = (decimal?)ConvertValueToSafely(typeof(decimal?), value, CultureInfo.InvariantCulture, null, null);
                if (decimalValue != null)
                {
                    decimal convertedValue = decimalValue.Value * (decimal)Math.Pow(10.0, decimalSeparatorShifting * -1);
                    value = ConvertValueToSafely(converterContext.PropertyType, convertedValue, CultureInfo.InvariantCulture, null, null);
                }
            }

            if (destinationType == typeof(object))
            {
                return value;
            }

            var valueType = value.GetType();
            // The first supported value type seen is remembered; CanConvertFrom and ConvertFrom
            // fall back to it when the context gives no property type. It is never reset for this
            // instance.
            if (cachedPropertyValueType == null && valueType != null)
            {
                if (valueType == typeof(string) ||
                    valueType.IsPrimitive ||
                    valueType == typeof(decimal) ||
                    valueType == typeof(Guid) ||
                    valueType == typeof(DateTime) ||
                    valueType == typeof(TimeSpan) ||
                    valueType.IsEnum ||
                    valueType == typeof(BigDecimal))
                {
                    cachedPropertyValueType = valueType;
                }
            }

            var valueString = value as string;
            if (valueString == null)
            {
                var singleValue = value as ISingleValue;
                if (singleValue != null)
                {
                    if (destinationType == typeof(string))
                    {
                        return singleValue.InternalValue;
                    }

                    return ConvertValueTo(destinationType, singleValue.InternalValue, culture, converterContext.FormatString, converterContext.Dataelement);
                }
            }

            if (destinationType == typeof(string))
            {
                var singleValueDataelement = converterContext.SingleValueEnumerationDataelement;
                if (singleValueDataelement != null)
                {
                    bool isNumeric = singleValueDataelement.BusinessDatatype == BusinessDatatypes.Integer ||
                                     singleValueDataelement.BusinessDatatype == BusinessDatatypes.Decimal ||
                                     singleValueDataelement.BusinessDatatype == BusinessDatatypes.Money;
                    if (singleValueDataelement.Encoded)
                    {
                        if (valueString == null)
                        {
                            valueString = ConvertValueToString(value, null, null, converterContext.Dataelement);
                        }

                        ISingleValue singleValue = singleValueDataelement.TryGetSingleValue(valueString);
                        // A non-short-circuit '&' is used here; both sides are plain bools with no
                        // side effects, so the result matches '&&'.
                        if (singleValue == null & isNumeric)
                        {
                            // if no single value was found & the Dataelement is a numeric one, let's try if a single value exists which corresponds
                            // with the actual property value.
                            // This could happen if the single value enumeration dataelement contains a single value which is not normalized,
                            // e.g. "00.0" instead of "0.0"
                            if (valueString != null)
                            {
                                // The value is parsed back into a BigDecimal so TryFindSingleValue
                                // can compare it by number rather than by text, e.g. "0.0" finds
                                // the entry stored as "00.0".
                                value = ConvertValueFromString(typeof(BigDecimal), valueString, null, null, converterContext.Dataelement);
                            }

                            singleValue = singleValueDataelement.TryFindSingleValue(value);
                        }

                        if (singleValue != null)
                        {
                            if (converterContext.ConvertToInternalValue)
                            {
                                valueString = singleValue.InternalValue;
                                
                                // ReSharper disable once MergeIntoPattern
                                if (valueString != null && culture != null)
                                {
                                    if (singleValueDataelement.BusinessDatatype == BusinessDatatypes.Decimal ||
                                        singleValueDataelement.BusinessDatatype == BusinessDatatypes.Money)
                                    {
                                        // Normalize the Dataelement Value
                                        if (converterContext.UseFormattedInternalValue)
                                        {
                                            valueString = valueString.Replace(".", culture.NumberFormat.NumberDecimalSeparator);
                                        }
                                    }
                                }

                                return valueString;
                            }

                            // Return the Display Value of the SingleValue
                            // ReSharper disable once RedundantAssignment
                            valueString = singleValue.DisplayString;

                            return valueString;
                        }

                        // ReSharper disable once MergeIntoPattern
                        if (valueString != null && culture != null)
                        {
                            if (singleValueDataelement.BusinessDatatype == BusinessDatatypes.Decimal ||
                                singleValueDataelement.BusinessDatatype == BusinessDatatypes.Money)
                            {
                                // Normalize the Dataelement Value
                                if (converterContext.UseFormattedInternalValue)
                                {
                                    valueString = valueString.Replace(".", culture.NumberFormat.NumberDecimalSeparator);
                                }
                            }
                        }

                        return valueString;
                    }

                    if (!singleValueDataelement.Encoded)
                    {
                        if (singleValueDataelement.BusinessDatatype == BusinessDatatypes.Decimal ||
                            singleValueDataelement.BusinessDatatype == BusinessDatatypes.Money)
                        {
                            if (valueString == null)
                            {
                                valueString = ConvertValueToString(value, null, null, converterContext.Dataelement);
                            }

                            // ReSharper disable once MergeIntoPattern
                            if (valueString != null && culture != null)
                            {
                                // Normalize the Dataelement Value
                                valueString = valueString.Replace(".", culture.NumberFormat.NumberDecimalSeparator);
                            }

                            return valueString;
                        }
                    }
                }

                if (valueString != null)
                {
                    if (converterContext.Dataelement != null)
                    {
                        switch (converterContext.Dataelement.BusinessDatatype)
                        {
                            case BusinessDatatypes.Decimal:
                            case BusinessDatatypes.Integer:
                            case BusinessDatatypes.Money:
                                // Numeric strings are normalized through BigDecimal first, so the
                                // same number always displays the same way whatever form it is
                                // stored in.
                                var bigDecimal = new BigDecimal(valueString);
                                string normalizedBigDecimalValue = bigDecimal.NormalizedBigDecimalValue;
                                if (culture != null)
                                {
                                    normalizedBigDecimalValue = normalizedBigDecimalValue.Replace(".", culture.NumberFormat.NumberDecimalSeparator);
                                }
                                return normalizedBigDecimalValue;

                            case BusinessDatatypes.Date:
                            case BusinessDatatypes.DateTime:
                            case BusinessDatatypes.Time:
                                // Date strings are parsed with the dataelement's invariant
                                // business format and then formatted again in the display culture.
                                return ConvertValueToString((DateTime)ConvertValueFromString(typeof(DateTime), valueString, null, null, converterContext.Dataelement), culture, converterContext.FormatString, converterContext.Dataelement);
                        }
                    }

                    return valueString;
                }

                return ConvertValueToString(value, culture, converterContext.FormatString, converterContext.Dataelement);
            }

            if (valueString != null)
            {
                // Throws for any primitive number destination when group separators are
                // disallowed and the text contains one.
                if (valueString.Contains(CultureInfo.InvariantCulture.NumberFormat.NumberGroupSeparator))
                {
                    CheckGroupSeparator(converterContext, destinationType);
                }
                return ConvertValueFromString(destinationType, valueString, null, null, converterContext.Dataelement);
            }

            if (valueType == destinationType)
            {
                return value;
            }

            return ConvertValueTo(destinationType, value, culture, converterContext.FormatString, converterContext.Dataelement);
        }

        /// <summary>
        /// Check the group separator.
        /// </summary>
        /// <param name="converterContext">The converter context.</param>
        /// <param name="destinationType">The destination type.</param>
        /// <exception cref="InvalidCastException">Number must not contain group separators</exception>
        private static void CheckGroupSeparator(DataelementValueTypeConverterContext converterContext, Type destinationType)
        {
            // bool and char are excluded because group separators don't apply to them.
            if (destinationType.IsPrimitive && destinationType != typeof(bool) && destinationType != typeof(char))
            {
                if (converterContext != null && !converterContext.AllowNumberGroupSeparator)
                {
                    throw new InvalidCastException("Number must not contain group separators");
                }
            }
        }

        /// <summary>
        ///     Converts the specified value to another type in a safe way.
        /// </summary>
        /// <param name="context">The context (if any).</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value to convert.</param>
        /// <param name="destinationType">The destination type.</param>
        /// <returns>The converted value if any conversion was possible, otherwise null.</returns>
        public object ConvertToSafely(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only the four common conversion exceptions are swallowed and turned into null; any
            // other exception still propagates.
            try
            {
                return ConvertTo(context, culture, value, destinationType);
            }
            catch (InvalidCastException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }

            return null;
        }

        /// <summary>
        ///     Returns whether this converter can convert an object of the given type to the type of this converter.
        /// </summary>
        /// <param name="context">The context (if any).</param>
        /// <param name="sourceType">The source type.</param>
        /// <returns>
        ///     <code>true</code> if the converter can convert from the specified type.
        /// </returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == null)
            {
                return true;
            }

            if (sourceType.IsGenericType && sourceType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                sourceType = Nullable.GetUnderlyingType(sourceType);
            }

            if (sourceType == typeof(string) ||
                sourceType.IsPrimitive ||
                sourceType == typeof(decimal) ||
                sourceType == typeof(Guid) ||
                sourceType == typeof(DateTime) ||
                sourceType == typeof(TimeSpan) ||
                sourceType.IsEnum ||
                sourceType == typeof(BigDecimal) ||
                sourceType == typeof(object))
            {
                // Ok, cast from and to supported primitive types...
                Type propertyValueType = null;
                
                // check the Context & Dataelement
                if (context != null)
                {
                    var dataelementValueDescriptorContext = context as DataelementValueTypeDescriptorContext;
                    if (dataelementValueDescriptorContext != null)
                    {
                        propertyValueType = dataelementValueDescriptorContext.PropertyType;
                    }

                    if (propertyValueType == null && context.PropertyDescriptor != null)
                    {
                        propertyValueType = context.PropertyDescriptor.PropertyType;
                    }
                }

                if (propertyValueType == null)
                {
                    propertyValueType = cachedPropertyValueType;
                }

                if (propertyValueType != null)
                {
                    if (propertyValueType.IsGenericType && propertyValueType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                    {
                        propertyValueType = Nullable.GetUnderlyingType(propertyValueType);
                    }

                    if (propertyValueType == typeof(string) ||
                        propertyValueType.IsPrimitive ||
                        propertyValueType == typeof(decimal) ||
                        propertyValueType == typeof(Guid) ||
                        propertyValueType == typeof(DateTime) ||
                        propertyValueType == typeof(TimeSpan) ||
                        propertyValueType.IsEnum ||
                        propertyValueType == typeof(BigDecimal) ||
                        propertyValueType == typeof(object))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Converts the given value object to the converter's type.
        /// </summary>
        /// <param name="context">The context (if any).</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value to convert.</param>
        /// <returns>
        /// An <see cref="T:System.Object"/> representing the converted value.
        /// </returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null || value.Equals(DBNull.Value))
            {
                // Null and DBNull are returned as they are, before any context is built.
                return value;
            }

            if (culture == null)
            {
                culture = CultureInfo.CurrentCulture;
            }

            var converterContext = new DataelementValueTypeConverterContext(context);

            ISingleValueEnumerationDataelement singleValueEnumerationDataelement = converterContext.SingleValueEnumerationDataelement;
            var valueString = value as string;
            Type valueType = value.GetType();
            Type destinationType = null;

            if (singleValueEnumerationDataelement != null && singleValueEnumerationDataelement.Encoded &&
                singleValueEnumerationDataelement.TryGetSingleValue(Misc.NullRepresentationForInternalValue) != null)
            {
                // Is it a Null Value represented with a special internal value?
                if (value.Equals(converterContext.NullSingleValueInternalValue))
                {
                    return null;
                }

                if (valueType == typeof(bool) && 
                    singleValueEnumerationDataelement.BusinessDatatype == BusinessDatatypes.Boolean &&
                    singleValueEnumerationDataelement.SingleValueRepresentingTrue != null &&
                    singleValueEnumerationDataelement.SingleValueRepresentingFalse != null)
                {
                    valueString = (bool)value ? singleValueEnumerationDataelement.SingleValueRepresentingTrue.InternalValue : singleValueEnumerationDataelement.SingleValueRepresentingFalse.InternalValue;

                    // The single value chosen for a bool can itself be the null entry; in that
                    // case the result is null.
                    if (valueString.Equals(Misc.NullRepresentationForInternalValue))
                    {
                        return null;
                    }

                    destinationType = converterContext.PropertyType ?? cachedPropertyValueType ?? typeof(object);
                    if (destinationType == typeof(object) && converterContext.Dataelement != null)
                    {
                        destinationType = converterContext.Dataelement.DotNetFrameworkType;
                    }

                    return ConvertValueFromString(destinationType, valueString, null, null, converterContext.Dataelement);
                }
            }

            // Whitespace handling only runs for user text, never for the null text and never for
            // raw encoded internal values unless they are formatted.
            if (valueString != null && valueString != converterContext.NullText)
            {
                if (singleValueEnumerationDataelement == null || 
                    !singleValueEnumerationDataelement.Encoded || 
                    !converterContext.ConvertToInternalValue ||
                    converterContext.UseFormattedInternalValue)
                {
                    string trimmedValueString = valueString.Trim();
                    if (converterContext.TextInputHandling == TextInputHandling.RemoveWhiteSpaces)
                    {
                        valueString = trimmedValueString;
                        value = valueString;
                    }
                    else if (converterContext.TextInputHandling == TextInputHandling.RemoveWhiteSpacesAndSetNullIfEmpty)
                    {
                        // Whitespace-only input becomes the null value only when the property is
                        // nullable; otherwise it falls through as an empty string.
                        if (string.IsNullOrEmpty(trimmedValueString) && converterContext.IsNullable)
                        {
                            return converterContext.NullValue;
                        }

                        valueString = trimmedValueString;
                        value = valueString;
                    }
                    else if (converterContext.TextInputHandling == TextInputHandling.ClearIfOnlyWhiteSpaces &&
                             string.IsNullOrEmpty(trimmedValueString))
                    {
                        valueString = trimmedValueString;
                        value = valueString;
                    }
                    else if (converterContext.TextInputHandling == TextInputHandling.SetNullIfOnlyWhiteSpacesOrEmpty &&
                             string.IsNullOrEmpty(trimmedValueString) && converterContext.IsNullable)
                    {
                        return converterContext.NullValue;
                    }
                }
            }

            // Test For Null

            if (valueString != null)
            {
                if (converterContext.IsNullable)
                {
                    if (singleValueEnumerationDataelement != null && singleValueEnumerationDataelement.Encoded)
                    {
                        // For encoded enumerations only the null item's internal value means null;
                        // for others the null text, or an empty string when none is set, means
                        // null.
                        if (value.Equals(converterContext.NullItemInternalValue))
                        {
                            return converterContext.NullValue;
                        }
                    }
                    else
                    {
                        if (value.Equals(converterContext.NullText ?? string.Empty))
                        {
                            return converterContext.NullValue;
                        }

                        if (converterContext.EmptyStringHandling && string.IsNullOrEmpty(valueString.Trim()))
                        {
                            return converterContext.NullValue;
                        }
                    }
                }
            }
            else
            {
                var singleValue = value as ISingleValue;
                if (singleValue != null)
                {
                    value = singleValue.InternalValue;
                    valueString = singleValue.InternalValue;
                    valueType = typeof(string);
                }
            }
            
            int decimalSeparatorShifting = converterContext.DecimalSeparatorShifting;
            if (decimalSeparatorShifting > 0)
            {
                var decimalValue = (decimal?)ConvertValueToSafely(typeof(decimal?), value, culture, null, null);
                if (decimalValue != null)
                {
                    // This is the reverse of the shifting in ConvertTo: with shifting 2, an input
                    // of 123.45 is stored as 12345.
                    decimal convertedValue = decimalValue.Value * (decimal)Math.Pow(10.0, decimalSeparatorShifting);
                    // The fixed format writes the scaled number without group separators and with
                    // up to 11 decimals, in case the property type is string.
                    value = ConvertValueToSafely(converterContext.PropertyType, convertedValue, culture, "##########.###########", null);
                    valueString = value as string;
                }
            }

            destinationType = converterContext.PropertyType ?? cachedPropertyValueType ?? typeof(object);
            if (destinationType == typeof(object) && converterContext.Dataelement != null)
            {
                destinationType = converterContext.Dataelement.DotNetFrameworkType;
            }

            if (destinationType == typeof(object))
            {
                return value;
            }

            if (valueType == destinationType)
            {
                if (valueString != null && converterContext.Dataelement != null)
                {
                    switch (converterContext.Dataelement.BusinessDatatype)
                    {
                        case BusinessDatatypes.Decimal:
                        case BusinessDatatypes.Integer:
                        case BusinessDatatypes.Money:
                            if (culture != null)
                            {
                                if (singleValueEnumerationDataelement == null || !singleValueEnumerationDataelement.Encoded ||
                                    singleValueEnumerationDataelement.Encoded && converterContext.UseFormattedInternalValue)
                                {
                                    // Culture grouping is removed and the decimal separator is
                                    // mapped to '.', e.g. "1.234,5" becomes "1234.5" under a
                                    // German culture, before BigDecimal normalizes it. Raw encoded
                                    // internal values skip this step because they are already
                                    // invariant.
                                    valueString = valueString.Replace(culture.NumberFormat.NumberGroupSeparator, string.Empty);
                                    valueString = valueString.Replace(culture.NumberFormat.NumberDecimalSeparator, ".");
                                }
                            }
                            return new BigDecimal(valueString).NormalizedBigDecimalValue;

                        case BusinessDatatypes.Date:
                        case BusinessDatatypes.DateTime:
                        case BusinessDatatypes.Time:
                            return ConvertValueToString((DateTime)ConvertValueFromString(typeof(DateTime), valueString, culture, converterContext.FormatString, converterContext.Dataelement), null, null, converterContext.Dataelement);
                    }
                }

                return value;
            }

            if (valueString != null)
            {
                if (valueString.Contains(culture.NumberFormat.NumberGroupSeparator))
                {
                    CheckGroupSeparator(converterContext, destinationType);
                }

                // Encoded internal values that aren't formatted are invariant codes, so they are
                // parsed without culture or format.
                if (singleValueEnumerationDataelement != null && singleValueEnumerationDataelement.Encoded && !converterContext.UseFormattedInternalValue)
                {
                    return ConvertValueFromString(destinationType, valueString, null, null, converterContext.Dataelement);
                }

                return ConvertValueFromString(destinationType, valueString, culture, converterContext.FormatString, converterContext.Dataelement);
            }

            if (destinationType == typeof(string))
            {
                return ConvertValueToString(value, null, null, converterContext.Dataelement);
            }

            return ConvertValueTo(destinationType, value, culture, converterContext.FormatString, converterContext.Dataelement);
        }

        /// <summary>
        ///     Converts the given value object in a safe way to the converter's type.
        /// </summary>
        /// <param name="context">The context (if any).</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value to convert.</param>
        /// <returns>
        /// An <see cref="T:System.Object"/> representing the converted value.
        /// </returns>
        public object ConvertFromSafely(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            try
            {
                return ConvertFrom(context, culture, value);
            }
            catch (InvalidCastException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }

            return null;
        }

        /// <summary>
        ///     Gets a value indicating whether this object supports a standard set of <see cref="TypeConverter.StandardValuesCollection" />
        ///     of values that can be picked from a list using the specified context.
        /// </summary>
        /// <param name="context">
        ///     An optional <see cref="ITypeDescriptorContext" /> that specifies the context for this object.
        /// </param>
        /// <returns>
        ///     <code>true</code> if because the <see cref="IDataelement" /> is a <see cref="SingleValueEnumerationDataelement" />,
        ///     <code>false</code> otherwise.
        /// </returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                var converterContext = new DataelementValueTypeConverterContext(context);
                IProjectInventory projectInventory = converterContext.ProjectInventory;
                DataelementAttribute dataelementAttribute = converterContext.DataelementAttribute;
                if (dataelementAttribute != null && projectInventory != null)
                {
                    IDataelement dataelement = projectInventory.GetDataelement(dataelementAttribute, false);

                    // check SVEDE
                    if (dataelement.DataelementType == DataelementTypes.SingleValueEnumerationDataelement)
                    {
                        return true;
                    }

                    // check replacements of SVEDE
                    if (dataelement.HasReplacements)
                    {
                        // Holds the project ids already visited, so cyclic replacement chains end
                        // instead of recursing forever.
                        var alreadyReplacedDataelements = new List<int>();

                        if (GetStandardValuesSupportedRecursive(projectInventory, dataelement, dataelement.Replacements, ref alreadyReplacedDataelements))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    Type propertyValueType = converterContext.PropertyType;
                    if (propertyValueType != null)
                    {
                        if (propertyValueType.IsGenericType && propertyValueType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                        {
                            propertyValueType = Nullable.GetUnderlyingType(propertyValueType);
                        }

                        if (propertyValueType.IsEnum)
                        {
                            return new EnumConverter(propertyValueType).GetStandardValuesSupported(context);
                        }
                    }
                }
            }

            return false;
        }

        private static bool GetStandardValuesSupportedRecursive(IProjectInventory projectInventory, IDataelement dataelementToBeReplaced, IEnumerable<IReplacement> replacements, ref List<int> alreadyReplacedDataelements)
        {
            // Marked visited before its replacements are scanned, so a replacement that points
            // back to this element is skipped.
            alreadyReplacedDataelements.Add(dataelementToBeReplaced.ProjectDeid);

            lock (dataelementToBeReplaced.SyncRootReplacements)
            {
                foreach (IReplacement replacement in replacements)
                {
                    if (!alreadyReplacedDataelements.Contains(replacement.ReferencedProjectDeid))
                    {
                        IDataelement referencedDataelement = projectInventory.TryGetDataelement(replacement.ReferencedProjectDeid, false);
                        if (referencedDataelement == null)
                        {
                            // A replacement that can't be resolved stops the scan of the rest of
                            // this list.
                            break;
                        }

                        if (referencedDataelement.DataelementType == DataelementTypes.SingleValueEnumerationDataelement)
                        {
                            return true;
                        }

                        ReadOnlyCollection<IReplacement> referencedDataelementReplacements = referencedDataelement.Replacements;
                        lock (referencedDataelement.SyncRootReplacements)
                        {
                            if (referencedDataelementReplacements.Count != 0)
                            {
                                // A single replacement pointing straight back to the element being
                                // replaced would only loop, so it is not followed.
                                if (referencedDataelementReplacements.Count != 1 ||
                                    referencedDataelementReplacements[0].ReferencedProjectDeid != dataelementToBeReplaced.ProjectDeid)
                                {
                                    if (GetStandardValuesSupportedRecursive(projectInventory, referencedDataelement, referencedDataelementReplacements, ref alreadyReplacedDataelements))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets a value indicating whether the collection of standard values returned from 
        /// GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext,System.ComponentModel.ITypeDescriptorContext) 
        /// is an exclusive list.
        /// </summary>
        /// <param name="context">An optional ITypeDescriptorContext that specifies the context for this object.</param>
        /// <returns><code>true</code> if the collection returned by the GetStandardValues-Method will
        /// be interpreted as an exclusive list. If the return value is true,
        /// the generated <see cref="TypeConverter.StandardValuesCollection">StandardValuesCollection</see> 
        ///  must contain at least one value otherwise.</returns>
        /// <remarks>
        /// <para>If the value return is <b>false</b>, the value supplied the <see cref="TypeConverter.StandardValuesCollection">
        /// StandardValuesCollection</see> is treated as a suggestion. The PropertyGrid
        /// still allows manually editing the value.</para>
        /// <para>If the value returned is <b>true</b>, this method will disable all editing of this type. To
        /// provide an editor, also override the <see cref="TypeConverter.GetPropertiesSupported(ITypeDescriptorContext)">
        /// GetPropertiesSupported()</see> method.</para>
        /// </remarks>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                var converterContext = new DataelementValueTypeConverterContext(context);
                if (converterContext.SingleValueEnumerationDataelement != null)
                {
                    // Only extendable, non-encoded enumerations allow free text; encoded ones have
                    // to map to an existing internal value.
                    if (converterContext.SingleValueEnumerationDataelement.Extendable && !converterContext.SingleValueEnumerationDataelement.Encoded)
                    {
                        // Indicates that the SingleValueEnumeration is extendable
                        return false;
                    }

                    return true;
                }

                Type propertyValueType = converterContext.PropertyType;
                if (propertyValueType != null)
                {
                    if (propertyValueType.IsGenericType && propertyValueType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                    {
                        propertyValueType = Nullable.GetUnderlyingType(propertyValueType);
                    }

                    if (propertyValueType.IsEnum)
                    {
                        return new EnumConverter(propertyValueType).GetStandardValuesExclusive(context);
                    }
                }
            }

            return base.GetStandardValuesExclusive(context);
        }

        /// <summary>
        /// Gets a standard values collection of values valid for the associated <see cref="IDataelement">IDataelements</see>.
        /// </summary>
        /// <param name="context">An optional <see cref="ITypeDescriptorContext" /> that specifies the context for this object.</param>
        /// <returns>A <see cref="TypeConverter.StandardValuesCollection">StandardValuesCollection</see> that holds a collection of valid <c>object</c> instances.</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                var converterContext = new DataelementValueTypeConverterContext(context);
                ReadOnlyCollection<ISingleValue> valueList = GetValueListFromDataelement(context, converterContext);
                if (valueList != null)
                {
                    return new StandardValuesCollection(valueList);
                }

                Type singleValueEnumerationPropertyType = converterContext.PropertyType;
                if (singleValueEnumerationPropertyType != null)
                {
                    if (singleValueEnumerationPropertyType.IsGenericType && singleValueEnumerationPropertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                    {
                        singleValueEnumerationPropertyType = Nullable.GetUnderlyingType(singleValueEnumerationPropertyType);
                    }

                    if (singleValueEnumerationPropertyType.IsEnum)
                    {
                        return new EnumConverter(singleValueEnumerationPropertyType).GetStandardValues(context);
                    }
                }
            }

            return new StandardValuesCollection(null);
        }

        /// <summary>
        /// Gets a standard values collection of values valid for the associated <see cref="IDataelement">IDataelements</see>.
        /// </summary>
        /// <param name="context">An optional <see cref="ITypeDescriptorContext" /> that specifies the context for this object.</param>
        /// <returns>A <see cref="TypeConverter.StandardValuesCollection">StandardValuesCollection</see> that holds a collection of valid <c>object</c> instances.</returns>
        [NotNull]
        public static ReadOnlyCollection<ISingleValue> GetStandardValuesAsReadOnlyCollection(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                var converterContext = new DataelementValueTypeConverterContext(context);
                ReadOnlyCollection<ISingleValue> valueList = GetValueListFromDataelement(context, converterContext);
                if (valueList != null)
                {
                    return valueList;
                }

                Type propertyValueType = converterContext.PropertyType;
                if (propertyValueType != null)
                {
                    if (propertyValueType.IsGenericType && propertyValueType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        propertyValueType = Nullable.GetUnderlyingType(propertyValueType);
                    }

                    if (propertyValueType.IsEnum)
                    {
                        return CreateSingleValuesForEnum(context, converterContext, propertyValueType);
                    }
                }
            }

            return new List<ISingleValue>().AsReadOnly();
        }

        /// <summary>
        ///     Gets a standard values collection of values valid for the associated <see cref="IDataelement">IDataelements</see>.
        /// </summary>
        /// <param name="context">An optional <see cref="ITypeDescriptorContext" /> that specifies the context for this object.</param>
        /// <returns>
        ///     A <see cref="BindingList{T}" /> containing valid values.
        /// </returns>
        [NotNull]
        public static BindingList<ISingleValue> GetStandardValuesAsBindingList(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                var converterContext = new DataelementValueTypeConverterContext(context);
                ReadOnlyCollection<ISingleValue> valueList = GetValueListFromDataelement(context, converterContext);
                if (valueList != null)
                {
                    return new BindingList<ISingleValue>(valueList);
                }

                Type propertyValueType = converterContext.PropertyType;
                if (propertyValueType != null)
                {
                    if (propertyValueType.IsGenericType && propertyValueType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        propertyValueType = Nullable.GetUnderlyingType(propertyValueType);
                    }

                    if (propertyValueType.IsEnum)
                    {
                        return new BindingList<ISingleValue>(CreateSingleValuesForEnum(context, converterContext, propertyValueType));
                    }
                }
            }

            return new BindingList<ISingleValue>();
        }

        private static string GetActualPreferredValues(DataelementValueTypeConverterContext converterContext, object instance, PropertyDescriptor propertyDescriptor, IEnumerable<IExtender> existingExtenders, ExtenderContext extenderContext)
        {
            string returnValues = null;

            object preferredValuesDependencyValue = null;
            string preferredValuesDependencyString = null;
            PropertyDescriptor preferredValuesDependencyPropertyDescriptor = null;

            if (!string.IsNullOrEmpty(converterContext.PreferredValuesDependency))
            {
                preferredValuesDependencyString = converterContext.PreferredValuesDependency;
                if (instance != null && !string.IsNullOrEmpty(preferredValuesDependencyString))
                {
                    object tempInstance;
                    preferredValuesDependencyPropertyDescriptor = DataelementAttribute.GetPropertyForPropertyPath(preferredValuesDependencyString, instance, out tempInstance);
                    if (preferredValuesDependencyPropertyDescriptor != null)
                    {
                        preferredValuesDependencyValue = preferredValuesDependencyPropertyDescriptor.GetValue(tempInstance);
                    }
                }
            }

            if (string.IsNullOrEmpty(converterContext.PreferredValues))
            {
                if (preferredValuesDependencyValue != null)
                {
                    // Without PreferredValues, the dependency property's own value is used as the
                    // preferred list; a non-string value is first converted through its assigned
                    // dataelement.
                    returnValues = preferredValuesDependencyValue as string;
                    if (returnValues == null )
                    {
                        if (converterContext.DataelementManager != null)
                        {
                            // we have to look for the dataelement converter to be used
                            IDataelement preferredValuesDependencyDataelement = converterContext.DataelementManager.TryGetAssignedDataelement(instance, preferredValuesDependencyPropertyDescriptor, existingExtenders, extenderContext);
                            returnValues = ConvertValueToStringSafely(preferredValuesDependencyValue, null, null, preferredValuesDependencyDataelement);
                        }
                    }
                }
            }
            else
            {
                string defaultValue = null;

                // PreferredValues has the form "a,b=x,y;c=z;default": each part maps
                // comma-separated dependency values to a value list, and a part without '=' is the
                // fallback.
                foreach (string part in DataelementAttribute.SpecialSplit(converterContext.PreferredValues, ';', '"', true, false, true))
                {
                    IEnumerator<string> tokenValueEnumerator = DataelementAttribute.SpecialSplit(part, '=', '"', true, false, true).GetEnumerator();
                    if (tokenValueEnumerator.MoveNext())
                    {
                        string tokens = tokenValueEnumerator.Current;

                        string value = null;

                        if (tokenValueEnumerator.MoveNext())
                        {
                            value = tokenValueEnumerator.Current;
                        }

                        if (tokenValueEnumerator.MoveNext())
                        {
                            tokenValueEnumerator.MoveNext();
                        }

                        if (value == null)
                        {
                            // there was just one value, store it as default value
                            defaultValue = tokens;
                        }
                        else if (preferredValuesDependencyValue != null)
                        {
                            foreach (string tokenValue in DataelementAttribute.SpecialSplit(tokens, ',', '"', true, true, true))
                            {
                                // This compares a string with the dependency object through
                                // Equals, so a dependency value that isn't a string never matches
                                // here.
                                if (tokenValue.Equals(preferredValuesDependencyValue))
                                {
                                    returnValues = value;
                                    break;
                                }
                            }
                        }

                        if (returnValues != null)
                        {
                            break;
                        }
                    }
                }

                if (returnValues == null)
                {
                    returnValues = defaultValue;
                }
            }


            // Preferred values resolved from the attribute or dependency are passed through active
            // extenders last, so an extender can replace them; a null result from the extender
            // keeps the value already resolved here.
            returnValues = ApplyPreferredValuesExtender(returnValues, converterContext, instance, propertyDescriptor);

            return returnValues;
        }

        private static StringBuilder GetPreferredValuesError(string preferredValues, object instance, PropertyDescriptor propertyDescriptor)
        {
            var l2LayoutError = new StringBuilder();
            l2LayoutError.Append("PreferredValues '" + preferredValues + "'");
            if (propertyDescriptor != null)
            {
                l2LayoutError.Append(" of property '" + propertyDescriptor.Name + "'");
            }

            if (instance != null)
            {
                l2LayoutError.Append(" of instance '" + instance.GetType().FullName + "'");
            }

            l2LayoutError.Append("contains errors: ");
            return l2LayoutError;
        }

        private static string ApplyPreferredValuesExtender(string actualPreferredValues, DataelementValueTypeConverterContext converterContext, object instance, PropertyDescriptor propertyDescriptor)
        {
            // check for extenders
            ICollection<IExtender> existingExtenders = null;
            IExtenderContext extenderContext = null;

            var dataelementValueTypeDescriptorContext = converterContext.DataelementValueTypeDescriptorContext;
            if (dataelementValueTypeDescriptorContext != null)
            {
                existingExtenders = dataelementValueTypeDescriptorContext.Extenders;
                extenderContext = dataelementValueTypeDescriptorContext.ExtenderContext;
            }

            if (existingExtenders == null && instance != null)
            {
                var extendable = instance as IExtendable;
                if (extendable != null)
                {
                    existingExtenders = new List<IExtender>(extendable.GetActiveExtenders<IExtender>());
                }
            }

            if (existingExtenders != null)
            {
                // ReSharper disable once PossibleMultipleEnumeration
                if (extenderContext != null)
                {
                    // The context is cloned before pushing an item, so the caller's extender
                    // context stays unchanged.
                    extenderContext = extenderContext.Clone();
                }
                else
                {
                    extenderContext = new ExtenderContext();
                }

                IExtenderContextItem extenderContextItem =
                    new PreferredValuesExtenderContextItem(converterContext.SingleValueEnumerationDataelement, instance, propertyDescriptor, converterContext.PreferredValues, actualPreferredValues, converterContext.PreferredValuesDependency);
                extenderContext.Push(extenderContextItem);

                // ReSharper disable once PossibleMultipleEnumeration
                foreach (var extender in existingExtenders)
                {
                    var dataelementValueExtender = extender as IPreferredValuesExtender;
                    if (dataelementValueExtender != null && dataelementValueExtender.IsActive)
                    {
                        if (dataelementValueExtender.CanExtend(actualPreferredValues, extenderContext))
                        {
                            string newPreferredValues = dataelementValueExtender.GetPreferredValues(extenderContext);
                            if (newPreferredValues == null)
                            {
                                // We want to stop extending! the value will be discarded!
                                break;
                            }

                            actualPreferredValues = newPreferredValues;
                            // Only the first active extender that accepts the value is applied.
                            break;
                        }
                    }
                }
            }

            return actualPreferredValues;
        }

        /// <summary>
        /// Gets the null text which is used by converter
        /// </summary>
        /// <param name="context">The component context.</param>
        /// <returns>The preferred null text used by this converter</returns>
        public string GetNullText(ITypeDescriptorContext context)
        {
            var converterContext = new DataelementValueTypeConverterContext(context);
            return converterContext.NullText;
        }

        /// <summary>
        /// Gets the null value which is used by converter
        /// </summary>
        /// <param name="context">The component context.</param>
        /// <returns>The preferred null value used by this converter</returns>
        public object GetNullValue(ITypeDescriptorContext context)
        {
            var converterContext = new DataelementValueTypeConverterContext(context);
            return converterContext.NullValue;
        }

        /// <summary>
        /// Determines whether a value is the null value.
        /// </summary>
        /// <param name="context">The component context.</param>
        /// <param name="value">The to be checked.</param>
        /// <returns><code>true</code> if the value is the null value, <code>false</code> otherwise</returns>
        public bool IsNullValue(ITypeDescriptorContext context, object value)
        {
            var converterContext = new DataelementValueTypeConverterContext(context);
            object nullValue = converterContext.NullValue;

            if (value == null && nullValue == null ||
                value != null && nullValue != null && value.Equals(nullValue))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the dataelement is nullable.
        /// </summary>
        /// <param name="context">The component context.</param>
        /// <returns><code>true</code> if the dataelement is nullable, <code>false</code> otherwise</returns>
        public bool IsNullable(ITypeDescriptorContext context)
        {
            var converterContext = new DataelementValueTypeConverterContext(context);
            return converterContext.IsNullable;
        }

        /// <summary>
        /// Gets the suitable type for a dataelement instance.
        /// </summary>
        /// <param name="dataelement">The dataelement.</param>
        /// <param name="value">An optional value which will be used for a more specific type determination.</param>
        /// <returns>Returns a suitable type <c>typeof(object)</c> if can't determine one</returns>
        [NotNull]
        public static Type GetSuitableType(IDataelement dataelement, object value)
        {
            var returnType = typeof(object);
            if (dataelement != null)
            {
                returnType = typeof(string);
                if (value != null)
                {
                    Type valueType = value.GetType();
                    switch (dataelement.BusinessDatatype)
                    {
                        case BusinessDatatypes.Date:
                        case BusinessDatatypes.DateTime:
                        case BusinessDatatypes.Time:
                            returnType = typeof(DateTime);
                            break;

                        case BusinessDatatypes.Boolean:
                        case BusinessDatatypes.Character:
                            if (dataelement.BusinessFormat == BusinessFormats.Numeric)
                            {
                                if (!dataelement.ValueRangeElementsCanBeTreatedAsValues)
                                {
                                    returnType = typeof(string);
                                }
                                else
                                {
                                    if (valueType == typeof(bool))
                                    {
                                        returnType = typeof(short);
                                    }
                                    else if (valueType == typeof(char))
                                    {
                                        returnType = typeof(short);
                                    }
                                    else if (valueType == typeof(byte) ||
                                             valueType == typeof(sbyte) ||
                                             valueType == typeof(decimal) ||
                                             valueType == typeof(int) ||
                                             valueType == typeof(uint) ||
                                             valueType == typeof(long) ||
                                             valueType == typeof(ulong) ||
                                             valueType == typeof(short) ||
                                             valueType == typeof(ushort))
                                    {
                                        returnType = valueType;
                                    }
                                    else if (valueType == typeof(float) ||
                                             valueType == typeof(double))
                                    {
                                        // Floating-point and string values of numeric flags map to
                                        // an integral type; the digit-length check further down
                                        // then narrows it.
                                        returnType = typeof(ulong);
                                    }
                                    else if (valueType == typeof(string))
                                    {
                                        returnType = typeof(ulong);
                                    }
                                    else
                                    {
                                        returnType = typeof(string);
                                    }
                                }
                            }
                            else if (dataelement.BusinessLength.CharactersBeforePeriod == 1)
                            {
                                // An empty string stays a string, because it has no character to
                                // convert to char.
                                if (valueType == typeof(string) && string.IsNullOrEmpty((string)value))
                                {
                                    returnType = typeof(string);
                                }
                                else
                                {
                                    returnType = typeof(char);
                                }
                            }
                            else
                            {
                                returnType = typeof(string);
                            }
                            break;

                        case BusinessDatatypes.Decimal:
                        case BusinessDatatypes.Money:
                            returnType = typeof(decimal);
                            break;

                        case BusinessDatatypes.Integer:
                            returnType = typeof(long);
                            break;

                        case BusinessDatatypes.BitBinary:
                            if (dataelement.BusinessLength.CharactersBeforePeriod == 1)
                            {
                                returnType = typeof(byte);
                            }
                            else
                            {
                                returnType = typeof(byte[]);
                            }

                            break;
                    }

                    if (returnType == typeof(byte) ||
                        returnType == typeof(sbyte) ||
                        returnType == typeof(int) ||
                        returnType == typeof(uint) ||
                        returnType == typeof(long) ||
                        returnType == typeof(ulong) ||
                        returnType == typeof(short) ||
                        returnType == typeof(ushort))
                    {
                        int numericLengthBeforePeriod = dataelement.BusinessLength.CharactersBeforePeriod;
                        // Integral types are picked by the number of digits before the period: 1–4
                        // gives short, 5–9 int, 10–18 long, 19–28 decimal, and more than that
                        // BigDecimal. Example: 12 digits give long.
                        if (numericLengthBeforePeriod > 28)
                        {
                            returnType = typeof(BigDecimal);
                        }
                        else if (numericLengthBeforePeriod > 18)
                        {
                            returnType = typeof(decimal);
                        }
                        else if (numericLengthBeforePeriod > 9)
                        {
                            returnType = typeof(long);
                        }
                        else if (numericLengthBeforePeriod > 4)
                        {
                            returnType = typeof(int);
                        }
                        else 
                        {
                            returnType = typeof(short);
                        }
                    }
                    else if (returnType == typeof(decimal))
                    {
                        int numericLength = dataelement.BusinessLength.CharactersBeforePeriod;
                        if (dataelement.BusinessLength.CharactersBehindPeriod.HasValue)
                        {
                            numericLength += dataelement.BusinessLength.CharactersBehindPeriod.Value;
                        }

                        // Total digits are counted, e.g. 20 before and 10 after the period make
                        // 30, which is more than 28, so the type becomes BigDecimal.
                        if (numericLength > 28)
                        {
                            returnType = typeof(BigDecimal);
                        }
                    }
                }
            }

            return returnType;
        }

        /// <summary>
        /// Converts the value to converter type.
        /// </summary>
        /// <param name="valueToConvert">The value to convert.</param>
        /// <param name="culture">The culture to use.</param>
        /// <param name="format">The format to use - ignored if the passed culture is null.</param>
        /// <param name="dataelement">The dataelement to use.</param>
        /// <returns>
        /// The converted value.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("valueToConvert:null => null")]
        public static string ConvertValueToString(object valueToConvert, CultureInfo culture, string format, IDataelement dataelement)
        {
            if (valueToConvert == null || valueToConvert == DBNull.Value)
            {
                return null;
            }

            string valueString = null;

            CultureInfo culterInfo = culture;
            // Without a culture, the invariant culture is used and any given format is dropped, so
            // only the dataelement's business format can apply.
            if (culture == null)
            {
                // Use invariant culture and ignore format
                culterInfo = CultureInfo.InvariantCulture;
                format = null;
            }

            Type valueToConvertType = valueToConvert.GetType();

            if (valueToConvertType == typeof(string))
            {
                valueString = (string)valueToConvert;
            }
            else
            {
                if (dataelement != null)
                {
                    if (valueToConvertType == typeof(DateTime))
                    {
                        if (dataelement.BusinessDatatype == BusinessDatatypes.Date ||
                            dataelement.BusinessDatatype == BusinessDatatypes.Time ||
                            dataelement.BusinessDatatype == BusinessDatatypes.DateTime)
                        {
                            var dateTime = (DateTime)valueToConvert;
                            if (culture == null)
                            {
                                // Invariant date output always uses the dataelement's business
                                // format string.
                                format = dataelement.ValueRangeElementsBusinessFormatString;
                            }

                            if (format == null)
                            {
                                switch (dataelement.BusinessDatatype)
                                {
                                    case BusinessDatatypes.Date:
                                        format = culterInfo.DateTimeFormat.ShortDatePattern;
                                        break;
                                    case BusinessDatatypes.Time:
                                        format = culterInfo.DateTimeFormat.ShortTimePattern;
                                        break;
                                    default:
                                        format = culterInfo.DateTimeFormat.ShortDatePattern + " " + culterInfo.DateTimeFormat.ShortTimePattern;
                                        break;
                                }
                            }

                            valueString = dateTime.ToString(format, culterInfo);
                        }
                    }
                    else if (valueToConvertType == typeof(bool))
                    {
                        if (dataelement.BusinessDatatype == BusinessDatatypes.Boolean)
                        {
                            var boolValue = (bool)valueToConvert;

                            var singleValueEnumerationDataelement = dataelement as ISingleValueEnumerationDataelement;
                            if (singleValueEnumerationDataelement != null && 
                                singleValueEnumerationDataelement.SingleValueRepresentingTrue != null && 
                                singleValueEnumerationDataelement.SingleValueRepresentingFalse != null)
                            {
                                valueString = boolValue ? singleValueEnumerationDataelement.SingleValueRepresentingTrue.InternalValue : singleValueEnumerationDataelement.SingleValueRepresentingFalse.InternalValue;
                            }
                            else
                            {
                                if (dataelement.BusinessFormat == BusinessFormats.Numeric)
                                {
                                    valueString = boolValue ? "1" : "0";
                                }
                                else
                                {
                                    valueString = boolValue ? "J" : "N";
                                }
                            }
                        }
                    }
                    else if (valueToConvertType.IsEnum)
                    {
                        // First test if we can use a convientional internal value of dataelement
                        var enumValue = (Enum)valueToConvert;
                        // An enum value with a string mapping uses that mapping; otherwise its
                        // numeric value is used, e.g. "3".
                        if (!StringEnumConverter.TryConvertToString(enumValue, out valueString))
                        {
                            // If no Internal Value is assigned we use a simple method at least
                            valueString = enumValue.ToString("D");
                        }
                    }
                }

                if (valueString == null)
                {
                    var formattableObject = valueToConvert as IFormattable;
                    if (format != null && formattableObject != null)
                    {
                        valueString = formattableObject.ToString(format, culterInfo);
                    }
                    else
                    {
                        var convertableObject = valueToConvert as IConvertible;
                        if (convertableObject != null)
                        {
                            valueString = convertableObject.ToString(culterInfo);
                        }
                        else if (valueToConvertType == typeof(Guid) ||
                                 valueToConvertType == typeof(TimeSpan) ||
                                 valueToConvertType == typeof(BigDecimal))
                        {
                            valueString = valueToConvert.ToString();
                        }
                        else
                        {
                            throw new InvalidCastException(
                                string.Format(CultureInfo.InvariantCulture, "Cannot cast from source type '{0}' to " +
                                                                            "destination type '{1}'", valueToConvertType, typeof(string)));
                        }
                    }
                }
            }

            return valueString;
        }

        /// <summary>
        /// Convert the string represenation to its corresponding destination type value.
        /// </summary>
        /// <param name="destinationType">The type to convert to.</param>
        /// <param name="valueToConvert">The value to convert.</param>
        /// <param name="culture">The culture to use.</param>
        /// <param name="format">The format string.</param>
        /// <param name="dataelement">The dataelement to use.</param>
        /// <returns>The converted value.</returns>
        [ContractAnnotation("destinationType:null => halt")]
        public static object ConvertValueFromString([NotNull] Type destinationType, string valueToConvert, CultureInfo culture, string format, IDataelement dataelement)
        {
            Guard.ArgumentNotNull(destinationType, "destinationType");

            CultureInfo culterInfo = culture;
            if (culture == null)
            {
                // Use invariant culture and ignore format
                culterInfo = CultureInfo.InvariantCulture;
                format = null;
            }

            if (destinationType.IsGenericType && destinationType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                destinationType = Nullable.GetUnderlyingType(destinationType);
            }

            if (dataelement != null)
            {
                if (destinationType == typeof(DateTime))
                {
                    if (dataelement.BusinessDatatype == BusinessDatatypes.Date ||
                        dataelement.BusinessDatatype == BusinessDatatypes.Time ||
                        dataelement.BusinessDatatype == BusinessDatatypes.DateTime)
                    {
                        if (culture == null)
                        {
                            format = dataelement.ValueRangeElementsBusinessFormatString;

                            if (format == null)
                            {
                                throw new InvalidCastException(
                                    string.Format(CultureInfo.InvariantCulture, "Cannot cast string '{0}' to " +
                                                                                "destination type '{1}' because no " +
                                                                                "ValueRangeElementsBusinessFormatString " +
                                                                                "is set.", valueToConvert, destinationType));
                            }

                            if (dataelement.BusinessDatatype == BusinessDatatypes.Date ||
                                dataelement.BusinessDatatype == BusinessDatatypes.DateTime)
                            {
                                // A format without a year can't be parsed into a DateTime
                                // reliably, so year 2000 is appended to both the format and the
                                // text; for example "MM.dd" with "02.29" becomes "MM.dd yyyy" with
                                // "02.29 2000".
                                if (!format.Contains("y"))
                                {
                                    format += " yyyy";
                                    valueToConvert += " 2000";
                                }
                            }
                        }

                        if (format != null)
                        {
                            DateTime dateValue = DateTime.ParseExact(valueToConvert, format, culterInfo, DefaultDateTimeStyles);
                            // A default day is applied only when the format has no day part.
                            dateValue = ApplyDateTimeDefaults(dataelement, format, dateValue);

                            return dateValue;
                        }

                        return DateTime.Parse(valueToConvert, culterInfo, DefaultDateTimeStyles);
                    }
                }
                else if (destinationType == typeof(bool))
                {
                    if (dataelement.BusinessDatatype == BusinessDatatypes.Boolean)
                    {
                        var singleValueEnumerationDataelement = dataelement as ISingleValueEnumerationDataelement;
                        if (singleValueEnumerationDataelement != null && 
                            singleValueEnumerationDataelement.SingleValueRepresentingTrue != null && 
                            singleValueEnumerationDataelement.SingleValueRepresentingFalse != null)
                        {
                            // String '==' compares by value here. Anything that isn't exactly the
                            // true or false code throws rather than falling back to bool.Parse.
                            if (valueToConvert == singleValueEnumerationDataelement.SingleValueRepresentingTrue.InternalValue)
                            {
                                return true;
                            }

                            if (valueToConvert == singleValueEnumerationDataelement.SingleValueRepresentingFalse.InternalValue)
                            {
                                return false;
                            }

                            throw new InvalidCastException(
                                    string.Format(CultureInfo.InvariantCulture, "Cannot cast string '{0}' to " +
                                                                                "destination type '{1}'", valueToConvert, destinationType));
                        }

                        if (dataelement.BusinessFormat == BusinessFormats.Numeric)
                        {
                            switch (valueToConvert)
                            {
                                case BooleanNumericTrue:
                                    return true;
                                case BooleanNumericFalse:
                                    return false;
                            }
                        }
                        else
                        {
                            switch (valueToConvert)
                            {
                                case BooleanAlphabeticTrue:
                                    return true;
                                case BooleanAlphabeticFalse:
                                    return false;
                            }
                        }
                    
                        throw new InvalidCastException(
                                    string.Format(CultureInfo.InvariantCulture, "Cannot cast string '{0}' to " +
                                                                                "destination type '{1}'", valueToConvert, destinationType));
                    }
                }
                else if (destinationType.IsEnum)
                {
                    // First test if we can use a conventional internal value of the dataelement
                    object result;
                    if (StringEnumConverter.TryConvertFromString(valueToConvert, destinationType, out result))
                    {
                        return result;
                    }

                    // If no Internal Value is assigned we use a simple method at least
                    long longValue = 
                        long.Parse(
                            valueToConvert, 
                            NumberStyles.AllowLeadingWhite | 
                            NumberStyles.AllowTrailingWhite | 
                            NumberStyles.AllowLeadingSign | 
                            NumberStyles.AllowThousands | 
                            NumberStyles.AllowCurrencySymbol, 
                            culterInfo);

                    return Enum.ToObject(destinationType, longValue);
                }
            }

            if (destinationType.IsPrimitive)
            {
                if (destinationType == typeof(bool))
                {
                    return bool.Parse(valueToConvert);
                }

                if (destinationType == typeof(char))
                {
                    return char.Parse(valueToConvert);
                }

                if (destinationType == typeof(byte))
                {
                    return byte.Parse(valueToConvert, DefaultIntegerNumberStyles, culterInfo);
                }

                if (destinationType == typeof(sbyte))
                {
                    return sbyte.Parse(valueToConvert, DefaultIntegerNumberStyles, culterInfo);
                }

                if (destinationType == typeof(ushort))
                {
                    return ushort.Parse(valueToConvert, DefaultIntegerNumberStyles, culterInfo);
                }

                if (destinationType == typeof(short))
                {
                    return short.Parse(valueToConvert, DefaultIntegerNumberStyles, culterInfo);
                }

                if (destinationType == typeof(uint))
                {
                    return uint.Parse(valueToConvert, DefaultIntegerNumberStyles, culterInfo);
                }

                if (destinationType == typeof(int))
                {
                    return int.Parse(valueToConvert, DefaultIntegerNumberStyles, culterInfo);
                }

                if (destinationType == typeof(ulong))
                {
                    return ulong.Parse(valueToConvert, DefaultIntegerNumberStyles, culterInfo);
                }

                if (destinationType == typeof(long))
                {
                    return long.Parse(valueToConvert, DefaultIntegerNumberStyles, culterInfo);
                }

                if (destinationType == typeof(float))
                {
                    return float.Parse(valueToConvert, DefaultFloatNumberStyles, culterInfo);
                }

                if (destinationType == typeof(double))
                {
                    return double.Parse(valueToConvert, DefaultFloatNumberStyles, culterInfo);
                }
            }
            else
            {
                if (destinationType == typeof(decimal))
                {
                    return decimal.Parse(valueToConvert, DefaultFloatNumberStyles, culterInfo);
                }

                if (destinationType == typeof(DateTime))
                {
                    if (format != null)
                    {
                        return DateTime.ParseExact(valueToConvert, format, culterInfo, DefaultDateTimeStyles);
                    }

                    return DateTime.Parse(valueToConvert, culterInfo, DefaultDateTimeStyles);
                }

                if (destinationType == typeof(Guid))
                {
                    return new Guid(valueToConvert);
                }

                if (destinationType == typeof(TimeSpan))
                {
                    return TimeSpan.Parse(valueToConvert, culterInfo);
                }

                if (destinationType.IsEnum)
                {
                    return Enum.Parse(destinationType, valueToConvert);
                }

                if (destinationType == typeof(BigDecimal))
                {
                    return new BigDecimal(valueToConvert);
                }
            }

            var convertible = valueToConvert as IConvertible;
            if (convertible != null)
            {
                return Convert.ChangeType(convertible, destinationType, culterInfo);
            }

            throw new InvalidCastException(
                                    string.Format(CultureInfo.InvariantCulture, "Cannot cast string '{0}' to " +
                                                                                "destination type '{1}'", valueToConvert, destinationType));
        }

        private static DateTime ApplyDateTimeDefaults(IDataelement dataelement, string format, DateTime date)
        {
            if (!format.Contains("d"))
            {
                string defaultDayOfDateTimeString = dataelement.TryGetCommonExtensionNodeContent(CommonExtensionNodeNames.DefaultDayOfDateTime);
                int intDefaultValue;
                if (!string.IsNullOrEmpty(defaultDayOfDateTimeString) && int.TryParse(defaultDayOfDateTimeString, DefaultIntegerNumberStyles, CultureInfo.InvariantCulture, out intDefaultValue))
                {
                    if (intDefaultValue >= 1 && intDefaultValue <= 31)
                    {
                        if (date.Day != intDefaultValue)
                        {
                            // The default day is capped at the month length, e.g. 31 in February
                            // 2001 becomes 28.
                            int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);
                            if (intDefaultValue > daysInMonth)
                            {
                                intDefaultValue = daysInMonth;
                            }

                            // take the first date within the month
                            date = date.AddDays(intDefaultValue - date.Day);
                        }
                    }
                }
            }

            return date;
        }

        /// <summary>
        /// Converts the value to the specified destination type.
        /// </summary>
        /// <param name="destinationType">Type of the destination.</param>
        /// <param name="valueToConvert">The value to convert.</param>
        /// <param name="culture">The culture to use.</param>
        /// <param name="format">The format string.</param>
        /// <param name="dataelement">The dataelement to use.</param>
        /// <returns>The converted value.</returns>
        public static object ConvertValueTo(Type destinationType, object valueToConvert, CultureInfo culture, string format, IDataelement dataelement)
        {
            if (destinationType == typeof(object))
            {
                return valueToConvert;
            }

            if (destinationType == typeof(string))
            {
                return ConvertValueToString(valueToConvert, culture, format, dataelement);
            }

            // Null is allowed for object and string destinations above; from here on the value is
            // required.
            Guard.ArgumentNotNull(valueToConvert, "valueToConvert");

            Type valueToConvertType = valueToConvert.GetType();

            if (valueToConvertType == typeof(string))
            {
                return ConvertValueFromString(destinationType, (string)valueToConvert, culture, format, dataelement);
            }

            Guard.ArgumentNotNull(destinationType, "destinationType");
            if (destinationType.IsGenericType && destinationType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                destinationType = Nullable.GetUnderlyingType(destinationType);
            }

            if (valueToConvertType == destinationType)
            {
                return valueToConvert;
            }

            // Numeric-to-numeric conversion goes straight through Convert.ChangeType; bool and
            // char are excluded because they need the flag mappings below.
            if ((valueToConvertType.IsPrimitive || valueToConvertType == typeof(decimal)) && 
                (destinationType.IsPrimitive || destinationType == typeof(decimal)) && 
                valueToConvertType != typeof(bool) && 
                valueToConvertType != typeof(char) && 
                destinationType != typeof(bool) && 
                destinationType != typeof(char))
            {
                return Convert.ChangeType(valueToConvert, destinationType, culture);
            }

            ISingleValueEnumerationDataelement singleValueDataelement = null;
            if (dataelement != null)
            {
                singleValueDataelement = dataelement as ISingleValueEnumerationDataelement;
            }

            if (valueToConvertType == typeof(bool))
            {
                bool valueToConvertBool = (bool)valueToConvert;

                if (singleValueDataelement != null && singleValueDataelement.SingleValueRepresentingTrue != null && singleValueDataelement.SingleValueRepresentingFalse != null)
                {
                    string singleValueString = valueToConvertBool ? singleValueDataelement.SingleValueRepresentingTrue.InternalValue : singleValueDataelement.SingleValueRepresentingFalse.InternalValue;

                    if (destinationType == typeof(char))
                    {
                        // A multi-character code can't become a char.
                        if (singleValueString.Length > 1)
                        {
                            throw new InvalidCastException(
                                                        string.Format(CultureInfo.InvariantCulture, "Cannot cast boolean '{0}' to " +
                                                                                                    "destination type '{1}'", valueToConvertBool, destinationType));
                        }

                        return singleValueString[0];
                    }

                    if (destinationType.IsPrimitive || destinationType == typeof(decimal))
                    {
                        // We have to use decimal to convert it afterwards because we want to avoid a 'A value of type 'System.Int64' cannot be converted to 'System.Single'' conversion
                        return Convert.ChangeType(decimal.Parse(singleValueString, CultureInfo.InvariantCulture), destinationType, CultureInfo.InvariantCulture);
                    }

                    if (destinationType.IsEnum)
                    {
                        object result;
                        if (!StringEnumConverter.TryConvertFromString(singleValueString, destinationType, out result))
                        {
                            int intValue = int.Parse(singleValueString, CultureInfo.InvariantCulture);
                            result = Enum.ToObject(destinationType, intValue);
                        }

                        return result;
                    }

                    if (destinationType == typeof(BigDecimal))
                    {
                        return new BigDecimal(singleValueString);
                    }

                    throw new InvalidCastException(
                                string.Format(CultureInfo.InvariantCulture, "Cannot cast boolean '{0}' to " +
                                                                            "destination type '{1}'", valueToConvertBool, destinationType));
                }

                if (destinationType == typeof(char))
                {
                    if (dataelement != null && dataelement.BusinessDatatype == BusinessDatatypes.Boolean)
                    {
                        if (dataelement.BusinessFormat == BusinessFormats.Alphabetic)
                        {
                            return valueToConvertBool ? BooleanAlphabeticTrueChar : BooleanAlphabeticFalseChar;
                        }
                    }

                    return valueToConvertBool ? BooleanNumericTrueChar : BooleanNumericFalseChar;
                }

                if (destinationType.IsPrimitive || destinationType == typeof(decimal))
                {
                    return Convert.ChangeType(valueToConvertBool ? BooleanNumericTrueInt : BooleanNumericFalseInt, destinationType, CultureInfo.InvariantCulture);
                }

                if (destinationType.IsEnum)
                {
                    int intValue = valueToConvertBool ? BooleanNumericTrueInt : BooleanNumericFalseInt;

                    object result;
                    if (!StringEnumConverter.TryConvertFromString(intValue.ToString(CultureInfo.InvariantCulture), destinationType, out result))
                    {
                        result = Enum.ToObject(destinationType, intValue);
                    }

                    return result;
                }

                if (destinationType == typeof(BigDecimal))
                {
                    return new BigDecimal((valueToConvertBool ? BooleanNumericTrueInt : BooleanNumericFalseInt).ToString(CultureInfo.InvariantCulture));
                }
            }
            else if (valueToConvertType == typeof(char))
            {
                // Char to other primitive types:
                char charValue = (char)valueToConvert;
                if (destinationType == typeof(bool))
                {
                    if (singleValueDataelement != null && singleValueDataelement.SingleValueRepresentingTrue != null && singleValueDataelement.SingleValueRepresentingFalse != null)
                    {
                        string valueString = charValue.ToString();

                        if (valueString == singleValueDataelement.SingleValueRepresentingTrue.InternalValue)
                        {
                            return true;
                        }

                        if (valueString == singleValueDataelement.SingleValueRepresentingFalse.InternalValue)
                        {
                            return false;
                        }

                        throw new InvalidCastException(
                                    string.Format(CultureInfo.InvariantCulture, "Cannot cast character '{0}' to " +
                                                                                "destination type '{1}'", valueString, destinationType));
                    }

                    if (dataelement != null)
                    {
                        if (dataelement.BusinessDatatype == BusinessDatatypes.Boolean)
                        {
                            if (dataelement.BusinessFormat == BusinessFormats.Alphabetic)
                            {
                                switch (charValue)
                                {
                                    case BooleanAlphabeticTrueChar:
                                        return true;
                                    case BooleanAlphabeticFalseChar:
                                        return false;
                                }
                            }
                        }
                    }

                    switch (charValue)
                    {
                        case BooleanNumericTrueChar:
                            return true;
                        case BooleanNumericFalseChar:
                            return false;
                    }

                    throw new InvalidCastException(
                                    string.Format(CultureInfo.InvariantCulture, "Cannot cast char '{0}' to " +
                                                                                "destination type '{1}'", charValue, destinationType));
                }

                if (destinationType.IsPrimitive || destinationType == typeof(decimal))
                {
                    // A char is converted by its digit value, e.g. '7' becomes 7, not by its
                    // character code; a non-digit char throws.
                    return Convert.ChangeType(int.Parse(charValue.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), destinationType, CultureInfo.InvariantCulture);
                }

                if (destinationType.IsEnum)
                {
                    string valueString = charValue.ToString(CultureInfo.InvariantCulture);

                    object result;
                    if (!StringEnumConverter.TryConvertFromString(valueString, destinationType, out result))
                    {
                        // Char enum values are read as digits, e.g. '2' becomes 2.
                        byte charByte = byte.Parse(valueString, DefaultIntegerNumberStyles, CultureInfo.InvariantCulture);
                        result = Enum.ToObject(destinationType, charByte);
                    }

                    return result;
                }

                if (destinationType == typeof(BigDecimal))
                {
                    return new BigDecimal(charValue.ToString(CultureInfo.InvariantCulture));
                }
            }
            else if (valueToConvertType.IsPrimitive || valueToConvertType == typeof(decimal) || valueToConvertType == typeof(BigDecimal))
            {
                // Invariant text is used so the comparisons with the '1'/'0' codes and with single
                // value codes don't depend on the culture.
                string valueString = valueToConvertType != typeof(BigDecimal) ? (valueToConvert as IConvertible)?.ToString(CultureInfo.InvariantCulture) ?? string.Empty : valueToConvert.ToString();

                if (destinationType == typeof(bool))
                {
                    if (singleValueDataelement != null && singleValueDataelement.SingleValueRepresentingTrue != null && singleValueDataelement.SingleValueRepresentingFalse != null)
                    {
                        if (valueString == singleValueDataelement.SingleValueRepresentingTrue.InternalValue)
                        {
                            return true;
                        }

                        if (valueString == singleValueDataelement.SingleValueRepresentingFalse.InternalValue)
                        {
                            return false;
                        }

                        throw new InvalidCastException(
                                    string.Format(CultureInfo.InvariantCulture, "Cannot cast value '{0}' to " +
                                                                                "destination type '{1}'", valueToConvert.ToString(), destinationType));
                    }

                    switch (valueString)
                    {
                        case BooleanNumericTrue:
                            return true;
                        case BooleanNumericFalse:
                            return false;
                    }

                    throw new InvalidCastException(
                                string.Format(CultureInfo.InvariantCulture, "Cannot cast value '{0}' to " +
                                                                            "destination type '{1}'", valueToConvert.ToString(), destinationType));
                }

                if (destinationType == typeof(char))
                {
                    return char.Parse(valueString);
                }

                if (destinationType.IsPrimitive || destinationType == typeof(decimal))
                {
                    return ConvertValueFromString(destinationType, valueString, null, null, dataelement);
                }

                if (destinationType.IsEnum)
                {
                    object result;
                    if (!StringEnumConverter.TryConvertFromString(valueString, destinationType, out result))
                    {
                        // If the desierd value consists of several enumerated types (e.g. code-values) the method 'Enum.ToObject(...)'
                        // only accepts these datatypes: sbyte, byte, short, ushort, int, uint, long or ulong!
                        if (valueToConvertType == typeof(decimal) || valueToConvertType == typeof(double) || valueToConvertType == typeof(float))
                        {
                            valueToConvert = Convert.ChangeType(valueToConvert, typeof(long), CultureInfo.InvariantCulture);
                        }
                        else if (valueToConvertType == typeof(BigDecimal))
                        {
                            valueToConvert = ConvertValueFromString(typeof(long), valueString, null, null, dataelement);
                        }

                        result = Enum.ToObject(destinationType, valueToConvert);
                    }

                    return result;
                }

                if (destinationType == typeof(BigDecimal))
                {
                    return new BigDecimal(valueString);
                }
            }
            else if (valueToConvertType.IsEnum)
            {
                var valueToConvertEnum = (Enum)valueToConvert;
                
                string valueString;
                if (StringEnumConverter.TryConvertToString(valueToConvertEnum, out valueString))
                {
                    // First test if we can use a conventional internal value of the dataelement
                    if (destinationType == typeof(bool))
                    {
                        if (singleValueDataelement != null && singleValueDataelement.SingleValueRepresentingTrue != null && singleValueDataelement.SingleValueRepresentingFalse != null)
                        {
                            if (valueString == singleValueDataelement.SingleValueRepresentingTrue.InternalValue)
                            {
                                return true;
                            }

                            if (valueString == singleValueDataelement.SingleValueRepresentingFalse.InternalValue)
                            {
                                return false;
                            }

                            throw new InvalidCastException(
                                        string.Format(CultureInfo.InvariantCulture, "Cannot cast Enum-Value '{0}' to " +
                                                                                    "destination type '{1}'", valueToConvert, destinationType));
                        }

                        if (dataelement != null && dataelement.BusinessDatatype == BusinessDatatypes.Boolean)
                        {
                            if (dataelement.BusinessFormat == BusinessFormats.Alphabetic)
                            {
                                switch (valueString)
                                {
                                    case BooleanAlphabeticTrue:
                                        return true;
                                    case BooleanAlphabeticFalse:
                                        return false;
                                }
                            }
                        }

                        switch (valueString)
                        {
                            case BooleanNumericTrue:
                                return true;
                            case BooleanNumericFalse:
                                return false;
                        }

                        throw new InvalidCastException(
                                    string.Format(CultureInfo.InvariantCulture, "Cannot string enum value '{0}' to " +
                                                                                "destination type '{1}'", valueString, destinationType));
                    }

                    if (destinationType == typeof(char))
                    {
                        return char.Parse(valueString);
                    }

                    if (destinationType.IsPrimitive || destinationType == typeof(decimal))
                    {
                        return Convert.ChangeType(valueString, destinationType, CultureInfo.InvariantCulture);
                    }

                    if (destinationType == typeof(BigDecimal))
                    {
                        return new BigDecimal(valueString);
                    }

                    if (destinationType == typeof(DateTime) ||
                        destinationType == typeof(Guid) ||
                        destinationType == typeof(TimeSpan))
                    {
                        return ConvertValueFromString(destinationType, valueString, null, null, dataelement);
                    }
                }
                else
                {
                    // If no conventional internal value is assigned we use a simple conversion method
                    long enumValue = (long)Convert.ChangeType(valueToConvertEnum, typeof(long), CultureInfo.InvariantCulture);

                    if (destinationType == typeof(bool))
                    {
                        if (singleValueDataelement != null && singleValueDataelement.SingleValueRepresentingTrue != null && singleValueDataelement.SingleValueRepresentingFalse != null)
                        {
                            string valueString2 = enumValue.ToString(CultureInfo.InvariantCulture);
                            if (valueString2 == singleValueDataelement.SingleValueRepresentingTrue.InternalValue)
                            {
                                return true;
                            }

                            if (valueString2 == singleValueDataelement.SingleValueRepresentingFalse.InternalValue)
                            {
                                return false;
                            }

                            throw new InvalidCastException(
                                        string.Format(CultureInfo.InvariantCulture, "Cannot cast string '{0}' to " +
                                                                                    "destination type '{1}'", valueToConvert, destinationType));
                        }

                        if (enumValue.Equals(BooleanNumericTrueInt))
                        {
                            return true;
                        }

                        if (enumValue.Equals(BooleanNumericFalseInt))
                        {
                            return false;
                        }

                        throw new InvalidCastException(
                                    string.Format(CultureInfo.InvariantCulture, "Cannot cast value '{0}' to " +
                                                                                "destination type '{1}'", valueToConvert.ToString(), destinationType));
                    }

                    if (destinationType == typeof(char))
                    {
                        valueString = valueToConvertEnum.ToString("D");
                        return char.Parse(valueString);
                    }

                    if (destinationType.IsPrimitive || destinationType == typeof(decimal))
                    {
                        return Convert.ChangeType(enumValue, destinationType, CultureInfo.InvariantCulture);
                    }

                    if (destinationType == typeof(BigDecimal))
                    {
                        valueString = valueToConvertEnum.ToString("D");
                        return new BigDecimal(valueString);
                    }
                }
            }
            else if (valueToConvertType == typeof(DateTime) ||
                     valueToConvertType == typeof(Guid) ||
                     valueToConvertType == typeof(TimeSpan))
            {
                object result;
                if (destinationType.IsEnum &&
                    StringEnumConverter.TryConvertFromString(ConvertValueToString(valueToConvert, null, null, dataelement), destinationType, out result))
                {
                    return result;
                }
            }

            // Every combination not handled above ends here, including a bool or char destination
            // that no branch matched.
            throw new InvalidCastException(
                            string.Format(CultureInfo.InvariantCulture, "Cannot cast source type '{0}' to " +
                                                                        "destination type '{1}'", valueToConvertType, destinationType));
        }

        /// <summary>
        /// Gets a read only collection of all standard values for a type given by the <see cref="DataelementAttribute">DataelementAttribute</see>-Attribute,
        /// the <see cref="PropertyDescriptor">PropertyDescriptor</see> or the <see cref="ITypeDescriptorContext">ITypeDescriptorContext</see>.
        /// </summary>
        /// <param name="context">The context (if any).</param>
        /// <param name="converterContext">The converter context.</param>
        /// <returns>The value list suggested by the dataelement - if any was found, otherwise <c>null</c>is returned.</returns>
        private static ReadOnlyCollection<ISingleValue> GetValueListFromDataelement(ITypeDescriptorContext context, DataelementValueTypeConverterContext converterContext)
        {
            if (converterContext.SingleValueEnumerationDataelement != null)
            {
                string actualPreferredValues = null;
                if (converterContext.EnablePreferredValues == DefaultBoolean.True)
                {
                    actualPreferredValues = GetActualPreferredValues(converterContext, context.Instance, context.PropertyDescriptor, converterContext.Extenders, converterContext.ExtenderContext);
                }

                bool useNullItem = converterContext.IsNullable && (converterContext.UseNullItem == NullItemMode.Always || (converterContext.UseNullItem == NullItemMode.IfNullTextSet && converterContext.ValidNullTextSet));
                bool singleValuesHasNullValue = converterContext.SingleValueEnumerationDataelement.ContainsSingleValue(Misc.NullRepresentationForInternalValue);

                if (useNullItem && converterContext.SingleValueEnumerationDataelement.Encoded && converterContext.SingleValueEnumerationDataelement.ContainsSingleValue(Misc.NullRepresentationForInternalValue))
                {
                    // SingleValueEnumerations may also be encoded
                    if (converterContext.NullItemInternalValue == converterContext.NullSingleValueInternalValue)
                    {
                        // disable the usage of the NullItem if it uses the same internal value as the NullSingleValue 
                        useNullItem = false;
                    }
                    else
                    {
                        // A null item that stands for a null value would collide with the encoded
                        // null single value, which already represents null.
                        if (converterContext.NullValue == null)
                        {
                            useNullItem = false;
                        }
                    }
                }

                bool fixSeparator = false;
                if (!converterContext.SingleValueEnumerationDataelement.Encoded && (converterContext.SingleValueEnumerationDataelement.BusinessDatatype == BusinessDatatypes.Decimal ||
                                                                                    converterContext.SingleValueEnumerationDataelement.BusinessDatatype == BusinessDatatypes.Money))
                {
                    fixSeparator = true;
                }

                // Only these four cases need a modified list; the work is done on a deep copy so
                // the shared dataelement's single values are never changed.
                if (useNullItem || singleValuesHasNullValue || actualPreferredValues != null || fixSeparator)
                {
                    ISingleValueEnumerationDataelement backupSingleValueEnumerationDataelement = converterContext.SingleValueEnumerationDataelement;
                    var singleValueEnumerationDataelementClone = backupSingleValueEnumerationDataelement.Copy(CopyMethods.DeepCopy) as ISingleValueEnumerationDataelement;
                    if (singleValueEnumerationDataelementClone == null)
                    {
                        throw new InvalidOperationException("An error occurred while creating a copy of the ISingleValueEnumerationDataelement.");
                    }

                    singleValueEnumerationDataelementClone.Extendable = true;

                    if (actualPreferredValues != null)
                    {
                        int singleValueClonePos = 0;
                        foreach (string prefValue in DataelementAttribute.SpecialSplit(actualPreferredValues, ',', '"', true, true, true))
                        {
                            ISingleValue foundSingleValue = backupSingleValueEnumerationDataelement.TryGetSingleValue(prefValue);
                            if (foundSingleValue != null)
                            {
                                // It's a valid value, let's add it as preferred value, 
                                // but store its display text as internal value only
                                // to handle real encoded dataelements of other projects.

                                var singleValueClone = foundSingleValue.Copy(CopyMethods.DeepCopy) as ISingleValue;
                                if (singleValueClone == null)
                                {
                                    throw new InvalidOperationException("An error occurred while creating a copy of the ISingleValue.");
                                }

                                // copy actual value
                                singleValueClone.InternalValue = PrefixOfPreferredValuesForInternalValue + singleValueClonePos.ToString(CultureInfo.InvariantCulture);
                                singleValueEnumerationDataelementClone.InsertSingleValue(singleValueClonePos, singleValueClone);

                                // save data of orginal single value
                                singleValueClone.InternalValue = backupSingleValueEnumerationDataelement.Encoded ? foundSingleValue.InternalValue : foundSingleValue.MeaningValue;
                                singleValueClonePos++;
                            }
                            else if (backupSingleValueEnumerationDataelement.Extendable && !backupSingleValueEnumerationDataelement.Encoded)
                            {
                                // It's a not a value, let's give a strong hint that no dataelement value was found and this is
                                // not a valid value.
                                singleValueEnumerationDataelementClone.InsertNewSingleValue(singleValueClonePos, null, PrefixOfPreferredValuesForInternalValue + singleValueClonePos.ToString(CultureInfo.InvariantCulture), prefValue).InternalValue = prefValue;
                                singleValueClonePos++;
                            }
                        }

                        // The separator sits after the last preferred value; with a null item
                        // inserted at position 0 everything moves down by one. Example: two
                        // preferred values and a null item give a separator index of 2.
                        if (singleValueClonePos >= 1)
                        {
                            if (useNullItem)
                            {
                                singleValueClonePos++;
                            }

                            converterContext.SetSeparatorIndex(singleValueClonePos - 1);
                        }
                    }

                    if (fixSeparator)
                    {
                        // Normalize the dataelement values adding locale sepertor to 'real value' of separator
                        foreach (ISingleValue singleValue in singleValueEnumerationDataelementClone.SingleValues)
                        {
                            // Non-encoded decimal and money values are stored with '.', so the
                            // list is shown with the current culture's separator, e.g. "1.5"
                            // becomes "1,5" under a comma culture.
                            singleValue.InternalValue = singleValue.InternalValue.Replace(DecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            singleValue.MeaningValue = singleValue.MeaningValue.Replace(DecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        }
                    }

                    if (useNullItem)
                    {
                        // Inserted under a temporary internal value first and renamed afterwards,
                        // so the insert never clashes with an existing entry that already uses the
                        // null item's value.
                        ISingleValue nullValue = singleValueEnumerationDataelementClone.InsertNewSingleValue(0, null, RepresentationOfNullValueForInternalValueTemp, converterContext.NullText ?? string.Empty);
                        nullValue.InternalValue = backupSingleValueEnumerationDataelement.Encoded ? converterContext.NullItemInternalValue : converterContext.NullText ?? string.Empty;
                    }

                    if (singleValuesHasNullValue)
                    {
                        singleValueEnumerationDataelementClone.TryGetSingleValue(Misc.NullRepresentationForInternalValue).InternalValue = converterContext.NullSingleValueInternalValue;
                    }

                    // Extendable was only switched on to allow the inserts above; it is switched
                    // off again before the list is handed out.
                    singleValueEnumerationDataelementClone.Extendable = false;

                    return singleValueEnumerationDataelementClone.SingleValues;
                }

                return converterContext.SingleValueEnumerationDataelement.SingleValues;
            }
            
            if (converterContext.Dataelement != null && converterContext.IsNullable)
            {
                // Dataelement based SingleValueEnumerations
                if (converterContext.UseNullItem == NullItemMode.Always || (converterContext.UseNullItem == NullItemMode.IfNullTextSet && converterContext.ValidNullTextSet))
                {
                    // Without a value list, a nullable dataelement still gets a list that holds
                    // only the null item, built in a temporary enumeration.
                    var singleValueEnumerationDataelementClone = converterContext.ProjectInventory.CreateNewDataelement(DataelementTypes.SingleValueEnumerationDataelement, 0, 0, "0") as ISingleValueEnumerationDataelement;
                    if (singleValueEnumerationDataelementClone == null)
                    {
                        throw new InvalidOperationException("An error occurred while creating a new ISingleValueEnumerationDataelement");
                    }

                    singleValueEnumerationDataelementClone.Extendable = true;
                    ISingleValue nullValue = singleValueEnumerationDataelementClone.AddNewSingleValue(converterContext.NullText, converterContext.NullText);

                    return new List<ISingleValue>(new[] { nullValue }).AsReadOnly();
                }
            }

            return null;
        }

        private static ReadOnlyCollection<ISingleValue> CreateSingleValuesForEnum(ITypeDescriptorContext context, DataelementValueTypeConverterContext converterContext, Type type)
        {
            var enumConverter = new EnumConverter(type);
            var singleValueEnumerationDataelementClone = converterContext.ProjectInventory.CreateNewDataelement(DataelementTypes.SingleValueEnumerationDataelement, 0, 0, "0") as ISingleValueEnumerationDataelement;
            if (singleValueEnumerationDataelementClone == null)
            {
                throw new InvalidOperationException("An error occurred while creating a new ISingleValueEnumerationDataelement");
            }

            singleValueEnumerationDataelementClone.Extendable = true;
            // Each enum member's name is used both as internal value and as display text.
            foreach (object singleValue in enumConverter.GetStandardValues(context))
            {
                singleValueEnumerationDataelementClone.AddNewSingleValue(singleValue.ToString(), singleValue.ToString());
            }

            return singleValueEnumerationDataelementClone.SingleValues;
        }

        /// <summary>
        /// Converts the value to converter type without any exception be thrown.
        /// </summary>
        /// <param name="valueToConvert">The value to convert.</param>
        /// <param name="culture">The culture to use.</param>
        /// <param name="format">The format string.</param>
        /// <param name="dataelement">The dataelement to use.</param>
        /// <returns>
        /// The converted value if any conversion was possible, otherwise <c>null</c>
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("valueToConvert:null => null")]
        public static string ConvertValueToStringSafely(object valueToConvert, CultureInfo culture, string format, IDataelement dataelement)
        {
            if (valueToConvert == null || valueToConvert == DBNull.Value)
            {
                return null;
            }

            try
            {
                return ConvertValueToString(valueToConvert, culture, format, dataelement);
            }
            catch (InvalidCastException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }

            return null;
        }

        /// <summary>
        /// Convert the string represenation to its corresponding destination type value in a safe way.
        /// </summary>
        ///  
        /// <param name="destinationType">
        /// The type to convert to.
        /// </param>
        /// <param name="valueToConvert">
        /// The value to convert.
        /// </param>
        /// <param name="culture">
        /// The culture to use.
        /// </param>
        /// <param name="format">
        /// The format string.
        /// </param>
        /// <param name="dataelement">
        /// The dataelement to use.
        /// </param>
        /// <returns>
        /// The converted value if any conversion was possible, otherwise null.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("destinationType:null => null")]
        public static object ConvertValueFromStringSafely(Type destinationType, string valueToConvert, CultureInfo culture, string format, IDataelement dataelement)
        {
            // A null input gives null without trying any conversion.
            if (valueToConvert == null)
            {
                return null;
            }

            try
            {
                return ConvertValueFromString(destinationType, valueToConvert, culture, format, dataelement);
            }
            catch (InvalidCastException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }

            return null;
        }

        /// <summary>
        /// Converts the value to converter type in a safe way.
        /// </summary>
        /// <param name="destinationType">Type of the destination.</param>
        /// <param name="valueToConvert">The value to convert.</param>
        /// <param name="culture">The culture to use.</param>
        /// <param name="format">The format string.</param>
        /// <param name="dataelement">The dataelement to use.</param>
        /// <returns>
        /// The converted value if any conversion was possible, otherwise null.
        /// </returns>
        [CanBeNull]
        public static object ConvertValueToSafely(Type destinationType, object valueToConvert, CultureInfo culture, string format, IDataelement dataelement)
        {
            try
            {
                return ConvertValueTo(destinationType, valueToConvert, culture, format, dataelement);
            }
            catch (InvalidCastException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }

            return null;
        }
    }
}
