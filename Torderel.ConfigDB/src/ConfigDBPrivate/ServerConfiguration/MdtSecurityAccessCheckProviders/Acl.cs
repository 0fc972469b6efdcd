using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Helpers.AdPrincipal;
using Torderel.ConfigDB.Helpers.PrincipalContextManager.Factories;
using Torderel.ConfigDB.Helpers.PrincipalContextManager.Interfaces;
using Torderel.ConfigDB.Helpers.RoleChecker;
using Torderel.ConfigDB.Helpers.RoleChecker.Interfaces;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Logging.AccessControl;
using System.Collections.Generic;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    internal abstract class Acl : IAcl
    {
        protected Acl()
        {
            PrincipalContextManager = PrincipalContextManagerFactory.GetManager();
        }

        public IPrincipalContextManager PrincipalContextManager { get; set; }

        #region eigene Methoden
        public IEnumerable<ISecurityAccessCheckAccount> GetAccounts()
        {
            return GetAccountsIntern();
        }

        /// <summary>
        /// A SID that resolves to a group principal is treated as a Windows group; any other SID is
        /// treated as a Windows user.
        /// </summary>
        public TrusteeType GetTrusteeType(Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders.ISecurityAccessCheckAccount securityAccessCheckAccount)
        {
            TrusteeType result = TrusteeType.WindowsUser;

            IDotNetPrincipalFactory ip2 = new DotNetPrincipalFactory();
            IGroupPrincipal ip = ip2.CreateGroupPrincipal(securityAccessCheckAccount.Sid);
            if (ip != null)
                result = TrusteeType.WindowsGroup;

            return result;
        }
         
        public bool IsUserInRole(string userSid, string groupSid)
        {
            bool result;

            // A world account matches every user, so the role checker is skipped.
            result = BuildInWorldAccountCheckProvider.IsWorldAccount(groupSid, 3);
            if (result)
                return result;

            IUserRoleChecker roleChecker = UserRoleCheckerFactory.GetChecker();
            AccessControlLogging.Add(@"-->Konto analysieren mit {0}:{1}...", roleChecker.CheckerType, roleChecker.CheckerDesc);

            result = roleChecker.IsUserInRole(userSid, groupSid);
            if (result)
                AccessControlLogging.Add("<--{0} - USER IN ROLE: SID={1} GROUP={2}", roleChecker.CheckerType.ToString(), userSid, groupSid);
            else
                AccessControlLogging.Add("<--{0} - ALL CHECKS=FALSE: SID={1} GROUP={2}", roleChecker.CheckerType.ToString(), userSid, groupSid);

            return result;
        }
        #endregion

        #region abstrakte Methoden
        public abstract bool HasDenyAccount { get; }
        public abstract bool AllHavePermission { get; }
        protected abstract IEnumerable<ISecurityAccessCheckAccount> GetAccountsIntern();

        public abstract IConfigPartitionTrustee GetConfigPartitionTrustee(ISecurityAccessCheckAccount securityAccessCheckAccount, string configDBPathNetworkView, TrusteeType trusteeType);

        #endregion
    }
}
