using System.Collections.Generic;

namespace Torderel.ConfigDB.Helpers.RoleChecker.Interfaces
{
    public interface IUserRoleChecker
    {
        /// <summary>
        /// The check passes when the user is in any role whose SID appears in
        /// accessibleAccountSids.
        /// </summary>
        bool IsUserInRolesContainerSid(string userSid, IEnumerable<string> accessibleAccountSids);

        bool IsUserInRole(string userSid, string groupSid);

        string CheckerDesc { get; }

        CheckerTypeEnum CheckerType { get; }
    }
}
