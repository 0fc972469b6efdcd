using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorComp;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc2;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc4;
using Torderel.ConfigDB.ErrorHandling.CdbErrorVersion;
using Torderel.ConfigDB.Helpers.TorderelFolder;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.Transaction;
using System;
using System.Collections.Generic;
using System.Text;

namespace Torderel.ConfigDB.BusinessLogic
{
    internal class ConfigComponent : ConfigProduct, IConfigComponent, IConfigProduct, IServiceCallTarget
    {
        #region Own Consts Subinterface

        internal static class CoCoConsts
        {
            //"LogDir\;

            public const string LogDirSubKeyName = "LogDir";
            public const string LogDirDescription_EntryName = "Description";
            public const string LogDirDescription_DefaultValue = "Protokollverzeichnis";
            public const string LogDirLogFileName_EntryName = "LogFile";
            public const string LogDirLogFileStyle_EntryName = "LogFileStyle";
            public const string LogDirLogSubDir_EntryName = "LogSubDir";
            public const string LogDirCommonSubPathPart = "Torderel\\Log";

            //"ConfigDir\;

            public const string ConfigDirSubKeyName = "ConfigDir";
            public const string ConfigDirDescription_EntryName = "Description";
            public const string ConfigDirDescription_DefaultValue = "Konfigurationsverzeichnis";

            public const string ComponentsKeyName = "Components";
            public const string VersionsKeyName = "Versions";

            public const string AddInfosConfigDbKeyName = "AdditionalInfos\\Configdb";

            public const string NoUserLogRedirEntryName = "NoUserLoggingRedirection";

            public const string ExportPathSubPathPart = "\\TORDEREL\\Transfer\\";

            public const string AvailDirDataDirEntryName = "DataDir";
            public const string AvailDirDataNameEntryName = "DataName";

            public const string UserConfigDirBuildingTemplate = "Torderel\\Konfig";

            public const string LangDisplay_SubKeyPath = "AdditionalInfos\\ConfigDB\\LanguageSettings\\Display";
            public const string LangCoreComponent_EntryName = "CoreComponent";
            public const string LangResourceVersion_EntryName = "ResourceVersion";
            public const string LangLanguages_EntryName = "Languages";

            public const string StartInfo_SubKeyPath = "StartInfo";

            public const string StartInfoToken_ProtectedDirectories = "$ProtectedDirectories$";
            public const string StartInfoToken_LocalProtectedDirectories = "$LocalProtectedDirectories$";

            public const string InstallContext_SubKeyPath = "InstallInfos\\Context";
            public const string InstallContextProduct_EntryName = "ProductKey";

            public const string DefaultMainVersion = "1.0";
        }

        #endregion 

        #region  AutoLoad members

        private DatatypeDirPathAutoLoad autoConfigPath;
        private string configPathCurrentUserBuffer;
        private DatatypeStringAutoLoad autoDataDir;
        private DatatypeStringAutoLoad autoDataName;
        private DatatypeDirPathAutoLoad autoLogPath;  
        private DatatypeStringAutoLoad autoLogPathInstalled;
        private DatatypeDirPathAutoLoad autoFixedProgDir;
        private DatatypeStringAutoLoad autoProgDir;
        private DatatypeStringAutoLoad autoProgDirExtension;
        private DatatypeComponentIdAutoLoad autoLanguageCoreComponent;
        private DatatypeStringAutoLoad autoLanguageResourceVersion;
        private DatatypeTokenListUniqueNoUCaseAutoLoad autoLanguageLanguageIDs;
        private DatatypeComponentIdAutoLoad autoInsallProductContext;

        #endregion

        #region NonAutoLoad members

        private DatatypeProgPathAutoLoad autoProgPath = new DatatypeProgPathAutoLoad();

        private ServerRedirection m_serverRedirection; 

        #endregion

        // we need this, to reduce the class-visibility for clients, 
        // without changing this ClassFile clients can't use us, now
        #region OnlyForTestInfrastructure

        // Don't call me -- I exist only for Tests!!
        static internal ConfigComponent GetConfigComponentForTest(ConfigDBBase configDBContext, string componentId) // Note: Don't use AttachToExistingProduct because of ComponentTest.
        {
            return new ConfigComponent(configDBContext, componentId);            
        }

        #endregion

        #region " P U B L I C   M E T H O D S "

        #region Create/Dispose

        protected ConfigComponent(ConfigDBBase configDBContext, string componentId)
            : base(configDBContext, new DatatypeComponentId(componentId))
        {
            // Registration happens before the auto-load members exist. If a service call arrives
            // during construction, it reaches an instance that is not yet fully set up.
            ConfigDBBase.RegisterServiceCallSubscriberForHighLevel(this);
            using (ConfigLog.StartMethodTracing(this, new object[] {configDBContext, componentId}))
            {
                InitAllAutoLoadMembers();
            }
        }

        private ConfigComponent(string emptyOrNullComponentId, ConfigDBBase configDBContext)
            : base(configDBContext, emptyOrNullComponentId)
        {
            ConfigDBBase.RegisterServiceCallSubscriberForHighLevel(this);
            using (ConfigLog.StartMethodTracing(this, new object[] {configDBContext}))
            {
                InitAllAutoLoadMembers();
            }
        }

        public static ConfigComponent AttachToExistingComponent(ConfigDBBase configDbContext, string componentId)
        {
            using (IConfigMethodTrace t = ConfigLog.StartMethodTracing(null, new object[] {componentId}))
            {
                ConfigComponent specComponent;

                if (!string.IsNullOrEmpty(componentId))
                {
                    specComponent = new ConfigComponent(configDbContext, componentId);
                }
                else
                {
                    // A null or empty id takes the private constructor, which passes the raw
                    // string to the base class instead of wrapping it in DatatypeComponentId.
                    specComponent = new ConfigComponent(componentId, configDbContext);
                }

                ConfigLog.SetMethodReturnValue(t, specComponent);
                return specComponent;
            }
        }

        public static ConfigComponent CreateNewComponent(ConfigDBBase configDbContext, string componentId)
        {
            using (IConfigMethodTrace t = ConfigLog.StartMethodTracing(null, new object[] {componentId}))
            {
                ConfigComponent specComponent = new ConfigComponent(configDbContext, componentId);
                // Without an explicit main version, new components are created as version "1.0".
                specComponent.CreateNewProduct(CoCoConsts.DefaultMainVersion);
                ConfigLog.SetMethodReturnValue(t, specComponent);
                return specComponent;
            }
        }

        public static ConfigComponent CreateNewComponentWithoutInstallType(ConfigDBBase configDbContext, string componentId, string mainVersion)
        {
            using (IConfigMethodTrace t = ConfigLog.StartMethodTracing(null, new object[] {componentId, mainVersion}))
            {
                ConfigComponent specComponent = new ConfigComponent(configDbContext, componentId);
                specComponent.CreateNewProductWithoutInstallType(mainVersion);
                ConfigLog.SetMethodReturnValue(t, specComponent);
                return specComponent;
            }
        }

        public static ConfigComponent CreateNewComponent(ConfigDBBase configDbContext, string componentId, string mainVersion)
        {
            using (IConfigMethodTrace t = ConfigLog.StartMethodTracing(null, new object[] {componentId, mainVersion}))
            {
                ConfigComponent specComponent = new ConfigComponent(configDbContext, componentId);
                specComponent.CreateNewProduct(mainVersion);
                ConfigLog.SetMethodReturnValue(t, specComponent);
                return specComponent;
            }
        }


        private void InitAllAutoLoadMembers()
        {            
            using (ConfigLog.StartMethodTracing(this))
            {
                // Config and log paths are read remote-or-local. Log-installed, language, prog-dir
                // and fixed-dir entries are forced to the local instance, except when bound to a
                // server.
                autoConfigPath = new DatatypeDirPathAutoLoad(this, CoCoConsts.ConfigDirSubKeyName, null, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);   // UserBinded
                autoLogPath = new DatatypeDirPathAutoLoad(this, CoCoConsts.LogDirSubKeyName, null, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);        // UserBinded
                autoLogPathInstalled = new DatatypeStringAutoLoad(this, CoCoConsts.LogDirSubKeyName, null, eCoProBaseKeyRegion.ComponentOrPackageForceLocal);    // UserBinded
                autoDataDir = new DatatypeStringAutoLoad(this, null, CoCoConsts.AvailDirDataDirEntryName, eCoProBaseKeyRegion.ComponentAvailableDirectoryRemoteOrLocal);
                autoDataName = new DatatypeStringAutoLoad(this, null, CoCoConsts.AvailDirDataNameEntryName, eCoProBaseKeyRegion.ComponentAvailableDirectoryRemoteOrLocal);
                
                autoLanguageCoreComponent = new DatatypeComponentIdAutoLoad(this, CoCoConsts.LangDisplay_SubKeyPath, CoCoConsts.LangCoreComponent_EntryName, eCoProBaseKeyRegion.ComponentOrPackageForceLocal);
                autoLanguageResourceVersion = new DatatypeStringAutoLoad(this, CoCoConsts.LangDisplay_SubKeyPath, CoCoConsts.LangResourceVersion_EntryName, eCoProBaseKeyRegion.ComponentOrPackageForceLocal);
                autoLanguageLanguageIDs = new DatatypeTokenListUniqueNoUCaseAutoLoad(this, CoCoConsts.LangDisplay_SubKeyPath, CoCoConsts.LangLanguages_EntryName, ',', eCoProBaseKeyRegion.ComponentOrPackageForceLocal);

                autoInsallProductContext = new DatatypeComponentIdAutoLoad(this, CoCoConsts.InstallContext_SubKeyPath, CoCoConsts.InstallContextProduct_EntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);

                autoFixedProgDir = new DatatypeDirPathAutoLoad(this, ConfigProduct.CoProConsts.ProgDirSubKeyName, ConfigProduct.CoProConsts.ProgDirFixed_EntryName, eCoProBaseKeyRegion.ComponentOrPackageForceLocal);
                autoProgDir = new DatatypeStringAutoLoad(this, ConfigProduct.CoProConsts.ProgDirSubKeyName, ConfigProduct.CoProConsts.ProgDir_EntryName, eCoProBaseKeyRegion.ComponentOrPackageForceLocal);
                autoProgDirExtension = new DatatypeStringAutoLoad(this, ConfigProduct.CoProConsts.ProgDirSubKeyName, ConfigProduct.CoProConsts.ProgDirExtension_EntryName, eCoProBaseKeyRegion.ComponentOrPackageForceLocal);
            }
            m_serverRedirection = new ServerRedirection();

        }


        #endregion

        #region Interface IConfigComponent


        public bool ConfigPathExists()
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                bool ret = StandardPathExists(CoCoConsts.ConfigDirSubKeyName);
                ConfigLog.SetMethodReturnValue(mt, ret);
                return ret;
            }
        }

        public bool LogPathExists()
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                bool ret = StandardPathExists(CoCoConsts.LogDirSubKeyName);
                ConfigLog.SetMethodReturnValue(mt, ret);
                return ret;
            }
        }

        public bool ProgPathExists()
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                // Checks for a key literally named ProtectedDirectories under the version key.
                bool ret = StandardPathExists("ProtectedDirectories");
                ConfigLog.SetMethodReturnValue(mt, ret);
                return ret;
            }
        }


        private bool StandardPathExists(string pathKeyName)
        {
            // With no MachineName, the local instance is checked. Otherwise the remote one is.
            IConfigKey componentBaseKey = GetComponentOrPackageVersionBaseKey(string.IsNullOrEmpty(MachineName), false, false);
            return componentBaseKey.ExistsKey(pathKeyName);
        }

        public string ConfigPath
        {
            get
            {
                CheckValidComponent();

                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    // For a local install, both read and write go to the server's component. The
                    // values stored under this instance are then never consulted.
                    IConfigComponent redirectionConfigComponent = m_serverRedirection.GetServerRedirection(this);
                    if (redirectionConfigComponent != null)
                    {
                        return redirectionConfigComponent.ConfigPath;
                    }

                    PrefetchMembers();
                    // Prefetch may already fill the cache. CdbLoadIfNotCached loads only when it
                    // did not.
                    autoConfigPath.CdbLoadIfNotCached(); // version-ref from member !!!
                    string ret = autoConfigPath.ValueValidated;

                    ret = WellKnownTorderelFolder.NormalizeTorderelWellknownFolder(ret);
                    ConfigLog.SetMethodReturnValue(mt, ret);
                    return ret;
                }
            }
            set
            {
                CheckValidComponent();
                using (ConfigLog.StartMethodTracing(this, new object[] {value})) // version-ref from set value !!!
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        CdbErrorEmptyConfigDir err = new CdbErrorEmptyConfigDir(this, ComponentId, MainVersion);
                        throw new ConfigException(err);
                    }

                    IConfigComponent redirectionConfigComponent = m_serverRedirection.GetServerRedirection(this);
                    if (redirectionConfigComponent != null)
                    {
                        redirectionConfigComponent.ConfigPath = value;
                        return;
                    }

                    // The config path and its fixed description entry are written in one write
                    // transaction. The cache is cleared so the next read reloads from the store.
                    using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
                    {
                        autoConfigPath.ValueValidated = value;
                        autoConfigPath.CdbSave();

                        IConfigKey acp = autoConfigPath.CdbGetCompleteConfigKey(false);
                        acp.GetEntry(CoCoConsts.ConfigDirDescription_EntryName).Value = CoCoConsts.ConfigDirDescription_DefaultValue;

                        autoConfigPath.Clear();
                        ta.Complete();
                    }
                }
            }
        }

        public string ConfigPathCurrentUser
        {
            get
            {
                CheckValidComponent();

                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    // The result is computed once per instance and kept until
                    // OnClearNonAutoLoadMembers resets it. The determination creates the directory
                    // as a side effect.
                    if (configPathCurrentUserBuffer == null)
                    {
                        configPathCurrentUserBuffer = ConfigPathCurrentUserDetermine();
                    }

                    string ret = configPathCurrentUserBuffer;
                    ret = WellKnownTorderelFolder.NormalizeTorderelWellknownFolder(ret);
                    ConfigLog.SetMethodReturnValue(mt, ret);
                    return ret;
                }
            }
        }

        public string ConfigPathLocal
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    autoConfigPath.CdbLoadIfNotCached();
                    ConfigLog.SetMethodReturnValue(mt, autoConfigPath);
                    
                    // ConfigPathLocal skips the server redirection on purpose. It always reads
                    // this instance's own ConfigDir key.
                    string ret = autoConfigPath.ValueValidated;
                    ret = WellKnownTorderelFolder.NormalizeTorderelWellknownFolder(ret);
                    ConfigLog.SetMethodReturnValue(mt, ret);

                    return ret;
                }
            }
            set
            {
                CheckValidComponent();
                using (ConfigLog.StartMethodTracing(this, new object[] {value})) // version-ref from set value !!!
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        CdbErrorEmptyConfigDir err = new CdbErrorEmptyConfigDir(this, ComponentId, MainVersion);
                        throw new ConfigException(err);
                    }

                    using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
                    {
                        autoConfigPath.ValueValidated = value;
                        autoConfigPath.CdbSave();

                        IConfigKey acp = autoConfigPath.CdbGetCompleteConfigKey(false);
                        acp.GetEntry(CoCoConsts.ConfigDirDescription_EntryName).Value = CoCoConsts.ConfigDirDescription_DefaultValue;

                        autoConfigPath.Clear();
                        ta.Complete();
                    }
                }
            }
        }

        public string DataDir
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    autoDataDir.CdbLoadIfNotCached();
                    ConfigLog.SetMethodReturnValue(mt, autoDataDir);
                    return autoDataDir.ValueValidated;
                }
            }
            set
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {value}))
                {
                    // Here we don't have a ConfigTA because DataDir isn't AutoLoadBinded.
                    // This is why we use no standard __ValidateSet methods.

                    if (string.IsNullOrEmpty(value))
                    {
                        CdbErrorNoDataDir err = new CdbErrorNoDataDir(this, ComponentId);
                        throw new ConfigException(err);
                    }
                    autoDataDir.ValueValidated = value;
                    autoDataDir.CdbSave();

                    ConfigLog.SetMethodReturnValue(mt, autoDataDir);
                }
            }
        }

        public string DataName
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    autoDataName.CdbLoadIfNotCached();
                    ConfigLog.SetMethodReturnValue(mt, autoDataName);
                    return autoDataName.ValueValidated;
                }
            }
            set
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {value}))
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        CdbErrorNoDataName err = new CdbErrorNoDataName(this, ComponentId);
                        throw new ConfigException(err);
                    }
                    autoDataName.ValueValidated = value;
                    autoDataName.CdbSave();
                    ConfigLog.SetMethodReturnValue(mt, autoDataName);
                }
            }
        }

        public string ExportPath
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    string ExportBaseDir = null;
                    try
                    {
                        ExportBaseDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        if (string.IsNullOrEmpty(ExportBaseDir))
                        {
                            ExportBaseDir = GetUserProfile();
                        }
                    }
                    catch
                    {
                        // Any failure resolving Personal falls back to the user profile plus
                        // \Documents. That fallback itself throws a ConfigException if the profile
                        // cannot be resolved.
                        ExportBaseDir = GetUserProfile();
                    }

                    StringBuilder NewpathBuild = new StringBuilder();
                    // The whole export path is upper-cased, for example
                    // C:\USERS\X\DOCUMENTS\TORDEREL\TRANSFER\<ID>, and the directory is created on
                    // every read.
                    NewpathBuild.Append(ExportBaseDir.ToUpperInvariant());
                    NewpathBuild.Append(CoCoConsts.ExportPathSubPathPart.ToUpperInvariant());
                    NewpathBuild.Append(ComponentId.ToUpperInvariant());
                    DatatypeDirPath NewDirPath = new DatatypeDirPath(NewpathBuild.ToString().ToUpperInvariant());
                    NewDirPath.EnsureExists();
                    ConfigLog.SetMethodReturnValue(mt, NewDirPath.Value);
                    return NewDirPath.Value;
                }
            }
        }

        private string GetUserProfile()
        {
            // Exceptions leak if the environment is not installed right,
            // therefore we catch those exceptions and return a Cdb-Exception instead.
            try
            {
                string UserProfilePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                if (!string.IsNullOrEmpty(UserProfilePath))
                {
                    UserProfilePath += "\\Documents";
                    return UserProfilePath;
                }
                else
                {
                    CdbErrorGeneralError cdbError = new CdbErrorGeneralError(this, "UserProfiles konnte nicht aufgelöst werden.");
                    throw new ConfigException(cdbError);
                }
            }
            catch
            {
                CdbErrorGeneralError cdbError = new CdbErrorGeneralError(this, "Allgemeine Exception beim Auflösen von UserProfiles.");
                throw new ConfigException(cdbError);
            }
        }

        private string GetLogPathRedirected()
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                string ret;
                // from here is the "explicit" HKLM-Redirection part --
                if (UseRedirectionForThisComponent())    // This is a custom 'Configuration-Item'
                {
                    var settings = InternalSettingsTyped.GetTypedInternalSettings();
                    string redirectedLogPathPrefix = settings.LoggingRedirectionTarget;
                    string redirectedLogPath = BuildRedirectionLogPath(redirectedLogPathPrefix);
                    redirectedLogPath = IndividualSolutionForKdbComponents(redirectedLogPath);
                    // The redirected log path ignores the server redirection and the stored
                    // LogDir. It is the settings prefix plus the Torderel\Log tail of the stored
                    // path, or Torderel\Log\<ComponentId> when no such tail exists.
                    ret = redirectedLogPath;    // Note! Here could also be created!

                }
                else
                {
                    ret = GetLogPath();
                    // Only a drive-letter path whose root does not exist is moved onto the config
                    // drive. UNC and relative paths are returned unchanged, because IsMapped needs
                    // ':' as the second character.
                    if (!IsLogPathLWReachable(ret) && IsMapped(ret))
                    {
                        ReplaceLWLogPathWithLWConfigPath(ref ret);
                    }
                }

                ConfigLog.SetMethodReturnValue(mt, ret);

                // The directory is created on every LogPath read, whichever branch produced the
                // path.
                CreateLogPathRedirected(ret);
                return ret;
            }
        }

        private string IndividualSolutionForKdbComponents(string redirectedLogPath)
        {
            // This function is a hack that causes "*.PRO" und "*.COM" instead of the component id 
            // if it is a "CPComponent". Parameter is the redirected Log Path. 

            string retLogPath = redirectedLogPath;

            bool bComIsEqual = (0 == string.Compare(ComponentId, "B0000005", StringComparison.OrdinalIgnoreCase));
            bool bProIsEqual = (0 == string.Compare(ComponentId, "B0001502", StringComparison.OrdinalIgnoreCase));

            if (bComIsEqual || bProIsEqual)
            {
                // Needs a path of at least 8 characters, since Substring with a negative start
                // throws. The rename runs only when the path ends in this component's own id.
                string strRetLogPathLast8Char = retLogPath.Substring(retLogPath.Length - 8);

                bool bComIsEqualLastChars = (0 == string.Compare(strRetLogPathLast8Char, "B0000005", StringComparison.OrdinalIgnoreCase));
                bool bProIsEqualLastChars = (0 == string.Compare(strRetLogPathLast8Char, "B0001502", StringComparison.OrdinalIgnoreCase));
                if (bComIsEqualLastChars)
                {
                    // The path is upper-cased before Replace because Replace is case-sensitive and
                    // the id may be stored in any case. As a side effect, the whole returned path
                    // becomes upper case.
                    retLogPath = retLogPath.ToUpperInvariant();
                    retLogPath = retLogPath.Replace("B0000005", "KDB.COM");
                }

                if (bProIsEqualLastChars)
                {
                    retLogPath = retLogPath.ToUpperInvariant();
                    retLogPath = retLogPath.Replace("B0001502", "KDB.PRO");
                }
            }
            return retLogPath;
        }

        private void ReplaceLWLogPathWithLWConfigPath(ref string retLogPath)
        {
            try
            {
                // if Component Path is set to Z, and Logging is redirected to NW-Lw.

                string configDir = ConfigPath;

                // Don't write log file, because the Path doesn't exist at all, probably log disk w has no meanings in server-service context
                if (IsMapped(configDir))
                {
                    StringBuilder StrBuild = new StringBuilder(retLogPath);
                    // Swaps only the drive letter: for a log path X:\Torderel\Log\Comp and a
                    // config path Z:\Konfig, the result is Z:\Torderel\Log\Comp. The rest of the
                    // log path is kept as it is.
                    StrBuild[0] = configDir[0];   // Get first character of mapped Configuration-Dir (Z: ==> Z:)
                    retLogPath = StrBuild.ToString();
                }
            }
            catch (ConfigException )
            {
                // Exceptions from Component Path must not be shown --> retLogPath has to be enough
            }
        }

        private static bool IsMapped(string retLogPath)
        {
            if (!string.IsNullOrEmpty(retLogPath) )
            {
                if (retLogPath.Length > 1)
                {
                    if (retLogPath[1] == ':')
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static bool IsLogPathLWReachable(string logPath)
        {
            DatatypeDirPath LogPath = new DatatypeDirPath(logPath);
            return LogPath.TypeOfDrive != DatatypeDirPath.Drive_Type.Drive_NoRootDir;   
        }

        private bool UseRedirectionForThisComponent()
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                bool redirectionActive = GetLoggingRedirectionActiveFromSettings();
                bool redirectionEnabled = IsRedirectionEnabledForThisComponent();
                bool useRedirect = redirectionActive && redirectionEnabled;
                ConfigLog.SetMethodReturnValue(mt, useRedirect);

                return useRedirect;
            }
        }

        bool IsRedirectionEnabledForThisComponent()
        {
            // The key path is built by hand from the local root and upper-cased, so the opt-out
            // flag is always read locally, even for server-bound instances.
            StringBuilder StrBuild = new StringBuilder(CoCoConsts.ComponentsKeyName.ToUpperInvariant() + "\\");    // prefix here completely
            StrBuild.Append(ComponentId.ToUpperInvariant());
            StrBuild.Append("\\" + CoCoConsts.VersionsKeyName.ToUpperInvariant() + "\\");
            StrBuild.Append(MainVersion.ToUpperInvariant());
            StrBuild.Append("\\" + CoCoConsts.AddInfosConfigDbKeyName.ToUpperInvariant());
    
            // Suche Redir-Entry. Muss immer in der Lokalen Registry gesucht werden.
            IConfigRoot root = new ConfigDBIntern().GetRootLocal();
            IConfigKey compComSettKey = root.GetKey(StrBuild.ToString().ToUpperInvariant());

            if (compComSettKey.ExistsEntry(CoCoConsts.NoUserLogRedirEntryName.ToUpperInvariant()))
            {
                string strCompRedirSkipFlag = compComSettKey.GetEntry(CoCoConsts.NoUserLogRedirEntryName.ToUpperInvariant()).Value.ToString();
                // Only the value "1" turns redirection off. Any other value, or no entry at all,
                // keeps it on.
                if (0 == string.Compare(strCompRedirSkipFlag, "1", StringComparison.OrdinalIgnoreCase))
                {
                    return false;   // Skip Redirection for this Component
                }
            }
            return true;  // Do component logging redirection by default. ( only not for this component.)
        }

   
   
        public bool GetLogPathTryGet(out string outValue)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                outValue = null;

                // Returns true only for an entry that exists and is not empty. A missing or empty
                // entry yields false and a null value, without throwing.
                if (autoLogPath.CdbTryLoadIfNotCached() && !string.IsNullOrEmpty(autoLogPath.ValueUnvalidated))
                {
                    outValue = autoLogPath.ValueValidated;
                    ConfigLog.SetMethodReturnValue(mt, outValue);
                    ConfigLog.SetMethodReturnValue(mt, true);
                    return true;    // Check that Exists and Not Empty
                }

                ConfigLog.SetMethodReturnValue(mt, false);
                return false;
            }
        }

        private string GetLogPath()
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
            IConfigComponent redirectionConfigComponent = m_serverRedirection.GetServerRedirection(this);
            if (redirectionConfigComponent != null)
            {
                return redirectionConfigComponent.LogPath;
            }

            PrefetchMembers();

            autoLogPath.CdbLoadIfNotCached(); // version-ref from member !!!
            ConfigLog.SetMethodReturnValue(mt, autoLogPath);
            return autoLogPath.ValueValidated;
            }
        }

        private void CreateLogPathRedirected(string redirectedLogPath)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
            DatatypeDirPath logDirLoc = new DatatypeDirPath(redirectedLogPath);
            logDirLoc.EnsureExists();
            }
        }


        private bool GetLoggingRedirectionActiveFromSettings()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                var settings = InternalSettingsTyped.GetTypedInternalSettings();
                return settings.LoggingRedirectionActive;
            }
        }


        private string BuildRedirectionLogPath(string redirectedLogPathPrefix)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
            DatatypeTokenList logPathPostFix = GetLogPathPostFix();
            DatatypeTokenList redirectedLogPath = new DatatypeTokenList('\\');
            redirectedLogPath.AppendToken(redirectedLogPathPrefix);
            redirectedLogPath.AppendToken(logPathPostFix);

            return redirectedLogPath.ValueFilePath;
            }
        }

        public string LogPathInstalled
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    autoLogPathInstalled.CdbLoadIfNotCached();
                    ConfigLog.SetMethodReturnValue(mt, autoLogPathInstalled);
                    return autoLogPathInstalled.ValueValidated;
                }
            }
        }

        public string LogPath
        {
            // An Alternative to enable changing logging behaviour at process runtime would be to
            // use different instances with mirrored values and
            // delegate all to the mirrored instance only by redirecting the functionality.
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    // This loads the stored LogDir before redirection is decided.
                    // GetLogPathRedirected then reads either the settings target or the same
                    // stored value.
                    autoLogPath.CdbLoadIfNotCached();

                    string ret = GetLogPathRedirected();
                    ret = WellKnownTorderelFolder.NormalizeTorderelWellknownFolder(ret);
                    ConfigLog.SetMethodReturnValue(mt, ret);
                    return ret;

                }
            }   
            set
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {value})) // version-ref from set value !!!
                {
                    IConfigComponent redirectionConfigComponent = m_serverRedirection.GetServerRedirection(this);
                    if (redirectionConfigComponent != null)
                    {
                        redirectionConfigComponent.LogPath = value;
                    }
                    else
                    {
                        // The value is assigned before the transaction, so a validation failure
                        // throws before anything is written.
                        autoLogPath.ValueValidated = value;

                        using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
                        {
                            autoLogPath.CdbSave();

                            IConfigKey ConfigKey = autoLogPath.CdbGetCompleteConfigKey(false);

                            ConfigKey.GetEntry(CoCoConsts.LogDirDescription_EntryName).Value = CoCoConsts.LogDirDescription_DefaultValue;

                            // Setting a new log directory resets the file name, style and
                            // subdirectory entries to empty strings in the same transaction.
                            ConfigKey.GetEntry(CoCoConsts.LogDirLogFileName_EntryName).Value = "";     // leer.
                            ConfigKey.GetEntry(CoCoConsts.LogDirLogFileStyle_EntryName).Value = "";    // leer.
                            ConfigKey.GetEntry(CoCoConsts.LogDirLogSubDir_EntryName).Value = "";       // leer.

                            ta.Complete();
                        }

                        // The cache is cleared outside the transaction, after completion.
                        autoLogPath.Clear();
                    }
                    ConfigLog.SetMethodReturnValue(mt, autoLogPath.ValueUnvalidated);
                }
            }
        }

        public string LogPathLocal
        {
            // An Alternative to enable changing logging behaviour at process runtime would be to
            // use different instances with mirrored values and
            // delegate all to the mirrored instance only by redirecting the functionality.
            //  --> in this case we don't do it to get the right value in Server side !!!!
            get
            {
                // Reading LogPathLocal returns the fully redirected LogPath. Only the setter
                // bypasses the server redirection.
                return LogPath;
            }
            set
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {value})) // version-ref from set value !!!
                {
                    autoLogPath.ValueValidated = value;

                    using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
                    {
                        autoLogPath.CdbSave();

                        IConfigKey ConfigKey = autoLogPath.CdbGetCompleteConfigKey(false);

                        ConfigKey.GetEntry(CoCoConsts.LogDirDescription_EntryName).Value = CoCoConsts.LogDirDescription_DefaultValue;

                        ConfigKey.GetEntry(CoCoConsts.LogDirLogFileName_EntryName).Value = "";     // leer.
                        ConfigKey.GetEntry(CoCoConsts.LogDirLogFileStyle_EntryName).Value = "";    // leer.
                        ConfigKey.GetEntry(CoCoConsts.LogDirLogSubDir_EntryName).Value = "";       // leer.

                        ta.Complete();
                    }

                    autoLogPath.Clear();
                    ConfigLog.SetMethodReturnValue(mt, autoLogPath.ValueUnvalidated);
                }
            }
        }


        public string LogPathCentral
        {
            get
            {
                CdbErrorMethodNotSupported cdbError = new CdbErrorMethodNotSupported(this, "LogPathCentral");
                throw new ConfigException(cdbError);
            }
        }

        public string LogPathCentralWorkstation
        {
            get
            {
                CdbErrorMethodNotSupported cdbError = new CdbErrorMethodNotSupported(this, "LogPathCentralWorkstation");
                throw new ConfigException(cdbError);
            }
        }

        public string LogPathCentralUser
        {
            get
            {
                CdbErrorMethodNotSupported cdbError = new CdbErrorMethodNotSupported(this, "LogPathCentralUser");
                throw new ConfigException(cdbError);
            }
        }

        public string LogPathCentralWorkstationUser
        {
            get
            {
                CdbErrorMethodNotSupported cdbError = new CdbErrorMethodNotSupported(this, "LogPathCentralWorkstationUser");
                throw new ConfigException(cdbError);
            }
        }


        public IConfigProduct  Product
        {

            get
            {
                CheckValidComponent();

                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    autoInsallProductContext.CdbLoadIfNotCached();

                    ConfigLog.TraceParam(mt, "OwnComponentID", this.m_DtProductId);
                    ConfigLog.TraceParam(mt, "InstallContextProductID", autoInsallProductContext);

                    DatatypeComponentId installContextProductId = autoInsallProductContext.GetComponentId();
                    IConfigProduct returnProduct;

                    bool retValue = installContextProductId.Equals(this.m_DtProductId);

                    if (retValue == true)
                    {
                        ConfigLog.TraceMessage(mt, "ContextProductID == ownComponentID: we are delivered as product!");
                        returnProduct = this;
                    }
                    else
                    {
                        // When the install context names another product, a package for that id is
                        // attached. When it names this component, the component itself is the
                        // product.
                        returnProduct = ConfigPackage.AttachToExistingPackage(this.Context, installContextProductId.Value);
                    }

                    ConfigLog.SetMethodReturnValue(mt, returnProduct);
                    
                    return returnProduct;
                    
                }
            }
        }

        public string ProgPath
        {
            get
            {
                CheckValidComponent();

                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    DatatypeProgPathAutoLoad buf = autoProgPath;
                    if (!buf.Cached)
                    {
                        ProgPathLoadFromKonfigDb(false, ref buf, false);
                    }
                    string ret = buf.ValueValidated;

                    ret = WellKnownTorderelFolder.NormalizeTorderelWellknownFolder(ret);
                    ConfigLog.SetMethodReturnValue(mt, ret);
                    return ret;
                }
            }
            set
            {
                CdbErrorMethodNotSupported cdbError = new CdbErrorMethodNotSupported(this, "ProgPath");
                throw new ConfigException(cdbError);
            }
        }

        public string ProgPathLocal
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    // Always loaded forced-local, not from the shared cache that ProgPath fills.
                    DatatypeProgPathAutoLoad buf = new DatatypeProgPathAutoLoad();
                    ProgPathLoadFromKonfigDb(true, ref buf, false);

                    string ret = buf.ValueValidated;
                    ret = WellKnownTorderelFolder.NormalizeTorderelWellknownFolder(ret);
                    ConfigLog.SetMethodReturnValue(mt, ret);
                    return ret;
                }
            }
            set
            {
                CdbErrorMethodNotSupported cdbError = new CdbErrorMethodNotSupported(this, "ProgPathLocal");
                throw new ConfigException(cdbError);
            }
        }

        public string FixedProgDir
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    autoFixedProgDir.CdbLoadIfNotCached();
                    ConfigLog.SetMethodReturnValue(mt, autoFixedProgDir);
                    return autoFixedProgDir.ValueValidated;
                }
            }
            set
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {value}))
                {
                    using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
                    {
                        autoFixedProgDir.ValueValidated = value;
                        autoFixedProgDir.CdbSave();

                        autoFixedProgDir.Clear();
                        ta.Complete();
                    }
                    // The traced return value re-reads through the getter, which reloads from the
                    // store after the Clear above.
                    ConfigLog.SetMethodReturnValue(mt, this.FixedProgDir);
                }
            }
        }

        public string ProgDir
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    autoProgDir.CdbLoadIfNotCached();
                    ConfigLog.SetMethodReturnValue(mt, autoProgDir);
                    return autoProgDir.ValueValidated;
                }
            }
            set
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {value}))
                {
                    using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
                    {
                        autoProgDir.ValueValidated = value;
                        autoProgDir.CdbSave();

                        autoProgDir.Clear();
                        ta.Complete();
                    }
                    ConfigLog.SetMethodReturnValue(mt, this.ProgDir);
                }
            }
        }

        public string ProgDirExtension
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    PrefetchMembers();
                    autoProgDirExtension.CdbLoadIfNotCached();
                    ConfigLog.SetMethodReturnValue(mt, autoProgDirExtension);

                    return autoProgDirExtension.ValueValidated;
                }
            }
            set
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {value}))
                {
                    using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
                    {
                        autoProgDirExtension.ValueValidated = value;
                        autoProgDirExtension.CdbSave();

                        autoProgDirExtension.Clear();
                        ta.Complete();
                    }

                    ConfigLog.SetMethodReturnValue(mt, autoProgDirExtension);

                }
            }
        }


        public bool LanguageCoreComponentIdTryGet(out string outValue)
        {
            CheckValidComponent();

            using (ConfigLog.StartMethodTracing(this))
            {
                outValue = null;

                if (autoLanguageCoreComponent.CdbTryLoadIfNotCached() && !string.IsNullOrEmpty(autoLanguageCoreComponent.ValueUnvalidated))
                {
                    outValue = autoLanguageCoreComponent.ValueValidated;
                    return true;    // Check that Exists and Not Empty
                }

                return false;
            }
        }

        public string LanguageCoreComponentId
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    // A missing entry is not an error here. The getter returns null when nothing
                    // could be loaded.
                    autoLanguageCoreComponent.CdbLoadIfNotCached(true);
                    if (!autoLanguageCoreComponent.Cached)
                    {
                        return null;
                    }
                    ConfigLog.SetMethodReturnValue(mt, autoLanguageCoreComponent);
                    return autoLanguageCoreComponent.ValueValidated;
                }
            }
            set
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {value}))
                {
                    // Null deletes the stored entry. Any other value, including an empty string,
                    // is validated and saved.
                    if (value == null)
                    {
                        if (autoLanguageCoreComponent.CdbExist())
                        {
                            autoLanguageCoreComponent.CdbDelete();
                        }
                        autoLanguageCoreComponent.Clear();
                    }
                    else
                    {
                        autoLanguageCoreComponent.ValueValidated = value;
                        autoLanguageCoreComponent.CdbSave();
                    }
                    ConfigLog.SetMethodReturnValue(mt, autoLanguageCoreComponent);

                }
            }
        }


        public bool LanguageResourceVersionTryGet(out string outValue)
        {
            CheckValidComponent();

            using (ConfigLog.StartMethodTracing(this))
            {
                outValue = null;
                if ( autoLanguageResourceVersion.CdbTryLoadIfNotCached() && ! string.IsNullOrEmpty(autoLanguageResourceVersion.ValueUnvalidated))
                {
                        outValue = autoLanguageResourceVersion.ValueValidated;
                        return true;    // Check that Exists and Not Empty
                 }

                return false;
            }
        }


        public string LanguageResourceVersion
        {
            get
            {
                CheckValidComponent();
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
                {
                    autoLanguageResourceVersion.CdbLoadIfNotCached(true);
                    if (!autoLanguageResourceVersion.Cached)
                    {
                        return null;
                    }
                    // The entry exists but is empty. This is reported as an error, unlike a
                    // missing entry, which returns null.
                    if (string.IsNullOrEmpty(autoLanguageResourceVersion.ValueValidated))
                    {
                        CdbErrorResourceVersionEmpty cdbError = new CdbErrorResourceVersionEmpty(this, this.ComponentId, this.MainVersion);
                        throw new ConfigException(cdbError);
                    }
                    ConfigLog.SetMethodReturnValue(mt, autoLanguageResourceVersion);

                    return autoLanguageResourceVersion.ValueValidated;
                }
            }
            // Unlike the getter, this setter does not call CheckValidComponent.
            set
            {
                using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {value}))
                {
                    if (value == null)
                    {
                        if (autoLanguageResourceVersion.CdbExist())
                        {
                            autoLanguageResourceVersion.CdbDelete();
                        }
                        autoLanguageResourceVersion.Clear();
                    }
                    else
                    {
                        // Null clears the entry, while an empty string is rejected, so there are
                        // two different "no value" cases.
                        if (string.IsNullOrEmpty(value))
                        {
                            CdbErrorResourceVersionEmpty cdbError = new CdbErrorResourceVersionEmpty(this, this.ComponentId, this.MainVersion);
                            throw new ConfigException(cdbError);

                        }
                        autoLanguageResourceVersion.ValueValidated = value;
                        autoLanguageResourceVersion.CdbSave();

                    }
                    ConfigLog.SetMethodReturnValue(mt, autoLanguageResourceVersion);
                }
            }
        }

        public IConfigDataCategory AddDataCategory(string dataCategoryName, string description)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {dataCategoryName, description}))
            {
                IConfigDataCategory ret = new ConfigDataCategory(this, dataCategoryName, description);
                ConfigLog.SetMethodReturnValue(mt, ret);
                return ret;

            }
        }

        public IConfigKey GetAppSectionCurrentUser(ConfigKeySection section)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {section}))
            {

                if (section == ConfigKeySection.notValid)   // Der Aufruf ist Falsch.
                {
                    CdbErrorWrongEnumConfigKeySection cdbError = new CdbErrorWrongEnumConfigKeySection(this, section.ToString());
                    throw new ConfigException(cdbError);
                }

                CheckValidComponent();
                // The user-section key is built without a server name, so it always refers to the
                // current user on this machine.
                IConfigKey compKey = new ConfigKey(this,null,ConfigKeyLocation.UserMachine,section);
                ConfigLog.SetMethodReturnValue(mt, compKey);
                return compKey;
            }
        }


        public IConfigKey GetAppSectionInstDataMachine(string  dataCategoryName, ConfigKeySection section)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {dataCategoryName, section}))
            {
                if (section == ConfigKeySection.notValid)   // Der Aufruf ist Falsch.
                {
                        CdbErrorWrongEnumConfigKeySection cdbError = new CdbErrorWrongEnumConfigKeySection(this, section.ToString());
                        throw new ConfigException(cdbError);
                }

                CheckValidComponent();

                // Install-data keys require a base installation, which is checked before the data
                // category is resolved.
                CheckBaseInstallation();

                ConfigDataCategory dataCategory = GetDataCategoryAsConfigDataCategory(dataCategoryName);
                DatatypeMachineName instDataServer;
                DatatypeDirPathInternalIndex dirPathInternal;
                dataCategory.GetInstallDataServer(out instDataServer, out dirPathInternal);

                IConfigKey compKey;

                if (IsInstDataServerLocal(instDataServer))
                {
                    compKey = new ConfigKey(this,instDataServer.Value,ConfigKeyLocation.Machine,section);
                }
                else
                {
                    compKey = new ConfigKey(this,instDataServer.Value,ConfigKeyLocation.MachineOnServer,section);
                }

                ConfigLog.SetMethodReturnValue(mt, compKey);
                return compKey;
            }
        }

        private static bool IsInstDataServerLocal(DatatypeMachineName instDataServer)
        {
            // A null or empty server name means the install data lives on this machine.
            return (instDataServer == null || instDataServer.Value.Length == 0);
        }

        public IConfigDataCategory[] GetDataCategories()
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                // Update observer, because in case GetComponentOrPackageVersionBaseKey may already contain outdated context
                using (new ConfigTaScopeRead(this))
                {
                    IConfigKey componentBaseKey = GetComponentOrPackageBaseKey(false, false);
                    IConfigKey availableDirsKey = componentBaseKey.GetKey("AvailableDataDirectories");
                    IConfigKey [] availableDirsSubKeys = availableDirsKey.GetKeys();
                    int numberOfSubkeys = availableDirsSubKeys.Length;

                    ConfigLog.TraceParam(mt, "DataCatKeyCount", numberOfSubkeys);

                    IConfigDataCategory[] dataCats = new IConfigDataCategory[numberOfSubkeys];
                    // The count is reused as the write index while filling the array.
                    numberOfSubkeys = 0;
                    foreach (IConfigKey availableDirsSubKey in availableDirsSubKeys)
                    {
                        ConfigLog.TraceParam(mt, "Generating DataCat", availableDirsSubKey.Name);
                        dataCats[numberOfSubkeys] = GetDataCategory(availableDirsSubKey.Name);
                        ++numberOfSubkeys;
                    }
                    ConfigLog.SetMethodReturnValue(mt, dataCats);
                    return dataCats;
                }
            }
        }

        public IConfigDataCategory GetDataCategory(string dataCategoryName)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {dataCategoryName}))
            {
                ConfigDataCategory categoryInstance = new ConfigDataCategory(this, dataCategoryName);
                ConfigLog.SetMethodReturnValue(mt, categoryInstance);
                return categoryInstance;
            }
        }

        public ConfigDataCategory GetDataCategoryAsConfigDataCategory(string dataCategoryName)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {dataCategoryName}))
            {
                ConfigDataCategory categoryInstance = new ConfigDataCategory(this, dataCategoryName);
                ConfigLog.SetMethodReturnValue(mt, categoryInstance);
                return categoryInstance;
            }
        }

        public string GetStartInfo(string name)
        {
            CheckValidComponent();
            using (ConfigLog.StartMethodTracing(this, new object[] {name}))
            {
                if (this.InstallType == ConfigInstallType.remote)
                {
                    CdbErrorServerInstallTypeNotSupported cdbError = new CdbErrorServerInstallTypeNotSupported(this, "GetStartInfo");
                    throw new ConfigException(cdbError);
                }

                // Note: ThrowExceptionIfNoMainVersion();  is done inside "GetComponentOrPackageVersionBaseKey"

                string key;
                string ret;
                // Read value from ConfigDB
                using (new ConfigTaScopeRead(this))
                {
                    IConfigKey componentBaseKey = GetComponentOrPackageVersionBaseKey(false, false, false);
                    IConfigKey startInfo = componentBaseKey.GetKey(CoCoConsts.StartInfo_SubKeyPath);
                    key = startInfo.GetEntry(name).Value.ToString();
                    ret = key;
                }



                // The token is found case-insensitively, but String.Replace is case-sensitive. A
                // token stored in another case is detected and yet left unreplaced.
                if (key.IndexOf(CoCoConsts.StartInfoToken_ProtectedDirectories, StringComparison.OrdinalIgnoreCase) > -1)
                {
                    // Substitution uses the server-aware ProgPath for the general token and this
                    // instance's ProgPathLocal for the local one.
                    ret = ret.Replace(CoCoConsts.StartInfoToken_ProtectedDirectories, this.ProgPath);
                }

                if (key.IndexOf(CoCoConsts.StartInfoToken_LocalProtectedDirectories, StringComparison.OrdinalIgnoreCase) > -1)
                {
                    ret = ret.Replace(CoCoConsts.StartInfoToken_LocalProtectedDirectories, ProgPathLocal);
                }

                return ret;
            }
        }

        public void RemoveDataCategory(string dataCategoryName)
        {
            CheckValidComponent();
            using (ConfigLog.StartMethodTracing(this, new object[] {dataCategoryName}))
            {
            if (string.IsNullOrEmpty(dataCategoryName))
            {
                CdbErrorNoDataCategory cdbError = new CdbErrorNoDataCategory(this, this.ComponentId);
                throw new ConfigException(cdbError);
            }

            using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this)) // Wir wollen, wenn Verzeichnisse noch existieren, nichts löschen, und auch nichts anlegen 
            {
                // Removal is refused while any available directory is still configured, so data
                // directories are never removed by this call.
                ConfigDataCategory pDaCa = this.GetDataCategory(dataCategoryName) as ConfigDataCategory;
                if (pDaCa.IsAvailable())
                {
                    IConfigAvailableDirectory[] adirs = pDaCa.GetAvailableDirectories();
                    if (adirs.Length > 0)
                    {
                        CdbErrorDataDirectoriesConfigured cdbError = new CdbErrorDataDirectoriesConfigured(this, this.ComponentId, dataCategoryName);
                        throw new ConfigException(cdbError);
                    }
                    IConfigKey keyAva = pDaCa.GetBaseKey(ConfigDataCategory.CoDaCaKeyBaseSelector.dataCategoryBase);
                    (keyAva as ConfigKey).RemoveKeyRecursiveUp(true);
                }
                else
                {
                    CdbErrorNoSuchDataCategory cdbError = new CdbErrorNoSuchDataCategory(this, this.ComponentId, dataCategoryName);
                    throw new ConfigException(cdbError);
                }

                // eventually existing resource version is also removed
                IConfigKey keyInd = pDaCa.GetBaseKey(ConfigDataCategory.CoDaCaKeyBaseSelector.installDataBase);
                // The install-data key is removed only if it exists. With no install-data key,
                // only the category base is removed.
                if (keyInd.ExistsKey(string.Empty))
                {
                    (keyInd as ConfigKey).RemoveKeyRecursiveUp(true);
                }

                ta.Complete();
            }
            }
        }

        public void SetStartInfo(string name, string newValue)
        {
            CheckValidComponent();
            using (ConfigLog.StartMethodTracing(this, new object[] {name, newValue}))
            {
                CheckBaseInstallation();
                if (this.InstallType == ConfigInstallType.remote)
                {
                    CdbErrorServerInstallTypeNotSupported cdbError = new CdbErrorServerInstallTypeNotSupported(this, "SetStartInfo");
                    throw new ConfigException(cdbError);
                }

                // Note: ThrowExceptionIfNoMainVersion();  is done inside "GetComponentOrPackageVersionBaseKey"

                string key = newValue;
                // The local-path token is substituted first. If ProgPath were replaced first, a
                // ProgPathLocal that contains it would no longer match.
                if (this.InstallType == ConfigInstallType.local)
                {
                    // Paths are turned back into tokens only when the program path is already
                    // cached. Otherwise the value is stored exactly as passed.
                    if (this.autoProgPath.Cached)
                    {
                        key = key.Replace(this.ProgPathLocal, CoCoConsts.StartInfoToken_LocalProtectedDirectories);
                    }
                }
                if ( this.autoProgPath.Cached)
                {               
                    key = key.Replace(this.ProgPath, CoCoConsts.StartInfoToken_ProtectedDirectories);
                }

                using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
                {
                IConfigKey componentBaseKey = GetComponentOrPackageVersionBaseKey(false, false, false);
                IConfigKey startInfo = componentBaseKey.GetKey(CoCoConsts.StartInfo_SubKeyPath);
                startInfo.GetEntry(name).Value = key;
                ta.Complete();
            }
            }
        }


        public IConfigPlugIn[] GetPlugIns()
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                using (ConfigTaScopeRead ta = new ConfigTaScopeRead(this)) // We wan't to do this over transaction semantics
                {
                    IConfigComponent compInstance = this;

                    // A server-bound instance reads its plug-ins through the server DB's context
                    // component. This requires Context to be a ConfigServerDB.
                    if (this.MachineName.Length > 0)
                    {
                        compInstance = ((ConfigServerDB)this.Context).Context.GetComponent(this.ComponentId);
                    }
                  
                    List<IConfigPlugIn> configPlungInList = new List<IConfigPlugIn>();
                    IConfigKey[] microKernelVersionsKeys = compInstance.GetAppSectionMachine(ConfigKeySection.softwareSlash).GetKey("ConfigDB\\PlugIns").GetKeys();

                    foreach (IConfigKey microKernelVersionsKey in microKernelVersionsKeys)
                    {
                        IConfigKey[] plugInsKeys = microKernelVersionsKey.GetKeys();
                        foreach (IConfigKey plugInsKey in plugInsKeys)
                        {
                            // The outer key name is passed as the first argument and the inner key
                            // name as the second.
                            IConfigPlugIn plugIn = ConfigPlugIn.CreatePlugin(this, microKernelVersionsKey.Name, plugInsKey.Name);
                            configPlungInList.Add(plugIn);
                        }
                    }
                    IConfigPlugIn[] plugInArray = configPlungInList.ToArray();
                    ta.Complete();

                    ConfigLog.SetMethodReturnValue(mt, plugInArray);
                    return plugInArray;
                }
            }
        }

        public IConfigPlugIn[] GetPlugIns(string microKernelVersion)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {microKernelVersion}))
            {
            microKernelVersion = ConfigPlugIn.GetCorrectMicrokernelVersion(microKernelVersion);

            using (ConfigTaScopeRead ta = new ConfigTaScopeRead(this)) // We wan't to do this over transaction semantics
            {
                IConfigComponent compInstance = this;

                if (this.MachineName.Length > 0)
                {
                    compInstance = ((ConfigServerDB)this.Context).Context.GetComponent(this.ComponentId);
                }

                List<IConfigPlugIn> configPlungInList = new List<IConfigPlugIn>();
                IConfigKey[] mikroKernelVersionsKeys = compInstance.GetAppSectionMachine(ConfigKeySection.softwareSlash).GetKey("ConfigDB\\PlugIns").GetKeys();

                foreach (IConfigKey mikroKernelVersionsKey in mikroKernelVersionsKeys)
                {
                    IConfigKey[] plugInsKeys = mikroKernelVersionsKey.GetKeys();
                    foreach (IConfigKey plugInsKey in plugInsKeys)
                    {
                        // Only inner keys whose name equals the normalised microkernel version,
                        // ignoring case, are returned.
                        if (0 == string.Compare(microKernelVersion, plugInsKey.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            IConfigPlugIn plugIn = ConfigPlugIn.CreatePlugin(this, mikroKernelVersionsKey.Name, plugInsKey.Name);
                            configPlungInList.Add(plugIn);
                        }
                        
                    }
                }
                IConfigPlugIn[] plugInArray = configPlungInList.ToArray();
                ta.Complete();

                ConfigLog.SetMethodReturnValue(mt, plugInArray);

                return plugInArray;
            }
            }
        }

        public IConfigPlugIn GetPlugIn(string plugInName, string microKernelVersion)
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {plugInName, microKernelVersion}))
            {
                // The name and version are validated before the component check. For an invalid
                // component, a name error can be thrown first.
                ConfigPlugIn.CheckIfPlugInNameValid(plugInName, this);

                microKernelVersion = ConfigPlugIn.GetCorrectMicrokernelVersion(microKernelVersion);

                CheckValidComponent();

                IConfigPlugIn ret = ConfigPlugIn.CreatePlugin(this, plugInName, microKernelVersion);
                ConfigLog.SetMethodReturnValue(mt, ret);

                return ret;
            }
        }


        public IConfigPlugIn AddPlugIn(string plugInName, string microKernelVersion)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {plugInName}))
            {
                ConfigPlugIn.CheckIfPlugInNameValid(plugInName, this);

                if (string.IsNullOrEmpty(microKernelVersion))
                {
                    CdbErrorInvalidMikrokernelVersion cdbError = new CdbErrorInvalidMikrokernelVersion(this);
                    throw new ConfigException(cdbError);
                }

                ThrowExceptionIfNoMainVersion();

                var dbAccess = new ConfigDBAccess();
                // The plug-in must be present in the DB view before it is created. A missing one
                // makes this check fail before any write.
                dbAccess.CheckIfPlugInIsInView(this.ComponentId, plugInName, microKernelVersion);

                ConfigPlugIn ret = ConfigPlugIn.CreatePlugin(this, plugInName, microKernelVersion);
                ret.Create();
                ConfigLog.SetMethodReturnValue(mt, ret);
                return ret;
            }
        }

        public void RemovePlugIn(string plugInName, string microKernelVersion)
        {
            using (ConfigLog.StartMethodTracing(this, new object[] {plugInName, microKernelVersion}))
            {
                ConfigPlugIn.CheckIfPlugInNameValid(plugInName, this);

                if (string.IsNullOrEmpty(microKernelVersion))
                {
                    CdbErrorInvalidMikrokernelVersion cdbError = new CdbErrorInvalidMikrokernelVersion(this);
                    throw new ConfigException(cdbError);
                }

                CheckValidComponent();
                CheckBaseInstallation();
                ConfigPlugIn ret = ConfigPlugIn.CreatePlugin(this, plugInName, microKernelVersion);
                ret.Remove();
            }
        }

        public void RemoveAllPlugIns()
        {
            CheckValidComponent();
            using (ConfigLog.StartMethodTracing(this))
            {
            CheckBaseInstallation();

            IConfigPlugIn[] plugIns = GetPlugIns();
            
            foreach (var thisPlugIn in plugIns)
            {
                // Each plug-in is removed one by one, outside any shared transaction, so a failure
                // partway leaves the earlier ones removed.
                RemovePlugIn(thisPlugIn.Name, thisPlugIn.MicroKernelVersion);
            }
        }
        }

        public IConfigComponentLanguagePool GetLanguagePool()
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                CheckBaseInstallation();
                IConfigComponentLanguagePool langPool = new ConfigComponentLanguagePool(this);
                ConfigLog.SetMethodReturnValue(mt, langPool);
                return langPool;
            }
        }

        public bool IsLanguageCacheRelevantComponent()
        {
            string dummy;
            // Both the core-component and resource-version entries must exist and be non-empty.
            if (this.LanguageCoreComponentIdTryGet(out dummy) && this.LanguageResourceVersionTryGet(out dummy))
            {
                return true;
            }

            return false;
        }


        public Int32[] GetLanguageIds()
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                autoLanguageLanguageIDs.CdbLoadIfNotCached(true);
                if (!autoLanguageLanguageIDs.Cached)
                {
                    // A missing language list is returned as an empty array, not as an error.
                    return new int[0];  // An empty array (LanguageIDs not initialized, empty set of LCIDs seems to be a valid result)
                }
                int[] result =  GetLanguageIDsAutoLoadAsInts();
                ConfigLog.SetMethodReturnValue(mt, result);
                return result;
            }
        }

        private Int32[] GetLanguageIDsAutoLoadAsInts()
        {
            DatatypeTokenListUnique unique = autoLanguageLanguageIDs.GetUniqueTokenList(false);
            string[] tokens = unique.GetTokenAsStringArray();

            int[] iTokens = new Int32[tokens.Length];

            int index = 0;
            foreach (string token in tokens)
            {
                DatatypeLanguageId id = new DatatypeLanguageId(token);
                iTokens[index] = id.LanguageId;
                ++index;
            }
            return iTokens;
        }
        
        public void AddLanguageId(int languageId)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                DatatypeLanguageId newLangId = new DatatypeLanguageId(languageId);
                string fiveLetter = newLangId.FiveLetterLangId;
                ConfigLog.TraceParam(mt, "Language2Add", fiveLetter);
                
                PrefetchMembers();
                autoLanguageLanguageIDs.CdbLoadIfNotCached(true);
                DatatypeTokenListUnique listOfLangCodes = autoLanguageLanguageIDs.GetUniqueTokenList(false);
                // The list is unique and case-insensitive, so adding a language that is already
                // present does not duplicate it.
                listOfLangCodes.AppendToken(fiveLetter);
                autoLanguageLanguageIDs.ValueValidated = listOfLangCodes.Value; // With Validation
                autoLanguageLanguageIDs.CdbSave();
                ConfigLog.SetMethodReturnValue(mt, autoLanguageLanguageIDs);
            }
        }

        public void AddLanguageId(string threeOrFiveLetterCode)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                DatatypeLanguageId newLangId = new DatatypeLanguageId(threeOrFiveLetterCode);
                string fiveLetter = newLangId.FiveLetterLangId;
                ConfigLog.TraceParam(mt, "Language2Add", fiveLetter);

                PrefetchMembers();
                autoLanguageLanguageIDs.CdbLoadIfNotCached(true);
                DatatypeTokenListUnique listOfLangCodes = autoLanguageLanguageIDs.GetUniqueTokenList(false);
                listOfLangCodes.AppendToken(fiveLetter);
                autoLanguageLanguageIDs.ValueValidated = listOfLangCodes.Value; // With Validation
                autoLanguageLanguageIDs.CdbSave();
                ConfigLog.SetMethodReturnValue(mt, autoLanguageLanguageIDs);
            }
        }

        public void RemoveLanguageId(int languageId)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                DatatypeLanguageId oldLangId = new DatatypeLanguageId(languageId);
                string fiveLetter = oldLangId.FiveLetterLangId;
                ConfigLog.TraceParam(mt, "Language2Remove", fiveLetter);
                
                PrefetchMembers();
                autoLanguageLanguageIDs.CdbLoadIfNotCached(true);
                if (autoLanguageLanguageIDs.Cached)
                {
                    DatatypeTokenListUnique listOfLangCodes = autoLanguageLanguageIDs.GetUniqueTokenList(false);
                    // The changed token list is assigned back without validation before saving.
                    listOfLangCodes.RemoveFirstToken(fiveLetter);
                    // to prevent validation against list of valid languages
                    autoLanguageLanguageIDs.ValueUnvalidated = listOfLangCodes.Value;
                    autoLanguageLanguageIDs.CdbSave();
                }
                ConfigLog.SetMethodReturnValue(mt, autoLanguageLanguageIDs);
            }
        }



        public void RemoveAllLanguageIds()
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                autoLanguageLanguageIDs.CdbLoadIfNotCached(true);
                if (autoLanguageLanguageIDs.Cached)
                {
                    autoLanguageLanguageIDs.CdbDelete();
                }
                ConfigLog.SetMethodReturnValue(mt, autoLanguageLanguageIDs);
            }
        }


        public IConfigAvailableDirectory GetAvailableDirectory(string dncPath, string dataCategoryName)
        {
            CheckValidComponent();
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this, new object[] {dncPath, dataCategoryName}))
            {
                IConfigAvailableDirectory retDir = null;
                
                if (string.IsNullOrEmpty(dataCategoryName))
                {
                    // search for all data cats
                    IConfigDataCategory[] dataCats = GetDataCategories();
                    
                    // Categories are searched in key order, and the first available category
                    // holding the directory wins. The result is null if none matches.
                    foreach (IConfigDataCategory dataCat in dataCats )
                    {
                        if (dataCat.IsAvailable())
                        {
                            retDir = (dataCat as ConfigDataCategory).GetAvailableDirectory(dncPath);
                            if (retDir != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    retDir = (GetDataCategoryAsConfigDataCategory(dataCategoryName).GetAvailableDirectory(dncPath));
                }
                ConfigLog.SetMethodReturnValue(mt, retDir);
                return retDir;
            }
        }


        #endregion

        #region " Implementation Interface IConfigDBBaseClassOwner "

       #region " Base class overrides "

        protected override void OnClearNonAutoLoadMembers()
        {
            CheckValidComponent();
            using (ConfigLog.StartMethodTracing(this))
            {
                // Clearing also drops the cached server redirection and program path, so they are
                // resolved again on next use.
                configPathCurrentUserBuffer = null;   // von uns berechnet?
                m_serverRedirection.ClearCache();
                autoProgPath.Clear();
            }
        }

        protected override void OnPrefetchNonAutoLoadMembers()
        {
            CheckValidComponent();
            using (ConfigLog.StartMethodTracing(this))
            {
                // Prefetch ignores errors, so a missing ProgDir key leaves the path uncached
                // rather than failing the prefetch.
                ProgPathLoadFromKonfigDb(false, ref autoProgPath, true);
            }
        }

        protected override void OnCreateProduct()
        {
            CheckValidComponent();
            // Creating a product is rejected only when versions already exist and the component is
            // available. The error names the server when bound to one.
            if (!this.ProductHasNoVersions() && this.IsAvailable())
            {
                if (this.MachineName.Length == 0)
                {
                    CdbErrorVersionExists cdbError = new CdbErrorVersionExists(this, this.ComponentId, this.MainVersion);
                    throw new ConfigException(cdbError);
                }
                else
                {
                    CdbErrorVersionExistsOnServer cdbError = new CdbErrorVersionExistsOnServer(this, this.MachineName, this.ComponentId, this.MainVersion);
                    throw new ConfigException(cdbError);
                }
            }
        }

        #endregion


        #endregion

        #endregion

        #region " P U B L I C   P R O P E R T I E S "

        public bool ExistDataDir
        {
            get
            {
                CheckValidComponent();
                return autoDataDir.CdbExist();
            }
        }

        public bool ExistDataName
        {
            get
            {
                CheckValidComponent();
                return autoDataName.CdbExist();
            }
        }

        #endregion

        #region " Protected/Private Accessors auf interne Methoden "

        protected override string GetComponentOrPackageSubString()
        {
            return CoCoConsts.ComponentsKeyName;
        }


        protected override IConfigKey OnAutoLoadGetBaseKey(DatatypeBaseCdbBinded autoLoadParam, Object UserDefinedParam, bool bIgnoreErrors)
        {
            CheckValidComponent();
            IConfigKey ret;
            // UserDefinedParam must be an eCoProBaseKeyRegion. Any other value throws an
            // InvalidCastException, and an unknown enum value yields a null key.
            eCoProBaseKeyRegion BaseRegEnum = (eCoProBaseKeyRegion)UserDefinedParam;

            // When connected to a server instance, a forced local access is done on the remote or local instance
            if (BaseRegEnum == eCoProBaseKeyRegion.ComponentOrPackageForceLocal && MachineName.Length > 0)
            {
                BaseRegEnum = eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal;
            }

            switch (BaseRegEnum)
            {
                case eCoProBaseKeyRegion.ComponentOrPackageForceLocal:
                ret = GetComponentOrPackageVersionBaseKey(autoLoadParam, true, false, bIgnoreErrors);
                break;
                
                case eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal:
                ret = GetComponentOrPackageVersionBaseKey(autoLoadParam, false, false, bIgnoreErrors);
                break;

                case eCoProBaseKeyRegion.ComponentAvailableDirectoryRemoteOrLocal:
                bool useRemoteInstance = true;
                if (MachineName.Length > 0)
                {
                // Do not use remote instance for accessing MachineOnServer logging directory in remote context (exception for product missing in remote instance)
                useRemoteInstance = false;
                }
                // Use a fixed component base key here instead of the version correct base key, because we want to access the data directory of the newest version

                IConfigKey componentBaseKey = GetComponentOrPackageBaseKey(useRemoteInstance, false);
                ret = componentBaseKey.GetKey("AvailableDataDirectories");
                break;

                default:
                ret = null;
                break;

            }


            return ret;
        }
        #endregion


        #region " AUTOLOAD - PROPERTIES "

        public bool ConfigPathLocalTryGet(out string outValue)
        {
            CheckValidComponent();
            using (ConfigLog.StartMethodTracing(this))
            {
                outValue = null;
                // Only the existence of the entry is checked. The getter still validates and may
                // throw for a stored value that is invalid.
                if (autoConfigPath.CdbExist())
                {
                        outValue = ConfigPathLocal;
                        return true;
                 }
                return false;
            }
        }

        private string ConfigPathCurrentUserDetermine()
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
                
                CheckBaseInstallation();

                DatatypeTokenList relativePathToken = null;
                try
                {
                    DatatypeTokenList originalLogPathTmp = new DatatypeTokenList('\\');
                    string originalLogPath;
                    bool configPathLocalFound = ConfigPathLocalTryGet(out originalLogPath);
                    if (configPathLocalFound)
                    {
                        int WellknownFolderPosition = WellKnownTorderelFolder.PositionOfWellknownFolder(originalLogPath);
                        // Keeps the drive ("C:") and the part from the well-known folder on.
                        // GetSubTokens(1) then drops the drive, so only the relative part is
                        // placed under the user's ApplicationData folder. A path shorter than two
                        // characters throws here, and the outer catch does not handle that.
                        originalLogPath = originalLogPath.Substring(0, 2) + originalLogPath.Substring(WellknownFolderPosition);
                        originalLogPathTmp.Value = originalLogPath;
                        relativePathToken = originalLogPathTmp.GetSubTokens(1);
                    }
                } catch (ConfigException)
                {
                    // exceptions from Component Path must not be shown in case of blank-install w other errors
                }

                if (relativePathToken == null)
                {
                    // ok, the next attempt is to construct the structure from scratch
                    relativePathToken = new DatatypeTokenList('\\');
                    relativePathToken.Value = CoCoConsts.UserConfigDirBuildingTemplate;
                    relativePathToken.AppendToken(ComponentId);
                }
                // The relative part always ends up under the roaming ApplicationData folder. For a
                // component without a stored config path this gives
                // %APPDATA%\Torderel\Konfig\<ComponentId>.
                relativePathToken.AppendTokenInFront(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                DatatypeDirPath logPath = new DatatypeDirPath(relativePathToken.ValueFilePath);

                ConfigLog.SetMethodReturnValue(mt, logPath);
                logPath.EnsureExists();
                return logPath.Value;

            }
        }

        private static DatatypeTokenList GetTorderelLogPathStructure(string originalLogPath)
        {
            DatatypeTokenList ret = null;

            DatatypeTokenList originalLogPathTmp = new DatatypeTokenList('\\');
            originalLogPathTmp.Value = originalLogPath.ToUpperInvariant();
            int torderelTokenPosition = originalLogPathTmp.IndexOf("TORDEREL");
            int logTokenPosition = originalLogPathTmp.IndexOf("LOG");

            // Matches only when the TORDEREL token comes directly before the LOG token. For
            // C:\Data\Torderel\Log\X the tail is TORDEREL\LOG\X, upper-cased because the input was
            // upper-cased. Paths without that pair return null.
            if (logTokenPosition != -1 && torderelTokenPosition != -1 && torderelTokenPosition + 1 == logTokenPosition)
            {
                ret = originalLogPathTmp.GetSubTokens(torderelTokenPosition);
            }
            return ret;
        }

        private DatatypeTokenList BuildOwnTorderelLogPathStructure()
        {
            DatatypeTokenList ownComponentOfDefaultTorderelLogPath = new DatatypeTokenList('\\');
            ownComponentOfDefaultTorderelLogPath.Value = CoCoConsts.LogDirCommonSubPathPart;
            ownComponentOfDefaultTorderelLogPath.AppendToken(ComponentId);
            return ownComponentOfDefaultTorderelLogPath;
        }



        private DatatypeTokenList GetLogPathPostFix()
        {
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
            DatatypeTokenList logPathPostfix = null;
            try
            {

                string orginalLogPath; 
                if(GetLogPathTryGet( out orginalLogPath) )
                {
                    logPathPostfix = GetTorderelLogPathStructure(orginalLogPath);
                }
                
                if (logPathPostfix == null)
                {
                    logPathPostfix = BuildOwnTorderelLogPathStructure();
                }
            }
            catch (Exception)
            {
                logPathPostfix = BuildOwnTorderelLogPathStructure();
            }

            ConfigLog.SetMethodReturnValue(mt, logPathPostfix);
            return logPathPostfix;
        }
    }
        
        private void ProgPathLoadFromKonfigDb(bool bForceLocalInstance, ref DatatypeProgPathAutoLoad oPathOutBuffer, bool bIgnoreErrors) 
        { 
            using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
            {
            try
            {
                // The buffer is cleared before reading, so on an ignored error it stays uncached.
                oPathOutBuffer.Clear();

                IConfigKey progDirKey = GetProgDirBaseConfigKey(bForceLocalInstance, false);


                // Transactional read 
                string progDirFixed = progDirKey.GetEntry(ConfigProduct.CoProConsts.ProgDirFixed_EntryName).Value.ToString();
                string progDirDynamic = progDirKey.GetEntry(ConfigProduct.CoProConsts.ProgDir_EntryName).Value.ToString();
                string extensionDynamic = progDirKey.GetEntry(ConfigProduct.CoProConsts.ProgDirExtension_EntryName).Value.ToString();

                // All three entries are read in one transactional read scope and combined into the
                // program path.
                string progPath = DatatypeProgPathAutoLoad.BuildProgPath(this, progDirFixed, progDirDynamic, extensionDynamic);
                oPathOutBuffer.ValueUnvalidated = progPath;
                ConfigLog.SetMethodReturnValue(mt, oPathOutBuffer);
                return;
            }
            catch (Exception)
            {
                if (!bIgnoreErrors)
                {
                    throw;
                }
            }
        }
        }

        private IConfigKey GetProgDirBaseConfigKey(bool bForceLocalInstance, bool bWriteAccess)
        {
            // Without the force flag, a server-installed component reads from the forced-local
            // instance. With the flag, remote components and server instances that lack an install
            // type fall back to the remote-or-local instance.
            if (!bForceLocalInstance)   // If not forced to local instance, 
            {
                // use the real installed instance, if suitable.
                bForceLocalInstance = (this.InstallType == ConfigInstallType.server);
            }
            else
            {
                if (this.InstallType == ConfigInstallType.remote)
                {
                    bForceLocalInstance = false;    // Remote-Component (like CPClientdb or CPCDb has no local instance)
                }
                else
                {
                    if (InstallType == ConfigInstallType.unknown && MachineName.Length > 0)   // If server instance has no installtype-entry
                    {
                        bForceLocalInstance = false;
                    }
                }
            }

            using (new ConfigTaScopeRead(this)) // We wan't to do this over transaction semantics
            {
                IConfigKey componentBaseKey = GetComponentOrPackageVersionBaseKey(bForceLocalInstance, bWriteAccess, false);
                return componentBaseKey.GetKey(ConfigProduct.CoProConsts.ProgDirSubKeyName);
            }
        }
 
        #endregion

        #region " Other Methods "

        #region IServiceCallTarget implementation
        public void OnServiceCall(IServiceCallBase sender)
        {
        }
        #endregion

        #endregion
        

        #region Service Redirection Helper
        private class ServerRedirection
        {
            private IConfigComponent m_serverRedirectionConfigComponent = null;

            // returns null if not redirected
            public IConfigComponent GetServerRedirection(IConfigComponent currentInstance)
            {
                // Only local-install components are redirected. The server component is resolved
                // from InstallLocation on first use and cached until ClearCache, so a changed
                // InstallLocation is seen only after a clear.
                if (currentInstance.InstallType == ConfigInstallType.local)
                {
                    if (m_serverRedirectionConfigComponent == null)
                    {
                        string serverName = currentInstance.InstallLocation;
                        ConfigDBAccess configDBAccess = new ConfigDBAccess();
                        ConfigDBBase serverDB = (ConfigDBBase)configDBAccess.GetServerDB(serverName);
                        m_serverRedirectionConfigComponent = serverDB.GetComponent( currentInstance.ComponentId);
                    }
                    return m_serverRedirectionConfigComponent;
                }
                else
                {
                    return null;
                }
            }

            public void ClearCache()
            {
                m_serverRedirectionConfigComponent = null;
            }
        }
        #endregion
    }
}
