namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    using System.Collections.Generic;

    using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Factories;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

    /// <summary>
    /// Repräsentiert die ACL der ConfigDB-Freigabe auf dem Server
    /// </summary>
    internal class ShareAcl : Acl
    {
        private readonly IPartitionInfos m_PartitionInfos;

        /// <summary>
        /// Konstruktor
        /// 
        /// </summary>
        /// <param name="partitionInfos">PartitionInfos</param>
        public ShareAcl(IPartitionInfos partitionInfos)
        {
            this.m_PartitionInfos = partitionInfos;
        }

        /// <summary>
        /// Liefert true, wenn explizite Verweigerungseinträge in der Freigabe-ACL existieren
        /// </summary>
        /// <returns>true, wenn Verweigerungseinträge in der Freigabe-ACL enthalten sind</returns>
        public override bool HasDenyAccount
        {
            get
            {
                var provider = DenyAccountCheckerFactory.GetChecker();
                return provider.CheckExistsDenyAccount(this.m_PartitionInfos);
            }
        }

        /// <summary>
        /// Liefert true, wenn die Freigabe-ACL über den NullDacl-Eintrag verfügt, d.h. wenn alle und
        /// alles Zugriff erhalten hat.
        /// </summary>
        /// <returns>true, wenn NullDacl ACLing bzw. "Jeder=Vollzriff" erkannt wurde; false ansonsten</returns>
        public override bool AllHavePermission
        {
            get
            {
                var provider = AllPermissionCheckerFactory.GetChecker();
                return provider.CheckAllPermision(this.m_PartitionInfos);
            }
        }

        /// <summary>
        /// Liefert alle Sicherheitskonten aus der Freigabe-ACL
        /// </summary>
        /// <returns>ISecurityAccessCheckAccount-IEnumerable</returns>
        protected override IEnumerable<ISecurityAccessCheckAccount> GetAccountsIntern()
        {
            var provider = SacAccountContainerProviderFactory.GetProvider();
            return provider.GetNetShareAccounts(this.m_PartitionInfos);
        }

        /// <summary>
        /// Liefert das AclConfigPartitionTrustee für die angegebenen Daten
        /// </summary>
        /// <param name="securityAccessCheckAccount">ISecurityAccessCheckAccount</param>
        /// <param name="configDBPathNetworkView">ConfigDB-Freigabepfad des Mandanten</param>
        /// <param name="trusteeType">TrusteeType</param>
        /// <returns>IConfigPartitionTrustee</returns>
        public override IConfigPartitionTrustee GetConfigPartitionTrustee(
            ISecurityAccessCheckAccount securityAccessCheckAccount,
            string configDBPathNetworkView,
            TrusteeType trusteeType)
        {
            return new AclConfigPartitionTrustee(securityAccessCheckAccount, configDBPathNetworkView, trusteeType);
        }
    }
}
