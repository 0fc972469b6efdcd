using System.Collections.Generic;
using System.Security.Principal;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers
{
    internal class WmiDenyAccountChecker : IDenyAccountChecker
    {
        #region IDenyAccountChecker Members
        /// <summary>
        /// Checks the existing deny account in the configDB share.
        /// </summary>
        /// <param name="partitionInfos">The partition info.</param>
        /// <returns></returns>
        public bool CheckExistsDenyAccount(IPartitionInfos partitionInfos)
        {
            // Only the share name is passed, so the security is read on the local machine;
            // partitionInfos.Server is not used.
            var accounts = SecurityAccessRightHelper.GetDirectorySecurity(partitionInfos.ConfigDBShareName);
            Dictionary<SecurityIdentifier, ISecurityAccessCheckAccount> accountDumpList = accounts.Accounts;
            // Accounts are keyed by SecurityIdentifier, so each SID shows up once with whatever
            // access type the helper kept for it.
            foreach (ISecurityAccessCheckAccount securityAccessCheckAccount in accountDumpList.Values)
            {
                if (securityAccessCheckAccount.AccessType == AccessType.AccessDenied)
                {
                    // A single deny entry is enough to return true, whatever allow entries are
                    // also present.
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
