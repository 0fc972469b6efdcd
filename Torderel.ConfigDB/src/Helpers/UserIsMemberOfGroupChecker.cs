using Torderel.ConfigDB.Helpers.AdPrincipal;
using Torderel.ConfigDB.Helpers.RoleChecker.Interfaces;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.Helpers
{
    /// <summary>
    /// Role check that asks the directory whether the user principal for one SID is a member of the
    /// group principal for another SID; any failure counts as not in the role.
    /// </summary>
    internal class UserIsMemberOfGroupChecker : UserRoleCheckerBase
    {
        private readonly DotNetPrincipalFactory _dotNetPrincipalFactory;
        public UserIsMemberOfGroupChecker()
        {
            CheckerDesc = "DotNet-Pruefung - UserPrinzipal.IsMemberOf GroupPrinzipal?";
            CheckerType = CheckerTypeEnum.UserIsMemberOfGroup;
            _dotNetPrincipalFactory = new DotNetPrincipalFactory();
        }

        protected override bool IsUserInRoleIntern(string userSid, string groupSid)
        {
            // Stays false unless IsMemberOf runs and succeeds, so an exception or a missing
            // principal yields false.
            var hasRole = false;

            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
                IUserPrincipal userPrincipal = null;
                IGroupPrincipal groupPrincipal = null;

                try
                {
                    // A null principal means the SID was not resolved; the check ends early with
                    // false, and the return value is recorded in the trace before returning.
                    using (userPrincipal = _dotNetPrincipalFactory.CreateUserPrincipal(userSid))
                    {
                        if (userPrincipal == null)
                        {
                            ConfigLog.SetMethodReturnValue(methodTrace, false);
                            return false;
                        }

                        using (groupPrincipal = _dotNetPrincipalFactory.CreateGroupPrincipal(groupSid))
                        {
                            if (groupPrincipal == null)
                            {
                                ConfigLog.SetMethodReturnValue(methodTrace, false);
                                return false;
                            }
                            hasRole = userPrincipal.IsMemberOf(groupPrincipal);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // The exception is not rethrown: it is traced and written to the access
                    // control log, and the method then returns false.
                    var msgPart1 = "Prüfung abgebrochen. Grund: " + e.Message;
                    ConfigLog.TraceMessage(methodTrace, msgPart1);
                    AccessControlLogging.Add(msgPart1);
                }
            }
            return hasRole;
        }

    }
}
