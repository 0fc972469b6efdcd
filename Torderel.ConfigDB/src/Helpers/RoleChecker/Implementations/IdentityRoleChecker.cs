using System;
using System.Linq;
using System.Security.Principal;
using Torderel.ConfigDB.Helpers.AdPrincipal;
using Torderel.ConfigDB.Helpers.RoleChecker.Interfaces;
using Torderel.ConfigDB.Helpers.RoleChecker.Manager;
using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.Helpers.RoleChecker.Implementations
{
    /// <summary>
    /// Checks membership by building a WindowsPrincipal for the user's UPN and asking IsInRole with
    /// the group SID.
    /// </summary>
    internal class IdentityRoleChecker : UserRoleCheckerBase
    {
        /// <summary>
        /// Settable so tests can replace the UPN conversion and identity creation.
        /// </summary>
        public IIdentityRoleCheckerManager IdentityRoleCheckerManager { get; set; }

        public IdentityRoleChecker()
        {
            CheckerDesc = "DotNet-Pruefung mit WindowsPrincipal.IsInRole-Methode";
            IdentityRoleCheckerManager = new IdentityRoleCheckerManager();
            CheckerType = CheckerTypeEnum.IdentityRole;
        }

        protected override bool IsUserInRoleIntern(string userSid, string groupSid)
        {
            using (IConfigMethodTrace configMethodTrace = ConfigLog.StartMethodTracing(this))
            {
                // Keine (möglichen Timeouts bei) Prüfung bei fehlender Domain erlauben.
                if (!DomainExistence.ExistCurrentComputerDomain())
                {
                    AccessControlLogging.Add("Domain nicht existiert. Prüfung ignorieren.");
                    return false;
                }

                bool result = false;

                try
                {
                    string upn = IdentityRoleCheckerManager.ConvertToUpn(userSid);
                    if (!string.IsNullOrEmpty(upn))
                    {
                        WindowsIdentity windowsIdentity = IdentityRoleCheckerManager.CreateWindowsIdentity(upn);
                        WindowsPrincipal principal = IdentityRoleCheckerManager.CreateWindowsPrincipal(windowsIdentity);
                        // A group SID that cannot be converted leaves the result false instead of
                        // throwing.
                        var securityIdentifier = ConvertSidFactory.GetInstance().GetSecurityIdentifierBySid(groupSid);
                        if (securityIdentifier != null)
                        {
                            result = principal.IsInRole(securityIdentifier);
                        }
                    }
                    else
                    {
                        AccessControlLogging.Add("SID {0} nicht in username@domain (UPN) wandelbar", userSid);
                    }

                    // Recorded before returning so the trace shows the outcome; the catch paths
                    // record false separately.
                    configMethodTrace.SetMethodReturnValue(result);
                    return result;
                }
                catch (UnauthorizedAccessException configException)
                {
                    var message = $"Pruefung fehlgeschlagen: UnauthorizedAccessException {configException.Message}-{configException.HResult}";
                    AccessControlLogging.Add(message);
                }
                catch (System.Security.SecurityException configException)
                {
                    var message = $"Pruefung fehlgeschlagen: SecurityException {configException.Message}-{configException.HResult}-{string.Join(";", configException.Data.Values.Cast<object>())}";
                    AccessControlLogging.Add(message);
                }
                catch (Exception configException)
                {
                    var message = $"Pruefung fehlgeschlagen:{configException.Message}";
                    AccessControlLogging.Add(message);
                }

                configMethodTrace.SetMethodReturnValue(false);
                return false;
            }
        }
    }
}
