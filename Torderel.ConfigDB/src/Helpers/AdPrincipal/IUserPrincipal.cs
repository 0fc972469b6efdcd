using System.Collections.Generic;

namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    internal interface IUserPrincipal : IPrincipal
    {
        IEnumerable<IPrincipal> GetAuthorizationGroups();
        bool IsMemberOf(IGroupPrincipal groupPrincipal);
    }
}
