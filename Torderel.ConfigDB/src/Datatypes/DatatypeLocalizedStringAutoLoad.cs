namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// String value that also keeps a well-known id and token info for a localized registry
    /// resource.
    /// </summary>
    internal class DatatypeLocalizedStringAutoLoad : DatatypeStringAutoLoad
    {
        private GlobalConstants.LocalizedWellKnownID wellKnownId;
        private string[] tokenInfo;

        public DatatypeLocalizedStringAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath,
            string entryName, object propertyParam, GlobalConstants.LocalizedWellKnownID registryResourceWellKnownId,
            string[] registryResourceTokenInfo)
            : base(sender, relativeKeyPath, entryName, propertyParam)
        {
            this.wellKnownId = registryResourceWellKnownId;
            this.tokenInfo = registryResourceTokenInfo;
        }

        #region Overrides of DatatypeStringAutoLoad

        /// <summary>
        /// The 'new' modifier hides the base method rather than overriding it. A call through a
        /// base-typed reference skips this method.
        /// </summary>
        public new void CdbLoad(bool bIgnoreErrors)
        {
            base.CdbLoad(bIgnoreErrors);
        }

        #endregion
    }
}
