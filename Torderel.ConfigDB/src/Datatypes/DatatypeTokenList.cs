using System;
using System.Collections.Generic;
using System.Text;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// A list of tokens separated by a delimiter.
    /// </summary>
    internal class DatatypeTokenList
    {
        readonly char Delimitter;
        readonly List<string> Tokens;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="delimitter">the character separating the tokens</param>
        public DatatypeTokenList(char delimitter)
        {
            Delimitter = delimitter;
            // Initial capacity of 10 is only a sizing hint; the list grows as needed.
            Tokens = new List<string>(10);
        }
        public string Value
        {
            get
            {
                return this.GetSubTokensAsString(0);
            }

            set
            {
                // Assigning replaces all tokens; a null value leaves the list empty because
                // AppendToken ignores null.
                this.Tokens.Clear();
                this.AppendToken(value);
            }
        }

        /// <summary>
        /// Returns the filepath which might be provided as full UNC path (or drive letter based)
        /// or as a shortened path (which then needs to be adjourned with leading \\).
        /// </summary>
        public string ValueFilePath
        {
            get
            {
                string retVal = this.GetSubTokensAsString(0);
                // Check for short path
                // C:...
                // \\PCNAME\...
                // \\10.10.10.10\...
                // \\[2001:0::xfhq]\
                if (!string.IsNullOrEmpty(retVal))
                {
                    // Anything without a drive colon at index 1 gets a leading double backslash,
                    // e.g. "PC\share" becomes "\\PC\share" while "C:\x" stays. A one-character
                    // value is returned unchanged.
                    if (retVal.Length > 1 && retVal[1] != ':')
                    {
                        retVal = @"\\" + retVal;
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Retrieves all tokens of this value as string. We have to overwrite ToString
        /// because we must not follow the properties Value recursiv.
        /// </summary>
        private string GetSubTokensAsString(int iStartWithToken)
        {
            // Builds the string directly from the list so the Value getter is not called
            // recursively.
            StringBuilder valueAsTokenList = new StringBuilder(100);

            for (int i = iStartWithToken; i < this.Tokens.Count; i++)
            {
                valueAsTokenList.Append(this.Tokens[i]);
                // The delimiter goes only between tokens, e.g. tokens a, b, c with ';' give
                // "a;b;c".
                if (i < this.Tokens.Count - 1) // Kein Trennzeichen hinter dem letzten Token (kommt kumuliert wieder rein).
                {
                    valueAsTokenList.Append(this.Delimitter);
                }
            }
            return valueAsTokenList.ToString();
        }

        /// <summary>
        /// adds tokens in front of the current internal path
        /// </summary>
        /// <param name="StringToAppend">the delimited string to insert</param>
        public void AppendTokenInFront(string StringToAppend)
        {
            // Unlike AppendToken, an empty string also returns early here.
            if (string.IsNullOrEmpty(StringToAppend))
            {
                return;
            }

            // Position, wo die Tokens eingefuegt werden.
            int iPos = 0;

            // Delimitter an Anfang und Ende entfernen, falls vorhanden
            StringToAppend = StringToAppend.Trim(Delimitter);

            // Tokens generieren, dabei dies Funktionen kapseln
            string[] strTokens = StringToAppend.Split(new char[] { Delimitter });

            // Inserting at a rising position keeps the new tokens in their own order ahead of the
            // old ones, e.g. "x;y" before [a] gives [x, y, a].
            foreach (string whileToken in strTokens)
            {
                bool bIgnoreThisItem = false;

                string vToken = whileToken;
                // Translation runs before the ignore check, so derived classes decide on the
                // translated token.
                this.TranslateToken(ref vToken);
                this.PreAddTokenToList(ref bIgnoreThisItem, vToken);
                if (bIgnoreThisItem == false)
                {
                    // Empty tokens from doubled delimiters are not filtered on this path, unlike
                    // AddTokenToList.
                    this.Tokens.Insert(iPos, vToken);
                    iPos++;
                }
            }
        }

        /// <summary>
        /// Remove a single token from internal token list.
        /// </summary>
        /// <param name="stringToRemove">the token to remove</param>
        public void RemoveFirstToken(string stringToRemove)
        {
            if (string.IsNullOrEmpty(stringToRemove))
            {
                return;
            }

            string vToken = stringToRemove;
            // The token is translated first so it compares equal to the stored, translated form;
            // only the first equal entry is removed.
            this.TranslateToken(ref vToken);

            this.Tokens.Remove(vToken);
        }

        /// <summary>
        /// Returns the index of an specific value from internal token list.
        /// </summary>
        /// <param name="s">the token to look for</param>
        public int IndexOf(string s)
        {
            // No translation is applied, so the caller must pass the stored form.
            return this.Tokens.IndexOf(s);
        }

        /// <summary>
        /// Splits the string at the delimiter and appends the tokens to the internal token list.
        /// </summary>
        /// <param name="stringToAppend">the delimited string to append</param>
        public void AppendToken(string stringToAppend)
        {
            if (stringToAppend == null)
            {
                return;
            }

            // Delimitter an Anfang und Ende entfernen, falls vorhanden
            stringToAppend = stringToAppend.Trim(Delimitter);

            // Tokens generieren, dabei dies Funktionen kapseln
            string[] strTokens = stringToAppend.Split(new char[] { Delimitter });

            // Inner empty tokens, e.g. from "a;;b", are dropped by AddTokenToList, giving [a, b].
            foreach (string t in strTokens)
            {
                this.AddTokenToList(t);
            }
        }

        /// <summary>
        ///  Appends the tokens of another token list to the internal token list.
        /// </summary>
        /// <param name="TokensToAppend">the token list to append</param>
        public void AppendToken(DatatypeTokenList TokensToAppend)
        {
            // Tokens of the other list are translated and filtered again as they are added.
            foreach (string sCurrToken in TokensToAppend.Tokens)
            {
                this.AddTokenToList(sCurrToken);
            }
        }

        /// <summary>
        /// Help method for public overloaded 'AppendToken'
        /// </summary>
        /// <param name="s">the token to add</param>
        private void AddTokenToList(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return;
            }

            bool bIgnoreThisItem = false;
            this.TranslateToken(ref s);
            this.PreAddTokenToList(ref bIgnoreThisItem, s);
            if (bIgnoreThisItem == false)
            {
                this.Tokens.Add(s);
            }
        }

        /// <summary>
        /// Theis virtual protected function is overwriten by the drive-letter-unc-conversion class
        /// It is called with every newly added token (that has not been empty).
        /// </summary>
        /// <param name="s">the token to add</param>
        protected virtual void PreAddTokenToList(ref bool bIgnoreThisItem, string s)
        { }

        /// <summary>
        /// (overwritten by the drive-letter mapping feature enabled class)
        /// This function is executed with every token added to the token list in this class.
        /// For example this method translates a drive-letter into the token UNC code.
        /// </summary>
        /// <param name="s">the token to translate</param>
        protected virtual void TranslateToken(ref string s)
        { }

        /// <summary>
        /// Returns the tokens as a string array.
        /// </summary>
        public string[] GetTokenAsStringArray()
        {
            // Returns a copy, so changing the array does not change this list.
            string[] strRet = new string[this.Tokens.Count];
            int i = 0;
            foreach (string s in this.Tokens)
            {
                strRet[i] = s;
                i++;
            }
            return strRet;
        }

        /// <summary>
        /// Makes a substring copy of an existing object beginning from
        /// (and including) the token specified by iStartWithToken.
        /// Note: iStartWithToken is zero based, so the first token is 0,
        ///       the second one 1, etc.
        ///       negative numbers are not allowed.
        /// </summary>
        /// <param name="iStartWithToken">index of the first token to copy</param>
        public DatatypeTokenList GetSubTokens(int iStartWithToken)
        {
            DatatypeTokenList retVal = new DatatypeTokenList(Delimitter);

            // A start index past the end yields an empty list; a negative one throws when reading
            // the list.
            for (int i = iStartWithToken; i < this.Tokens.Count; i++)
            {
                // Each token goes through AppendToken again, so a token containing the delimiter
                // would be split.
                retVal.AppendToken(this.Tokens[i]);
            }
            return retVal;
        }
    }
}
