/*
 * Decides whether the ConfigDB share on the partition's server grants open access. It returns true
 * when the share's ACL is a NullDaclContainer, or when any entry, once converted to an account,
 * counts as the world account with all permission. It returns false otherwise.
 */
namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Factories;
    using Torderel.ConfigDB.Helpers;
    using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces;
    using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
    using Torderel.ConfigDB.Logging.AccessControl;
    using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers;

    /// <summary>
    /// Implementiert die Freigabe-NullDacl-Pruefung
    /// </summary>
    internal class NetApiAllPermissionChecker : IAllPermissionChecker
    {
        /// <summary>
        /// Prüft, ob die übergebenen Partition-Infos eine NullDacl aufweisen, also in der Freigabe-ACL mindestens 
        /// der EVERYONE mit dem Recht FullControl eingetragen wurde.
        /// </summary>
        /// <param name="partitionInfos">PartitionInfos</param>
        /// <returns>true, nur wenn eine NullDacl vorliegt</returns>
        public bool CheckAllPermision(IPartitionInfos partitionInfos)
        {
            var netShareProvider = NetShareProviderFactory.GetProvider();
            var netShare = netShareProvider.GetNetShare(partitionInfos.Server, partitionInfos.ConfigDBShareName);

            var accessControlList = netShare.AccessControlList;

            // This is a type test on the container object, not an inspection of its entries. A
            // list of any other type goes on to the per-entry scan below.
            var isNullDacl = accessControlList is NullDaclContainer;

            if (isNullDacl)
            {
                AccessControlLogging.Add("NULL-Dacl in Share-ACL gefunden");
                return true;
            }

            // Entries are checked in list order and the first match returns at once. An ACL with
            // no entries reaches the false result.
            foreach (var ace in accessControlList)
            {
                var account = NetApiSacAccountProvider.ConvertAce2SecurityAccessCheckAccount(ace);
                var ret = BuildInWorldAccountCheckProvider.IsWorldAccountWithAllPermission(account);
                if (ret)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
