using System.Text.RegularExpressions;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Expand data types by regular expression patterns. 
    /// The input value is matched against the given regular expression pattern.
    /// In the validation step the first match of the regular expression is stored.
    /// </summary>
    internal class DatatypeRegEx : DatatypeBase
    {
        private string m_regExPattern;
        private Match m_match;

        /// <summary>
        /// The constructor for REGEX string types. input can be empty, then the data type is
        /// not validated. Invalid input strings will not produce any subst errors, as the
        /// standard expansion mechanism does.
        /// </summary>
        /// <param name="input">The input value.</param>
        /// <param name="pattern">The pattern to check the input value against.</param>
        public DatatypeRegEx(string input, string pattern)
            : base(input, pattern)
        {
            m_regExPattern = pattern;
            using (ConfigLog.StartMethodTracing(this, input, pattern))
            {
            }
        }

        /// <summary>
        /// Validates the passed value.
        /// If the value is an empty string, the method returns without doing anything. If the
        /// pattern does not match, an error is thrown.
        /// </summary>
        /// <exception cref="Torderel.ConfigDB.ErrorHandling.CdbErrorRegularExpression.CdbErrorRegExNoMatch">If the pattern does not match the value.</exception>
        /// <param name="pValue">The value to validate.</param>
        private void Validate(string pValue)
        {
            // An empty value skips matching entirely, so m_match stays as it was and GetNamedGroup
            // must not read it for an empty value.
            if (pValue.Length == 0) //NULL-Strings nicht anwenden
            {
                return;
            }

            // The first match only is kept; GetNamedGroup reads its groups, so a pattern without
            // anchors can succeed on a substring.
            m_match = Regex.Match(pValue, m_regExPattern);
            if (!m_match.Success)
            {
                // A mismatch is reported as a ConfigException wrapping the no-match error,
                // carrying the value and the pattern in use.
                ErrorHandling.CdbErrorRegularExpression.CdbErrorRegExNoMatch c =
                        new ErrorHandling.CdbErrorRegularExpression.CdbErrorRegExNoMatch(this, pValue,
                                                                                         m_regExPattern);
                ConfigException e = new ConfigException(c);
                throw e;
            }
        }

        /// <summary>
        /// Determine whether a string matches a regular expression pattern.
        /// If the value does not match the pattern the method returns false, else it returns true.
        /// <para/>
        /// Invalid <paramref name="value"/> strings will not produce any subst errors, as the
        /// standard expansion mechanism does.
        /// </summary>
        /// <param name="pattern">The pattern represented by a regular expression.</param>
        /// <param name="value">The string that is to be matched.</param>
        /// <returns>True if the pattern can be matched, <c>false otherwise</c>.</returns>
        public static bool ValueMatchesPattern(string pattern, string value)
        {
            // Static, so the trace is started with no owning instance.
            using (IConfigMethodTrace t = ConfigLog.StartMethodTracing(null, pattern, value))
            {
                bool ret = false;
                // A null value yields false instead of an exception, so callers can probe without
                // checking for null first.
                if (value != null) // Null is not allowed for Regex.Match.
                {
                    Match m = Regex.Match(value, pattern);
                    ret = m.Success;
                }

                ConfigLog.SetMethodReturnValue(t, ret);
                return ret;
            }
        }

        /// <summary>
        /// Sets the pattern and validates the value.
        /// </summary>
        protected override void Validate(string pValue, params object[] args)
        {
            // args[0] is required; a missing or null first argument fails here before any
            // matching.
            string pattern = args[0].ToString();

            // The pattern passed at validation replaces the one from the constructor for this and
            // later matches.
            this.m_regExPattern = pattern;
            this.Validate(pValue);
        }

        /// <summary>
        /// Returns a value of a named group in the regular expression (.net specific).
        /// The method assumes that a previous validation step succeeded.
        /// </summary>
        /// <param name="groupName">The name of the group.</param>
        public string GetNamedGroup(string groupName)
        {
            // An empty value never set m_match, so the empty value itself is returned instead of a
            // group.
            if (this.Value.Length > 0)
            {
                // A group name not in the pattern yields an empty string from the .NET group
                // collection, not an error.
                return m_match.Groups[groupName].Value;
            }

            return this.Value;
        }
    }
}
