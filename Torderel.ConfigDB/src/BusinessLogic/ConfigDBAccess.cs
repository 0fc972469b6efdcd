using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Torderel.ConfigDB.BusinessLogic.CentralConfiguration;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory;
using Torderel.ConfigDB.BusinessLogic.GetAvailableDirectories;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorAvail;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDatenpfadId;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath;
using Torderel.ConfigDB.ErrorHandling.CdbErrorInfo;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc2;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc4;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Helpers.TorderelFolder;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.PerformanceCounter;
using Torderel.ConfigDB.QS;
using Torderel.ConfigDB.RuntimeMigration;
using Torderel.ConfigDB.Transaction;
using Torderel.Network;

namespace Torderel.ConfigDB.BusinessLogic
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal sealed class ConfigDBAccess : ConfigDBBase, IConfigDB
    {
        // Our parent; we are the root.
        private readonly ConfigDBBase context;
        // Central Config server information cached
        private string centralConfigurationServer;
        // Language identifier cached. Used by Torderel Desktops, stored in the ini or in the CDB
        private int languageIDTorderel;
        // Was member languageIDTorderel already loaded from the ini/CDB
        private bool isDefinedLanguageIdTorderel;
        /// <summary>Definition von bekannten und später genutzten Schlüssel im Teil Hauptschlüssel</summary>
        /// <remarks>
        /// - Can only follow an HKEY_ of type schluessel
        /// </remarks>
        private static class CoAcConsts
        {
            /// <summary>ConfigDB\LanguageSettings\TorderelPlattform</summary>
            public const string DisplayKeyPath = "ConfigDB\\LanguageSettings\\TORDERELPlattform";

            /// <summary>AdditionalInfos\ConfigDB\LanguageSettings\TorderelPlattform</summary>
            public const string TorderelPlattformKeyPath = "AdditionalInfos\\ConfigDB\\LanguageSettings\\TORDERELPlattform";
            /// <summary>"ProctedDirectories" my protected Key within the HKEY_APPS hive</summary>
            public const string ProtectedDirectories = "ProtectedDirectories";
            /// <summary>"SystemDir" the key for this programmdir within the protected Directories</summary>
            public const string SystemDir = "SystemDir";

            /// <summary>"Dir" at the end of the WellKnown Folders and HintPaths</summary>
            public const string Suffix_Dir = "Dir";
        }

        // buffering of path for Variable
        private string systemPathBuffer;

        /// <summary>The mode how language specific texts are returned. Default is TorderelView</summary>
        private TextLocalizationMode textLocalizationMode;

        /// <summary>The fixed LanguageId for getting texts. Only of interest, if TextLocalizationMode == Fixed</summary>
        private int textLocalizationLanguage;

        /// <summary>Holds Configuration about the projections of datenpfad ids to available directories.</summary>
        private static DataPathMappingTable dataPathMappingTable;

        /// <summary>
        /// Helper to combine datapathmappingtable and read access to available directories.
        /// </summary>
        private IDataPathMappings dataPathMappings;

        /// <summary>
        /// Shared by all instances; only ResetMigrationAlreadyCheckedForTest clears it again.
        /// </summary>
        private static bool migrationAlreadyChecked;
        /// <summary>Constructor for this class</summary>
        /// <remarks>Die ConfigDBAccess ist immer die ROOT für alle Clients.
        /// Sie ist intern nicht cachebar und hat kein Kind</remarks>
        public ConfigDBAccess()
        {
            // Tracing covers only the parent assignment; the migration below runs outside the
            // trace scope.
            using (ConfigLog.StartMethodTracing(this))
            {
                // we do not have a parent
                this.context = null;
            }

            // The check and the set are not atomic across threads, so two constructors running at
            // once may both migrate; the flag is set before migrating, so a migration that throws
            // is never retried in this process.
            if (!migrationAlreadyChecked)
            {
                // Set first so that anything CheckAndMigrateViews creates of this type does not
                // re-enter the migration.
                migrationAlreadyChecked = true;
                // here is the best we can do to perform a runtime upgrade for the views
                this.CheckAndMigrateViews();
            }
        }

        /// <summary>Gets an instance for the support of datapath mappings.</summary>
        public IDataPathMappings DataPathMappings
        {
            get
            {
                // Created lazily per instance and never reset by OnClearNonAutoLoadMembers, unlike
                // the static mapping table.
                if (this.dataPathMappings == null)
                {
                    this.dataPathMappings = new DataPathMappings(this);
                }

                return this.dataPathMappings;
            }
        }

        /// <summary>Gets the data path mapping table.</summary>
        public DataPathMappingTable DataPathMappingTable
        {
            // No lock is taken, so two threads may each build a table and the last assignment
            // wins.
            get
            {
                // ensure that we deliver only a complete instance.
                if (dataPathMappingTable == null)
                {
                    // The table is static and shared by all instances, but the instance that first
                    // builds it is passed as its owner; OnClearNonAutoLoadMembers sets it back to
                    // null so the next access rebuilds it.
                    dataPathMappingTable = new DataPathMappingTable(this);
                }

                return dataPathMappingTable;
            }
        }

        /// <summary>Property for accessing the central configuration server for fetching bulk data.</summary>
        public string CentralConfigurationServer
        {
            get
            {
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    // Guarded by lockObj instead of this, so resolving the server cannot deadlock
                    // with the other members that lock this.
                    lock (this.lockObj)
                    {
                        if (this.centralConfigurationServer == null)
                        {
                            // Resolved once and then cached; a null result is not cached, so it is
                            // resolved again on the next access.
                            this.centralConfigurationServer = CentralConfigurationServerAccess.GetCentralConfigurationServer(this);
                        }

                        ConfigLog.SetMethodReturnValue(mt, this.centralConfigurationServer);
                        return this.centralConfigurationServer;
                    }
                }
            }

            set
            {
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, value))
                {
                    lock (this.lockObj)
                    {
                        // Throws if no valid machine name is configured.
                        CentralConfigurationServerAccess.WriteCentralConfigurationServerAuto(this, value);
                        // The cache is updated only after the write succeeded; if the write
                        // throws, the old value stays cached.
                        this.centralConfigurationServer = value;
                        this.AddTransactionHandler();

                        // An empty or null value only clears the server; the central configuration
                        // is updated only for a non-empty name.
                        if (!string.IsNullOrEmpty(value))
                        {
                            // This might throw if values are invalid. This is intended, as in the configuration
                            // central server configuration is not valid, either
                            var instance = new ConfigInventoryMachineConfigurationLocal();
                            // An exception here leaves the new server already written and cached.
                            instance.InternalUpdateCentralConfiguration(false);
                        }

                        ConfigLog.SetMethodReturnValue(mt, this.centralConfigurationServer);
                    }
                }
            }
        }

        /// <summary>Gets a value indicating whether the value of <see cref="CentralConfigurationServer"/> can be resolved</summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool IsCentralConfigurationServerConfigured
        {
            get
            {
                try
                {
                    // Any exception while resolving, not only ConfigException, is reported as "not
                    // configured".
                    return !string.IsNullOrWhiteSpace(this.CentralConfigurationServer);
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>Provides the system path of the configured system, always NORMALIZED and without trailing DIR.</summary>
        public string SystemPath
        {
            get
            {
                // Locks on this, unlike CentralConfigurationServer, which uses lockObj.
                lock (this)
                {
                    // The raw stored value is cached; normalization runs on every read, so the
                    // buffer keeps the form written by the setter.
                    if (this.systemPathBuffer == null)
                    {
                        using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                        {
                            IConfigKey hKeyApp = new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Local);
                            IConfigKey varKey = hKeyApp.GetKey(ConfigDBAccess.CoAcConsts.ProtectedDirectories);
                            IConfigEntry entry = varKey.GetEntry(ConfigDBAccess.CoAcConsts.SystemDir);

                            // A non-string entry value makes this cast throw before the buffer is
                            // set, so the next read tries again.
                            this.systemPathBuffer = (string)entry.Value;
                            ConfigLog.SetMethodReturnValue(mt, this.systemPathBuffer);
                        }
                    }

                    string ret = this.systemPathBuffer;

                    // Returned value is normalized each time; callers never see the raw buffer.
                    ret = WellKnownTorderelFolder.NormalizeTorderelWellknownFolder(ret);
                    return ret;
                }
            }

            set
            {
                // Allowed are
                // Uncs             => '\\server\share'
                // Net drive strings => 'M:'
                // Local path       => 'C:\data'
                // Error            
                // Relative         => 'data'
                // NonCorrect       => '1234567'
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, value))
                {
                    lock (this)
                    {
                        // Validation of the value happens here, before anything is registered or
                        // written, so an invalid path changes nothing.
                        DatatypeDirPath dir = new DatatypeDirPath(value);
                        // Registers this instance so that an aborted write transaction can reset
                        // the cached buffer.
                        TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
                        IConfigKey hKeyApp = new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Local);
                        IConfigKey varKey = hKeyApp.GetKey(ConfigDBAccess.CoAcConsts.ProtectedDirectories);
                        IConfigEntry entry = varKey.GetEntry(ConfigDBAccess.CoAcConsts.SystemDir);

                        // The stored form is the UNC or mapped form, not the value as passed in.
                        entry.Value = dir.GetUncOrMap();

                        // Buffer and stored entry hold the same converted string, so the next read
                        // needs no database access.
                        this.systemPathBuffer = dir.GetUncOrMap();
                    }

                    ConfigLog.SetMethodReturnValue(mt, this.systemPathBuffer);
                }
            }
        }

        /// <summary>The language ID for TORDEREL Desktops.</summary>
        /// <remarks>
        /// The SetLanguageIDTorderel() must be used, as the Set part of the LanguageIdTorderel must do special treatment.
        /// </remarks>
        public int LanguageIdTorderel
        {
            get
            {
                lock (this)
                {
                    // The flag, not the value, marks the cache as filled, because -1 is itself a
                    // valid cached result.
                    if (!this.isDefinedLanguageIdTorderel)
                    {
                        using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                        {
                            IConfigKey hKeyApp = new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Local);
                            IConfigKey keyTorderelPlattform = hKeyApp.GetKey(ConfigDBAccess.CoAcConsts.TorderelPlattformKeyPath);
                            string strLangId = keyTorderelPlattform.Value;
                            // Missing or empty entry: -1 tells callers such as
                            // GetLanguageIdGeneral to fall back to the Windows language.
                            if (string.IsNullOrEmpty(strLangId))
                            {
                                // Not configurated, then we leave with -1 to allow fallback to other lanIds.
                                this.languageIDTorderel = -1;
                                this.isDefinedLanguageIdTorderel = true; // -1 also defined setting.
                            }
                            else
                            {
                                // A malformed stored string is left to DatatypeLanguageId; if it
                                // throws, the flag stays false and the next read retries.
                                DatatypeLanguageId languageIdData = new DatatypeLanguageId(strLangId);
                                // The flag is not set on this branch, so a configured value is
                                // read from the database again on every access.
                                this.languageIDTorderel = languageIdData.GetLanguageId();
                            }

                            ConfigLog.SetMethodReturnValue(mt, this.languageIDTorderel);
                        }
                    }

                    return this.languageIDTorderel;
                }
            }

            set
            {
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, value))
                {
                    lock (this)
                    {
                        // -1 means "remove the setting", not a language id to store.
                        if (-1 == value)
                        {
                            this.AddTransactionHandler();

                            // Entferne ID aus CDB.
                            IConfigKey theKey = this.GetAppSectionMachine(ConfigKeySection.DotNet).GetKey(ConfigDBAccess.CoAcConsts.DisplayKeyPath);
                            theKey.Value = null;
                            this.languageIDTorderel = -1;
                        }
                        else
                        {
                            // Schreibe LanguageIdTorderel in CDB
                            IConfigKey hKeyApp = new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Local);
                            IConfigKey keyTorderelPlattform = hKeyApp.GetKey(ConfigDBAccess.CoAcConsts.TorderelPlattformKeyPath);
                            // Invalid ids other than -1 are rejected by DatatypeLanguageId before
                            // anything is written.
                            DatatypeLanguageId langIdDt = new DatatypeLanguageId(value);
                            keyTorderelPlattform.Value = langIdDt.Value;

                            // Passe LanguageIdTorderel in der Instanz an.
                            this.languageIDTorderel = value;
                        }

                        // Marks the cache as filled for both branches, so the getter does not read
                        // back the value just written.
                        this.isDefinedLanguageIdTorderel = true;
                    }

                    ConfigLog.SetMethodReturnValue(mt, this.languageIDTorderel);
                }
            }
        }

        /// <summary>
        /// Windows LanguageId (OS)
        /// computes the Language Identifier of the windows operating system
        /// </summary>
        public int LanguageIdWindows
        {
            get
            {
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    // Queried from the OS on every call; nothing is cached.
                    int returnLangId = ConfigDBAccess.GetSystemDefaultUILanguage();
                    ConfigLog.SetMethodReturnValue(mt, returnLangId);
                    return returnLangId;
                }
            }
        }

        /// <summary>Gets the textual localization mode. Default is TorderelView.</summary>
        public TextLocalizationMode TextLocalizationMode
        {
            get
            {
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    // Re-reads the global mode on every access, so the cached fields always
                    // reflect the latest global setting.
                    this.GetTextLocalizationModeAndLanguage();

                    ConfigLog.SetMethodReturnValue(mt, this.textLocalizationMode);
                    return this.textLocalizationMode;
                }
            }
        }

        /// <summary>Gets the textual localization language for fixed modes.</summary>
        public int TextLocalizationLanguage
        {
            get
            {
                // Refreshes both fields; the language is 0 unless the mode is Fixed.
                this.GetTextLocalizationModeAndLanguage();
                return this.textLocalizationLanguage;
            }
        }

        /// <summary>Gets a handle to the central configuration.</summary>
        /// <returns>an instance of <see cref="IConfigCentralConfiguration" /></returns>
        public IConfigCentralConfiguration GetCentralConfiguration()
        {
            return new ConfigCentralConfiguration();
        }

        /// <summary>Gets a handle to the data environments.</summary>
        /// <returns>an instance of <see cref="IConfigDataEnvironments" /> to perform operations on the configuration
        /// database of the data environments</returns>
        public IConfigDataEnvironments GetDataEnvironments()
        {
            return DataEnvServiceFactory.GetConfigDataEnvironments(this);
        }

        /// <summary>Gibt das Konfigurationsobjekt des aktuellen Rechners als <see cref="ConfigInventoryMachineConfigurationLocal"/> zurück</summary>
        public IConfigInventoryMachineConfigurationLocal GetCurrentMachineConfiguration()
        {
            return new ConfigInventoryMachineConfigurationLocal();
        }

        /// <summary>Liefert einen HKEY_APPS für den angegebenen Benutzer</summary>
        /// <remarks>The HKEY_APPS is device independent, so no HKEY_MACHINE exists. The User can be local
        /// or even a Domain '\' user.
        /// </remarks>
        public IConfigKey GetAppSectionCurrentUser(ConfigKeySection section)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, section))
            {
                // None is not a real section, so it is rejected before a key is built.
                if (section == ConfigKeySection.None)
                {
                    CdbErrorWrongEnumConfigKeySection error =
                        new CdbErrorWrongEnumConfigKeySection(this, section.ToString());
                    throw new ConfigException(error);
                }

                // Unlike the machine-related keys, this key is bound to this instance, not to the
                // null parent context.
                IConfigKey returnConfigKey = new ConfigKey(this, ConfigKeyLocation.Current, section);
                ConfigLog.SetMethodReturnValue(mt, returnConfigKey);

                return returnConfigKey;
            }
        }

        /// <summary>
        /// Erzeugt einen neuen Plattformkey im Wurzelverzeichnis
        /// </summary>
        public IConfigKey GetAppSectionMachine(ConfigKeySection section)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, section))
            {
                if (section == ConfigKeySection.None)
                {
                    CdbErrorWrongEnumConfigKeySection error =
                        new CdbErrorWrongEnumConfigKeySection(this, section.ToString());
                    throw new ConfigException(error);
                }

                IConfigKey returnConfigKey = new ConfigKey(this, ConfigKeyLocation.Local, section);
                ConfigLog.SetMethodReturnValue(mt, returnConfigKey);
                return returnConfigKey;
            }
        }

        /// <summary>
        /// Rückgabe des Rechnernamens:
        /// Wenn ein leerer String' oder 'NULL' uebergebeen wird, wird
        /// MK nach dem lokalen Rechnernamen gefragt und der mk_rechner
        /// zurueckgegeben, ansonsten wird anhand des servername mk_rechner
        /// bestimmt und zurueckgegeben
        /// Die Methode ist darauf ausgelegt, mk_rechner immer durch servername
        /// und den lokalen Rechnernamen zu tauschen .
        /// </summary>
        public IConfigServerDB GetServerDB(string serverName)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, serverName))
            {
                // Resolves an empty or null name to the local machine, per the summary.
                string strServerName = ValidateLocalServerName.Validate(serverName);
                IConfigServerDB returnConfig = new ConfigServerDB(this, strServerName);
                ConfigLog.SetMethodReturnValue(mt, returnConfig);
                return returnConfig;
            }
        }

        /// <summary>
        /// Gibt eine Liste der Servernamen zurück, die zum gewählten Filter passen.
        /// </summary>
        public string[] GetServers(ConfigServerListFilter filter)
        {
            ServerCollection serverCollection = new ServerCollection();
            // The second argument is passed as true on every call from here.
            return serverCollection.GetServers(filter, true);
        }

        /// <summary>
        /// Liefert zu einem Dienst den Pfad zurueck
        /// </summary>
        public string GetThirdPartyProductPath(string productName)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, productName))
            {
                // Null and empty names are rejected; whitespace names pass through and build a key
                // like " Dir".
                if (string.IsNullOrEmpty(productName))
                {
                    CdbErrorInvalidProductName errorObject = new CdbErrorInvalidProductName(this);
                    throw new ConfigException(errorObject);
                }

                // Product "Foo" is stored under entry "FooDir" in ProtectedDirectories.
                productName += ConfigDBAccess.CoAcConsts.Suffix_Dir;

                IConfigKey hKeyApp = new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Local);
                IConfigKey varKey = hKeyApp.GetKey(ConfigDBAccess.CoAcConsts.ProtectedDirectories);
                IConfigEntry entry = varKey.GetEntry(productName);
                string returnValue = (string)entry.Value;
                ConfigLog.SetMethodReturnValue(mt, returnValue);
                return returnValue;
            }
        }

        /// <summary>
        /// Setzt fuer einen Dienst den Pfad
        /// </summary>
        public void SetThirdPartyProductPath(string productName, string productPath)
        {
            using (ConfigLog.StartMethodTracing(this, productName, productPath))
            {
                if (string.IsNullOrEmpty(productName))
                {
                    CdbErrorInvalidProductName errorObject = new CdbErrorInvalidProductName(this);
                    throw new ConfigException(errorObject);
                }

                // The path is validated before the key is opened, so an invalid path writes
                // nothing.
                DatatypeDirPath pathDt = new DatatypeDirPath(productPath);

                IConfigKey hKeyApp = new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Local);
                IConfigKey varKey = hKeyApp.GetKey(ConfigDBAccess.CoAcConsts.ProtectedDirectories);
                IConfigEntry entry = varKey.GetEntry(productName + ConfigDBAccess.CoAcConsts.Suffix_Dir);
                // Stored in UNC or mapped form; GetThirdPartyProductPath returns this stored form.
                entry.Value = pathDt.GetUncOrMap();
            }
        }

        #region PlugIns

        /// <summary>
        /// Resolves a plug-in to its single owning component for the given or newest microkernel
        /// version; returns null when the plug-in is not in the view at all.
        /// </summary>
        public IConfigPlugIn GetPlugIn(string plugInName, string microKernelVersion)
        {
            using (ConfigPerfCounterScope perfScope = new ConfigPerfCounterScope(RttConfigDBComponent.RttCdbClientModule.OcBlGetPlugIn, plugInName))
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, plugInName, microKernelVersion))
            {
                //hier darf in keinem Fall der StrinTruncator verwendet werden, da manche Pluginnamen mehr als 64 Zeichen haben
                string localMicroKernelVersion = microKernelVersion;

                // Checked before the version lookup so an empty name never scans the view.
                if (string.IsNullOrEmpty(plugInName))
                {
                    ConfigException exc = new ConfigException(new CdbErrorInvalidPlugInName(this));
                    perfScope.Error(exc);
                    throw exc;
                }

                // No version given: the newest version that holds the plug-in is used; the
                // component id found there is discarded and looked up again below.
                if (string.IsNullOrEmpty(microKernelVersion))
                {
                    localMicroKernelVersion = this.GetNewestMicrokernelVersionForPlugin(plugInName, out string temp);
                    // Empty result means no parsable version holds the plug-in.
                    if (0 == localMicroKernelVersion.Length)
                    {
                        ConfigException exc = new ConfigException(new CdbErrorNoPlugInFound(this, string.Empty, plugInName));
                        perfScope.Error(exc);
                        throw exc;
                    }
                }

                // Exactly one component under the plug-in counts as found; zero and several
                // components are reported through the out values.
                bool isPluginInView = this.CheckIfPluginIsInViewAndValid(
                    plugInName,
                    localMicroKernelVersion,
                    out string plugInComponentId,
                    out string errorTextForPlugInNameNotUnique,
                    out CdbErrorPlugInWithoutComponentsFound plugInWithoutComponentsFoundErrorObject);

                IConfigPlugIn returnTheObject;
                if (isPluginInView)
                {
                    returnTheObject = ConfigPlugIn.CreatePlugin(this.GetComponent(plugInComponentId) as ConfigComponent, plugInName, localMicroKernelVersion);
                }
                else
                {
                    // When the plug-in key is absent, neither error is set and null is returned
                    // instead of throwing.
                    returnTheObject = null;

                    // Zero components is checked before several, although only one of the two can
                    // be set per call.
                    if (null != plugInWithoutComponentsFoundErrorObject)
                    {
                        // These two throws are not reported to the perf scope, unlike the earlier
                        // ones.
                        throw new ConfigException(plugInWithoutComponentsFoundErrorObject);
                    }

                    if (null != errorTextForPlugInNameNotUnique)
                    {
                        throw new ConfigException(new CdbErrorPlugInNameNotUnique(this, errorTextForPlugInNameNotUnique));
                    }
                }

                ConfigLog.SetMethodReturnValue(mt, returnTheObject);
                return returnTheObject;
            }
        }

        /// <summary>
        /// Geht in der View_PlugInLoading recursiv in die Microkernelversion die PlugInName-Componente
        /// und prüft ob das PlugIn gefunden wird.
        /// Man darf Komponenten nicht canonen, da man dann keine KomponentID ermittelte die man für die View benötigt.
        /// Bei der zweiten Prüfung (nach der Rekonstruktion) wird die Mikrokernelversion abgefragt.
        /// </summary>
        private bool CheckIfPluginIsInViewAndValid(
            string plugInName,
            string microKernelVersionToUse,
            out string plugInComponentId,
            out string errorTextForPlugInNameNotUnique,
            out CdbErrorPlugInWithoutComponentsFound plugInWithoutComponentsFound)
        {
            // Out values are reset first so callers can test them even when the plug-in key is
            // absent.
            plugInComponentId = string.Empty;
            bool foundExactOnePlugInInView = false;
            errorTextForPlugInNameNotUnique = null;
            plugInWithoutComponentsFound = null;

            using (ConfigLog.StartMethodTracing(this, plugInName, microKernelVersionToUse, null, null))
            {
                bool localCheckIfPluginIsInViewAndValid = this.GetPlugInComponentsInView(
                    plugInName,
                    microKernelVersionToUse,
                    out IConfigKey plugInNameKeyUnderMicrokernelVersion,
                    out int numberOfComponentsUnderPlugInName);

                if (localCheckIfPluginIsInViewAndValid)
                {
                    // Read again here besides the count, so the count and the array come from two
                    // separate reads of the same key.
                    IConfigKey[] allComponentsForPlugin = plugInNameKeyUnderMicrokernelVersion.GetKeys();

                    switch (numberOfComponentsUnderPlugInName)
                    {
                        case 0:
                            // Zero components: the plug-in is listed but no component owns it.
                            plugInWithoutComponentsFound = new CdbErrorPlugInWithoutComponentsFound(this, plugInName);
                            break;
                        case 1:
                            plugInComponentId = allComponentsForPlugin[0].Name;
                            foundExactOnePlugInInView = true;
                            break;
                        default:
                            // Several components: the text lists every owner so the duplicate can
                            // be found.
                            errorTextForPlugInNameNotUnique = ConfigDBAccess.BuildTextForErrorObject(plugInName, allComponentsForPlugin);

                            break;
                    }
                }
            }

            return foundExactOnePlugInInView;
        }

        /// <summary>
        /// Produces one line, e.g. "Plug-in: P   Komponenten: K1  K2  " followed by a newline.
        /// </summary>
        private static string BuildTextForErrorObject(string plugInName, IConfigKey[] componentKeysUnderPlugInName)
        {
            using (ConfigLog.StartMethodTracing(null, plugInName))
            {
                StringBuilder text = new StringBuilder();

                List<string> componentIds = ConfigDBAccess.GetUniqueComponentIdsConvertedToUpper(componentKeysUnderPlugInName);

                text.AppendFormat("Plug-in: {0}   Komponenten: ", plugInName);
                foreach (string componentId in componentIds)
                {
                    text.AppendFormat("{0}  ", componentId);
                }

                text.AppendLine();

                string executionValue = string.Empty;
                // The text always holds at least the header, so this branch always runs.
                if (text.Length > 0)
                {
                    executionValue = text.ToString();
                }

                return executionValue;
            }
        }

        /// <summary>
        /// Duplicates are removed case-insensitively by comparing upper-case invariant forms;
        /// first-seen order is kept.
        /// </summary>
        private static List<string> GetUniqueComponentIdsConvertedToUpper(IConfigKey[] componentKeysUnderPlugInName)
        {
            List<string> returnList = new List<string>();
            foreach (IConfigKey component in componentKeysUnderPlugInName)
            {
                // Invariant culture keeps the upper-casing independent of the current culture.
                string componentIdKeyToConvert = component.Name.ToUpper(CultureInfo.InvariantCulture);
                if (!returnList.Contains(componentIdKeyToConvert))
                {
                    returnList.Add(componentIdKeyToConvert);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Returns the top-level key names of View_PlugInLoading unchanged, including names that
        /// are not valid version numbers.
        /// </summary>
        public string[] GetMicrokernelVersionsForPluginLoading()
        {
            IConfigKey plugInLoadingKey = new ConfigDBIntern(this).GetView("View_PlugInLoading");
            IConfigKey[] mikrokernelKeys = plugInLoadingKey.GetKeys();
            string[] mikrokernelKeyNames = new string[mikrokernelKeys.GetLength(0)];
            int count = 0;
            foreach (IConfigKey key in mikrokernelKeys)
            {
                mikrokernelKeyNames[count] = key.Name;
                count++;
            }

            return mikrokernelKeyNames;
        }

        /// <summary>
        /// Same as GetMicrokernelVersionsForPluginLoading, but for View_PlugInCategory.
        /// </summary>
        public string[] GetMicrokernelVersionsForPluginCategories()
        {
            IConfigKey plugInLoadingKey = new ConfigDBIntern(this).GetView("View_PlugInCategory");
            IConfigKey[] mikrokernelKeys = plugInLoadingKey.GetKeys();
            string[] mikrokernelKeyNames = new string[mikrokernelKeys.GetLength(0)];
            int count = 0;
            foreach (IConfigKey key in mikrokernelKeys)
            {
                mikrokernelKeyNames[count] = key.Name;
                count++;
            }

            return mikrokernelKeyNames;
        }

        /// <summary>
        /// The version is first converted by GetCorrectMicrokernelVersion, so callers may pass
        /// forms other than the stored key name.
        /// </summary>
        public bool IsPluginCategory(string nameOfPluginCategory, string microkernelVersion)
        {
            string convertedMicrokernelVersion = ConfigPlugIn.GetCorrectMicrokernelVersion(microkernelVersion);

            IConfigKey plugInCategoryKeyUnderMicrokernelVersion = new ConfigDBIntern(this)
                .GetView("View_PlugInCategory")
                .GetKey(convertedMicrokernelVersion)
                .GetKey(nameOfPluginCategory);

            // Testing the empty subkey name checks whether the category key itself exists.
            return plugInCategoryKeyUnderMicrokernelVersion.ExistsKey(string.Empty);
        }

        /// <summary>
        /// Every plug-in listed under the category is resolved through GetPlugIn, so one plug-in
        /// with zero or several components makes the whole call throw, and unresolved ones appear
        /// as null entries.
        /// </summary>
        public IConfigPlugIn[] GetPlugInsForCategory(string pluginCategoryname, string microkernelVersion)
        {
            string convertedMicrokernelVersion = ConfigPlugIn.GetCorrectMicrokernelVersion(microkernelVersion);

            IConfigKey[] keysInSection = new ConfigDBIntern(this)
                .GetView("View_PlugInCategory")
                .GetKey(convertedMicrokernelVersion)
                .GetKey(pluginCategoryname)
                .GetKeys();

            List<IConfigPlugIn> returnList = new List<IConfigPlugIn>();

            foreach (IConfigKey key in keysInSection)
            {
                IConfigPlugIn newPlugIn = this.GetPlugIn(key.Name, convertedMicrokernelVersion);
                returnList.Add(newPlugIn);
            }

            return returnList.ToArray();
        }

        public bool IsPlugin(string pluginName, string microkernelVersion)
        {
            string convertedMicrokernelVersion = ConfigPlugIn.GetCorrectMicrokernelVersion(microkernelVersion);

            IConfigKey plugInLoadingPluginOverMicrokernelVersion =
                new ConfigDBIntern(this).GetView("View_PlugInLoading").GetKey(convertedMicrokernelVersion).GetKey(pluginName);
            // Checks existence of the plug-in key only; a plug-in without components still counts.
            return plugInLoadingPluginOverMicrokernelVersion.ExistsKey(string.Empty);
        }

        /// <summary>
        /// GetNewestPlugInVersion
        /// liefert die NEUSTE! zur Verfuegung stehende Plugin Version für den angegebenen Namen.
        /// Rueckgabe String.Emtpy wenn kein Plugin mit dem Namen gefunden wurde.
        /// </summary>
        public string GetNewestMicrokernelVersionForPlugin(string pluginName)
        {
            string componentIdWhereToFindThePlugIn;
            return this.GetNewestMicrokernelVersionForPlugin(pluginName, out componentIdWhereToFindThePlugIn);
        }

        /// <summary>
        /// Same scan as for plug-ins, but over View_PlugInCategory and without a component id.
        /// </summary>
        public string GetNewestMicrokernelVersionForPluginCategory(string pluginCategoryName)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, pluginCategoryName))
            {
                string returnVersion = string.Empty;
                // The read scope keeps all the key reads in one transaction; Complete is reached
                // only when no exception escapes.
                using (ConfigTaScopeRead transaction = new ConfigTaScopeRead(this))
                {
                    ConfigDBIntern dbInternIntance = new ConfigDBIntern(this);
                    IConfigKey view = dbInternIntance.GetView("View_PlugInCategory");
                    IConfigKey[] microkernelVersions = view.GetKeys();

                    Version newestVersion = null;
                    foreach (IConfigKey microKernelVersion in microkernelVersions)
                    {
                        if (microKernelVersion.ExistsKey(pluginCategoryName))
                        {
                            // The first parsable version seeds the maximum; names that are not
                            // valid versions are skipped.
                            if (null == newestVersion)
                            {
                                // this is an invalid version number
                                try
                                {
                                    newestVersion = new Version(microKernelVersion.Name);
                                }
                                catch
                                {
                                    continue;
                                }
                            }

                            Version nextVersion;
                            try
                            {
                                nextVersion = new Version(microKernelVersion.Name);
                            }
                            catch
                            {
                                continue;
                            }

                            // Numeric comparison: 10.0 is newer than 9.1, unlike a string
                            // comparison.
                            if (newestVersion.CompareTo(nextVersion) < 0)
                            {
                                newestVersion = nextVersion;
                            }
                        }
                    }

                    if (null != newestVersion)
                    {
                        // Version.ToString can differ from the key name; "01.2" comes back as
                        // "1.2".
                        returnVersion = newestVersion.ToString();
                    }

                    transaction.Complete();
                }

                ConfigLog.SetMethodReturnValue(mt, returnVersion);
                return returnVersion;
            }
        }

        /// <summary>
        /// GetPlugIns
        /// Ermittelt alle PlugIns einer Mikrokernelversion.
        /// Darf nicht cancheable sein, da er die Views zur Auswertung braucht (Componentensuche).
        /// Gibt ein Array aller Plugins zurueck, wenn keines gefunden wird, hat das Array die Groeße 0.
        /// </summary>
        public IConfigPlugIn[] GetPlugIns(string microkernelVersion)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, microkernelVersion))
            {
                // Unlike GetPlugIn, an empty version is rejected here instead of falling back to
                // the newest one.
                if (string.IsNullOrEmpty(microkernelVersion))
                {
                    CdbErrorInvalidMikrokernelVersion errorObject = new CdbErrorInvalidMikrokernelVersion(this);
                    throw new ConfigException(errorObject);
                }

                string bufforExceptionMessages = string.Empty;

                IConfigKey plugInLoadingView =
                    new ConfigDBIntern(this).GetView("View_PlugInLoading").GetKey(microkernelVersion);

                IConfigKey[] pluginKeyNames = plugInLoadingView.GetKeys();
                int numberOfPurePlugInNames = pluginKeyNames.GetLength(0);
                // Sized for every listed name; entries for plug-ins that do not resolve stay null
                // at the end of the array.
                IConfigPlugIn[] plugInList = new IConfigPlugIn[numberOfPurePlugInNames];
                if (numberOfPurePlugInNames > 0)
                {
                    int i = 0;
                    foreach (IConfigKey plugInNameKey in pluginKeyNames)
                    {
                        bool isPlugInInViewAndValid = this.CheckIfPluginIsInViewAndValid(
                            plugInNameKey.Name,
                            microkernelVersion,
                            out string plugInComponentId,
                            out string errorText,
                            out CdbErrorPlugInWithoutComponentsFound plugInWithoutComponentsFoundObject);

                        if (isPlugInInViewAndValid)
                        {
                            IConfigPlugIn newPlugIn =
                                ConfigPlugIn.CreatePlugin(
                                    this.GetComponent(plugInComponentId) as ConfigComponent,
                                    plugInNameKey.Name,
                                    microkernelVersion);
                            plugInList[i++] = newPlugIn;
                        }
                        else
                        {
                            // Plug-ins without components are skipped silently; only names with
                            // several owners are collected.
                            if (plugInWithoutComponentsFoundObject == null && errorText != null)
                            {
                                bufforExceptionMessages += errorText;
                            }
                        }
                    }

                    // All duplicate names are reported together in one exception, after the whole
                    // list has been scanned.
                    if (bufforExceptionMessages.Length > 0)
                    {
                        CdbErrorPlugInNameNotUnique errorObject =
                            new CdbErrorPlugInNameNotUnique(this, bufforExceptionMessages);
                        throw new ConfigException(errorObject);
                    }
                }

                ConfigLog.SetMethodReturnValue(mt, plugInList);
                return plugInList;
            }
        }
        #endregion PlugIns

        public string GetInstallFingerPrint()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                IConfigKey rootLocal = new ConfigDBIntern().GetRootLocal();

                // create some unique ids
                string deinstall = "Unknown" + Guid.NewGuid();
                string install = "Unknown" + Guid.NewGuid();
                string repair = "Unknown" + Guid.NewGuid();

                if (rootLocal.ExistsKey("InstallInfos"))
                {
                    var keyInstallInfos = rootLocal.GetKey("InstallInfos");
                    if (keyInstallInfos.ExistsEntry("DeinstallTime"))
                    {
                        deinstall = keyInstallInfos.GetEntry("DeinstallTime").Value.ToString();
                    }

                    if (keyInstallInfos.ExistsEntry("InstallTime"))
                    {
                        install = keyInstallInfos.GetEntry("InstallTime").Value.ToString();
                    }

                    if (keyInstallInfos.ExistsEntry("RepairTime"))
                    {
                        repair = keyInstallInfos.GetEntry("RepairTime").Value.ToString();
                    }
                }

                // Result looks like "I<install>_D<deinstall>_R<repair>"; the install time comes
                // first although deinstall is read first.
                return string.Format(
                        CultureInfo.InvariantCulture,
                        "I{0}_D{1}_R{2}",
                        install,
                        deinstall,
                        repair);
            }
        }

        /// <summary>
        /// Order of preference: the configured language, then the Windows UI language, then the
        /// given default.
        /// </summary>
        public int GetLanguageIdGeneral(int defaultLanguageId)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, defaultLanguageId))
            {
                try
                {
                    // The property is read twice on success; only ConfigException is caught, other
                    // exceptions propagate.
                    if (-1 != this.LanguageIdTorderel)
                    {
                        ConfigLog.SetMethodReturnValue(mt, this.LanguageIdTorderel);
                        return this.LanguageIdTorderel;
                    }
                }
                catch (ConfigException ex)
                {
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory, "ExceptionCaught");
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory, ex);
                }

                try
                {
                    // Reads the Windows language twice; only a ConfigException leads to the
                    // default.
                    ConfigLog.SetMethodReturnValue(mt, this.LanguageIdWindows);
                    return this.LanguageIdWindows;
                }
                catch (ConfigException ex)
                {
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory, "ExceptionCaught");
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory, ex);
                    ConfigLog.SetMethodReturnValue(mt, defaultLanguageId);
                    return defaultLanguageId;
                }
            }
        }

        /// <summary>Sets the textual localizaton mode.</summary>
        /// <param name="textLocMode">The mode.</param>
        /// <param name="textLocLanguage">Language id. Only of interest, if mode is Fixed.</param>
        public void SetTextLocalizationMode(TextLocalizationMode textLocMode, int textLocLanguage)
        {
            // save this value globally
            ResourceLanguageManager mgr = new ResourceLanguageManager();
            // Written globally first; if this throws, the instance fields keep their old values.
            mgr.SetGlobalResourceLanguageMode(textLocMode, textLocLanguage);

            // also set this value as current
            this.textLocalizationMode = textLocMode;
            // These fields are overwritten from the global setting on the next read of
            // TextLocalizationMode or TextLocalizationLanguage.
            this.textLocalizationLanguage = textLocLanguage;
        }

        #region AvailableDirs

        /// <summary>
        /// Set/Get der verfuegbaren Verzeichnisse
        /// Methode erzeugt ein Verfuegbares Verzeichnis zu einem vorhandenen Datenbereich, jedoch noch ohne Anbindung an einem Server.
        /// Die Anbindung an ein Server kann danach im IConfigAvialableDirectory durchgeführt werden.
        /// <br/>Kongruent zu GetAvailableDirUnc()
        /// </summary>
        /// <param name="componentId">ID der Komponente muss existieren, ansonsten wirft die Methode eine CdbErrorComponentDoesntExist Exception</param>
        /// <param name="dataCategoryName">Name des Datenbereichs muss unter der Komponente existieren, sonst wirft die Methode eine CdbErrorDoesntExist Exception</param>
        /// <param name="path">Pfad unter dem das Verfuegbare Verzeichnis zukünftig abrufbar sein wird</param>
        /// <param name="description">Beschreibung in deutsch des verfuegbaren verzeichnis</param>
        /// <returns>ein Verfuegbares Verzeichnis, dass aktuell noch ohne server unter der angegebenen Komponente liegt</returns>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Torderel.ConfigDB.Datatypes.DatatypeDirPath")]
        public IConfigAvailableDirectory CreateAvailableDirectory(
            string componentId,
            string dataCategoryName,
            string path,
            string description)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, path, description))
            {
                string uncPath;
                try
                {
                    // Any ConfigException from path validation is wrapped as an unknown path type,
                    // keeping the original as a sub-error.
                    DatatypeDirPath pathDt = new DatatypeDirPath(path);
                    uncPath = pathDt.GetUncOrMap();
                }
                catch (ConfigException orgExc)
                {
                    CdbErrorUnknownPathType error = new CdbErrorUnknownPathType(this, path);
                    error.AddSubError(new CdbErrorFromException(this, orgExc));
                    throw new ConfigException(error);
                }

                // The description is checked only after the path, so an invalid path is reported
                // first.
                if (string.IsNullOrEmpty(description))
                {
                    CdbErrorInvalidDirDescription errorObject =
                        new CdbErrorInvalidDirDescription(this, path, null);
                    throw new ConfigException(errorObject);
                }

                // Throws if the component does not exist; the data category is checked when it is
                // constructed.
                ConfigComponent component = ConfigComponent.AttachToExistingComponent(this, componentId);
                ConfigDataCategory dataCategory = new ConfigDataCategory(component, dataCategoryName);

                // Leere Pfade werden auch normalisiert, dann erkennen wir auch eigene Netzlaufwerke
                if (string.IsNullOrWhiteSpace(uncPath))
                {
                    uncPath = path;
                }

                IConfigAvailableDirectory configAvailableDirectory = dataCategory.CreateAvailableDirectory(uncPath, description);

                ConfigLog.SetMethodReturnValue(mt, configAvailableDirectory);
                return configAvailableDirectory;
            }
        }

        /// <summary>
        /// Holt über Komponentenid in Verbindung mit dem Datenbereich das Verfuegbare verzeichnis.
        /// Wird gar kein Server generiert, so wird der lokale Rechner ausgesucht.
        /// </summary>
        public IConfigAvailableDirectory GetAvailableDirectory(string dataPathId)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, dataPathId))
            {
                if (string.IsNullOrEmpty(dataPathId))
                {
                    CdbErrorInvalidDataPathIdFr errorObject = new CdbErrorInvalidDataPathIdFr(this);
                    throw new ConfigException(errorObject);
                }

                // Hole das Verfuegbare Verzeichnis fuer den angegebenen Datenpfad.
                // Da wir oft im Debugbetrieb angesprochen werden, und teilweise die modelle/views veraendert werden, muss das gecachte Array auch einmal neu ermittelt werden.
                string dataPathIdInUpperCase = dataPathId.ToUpperInvariant();
                IDataPathMapping dataPathMapping = this.DataPathMappingTable.GetDataPathMapping(dataPathIdInUpperCase, true);

                // The built directory is stored on the mapping, so later calls return it without
                // checking availability again.
                if (dataPathMapping.AvailDir == null)
                {
                    DatatypeComponentId componentIdDt = new DatatypeComponentId(dataPathMapping.ComponentId);
                    IConfigAvailableDirectory resultValue = new ConfigAvailableDirectory(
                        this,
                        dataPathIdInUpperCase,
                        dataPathMapping.MachineName,
                        componentIdDt,
                        dataPathMapping.DataCategory,
                        new DatatypeDirPathInternalIndex(dataPathMapping.InternalIndex));

                    // was it chanced? If so, reconstruct and try again. Needed for Cross-Server-Connection of Datenpfad and Servers,
                    // but then fail if the Availdir is really not available then
                    if (!resultValue.IsAvailable())
                    {
                        ConfigDBIntern.ClearAllRuntimeDataBaseStorages();
                        resultValue = new ConfigAvailableDirectory(
                        this,
                        dataPathIdInUpperCase,
                        dataPathMapping.MachineName,
                        componentIdDt,
                        dataPathMapping.DataCategory,
                        new DatatypeDirPathInternalIndex(dataPathMapping.InternalIndex));
                    }

                    dataPathMapping.AvailDir = resultValue;
                }

                ConfigLog.SetMethodReturnValue(mt, dataPathMapping.AvailDir);
                return dataPathMapping.AvailDir;
            }
        }

        /// <summary>Returns the host name for a data path id.</summary>
        /// <param name="dataPathId">The data path id.</param>
        /// <returns>The host name.</returns>
        public string GetDataPathIdHost(string dataPathId)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, dataPathId))
            {
                if (string.IsNullOrEmpty(dataPathId))
                {
                    CdbErrorInvalidDataPathId errorObject = new CdbErrorInvalidDataPathId(this);
                    ConfigException exception = new ConfigException(errorObject);
                    throw exception;
                }

                // Hole das Verfuegbare Verzeichnis fuer den angegebenen Datenpfad.
                // Da wir oft im Debugbetrieb angesprochen werden, und teilweise die modelle/views veraendert werden,
                // muss das gecachte Array auch einmal neu ermittelt werden.
                string dataPathIdInUpperCase = dataPathId.ToUpperInvariant();

                // The second argument is passed as true, as in GetAvailableDirectory.
                IDataPathMapping dataPathMapping = this.DataPathMappingTable.GetDataPathMapping(dataPathIdInUpperCase, true);
                string returnValue = dataPathMapping.MachineName;
                ConfigLog.SetMethodReturnValue(mt, dataPathMapping.MachineName);
                return returnValue;
            }
        }

        /// <summary>
        /// Holt über Komponentenid in Verbindung mit dem Datenbereich das Verfuegbare verzeichnis.
        /// </summary>
        public IConfigAvailableDirectory GetAvailableDirectory(string anyPath, string componentId, string dataCategory)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, anyPath, componentId, dataCategory))
            {
                if (string.IsNullOrEmpty(anyPath))
                {
                    CdbErrorInvalidDncPath errorObject = new CdbErrorInvalidDncPath(this);
                    throw new ConfigException(errorObject);
                }

                // SOS this should NOT and must NOT use a DatenbereichPfadFahndung to search for 'the belonging'
                // project/DB server, as the semantic tells us, that K and D must match!!!
                // e.g. g:\PROGRAMM\DATEN would use this filesystem search and let the end
                // user guess which database '\PROGRAMM\DATEN\UKD' needs to be taken.
                // REMARK: Before using this function the user MUST already have the right componentId!!!!
                anyPath = anyPath.TrimEnd('\\');
                INetwork network = NetworkFactory.CreateNetworkInstance();
                string uncPath = anyPath;

                IConfigDBBase fallBack;
                // For a network path the lookup runs against the database of the server named in
                // the path; local paths use this instance.
                if (network.IsNetPath(anyPath))
                {
                    // normalize to available directory
                    uncPath = network.ConvertToDnc(anyPath, false);

                    // ask what server we are on to ask for the component id
                    fallBack = this.GetServerDB(network.GetServerFromNetPath(uncPath, false).ServerName);

                    // We need machines name in cdbmachine table to be aligned with Server name in net path
                }
                else
                {
                    fallBack = this;
                }

                // Every lookup starts from cleared runtime storages, which makes this call
                // comparatively expensive.
                ConfigDBIntern.ClearAllRuntimeDataBaseStorages();
                IConfigAvailableDirectory availableDirectory;

                // Schnellere Version zuerst nach einer Config im Ini suchen.
                // Hat dies keinen Erfolg so wird bisher verfahren.
                if (string.IsNullOrEmpty(componentId))
                {
                    availableDirectory = ConfigDBAccess.ShortcutWithCdbInfoIni(fallBack, uncPath);
                }
                else
                {
                    availableDirectory =
                        ((ConfigComponent)fallBack.GetComponent(componentId))
                            .GetAvailableDirectory(uncPath, dataCategory);
                }

                // Fallback: every component of the chosen database is tried in order; the first
                // hit wins.
                if (null == availableDirectory)
                {
                    IConfigComponent[] components = fallBack.GetComponents();
                    foreach (IConfigComponent component in components)
                    {
                        availableDirectory = ((ConfigComponent)component).GetAvailableDirectory(uncPath, dataCategory);
                        if (null != availableDirectory)
                        {
                            break;
                        }
                    }
                }

                ConfigLog.SetMethodReturnValue(mt, availableDirectory);
                return availableDirectory;
            }
        }

        /// <summary>
        /// Durchsucht die CDB nach Verfügbaren Verzeichnissen.
        /// Je nach übergebenen Parametern, wird die Suche eingeschränken.
        /// </summary>
        /// <param name="componentId">Component-Id. Wenn leer wird nach allen Komponenten gesucht.</param>
        /// <param name="dataCategory">Datenbereich. Wenn leer wird nach allen Datenbereichen gesucht..</param>
        /// <param name="searchRange">gibt an, ob auf dem Rechner brauchbar ist.</param>
        /// <param name="visibility">Gibt an wo die gefundenen VD's liegen müssen.</param>
        public IConfigAvailableDirectory[] GetAvailableDirectories(string componentId, string dataCategory, AvailableDirectorySearchRange searchRange, AvailableDirectoryVisibility visibility)
        {
            ScanForAvailableDirectories scanner = new ScanForAvailableDirectories(this, componentId, dataCategory, searchRange, visibility);
            return scanner.GetAvailableDirectories(ConfigServerListFilter.DATACATALOGUE);
        }

        /// <summary>
        /// Durchsucht die CDB nach Verfügbaren Verzeichnissen.
        /// Je nach übergebenen Parametern, wird die Suche eingeschränken.
        /// </summary>
        /// <param name="servernames">alle zu untersuchenden Datenserver</param>
        /// <param name="componentId">Component-Id. Wenn leer wird nach allen Komponenten gesucht.</param>
        /// <param name="dataCategory">Datenbereich. Wenn leer wird nach allen Datenbereichen gesucht..</param>
        /// <param name="searchRange">gibt an, ob auf dem Rechner brauchbar ist.</param>
        /// <param name="visibility">Gibt an wo die gefundenen VD's liegen müssen.</param>
        public IConfigAvailableDirectory[] GetAvailableDirectories(
            string[] servernames,
            string componentId,
            string dataCategory,
            AvailableDirectorySearchRange searchRange,
            AvailableDirectoryVisibility visibility)
        {
            ScanForAvailableDirectories scanner = new ScanForAvailableDirectories(this, componentId, dataCategory, searchRange, visibility);

            return scanner.GetAvailableDirectories(servernames);
        }
        #endregion AvailableDirs

        /// <summary>Begins a transaction explicitly.</summary>
        /// <returns>Returns an IConfigTransaction to complete the transactions.</returns>
        public IConfigTransaction BeginTransaction()
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                // The transaction belongs to the manager of the calling thread.
                TransactionManagerThreadSpecific masterTransaction = TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread();
                TransactionContext transaction = masterTransaction.ExternalTransactionBegin();

                ConfigLog.SetMethodReturnValue(mt, transaction);

                // the transactionContext controls with the commit and rollback whether
                // the last handle is closed, and then performs the clean up.
                return transaction;
            }
        }

        #region Helpers in VB.Common-like Functions (DEPRECATED ALERT - uses CDB)

        /// <summary>
        /// VBCommon-ähnlich: Erzeugt ein Verzeichnis, sofern es nicht existiert. Unterstützt 'Rekursive' Erzeugung.
        /// </summary>
        public void CreateTorderelSecureDirectory(string pathToCreate)
        {
            TorderelSecureDirectory.Create(pathToCreate);
        }

        /// <summary>
        /// VBCommon-ähnlich: Erzeugt ein Verzeichnis, sofern es nicht existiert. Unterstützt 'Rekursive' Erzeugung.
        /// </summary>
        public void CreateTorderelSecureDirectory(DirectoryInfo directoryInfo)
        {
            TorderelSecureDirectory.Create(directoryInfo);
        }
        #endregion Helpers in VB.Common-like Functions (DEPRECATED ALERT - uses CDB)

        /// <summary>
        /// Menthod to resets present prefetch
        /// </summary>
        protected override void OnPrefetchNonAutoLoadMembers()
        {
        }

        /// <summary>
        /// Performs the Clear of all non autoload members
        /// </summary>
        protected override void OnClearNonAutoLoadMembers()
        {
            // Clears the cached language id and system path; the static mapping table is cleared
            // for all instances.
            this.systemPathBuffer = null;
            this.isDefinedLanguageIdTorderel = false;
            dataPathMappingTable = null;
        }

        /// <summary>
        /// Prüft, ob das Folgende PlugIn schon einer anderen Komponente zugewiesen ist.
        /// </summary>
        public void CheckIfPlugInIsInView(string componentId, string plugInName, string microKernelVersion)
        {
            IConfigKey plugInNameKeyUnderMicrokernelVersion;
            int numberOfComponentsUnderPlugInName;
            bool localCheckIfPluginIsInViewAndValid = this.GetPlugInComponentsInView(
                plugInName,
                microKernelVersion,
                out plugInNameKeyUnderMicrokernelVersion,
                out numberOfComponentsUnderPlugInName);

            if (localCheckIfPluginIsInViewAndValid)
            {
                // Any component under the plug-in whose name differs, ignoring case, makes the
                // call throw; the same component again is allowed.
                if (numberOfComponentsUnderPlugInName > 0)
                {
                    IConfigKey[] keys = plugInNameKeyUnderMicrokernelVersion.GetKeys();
                    foreach (IConfigKey key in keys)
                    {
                        if (string.Compare(componentId, key.Name, StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            StringBuilder text = new StringBuilder();
                            text.AppendFormat("Plug-in: {0}   einzufügende Komponente: {1}   vorhandene Komponente: {2}", plugInName, componentId, key.Name);
                            text.AppendLine();
                            string executionValue = string.Empty;
                            if (text.Length > 0)
                            {
                                executionValue = text.ToString();
                            }

                            // The error object is created with a null owner here, unlike the other
                            // plug-in errors.
                            CdbErrorPlugInNameNotUnique errorObject = new CdbErrorPlugInNameNotUnique(null, executionValue);
                            throw new ConfigException(errorObject);
                        }
                    }
                }
            }
        }

        /// <summary>Performs checks and possibly migrations for all views.</summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void CheckAndMigrateViews()
        {
            // the normal output handlers are not available at this early point of time.
            // so exceptions must not be shown to the user as modal MessageBox.
            // any problems will only lead to a misbehavior later on
            try
            {
                this.MigrateMachineSpecificViews();
            }
            catch (ConfigException)
            {
                // nothing more to do
            }
            catch (Exception)
            {
                // nothing more to do
            }
        }

        /// <summary>Runs a migration for machine specific views
        /// IS ALLOWED TO THROW CONFIGEXCEPTIONS</summary>
        private void MigrateMachineSpecificViews()
        {
            // Rebuilds only when the migration manager reports that a machine-specific migration
            // is needed.
            if (RuntimeMigrationManager.CheckMachineSpecificMigrationRequired(this))
            {
                this.RebuildMachineSpecificViews();
            }
        }

        /// <summary>
        /// Rebuilds the machine specific views.
        /// IS ALLOWED TO THROW CONFIGEXCEPTIONS
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void RebuildMachineSpecificViews()
        {
            RuntimeMigrationManager.RebuildViews(MigrationSource.MachineSpecific, string.Empty);
        }

        private bool GetPlugInComponentsInView(string pluginName, string microKernelVersion, out IConfigKey pluginNameKeyUnderMicrokernelVersion, out int count)
        {
            count = 0;
            // Reading nested keys is expected not to fail when they are missing; existence is
            // tested afterwards.
            pluginNameKeyUnderMicrokernelVersion =
                new ConfigDBIntern(this).GetView("View_PlugInLoading")
                    .GetKey(microKernelVersion)
                    .GetKey(pluginName);
            bool checkIfPluginIsInViewAndValid = pluginNameKeyUnderMicrokernelVersion.ExistsKey(string.Empty);
            if (checkIfPluginIsInViewAndValid)
            {
                // Count of direct subkeys, one per component that claims the plug-in.
                count = pluginNameKeyUnderMicrokernelVersion.GetKeys().GetLength(0);
            }

            return checkIfPluginIsInViewAndValid;
        }

        /// <summary>Extracted out of ConfigDBAccess to make Property Setter smaller</summary>
        private void AddTransactionHandler()
        {
        }

        /// <summary>
        /// Sets textLocalizationMode and textLocalizationLanguage( Der coed ist absicjtlich hier eingefiuegt, damit die beiden gesetzten eigenschaften inline evt. in SetTextLocalizationMode verschoben werden können
        /// </summary>
        private void GetTextLocalizationModeAndLanguage()
        {
            int language = 0;
            // The default holds only until the global mode is read below; if reading throws, the
            // mode stays TorderelView and the language keeps its old value.
            this.textLocalizationMode = TextLocalizationMode.TorderelView;

            lock (this)
            {
                ResourceLanguageManager mgr = new ResourceLanguageManager();
                this.textLocalizationMode = mgr.GetGlobalResourceLanguageMode();
                if (this.textLocalizationMode == TextLocalizationMode.Fixed)
                {
                    DatatypeLanguageId retval = mgr.GetGlobalResourceLanguage();
                    // The language is read only in Fixed mode; in any other mode it is 0.
                    language = retval.GetLanguageId();
                }

                this.textLocalizationLanguage = language;
            }
        }

        /// <summary>does NOT check if empty or just white spaces</summary>
        private static bool IsCompIdAndDatacatNotNullOrEmpty(string componentId, string dataCategory)
        {
            return !string.IsNullOrEmpty(componentId) && !string.IsNullOrEmpty(dataCategory);
        }

        /// <summary>
        /// Shortcut: With knowledge of cdbinfo.ini a shortcut can be taken
        /// It only searches in the 'wrong' component id section
        /// </summary>
        private static IConfigAvailableDirectory ShortcutWithCdbInfoIni(IConfigDBBase configDBBase, string dncPath)
        {
            IConfigAvailableDirectory availableDirectory = null;

            // get from the DNC information about where which component and data category is (K and D come from Network path)
            ConfigAvailableDirectory.GetCompIdAndDataCat(dncPath, out string componentId, out string dataCategory);

            // Both parts must be present; otherwise null is returned and the caller searches all
            // components.
            if (ConfigDBAccess.IsCompIdAndDatacatNotNullOrEmpty(componentId, dataCategory))
            {
                // The cast requires GetComponent to return a ConfigComponent; any other type
                // throws InvalidCastException.
                availableDirectory = ((ConfigComponent)configDBBase.GetComponent(componentId)).GetAvailableDirectory(dncPath, dataCategory);
            }

            return availableDirectory;
        }

        /// <summary>Searches for newest microkernel version for plugin</summary>
        internal string GetNewestMicrokernelVersionForPlugin(string pluginName, out string plugInComponentID)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, pluginName))
            {
                string returnVersion = string.Empty;
                plugInComponentID = string.Empty;
                using (ConfigTaScopeRead transaction = new ConfigTaScopeRead(this))
                {
                    ConfigDBIntern dbInternIntance = new ConfigDBIntern(this);

                    IConfigKey view = dbInternIntance.GetView("View_PlugInLoading");
                    IConfigKey[] microkernelVersions = view.GetKeys();
                    Version newestVersion = null;
                    string plugInCompIdName = string.Empty;
                    foreach (IConfigKey microKernelVersion in microkernelVersions)
                    {
                        if (microKernelVersion.ExistsKey(pluginName))
                        {
                            IConfigKey[] componentsForPlugin = microKernelVersion.GetKey(pluginName).GetKeys();
                            int count = componentsForPlugin.Length;
                            // Versions that list the plug-in without any component are ignored.
                            if (count >= 1)
                            {
                                if (count > 1)
                                {
                                    // Several components only produce a trace message here; the
                                    // first one is taken.
                                    ConfigLog.TraceMessage(mt, "Das PlugIn " + pluginName + " mit der Version " + microKernelVersion.Name + " befindet sich mehrmals in der KonfigDB!");
                                }

                                // The first parsable version seeds the result together with its
                                // first component.
                                if (null == newestVersion)
                                {
                                    try
                                    {
                                        newestVersion = new Version(microKernelVersion.Name);
                                        plugInCompIdName = componentsForPlugin[0].Name;
                                    }
                                    catch
                                    {
                                        continue;
                                    }
                                }

                                Version nextVersion;
                                string temp;
                                try
                                {
                                    nextVersion = new Version(microKernelVersion.Name);
                                    temp = componentsForPlugin[0].Name;
                                }
                                catch
                                {
                                    continue;
                                }

                                // Only a strictly newer version replaces the result, so for equal
                                // versions the first one found is kept.
                                if (newestVersion.CompareTo(nextVersion) < 0)
                                {
                                    newestVersion = nextVersion;
                                    plugInCompIdName = temp;
                                }
                            }
                        }
                    }

                    if (null != newestVersion)
                    {
                        returnVersion = newestVersion.ToString();
                        plugInComponentID = plugInCompIdName;
                    }

                    transaction.Complete();
                }

                // The component id stays empty when no parsable version was found.
                ConfigLog.TraceParam(mt, "KomponentID", plugInComponentID);
                ConfigLog.SetMethodReturnValue(mt, returnVersion);
                return returnVersion;
            }
        }

        /// <summary>
        /// Gets an internal representation of the migration already checked state.
        /// This is only used for testing purposes.</summary>
        internal static bool GetMigrationAlreadyCheckedForTest()
        {
            return migrationAlreadyChecked;
        }

        /// <summary>
        /// Resets the value. Only for testing purposes.
        /// </summary>
        public static void ResetMigrationAlreadyCheckedForTest()
        {
            ConfigDBAccess.migrationAlreadyChecked = false;
        }

        /// <summary>
        /// Typical Windows function
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern ushort GetSystemDefaultUILanguage();

        /// <summary>
        /// Needed to avoid deadlocks on central configuration server resolving.
        /// </summary>
        private readonly object lockObj = new object();
    }
}
