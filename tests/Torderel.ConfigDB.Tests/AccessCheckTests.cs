/*
 * Builds one allowed NTFS access rule granting Modify to a group SID, wraps it as a trustee of a
 * ConfigDB partition share, and checks that the trustee reports both read and write access.
 */
using System.Security.AccessControl;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    /// <summary>The rights of the accounts in the ACL of a ConfigDB partition.</summary>
    public class AccessCheckTests
    {
        [Fact]
        public void FolderAccountWithModifyRightsMayReadAndWrite()
        {
            // S-1-5-32-545 is the well-known SID of the built-in Users group;
            // FileSystemRights.Modify combines read-and-execute, write and delete rights, so both
            // read and write are expected.
            var account = new NtfsSecurityAccessCheckAccount { Sid = "S-1-5-32-545", FileSystemRights = FileSystemRights.Modify, AccessControlType = AccessControlType.Allow };

            var trustee = new AclConfigPartitionTrustee(account, @"\\SRV\CONFIGDB", TrusteeType.WindowsGroup);

            Assert.True(trustee.HasReadAccess);
            Assert.True(trustee.HasWriteAccess);
        }
    }
}
