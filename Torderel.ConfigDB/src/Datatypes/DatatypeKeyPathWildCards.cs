using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Source pattern of a view, e.g. "SOFTWARE\DATEVeG\%0\*": literal tokens must match (case
    /// insensitive), "%n" tokens take any key name, a trailing "\*" lets deeper keys match too.
    /// </summary>
    internal class DatatypeSourceKeyPathWildCard : DatatypeTokenKeyPathWildCard
    {
        public DatatypeSourceKeyPathWildCard(string value)
            : base(value)
        {
        }

        /// <summary>True when the key path lies under this pattern.</summary>
        public bool Matches(DatatypeTokenKeyPath keyPath)
        {
            if (keyPath == null)
            {
                return false;
            }

            int patternLength = KeyTokens.Length;
            int keyLength = keyPath.KeyTokens.Length;
            if (Recursive ? keyLength < patternLength : keyLength != patternLength)
            {
                return false;
            }

            for (int i = 0; i < patternLength; i++)
            {
                if (!IsWildCard[i] && !string.Equals(KeyTokens[i], keyPath.KeyTokens[i], StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The key name a wildcard "%n" stands for in the matching key path.</summary>
        public string GetWildCardValue(DatatypeTokenKeyPath keyPath, int wildCardNumber)
        {
            for (int row = 0; row < PositionValuePairs.GetLength(0); row++)
            {
                if (PositionValuePairs[row, 1] == wildCardNumber)
                {
                    return keyPath.KeyTokens[PositionValuePairs[row, 0]];
                }
            }
            throw new ArgumentOutOfRangeException("wildCardNumber", wildCardNumber, "Platzhalter fehlt im Quellmuster " + Value);
        }
    }

    /// <summary>
    /// Target pattern of a view, e.g. "%0\*": "%n" tokens take the key names the source pattern's
    /// wildcards matched, "\*" appends the part of the key path below the source pattern.
    /// </summary>
    internal class DatatypeTargetKeyPathWildCard : DatatypeTokenKeyPathWildCard
    {
        public DatatypeTargetKeyPathWildCard(string value)
            : base(value)
        {
        }

        /// <summary>The key path in the target, or null when the key does not match the source.</summary>
        public DatatypeTokenKeyPath Transform(DatatypeTokenKeyPath keyToTransform, DatatypeSourceKeyPathWildCard sourcePathPattern)
        {
            if (!sourcePathPattern.Matches(keyToTransform))
            {
                return null;
            }

            var tokens = new List<string>();
            for (int i = 0; i < KeyTokens.Length; i++)
            {
                string token = KeyTokens[i];
                if (IsWildCard[i] && token.Length == 2)
                {
                    tokens.Add(sourcePathPattern.GetWildCardValue(keyToTransform, token[1] - '0'));
                }
                else
                {
                    tokens.Add(ReplaceInnerWildCards(token, keyToTransform, sourcePathPattern));
                }
            }

            if (Recursive)
            {
                for (int i = sourcePathPattern.KeyTokens.Length; i < keyToTransform.KeyTokens.Length; i++)
                {
                    tokens.Add(keyToTransform.KeyTokens[i]);
                }
            }

            return new DatatypeTokenKeyPath(tokens);
        }

        private static string ReplaceInnerWildCards(string token, DatatypeTokenKeyPath keyPath, DatatypeSourceKeyPathWildCard source)
        {
            int pos;
            while ((pos = token.IndexOf(wildCardSign, StringComparison.Ordinal)) >= 0 && pos + 1 < token.Length && char.IsDigit(token[pos + 1]))
            {
                token = token.Substring(0, pos) + source.GetWildCardValue(keyPath, token[pos + 1] - '0') + token.Substring(pos + 2);
            }
            return token;
        }
    }
}
