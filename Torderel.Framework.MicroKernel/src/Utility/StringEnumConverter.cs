using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
  /// <summary>
  /// Converter for enums
  /// </summary>
  public static class StringEnumConverter
  {
    /// <summary>
    /// Builds both lookup tables for an enum type under the lock and publishes them together, so a
    /// reader never sees only one direction. Only fields with exactly one StringEnumValueAttribute
    /// take part; other members are absent from both tables.
    /// </summary>
    private static void AddEnumToCache(Type enumType, out Dictionary<string, object> newCacheEntryStringToEnum, out Dictionary<object, string> newCacheEntryEnumToString)
    {
      // Every read of the caches goes through here under the lock, so a reader never meets a
      // concurrent Add and the type is never added twice.
      lock(LockObject)
      {
        // Only create the cache entries if the cache doesn't contain them now
        if (!EnumCacheEnumToString.TryGetValue(enumType, out newCacheEntryEnumToString))
        {
          // Create two dictionaries (both directions)
          newCacheEntryStringToEnum = new Dictionary<string, object>();
          newCacheEntryEnumToString = new Dictionary<object, string>();

          // Read field name and value
          foreach(var field in enumType.GetFields())
          {
            // Field name is the enum value itself
            // Get StringEnumAttribute
            if (field.GetCustomAttributes(typeof(StringEnumValueAttribute), false) is StringEnumValueAttribute[] stringEnumAttributes && stringEnumAttributes.Length == 1)
            {
              // Parsing by field name gives the boxed enum value, so lookups by a boxed Enum in
              // the enum-to-string table match on type and value.
              object enumValue = Enum.Parse(enumType, field.Name);

              // String value already used?
              if (newCacheEntryStringToEnum.ContainsKey(stringEnumAttributes[0].StringValue))
              {
                // Always throw an exception with an invariant culture exception message
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The string value '{0}' (enum value '{1}') of enum '{2}' is already used by other enum value", stringEnumAttributes[0].StringValue, field.Name, enumType));
              }

              // Add values to caches
              newCacheEntryStringToEnum.Add(stringEnumAttributes[0].StringValue, enumValue);
              // If two members share one numeric value, this Add throws, because the
              // enum-to-string table already holds that boxed value.
              newCacheEntryEnumToString.Add(enumValue, stringEnumAttributes[0].StringValue);
            }
          }

          // Add dictionaries to global cache
          EnumCacheStringToEnum.Add(enumType, newCacheEntryStringToEnum);
          // The string-to-enum table is added before this one. Callers that find an entry here
          // read the other table without a guard, so both tables must always be added together.
          EnumCacheEnumToString.Add(enumType, newCacheEntryEnumToString);
        }
        else
        {
          // Only the string-to-enum output needs fetching here, because the TryGetValue above
          // already filled the enum-to-string output.
          newCacheEntryStringToEnum = EnumCacheStringToEnum[enumType];
        }
      }
    }

    /// <summary>
    /// Returns null when the enum value carries no string value. The public callers turn that null
    /// into an exception, a false result, or a false from CanConvertToString.
    /// </summary>
    private static string ConvertToStringHelper(Enum enumValue)
    {
      // Get cache
      Type enumType = enumValue.GetType();

      // Try to get cache. AddEnumToCache looks it up under the lock and returns the table that is
      // already cached, or builds it.
      AddEnumToCache(enumType, out _, out Dictionary<object, string> cacheEnumToString);

      // A value with no attribute, or a combined flags value, is not in the table, so stringValue
      // stays null.
      cacheEnumToString.TryGetValue(enumValue, out string stringValue);

      return stringValue;
    }

    #region Conversion from string to enum

    /// <summary>
    /// Convert equal named string to enum.
    /// </summary>
    /// <seealso cref="ConvertFromString{TEnumType}(string)"/>
    /// <param name="value">The value.</param>
    /// <param name="enumType">Type of the enum.</param>
    /// <exception cref="ArgumentNullException">enumType is null.</exception>
    /// <exception cref="ArgumentException">enumType is not an enumerator or value is null or value cannot be converted or enum type and value are not compatible.</exception>
    /// <returns>
    /// An enum value of type <paramref name="enumType"/> with the equal value of the <paramref name="value"/> or <c>null</c> if value is null and enumType is nullable.
    /// </returns>
    [CanBeNull]
    [ContractAnnotation("enumType:null => halt")]
    [Pure]
    public static object ConvertFromString(string value, [NotNull] Type enumType)
    {
      // The enum type is needed both to pick the cache and to build error messages, so a null type
      // fails at once.
      if (enumType == null)
      {
        throw new ArgumentNullException(nameof(enumType));
      }

      Type workEnumType = enumType;

      // A Nullable<TEnum> is unwrapped to TEnum for the lookup. It also lets a null string return
      // null instead of throwing.
      bool isEnumTypeNullable = enumType.IsGenericType && enumType.GetGenericTypeDefinition() == typeof(Nullable<>);
      if (isEnumTypeNullable)
      {
        workEnumType = Nullable.GetUnderlyingType(enumType);
      }

      if (!workEnumType.IsEnum)
      {
        // Always throw an exception with an invariant culture exception message
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Cannot convert to type '{0}' because it is not an enum", enumType));
      }

      // Check value is null
      if (value == null)
      {
        // Only a nullable target can hold the result of converting null. A plain enum target
        // throws.
        if (isEnumTypeNullable)
        {
          return null;
        }

        // Always throw an exception with an invariant culture exception message
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Null cannot be converted to type '{0}'", workEnumType));
      }

      // Get cache. The enum-to-string output is discarded here, but it is still cached for later
      // ConvertToString calls.
      AddEnumToCache(workEnumType, out Dictionary<string, object> cacheStringToEnum, out _);

      // The lookup is exact and case-sensitive, and it uses the assigned string values, not the
      // member names.
      if (!cacheStringToEnum.TryGetValue(value, out object enumValueFromString))
      {
        // Always throw an exception with an invariant culture exception message
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Value '{1}' cannot be converted to type '{0}'", enumType, value));
      }

      return enumValueFromString;
    }

    /// <summary>
    /// Convert equal named string to enum.
    /// </summary>
    /// <typeparam name="TEnumType">Type of the enum.</typeparam>
    /// <exception cref="ArgumentNullException">enumType is null.</exception>
    /// <exception cref="ArgumentException">enumType is not an enumerator or value is null or value cannot be converted or enum type and value are not compatible.</exception>
    /// <param name="value">The value.</param>
    /// <returns>
    /// An enum value of type <typeparamref name="TEnumType" /> with the equal value of the <paramref name="value" />.
    /// </returns>
    [CanBeNull]
    [Pure]
    public static TEnumType ConvertFromString<TEnumType>(string value)
    {
      // A null result from a nullable TEnumType casts to a null Nullable<T>. For a plain enum,
      // null never reaches this cast, because the non-generic overload throws first.
      return (TEnumType)ConvertFromString(value, typeof(TEnumType));
    }

    /// <summary>
    /// Check whether value can convert string to enum.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="enumType">Type of the enum.</param>
    /// <exception cref="ArgumentNullException">enumType is null.</exception>
    /// <returns>
    /// <c>true</c> if value can be converted to a member of <paramref name="enumType" />; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    [ContractAnnotation("enumType:null => halt")]
    public static bool CanConvertFromString(string value, Type enumType)
    {
      if (enumType == null)
      {
        throw new ArgumentNullException(nameof(enumType));
      }

      Type workEnumType = enumType;

      // A nullable enum uses the same cache as its underlying enum type.
      bool isEnumTypeNullable = enumType.IsGenericType && enumType.GetGenericTypeDefinition() == typeof(Nullable<>);
      if (isEnumTypeNullable)
      {
        workEnumType = Nullable.GetUnderlyingType(enumType);
      }

      if (!workEnumType.IsEnum)
      {
        return false;
      }

      // A null string value can only be converted to a nullable enum
      if (value == null)
      {
        // A null string gives true only when the target is Nullable<TEnum>.
        return isEnumTypeNullable;
      }

      // Get cache
      AddEnumToCache(workEnumType, out Dictionary<string, object> cacheStringToEnum, out _);

      return cacheStringToEnum.ContainsKey(value);
    }

    /// <summary>
    /// Check whether value can convert string to enum.
    /// </summary>
    /// <typeparam name="TEnumType">Type of the enum.</typeparam>
    /// <param name="value">The value.</param>
    /// <returns>
    /// <c>true</c> if value can be converted to a member of <typeparamref name="TEnumType" />; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    public static bool CanConvertFromString<TEnumType>(string value)
    {
      return CanConvertFromString(value, typeof(TEnumType));
    }

    /// <summary>
    /// Tries to convert equal named string to enum.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="enumType">Type of the enum.</param>
    /// <param name="enumValue">The enum value.</param>
    /// <returns>
    /// <c>true</c> if value can be converted to a member of <paramref name="enumType" />; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    [ContractAnnotation("enumType:null => false; => false, enumValue:null;=> true, enumValue:notnull")]
    public static bool TryConvertFromString(string value, Type enumType, out object enumValue)
    {
      // Set before any early return, so enumValue is null on every false path and also when a null
      // string converts to a nullable enum.
      enumValue = null;

      if (enumType == null)
      {
        return false;
      }

      Type workEnumType = enumType;

      bool isEnumTypeNullable = workEnumType.IsGenericType && enumType.GetGenericTypeDefinition() == typeof(Nullable<>);
      if (isEnumTypeNullable)
      {
        workEnumType = Nullable.GetUnderlyingType(enumType);
      }

      if (!workEnumType.IsEnum)
      {
        return false;
      }

      // Check value is null
      if(value == null)
      {
        // For a nullable enum and a null string this returns true, and enumValue stays null.
        return isEnumTypeNullable;
      }

      // Get cache
      AddEnumToCache(workEnumType, out Dictionary<string, object> cacheStringToEnum, out _);

      if (!cacheStringToEnum.TryGetValue(value, out enumValue))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Tries to convert equal named string to enum.
    /// </summary>
    /// <typeparam name="TEnumType">Type of the enum.</typeparam>
    /// <param name="value">The value.</param>
    /// <param name="enumValue">The enum value.</param>
    /// <returns>
    /// <c>true</c> if value can be converted to a member of <typeparamref name="TEnumType" />; otherwise <c>false</c>.
    /// </returns>
    [ContractAnnotation("=> true, enumValue:notNull; => false, enumValue:null")]
    public static bool TryConvertFromString<TEnumType>(string value, out TEnumType enumValue)
    {
      // Left at default on failure, which for an enum is its zero value, not null.
      enumValue = default;
      if (TryConvertFromString(value, typeof(TEnumType), out object enumValueAsObject))
      {
        enumValue = (TEnumType)enumValueAsObject;

        return true;
      }

      return false;
    }

    #endregion

    #region Conversion to string from enum

    /// <summary>
    /// Convert equal named enum value to string.
    /// </summary>
    /// <exception cref="ArgumentException">enumValueInfo enum value has no string value. So it cannot be converted.</exception>
    /// <param name="enumValue">The enum value.</param>
    /// <returns>
    /// A string with the equal value of the <paramref name="enumValue" />.
    /// </returns>
    [CanBeNull]
    [Pure]
    [ContractAnnotation("enumValue:null => null")]
    public static string ConvertToString(Enum enumValue)
    {
      // A null enum converts to a null string instead of throwing. The matching Can/Try methods
      // return true in this case.
      if (enumValue == null)
      {
        return null;
      }

      string result = ConvertToStringHelper(enumValue);

      if (result == null)
      {
        // Null means that the enum value has no string value. So the enum cannot be converted.

        // Always throw an exception with an invariant culture exception message
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The enum '{0}' has no string value for enum value '{1}'", enumValue.GetType(),  enumValue));
      }

      return result;
    }

    /// <summary>
    /// Check whether enum value can convert to string.
    /// </summary>
    /// <param name="enumValue">The enum value.</param>
    /// <returns>
    /// <c>true</c> if <paramref name="enumValue" /> can be converted to its string value; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    [ContractAnnotation("enumValue:null => true")]
    public static bool CanConvertToString(Enum enumValue)
    {
      if (enumValue == null)
      {
        return true;
      }

      // Fills the cache for this enum type as a side effect.
      return ConvertToStringHelper(enumValue) != null;
    }

    /// <summary>
    /// Tries to convert equal named enum value to string.
    /// </summary>
    /// <param name="enumValue">The enum value.</param>
    /// <param name="stringValue">The string value.</param>
    /// <returns>
    /// <c>true</c> if <paramref name="enumValue" /> can be converted to its string value; otherwise <c>false</c>.
    /// </returns>
    [ContractAnnotation("enumValue:null => true")]
    public static bool TryConvertToString(Enum enumValue, out string stringValue)
    {
      // Stays null for a null enum, even though the method returns true.
      stringValue = null;

      if (enumValue == null)
      {
        return true;
      }

      stringValue = ConvertToStringHelper(enumValue);
      if (stringValue == null)
      {
        return false;
      }

      return true;
    }
    #endregion

    /// <summary>
    /// Gets all string values of the supplied enumType.
    /// </summary>
    /// <param name="enumType">Type of the enumeration.</param>
    /// <returns>
    /// An IEnumerable of strings which represent all enumeration values as string.
    /// </returns>
    [ContractAnnotation("enumType:null => halt")]
    [Pure]
    public static IEnumerable<string> GetAllStringValues(Type enumType)
    {
      if (enumType == null)
      {
        throw new ArgumentNullException(nameof(enumType));
      }

      Type workEnumType = enumType;

      if (enumType.IsGenericType && enumType.GetGenericTypeDefinition() == typeof(Nullable<>))
      {
        workEnumType = Nullable.GetUnderlyingType(enumType);
      }

      if (!workEnumType.IsEnum)
      {
        // Always throw an exception with an invariant culture exception message
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Type '{0}' is not an enum", enumType));
      }

      // Get cache. The returned key collection belongs to the shared cache and is not copied.
      AddEnumToCache(workEnumType, out Dictionary<string, object> cacheStringToEnum, out _);

      // Return all string values
      return cacheStringToEnum.Keys;
    }

    /// <summary>
    /// Both caches are keyed by the unwrapped enum Type. They are written and read only under
    /// LockObject.
    /// </summary>
    private static readonly Dictionary<object, Dictionary<string, object>> EnumCacheStringToEnum = new Dictionary<object, Dictionary<string, object>>();
    private static readonly Dictionary<object, Dictionary<object, string>> EnumCacheEnumToString = new Dictionary<object, Dictionary<object, string>>();
    private static readonly object LockObject = new object();
  }
}
