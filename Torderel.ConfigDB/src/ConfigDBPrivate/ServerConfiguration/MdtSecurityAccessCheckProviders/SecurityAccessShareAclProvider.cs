namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    using System.Diagnostics.CodeAnalysis;

    using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

    /// <summary>
    /// Generische (zum SecurityProvider passende) Provider, implementiert die Freigabe-ACL-Pruefung
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    internal class SecurityAccessShareAclProvider : AclAccessCheckProvider
    {
        private string networkView;

        /// <summary>
        /// The base class receives a ShareAcl built from the same partition infos.
        /// </summary>
        public SecurityAccessShareAclProvider(IPartitionInfos partitionInfos)
            : base(partitionInfos, new ShareAcl(partitionInfos))
        {
            this.networkView = partitionInfos.ConfigDBPathNetworkView;
        }

        /// <summary>
        /// Display text only; the case-sensitive Replace removes every "\configdb" from the network
        /// path.
        /// </summary>
        public override string ToString()
        {
            return "Freigabe-ACL-Pruefung (" + this.networkView.Replace(@"\configdb", string.Empty) + ")";
        }
    }
}
