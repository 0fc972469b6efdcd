using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    internal interface IPartitionInfos
    {
        CdbAccessMode AccessMode { get; }

        string ConfigDBPathLocalView { get; }

        string ConfigDBShareName { get; }

        string ConfigDBPathNetworkView { get; }

        string Server { get; }

        /// <summary>
        /// Hash over the partition infos, used to tell partition states apart.
        /// </summary>
        string PartitionInfoHash { get; }
    }
}
