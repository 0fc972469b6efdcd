using System;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Delimited token list loaded from the database. Tokens are upper-cased, and duplicates are
    /// dropped silently.
    /// </summary>
    internal class DatatypeTokenListUniqueAutoLoad : DatatypeBaseAutoLoad
    {
        private DatatypeTokenListUnique m_TokenList = null;
        private char m_TokenDelimitter;

        public DatatypeTokenListUniqueAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, char TokenDelimitter, object PropertyParam)
            : base(sender, relativeKeyPath, entryName, PropertyParam)
        {
            m_TokenDelimitter = TokenDelimitter;
        }

        public override string ValueValidated
        {
            get
            {
                if (!Cached)
                {
                    throw new InvalidOperationException("DatatypeTokenListUniqueAutoLoad: Invalid state");
                }

                return GetUniqueTokenList().Value;
            }
            set
            {
                Clear();
                ValueUnvalidated = value;

                SetValid(false);
                m_TokenList = null;
                // The token list is rebuilt from the new value alone. The second assignment of the
                // raw value below clears again and so drops the list just built. It is rebuilt on
                // the next read.
                GetUniqueTokenList().AppendToken(value);
                ValueUnvalidated = value;
                SetValid(true);
            }
        }

        protected override void InternalClearMembers()
        {
            m_TokenList = null;
        }

        public DatatypeTokenListUnique GetUniqueTokenList()
        {
            // The load ignores errors. If nothing is cached afterwards, the list is rebuilt from
            // the raw value, which may be null.
            CdbLoadIfNotCached(true);
            if (m_TokenList == null || !Cached)
            {
                m_TokenList = new DatatypeTokenListUnique(m_TokenDelimitter, true, false);
                m_TokenList.AppendToken(ValueUnvalidated);
                SetValid(true);
            }
            return m_TokenList;
        }
    }
}
