using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// Converts an enum from and to a string value by checking for <see cref="StringEnumValueAttribute"/>s.
	/// The string values for a specific type are cached in an internal dictionary.
	/// </summary>
	public static class StringEnumConverter
	{
		private static void AddEnumToCache(Type enumType, out Dictionary<string, object> newCacheEntryStringToEnum, out Dictionary<object, string> newCacheEntryEnumToString)
		{
			// Every read of the caches goes through here under the lock, so a reader never meets
			// a concurrent Add and the type is never added twice.
			lock (LockObject)
			{
				// Presence is tested on the enum-to-string cache, but both caches are filled
				// together under the lock, so either one marks the type as cached.
				if (!EnumCacheEnumToString.TryGetValue(enumType, out newCacheEntryEnumToString))
				{
					newCacheEntryStringToEnum = new Dictionary<string, object>();
					newCacheEntryEnumToString = new Dictionary<object, string>();
					//dictionary wasn't found in the cache -> determine the enum values and their values from the type definition
					var fieldInfos = enumType.GetFields();
					foreach (var fieldInfo in fieldInfos)
					{
						if (fieldInfo.GetCustomAttributes(typeof(StringEnumValueAttribute), false) is StringEnumValueAttribute[] attributes)
						{
							// Fields without the attribute, or with it more than once, get no
							// mapping; converting them fails in ConvertToString, and they are
							// missing from GetAllStringValues.
							if (attributes.Length == 1)
							{
								var enumValue = Enum.Parse(enumType, fieldInfo.Name);
								// Two enum members sharing a string would make the reverse lookup
								// ambiguous, so it is rejected; the exception leaves the type out
								// of both caches.
								if (newCacheEntryStringToEnum.ContainsKey(attributes[0].StringValue))
								{
									throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The string value '{0}' (enum value '{1}') of enum '{2}' is already used by other enum value", attributes[0].StringValue, fieldInfo.Name, enumType.ToString()));
								}
								newCacheEntryStringToEnum.Add(attributes[0].StringValue, enumValue);
								// Enum aliases with the same numeric value box to equal keys, so
								// this Add throws for them.
								newCacheEntryEnumToString.Add(enumValue, attributes[0].StringValue);
							}
						}
					}

					// Both caches are added only after the whole type has been scanned, so readers
					// never see a half-built entry.
					EnumCacheStringToEnum.Add(enumType, newCacheEntryStringToEnum);
					EnumCacheEnumToString.Add(enumType, newCacheEntryEnumToString);
				}
				else
				{
					newCacheEntryStringToEnum = EnumCacheStringToEnum[enumType];
				}
			}
		}

		
		/// <summary>
		/// enumType => (stringValue => enumValue)
		/// </summary>
		private static readonly Dictionary<object, Dictionary<string, object>> EnumCacheStringToEnum =
			new Dictionary<object, Dictionary<string, object>>();

		/// <summary>
		/// enumType => (enumValue => stringValue)
		/// </summary>
		private static readonly Dictionary<object, Dictionary<object, string>> EnumCacheEnumToString =
			new Dictionary<object, Dictionary<object, string>>();

		/// <summary>
		/// for thread synchronization
		/// </summary>
		private static readonly object LockObject = new object();


		private static string ConvertToStringHelper(Enum enumValue)
		{
			var enumType = enumValue.GetType();
			// The cache is read under the lock inside AddEnumToCache, which adds the type on a miss.
			AddEnumToCache(enumType, out _, out var enumToString);

			// A member without a string value yields null, which callers treat as not convertible.
			enumToString.TryGetValue(enumValue, out var stringValue);
			return stringValue;
		}

		#region ConvertFromString non-generic

		/// <summary>
		/// Converts a string (which has a <see cref="StringEnumValueAttribute"/> annotation) into an enum value
		/// </summary>
		/// <param name="stringValue">string</param>
		/// <param name="enumType">enum type</param>
		/// <returns>enum value or <c>null</c> if <paramref name="stringValue"/> is <c>null</c> or the enum data type is nullable.</returns>
		[Pure]
		[CanBeNull]
		[ContractAnnotation("enumType:null => halt")]
		public static object ConvertFromString(string stringValue, [NotNull] Type enumType)
		{
			if (enumType == null)
				Guard.ArgumentNotNull(enumType, nameof(enumType));
			var enumTypeInner = enumType;
			// Nullable<TEnum> is unwrapped so that it maps to the same cache entry as TEnum; only
			// the nullable form accepts a null string.
			var isNullable = enumType.IsGenericType && enumType.GetGenericTypeDefinition().Equals(typeof(Nullable<>));
			if (isNullable)
			{
				enumTypeInner = Nullable.GetUnderlyingType(enumType);
			}
			if (!enumTypeInner.IsEnum)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Cannot convert to type '{0}' because it is not an enum", enumType.ToString()));
			}

			if (stringValue == null)
			{
				if (isNullable)
				{
					return null;
				}
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Null cannot be converted to type '{0}'", enumTypeInner.ToString()));
			}

			AddEnumToCache(enumTypeInner, out var stringToEnum, out _);

			// Matching is exact and case-sensitive, using the dictionary's default string
			// comparer.
			if (!stringToEnum.TryGetValue(stringValue, out var enumValue))
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Value '{1}' cannot be converted to type '{0}'", enumType.ToString(), stringValue));
			}

			return enumValue;
		}

		#endregion ConvertFromString non-generic


		#region ConvertFromString generic

		/// <summary>
		/// Generic version of <see cref="ConvertFromString(string,System.Type)"/>
		/// </summary>
		[Pure]
		[CanBeNull]
		public static TEnumType ConvertFromString<TEnumType>(string value)
		{
			// For a nullable TEnumType a null string gives null; for a plain enum it throws rather
			// than returning the default value.
			return (TEnumType)ConvertFromString(value, typeof(TEnumType));
		}
		#endregion ConvertFromString generic


		#region CanConvertFromString non-generic

		/// <summary>
		/// Returns whether <paramref name="stringValue"/> can be converted to <paramref name="enumType"/>. NOTE: If this method
		/// returns false <see cref="ConvertFromString(string,System.Type)"/> will throw an exception;
		/// </summary>
		/// <param name="stringValue">the string value to convert</param>
		/// <param name="enumType">the enum type the string should be converted to</param>
		[Pure]
		[ContractAnnotation("enumType:null => halt")]
		public static bool CanConvertFromString(string stringValue, [NotNull] Type enumType)
		{
			if (enumType == null)
				Guard.ArgumentNotNull(enumType, nameof(enumType));
			var enumTypeInner = enumType;
			var isNullable = enumType.IsGenericType && enumType.GetGenericTypeDefinition().Equals(typeof(Nullable<>));
			if (isNullable)
			{
				enumTypeInner = Nullable.GetUnderlyingType(enumType);
			}
			if (!enumTypeInner.IsEnum)
			{
				return false;
			}
			if (stringValue == null)
			{
				// Null is convertible only for Nullable<TEnum>, the same as ConvertFromString.
				return isNullable;
			}
			if (!enumTypeInner.IsEnum)
			{
				return false;
			}

			AddEnumToCache(enumTypeInner, out var stringToEnum, out _);
			return stringToEnum.ContainsKey(stringValue);
		}
		#endregion CanConvertFromString non-generic



		#region CanConvertFromString generic

		/// <summary>
		/// Generic version of <see cref="CanConvertFromString(string,System.Type)"/>
		/// </summary>
		[Pure]
		public static bool CanConvertFromString<TEnumType>(string value)
		{
			return CanConvertFromString(value, typeof(TEnumType));
		}
		#endregion CanConvertFromString generic



		#region TryConvertFromString non-generic

		/// <summary>
		/// Returns true if <paramref name="stringValue"/> can be converted to <paramref name="enumType"/>
		/// If <c>true</c> is returned you can get the converted enum value by evaluating <paramref name="enumValue"/>
		/// </summary>
		/// <param name="stringValue">the string value to convert</param>
		/// <param name="enumType">the enum type the string should be converted to</param>
		/// <param name="enumValue">the converted value if the string can be converted (and if it is not null)</param>
		/// <returns><c>true</c> if <paramref name="stringValue"/> can be converted, otherwise <c>false</c></returns>
		[Pure]
		[ContractAnnotation("enumType:null => false; =>false,enumValue:null; => true,enumValue:notNull")]
		public static bool TryConvertFromString(string stringValue, Type enumType, out object enumValue)
		{
			// Set first so that every false return leaves the out value null.
			enumValue = null;
			if (enumType == null)
			{
				return false;
			}
			var enumTypeInner = enumType;
			var isNullable = enumTypeInner.IsGenericType && enumType.GetGenericTypeDefinition().Equals(typeof(Nullable<>));
			if (isNullable)
			{
				enumTypeInner = Nullable.GetUnderlyingType(enumType);
			}
			if (!enumTypeInner.IsEnum)
			{
				return false;
			}
			if (stringValue == null)
			{
				// For a nullable enum and a null string this returns true while enumValue stays
				// null.
				return isNullable;
			}

			AddEnumToCache(enumTypeInner, out var stringToEnum, out _);
			return stringToEnum.TryGetValue(stringValue, out enumValue);
		}
		#endregion TryConvertFromString non-generic



		#region TryConvertFromString generic

		/// <summary>
		/// Version of <see cref="TryConvertFromString(string,System.Type,out object)"/> which also checks the type
		/// of the converted enum
		/// </summary>
		[Pure]
		[ContractAnnotation("=>false,enumValue:null; => true,enumValue:notNull")]
		public static bool TryConvertFromString<TEnumType>(string value, out TEnumType enumValue)
		{
			enumValue = default(TEnumType);
			if (TryConvertFromString(value, typeof(TEnumType), out var obj))
			{
				// Casting null to a nullable TEnumType gives null, so true can come with a null
				// value.
				enumValue = (TEnumType)obj;
				return true;
			}
			return false;
		}
		#endregion TryConvertFromString generic


		#region ConvertToString

		/// <summary>
		/// Converts an enum (which has a <see cref="StringEnumValueAttribute"/> annotation) into a string value
		/// </summary>
		/// <param name="enumValue">enum value</param>
		/// <returns>string value or <c>null</c> if <paramref name="enumValue"/> is null</returns>
		[Pure]
		[CanBeNull]
		[ContractAnnotation("enumValue:null => null")]
		public static string ConvertToString(Enum enumValue)
		{
			// Null means no value and is passed through rather than treated as an error.
			if (enumValue == null)
			{
				return null;
			}

			var stringValue = ConvertToStringHelper(enumValue);
			if (stringValue == null)
			{
				// Thrown for enum members that have no StringEnumValueAttribute, and for values
				// that are not defined members.
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The enum '{0}' has no string value for enum value '{1}'", enumValue.GetType().ToString(), enumValue.ToString()));
			}
			return stringValue;
		}
		#endregion ConvertToString


		#region CanConvertToString

		/// <summary>
		/// Returns whether an enum value can be converted into a string. NOTE: If this method returns <c>false</c> <see cref="ConvertToString(System.Enum)"/> will throw an exception;
		/// </summary>
		/// <param name="enumValue">enum value</param>
		[Pure]
		[ContractAnnotation("enumValue:null => true")]
		public static bool CanConvertToString(Enum enumValue)
		{
			if (enumValue == null)
			{
				return true;
			}

			return ConvertToStringHelper(enumValue) != null;
		}
		#endregion CanConvertToString


		#region TryConvertToString
		/// <summary>
		/// Returns true if <paramref name="enumValue"/> can be converted to a string.
		/// If <c>true</c> is returned you can get the converted string value by evaluating <paramref name="stringValue"/>
		/// </summary>
		/// <param name="enumValue">enum value to convert</param>
		/// <param name="stringValue">converted string value if conversion was successfull (<c>null</c> if <paramref name="enumValue"/> is <c>null</c>)</param>
		/// <returns><c>true</c> if <paramref name="enumValue"/> can be converted, otherwise <c>false</c></returns>
		[Pure]
		[ContractAnnotation("enumValue:null => true; => true, stringValue:null; => false, stringValue:notNull")]
		public static bool TryConvertToString(Enum enumValue, out string stringValue)
		{
			// Success for a null enum is reported as true with a null string.
			stringValue = null;
			if (enumValue == null)
			{
				return true;
			}
			stringValue = ConvertToStringHelper(enumValue);
			return stringValue != null;
		}
		#endregion TryConvertToString


		#region GetAllStringValues

		/// <summary>
		/// Returns all string values that can be converted to a valid <paramref name="enumType"/>
		/// </summary>
		/// <param name="enumType">enum type</param>
		[Pure]
		[NotNull]
		[ContractAnnotation("enumType:null => halt")]
		public static IEnumerable<string> GetAllStringValues([NotNull] Type enumType)
		{
			if (enumType == null)
			{
				Guard.ArgumentNotNull(enumType, nameof(enumType));
			}
			var enumTypeInner = enumType;
			var isNullable = enumType.IsGenericType && enumType.GetGenericTypeDefinition().Equals(typeof(Nullable<>));
			if (isNullable)
			{
				enumTypeInner = Nullable.GetUnderlyingType(enumType);
			}
			if (!enumTypeInner.IsEnum)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Type '{0}' is not an enum", enumType.ToString()));
			}

			AddEnumToCache(enumTypeInner, out var stringToEnum, out _);

			// Returns the cached dictionary's live key collection; its order follows the order of
			// GetFields and is not guaranteed.
			return stringToEnum.Keys;
		}
		#endregion GetAllStringValues
	}
}
