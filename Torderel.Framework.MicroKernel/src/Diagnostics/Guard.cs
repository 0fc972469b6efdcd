using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;

using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Properties;
using Torderel.Framework.Utility;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using ArgumentException = System.ArgumentException;


namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// The Guard class acts as a facility for parameter validation.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static class Guard
    {
        /// <summary>
        /// Asserts that a parameter <paramref name="argumentValue"/> is not <see langword = "null">null</see>. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="argumentValue">The parameter value to be checked.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        /// <exception cref = "ArgumentNullException">The value of <paramref name = "argumentValue"/> is <see langword = "null">null</see>.</exception>
        [PublicApi]
        [ContractAnnotation("argumentValue:null => halt")]
        public static void ArgumentNotNull(
            [ValidatedNotNull][InstantHandle]
            object argumentValue,
            [InvokerParameterName]
            [NotNull]
            string argumentName)
        {
            // Most other guards here call this first, so an ArgumentNullException carrying the
            // parameter name is the usual outcome for null input.
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        /// <summary>
        /// Asserts that a parameter is not <see langword = "null">null</see> and returns it as not-null value.
        /// </summary>
        /// <typeparam name="T">The type of the value to be checked.</typeparam>
        /// <param name="value">The parameter value to be checked.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        /// <returns>The given <paramref name="value"/> as not-<see langword = "null" />-value.</returns>
        /// <exception cref = "ArgumentNullException">The value of <paramref name = "value"/> is <see langword = "null">null</see>.</exception>
        [NotNull]
        [PublicApi]
        [ContractAnnotation("value:null => halt")]
        public static T AsNotNullArgument<T>(
            [InstantHandle]
            [ValidatedNotNull]
            [CanBeNull]
            this T value,
            [NotNull]
            [InvokerParameterName]
            string argumentName)
            where T : class
        {
            // Returns the same reference so a check and an assignment fit in one expression, e.g.
            // this.name = name.AsNotNullArgument("name"). As an extension method it applies to any
            // reference type.
            if (value == null)
            {
                throw new ArgumentNullException(argumentName);
            }

            return value;
        }

        /// <summary>
        /// Asserts that an argument member (e.g. a property) is not <see langword = "null">null</see>. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="argumentValue">The parameter value to be checked.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        /// <param name="memberName">The name of the referenced member.</param>
        /// <exception cref = "ArgumentNullException">The value of <paramref name = "argumentValue"/> is <see langword = "null">null</see>.</exception>
        [PublicApi]
        [ContractAnnotation("argumentValue:null => halt")]
        public static void ArgumentMemberNotNull(
            [InstantHandle]
            [ValidatedNotNull]
            object argumentValue,
            [InvokerParameterName]
            [NotNull]
            string argumentName,
            [NotNull]
            string memberName)
        {
            // The single-string ArgumentNullException constructor takes a parameter name, so the
            // composed text ends up in ParamName as well as in the message.
            if (argumentValue == null)
            {
                throw new ArgumentNullException(
                    string.Format(CultureInfo.InvariantCulture, "Member {0} of argument {1} should not be null", memberName, argumentName));
            }
        }

        /// <summary>
        /// Asserts that a given value <paramref name="memberValue"/> is not <see langword = "null">null</see>. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="memberValue">The value to be checked.</param>
        /// <param name="memberName">The name of the checked member.</param>
        /// <exception cref = "MemberAccessException">The value of <paramref name = "memberValue"/> is <see langword = "null">null</see>.</exception>
        [PublicApi]
        [ContractAnnotation("memberValue:null => halt")]
        public static void MemberNotNull(
            [ValidatedNotNull][InstantHandle]
            object memberValue,
            [NotNull]
            string memberName)
        {
            // Raises MemberAccessException rather than an argument exception, so callers can tell
            // a null member apart from a null parameter.
            if (memberValue == null)
            {
                throw new MemberAccessException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_MemberNotNull, memberName));
            }
        }

        /// <summary>
        /// Asserts that a given value <paramref name="value"/> is not <see langword = "null">null</see>. This method throws an exception if the condition is not met.
        /// </summary>
        /// <typeparam name="T">The type of the value to be checked.</typeparam>
        /// <param name="value">The value to be checked.</param>
        /// <param name="valueName">The name of the checked member.</param>
        /// <exception cref = "ValueNullException">The value of <paramref name = "value"/> is <see langword = "null">null</see>.</exception>
        [PublicApi]
        [ContractAnnotation("value: null => halt")]
        public static void ValueNotNull<T>(
            [ValidatedNotNull][InstantHandle]
            T value,
            [NotNull]
            string valueName) where T : class
        {
            // Raises ValueNullException for a null local or computed value. The struct overload
            // below covers nullable value types.
            if (value == null)
            {
                throw new ValueNullException(valueName);
            }
        }

        /// <summary>
        /// Asserts that a given value <paramref name="value"/> is not <see langword = "null">null</see>. This method throws an exception if the condition is not met.
        /// </summary>
        /// <typeparam name="T">The type of the value to be checked.</typeparam>
        /// <param name="value">The value to be checked.</param>
        /// <param name="valueName">The name of the checked member.</param>
        /// <exception cref = "ValueNullException">The value of <paramref name = "value"/> is <see langword = "null">null</see>.</exception>
        [PublicApi]
        [ContractAnnotation("value: null => halt")]
        public static void ValueNotNull<T>(
            [InstantHandle]
            [ValidatedNotNull]
            T? value,
            [NotNull]
            string valueName) where T : struct
        {
            // A nullable without a value counts as null. A default value such as 0 passes.
            if (!value.HasValue)
            {
                throw new ValueNullException(valueName);
            }
        }

        /// <summary>
        /// Asserts that a parameter <paramref name="argumentValue"/> is not <see langword = "null">null</see> or empty. This method throws an exception if the condition is not met.
        /// </summary>
        /// <typeparam name="T">The type of the value to be checked.</typeparam>
        /// <param name="argumentValue">The parameter value to be checked.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        /// <exception cref = "ArgumentNullException">The value of <paramref name = "argumentValue"/> is <see langword = "null">null</see>.</exception>
        /// <exception cref = "ArgumentOutOfRangeException">The value of <paramref name = "argumentValue" /> is empty.</exception>
        [PublicApi]
        [ContractAnnotation("argumentValue:null => halt")]
        public static void ArgumentNotNullOrEmpty<T>(
            [ValidatedNotNull]
            ICollection<T> argumentValue,
            [InvokerParameterName]
            [NotNull]
            string argumentName)
        {
            // Null and empty give different exceptions: ArgumentNullException first, then
            // ArgumentOutOfRangeException for a count of 0.
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }

            // Only Count is read and the collection is not enumerated, so its items, including
            // null ones, are not checked.
            if (argumentValue.Count == 0)
            {
                throw new ArgumentOutOfRangeException(argumentName, "The value must not be empty.");
            }
        }

        /// <summary>
        /// Asserts that a parameter <paramref name="argumentValue"/> is not <see langword = "null">null</see> or empty. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="argumentValue">The parameter value to be checked.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        /// <exception cref = "ArgumentNullException">The value of <paramref name = "argumentValue"/> is <see langword = "null">null</see>.</exception>
        /// <exception cref = "ArgumentException">The value of <paramref name = "argumentValue" /> is empty.</exception>
        [PublicApi]
        [ContractAnnotation("argumentValue:null => halt")]
        public static void ArgumentNotNullOrEmpty(
            [ValidatedNotNull]
            string argumentValue,
            [InvokerParameterName]
            [NotNull]
            string argumentName)
        {
            // Null throws ArgumentNullException and an empty string throws ArgumentException,
            // unlike the collection overload, which uses ArgumentOutOfRangeException. Whitespace
            // such as " " passes.
            ArgumentNotNull(argumentValue, argumentName);
            if (argumentValue.Length == 0)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_StringCannotBeEmpty, argumentName), argumentName);
            }
        }

        /// <summary>
        /// Asserts that a parameter <paramref name="argumentValue"/> is not <see langword = "null">null</see> or empty. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="argumentValue">The parameter value to be checked.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        /// <exception cref = "ArgumentNullException">The value of <paramref name = "argumentValue"/> is <see langword = "null">null</see>.</exception>
        /// <exception cref = "ArgumentException">The value of <paramref name = "argumentValue" /> is empty.</exception>
        [PublicApi]
        [ContractAnnotation("argumentValue:null => halt")]
        public static void ArgumentNotNullOrEmptyString(
            [ValidatedNotNull]
            string argumentValue,
            [InvokerParameterName]
            [NotNull]
            string argumentName)
        {
            // Same checks and exceptions as ArgumentNotNullOrEmpty for strings.
            ArgumentNotNullOrEmpty(argumentValue, argumentName);
        }

        /// <summary>
        /// Asserts that an argument string member (e.g. a property) is not <see langword = "null">null</see>. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="argumentValue">The parameter value to be checked.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        /// <param name="memberName">The name of the argument's member e.g. field or property which holds the argument value.</param>
        /// <exception cref = "ArgumentNullException">The value of <paramref name = "argumentValue"/> is <see langword = "null">null</see>.</exception>
        /// <exception cref = "ArgumentException">The value of the member <paramref name = "memberName"/> in <paramref name = "argumentValue"/> is empty.</exception>
        [PublicApi]
        [ContractAnnotation("argumentValue:null => halt")]
        public static void ArgumentMemberNotNullOrEmptyString(
            [ValidatedNotNull]
            string argumentValue,
            [InvokerParameterName]
            [NotNull]
            string argumentName,
            [NotNull]
            string memberName)
        {
            // The null case names only the argument. The member name appears only in the
            // empty-string message.
            ArgumentNotNull(argumentValue, argumentName);
            if (argumentValue.Length == 0)
            {
                // No parameter name is passed, so ParamName stays null on this exception.
                throw new ArgumentException(
                    string.Format(CultureInfo.InvariantCulture, "The provided string in member {0} of argument {1} must not be empty.", memberName, argumentName));
            }
        }

        /// <summary>
        /// Asserts that a member <paramref name="memberValue"/>
        /// is not <see langword = "null">null</see> and not empty.
        /// This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="memberValue">The member's value to check</param>
        /// <param name="memberName">The name of the checked member</param>
        /// <exception cref = "MemberAccessException">The value of <paramref name = "memberValue"/> is <see langword = "null">null</see>.</exception>
        /// <exception cref = "ArgumentException">The value of <paramref name = "memberValue"/> is empty</exception>
        [PublicApi]
        [ContractAnnotation("memberValue:null => halt")]
        public static void MemberNotNullOrEmptyString(
            [ValidatedNotNull]
            string memberValue,
            [NotNull]
            string memberName)
        {
            // Null raises MemberAccessException while empty raises ArgumentException, so code
            // handling this guard has to catch both.
            MemberNotNull(memberValue, memberName);
            
            if (memberValue.Length == 0)
            {
                // Uses the same resource text as the argument guards, but passes no parameter
                // name.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_StringCannotBeEmpty, memberName));
            }
        }

        /// <summary>
        /// Asserts that a given value <paramref name="value"/> is not <see langword = "null">null</see> and not empty. This method throws an exception if the condition is not met.
        /// </summary>
        /// <typeparam name="T">The type of the value to be checked.</typeparam>
        /// <param name="value">The value to be checked.</param>
        /// <param name="valueName">The name of the checked member.</param>
        /// <exception cref = "ValueNullException">The value of <paramref name = "value"/> is <see langword = "null">null</see>.</exception>
        /// <exception cref = "ValueException">The value of <paramref name = "value"/> is empty.</exception>
        [PublicApi]
        [ContractAnnotation("value: null => halt")]
        public static void ValueNotNullOrEmpty<T>(
            [ValidatedNotNull]
            ICollection<T> value,
            [NotNull]
            string valueName)
        {
            // Value-side counterpart of ArgumentNotNullOrEmpty: ValueNullException on null,
            // ValueException on a count of 0.
            if (value == null)
            {
                throw new ValueNullException(valueName);
            }

            if (value.Count == 0)
            {
                throw new ValueException("The collection '{0}' is empty.".WithIC(valueName));
            }
        }

        /// <summary>
        /// Asserts that a given value <paramref name="value"/> is not <see langword = "null">null</see> and not empty. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="value">The value to be checked.</param>
        /// <param name="valueName">The name of the checked member.</param>
        /// <exception cref = "ValueNullException">The value of <paramref name = "value"/> is <see langword = "null">null</see>.</exception>
        /// <exception cref = "ValueException">The value of <paramref name = "value"/> is empty.</exception>
        [PublicApi]
        [ContractAnnotation("value: null => halt")]
        public static void ValueNotNullOrEmpty(
            [ValidatedNotNull]
            string value,
            [NotNull]
            string valueName)
        {
            // A string of spaces passes. ValueNotNullOrWhiteSpace rejects that case.
            if (value == null)
            {
                throw new ValueNullException(valueName);
            }

            if (value.Length == 0)
            {
                throw new ValueException("The value '{0}' is empty.".WithIC(valueName));
            }
        }

        /// <summary>
        /// Asserts that a parameter <paramref name="value"/> is not <see langword = "null">null</see> and not empty or a string 
        /// that contains only white space characters. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="value">The parameter value to be checked.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        /// <exception cref = "ArgumentNullException">The value of <paramref name = "value"/> is <see langword = "null">null</see>.</exception>
        /// <exception cref = "ArgumentException">The value of <paramref name = "value" /> is empty or contains only white space characters.</exception>
        [PublicApi]
        [ContractAnnotation("value: null => halt")]
        [SuppressMessage("Microsoft.GeneratedCodeAnalysis", "CA1502:AvoidExcessiveComplexity", Justification = "Many null cases.")]
        public static void ArgumentNotNullOrWhiteSpace([InstantHandle] [ValidatedNotNull] string value, [NotNull] [InvokerParameterName] string argumentName)
        {
            // The three checks run in order so each case gets its own message: null, then empty,
            // then whitespace only.
            if (value == null)
            {
                throw new ArgumentNullException(argumentName);
            }

            if (value.Length == 0)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_StringCannotBeEmpty, argumentName), argumentName);
            }

            // Null and empty are already excluded at this point, so this is true only for text
            // made entirely of whitespace, e.g. " \t".
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException("The value just contains white space characters.", argumentName);
            }
        }

        /// <summary>
        /// Asserts that a given value <paramref name="value"/> is not <see langword = "null">null</see> and not empty or a string that contains only white space characters. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="value">The value to be checked.</param>
        /// <param name="valueName">The name of the checked member.</param>
        /// <exception cref = "ValueNullException">The value of <paramref name = "value"/> is <see langword = "null">null</see>.</exception>
        /// <exception cref = "ValueException">Value is empty or contains only white space characters.</exception>
        [PublicApi]
        [ContractAnnotation("value: null => halt")]
        [SuppressMessage("Microsoft.GeneratedCodeAnalysis", "CA1502:AvoidExcessiveComplexity", Justification = "Many null cases.")]
        public static void ValueNotNullOrWhiteSpace([InstantHandle] [ValidatedNotNull] string value, [NotNull] string valueName)
        {
            // Same order as ArgumentNotNullOrWhiteSpace, but with ValueNullException and
            // ValueException instead of argument exceptions.
            if (value == null)
            {
                throw new ValueNullException(valueName);
            }

            if (value.Length == 0)
            {
                throw new ValueException("The value '{0}' is empty.".WithIC(valueName));
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ValueException("The value '{0}' just contains white space characters.".WithIC(valueName));
            }
        }

        /// <summary>
        /// Assert that a given key can be found in the provided dictionary. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="dictionary">A dictionary.</param>
        /// <param name="key">Key in the dictionary.</param>
        /// <param name="dictionaryName">Name that should be used for the provided dictionary when the exception is thrown.</param>
        [PublicApi]
        [ContractAnnotation("key:null => halt; dictionary:null => halt")]
        public static void KeyNotFoundInDictionary([NotNull] IDictionary dictionary, [NotNull] object key, [NotNull] string dictionaryName)
        {
            // The key is checked before the dictionary, so when both are null the exception names
            // "key".
            ArgumentNotNull(key, "key");
            ArgumentNotNull(dictionary, "dictionary");

            // A missing key raises KeyNotFoundException rather than an argument exception.
            if (dictionary.Contains(key) == false)
            {
                throw new KeyNotFoundException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_KeyNotFoundInDictionary, key, dictionaryName));
            }
        }

        /// <summary>
        /// Assert that a given key can be found in the provided dictionary. This method throws an exception if the condition is not met.
        /// </summary>
        /// <typeparam name="TKey">Type of the dictionaries' key.</typeparam>
        /// <typeparam name="TValue">Type of the dictionaries' value.</typeparam>
        /// <param name="dictionary">A dictionary.</param>
        /// <param name="key">Key in the dictionary.</param>
        /// <param name="dictionaryName">Name that should be used for the provided dictionary when the exception is thrown</param>
        [PublicApi]
        [ContractAnnotation("key:null => halt; dictionary:null => halt")]
        public static void KeyNotFoundInDictionary<TKey, TValue>([NotNull] Dictionary<TKey, TValue> dictionary, [NotNull] TKey key, [NotNull] string dictionaryName)
        {
            // The cast selects the IDictionary<TKey, TValue> overload. Without it the call would
            // bind to this same overload and recurse without end.
            KeyNotFoundInDictionary<TKey, TValue>((IDictionary<TKey, TValue>)dictionary, key, dictionaryName);
        }

        /// <summary>
        /// Assert that a given key can be found in the provided dictionary. This method throws an exception if the condition is not met.
        /// </summary>
        /// <typeparam name="TKey">Type of the dictionaries' key.</typeparam>
        /// <typeparam name="TValue">Type of the dictionaries' value.</typeparam>
        /// <param name="dictionary">A dictionary.</param>
        /// <param name="key">Key in the dictionary.</param>
        /// <param name="dictionaryName">Name that should be used for the provided dictionary when the exception is thrown.</param>
        [PublicApi]
        [ContractAnnotation("key:null => halt; dictionary:null => halt")]
        public static void KeyNotFoundInDictionary<TKey, TValue>([NotNull] IDictionary<TKey, TValue> dictionary, [NotNull] TKey key, [NotNull] string dictionaryName)
        {
            // For non-nullable value-type keys this check never fires, because the boxed key is
            // never null.
            ArgumentNotNull(key, "key");
            ArgumentNotNull(dictionary, "dictionary");

            // The message names both the key and dictionaryName.
            if (dictionary.ContainsKey(key) == false)
            {
                throw new KeyNotFoundException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_KeyNotFoundInDictionary, key, dictionaryName));
            }
        }

        /// <summary>
        /// Assert that a given key cannot be found in the provided dictionary. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="dictionary">A dictionary.</param>
        /// <param name="key">Key in the dictionary.</param>
        /// <param name="dictionaryName">Name that should be used for the provided dictionary when the exception is thrown</param>
        [PublicApi]
        [ContractAnnotation("key:null => halt; dictionary:null => halt")]
        public static void KeyAlreadyExistsInDictionary([NotNull] IDictionary dictionary, [NotNull] object key, [NotNull] string dictionaryName)
        {
            // As in KeyNotFoundInDictionary, the key is checked first. A key that is already
            // present raises ArgumentException, the same type Dictionary.Add throws for a
            // duplicate.
            ArgumentNotNull(key, "key");
            ArgumentNotNull(dictionary, "dictionary");

            if (dictionary.Contains(key))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_KeyAlreadyExistsInDictionary, key, dictionaryName));
            }
        }

        /// <summary>
        /// Assert that a given key cannot be found in the provided dictionary. This method throws an exception if the condition is not met.
        /// </summary>
        /// <typeparam name="TKey">Type of the dictionaries' key.</typeparam>
        /// <typeparam name="TValue">Type of the dictionaries' value.</typeparam>
        /// <param name="dictionary">A dictionary.</param>
        /// <param name="key">Key in the dictionary.</param>
        /// <param name="dictionaryName">Name that should be used for the provided dictionary when the exception is thrown.</param>
        [PublicApi]
        [ContractAnnotation("key:null => halt; dictionary:null => halt")]
        public static void KeyAlreadyExistsInDictionary<TKey, TValue>([NotNull] Dictionary<TKey, TValue> dictionary, [NotNull] TKey key, [NotNull] string dictionaryName)
        {
            // The cast selects the interface overload. Without it this call would bind to itself
            // and recurse.
            KeyAlreadyExistsInDictionary<TKey, TValue>((IDictionary<TKey, TValue>)dictionary, key, dictionaryName);
        }

        /// <summary>
        /// Assert that a given key cannot be found in the provided dictionary. This method throws an exception if the condition is not met.
        /// </summary>
        /// <typeparam name="TKey">Type of the dictionaries' key.</typeparam>
        /// <typeparam name="TValue">Type of the dictionaries' value.</typeparam>
        /// <param name="dictionary">A dictionary.</param>
        /// <param name="key">Key in the dictionary.</param>
        /// <param name="dictionaryName">Name that should be used for the provided dictionary when the exception is thrown.</param>
        [PublicApi]
        [ContractAnnotation("key:null => halt; dictionary:null => halt")]
        public static void KeyAlreadyExistsInDictionary<TKey, TValue>([NotNull] IDictionary<TKey, TValue> dictionary, [NotNull] TKey key, [NotNull] string dictionaryName)
        {
            ArgumentNotNull(key, "key");
            ArgumentNotNull(dictionary, "dictionary");

            // Only the key's presence is tested; the stored value, even if null, plays no part.
            if (dictionary.ContainsKey(key))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_KeyAlreadyExistsInDictionary, key, dictionaryName));
            }
        }

        /// <summary>
        /// Assert that a given enum value is defined in a given enum. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="enumType">Type of the enum value.</param>
        /// <param name="value">The value for the check.</param>
        /// <param name="argumentName">Name of the parameter.</param>
        [PublicApi]
        [ContractAnnotation("enumType:null => halt; value:null => halt")]
        public static void EnumValueIsDefined([NotNull] Type enumType, [NotNull] object value, [NotNull] string argumentName)
        {
            // Enum.IsDefined itself throws ArgumentNullException for a null enumType or value. It
            // throws ArgumentException when enumType is not an enum or value is neither that enum,
            // its underlying type nor a string name. A combination of flags that is not declared
            // as its own member counts as undefined.
            if (!Enum.IsDefined(enumType, value))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.InvalidEnumValue, argumentName, enumType));
            }
        }

        /// <summary>
        /// Asserts that enumeration value <paramref name="value"/> is defined in enumeration <typeparamref name="TEnum"/> . This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="value">The value for the check.</param>
        /// <param name="valueName">Name of the checked parameter.</param>
        /// <typeparam name="TEnum">Type of the enumeration <paramref name="value"/> is asserted to be of.</typeparam>
        [PublicApi]
        public static void EnumValueIsDefined<TEnum>(TEnum value, [NotNull] string valueName) where TEnum : struct, Enum
        {
            // Raises ValueException rather than an argument exception. Undeclared flag
            // combinations count as undefined, e.g. (TEnum)3 when only 1 and 2 are declared.
            if (!Enum.IsDefined(typeof(TEnum), value))
            {
                throw new ValueException(string.Format(CultureInfo.CurrentCulture, Resources.InvalidEnumValue, valueName, typeof(TEnum)));
            }
        }

        /// <summary>
        /// Asserts that an api call does not indicate a failure.
        /// Use to check return values of functions which return <code>0</code> to indicate a failure.
        /// </summary>
        /// <param name="returnValue">The return value to check</param>
        /// <param name="functionName">The name of the function that was called</param>
        /// <exception cref="ArgumentException">The value of <paramref name="returnValue"/> is <code>0</code>.</exception>
        /// <example>
        /// Guard.ReturnValueNot0(SomeFunction(...), "SomeFunction");
        /// </example>
        [PublicApi]
        public static void ReturnValueNot0(int returnValue, [NotNull] string functionName)
        {
            // For functions that signal failure with 0. Any nonzero value, including negative
            // ones, passes.
            if (returnValue == 0)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_ReturnValueNot0, functionName));
            }
        }

        /// <summary>
        /// Asserts that an api call does not indicate a failure.
        /// Use to check return values of functions which return <code>0</code> on success.
        /// </summary>
        /// <param name="returnValue">The return value to check</param>
        /// <param name="functionName">The name of the function that was called</param>
        /// <exception cref="ArgumentException">The value of <paramref name="returnValue"/> is not <code>0</code>.</exception>
        /// <example>
        /// Guard.ReturnValue0(SomeFunction(...), "SomeFunction");
        /// </example>
        [PublicApi]
        public static void ReturnValue0(int returnValue, [NotNull] string functionName)
        {
            // For functions that return 0 on success. The nonzero code is included in the message.
            if (returnValue != 0)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Guard_ReturnValue0, functionName, returnValue));
            }
        }

        /// <summary>
        /// Asserts that a given type <paramref name="assignee" /> can be assigned a value of a given <paramref name="providedType" />. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="assignee">The expected type of an instance.</param>
        /// <param name="providedType">The type of the provided instance.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        [PublicApi]
        [ContractAnnotation("assignee:null => halt")]
        public static void TypeIsAssignableFromType([NotNull] Type assignee, [NotNull] Type providedType, [NotNull] [InvokerParameterName] string argumentName)
        {
            // Both types are checked for null first; IsAssignableFrom on its own returns false for
            // a null providedType instead of throwing.
            ArgumentNotNull(assignee, "assignee");
            ArgumentNotNull(providedType, "providedType");

            if (!assignee.IsAssignableFrom(providedType))
            {
                var exc = new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.TypeNotAssignable, assignee, providedType), argumentName);
                // The assembly names and code bases of both types are attached. This lets two
                // types with equal names, loaded from different assemblies or locations, be told
                // apart from the exception alone.
                exc.Data["AssigneeTypeAssembly"] = assignee.Assembly.FullName;
                exc.Data["AssigneeTypeAssemblyCodeBase"] = assignee.Assembly.CodeBase;
                exc.Data["ProvidedTypeAssembly"] = providedType.Assembly.FullName;
                exc.Data["ProvidedTypeAssemblyCodeBase"] = providedType.Assembly.CodeBase;

                throw exc;
            }
        }

        /// <summary>
        /// Asserts that a given type <paramref name="assignee" /> can be assigned a value of a given <paramref name="providedType" />. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="assignee">The expected type of an instance.</param>
        /// <param name="providedType">The type of the provided instance.</param>
        /// <param name="classBeingBuilt">The class where the invalid types were provided</param>
        [PublicApi]
        [ContractAnnotation("assignee:null => halt")]
        public static void TypeIsAssignableFromType([NotNull] Type assignee, [NotNull] Type providedType, [NotNull] Type classBeingBuilt)
        {
            ArgumentNotNull(assignee, "assignee");
            ArgumentNotNull(providedType, "providedType");

            if (!assignee.IsAssignableFrom(providedType))
            {
                // Same check as the overload above, but it throws IncompatibleTypesException
                // naming the class being built instead of ArgumentException.
                var exc = new IncompatibleTypesException(string.Format(CultureInfo.CurrentCulture, Resources.TypeNotCompatible, assignee, providedType, classBeingBuilt));
                exc.Data["AssigneeTypeAssembly"] = assignee.Assembly.FullName;
                exc.Data["AssigneeTypeAssemblyCodeBase"] = assignee.Assembly.CodeBase;
                exc.Data["ProvidedTypeAssembly"] = providedType.Assembly.FullName;
                exc.Data["ProvidedTypeAssemblyCodeBase"] = providedType.Assembly.CodeBase;

                throw exc;
            }
        }

        /// <summary>
        /// Asserts that a methods parameters are assignable from a set of objects containing the arguments to pass to the member taking these arguments. This method throws an exception if the condition is not met.
        /// </summary>
        /// <param name="methodInfo">The method information describing the methods parameters' types.</param>
        /// <param name="parameters">A set of objects containing the parameters which should be passed to the method.</param>
        /// <param name="typeBeingBuilt">The class where the invalid types were provided.</param>
        /// <exception cref="IncompatibleTypesException">The parameter type at a specified index does not match the parameter's type.</exception>
        [PublicApi]
        [ContractAnnotation("methodInfo:null => halt; parameters:null => halt")]
        public static void ValidateMethodParameters([NotNull] MethodBase methodInfo, [NotNull] object[] parameters, [NotNull] Type typeBeingBuilt)
        {
            ArgumentNotNull(methodInfo, "methodInfo");
            ArgumentNotNull(parameters, "parameters");

            // parameters must hold at least one entry per method parameter. Entries beyond that
            // count are not checked.
            ParameterInfo[] methodParameters = methodInfo.GetParameters();
            for (int i = 0; i < methodParameters.Length; i++)
            {
                // Passing null as a typed value is okay.
                if (parameters[i] != null)
                {
                    // Each non-null argument's runtime type is checked against the declared
                    // parameter type, and the first mismatch throws.
                    TypeIsAssignableFromType(methodParameters[i].ParameterType, parameters[i].GetType(), typeBeingBuilt);
                }
            }
        }

        /// <summary>
        /// Asserts that a given <paramref name="condition"/> is met. This method throws an exception if not.
        /// </summary>
        /// <param name="condition">The condition to be checked.</param>
        /// <param name="argumentName">The name of the checked parameter.</param>
        /// <exception cref="ArgumentException">The <paramref name="condition"/> is not matched.</exception>
        [PublicApi]
        [ContractAnnotation("condition:false => halt")]
        public static void ArgumentMatchesCondition(bool condition, [InvokerParameterName] [NotNull] string argumentName)
        {
            // The message names only the argument, not the condition that failed.
            if (!condition)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNotMatchingCondition, argumentName), argumentName);
            }
        }

        /// <summary>
        /// Asserts that a condition <paramref name="condition"/> regarding a state is true.
        /// </summary>
        /// <param name="condition">The condition to be checked.</param>
        [PublicApi]
        [ContractAnnotation("condition:false => halt")]
        public static void OperationIsValid(bool condition)
        {
            // The exception carries a fixed resource message with no detail about which condition
            // failed.
            if (!condition)
            {
                throw new InvalidOperationException(Resources.InvalidOperation);
            }
        }

        /// <summary>
        /// Assert that a given object was not yet disposed.
        /// </summary>
        /// <param name="disposed">Flag indicating whether the object has been disposed already.</param>
        /// <param name="type">Type of the object.</param>
        /// <param name="key">A key of the object.</param>
        /// <exception cref="ObjectDisposedException">If <paramref name="disposed"/> is <see langword = "true">true</see>, an <see cref="ObjectDisposedException"/> will be thrown.</exception>
        [PublicApi]
        public static void ObjectAlreadyDisposed(bool disposed, [NotNull] Type type, string key)
        {
            // The single-string ObjectDisposedException constructor takes an object name, built
            // here as "type (key)", e.g. "MyNamespace.Widget (main)".
            if (disposed)
            {
                throw new ObjectDisposedException(string.Format(CultureInfo.CurrentCulture, "{0} ({1})", type, key));
            }
        }

        /// <summary>
        /// Assert that a given object was not yet disposed.
        /// </summary>
        /// <param name="disposed">Flag indicating whether the object has been disposed already.</param>
        /// <param name="type">Type of the object.</param>
        /// <param name="key">A key of the object.</param>
        /// <param name="disposeCallstack">The stacktrace where the object got disposed</param>
        /// <exception cref="ObjectDisposedException">If <paramref name="disposed"/> is <see langword = "true">true</see>, an <see cref="ObjectDisposedException"/> will be thrown.</exception>
        [PublicApi]
        public static void ObjectAlreadyDisposed(bool disposed, [NotNull] Type type, string key, [CanBeNull] StackTraceSnapshot disposeCallstack)
        {
            if (disposed)
            {
                var exception = new ObjectDisposedException(string.Format(CultureInfo.CurrentCulture, "{0} ({1})", type, key));
                // The dispose call stack is attached only when one was recorded. The message is
                // the same either way.
                if (disposeCallstack != null)
                {
                    exception.AddData("Dispose-CallStack:", disposeCallstack.ToString());
                }

                throw exception;
            }
        }
    }
}
