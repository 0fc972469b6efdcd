using System;
using System.Reflection;
using System.Text.RegularExpressions;
using Torderel.Framework.Diagnostics;

namespace Torderel.Database.PublicInterfaces
{
    /// <summary>
    /// Implements a regex validation
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class RegexValidationAttribute : ValidationBaseAttribute
    {
        /// <summary>
        /// RegEx for checks
        /// </summary>
        /// <param name="pattern">Regex pattern</param>
        /// <param name="nullAllowed">Is null allowed</param>
        /// <param name="matchStrategy">Regex strategy</param>
        public RegexValidationAttribute(string pattern, bool nullAllowed, RegexMatchStrategy matchStrategy)
        {
            Pattern = pattern;
            NullAllowed = nullAllowed;
            MatchStrategy = matchStrategy;
        }

        /// <summary>
        /// Given Pattern
        /// </summary>
        public string Pattern { get; private set; }

        /// <summary>
        /// Is NullAllowed
        /// </summary>
        public bool NullAllowed { get; private set; }

        /// <summary>
        /// Strategy
        /// </summary>
        public RegexMatchStrategy MatchStrategy { get; private set; }

        /// <summary>
        /// Checks Propertyinfo for valid based on attribute
        /// </summary>
        public override void IsValid(PropertyInfo pi, Object toValidate)
        {
            Guard.ArgumentNotNull(pi, "pi");

            // A null toValidate reaches GetValue as is, so only static properties can be read that
            // way.
            var obj = pi.GetValue(toValidate, null);

            if (obj == null)
            {
                // ArgumentNullException carries the property name so the caller can tell which
                // property failed.
                if (NullAllowed == false) throw new ArgumentNullException(pi.Name);
                return;
            }

            // Only string values are checked; any other non-null type is rejected instead of being
            // converted with ToString.
            var strToMatch = obj as string;

            if (strToMatch == null)
                throw new ArgumentException("Invalid Propertytype");

            // The pattern is built again on every call and always matches case-insensitively, so
            // character class case in the pattern has no effect.
            var regex = new Regex(Pattern, RegexOptions.IgnoreCase);

            // An unknown strategy value falls through without checking, so the value passes.
            switch (MatchStrategy)
            {
                case RegexMatchStrategy.MatchIsFailure:
                    if (regex.IsMatch(strToMatch))
                        throw new ArgumentException("RegExValidation failure", pi.Name);
                    break;
                case RegexMatchStrategy.NotMatchIsFailure:
                    if (regex.IsMatch(strToMatch) == false)
                        throw new ArgumentException("RegExValidation failure", pi.Name);
                    break;
            }
        }
    }
}
