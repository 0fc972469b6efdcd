using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.Helpers.RoleChecker.Implementations;
using Torderel.ConfigDB.Helpers.RoleChecker.Interfaces;
using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.Helpers
{
    /// <summary>The built-in "world" accounts (Everyone, Authenticated Users, Users) of the access checks.</summary>
    internal static class BuildInWorldAccountCheckProvider
    {
        /// <summary>
        /// True when the SID is a world account. The level says how wide the check goes:
        /// 1 Everyone, 2 also Authenticated Users, 3 also the built-in Users group.
        /// </summary>
        public static bool IsWorldAccount(string sid, int level)
        {
            if (string.IsNullOrEmpty(sid))
            {
                return false;
            }

            SecurityIdentifier identifier;
            try
            {
                identifier = new SecurityIdentifier(sid);
            }
            catch (ArgumentException)
            {
                return false;
            }

            bool result = identifier.IsWellKnown(WellKnownSidType.WorldSid)
                || (level >= 2 && identifier.IsWellKnown(WellKnownSidType.AuthenticatedUserSid))
                || (level >= 3 && identifier.IsWellKnown(WellKnownSidType.BuiltinUsersSid));
            if (result)
            {
                AccessControlLogging.Add("SID={0} ist ein Welt-Konto", sid);
            }
            return result;
        }

        public static bool ContainWorldAccount(IEnumerable<string> sids)
        {
            return sids != null && sids.Any(sid => IsWorldAccount(sid, 3));
        }

        /// <summary>True for an allowing world account entry with full control.</summary>
        public static bool IsWorldAccountWithAllPermission(ISecurityAccessCheckAccount account)
        {
            return account != null
                && account.AccessType == AccessType.AccessAllowed
                && (account.AccessRight & AccessRight.All) == AccessRight.All
                && IsWorldAccount(account.Sid, 1);
        }
    }

    /// <summary>Rights of share and folder ACLs as the access checks need them.</summary>
    internal static class SecurityAccessRightHelper
    {
        public static AccessRight ConvertAccessMaskEnum2AccessRight(AccessMask accessMask)
        {
            switch (accessMask)
            {
                case AccessMask.FullControl:
                    return AccessRight.All;
                case AccessMask.Change:
                    return AccessRight.Read | AccessRight.Write;
                case AccessMask.ReadOnly:
                    return AccessRight.Read;
                default:
                    return AccessRight.None;
            }
        }

        /// <summary>The accounts of the NTFS ACL of the folder behind a local share.</summary>
        public static IAclShareDirectory GetDirectorySecurity(string shareName)
        {
            var directory = new AclShareDirectory(shareName, ResolveLocalSharePath(shareName));
            DirectorySecurity security = new DirectoryInfo(directory.LocalPath).GetAccessControl(AccessControlSections.Access);
            foreach (FileSystemAccessRule rule in security.GetAccessRules(true, true, typeof(SecurityIdentifier)))
            {
                var sid = (SecurityIdentifier)rule.IdentityReference;
                var account = new SecurityAccessCheckAccount
                {
                    Sid = sid.Value,
                    Name = ConvertSidFactory.GetInstance().GetNtAccountTextBySid(sid.Value),
                    Domain = string.Empty,
                    AccessRight = ToAccessRight(rule.FileSystemRights),
                    AccessType = rule.AccessControlType == AccessControlType.Deny ? AccessType.AccessDenied : AccessType.AccessAllowed,
                };
                ISecurityAccessCheckAccount existing;
                if (!directory.Accounts.TryGetValue(sid, out existing) || account.AccessType == AccessType.AccessDenied)
                {
                    directory.Accounts[sid] = account;
                }
            }
            return directory;
        }

        internal static AccessRight ToAccessRight(FileSystemRights rights)
        {
            var result = AccessRight.None;
            if ((rights & FileSystemRights.ReadData) != 0)
            {
                result |= AccessRight.Read;
            }
            if ((rights & FileSystemRights.WriteData) != 0)
            {
                result |= AccessRight.Write;
            }
            if ((rights & FileSystemRights.ChangePermissions) != 0)
            {
                result |= AccessRight.AccessControl;
            }
            return result;
        }

        /// <summary>The local folder of a share of this machine (WMI Win32_Share).</summary>
        private static string ResolveLocalSharePath(string shareName)
        {
            using (var searcher = new System.Management.ManagementObjectSearcher(
                "SELECT Path FROM Win32_Share WHERE Name = '" + shareName.Replace("'", "''") + "'"))
            {
                foreach (System.Management.ManagementBaseObject share in searcher.Get())
                {
                    return (string)share["Path"];
                }
            }
            throw new DirectoryNotFoundException("Freigabe nicht gefunden: " + shareName);
        }

        private sealed class AclShareDirectory : IAclShareDirectory
        {
            public AclShareDirectory(string shareName, string localPath)
            {
                ShareName = shareName;
                LocalPath = localPath;
                Accounts = new Dictionary<SecurityIdentifier, ISecurityAccessCheckAccount>();
            }

            public string ShareName { get; private set; }

            public string LocalPath { get; private set; }

            public Dictionary<SecurityIdentifier, ISecurityAccessCheckAccount> Accounts { get; set; }
        }
    }

    /// <summary>
    /// White lists of accounts (SIDs) kept as text files beside the central configuration: one
    /// SID a line, "#" starts a comment. CentralInventoryRead.mdt and CentralInventoryWrite.mdt
    /// rule the access to the central inventory, &lt;share&gt;.mdt the write access to a ConfigDB
    /// partition of this server.
    /// </summary>
    internal static class SidInMdtFileChecker
    {
        public const string CentralInventoryReadFile = "CentralInventoryRead.mdt";
        public const string CentralInventoryWriteFile = "CentralInventoryWrite.mdt";

        public static bool CheckCentralInventoryReadAccess(string sid, string folder)
        {
            return IsSidInFile(sid, folder, CentralInventoryReadFile) || IsSidInFile(sid, folder, CentralInventoryWriteFile);
        }

        public static bool CheckCentralInventoryWriteAccess(string sid, string folder)
        {
            return IsSidInFile(sid, folder, CentralInventoryWriteFile);
        }

        public static bool CheckOwnKdbServerAccess(string sid, IPartitionInfos partitionInfos, string folder)
        {
            return partitionInfos != null && IsSidInFile(sid, folder, partitionInfos.ConfigDBShareName + ".mdt");
        }

        private static bool IsSidInFile(string sid, string folder, string fileName)
        {
            if (string.IsNullOrEmpty(sid) || string.IsNullOrEmpty(folder))
            {
                return false;
            }

            string file = Path.Combine(folder, fileName);
            if (!File.Exists(file))
            {
                AccessControlLogging.Add("White-List {0} nicht vorhanden", file);
                return false;
            }

            bool found = File.ReadAllLines(file)
                .Select(line => line.Split('#')[0].Trim())
                .Any(line => string.Equals(line, sid, StringComparison.OrdinalIgnoreCase));
            AccessControlLogging.Add("SID={0} in White-List {1}: {2}", sid, file, found);
            return found;
        }
    }

    /// <summary>Hands out the check of computer accounts (replaceable in tests).</summary>
    internal static class CheckComputerAccountFactory
    {
        private static ICheckComputerAccount checker;

        public static ICheckComputerAccount GetChecker()
        {
            return checker ?? (checker = new CheckComputerAccount());
        }

        internal static void SetCheckerForTest(ICheckComputerAccount testChecker)
        {
            checker = testChecker;
        }
    }

    /// <summary>
    /// Computer accounts (names ending in "$") and whether the machine is trusted by the
    /// central configuration server or listed in its inventory.
    /// </summary>
    internal class CheckComputerAccount : ICheckComputerAccount
    {
        public bool IsMachineTrusted(string machineName)
        {
            return DataStorage.BusinessServerRemoteProxy.Instance.IsCcsTrustedMachine(machineName);
        }

        /// <summary>The machine name of a computer account SID; null for other accounts.</summary>
        public string GetComputerAccountBySid(string sid)
        {
            string account = ConvertSidFactory.GetInstance().GetNtAccountTextBySid(sid);
            if (account == null || !account.EndsWith("$", StringComparison.Ordinal))
            {
                return null;
            }
            int slash = account.LastIndexOf('\\');
            return account.Substring(slash + 1, account.Length - slash - 2);
        }

        public bool IsMachineInCentralInventory(string machineName)
        {
            var inventory = ConfigDBFactory.CreateConfigDBInstance().GetCentralConfiguration().Inventory;
            return inventory != null && inventory.GetMachine(machineName) != null;
        }
    }

    /// <summary>
    /// The role check used by the ACL checks: the directory membership check and the token check
    /// of the identity, asked side by side.
    /// </summary>
    internal static class UserRoleCheckerFactory
    {
        private static IUserRoleChecker checker;

        public static IUserRoleChecker GetChecker()
        {
            return checker ?? (checker = new ParallelUserRoleChecker(new IUserRoleChecker[] { new UserIsMemberOfGroupChecker(), new IdentityRoleChecker() }));
        }

        internal static void SetCheckerForTest(IUserRoleChecker testChecker)
        {
            checker = testChecker;
        }
    }
}
