using System;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Extensions for working with values that should not be null.
    /// </summary>
    public static class NotNullExtensions
    {
        /// <summary>
        /// Returns the given value if it is not null, otherwise it throws <see cref="InvalidOperationException"/>.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <typeparam name="T">The value type.</typeparam>
        /// <returns>The given value if it is not null.</returns>
        [NotNull]
        [Pure]
        [ContractAnnotation("value: null => halt")]
        public static T AsNotNull<T>([CanBeNull] this T value)
            where T : class
        {
            // For a class constraint, == is a reference comparison; operator overloads on T are
            // not used.
            if (value == null)
            {
                throw new InvalidOperationException("Value of type '{0}' is null.".WithIC(typeof(T).FullName));
            }

            return value;
        }

        /// <summary>
        /// Returns the given value if it is not null, otherwise it throws <see cref="InvalidOperationException"/>.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <typeparam name="T">The value type.</typeparam>
        /// <returns>The given value if it is not null.</returns>
        [Pure]
        [ContractAnnotation("value: null => halt")]
        public static T AsNotNull<T>(this T? value)
            where T : struct
        {
            if (!value.HasValue)
            {
                // typeof(T?) names the Nullable wrapper, so an int? reports as System.Nullable`1
                // with Int32 as its type argument.
                throw new InvalidOperationException("Value of type '{0}' is null.".WithIC(typeof(T?).FullName));
            }

            return value.Value;
        }
    }
}
