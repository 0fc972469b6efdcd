namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Token list in which a token already present is not added again. Tokens may optionally be
    /// upper-cased.
    /// </summary>
    internal class DatatypeTokenListUnique : DatatypeTokenList
    {
        private bool m_bExceptionOnUnuniqueness;

        private bool m_bAutoUCaseItems;

        public DatatypeTokenListUnique(char delimitter, bool bAutoUCaseItems, bool bExceptionOnUnuniqueness) : base(delimitter)
        {
            this.m_bExceptionOnUnuniqueness = bExceptionOnUnuniqueness;
            this.m_bAutoUCaseItems = bAutoUCaseItems;
        }

        #region Override of DatatypeStringList
        protected override void TranslateToken(ref string s)
        {
            if (this.m_bAutoUCaseItems)
            {
                // Upper-casing happens before the duplicate check, so with this option "ab" and
                // "AB" count as the same token.
                s = s.ToUpperInvariant();
            }
        }

        protected override void PreAddTokenToList(ref bool bIgnoreThisItem, string s)
        {
            int iIndex = IndexOf(s);
            // Duplicates are always skipped. The flag for raising an exception on duplicates is
            // stored but not checked here.
            if (iIndex > -1)
            {
                bIgnoreThisItem = true;
            }
        }
        #endregion
    }
}
