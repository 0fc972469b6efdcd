using System;
using System.DirectoryServices.AccountManagement;
using System.Security;
using Torderel.ConfigDB.Helpers.AdPrincipal;
using Torderel.ConfigDB.Helpers.PrincipalContextManager.Interfaces;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.Helpers.PrincipalContextManager.Logic
{
    /// <summary>
    /// Builds and caches domain contexts for users and groups once per process, optionally limited
    /// to an OU taken from environment variables.
    /// </summary>
    internal class PrincipalContextManager : IPrincipalContextManager
    {
        private const string UsersAdContainerEnvironmentVariable = "DvBase_OU_User";
        private const string GroupsAdContainerEnvironmentVariable = "DvBase_OU_Group";

        private static IPrincipalContext _staticUserDomainContext;
        private static IPrincipalContext _staticGroupDomainContext;
        /// <summary>
        /// These flags, not a null check, decide whether creation is tried again; they stay false
        /// after a failure so the next access retries.
        /// </summary>
        private static bool _staticUserDomainContextCreated;
        private static bool _staticGroupDomainContextCreated;

        public string UsersAdContainerEnvironmentVariableName => UsersAdContainerEnvironmentVariable;
        public string GroupsAdContainerEnvironmentVariableName => GroupsAdContainerEnvironmentVariable;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "configException")]
        public IPrincipalContext UsersDomainContext
        {
            get
            {
                // Keine (möglichen Timeouts bei) Abfragen auf DomainContext bei fehlender Domain erlauben.
                if (!DomainExistence.ExistCurrentComputerDomain())
                {
                    AccessControlLogging.Add("Domain Abfrage für User ignoriert.", new object[0]);
                    return null;
                }

                // Stays empty when the variable is missing or unreadable, which selects the
                // whole-domain context below.
                string containerDn = string.Empty;

                // entweder falls noch nicht manuel angefordert
                if (!_staticUserDomainContextCreated)
                {
                    // A missing permission only loses the OU restriction; the context is still
                    // created with the default container.
                    try
                    {
                        containerDn = Environment.GetEnvironmentVariable(UsersAdContainerEnvironmentVariable);
                    }
                    catch (SecurityException e)
                    {
                        AccessControlLogging.Add(
                            "Der Aufrufer hat nicht die erforderliche Berechtigung um die Umgebungsvariable {0} zu erhalten."
                            + Environment.NewLine
                            + "Die Standardeinstellung der ActiveDirectory-Container (OU-Pfad) wird verwendet."
                            + Environment.NewLine + " Errormessage: {1}.",
                            UsersAdContainerEnvironmentVariableName, e.Message);
                    }
                    try
                    {
                        // Whitespace-only values count as unset, so such a variable falls back to
                        // the default container.
                        if (!string.IsNullOrWhiteSpace(containerDn))
                        {
                            _staticUserDomainContext = DotNetPrincipalContextFactory.CreatePrincipalContext(ContextType.Domain, null, containerDn);
                        }
                        else
                        {
                            _staticUserDomainContext = DotNetPrincipalContextFactory.CreatePrincipalContext(ContextType.Domain);
                        }

                        // Set last so a throwing constructor leaves the flag false and the next
                        // call tries again.
                        _staticUserDomainContextCreated = true;
                    }
                    catch (Exception configException)
                    {
                        AccessControlLogging.Add(
                            "Ein Fehler ist aufgetreten bei Abfrage an Active Directory. UserDomainContext kann daher nicht erzeugt werden. Fehler: {0}",
                            configException.Message);

                        // Failure is logged and null returned instead of thrown; callers must
                        // handle a null context.
                        _staticUserDomainContext = null;
                        _staticUserDomainContextCreated = false;
                    }
                }

                // If the domain check passes but creation failed, this is null and every later
                // access retries the directory call.
                return _staticUserDomainContext;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "configException")]
        public IPrincipalContext GroupsDomainContext
        {
            get
            {
                // Keine (möglichen Timeouts bei) Abfragen auf DomainContext bei fehlender Domain erlauben.
                if (!DomainExistence.ExistCurrentComputerDomain())
                {
                    AccessControlLogging.Add("Domain Abfrage für Gruppe ignoriert.", new object[0]);
                    return null;
                }

                // Same rules as UsersDomainContext, but read from the group OU variable into a
                // separate cache, so users and groups may live under different containers.
                var containerDn = string.Empty;

                // entweder falls noch nicht manuel angefordert
                if (!_staticGroupDomainContextCreated)
                {
                    try
                    {
                        containerDn = Environment.GetEnvironmentVariable(GroupsAdContainerEnvironmentVariable);
                    }
                    catch (SecurityException e)
                    {
                        AccessControlLogging.Add(
                            "Der Aufrufer hat nicht die erforderliche Berechtigung um die Umgebungsvariable {0} zu erhalten."
                            + Environment.NewLine
                            + "Die Standardeinstellung der ActiveDirectory-Container (OU-Pfad) wird verwendet."
                            + Environment.NewLine + " Errormessage: {1}."
                            , GroupsAdContainerEnvironmentVariable, e.Message);
                    }

                    try
                    {
                        if (!string.IsNullOrWhiteSpace(containerDn))
                        {
                            _staticGroupDomainContext = DotNetPrincipalContextFactory.CreatePrincipalContext(ContextType.Domain, null, containerDn);
                        }
                        else
                        {
                            _staticGroupDomainContext = DotNetPrincipalContextFactory.CreatePrincipalContext(ContextType.Domain);
                        }

                        _staticGroupDomainContextCreated = true;
                    }
                    catch (Exception configException)
                    {
                        AccessControlLogging.Add(
                            "Ein Fehler ist aufgetreten bei Abfrage an Active Directory. GroupDomainContext kann daher nicht erzeugt werden. Fehler: {0}",
                            configException.Message);
                        _staticGroupDomainContext = null;
                        _staticGroupDomainContextCreated = false;
                    }
                }

                return _staticGroupDomainContext;
            }
        }

        /// <summary>
        /// Created once per manager instance at construction, not lazily and not statically shared.
        /// </summary>
        private readonly IPrincipalContext m_MachineContext = DotNetPrincipalContextFactory.CreatePrincipalContext(ContextType.Machine);
        public IPrincipalContext MachineContext => m_MachineContext;
    }
}
