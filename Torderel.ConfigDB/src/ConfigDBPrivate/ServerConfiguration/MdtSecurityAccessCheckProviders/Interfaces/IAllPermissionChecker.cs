using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces
{
    internal interface IAllPermissionChecker
    {
        /// <summary>
        /// True when every account has the required permission on the partition.
        /// </summary>
        bool CheckAllPermision(IPartitionInfos partitionInfos);
    }
}
