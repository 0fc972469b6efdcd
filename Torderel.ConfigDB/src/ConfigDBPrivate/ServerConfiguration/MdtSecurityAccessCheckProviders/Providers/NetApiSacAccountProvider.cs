using System.Collections.Generic;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Factories;
using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers
{
    internal class NetApiSacAccountProvider : ISacAccountContainerProvider
    {
        #region ISacAccountContainerProvider Members
        /// <summary>
        /// Gets the net share accounts.
        /// </summary>
        /// <param name="partitionInfos">The partition infos.</param>
        /// <returns></returns>
        public IEnumerable<ISecurityAccessCheckAccount> GetNetShareAccounts(IPartitionInfos partitionInfos)
        {
            // Both the factory and the share query run on the first MoveNext, not when this method
            // is called, because the method is an iterator.
            var provider = NetShareProviderFactory.GetProvider();

            var netShare = provider.GetNetShare(partitionInfos.Server, partitionInfos.ConfigDBShareName);
            var acl = netShare.AccessControlList;
            foreach (var ace in acl)
            {
                // One account is produced per ACE, in ACL order, and entries for the same SID are
                // not merged.
                var account = ConvertAce2SecurityAccessCheckAccount(ace);
                yield return account;
            }
        }
        #endregion

        /// <summary>
        /// Converts the <see cref="IAce"/> instance to an <see cref="ISecurityAccessCheckAccount"/> instance.
        /// </summary>
        /// <param name="ace">The ace object.</param>
        /// <returns></returns>
        public static ISecurityAccessCheckAccount ConvertAce2SecurityAccessCheckAccount(IAce ace)
        {
            var account = new SecurityAccessCheckAccount();
            account.Sid = ace.Sid;
            // The SID is turned into "DOMAIN\Name" text; the split below relies on that format.
            var ntAccountName = ConvertSidFactory.GetInstance().GetNtAccountTextBySid(account.Sid);
            var parts = ntAccountName.Split(new[] {'\\'});
            if (parts.Length == 2)
            {
                account.Domain = parts[0];
                account.Name = parts[1];
            }
            else if (parts.Length == 1) // no slash in account name => build-in account, for example EVERYONE
            {
                // Domain is not set here, so it keeps whatever SecurityAccessCheckAccount starts
                // it with.
                account.Name = parts[0];
            }
            else // without name and domain
            {
                account.Domain = string.Empty;
                account.Name = string.Empty;
            }

            // The raw mask is cast to AccessMask before mapping, so bits the enum does not name
            // are passed through to the helper unchanged.
            account.AccessRight = SecurityAccessRightHelper.ConvertAccessMaskEnum2AccessRight((AccessMask) ace.AccessMask);
            account.AccessType = ConvertAceType2AccessType(ace.AceType);
            return account;
        }

        /// <summary>
        /// Converts the ace type (ACE_ACCESS_ALLOWED_ACE_TYPE) to the access type.
        /// </summary>
        /// <param name="aceType">Type of the ace.</param>
        /// <returns></returns>
        private static AccessType ConvertAceType2AccessType(System.Security.AccessControl.AceType aceType)
        {
            switch (aceType)
            {
                case System.Security.AccessControl.AceType.AccessAllowed:
                    return AccessType.AccessAllowed;
                case System.Security.AccessControl.AceType.AccessDenied:
                    return AccessType.AccessDenied;
                case System.Security.AccessControl.AceType.SystemAudit:
                    return AccessType.Audit;
                default:
                    return AccessType.None;
            }
        }
    }
}
