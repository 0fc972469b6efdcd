using System.DirectoryServices.AccountManagement;

namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    internal interface IPrincipalContext
    {
        PrincipalContext      OriPrincipalContext {get;}
        string ContextTypDesc { get; }
    }
}
