/*
 * Datatypes bound to one entry below a configuration key, read from the store on demand and each
 * overriding the load, save or value hooks of its base. The DWORD type reads its cached value and
 * marks it valid. The install-canceled variant turns a text value into a number before falling
 * back to the DWORD load. The existence flag keeps only whether the entry is there, the language
 * type converts its text to a language id, and the token list builds a unique token list from the
 * stored text on first use. Each type keeps its own cached state in fields, which are dropped in
 * Clear or InternalClearMembers.
 */
using System;
using System.Globalization;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>A DWORD entry of the configuration tree, loaded on demand.</summary>
    internal class DatatypeDwordAutoLoad : DatatypeBaseAutoLoadDword
    {
        public DatatypeDwordAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object propertyParam)
            : base(sender, relativeKeyPath, entryName, propertyParam)
        {
        }

        /// <summary>The loaded or set value; 0 when the entry is missing.</summary>
        public override uint ValueValidated
        {
            get
            {
                // When Cached is false the getter answers 0 without loading, so a missing entry
                // and one not yet loaded both read as 0.
                if (!Cached)
                {
                    return 0;
                }
                // Reading a cached value marks the datatype valid before the value is returned.
                SetValid(true);
                return ValueUnvalidated.Value;
            }
            set
            {
                // The value is stored as the unvalidated one and marked valid at once; every uint
                // is accepted, so there is no range check.
                ValueUnvalidated = value;
                SetValid(true);
            }
        }
    }

    /// <summary>
    /// The "install canceled" marker of a product: a DWORD that older setups wrote as text ("1"),
    /// so a text value is read as its number.
    /// </summary>
    internal class DatatypeDwordAutoLoadInstallCanceled : DatatypeDwordAutoLoad
    {
        public DatatypeDwordAutoLoadInstallCanceled(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object propertyParam)
            : base(sender, relativeKeyPath, entryName, propertyParam)
        {
        }

        /// <summary>
        /// Only a text value is handled here. It is trimmed and parsed with the invariant culture,
        /// so " 1 " becomes 1, while text that is no unsigned integer, such as "-1" or "abc",
        /// becomes 0 instead of an error. Any other value, including a missing one, goes to the
        /// DWORD load of the base.
        /// </summary>
        protected override void InternalLoad(bool bIgnoreErrors)
        {
            object value = GetValueGenericAsObject(bIgnoreErrors);
            var text = value as string;
            if (text != null)
            {
                uint number;
                ValueUnvalidated = uint.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
                // Returning here skips the base load, so it cannot replace the parsed number.
                return;
            }
            base.InternalLoad(bIgnoreErrors);
        }
    }

    /// <summary>A flag stored as the existence of an entry (pilot or patch version markers).</summary>
    internal class DatatypeBoolExistenceAutoLoad : DatatypeBaseCdbBinded
    {
        /// <summary>
        /// null until the entry is loaded or set; any value here makes the datatype both cached and
        /// valid.
        /// </summary>
        private bool? exists;

        public DatatypeBoolExistenceAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object propertyParam)
            : base(sender, relativeKeyPath, entryName, propertyParam)
        {
        }

        public bool Value
        {
            // A flag that was never loaded or set reads as false.
            get { return exists.HasValue && exists.Value; }
            set { exists = value; }
        }

        protected override bool InternalIsCached()
        {
            return exists.HasValue;
        }

        protected override bool InternalIsValid()
        {
            return exists.HasValue;
        }

        public override void Clear()
        {
            base.Clear();
            // Dropping the flag after the base clear makes the next access see the datatype as not
            // cached.
            exists = null;
        }

        protected override void InternalLoad(bool bIgnoreErrors)
        {
            // Any value of any type counts as present. The literal true is passed in place of
            // bIgnoreErrors.
            exists = GetValueGenericAsObject(true) != null;
        }

        protected override void InternalSave(bool bExceptionAsError, out IConfigDBError outConfigError)
        {
            outConfigError = null;
            // A set flag is saved as an entry with an empty text; only the entry's existence is
            // read back by InternalLoad.
            if (Value)
            {
                Write(string.Empty, bExceptionAsError, out outConfigError);
            }
            else if (CdbExist())
            {
                // A cleared flag removes the entry only when CdbExist is true; otherwise nothing
                // is written and outConfigError stays null.
                CdbGetCompleteConfigKey(!bExceptionAsError).RemoveEntry(EntryName);
            }
        }
    }

    /// <summary>A language id entry stored as five letter code ("de-DE").</summary>
    internal class DatatypeLanguageIdFiveLetterAutoLoad : DatatypeStringAutoLoad
    {
        public DatatypeLanguageIdFiveLetterAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object propertyParam)
            : base(sender, relativeKeyPath, entryName, propertyParam)
        {
        }

        /// <summary>The stored code as language id (three letter codes are accepted as well).</summary>
        public DatatypeLanguageId GetLanguageId()
        {
            return new DatatypeLanguageId(ValueValidated);
        }
    }

    /// <summary>
    /// A delimited list of unique tokens whose items keep their case (language ids "de-DE").
    /// </summary>
    internal class DatatypeTokenListUniqueNoUCaseAutoLoad : DatatypeBaseAutoLoad
    {
        /// <summary>
        /// The delimiter given to the token list each time it is rebuilt.
        /// </summary>
        private readonly char tokenDelimitter;
        /// <summary>
        /// Built from the raw text on first use and dropped when the text is set or the members are
        /// cleared, so the next call rebuilds it from the current text.
        /// </summary>
        private DatatypeTokenListUnique tokenList;

        public DatatypeTokenListUniqueNoUCaseAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, char tokenDelimitter, object propertyParam)
            : base(sender, relativeKeyPath, entryName, propertyParam)
        {
            this.tokenDelimitter = tokenDelimitter;
        }

        public override string ValueValidated
        {
            get
            {
                // Unlike GetUniqueTokenList, the getter does not load: reading before the entry is
                // cached throws InvalidOperationException.
                if (!Cached)
                {
                    throw new InvalidOperationException("DatatypeTokenListUniqueNoUCaseAutoLoad: Invalid state");
                }
                // The result is the token list's Value, not the stored text itself.
                return GetUniqueTokenList().Value;
            }
            set
            {
                // The old list is dropped and rebuilt at once from the new text; the rebuild also
                // marks the datatype valid.
                ValueUnvalidated = value;
                tokenList = null;
                GetUniqueTokenList();
            }
        }

        protected override void InternalClearMembers()
        {
            tokenList = null;
        }

        public DatatypeTokenListUnique GetUniqueTokenList()
        {
            return GetUniqueTokenList(true);
        }

        public DatatypeTokenListUnique GetUniqueTokenList(bool bIgnoreErrors)
        {
            // A load runs only when the entry is not cached, with bIgnoreErrors passed on; the
            // parameterless overload uses true.
            if (!Cached)
            {
                CdbLoadIfNotCached(bIgnoreErrors);
            }
            if (tokenList == null)
            {
                tokenList = new DatatypeTokenListUnique(tokenDelimitter, false, false);
                // The whole stored text goes to AppendToken in one call; no splitting at the
                // delimiter is done here.
                tokenList.AppendToken(ValueUnvalidated);
                SetValid(true);
            }
            return tokenList;
        }
    }
}
