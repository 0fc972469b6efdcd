using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.Logging;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    internal class NtfsAcl : Acl
    {
        private readonly IPartitionInfos m_PartitionInfos;

        public NtfsAcl( IPartitionInfos partitionInfos)
        {
            m_PartitionInfos = partitionInfos;
        }

        #region eigene Methoden
        public override bool AllHavePermission
        {
            get { return false; }
        }

        protected override IEnumerable<ISecurityAccessCheckAccount> GetAccountsIntern()
        {

            using( var configMethodTrace = ConfigLog.StartMethodTracing(this) )
            {
                // Keyed by SID, so several rules for one account are merged into a single entry
                // whose rights are ORed together.
                var securityAccessCheckAccounts = new Dictionary<SecurityIdentifier, ISecurityAccessCheckAccount>();

                var acl = Directory.GetAccessControl(m_PartitionInfos.ConfigDBPathLocalView);

                // Includes explicit and inherited rules, with identities as SIDs so they can be
                // used as dictionary keys.
                var authorisationRules = acl.GetAccessRules(true, true, typeof(SecurityIdentifier));

                foreach (FileSystemAccessRule authorisationRule in authorisationRules)
                {
                    ISecurityAccessCheckAccount securityAccessCheckAccount;
                    var sid = (SecurityIdentifier)authorisationRule.IdentityReference;
                    if ( securityAccessCheckAccounts.TryGetValue(sid, out securityAccessCheckAccount) )
                    {
                        var ntfsAccount = (NtfsSecurityAccessCheckAccount)securityAccessCheckAccount; 
                        // Only the rights are merged; the access type of the first rule stays, so
                        // an allow and a deny for the same SID end up as one entry.
                        ntfsAccount.FileSystemRights |= authorisationRule.FileSystemRights;
                    }
                    else
                    {
                        try
                        {
                            // SIDs that cannot be translated are logged and left out; a later rule
                            // for the same SID tries the translation again.
                            var identity = (NTAccount)sid.Translate(typeof( NTAccount ));

                            // "DOMAIN\name" splits into two parts; a name without a backslash is
                            // one part. Any other count leaves domain and name empty.
                            var domainAccount = identity.Value.Split('\\');

                            var securityAccessCheckAccount2 = CreateNtfsAclAccount(sid, domainAccount, authorisationRule);
                            securityAccessCheckAccounts.Add(sid, securityAccessCheckAccount2);
                        }
                        catch (System.Exception)
                        {

                            ConfigLog.TraceMessage(configMethodTrace, "Der SID '" + sid.Value + "' kann nicht identifiziert werden.");
                        }
                    }
                }

                return securityAccessCheckAccounts.Values;
            }
        }

        private static NtfsSecurityAccessCheckAccount CreateNtfsAclAccount(SecurityIdentifier sid, string[] domainAccount, FileSystemAccessRule authorizationRule)
        {
            var ntfsSecurityAccessCheckAccount = new NtfsSecurityAccessCheckAccount();
            ntfsSecurityAccessCheckAccount.Sid = sid.Value;
            if (domainAccount.Length == 1)
            {
                ntfsSecurityAccessCheckAccount.Domain = string.Empty;
                ntfsSecurityAccessCheckAccount.Name = domainAccount[0]; //Username
            }
            else if (domainAccount.Length == 2)
            {
                ntfsSecurityAccessCheckAccount.Domain = domainAccount[0];
                ntfsSecurityAccessCheckAccount.Name = domainAccount[1]; //Username
            }
            else
            {
                ntfsSecurityAccessCheckAccount.Domain = string.Empty;
                ntfsSecurityAccessCheckAccount.Name = string.Empty; //Username
            }
            ntfsSecurityAccessCheckAccount.FileSystemRights = authorizationRule.FileSystemRights;
            ntfsSecurityAccessCheckAccount.AccessControlType = authorizationRule.AccessControlType;
            return ntfsSecurityAccessCheckAccount;
        }

        public override bool HasDenyAccount
        {
            get
            {
                // The ACL is read again on every access to this property and is not cached.
                var acl = Directory.GetAccessControl(m_PartitionInfos.ConfigDBPathLocalView);

                var authorisationRules = acl.GetAccessRules(true, true, typeof(SecurityIdentifier));

                foreach ( FileSystemAccessRule authorisationRule in authorisationRules )
                {
                    if ( authorisationRule.AccessControlType == AccessControlType.Deny )
                        return true;
                }

                return false;
            }
        }

        public override IConfigPartitionTrustee GetConfigPartitionTrustee(ISecurityAccessCheckAccount securityAccessCheckAccount, string configDBPathNetworkView, TrusteeType trusteeType)
        {
            return new AclConfigPartitionTrustee(securityAccessCheckAccount, configDBPathNetworkView, trusteeType);
        }
        #endregion
    }
}
