#region Using Directives

using System;
using System.ComponentModel;
using System.DirectoryServices.ActiveDirectory;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging.AccessControl;
using Microsoft.Win32;

#endregion

namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    /// <summary>
    /// This decides whether the computer is in a domain. The checks run in a fixed order: registry
    /// override, internal setting, cached result, NTDS service state and finally a domain query.
    /// Only the last two results are cached.
    /// </summary>
    internal static class DomainExistence
    {
        /// <summary>
        /// Zwischenspeicher, ob die Domain existiert.
        /// </summary>
        private static bool? s_existDomain = null;

        /// <summary>
        /// Der Name des Active Directory-Domänendienstes (NTDS).
        /// </summary>
        private const string ActiveDirectoryDomainServiceName = "NTDS";

        /// <summary>
        /// Ermittelt, ob der Computer einer Domäne angehört.
        /// </summary>
        /// <returns>true, wenn eine Domäne existiert</returns>
        public static bool ExistCurrentComputerDomain()
        {
            // The cache is read before the override checks. The registry value and the setting are
            // still read on every call, so they take effect without a Reset.
            var existDomain = s_existDomain;
            try
            {
                // A missing key or value gives null, and an empty value falls through to the next
                // check. Any other non-empty value is an override: "true" in any letter case means
                // a domain, and every other text means no domain.
                var testExistsDomainintoRegistry = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Session Manager\Environment", "TORDEREL_KDB_ExistsDomain", string.Empty) as string;

                if (!string.IsNullOrEmpty(testExistsDomainintoRegistry))
                {
                    if (String.Compare("true", testExistsDomainintoRegistry, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return true;
                    }

                    return false;
                }
            }
            catch
            {
                // no issues
            }

            // A forced domain returns true without filling the cache, so clearing the setting
            // takes effect at once.
            if (InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceForceUseDomain)
            {
                return true;
            }

            // A cached result is used until Reset is called.
            if (existDomain.HasValue)
            {
                return existDomain.Value;
            }

            // This is true only when a real controller was found, never for the null object.
            var serviceExist = TryGetService(ActiveDirectoryDomainServiceName, out IServiceController serviceController);
            if (serviceExist)
            {
                var resultFromService = CheckActiveDirectoryService(serviceController);
                // Null means the service exists but is not running or starting and its start mode
                // is not enabled. In that case the domain query decides.
                existDomain = resultFromService ?? DomainCheck();
            }
            else
            {
                existDomain = DomainCheck();
            }

            // Both domain and no-domain results are cached; only Reset clears them.
            s_existDomain = existDomain;

            return existDomain.Value;
        }

        /// <summary>
        /// Prüft anhand des Status des Active Directory-Dienstes, ob eine Domäne existiert.
        /// </summary>
        /// <param name="domainServiceController">Servicecontroller des Domänendienstes</param>
        /// <returns>true, wenn der Dienst läuft oder aktiviert ist; false bei einem Fehler; sonst null</returns>
        private static bool? CheckActiveDirectoryService(IServiceController domainServiceController)
        {
            // Null stands for undecided and lets the caller fall back to the domain query.
            bool? result = null;
            try
            {
                // The using block disposes the controller that was passed in, so the caller must
                // not use it afterwards.
                using (domainServiceController)
                {
                    if ((domainServiceController.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                        || (domainServiceController.Status == System.ServiceProcess.ServiceControllerStatus.StartPending))
                    {
                        result = true;
                    }
                    else
                    {
                        // Enabled means a start mode other than Disabled or Manual. Disabled,
                        // Manual, AccessDenied, Error and Unknown all leave the result null.
                        var state = GetServiceDisabledState(domainServiceController.ServiceName);
                        if (state == StartupState.Enabled)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AccessControlLogging.Add(
                    "Beim Status-Abfragen des NTDS-Dienst ist ein Fehler aufgetretten: {0}",
                    e.ToString());
                // A failure while reading the status counts as no domain. That result is then
                // cached without any domain query.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Versucht ein Servicecontroller für einen bestimmten Dienst zu holen
        /// siehe <see cref="ServiceControllerFactory"/>
        /// </summary>
        /// <param name="servicename">Name des Dienstes.</param>
        /// <param name="serviceController">Servicecontroller des angegebenen Namendienstes.</param>
        /// <returns>Wahr, wenn der Dienst gefunden wurde</returns>
        private static bool TryGetService(string servicename, out IServiceController serviceController)
        {
            var isFine = false;
            serviceController = null;

            // The controller starts as the null object, so the out value is never null, even after
            // an exception.
            IServiceController controller = new NullServiceController();
            try
            {
                controller = ServiceControllerFactory.GetServiceController(servicename);

                if (!(controller is NullServiceController))
                {
                    isFine = true;
                }
            }
            catch (Win32Exception e)
            {
                OutputDebugStr.OutputVarArg("DOMAIN_AD", "Die Ermittlung des Dienst {0} tritt einen Fehler auf: {1}", servicename, e.ToString());

                isFine = false;
            }

            // The controller is handed out even when isFine is false. In that case it is the null
            // object.
            serviceController = controller;
            return isFine;
        }

        /// <summary>
        /// Löscht den cache, der gespeichert war.
        /// </summary>
        internal static void Reset()
        {
            // After Reset, the next call repeats the service and domain checks.
            s_existDomain = null;
        }

        /// <summary>
        /// Prüft ob der Computer einer Domäne angehört
        /// </summary>
        /// <returns>true, wenn der Computer in einer Domäne ist</returns>
        private static bool DomainCheck()
        {
            bool existDomain;
            try
            {
                // This throws when the computer is not joined to a domain or the domain cannot be
                // reached. Both cases count as no domain. Other exception types are passed on to
                // the caller.
                Domain domain = Domain.GetComputerDomain();
                OutputDebugStr.OutputVarArg("DOMAIN_AD", "Der Computer {0} befindet sich in einer Domain: {1}", Environment.MachineName, domain.Name);

                existDomain = true;
            }
            catch (ActiveDirectoryObjectNotFoundException)
            {
                existDomain = false;
            }
            catch (ActiveDirectoryOperationException)
            {
                existDomain = false;
            }

            return existDomain;
        }

        /// <summary>
        /// All failures are reported as a StartupState value instead of an exception.
        /// </summary>
        private static StartupState GetServiceDisabledState(string serviceName)
        {
            StartupState res = StartupState.Unknown;
            try
            {
                // A full-trust demand raises a SecurityException when it is denied, and that is
                // reported as AccessDenied.
                System.Security.PermissionSet perm = new System.Security.PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
                perm.Demand();

                // Backslash and single quote are escaped so the name stays one WQL string literal.
                // A null name queries an empty name.
                var escapedServiceName = (serviceName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                string path = "SELECT * FROM Win32_Service WHERE Name='" + escapedServiceName + "'";
                using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(path))
                {
                    System.Management.ManagementObjectCollection collection = searcher.Get();
                    // If the query returns no rows, the result stays Unknown. If it returns
                    // several rows, the last one wins.
                    foreach (System.Management.ManagementObject queryObj in collection)
                    {
                        if (queryObj != null)
                        {
                            // A missing StartMode makes ToString throw, and the result is then
                            // Error.
                            string serviceStartMode = queryObj["StartMode"].ToString();
                            if (serviceStartMode.Equals("Disabled", StringComparison.OrdinalIgnoreCase))
                            {
                                res = StartupState.Disabled;
                            }
                            else if (serviceStartMode.Equals("Manual", StringComparison.OrdinalIgnoreCase))
                            {
                                res = StartupState.Manual;
                            }
                            else
                            {
                                res = StartupState.Enabled;
                            }
                        }
                    }
                }

                return res;
            }
            catch (System.Security.SecurityException)
            {
                // there was an access denied problem querying the service
                return StartupState.AccessDenied;
            }
            catch (Exception)
            {
                // some error occurred when querying the service state
                return StartupState.Error;
            }
        }

        enum StartupState
        {
            Unknown, Disabled, Enabled, Manual, AccessDenied, Error
        }
    }
}
