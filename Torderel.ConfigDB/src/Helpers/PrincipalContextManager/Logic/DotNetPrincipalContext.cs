using System.DirectoryServices.ActiveDirectory;
using Torderel.ConfigDB.Helpers.AdPrincipal;

namespace Torderel.ConfigDB.Helpers.PrincipalContextManager.Logic
{
    /// <summary>
    /// Wraps the library PrincipalContext so callers work against IPrincipalContext and can be
    /// given test doubles.
    /// </summary>
    internal class DotNetPrincipalContext : IPrincipalContext
    {
        private readonly System.DirectoryServices.AccountManagement.PrincipalContext _principalContext;

        public DotNetPrincipalContext(System.DirectoryServices.AccountManagement.PrincipalContext principalContext)
        {
            _principalContext = principalContext;
        }

        public System.DirectoryServices.AccountManagement.PrincipalContext OriPrincipalContext => _principalContext;

        /// <summary>
        /// Human-readable German label for logging; any context type outside the three listed falls
        /// to the unsupported text.
        /// </summary>
        public string ContextTypDesc
        {
            get
            {
                switch (OriPrincipalContext.ContextType)
                {
                    case System.DirectoryServices.AccountManagement.ContextType.Domain:
                        return "Domänen / Active Directory (AD DS)";
                    case System.DirectoryServices.AccountManagement.ContextType.Machine:
                        return "Lokale Maschine (SAM)";
                    case System.DirectoryServices.AccountManagement.ContextType.ApplicationDirectory:
                        return "Application Directory (AD LDS)";
                    default:
                        return "Nicht unterstützte PrincipalContextType";
                }
            }
        }
    }
}
