using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;

namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    internal interface IGroupPrincipal: IPrincipal
    {
        /// <summary>
        /// With recursive true, members of nested groups are included as well.
        /// </summary>
        IEnumerable<IPrincipal> GetMembers(bool recursive);
        GroupPrincipal GetOriPrincipal();
    }
}
