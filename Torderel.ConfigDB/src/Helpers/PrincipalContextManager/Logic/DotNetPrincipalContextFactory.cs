using System.DirectoryServices.AccountManagement;
using Torderel.ConfigDB.Helpers.AdPrincipal;

namespace Torderel.ConfigDB.Helpers.PrincipalContextManager.Logic
{
    internal class DotNetPrincipalContextFactory
    {
        /// <summary>
        /// Uses the default container of the context type, for a domain the current computer's
        /// domain.
        /// </summary>
        public static IPrincipalContext CreatePrincipalContext(ContextType contextType)
        {
            var principalContext = new PrincipalContext(contextType);
            return new DotNetPrincipalContext(principalContext);
        }
        /// <summary>
        /// A null name lets the library locate the domain itself, while container restricts lookups
        /// to the given distinguished name.
        /// </summary>
        public static IPrincipalContext CreatePrincipalContext(ContextType contextType, string name, string container)
        {
            var principalContext = new PrincipalContext(contextType, name, container);
            return new DotNetPrincipalContext(principalContext);
        }
    }
}
