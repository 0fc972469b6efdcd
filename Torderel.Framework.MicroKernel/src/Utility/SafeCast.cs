using System;
using System.Globalization;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Helper for safe casting with exception warning.
    /// </summary>
    public static class SafeCast
    {
        /// <summary>
        /// Returns the given argument if it is not null, otherwise an <see cref="ArgumentNullException"/> is thrown.
        /// </summary>
        /// <param name="argument">Argument to check.</param>
        /// <typeparam name="T">Type of the given argument.</typeparam>
        /// <param name="argumentName">Optional name for exception if the argument is null.</param>
        /// <returns>Returns the while casting given argument to the given type.</returns>
        [ContractAnnotation("argument:null => halt")]
        public static T ArgumentNotNull<T>([ValidatedNotNull] object argument, [InvokerParameterName] string argumentName)
        {
            if (argument == null)
            {
                throw Tracer.ErrorException(Namespace.TraceCategory, new ArgumentNullException(argumentName));
            }

            try
            {
                // Boxed value types unbox only to their exact type, so a boxed int cast to long
                // throws InvalidCastException. Null never reaches this cast.
                return (T)argument;
            }
            catch (InvalidCastException castException)
            {
                Tracer.ErrorException(Namespace.TraceCategory, castException);
                // A bare throw keeps the original stack trace after the cast failure has been
                // traced.
                throw;
            }
        }

        /// <summary>
        /// Returns the given argument if it is not null, otherwise an <see cref="ArgumentNullException"/> is thrown.
        /// </summary>
        /// <param name="argument">Argument to check.</param>
        /// <typeparam name="T">Type of the given argument member.</typeparam>
        /// <param name="argumentName">Name of the argument.</param>
        /// <param name="memberName">Optional name for exception if the argument is null.</param>
        /// <returns>Returns the value of the given argument if member is not null.</returns>
        [ContractAnnotation("argument:null => halt")]
        public static T ArgumentMemberNotNull<T>([ValidatedNotNull] object argument, [InvokerParameterName] string argumentName, string memberName)
        {
            if (argument == null)
            {
                // Here argument is the member's value, not the owning argument. The text names
                // both the member and the argument.
                throw Tracer.ErrorException(Namespace.TraceCategory,
                    new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, "Member {0} of argument {1} could not be null.", memberName, argumentName)));
            }

            try
            {
                // Same cast rule as ArgumentNotNull: boxed values unbox only to their exact type.
                return (T)argument;
            }
            catch (InvalidCastException castException)
            {
                Tracer.ErrorException(Namespace.TraceCategory, castException);
                throw;
            }
        }
    }
}
