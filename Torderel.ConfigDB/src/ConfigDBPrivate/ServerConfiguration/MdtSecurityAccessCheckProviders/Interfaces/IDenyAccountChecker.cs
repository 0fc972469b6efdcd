using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces
{
    internal interface IDenyAccountChecker
    {
        /// <summary>
        /// True when any deny entry exists on the partition.
        /// </summary>
        bool CheckExistsDenyAccount(IPartitionInfos partitionInfos);
    }
}
