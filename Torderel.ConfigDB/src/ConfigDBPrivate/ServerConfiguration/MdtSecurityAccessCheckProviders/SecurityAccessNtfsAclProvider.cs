namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

    /// <summary>
    /// Generische (zum SecurityProvider passende) Partition-Download-Provider, implementiert die Ntfs-ACL-Pruefung
    /// </summary>
    internal class SecurityAccessNtfsAclProvider : AclAccessCheckProvider
    {
        private string localView;

        /// <summary>
        /// The base class receives an NtfsAcl built from the same partition infos.
        /// </summary>
        public SecurityAccessNtfsAclProvider(IPartitionInfos args)
            : base(args, new NtfsAcl(args))
        {
            this.localView = args.ConfigDBPathLocalView;
        }

        /// <summary>
        /// Strips every "\configdb" occurrence for display; the match is case-sensitive, so other
        /// casings stay in the text.
        /// </summary>
        public override string ToString()
        {
            return "NTFS-ACL-Pruefung(" + this.localView.Replace(@"\configdb", string.Empty) + ")";
        }
    }
}
