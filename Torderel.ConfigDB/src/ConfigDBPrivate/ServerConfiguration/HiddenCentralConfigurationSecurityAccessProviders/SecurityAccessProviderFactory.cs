using Torderel.ConfigDB.ConfigDBPrivateInterfaces.HiddenCentralConfigurationSecurityAccessProviders;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.HiddenCentralConfigurationSecurityAccessProviders
{
    internal class SecurityAccessProviderFactory
    {
        /// <summary>
        /// A single CachedAclSAP holds the positive-result cache for the whole process.
        /// </summary>
        private static CachedAclSAP _sap;

        public static ISecurityAccessProvider GetSap()
        {
            // The lazy init is not locked, so concurrent first calls can create extra instances;
            // the one stored last is kept.
            return _sap ?? (_sap = new CachedAclSAP());
        }

        #region private Konstruktoren
        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityAccessProviderFactory"/> class.
        /// </summary>
        private SecurityAccessProviderFactory()
        {
        }
        #endregion
    }
}
