using System.Security.Principal;

namespace Torderel.ConfigDB.Helpers.RoleChecker.Interfaces
{
    internal interface IIdentityRoleCheckerManager
    {
        /// <summary>
        /// The UPN produced here is the input expected by CreateWindowsIdentity.
        /// </summary>
        string ConvertToUpn(string userSid);

        WindowsIdentity CreateWindowsIdentity(string upn);

        WindowsPrincipal CreateWindowsPrincipal(WindowsIdentity windowsIdentity);
    }
}
