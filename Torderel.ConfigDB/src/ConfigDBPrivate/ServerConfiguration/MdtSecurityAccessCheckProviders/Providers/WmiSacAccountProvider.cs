using System.Collections.Generic;
using System.Security.Principal;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers
{
    internal class WmiSacAccountProvider : ISacAccountContainerProvider
    {
        #region ISacAccountContainerProvider Members
        /// <summary>
        /// Gets the net share accounts.
        /// </summary>
        /// <param name="partitionInfos">The partition infos.</param>
        /// <returns></returns>
        public IEnumerable<ISecurityAccessCheckAccount> GetNetShareAccounts(IPartitionInfos partitionInfos)
        {
            // The account is looked up by share name only, on the local machine;
            // partitionInfos.Server is not used here.
            IAclShareDirectory accounts = SecurityAccessRightHelper.GetDirectorySecurity(partitionInfos.ConfigDBShareName);
            Dictionary<SecurityIdentifier, ISecurityAccessCheckAccount> accountDumpList = accounts.Accounts;

            // This is the live Values view of the helper's dictionary, with one entry per SID.
            return accountDumpList.Values;
        }
        #endregion
    }
}
