using System;
using System.Collections.Generic;
using Torderel.ConfigDB.Helpers.RoleChecker.Interfaces;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.Helpers
{
    /// <summary>
    /// Base of the role checkers: a user is in a role when its SID equals the group SID or the
    /// derived check finds the membership; a list of accounts is checked one after the other.
    /// </summary>
    internal abstract class UserRoleCheckerBase : IUserRoleChecker
    {
        public string CheckerDesc { get; protected set; }

        public CheckerTypeEnum CheckerType { get; protected set; }

        public bool IsUserInRolesContainerSid(string userSid, IEnumerable<string> accessibleAccountSids)
        {
            if (accessibleAccountSids == null)
            {
                return false;
            }

            foreach (string accountSid in accessibleAccountSids)
            {
                if (IsUserInRole(userSid, accountSid))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsUserInRole(string userSid, string groupSid)
        {
            if (string.IsNullOrEmpty(userSid) || string.IsNullOrEmpty(groupSid))
            {
                return false;
            }

            if (string.Equals(userSid, groupSid, StringComparison.OrdinalIgnoreCase))
            {
                AccessControlLogging.Add("{0}: SID {1} ist selbst das Konto", CheckerDesc, userSid);
                return true;
            }

            bool result = IsUserInRoleIntern(userSid, groupSid);
            AccessControlLogging.Add("{0}: {1} in {2} = {3}", CheckerDesc, userSid, groupSid, result);
            return result;
        }

        protected abstract bool IsUserInRoleIntern(string userSid, string groupSid);
    }
}
