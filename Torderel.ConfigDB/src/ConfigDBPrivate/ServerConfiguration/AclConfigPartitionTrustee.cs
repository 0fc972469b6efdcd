using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class AclConfigPartitionTrustee : IConfigPartitionTrustee
    {
        public AclConfigPartitionTrustee(ISecurityAccessCheckAccount securityAccessCheckAccount
            , string fullSharePath, TrusteeType trusteeType)
        {
            CdbSid = securityAccessCheckAccount.Sid;
            DisplayName = securityAccessCheckAccount.Domain + @"\" + securityAccessCheckAccount.Name;
            TrusteeType = trusteeType;
            // Read access needs an access right of at least 1 in an allow entry; a deny entry
            // never grants read or write here.
            HasReadAccess = (uint)securityAccessCheckAccount.AccessRight >= 1 &&
                            securityAccessCheckAccount.AccessType == AccessType.AccessAllowed;
            // Write access needs an access right of at least 2, so every trustee with write access
            // also has read access.
            HasWriteAccess = (uint)securityAccessCheckAccount.AccessRight >= 2 &&
                             securityAccessCheckAccount.AccessType == AccessType.AccessAllowed;
            AuthSource = fullSharePath;
        }

        public string CdbSid { get; private set; }

        public TrusteeType TrusteeType { get; private set; }

        public string DisplayName { get; private set; }

        public string AuthSource { get; private set; }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public string Details { get; private set; }

        public bool HasReadAccess { get; private set; }

        public bool HasWriteAccess { get; private set; }
    }
}
