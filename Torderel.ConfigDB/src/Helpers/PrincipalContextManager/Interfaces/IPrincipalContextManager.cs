using Torderel.ConfigDB.Helpers.AdPrincipal;

namespace Torderel.ConfigDB.Helpers.PrincipalContextManager.Interfaces
{
    internal interface IPrincipalContextManager
    {
        /// <summary>
        /// This member represents the name of the environment variable which should be set for general ADS access (Requirement 8.2.2)
        /// </summary>
        string UsersAdContainerEnvironmentVariableName { get; }

        /// <summary>
        /// This member represents the name of the environment variable which defines the MDT IG-Container in ADS. (Requirement 8.2.1)
        /// </summary>
        string GroupsAdContainerEnvironmentVariableName { get; }

        IPrincipalContext UsersDomainContext { get; }
        IPrincipalContext GroupsDomainContext { get; }
        IPrincipalContext MachineContext { get; }
    }
}
