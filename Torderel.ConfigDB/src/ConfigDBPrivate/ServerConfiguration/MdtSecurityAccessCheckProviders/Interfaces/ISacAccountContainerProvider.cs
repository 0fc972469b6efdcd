using System.Collections.Generic;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces
{
    internal interface ISacAccountContainerProvider
    {
        /// <summary>
        /// Accounts taken from the network share of the partition.
        /// </summary>
        IEnumerable<ISecurityAccessCheckAccount> GetNetShareAccounts(IPartitionInfos partitionInfos);
    }
}
