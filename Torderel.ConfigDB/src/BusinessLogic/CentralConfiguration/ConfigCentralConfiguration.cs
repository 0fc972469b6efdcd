using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;

namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
    /// <summary>
    /// This implementation gets the current configuration from the central configuration.
    /// </summary>
    /// 
    /// @brief
    /// The implementation of the configuration options stored in the clients domain settings area.
    /// 
    /// @details
    /// The config DB currently holds two centrally managed information.
    /// 1. The inventoy, which describes all the thing we manage.
    /// 2. Different configuration options.
    /// 
    /// They are stored in two storage areas.
    /// The security level is the first option with a setting alraedy in place.
    internal class ConfigCentralConfiguration : IConfigCentralConfiguration
    {
        #region Properties

        /// <summary>
        /// Gibt an, ob die zentrale Konfiguration vorhanden ist.
        /// </summary>
        public bool IsPresent
        {
            get
            {
                // Presence is decided by the shared singleton check on every read. Nothing is
                // cached in this class.
                return CheckConfigCentralConfigurationPresent.Instance.IsPresent();
            }
        }

        /// <summary>
        /// Zugriff auf alle Maschinen, die dem ConfigDB-System bekannt sind.
        /// </summary>
        public IConfigInventory Inventory
        {
            get
            {
                // Each read builds a new inventory, and its constructor reloads all machine keys.
                // Callers should keep the returned object instead of reading this property
                // repeatedly.
                ConfigInventory theConfigInv= new ConfigInventory();
                return theConfigInv;
            }
        }

        /// <summary>
        /// Zugriff auf allgemeine (globale) Domain Settings.
        /// </summary>
        public IConfigDomainSettings DomainSettings
        {
            get
            {
                // Each read returns a new settings object bound to the domain settings key at the
                // time of the call.
                return new DomainSettings();
            }
        }

        /// <summary>
        /// @brief
        /// Security level for the domain and the connection method set.
        /// 
        /// @details
        /// The security relates to the way how this client interacts with the central configuration.
        /// It also held the information for the publish server to know, with which level might publishing is possible.
        /// @n
        /// @n
        /// Level 0: No authentication used, no encryption.
        /// For test environments only.
        /// @n
        /// @n
        /// Level 1: Named authentication used, without strong encryption. Typically this activates
        /// Kerberos as a secure authentication.
        /// This setting is not operational and used for testing only.
        /// @n
        /// @n
        /// Level 3 is not yet implemented and might never implemented.
        /// @n
        /// @n
        /// Level 10: Central configuration and servers are under an aadmin domain with a cooperative security level.
        /// !!! Please do not activate because Macs and other clients are nor able to get certificates
        /// for encrypted connection. !!!
        /// @n
        /// @n
        /// Level 20: Central configuration and servers are under an aadmin domain with as high secure settings as possible.
        /// Names authentication
        /// Strong encryption for the communication
        /// Blocking access by unsecure clients (without name authentication and strong encrpytion).
        /// @n
        /// !!! Not yet implemented !!!
        /// @n
        /// @n
        /// Level 30: Central configuration is sharded with other components (s.id for ExchangeSecurity-Lite).
        /// Not implemented yet and propably not necessary.
        ///
        /// 
        /// The exact encoding details are still subject to to finally decided a security concept to follow.
        /// 
        /// @remarks
        /// The values are chosen as uint values with an increment of 10.
        /// This is to allow integrating new values in between without braking the values thereafter.
        /// @sa Torderel.ConfigDB.Security.NetConcepts.NetSecurityLevel
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "e")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public int DomainSecurityLevel
        {
            get
            {
                // The publish server answer takes precedence. The locally stored level is read
                // only when the remote call throws.
                try
                {
                    return BusinessServerRemoteProxy.Instance.GetDomainSecurityLevel();
                }
                catch (Exception)
                {
                    // ignore any exception on reading the security information from the publish server.
                    // reading from the network is the default then.
                    return global::Torderel.ConfigDB.BusinessLogic.CentralConfiguration.DomainSecurityLevel.GetDomainSecurityLevel();
                }
            }
            set
            { 
                // Writing goes only to the local central configuration store, not to the publish
                // server. A later read can therefore still return the server's value and differ
                // from what was set here.
                global::Torderel.ConfigDB.BusinessLogic.CentralConfiguration.DomainSecurityLevel.SetDomainSecurityLevel(value);
            }
        } // propDomainSecurityLevel
        #endregion

        public bool IsCcsTrustedMachine(string machineNameToCheck)
        {
            // There is no local fallback here, so any exception from the remote proxy reaches the
            // caller.
            return BusinessServerRemoteProxy.Instance.IsCcsTrustedMachine(machineNameToCheck);
        }

        #region Methods

        /// <summary>
        /// Determine Target UNC path of the data directory that is described
        /// by the package special attributes
        /// </summary>
        /// <param name="compId">ID of the component package</param>
        /// <param name="dataCat">ID of the data category (IDC)</param>
        /// <param name="sokoTemplatePath">Optional parameter to specify
        /// a specific Soko template path</param>
        /// <param name="sokoSoftwareGroupName">Optional parameter to specify
        /// a specific Soko software category name.</param>
        /// <returns></returns>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA1806:DoNotIgnoreMethodResults",
            MessageId = "Torderel.ConfigDB.ConfigException")]
        [SuppressMessage(
            "Microsoft.Globalization",
            "CA1305:SpecifyIFormatProvider",
            MessageId = "System.String.Format(System.String,System.Object,System.Object)")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string GetTargetUnc(
            string compId,
            string dataCat,
            string sokoTemplatePath,
            string sokoSoftwareGroupName)
        {
            try
            {
                // The environment is kept in a field, so the assembly is loaded at most once per
                // instance. If the file is missing, the field stays null and loading is tried
                // again on the next call.
                if (null == instEnvironment)
                {
                    IConfigComponent cdbCons = 
                        ConfigDBFactory
                            .CreateConfigDBInstance()
                            .GetComponent("B0001502");
                    string centralInstCompFile = 
                        Path.Combine(
                            cdbCons.ProgPath, 
                            "CdbConsolePro.exe");
                    // A missing executable is not treated as an error. The method then returns
                    // null.
                    if (File.Exists(centralInstCompFile))
                    {
                        using (FileStream fs = File.OpenRead(centralInstCompFile))
                        {
                            // Loading from a byte array instead of the path keeps the file from
                            // staying locked by the loaded assembly.
                            BinaryReader bw = new BinaryReader(fs);
                            byte[] buffer = bw.ReadBytes((int)fs.Length);
                            Assembly centralInstAsm1 = Assembly.Load(buffer);

                            // The type is looked up by its full name. If that name no longer
                            // exists, GetType returns null and CreateInstance throws, which ends
                            // in the catch block.
                            Type factoryType = centralInstAsm1.GetType("KDBPro.Console.DataEnvironmentCentral.CentralInstallEnvironmentsFactory");
                            object factoryInstance = Activator.CreateInstance(factoryType);
                            // Late binding through dynamic avoids a compile-time reference to the
                            // console assembly. Member names are only checked at run time.
                            dynamic dynFactoryInstance = factoryInstance;
                            instEnvironment = dynFactoryInstance.GetCentralInstallEnvironment();
                        }
                    }
                }
                if (null != instEnvironment)
                {
                    // The "as string" conversion turns any non-string result into null.
                    return instEnvironment.GetTargetUnc(compId, dataCat, sokoTemplatePath, sokoSoftwareGroupName) as string;
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here, including errors from the late-bound calls. The message
                // names the component and data category that were requested.
                CdbErrorGeneralError theError =
                    new CdbErrorGeneralError(this,
                                             string.Format(
                                             "Der Zielpfad für die {0}.{1} konnte nicht ermittelt werden. Siehe Inner-Exception",
                                                 compId, dataCat));
                new ConfigException(theError, ex);
            }

            // Null is returned when the environment could not be obtained or any step failed.
            return null;
        }

        #endregion

        /// <summary>
        /// Store the central install environment for later use.
        /// </summary>
        private dynamic instEnvironment;
    } // class ConfigCentralConfiguration
} // namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
