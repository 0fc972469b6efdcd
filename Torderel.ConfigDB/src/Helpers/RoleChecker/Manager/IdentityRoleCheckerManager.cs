using System.Security.Principal;
using Torderel.ConfigDB.Helpers.RoleChecker.Interfaces;
using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;

namespace Torderel.ConfigDB.Helpers.RoleChecker.Manager
{
    internal class IdentityRoleCheckerManager : IIdentityRoleCheckerManager
    {
        /// <summary>
        /// Returns whatever the SID converter gives; callers treat null or empty as not
        /// convertible.
        /// </summary>
        public string ConvertToUpn(string userSid)
        {
            return ConvertSidFactory.GetInstance().GetUpnBySid(userSid);
        }

        /// <summary>
        /// Building an identity from a UPN needs a reachable domain and may throw on a failed logon
        /// or missing rights.
        /// </summary>
        public WindowsIdentity CreateWindowsIdentity(string upn)
        {
            return new WindowsIdentity(upn);
        }

        public WindowsPrincipal CreateWindowsPrincipal(WindowsIdentity windowsIdentity)
        {
            return new WindowsPrincipal(windowsIdentity);
        }
    }
}
