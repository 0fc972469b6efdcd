using System;
using System.Collections.Generic;
using System.Globalization;

namespace Torderel.ConfigDB.Datatypes
{
    // each token of a key (er... token key path) can have a range of possible but to be determined values, or have  a 
    // certain value (return code = value, is not a token). Thats why we do have wild cards/ tokens and values within each key path
    // during computation . Wild cards will have a range of values during DataCenter checksum calculation.

    /// <summary>
    /// A class that describes the key path of a key (one token represent one key).
    /// </summary>
    internal class DatatypeTokenKeyPath
    {
        #region time members

        protected const char BACKSLASH = '\\';

        /// <summary>
        /// When null, Value builds the text from KeyTokens on first read and caches it.
        /// </summary>
        protected string m_value;
        #endregion // Datamembers

        public string[] KeyTokens { get; protected set; }

        protected DatatypeTokenKeyPath() { }
        /// <summary>
        /// "\A\B\" becomes "A\B" with tokens ["A","B"]. An inner double backslash yields an empty
        /// token, and an empty path yields the root with no tokens.
        /// </summary>
        public DatatypeTokenKeyPath(string tokenKeyPath)
        {
            if (!tokenKeyPath.IsNullOrEmpty())
            {
                m_value = tokenKeyPath.Trim(BACKSLASH);
                KeyTokens = m_value.Split(BACKSLASH);
            }
            else
            {
                m_value = string.Empty;
                KeyTokens = new string[0];
            }
        }
        internal DatatypeTokenKeyPath(List<string> tokenList) : this(tokenList.ToArray()) { }
        /// <summary>
        /// The array is stored as given, not copied, and m_value stays null until Value is first
        /// read.
        /// </summary>
        internal DatatypeTokenKeyPath(params string[] keyTokens)
        {
            KeyTokens = keyTokens;
        }
        public string Value
        {
            get
            {
                if (m_value != null)
                {
                    return m_value;
                }
                else
                {
                    // After the first read the joined text is cached. Changing KeyTokens later
                    // does not update Value, so derived classes that set KeyTokens also set
                    // m_value.
                    m_value = string.Join("\\", KeyTokens);
                    return m_value;
                }
            }
        }

        public bool IsRoot => KeyTokens.Length == 0;

        public override string ToString() => Value;

        /// <summary>
        /// Returns the parent key path of the key with this key path
        /// </summary>
        /// <returns>Parent Key path</returns>
        public DatatypeTokenKeyPath GetParentKeyPath()
        {
            // The count is clamped at 0, so the parent of the root is again the root. "A\B\C"
            // gives "A\B".
            return SubTokenKeyPath((uint)((KeyTokens.Length - 1) < 0 ? 0 : KeyTokens.Length - 1));
        }

        /// <summary>
        /// Returns the key path containing the uppermost "tokenCount" tokens of this instance
        /// </summary>
        public DatatypeTokenKeyPath SubTokenKeyPath(uint tokenCount)
        {
            // tokenCount must not exceed KeyTokens.Length, or the copy loop throws
            // IndexOutOfRangeException. SubTokenKeyPath(2) on "A\B\C" gives "A\B".
            string[] resultTokens = new string[tokenCount];

            for (int i = 0; i < tokenCount; i++)
            {
                resultTokens[i] = KeyTokens[i];
            }

            return new DatatypeTokenKeyPath(resultTokens);
        }

        public DatatypeTokenKeyPath ExtendKeyPath(params string[] newTokens)
        {
            // With no new tokens the same instance is returned, not a copy. "A\B" extended by "C"
            // gives a new "A\B\C".
            if (!newTokens.IsNullOrEmpty())
            {
                string[] tokens = new string[KeyTokens.Length + newTokens.Length];

                for (int i = 0; i < KeyTokens.Length; i++)
                {
                    tokens[i] = KeyTokens[i];
                }
                for (int i = KeyTokens.Length, j = 0; i < tokens.Length; i++, j++)
                {
                    tokens[i] = newTokens[j];
                }
                return new DatatypeTokenKeyPath(tokens);
            }
            return this;
        }

        public DatatypeTokenKeyPath ExtendKeyPath(DatatypeTokenKeyPath keyPath2Append)
        {
            // A null path to append also returns this same instance.
            if (keyPath2Append != null)
            {
                string[] tokens = new string[KeyTokens.Length + keyPath2Append.KeyTokens.Length];

                for (int i = 0; i < KeyTokens.Length; i++)
                {
                    tokens[i] = KeyTokens[i];
                }
                for (int i = KeyTokens.Length, j = 0; i < tokens.Length; i++, j++)
                {
                    tokens[i] = keyPath2Append.KeyTokens[j];
                }
                return new DatatypeTokenKeyPath(tokens);
            }
            return this;
        }

        public bool IsPartOf(string keyPath) => IsPartOf(new DatatypeTokenKeyPath(keyPath));

        /// <summary>
        /// This is a prefix test per token, ordinal and case-insensitive. "A\b" is part of "a\B\C",
        /// equal paths count as part, and the root is part of every path.
        /// </summary>
        public bool IsPartOf(DatatypeTokenKeyPath keyPath)
        {
            if (KeyTokens.Length <= keyPath.KeyTokens.Length)
            {
                for (int i = 0; i < KeyTokens.Length; i++)
                {
                    if (string.Compare(KeyTokens[i], keyPath.KeyTokens[i], StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        public string LastPart
        {
            get
            {
                // The root has no last token and yields an empty string.
                int tmpInt = (KeyTokens.Length == 0) ? -1 : (KeyTokens.Length - 1);
                if (tmpInt >= 0)
                {
                    return KeyTokens[tmpInt];
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// A class that describes the key path of a key (one token represent one key).
    /// </summary>
    internal abstract class DatatypeTokenKeyPathWildCard : DatatypeTokenKeyPath
    {

        #region --- Time Data Members

        /// <summary>
        /// Wildcard sign: A token containnig a wildcard sign means, that the token has a variety of values, describable by a decimal value appended
        /// towards the wildcard sign.
        /// </summary>
        internal const string wildCardSign = "%";

        /// <summary>
        /// This is a backslash followed by '*'. Replace removes every occurrence of it in the
        /// value, not only the trailing one.
        /// </summary>
        internal const string RECURSIVE_SIGN = "\\*";

        /// <summary>
        /// Holds one flag per token, set by DeterminePositionValuePairs.
        /// </summary>
        protected bool[] IsWildCard { get; private set; }

        /// <summary>
        /// Two dimensional array containing on the the position of a wild card within the key path, and on the other hand the decimal value
        /// following the wild card sign. Thats the position within the key path where the values of a wild card range are found.
        /// </summary>
        public byte[,] PositionValuePairs { get; private set; }

        /// <summary>
        /// Key path describes a key. Path elements/tokens may contain tokens thats meant to describe a range of path elements, seperated by a decimal
        /// value following the "%" wildcard sign. Numeric token meanings are DEFINED WITHIN THE CONTEXT OF A SPECIFIC PATH CONTEXT, because the context tells 
        /// how many range tokens have to be frumped for 1 result token.
        /// 
        /// If path elemenst has to be treated recursively down all it's childres, wire a decimal value.
        /// </summary>
        public bool Recursive { get; private set; }

        /// <summary>
        /// Within the path tokens may contain wildcard of containig wildcard, formatStringRequired will be set true instead of 
        /// parsing the tokens for a-z,".", A-Z
        /// </summary>
        protected bool FormatStringRequired { get; private set; }
        #endregion

        #region --- Object Creation & Destruction

        /// <summary>
        /// ctor for SourceView
        /// </summary>
        protected DatatypeTokenKeyPathWildCard(string value)
        {
            if (!value.IsNullOrEmpty())
            {
                if (value.EndsWith(RECURSIVE_SIGN, StringComparison.Ordinal))
                {
                    value = value.Replace(RECURSIVE_SIGN, string.Empty);
                    Recursive = true;
                }

                // Unlike the base constructor, the value is not trimmed of backslashes; tokens
                // come straight from Split.
                m_value = value;
                KeyTokens = value.Split(BACKSLASH);
                IsWildCard = new bool[KeyTokens.Length];
            }
            else
            {
                m_value = string.Empty;
                KeyTokens = new string[0];
                IsWildCard = new bool[0];
            }
            // This also runs for an empty value, leaving PositionValuePairs as a 0-by-2 array.
            DeterminePositionValuePairs();
        }

        // ------ END OF Object creation / destruction

        #endregion

        /// <summary>
        /// Fill the array PositionsValuesOfWildCards: first column will have the position, the second column containg the value.
        /// </summary>
        #region -- Utility Methods

        protected void DeterminePositionValuePairs()
        {
            // The byte counters limit the index to 255, so paths must stay below that many tokens.
            byte iCountOfWildCards = 0;

            for (byte i = 0; i < KeyTokens.Length; i++)
            {
                // A token is a wildcard only when '%' is its first character.
                if (KeyTokens[i].Length > 0 && KeyTokens[i][0] == wildCardSign[0])  // Pattern found in the first token/character 
                {
                    IsWildCard[i] = true;
                    iCountOfWildCards++;
                }
                else
                {
                    // A '%' anywhere else in a token sets FormatStringRequired and stops at once.
                    // PositionValuePairs then stays null and later IsWildCard entries keep their
                    // default false.
                    if (KeyTokens[i].Contains("%"))
                    {
                        FormatStringRequired = true;
                        return;
                    }
                    IsWildCard[i] = false;
                }
            }

            // That is the number of wild cards found within this path
            PositionValuePairs = new byte[iCountOfWildCards, 2];

            // The counter is reused as the row index for the second pass.
            iCountOfWildCards = 0;
            // now fill the space for each key path entry; notice, that PositionsValuesOfWildCards must be a byte array; so watch out that no element is tried to be created with
            // numbers higher as 255.
            for (byte i = 0; i < KeyTokens.Length; i++)
            {
                if (IsWildCard[i])
                {
                    PositionValuePairs[iCountOfWildCards, 0] = i;
                    // Only one digit after '%' is read. "A\%0\B\%1" gives rows [1,0] and [3,1],
                    // and "%12" stores 1.
                    PositionValuePairs[iCountOfWildCards, 1] = Convert.ToByte(KeyTokens[i].Substring(1, 1), CultureInfo.InvariantCulture);
                    iCountOfWildCards++;
                }
            }
        }

        #endregion
    }
}
