namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using System.Globalization;
    using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

    /// <summary>
    /// This class provides static methods to support the implementation of
    /// special format parsers, so that not to use regular expressions.
    /// </summary>
    public static class ParsingHelper
    {
        public static string JoinParts(string[] parts)
        {
            if (parts == null)
            {
                throw new ArgumentNullException("parts");
            }

            // SplitParts splits only on the first character of SEPARATOR, so a round trip holds
            // only while it is one character.
            return string.Join(ParsingConstants.SEPARATOR, parts);
        }

        public static string[] SplitParts(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            // For example, "a/b/c" gives ["a","b","c"]. The result always has at least one
            // element.
            return name.Split(ParsingConstants.SEPARATOR[0]);
        }

        public static void ThrowOnInvalidPartsLength(string[] parts, int scope, int maxParts)
        {
            if (parts == null)
            {
                throw new ArgumentNullException("parts");
            }

            // SplitParts never yields zero parts; this check covers arrays built elsewhere.
            if (parts.Length == 0)
            {
                throw new InvalidNameException(Resources.InvalidOPCodeNameNoParts);
            }

            if (parts.Length > maxParts)
            {
                throw new InvalidNameException(string.Format(CultureInfo.InvariantCulture, Resources.InvalidOPCodeNameMaxParts, maxParts));
            }

            // Scope 0 accepts any count from 1 to maxParts; any other scope requires exactly that
            // many parts.
            if (scope == 0)
            {
                return; // compilation of different scopes
            }

            if (parts.Length != scope)
            {
                throw new InvalidNameException(string.Format(CultureInfo.InvariantCulture, Resources.InvalidOPCodeNameScopeParts, scope));
            }
        }

        public static void ThrowOnFormalInvalidity(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new InvalidNameException(Resources.InvalidEmptyOPCodeName);
            }

            // One trailing separator is tolerated, so "a/b/" is checked as "a/b", while "/" alone
            // becomes empty and is reported as a root path.
            if (name.EndsWith(ParsingConstants.SEPARATOR, StringComparison.Ordinal))
            {
                name = name.Substring(0, name.Length - 1);
            }

            if (string.IsNullOrWhiteSpace(name))
            {
                throw new InvalidNameException(Resources.InvalidRootPath);
            }

            // The separator is not in the invalid set, so inner separators pass.
            if (name.IndexOfAny(ParsingConstants.Invalid) != -1)
            {
                throw new InvalidNameException(Resources.InvalidCharacters);
            }
        }
    }
}
