using Torderel.ConfigDB.ConfigDBPrivateInterfaces.HiddenCentralConfigurationSecurityAccessProviders;
using System.Collections.Generic;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Helpers.RoleChecker.Interfaces;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.HiddenCentralConfigurationSecurityAccessProviders
{
    internal class AclSAP : ISecurityAccessProvider
    {
        #region Fields

        /// <summary>
        /// These SID lists are read once in the constructor, so setting changes after construction
        /// are not seen.
        /// </summary>
        private ICollection<string> sidsInReadSettings;
        private ICollection<string> sidsInWriteSettings;

        //These four variables are for testing, just change their values from test project
        private bool? _hasReadRightInWhiteList = null;
        private bool? _hasWriteRightInWhiteList = null;
        private bool? _isWorldAccountInReadSetting = null;
        private bool? _isWorldAccountInWriteSetting = null;
        #endregion
        #region Public Properties

        /// <summary>
        /// The whitelist folder and both SID lists are fixed when the object is built. Cached
        /// instances keep the values they had at first use.
        /// </summary>
        public AclSAP()
        {
            this.WhiteListFileFolder = ConfigHiddenCentralConfigurationPartition.GetB0001502InstallationDataPath();
            this.sidsInReadSettings = InternalSettingsTyped.GetTypedInternalSettings().
                GetGtmRemoteServiceReadAccessibleAccountsOfCentralConfiguration();
            this.sidsInWriteSettings = InternalSettingsTyped.GetTypedInternalSettings().
                GetGtmRemoteServiceWriteAccessibleAccountsOfCentralConfiguration();
        }

        public void SetAclSapForTest(bool? hasReadRightInWhiteList, bool? hasWriteRightInWhiteList, bool? isWorldAccountInReadSetting, bool? isWorldAccountInWriteSetting)
        {
            this._hasReadRightInWhiteList = hasReadRightInWhiteList;
            this._hasWriteRightInWhiteList = hasWriteRightInWhiteList;
            this._isWorldAccountInReadSetting = isWorldAccountInReadSetting;
            this._isWorldAccountInWriteSetting = isWorldAccountInWriteSetting;
        }

        public string WhiteListFileFolder { get; set; }

        /// <summary>
        /// The checks run in order: write whitelist, read whitelist, world account in the read
        /// list, computer account, then role membership. Each step runs only if the earlier ones
        /// gave false.
        /// </summary>
        public bool HasReadableRightForUser(string userSid)
        {
            // Write access to the central inventory also grants read access, so it is checked
            // first.
            bool result = WhitelistCheckForCiWriteAccess(userSid);

            if (!result)
            {
                result = WhitelistCheckForCiReadAccess(userSid);
            }

            if ((!result)
                && (IsWorldAccountInReadSetting()))
            {
                result = true;
            }

            // A SID that resolves to a computer account is decided only by the central inventory.
            if (!result)
            {
                string computeraccount = CheckComputerAccountFactory.GetChecker()
                    .GetComputerAccountBySid(userSid);

                if (!string.IsNullOrEmpty(computeraccount))
                {
                    bool inventory = CheckComputerAccountFactory.GetChecker()
                        .IsMachineInCentralInventory(computeraccount);

                    // The method returns here directly, so the role check and the final logging
                    // are skipped for machine accounts.
                    return inventory;
                }
            }

            if (!result)
            {
                IUserRoleChecker checker = UserRoleCheckerFactory.GetChecker();

                AccessControlLogging.Add("-->Konto analysieren mit {0}:{1}...", checker.CheckerType, checker.CheckerDesc);

                // Role membership is tested against the read SID list from settings, the same list
                // used for the world-account test.
                result = checker.IsUserInRolesContainerSid(userSid, sidsInReadSettings);

                if (result)
                {
                    AccessControlLogging.Add("<-- {0} - USER IN ROLE", checker.CheckerType.ToString());
                }
                else
                {
                    AccessControlLogging.Add("<-- {0} - ALL CHECKS=FALSE", checker.CheckerType.ToString());
                }
            }

            if (result)
            {
                AccessControlLogging.Add("Zugriff erlaubt für CCS.");

            }
            else
            {
                AccessControlLogging.Add("Zugriff nicht erlaubt für CCS.");
            }

            return result;
        }


        /// <summary>
        /// Unlike the read check, this does not check the read whitelist or computer accounts.
        /// Machines get write access only through the whitelist, the world account or a role.
        /// </summary>
        public bool HasWrittableRightForUser(string userSid)
        {
            bool result = WhitelistCheckForCiWriteAccess(userSid);

            if ((!result)
                && (IsWorldAccountInWriteSetting()))
            {
                result = true;
            }

            if (!result)
            {
                IUserRoleChecker checker = UserRoleCheckerFactory.GetChecker();

                AccessControlLogging.Add("-->Konto analysieren mit {0}:{1}...", checker.CheckerType, checker.CheckerDesc);

                // Only the write SID list counts here, so a SID in the read list alone never gets
                // write access.
                result = checker.IsUserInRolesContainerSid(userSid, sidsInWriteSettings);

                if (result)
                {
                    AccessControlLogging.Add("<--{0} - USER IN ROLE", checker.CheckerType.ToString());
                }
                else
                {
                    AccessControlLogging.Add("<--{0} - ALL CHECKS=FALSE", checker.CheckerType.ToString());
                }
            }

            if (result)
            {
                AccessControlLogging.Add("Zugriff erlaubt für CCS.");

            }
            else
            {
                AccessControlLogging.Add("Zugriff nicht erlaubt für CCS.");
            }
            return result;
        }
        #endregion
        #region Private Methods

        private bool IsWorldAccountInReadSetting()
        {
            if (this._isWorldAccountInReadSetting != null)
            {
                return (bool)this._isWorldAccountInReadSetting;
            }

            // True when the read list contains the world (everyone) SID, which opens read access
            // to any SID.
            return BuildInWorldAccountCheckProvider.ContainWorldAccount(this.sidsInReadSettings);
        }

        private bool IsWorldAccountInWriteSetting()
        {
            if (this._isWorldAccountInWriteSetting != null)
            {
                return (bool)this._isWorldAccountInWriteSetting;
            }

            // True when the write list contains the world SID; any non-empty SID then gets write
            // access.
            return BuildInWorldAccountCheckProvider.ContainWorldAccount(this.sidsInWriteSettings);
        }

        private bool WhitelistCheckForCiWriteAccess(string userSid)
        {
            if (this._hasWriteRightInWhiteList != null)
            {
                return (bool)this._hasWriteRightInWhiteList;
            }
            // The whitelist file is looked up in WhiteListFileFolder, which the constructor sets
            // from the installation data path.
            return SidInMdtFileChecker.CheckCentralInventoryWriteAccess(userSid, this.WhiteListFileFolder);
        }

        private bool WhitelistCheckForCiReadAccess(string userSid)
        {
            if (this._hasReadRightInWhiteList != null)
            {
                return (bool)this._hasReadRightInWhiteList;
            }
            return SidInMdtFileChecker.CheckCentralInventoryReadAccess(userSid, this.WhiteListFileFolder);
        }
        #endregion
    }
}
