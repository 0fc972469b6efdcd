using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Text;
using Torderel.ConfigDB.BusinessLogic.Seams;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorAvail;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Internal;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Represents an available data directory of a data category of a component
    /// </summary>
    internal class ConfigAvailableDirectory : TransactedCachableAutoLoadBusinessObjectBase, IConfigAvailableDirectory, IServiceCallTarget
    {
        #region methods used for Rename, Add
        private enum TriState
        {
            False = 0,
            True = 1,
            Undefined = -1
        }

        /// <summary>
        /// A sub class that handles the access to physical .ini files
        /// </summary>
        private class CdbInfoIniFile
        {
            private readonly IRegisteredFileRecoveryReadWrite registeredFileRecoveryReadWrite;

            private IRegisteredFileRecoveryInfo registeredFileRecoveryInfo =
                new CdbInfoIniData();

            private bool isCdbInfoAlreadyRead = false;
            private bool cdbInfoIniDirty = false;

            /// <summary>
            /// Gets the path to the identifier ini file
            /// </summary>
            public string CdbInfiIniFilePath { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="CdbInfoIniFile"/> class.
            /// </summary>
            /// <param name="dataPath">The data path.</param>
            public CdbInfoIniFile(string dataPath)
            {
                this.CdbInfiIniFilePath = GetCdbInfoIniFilePath(dataPath);

                this.registeredFileRecoveryReadWrite = BusinessLogicTypeCatalog.Instance.GetDefinition<IRegisteredFileRecoveryReadWrite>();
            }

            /// <summary>
            /// Returns if the ini file exists
            /// </summary>
            public bool Exists
            {
                get
                {
                    return this.registeredFileRecoveryReadWrite.Exists(this.CdbInfiIniFilePath);
                }
            }

            /// <summary>
            /// Gets or sets the component id
            /// </summary>
            public string CompId
            {
                get
                {
                    return this.registeredFileRecoveryInfo.CompId;
                }

                set
                {
                    this.registeredFileRecoveryInfo.CompId = value;
                    this.cdbInfoIniDirty = true;
                }
            }

            /// <summary>
            /// Gets or sets the data category
            /// </summary>
            public string DataCategory
            {
                get
                {
                    return this.registeredFileRecoveryInfo.DataCategory;
                }

                set
                {
                    this.registeredFileRecoveryInfo.DataCategory = value;
                    this.cdbInfoIniDirty = true;
                }
            }

            /// <summary>
            /// Gets or sets the description
            /// </summary>
            public string Description
            {
                get
                {
                    return this.registeredFileRecoveryInfo.Description;
                }

                set
                {
                    this.registeredFileRecoveryInfo.Description = value;
                    this.cdbInfoIniDirty = true;
                }
            }

            /// <summary>
            /// Gets or sets the type of the drive
            /// </summary>
            public short DriveType
            {
                get
                {
                    return this.registeredFileRecoveryInfo.DriveType;
                }

                set
                {
                    this.registeredFileRecoveryInfo.DriveType = value;
                    this.cdbInfoIniDirty = true;
                }
            }

            /// <summary>
            /// Gets or sets the data path identifier
            /// </summary>
            public string DpId
            {
                get
                {
                    return this.registeredFileRecoveryInfo.DataPathId;
                }

                set
                {
                    this.registeredFileRecoveryInfo.DataPathId = value;
                    this.cdbInfoIniDirty = true;
                }
            }

            /// <summary>
            /// gets or sets the signatur information written at createtime
            /// </summary>
            public string Signature
            {
                get
                {
                    return this.registeredFileRecoveryInfo.Signature;
                }

                set
                {
                    this.registeredFileRecoveryInfo.Signature = value;
                    this.cdbInfoIniDirty = true;
                }
            }

            /// <summary>
            /// gets or sets the signatur information written at modificationtime
            /// </summary>
            public string ModifiedSignature
            {
                get
                {
                    return this.registeredFileRecoveryInfo.ModifiedSignature;
                }

                set
                {
                    this.registeredFileRecoveryInfo.ModifiedSignature = value;
                    this.cdbInfoIniDirty = true;
                }
            }

            /// <summary>
            /// Reads the ini file
            /// </summary>
            /// <returns>True if that succeeded</returns>
            public bool ReadCdbInfo()
            {
                // A successful read is cached only when the file held its mandatory settings;
                // otherwise a later call reads it again.
                if (this.isCdbInfoAlreadyRead)
                {
                    return true;
                }
                else
                {
                    this.isCdbInfoAlreadyRead = false;

                    try
                    {
                        // A missing file is not an error: the defaults stay in place and true is
                        // returned.
                        if (this.registeredFileRecoveryReadWrite.Exists(CdbInfiIniFilePath))
                        {
                            this.PrivateReadCdbInfo();
                            if (this.registeredFileRecoveryInfo.MandatorySettings)
                            {
                                this.isCdbInfoAlreadyRead = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        var noIniFileAccess = new CdbErrorNoIniFileAccess(null, this.CdbInfiIniFilePath);
                        noIniFileAccess.AddSubError(new CdbErrorFromException(this, ex));
                        return false;
                    }

                    return true;
                }
            }

            /// <summary>
            /// Writes the ini file
            /// </summary>
            /// <param name="writeError">errors that may occur</param>
            public void Save(out IConfigDBError writeError)
            {
                writeError = null;

                // Save writes only when a setter has run since creation, so an instance that was
                // only read leaves the file untouched.
                if (this.cdbInfoIniDirty)
                {
                    try
                    {
                        this.registeredFileRecoveryReadWrite.Save(this.CdbInfiIniFilePath, this.registeredFileRecoveryInfo);
                    }
                    catch (Exception ex)
                    {
                        var noIniFileAccess = new CdbErrorNoIniFileAccess(null, this.CdbInfiIniFilePath);

                        noIniFileAccess.AddSubError(new CdbErrorFromException(this, ex));

                        writeError = noIniFileAccess;
                    }
                }
            }

            private void PrivateReadCdbInfo()
            {
                this.registeredFileRecoveryInfo = this.registeredFileRecoveryReadWrite.Read(this.CdbInfiIniFilePath);
            }

            /// <summary>
            /// Combines the data path to the ini file name
            /// </summary>
            /// <param name="dataPath">dataPath</param>
            /// <returns>The path of the ini file.</returns>
            public static string GetCdbInfoIniFilePath(string dataPath)
            {
                 return System.IO.Path.Combine(dataPath, "cdbinfo.ini");

            }
        }

        /// <summary>
        /// Generates a CDB wide, unique ID for a data path
        /// </summary>
        /// <returns>Returns the data path id</returns>
        /// <remarks>Uses the .Net GUID generator. Hence, uniqueness is as expected apart from programming mistakes</remarks>
        public static string GenerateNewDataPathId()
        {
            // The GUID is upper-cased so ids compare consistently with the upper-cased ids the
            // constructor stores.
            return Guid.NewGuid().ToString().ToUpperInvariant();
        }

        /// <summary>
        /// Converts the drive type into a bitfield
        /// </summary>
        /// <param name="type">Drive type</param>
        /// <returns>bitfield</returns>
        private static short DrivetypeToBitField(DatatypeDirPath.Drive_Type type)
        {
            switch (type)
            {
                // Unknown and unlisted drive types map to the same bit, so each drive type sets
                // exactly one bit in the field.
                default:
                case DatatypeDirPath.Drive_Type.Drive_Unknown:

                    return 0x0001;
                case DatatypeDirPath.Drive_Type.Drive_NoRootDir:

                    return 0x0002;
                case DatatypeDirPath.Drive_Type.Drive_Removable:

                    return 0x0004;
                case DatatypeDirPath.Drive_Type.Drive_Fixed:

                    return 0x0008;
                case DatatypeDirPath.Drive_Type.Drive_Remote:

                    return 0x0010;
                case DatatypeDirPath.Drive_Type.Drive_CDROM:

                    return 0x0020;
                case DatatypeDirPath.Drive_Type.Drive_RamDisk:

                    return 0x0040;
            }
        }

        #endregion

        // --------------------------------------------------------------------
        // member
        // --------------------------------------------------------------------

        #region Member variables


        /// <summary>
        /// autload member that wraps property UNC path of that member
        /// </summary>
        private DatatypeDirPathAutoLoad autoPath;

        /// <summary>
        /// autload member that wraps property description of that member
        /// </summary>
        private DatatypeStringAutoLoad autoDirPathDescription;

        /// <summary>
        /// Contains the context of the data category
        /// </summary>
        private ConfigDataCategory contextDataCategory;

        /// <summary>
        /// Contains the component context
        /// </summary>
        private ConfigComponent contextComponent;

        /// <summary>
        /// Contains the machine context
        /// </summary>
        private string contextMachineName;

        /// <summary>
        /// Contains the component id
        /// </summary>
        private DatatypeComponentId contextComponentIdAsDatatype;

        /// <summary>
        /// Contains the data category
        /// </summary>
        private string contextDataCategoryName;

        /// <summary>
        /// Contains the database access context
        /// </summary>
        private ConfigDBAccess contextConfigDBAccess;

        /// <summary>
        /// Contains an almost system wide unique id for the available directory
        /// </summary>
        /// <remarks>
        /// <para>This is not a DP id. The DP id is an ID that is only written in the cdbinfo.ini.</para>
        /// <para>The DP id is used by the replication to match the data path on different machines.</para>
        /// <para>in contrast the 'data path id' acts like a pointer to the cdb information in the registry..</para>
        /// </remarks>
        internal string DataPathIdRaw { get; private set; }

        private ConfigAvailableDirectory.TriState changeNecessaryBuffer = TriState.Undefined;

        /// <summary>
        /// defines if the data path is also marked as a install directory
        /// </summary>
        private TriState isInstallDirectoryBuffer = TriState.Undefined;

        /// <summary>
        /// proxy used to access a data path that lives on a remote server
        /// </summary>
        private ClientSideRemoteDataPath clientSideRemoteDataPathProxy = ClientSideRemoteDataPath.ClientSideRemoteDataPathNullObject();

        /// <summary>
        /// The index of this data path.
        /// </summary>
        private readonly DatatypeDirPathInternalIndex internalIndex;

        /// <summary>
        /// because property Key is used frequently this casched buffer is used 
        /// </summary>
        private IConfigKey autoBaseKey;
        #endregion Member variables

        // --------------------------------------------------------------------
        // c'tors / d'tor
        // --------------------------------------------------------------------

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigAvailableDirectory"/> class.
        /// </summary>
        /// <param name="configDB">The config database.</param>
        /// <param name="dataPathId">The data path identifier.</param>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="componentId">The component identifier.</param>
        /// <param name="dataCategory">The data category.</param>
        /// <param name="internalIndex">Index of the internal.</param>
        /// <exception cref="ArgumentNullException">categoryContext</exception>
        public ConfigAvailableDirectory(ConfigDBAccess configDB,
                                        string dataPathId,
                                        string machineName,
                                        DatatypeComponentId componentId,
                                        string dataCategory,
                                        DatatypeDirPathInternalIndex internalIndex)
        {
            ConfigDBBase.RegisterServiceCallSubscriberForHighLevel(this);
            using (ConfigLog.StartMethodTracing(this, dataPathId, machineName, componentId, dataCategory, internalIndex))
            {
                this.CreateSaveCategoryContext(configDB, machineName, componentId, dataCategory);

                this.DataPathIdRaw = dataPathId;
                // Ids are held in upper case, so a lookup with different casing still matches.
                if (dataPathId != null)
                {
                    this.DataPathIdRaw = dataPathId.ToUpperInvariant();
                }

                this.internalIndex = internalIndex;

                this.InitAutoLoadProperties();

                // The remote proxy is used only when the setting allows it and the machine name
                // names a different machine.
                if (IsProxyFunctionalityRequired(this.MachineName))
                {
                    this.clientSideRemoteDataPathProxy = new ClientSideRemoteDataPath(dataPathId,
                                                                                      machineName,
                                                                                      componentId,
                                                                                      dataCategory,
                                                                                      internalIndex);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigAvailableDirectory"/> class.
        /// </summary>
        /// <param name="configDB">The config database.</param>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="componentId">The component identifier.</param>
        /// <param name="dataCategory">The data category.</param>
        /// <param name="internalIndex">Index of the internal.</param>
        /// <exception cref="ArgumentNullException">categoryContext</exception>
        public ConfigAvailableDirectory(ConfigDBAccess configDB,
                                        string machineName,
                                        DatatypeComponentId componentId,
                                        string dataCategory,
                                        DatatypeDirPathInternalIndex internalIndex)
            :
                this(configDB, null, machineName, componentId, dataCategory, internalIndex)
        {
        }

        /// <summary>
        /// parameter: categoryContext: This parameter must never be NULL.
        /// It usually points to an existing ConfigDataCategory,
        /// but can point to a ConfigServerDataCategory, if the target is running on a different machin.
        /// operators like caption operators cannot distinguish between client category and remote category.
        /// if no parameter would be given, ChangeNecessary would fail here.
        /// </summary>
        /// <param name="categoryContext">categoryContext</param>
        /// <param name="internalIndex">internalIndex</param>
        public ConfigAvailableDirectory(ConfigDataCategory categoryContext, DatatypeDirPathInternalIndex internalIndex)
        {
            ConfigDBBase.RegisterServiceCallSubscriberForHighLevel(this);
            using (ConfigLog.StartMethodTracing(this, categoryContext, internalIndex))
            {
                // A null context is only traced here; SaveCategoryContext then dereferences it and
                // fails.
                if (categoryContext == null)
                {
                    ConfigLog.Tracer.Write(
                        ConfigTraceLevel.Info2,
                        ConfigLog.DefaultTraceCategory,
                        "Invalid value for parameter 'categoryContext': missing data category context");
                }

                // save the category context, that is mandatory
                this.SaveCategoryContext(categoryContext);

                this.internalIndex = internalIndex;

                this.InitAutoLoadProperties();

                if (IsProxyFunctionalityRequired(this.MachineName))
                {
                    this.clientSideRemoteDataPathProxy = new ClientSideRemoteDataPath(categoryContext, internalIndex);
                }
            }
        }

        private static bool IsProxyFunctionalityRequired(string machineName)
        {
            // An empty machine name always means a local directory, so no proxy is needed.
            if (!string.IsNullOrEmpty(machineName))
            {
                bool useProxy =
                    InternalSettingsTyped.GetTypedInternalSettings().BlRemoteProxyUseForServerDatapath;
                return useProxy && !Helpers.OwnMachineHelper.OwnMachineCheckerFactory.Instance.IsOwnMachine(machineName);
            }

            return false;
        }

        /// <summary>
        /// use by Remoting stack to reconstruct an object that lives on a remote machine
        /// </summary>
        /// <param name="businessServerDatapathInfo">What</param>
        /// <param name="componentId">componentId</param>
        /// <param name="dataCategory">dataCategory</param>
        /// <remarks>
        /// <para>The constructor is a .Net remote constructor which is only called by the underlying
        /// .Net remote framework. It is not intended to be called by a client, the correct way to access
        /// remote objects is to call CDB methods.</para>
        /// <para>Don't remove this constructor since .Net may use it.</para></remarks>
        public ConfigAvailableDirectory(
            BusinessServerDataPathInfo businessServerDatapathInfo,
                                  string componentId,
                                  string dataCategory)
        {
            var configDbContext = new ConfigDBAccess();

            // The reference host is used only when the info carries a data path reference level;
            // otherwise the local context is used.
            var refhost = BusinessServerDataPathInfo.CheckInfoLevel(businessServerDatapathInfo.ValidInfoLevels,
                DatapathInfoLevel.DatapathReference)
                ? businessServerDatapathInfo.ReferenceHost
                : string.Empty;

            var componentIdWrapper = new DatatypeComponentId(componentId);

            this.CreateSaveCategoryContext(configDbContext, refhost, componentIdWrapper, dataCategory);

            this.clientSideRemoteDataPathProxy = new ClientSideRemoteDataPath(
                businessServerDatapathInfo,
                componentId,
                dataCategory);
        }

        /// <summary>
        /// This method creates a new ConfigAvailableDirectory object. That object represents
        /// a directory, that contains data, that belongs to a certain compontent/category
        /// and the information about that data is stored in the CDB registry hives
        /// </summary>
        /// <param name="categoryContext">a referenz to a data category</param>
        /// <param name="newPath">a string which contains the poth to the directory</param>
        /// <param name="description">A short description of the purpose of the directory</param>
        /// <param name="internalIndex">An internalIndex is an additional Id and necessary, when 
        /// a category can point to more than one directory</param>
        /// <param name="bAlreadyInList">if the parameter is TRUE this means, the data directory
        /// is already registered in the list of available directorys. this is the case for example,
        /// if a data directory is physically available, but CDB is missing it's registry entries. CDB
        /// recognizes that situation and creates the data directory anew</param>
        /// <returns>it returns a object of ConfigAvailableDirectory</returns>
        public static ConfigAvailableDirectory CreateNewAvailableDirectory(
                    ConfigDataCategory categoryContext,
                    DatatypeDirPath newPath,
                    string description,
                    DatatypeDirPathInternalIndex internalIndex,
                    bool bAlreadyInList)
        {
            return new ConfigAvailableDirectory(categoryContext, newPath, description, internalIndex, bAlreadyInList);
        }

        /// <summary>
        /// Creates a new available directory
        /// </summary>
        /// <param name="categoryContext">Category Context</param>
        /// <param name="newPath">New path</param>
        /// <param name="description">Description</param>
        /// <param name="internalIndex">Internal index</param>
        /// <param name="bAlreadyInList">Already in list</param>
        private ConfigAvailableDirectory(
                    ConfigDataCategory categoryContext,
                    DatatypeDirPath newPath,
                    string description,
                    DatatypeDirPathInternalIndex internalIndex,
                    bool bAlreadyInList)
        {
            ConfigDBBase.RegisterServiceCallSubscriberForHighLevel(this);
            using (ConfigLog.StartMethodTracing(this, categoryContext, newPath, description))
            {
                if (categoryContext == null)
                {
                    ConfigLog.Tracer.Write(
                        ConfigTraceLevel.Info2,
                        ConfigLog.DefaultTraceCategory,
                        "Invalid parameter value -> missing data category context");
                }

                // save the category context, that is mandatory
                this.SaveCategoryContext(categoryContext);

                this.internalIndex = internalIndex;

                this.InitAutoLoadProperties();

                string uncPath = newPath.GetUncOrMap();

                this.autoPath.ValueValidated = uncPath;

                // Registry entries are written only for a directory that is not yet in the list;
                // an already listed one keeps its entries, and only the folder and ini file are
                // checked.
                if (!bAlreadyInList)
                {
                    // ConfigAvailableDirectoryTable.Create calls CreateNewAvailableDirectory passing FALSE.
                    // CreateNewAvailableDirectory handles a call with FALSE in a direct manner.
                    // all other cases, e.g. a call passing TRUE are not in the scope of this method.

                    IConfigDBError error;
                    this.autoPath.CdbSave(out error);
                    if (error != null)
                    {
                        // construct specific error object
                        CdbErrorWriteDirEntryFailed writeFailed = new CdbErrorWriteDirEntryFailed(
                            this,
                            this.autoDirPathDescription.CdbGetCompleteConfigKey(true).KeyPath,
                            this.autoPath.ValueUnvalidated);
                        
                        // add to collection of type ConfigDB
                        writeFailed.AddSubError(error);

                        // throw it as exception
                        throw new ConfigException(writeFailed);
                    }

                    this.autoDirPathDescription.ValueValidated = description;

                    IConfigDBError descriptionError;
                    this.autoDirPathDescription.CdbSave(out descriptionError);

                    if (descriptionError != null)
                    {
                        // construct specific error object
                        CdbErrorWriteDescriptionFailed writeDescFailed = new CdbErrorWriteDescriptionFailed(
                            this,
                            this.autoDirPathDescription.CdbGetCompleteConfigKey(true).KeyPath,
                            this.autoDirPathDescription.ValueUnvalidated);
                        
                        // add to collection of type ConfigDB
                        writeDescFailed.AddSubError(descriptionError);
                        
                        // throw it as exception
                        throw new ConfigException(writeDescFailed);
                    }
                }

                // do we need to create the path?
                var dirPath = this.autoPath.GetDirPath();
                var exists = dirPath.Exists;
                var newDirPath = newPath;
                // A missing folder is created before the ini maintenance, which needs it to exist.
                if (!exists)
                {
                    // create the directory

                    IConfigDBError createError;
                    newDirPath.Create(out createError);

                    if (createError != null)
                    {
                        var createFailed =
                            new CdbErrorCreateFailed(
                                this, newDirPath.GetMapOrUnc(), this.autoDirPathDescription.ValueValidated, internalIndex.ToString());
                        createFailed.AddSubError(createError);
                        throw new ConfigException(createFailed);
                    }
                }

                // do maintenance on the ini file (implies to create it if not existent
                try
                {
                    IConfigDBError writeError;
                    // Ini maintenance errors returned through writeError are not checked; only
                    // exceptions abort creation.
                    this.IniFileMaintenance(newDirPath, out writeError);
                }
                catch (Exception ex)
                {
                    var iniAccessFailed = new CdbErrorNoIniFileAccess(this, ConfigAvailableDirectory.CdbInfoIniFile.GetCdbInfoIniFilePath(newDirPath.GetMapOrUnc()));
                    iniAccessFailed.AddSubError(
                            new CdbErrorFromException(
                                this,
                                ex));
                    throw new ConfigException(iniAccessFailed);
                }
            }
        }

        // --------------------------------------------------------------------
        // methods / properties
        // --------------------------------------------------------------------

        /// <summary>
        /// Gets the data category context, attaching to it if not yet known
        /// </summary>
        public ConfigDataCategory DataCategoryContext
        {
            get
            {
                if (this.contextDataCategory == null)
                {
                    // The category is attached lazily from the component id and name when the
                    // object was built without one.
                    IConfigComponent component = this.contextConfigDBAccess.GetComponent(this.contextComponentIdAsDatatype.Value);
                    this.contextDataCategory = component.GetDataCategory(this.contextDataCategoryName) as ConfigDataCategory;
                }

                return this.contextDataCategory;
            }
        }

        /// <summary>
        /// Gets the database access context
        /// </summary>
        public ConfigDBAccess ContextConfigDBAccess
        {
            get
            {
                return this.contextConfigDBAccess;
            }
        }

        /// <summary>
        /// this property returns if there is a change needed to the target machine
        /// of this object
        /// </summary>
        public bool ChangeNecessary
        {
            get
            {
                using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
                {
                    // The result is computed once and cached until OnClearNonAutoLoadMembers
                    // resets it to Undefined.
                    if (this.changeNecessaryBuffer == TriState.Undefined)
                    {
                        // cache data path fix equal data directory parts
                        string dataDir = this.contextComponent.DataDir;
                        string fixedPathPartFrom = this.contextDataCategory.FixedPathPart;
                        string subDirPath = this.contextDataCategory.SubPathPart;

                        // All three path parts must be non-empty; any empty part is treated as
                        // inconsistent data path information and raises an exception rather than
                        // returning a comparison result.
                        if (dataDir.Length == 0 || fixedPathPartFrom.Length == 0 || subDirPath.Length == 0)
                        {
                            var error = new CdbErrorDPInfosNotCorrect(
                                                                            this,
                                                                            fixedPathPartFrom,
                                                                            dataDir,
                                                                            subDirPath);
                            throw new ConfigException(error);
                        }

                        // normalize both parts
                        string pathFromDb = this.contextDataCategory.CompletePath;
                        string currentPath = this.PathDncDatatype.NormalizeForCompletePath();
                        // The stored complete path and the normalized current path are compared
                        // without regard to case, so paths differing only in letter case count as
                        // unchanged.
                        if (String.Compare(pathFromDb, currentPath, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            this.changeNecessaryBuffer = TriState.False;
                        }
                        else
                        {
                            this.changeNecessaryBuffer = TriState.True;
                        }
                    }

                    ConfigLog.SetMethodReturnValue(methodTrace, this.changeNecessaryBuffer);
                    return this.changeNecessaryBuffer == TriState.True;
                }
            }
        }

        /// <summary>
        /// component id of available directory in format "XX-XXDVPxx"
        /// </summary>
        /// <value>The component id.</value>
        public string ComponentId
        {
            get
            {
                if (this.IsThisAProxy())
                {
                    return this.clientSideRemoteDataPathProxy.availDirProxy.ComponentId;
                }
                else
                {
                    return this.contextComponentIdAsDatatype.Value;
                }
            }
        }

        /// <summary>
        /// data category of available directory
        /// </summary>
        /// <value>The name of the data category.</value>
        public string DataCategory
        {
            get
            {
                if (this.IsThisAProxy())
                {
                    return this.clientSideRemoteDataPathProxy.availDirProxy.DataCategory;
                }
                else
                {
                    return this.contextDataCategoryName;
                }
            }
        }

        /// <summary>
        /// description of the available directory
        /// as the index uses the user to find a new home for he's data get's reduced due database savings
        /// reasons and may be truncated, so use with caution
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                using ( IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing( this ) )
                {
                    string retValue;

                    if ( this.IsThisAProxy() )
                    {
                        retValue = this.clientSideRemoteDataPathProxy.availDirProxy.Description;
                    }
                    else
                    {
                        this.PrefetchMembers();

                        this.autoDirPathDescription.CdbLoadIfNotCached( false );

                        retValue = this.autoDirPathDescription.ValueValidated;
                    }

                    ConfigLog.SetMethodReturnValue( methodTrace, retValue );
                    return ( retValue );
                }
            }
            set
            {
                using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this, value))
                {
                    IConfigDBError error = null;

                    // An empty or null description is rejected before the proxy branch, so the
                    // rule applies to remote and local directories alike.
                    if (String.IsNullOrEmpty(value))
                    {
                        error = new CdbErrorInvalidDirDescription(
                                this,
                                this.PathDnc,
                                this.InternalIndex.ToStringInvariant());
                        throw new ConfigException(error);
                    }

                    if (this.IsThisAProxy())
                    {
                        this.clientSideRemoteDataPathProxy.availDirProxy.Description = value;
                        return;
                    }
                    else
                    {
                        // check maximum length of description
                        this.DataCategoryContext.CheckMaxDescriptionLength(value, this.PathDnc, out error);
                        if (error != null)
                        {
                            throw new ConfigException(error);
                        }

                        // This instance is passed so the uniqueness check can skip the directory's
                        // own current description.
                        this.DataCategoryContext.CheckDescriptionUniqueness(value, this, out error);
                        if (error != null)
                        {
                            throw new ConfigException(error);
                        }

                        this.autoDirPathDescription.ValueValidated = value;
                        this.autoDirPathDescription.CdbSave();
                    }

                    ConfigLog.SetMethodReturnValue(methodTrace, value);
                }
            }
        }

        /// <summary>
        /// Boolean if this data directory is a initial install directory
        /// </summary>
        /// <value><c>true</c> if this instance is install directory; otherwise, <c>false</c>.</value>
        public bool IsInstallDirectory
        {
            get
            {
                // The flag is read once from the category's install data server and cached;
                // clearing the non-autoload members sets it back to Undefined.
                if (this.isInstallDirectoryBuffer == TriState.Undefined)
                {
                    using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
                    {
                        DatatypeMachineName machineName;
                        DatatypeDirPathInternalIndex installDirtaPathIntIdx;
                        this.DataCategoryContext.GetInstallDataServer(out machineName, out installDirtaPathIntIdx);

                        // This directory is the install directory only when both the machine name
                        // (compared case-insensitively) and the internal index match the ones
                        // stored for the category.
                        this.isInstallDirectoryBuffer =
                            (string.Compare(machineName.Value, this.contextMachineName, StringComparison.OrdinalIgnoreCase) == 0 && installDirtaPathIntIdx.ValueAsShort == this.InternalIndex)
                                ? TriState.True
                                : TriState.False;
                        ConfigLog.SetMethodReturnValue(methodTrace, this.isInstallDirectoryBuffer);
                    }
                }

                return this.isInstallDirectoryBuffer == TriState.True;
            }
            set
            {
                using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this, value))
                {
                    // Only true can be assigned; false is traced and ignored, apart from dropping
                    // a cached true so the next read asks the category again.
                    if (!value)
                    {
                        // an only be true
                        ConfigLog.Tracer.Write(
                            ConfigTraceLevel.Info2,
                            ConfigLog.DefaultTraceCategory,
                            "Invalid value for parameter 'IsInstallDirectory': only true is valid");

                        if (this.isInstallDirectoryBuffer == TriState.True)
                        {
                            this.isInstallDirectoryBuffer = TriState.Undefined;
                        }

                        ConfigLog.SetMethodReturnValue(methodTrace, this.isInstallDirectoryBuffer);
                        return;
                    }

                    // only saves the path, if this is not already the install path
                    this.DataCategoryContext.SetInstallDataServer(
                        new DatatypeMachineName(this.contextMachineName),
                        this.internalIndex);
                    this.isInstallDirectoryBuffer = TriState.True;

                    ConfigLog.SetMethodReturnValue(methodTrace, this.isInstallDirectoryBuffer);
                }
            }
        }

        /// <summary>
        /// Machine name of machine owning the available directory
        /// </summary>
        /// <value>The name of the machine.</value>
        public string MachineName
        {
            get
            {
                return this.contextMachineName;
            }
        }

        /// <summary>
        /// System path for available directory.
        /// </summary>
        /// <remarks>
        /// Access to the system path is polymorph. On the client side the property delivers the mapped path
        /// or if no mapping is available the UNC path.
        /// On the server the same property delivers the UNC path or the UNC Path of the backup server
        /// in case that the call has been a business server call.
        /// To reduce complexity, caller should mostly avoid use of PATH. 
        /// Use instead PATH_DNC_WKN(Well known folder path).
        /// Under all conditions in which a direct file access is done, this property is used.
        /// </remarks>
        /// <value>The path.</value>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string Path
        {
            get
            {
                using ( IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing( this ) )
                {
                    string retValue;

                    if ( this.IsThisAProxy() )
                    {
                        string backupPath = this.PathDnc;
                        DatatypeDirPath dirPathDt = new DatatypeDirPath( backupPath );
                        retValue = dirPathDt.GetMapOrUnc();

                        // in the server serving
                        // the abstract to get the FPP out of the path leak of the caller
                        retValue = Helpers.TorderelFolder.WellKnownTorderelFolder.NormalizeTorderelWellknownFolder( retValue );
                        return retValue;
                    }
                    else
                    {
                        retValue = this.GetPathPrivate();
                    }

                    ConfigLog.SetMethodReturnValue( methodTrace, retValue );
                    return ( retValue );
                }
            }
        }

        /// <summary>
        /// DNC path of available directory (Drive not converted)
        /// </summary>
        /// <value>The path DNC.</value>
        /// <exception cref="ConfigException">CdbErrorConvertFailed</exception>
        public string PathDnc
        {
            get
            {
                using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
                {
                    string retValue;

                    // remote calls redirect the function
                    if (this.IsThisAProxy())
                    {
                        retValue = this.clientSideRemoteDataPathProxy.availDirProxy.PathDnc;
                    }
                    else
                    {
                        this.PrefetchMembers();

                        // loads itself if not cached
                        this.autoPath.CdbLoadIfNotCached(false);
                        var dirPathDt = this.autoPath.GetDirPath();

                        try
                        {
                            // get unc path
                            retValue = dirPathDt.GetUncOrMap();
                        }
                        catch (Torderel.Network.NetException ex)
                        {
                            var cdbErrorConvertFailed = new CdbErrorDirPathUnknownOrNotConvertable(this, dirPathDt.ToString());
                            var configException = new ConfigException(cdbErrorConvertFailed, ex);
                            throw configException;
                        }

                    // Workaround, we can not handle DVP:
                    retValue = Helpers.TorderelFolder.WellKnownTorderelFolder.NormalizeTorderelWellknownFolder(retValue);
                    
                    }

                    ConfigLog.SetMethodReturnValue( methodTrace, retValue );
                    return ( retValue );
                }
            }

            set
            {
                // A remote directory's stored path can only be changed on the server side, so the
                // setter refuses on a proxy.
                if (this.IsThisAProxy())
                {
                    throw new InvalidOperationException(
                        "ConfigAvailableDirectory::PathDNC: Setting the UNC-Path for a remote data path is not a valid operation on the client side. This is exclusively an operation for the server side");
                }

                this.autoPath.ValueValidated = value;
                this.autoPath.CdbSave();
            }
        }

        /// <summary>
        /// returns a short text describing the directory
        /// </summary>
        /// <value>a string which contains the text</value>
        public string DisplayText
        {
            get
            {
                // This text is returned when reading the path or description fails, because every
                // exception is swallowed below.
                string retValue = "Ungültiger Datenpfad";
                try
                {
                    var path = this.Path;
                    if (path != null)
                    {
                        // The path is upper-cased before the replacement so the fixed upper-case
                        // segment matches regardless of the stored case.
                        retValue = path.ToUpperInvariant().Replace("TORDEREL\\DATEN", "...");
                    }

                    var description = this.Description;
                    if (!String.IsNullOrWhiteSpace(description))
                    {
                        // The description is appended in square brackets only when it has visible
                        // characters.
                        retValue += string.Format(" [{0}]", description);
                    }
                }
                catch
                {
                    // explicity not handled!!!
                }

                return retValue;
            }
        }

        /// <summary>
        /// An indexer for multiple paths of the same data category and component
        /// that contains the index used internal for inserting the data path
        /// </summary>
        /// <value>The index of the internal.</value>
        public short InternalIndex
        {
            get
            {
                if (this.IsThisAProxy())
                {
                    return this.clientSideRemoteDataPathProxy.availDirProxy.InternalIndex;
                }
                else
                {
                    return this.internalIndex.ValueAsShort;
                }
            }
        }

        /// <summary>
        /// gets the data path id of the available dir
        /// during return, CDB tolerates invalid entries in the data path id file or
        /// in the UNC data path mapping table in the registry. 
        /// Those errors are likely be side effects of disintegrated data
        /// paths by virus scanners or a user robbing the corresponding directory.
        /// </summary>
        public string Id
        {
            get
            {
                return this.GetId(CdbInfoFallback.FallbackGeneratingNewId);
            }
        }

        /// <summary>Same as Id: a missing or broken id is replaced by a new one.</summary>
        public string GetId()
        {
            return this.GetId(CdbInfoFallback.FallbackGeneratingNewId);
        }

        /// <summary>
        /// Gets the id of a data path
        /// </summary>
        /// <remarks>CDB does not cache data path ids</remarks>
        /// <param name="fallback">Specifies how to deal in error situation where the _cdbinfo.ini
        /// is lost, broken or containd an invalid data path id</param>
        /// <returns>Either the original data path id or a newly generated one.
        /// The path will be registered in the either case in the path to id mapping table by
        /// this call</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string GetId(CdbInfoFallback fallback)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                // below if * should only be true in internal_settings during testing

                // if both settings are set, to always ask the server for the id
                if (InternalSettingsTyped.GetTypedInternalSettings().GetDpIdFromServerOnly &&
                    !InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext &&
                    !string.IsNullOrEmpty(this.MachineName))
                {
                    // we can do this even if we are the server  since the new parameter name "GetDpIdFromServerOnly" fits also for a server ...
                    try
                    {
                        // The id fetched from the server is kept in DataPathIdRaw and reused by
                        // later calls until it is reset.
                        if (this.DataPathIdRaw == null)
                        {
                            var remoteDataPath = new ClientSideRemoteDataPath(this.DataCategoryContext, this.internalIndex);
                            this.DataPathIdRaw = remoteDataPath.availDirProxy.GetId(fallback);
                        }

                        return this.DataPathIdRaw;
                    }
                    catch 
                    {
                    }
                }

                // In the CaS context with the blocker setting on, mappings are served from a
                // shared cache keyed by machine, component, category and index, and only a cache
                // miss reaches the mapping table.
                if (InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext &&
                    InternalSettingsTyped.GetTypedInternalSettings().DpIdBabbleBlocker)
                {
                    var dataPathMapping = DataPathMapping.Cache.GetMapping(this.MachineName, this.ComponentId, this.DataCategory, this.InternalIndex);
                    if (dataPathMapping == null)
                    {
                        dataPathMapping = this.contextConfigDBAccess.DataPathMappingTable.GetOrGenerateDataPathMapping(this, fallback);
                        // GetOrAdd returns the cached entry if another caller added one first, so
                        // every caller ends up with the same id.
                        dataPathMapping = DataPathMapping.Cache.GetOrAdd(dataPathMapping);
                    }

                    return dataPathMapping.DataPathId;
                }
                else
                {
                    var dataPathMapping = this.contextConfigDBAccess.DataPathMappingTable.GetOrGenerateDataPathMapping(this, fallback);
                    return dataPathMapping.DataPathId;
                }
            }
        }

        /// <summary>
        /// checks, if the path does exist and is visible.
        /// Calls IsVisible method ot ConfigAvailableDirectory object
        /// No exception when network does not work, but data path or UNC path is not available
        /// if the path name has non consistent upper/lower cas
        /// </summary>
        /// <returns>true, if the path does exist and can be accessed by the current process</returns>
        public bool IsAvailable()
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
                if (this.IsThisAProxy())
                {
                    return this.clientSideRemoteDataPathProxy.availDirProxy.IsAvailable();
                }
                else
                {
                    bool retValue = false;

                    // The path is loaded in non-throwing mode; when the load fails nothing is
                    // cached and the method returns false instead of raising.
                    this.autoPath.CdbLoadIfNotCached(true);

                    if (this.autoPath.Cached)
                    {
                        retValue = this.autoPath.CdbExist();
                    }
                    ConfigLog.SetMethodReturnValue(methodTrace, retValue);
                    return retValue;
                }
            }
        }

        /// <summary>
        /// checks, if the path does exist
        /// Similar to the ConfigAvailableDirectory class's IsAvailable method
        /// No exception when network does not work, but data path or UNC path is not available
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Visible")]
        public bool IsVisible()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                if (this.IsThisAProxy())
                {
                    // On a proxy the path string is resolved locally and checked for existence
                    // from this machine.
                    DatatypeDirPath dirPath = new DatatypeDirPath(this.PathDnc);
                    return dirPath.Exists;
                }
                else
                {
                    this.autoPath.CdbLoadIfNotCached(true);
                    if (this.autoPath.Cached)
                    {
                        DatatypeDirPath dirPath = this.autoPath.GetDirPath();
                        return dirPath.Exists;
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// returns a ConfigSelectedDirectory, if an AvailableDirectory is already in SelectedDirectotyList
        /// </summary>
        public IConfigSelectedDirectory CheckIfAvailDirInSelDirList()
        {
            IConfigSelectedDirectory retValue = null;

            IConfigSelectedDirectory[] selDirList = this.DataCategoryContext.GetSelectedDirectories();
            foreach (IConfigSelectedDirectory curSelDir in selDirList)
            {
                string curSelDirAvailDirPath;
                string availDirPath;

                try
                {
                    curSelDirAvailDirPath = curSelDir.AvailableDirectory.Path;
                    availDirPath = this.Path;
                }
                catch (ConfigException)
                {
                    // we could not compare the 2 dir pathes
                    continue;
                }

                // The first selected directory whose path matches, ignoring case, is returned;
                // null means the directory is not selected.
                if (curSelDirAvailDirPath != null &&
                availDirPath != null &&
                string.Compare(curSelDirAvailDirPath, availDirPath, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    retValue = curSelDir;
                    break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// this method activates a ConfigAvailableDirectory, so that it is now in the list of
        /// selected dirs, in the correct order, with the help of the InternalIndex.
        /// </summary>
        public void Activate()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                IConfigSelectedDirectory selDir = null;
                IConfigSelectedDirectory availDirInSelDir = this.CheckIfAvailDirInSelDirList();

                // if no entry exists create a new selected directory
                if (availDirInSelDir == null)
                {
                    selDir = this.DataCategoryContext.Select(this);
                }
                else
                {
                    selDir = availDirInSelDir;
                }

                // change the order of the selected dircetories
                this.DataCategoryContext.Activate(selDir);
            }
        }

        /// <summary>
        /// This method implements the Rename of an ConfigAvailableDirectory
        /// </summary>
        /// <param name="dirName">directory name</param>
        [SuppressMessage( "Microsoft.Usage", "CA2202:Do not dispose objects multiple times" )]
        public void RenamePath( string dirName )
        {
            Helpers.OutputDebugStr.OutputVarArg("[RC]", "ConfigAvailableDirectory.RenamePath({0})", dirName);
            using ( ConfigLog.StartMethodTracing( this, dirName ) )
            {
                bool isProxy = this.IsThisAProxy();
                Helpers.OutputDebugStr.OutputVarArg("[RC]", "ConfigAvailableDirectory.RenamePath IsThisAProxy:{0}", isProxy.ToString());

                if (isProxy)
                {
                    this.clientSideRemoteDataPathProxy.availDirProxy.RenamePath(dirName);
                }
                else
                {
                    using (ConfigTaScopeWrite writeScope = new ConfigTaScopeWrite(this))
                    {
                        // save values that cannot longer be accessed, when renamed
                        this.autoPath.CdbLoadIfNotCached(false);
                        // The old path is cloned and its text kept before anything changes,
                        // because after the registry entry is rewritten and the folder renamed the
                        // loaded path no longer points at the original directory.
                        DatatypeDirPath oldDirPath = this.autoPath.GetDirPath().Clone();
                        string oldDirPathValue = oldDirPath.Value;

                        // calculate the new full path
                        DirectoryInfo oldParentDi = Directory.GetParent(oldDirPathValue);
                        string finalRenamedDirPath;
                        finalRenamedDirPath = System.IO.Path.Combine(oldParentDi.FullName, dirName);
                        var validatedNewPath = new DatatypeDirPath(finalRenamedDirPath);

                        // check max length of new path
                        IConfigDBError error;
                        // The length check uses the full combined path, so a short dirName can
                        // still fail when the parent path is long.
                        this.DataCategoryContext.CheckMaxDataPathLength(validatedNewPath, out error); 
                        if (error != null)
                        {
                            throw new ConfigException(error);
                        }

                        // check datapath
                        IConfigAvailableDirectory[] directories = this.DataCategoryContext.GetAvailableDirectories();
                        // The candidate path is checked against every available directory of the
                        // category, including this one, and the check throws if the path is
                        // already registered.
                        DpUniqness check = DpUniqness.Check(validatedNewPath, directories);
                        check.ThrowExceptionIfAllreadyInList();

                        // prepare CDB
                        // determine necessary errors
                        IConfigDBError detachError = null;
                        // A fresh object for the same category and index is handed to Detach
                        // rather than this instance, so the registry entries are removed without
                        // disturbing this object's cached values.
                        ConfigAvailableDirectory availDirNew = new ConfigAvailableDirectory(
                                                                    this.DataCategoryContext, 
                                                                    new DatatypeDirPathInternalIndex(this.InternalIndex));
                        // Detach runs first and is the gate for the later steps: if it reports an
                        // error, neither the stored path nor the physical folder is touched, so
                        // the registry and the disk stay consistent with each other.
                        this.Detach(availDirNew, out detachError);

                        IConfigDBError setPathError = null;
                        if (detachError == null)
                        {
                            // The new path is written to the registry before the folder is
                            // renamed; a rename failure after this point is reported together with
                            // any other error, and the write scope is left uncompleted.
                            this.autoPath.ValueValidated = validatedNewPath.Value;
                            this.autoPath.CdbSave(out setPathError);
                        }

                        IConfigDBError renameError = null;
                        if (detachError == null && setPathError == null)
                        {
                            // The folder is renamed to the bare directory name inside its current
                            // parent, matching finalRenamedDirPath computed above, e.g. a path
                            // ending in "Data1" with dirName "Data2" becomes the sibling folder
                            // "Data2".
                            oldDirPath.Rename(dirName, out renameError);
                        }

                        // All three errors are collected into one rename error so the caller sees
                        // every failed step; throwing here skips Complete, so the write scope does
                        // not commit.
                        if (setPathError != null || detachError != null || renameError != null)
                        {
                            CdbErrorRenameFailed renameFailed = new CdbErrorRenameFailed(this, oldDirPathValue, finalRenamedDirPath, string.Empty);
                            if (setPathError != null)
                            {
                                renameFailed.AddSubError(setPathError);
                            }

                            if (detachError != null)
                            {
                                renameFailed.AddSubError(detachError);
                            }

                            if (renameError != null)
                            {
                                renameFailed.AddSubError(renameError);
                            }

                            throw new ConfigException(renameFailed);
                        }

                        // Complete is reached only when detach, path save and rename all
                        // succeeded.
                        writeScope.Complete();
                    }
                }
            }
        }

        // --------------------------------------------------------------------
        // protected/private 
        // --------------------------------------------------------------------

        /// <summary>
        /// If this method is called, it's guaranteed, that all members will be loaded
        /// or created and imported in memory from persistent layer
        /// </summary>
        protected override void OnPrefetchNonAutoLoadMembers()
        {
        }

        protected override void OnClearNonAutoLoadMembers()
        {
            // Clearing resets both cached flags and the cached key and id, so the next access
            // reloads them from the registry.
            this.changeNecessaryBuffer = TriState.Undefined;
            this.isInstallDirectoryBuffer = TriState.Undefined;

            this.DataPathIdRaw = null;
            this.autoBaseKey = null;
        }

        /// <summary>
        /// This method returns the key fo base key of the data member context
        /// </summary>
        /// <param name="autoLoadProperty">the property calls hidden get key</param>
        /// <param name="userDefinedParam">additional parameters will be passed via method Execute and stained sent down to calling property</param>
        /// <param name="bExceptionAsError">if TRUE no exception will be thrown, if data became not existing or invalid to to exception</param>
        /// <param name="outConfigError">pointer to a error object or NULL if no error occured</param>
        /// <returns>the key of the base key</returns>
        public override IConfigKey GetBaseKey(DatatypeBaseCdbBinded autoLoadProperty, Object userDefinedParam, bool bExceptionAsError, out IConfigDBError outConfigError)
        {
            outConfigError = null;

            // The key is built once and cached, because GetBaseKey is called by every auto-load
            // property.
            return this.autoBaseKey ?? (this.autoBaseKey = this.GetAvailableDirectoryKey());
        }

        /// <summary>
        /// checks if the dp id exists in the ini or registry in the directory
        /// if not, a new one will be generated
        /// </summary>
        /// <param name="fallback">FallbackGeneratingNewId or CantFallbackRaiseException.</param>
        /// <param name="recovered">Contains true if recovered from ini file, in every other case false</param>
        /// <remarks>
        /// <para> in fallback mode, only the files in the directory and the registry for this specific directory are tested</para>
        /// </remarks>
        /// <returns>the recovered or new generated id</returns>
        public string CheckOrGenerateDataPathId(CdbInfoFallback fallback, out bool recovered)
        {
            recovered = false;

            // The directory must be visible; otherwise a not-visible error is thrown whatever the
            // fallback mode.
            if (this.IsVisible())
            {
                // first place where to look into: cdb info ini file in root of data path
                CdbInfoIniFile cdbinfo;
                if (this.DpIdExistsInIniFile(out cdbinfo))
                {
                    // In fallback mode an id found in cdbinfo.ini is reused and flagged as
                    // recovered.
                    if (fallback == CdbInfoFallback.FallbackGeneratingNewId)
                    {
                        recovered = true;
                        return cdbinfo.DpId;
                    }
                    else
                    {
                        // In raise mode an existing id in the ini file is an error, because the
                        // caller expects no id to be present.
                        if (fallback == CdbInfoFallback.CantFallbackRaiseException)
                        {
                            var id = new CdbErrorIdAlreadyInCdbInfo(null, this.PathDnc, cdbinfo.DpId);
                            throw new ConfigException(id);
                        }
                    }
                }

                // A new id is generated when the ini file has none, or when the fallback mode is
                // neither of the two handled values.
                return GenerateNewDataPathId();
            }
            var dirNotAccessable = new CdbErrorPathNotVisible(null, this.PathDnc);
            throw new ConfigException(dirNotAccessable);
        }

        /// <summary>
        /// checks the ini file
        /// </summary>
        /// <param name="dirPath">dirPath</param>
        /// <param name="writeError">any error that may occur</param>
        /// <remarks>dirPath is used, because this methods does not rely on that 
        /// the directory is an available one</remarks>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "dirPath")]
        private void IniFileMaintenance(DatatypeDirPath dirPath, out IConfigDBError writeError)
        {
            writeError = null;

            // read ini file
            var cdbInfoIni = new CdbInfoIniFile(this.PathDnc);

            //  if Info.ini doesn't exist create it (including the DP-ID for this available)
            if (!cdbInfoIni.Exists)
            {
                this.CreateIniFile(out writeError);
            }
            else
            {
                if (this.IsAvailable())
                {
                    cdbInfoIni.ReadCdbInfo();
                    var compId = cdbInfoIni.CompId;
                    var dataCategory = cdbInfoIni.DataCategory;
                    bool iniDirty = false;

                    // else check if comp id and data parts fit in available directory context
                    if (!compId.Equals(this.ComponentId, StringComparison.OrdinalIgnoreCase))
                    {
                        cdbInfoIni.CompId = this.ComponentId;
                        iniDirty = true;
                    }

                    if (!dataCategory.Equals(this.DataCategory, StringComparison.OrdinalIgnoreCase))
                    {
                        cdbInfoIni.DataCategory = this.DataCategory;
                        iniDirty = true;
                    }

                    if (iniDirty)
                    {
                        cdbInfoIni.Description = this.Description;
                        DatatypeDirPath dirP = new DatatypeDirPath(this.PathDnc);
                        cdbInfoIni.DriveType = ConfigAvailableDirectory.DrivetypeToBitField(dirP.TypeOfDrive);

                        cdbInfoIni.Save(out writeError);
                    }
                }
            }
        }

        private bool DpIdExistsInIniFile(out CdbInfoIniFile cdbinfo)
        {
            cdbinfo = new CdbInfoIniFile(this.PathDnc);

            // The id counts as present only if the file exists, could be read and holds a
            // non-empty id.
            if (cdbinfo.Exists && cdbinfo.ReadCdbInfo() && cdbinfo.DpId.Length != 0)
            {
                return true;
            }

            return false;
        }

        private string BuildSignature()
        {
            string signature = string.Empty;

            // Any failure while collecting the time or user identity leaves the signature empty
            // rather than aborting the ini write.
            try
            {
                // The signature is the local time, the account name, its SID and whether the
                // process runs interactively, joined by commas.
                signature = DateTime.Now.ToString() + "," + WindowsIdentity.GetCurrent().Name + "," +
                            WindowsIdentity.GetCurrent().User?.ToString() + "," +
                            (Environment.UserInteractive ? "interactive" : "service");
            }
            catch
            {
            }

            return signature;
        }

        /// <summary>
        /// This method writes a (new) dp id in the cdbinfo.ini file
        /// </summary>
        /// <param name="dataPathIdToBeWritten">The (new) data path id.</param>
        public void WriteDataPathIdInIniFile(string dataPathIdToBeWritten)
        {
            IConfigDBError iniFileError;

            //  if Info.ini doesn't exist create it (including the DP-ID for this available)
            var cdbInfoIni = new CdbInfoIniFile(this.PathDnc);
            
            if (!cdbInfoIni.Exists)
            {
                this.CreateIniFile(out iniFileError);

                if (iniFileError != null)
                {
                    throw new ConfigException(iniFileError);
                }
            }

            // A second instance re-reads the file that may just have been written by
            // CreateIniFile.
            var cdbInfo = new CdbInfoIniFile(this.PathDnc);
            if (!cdbInfo.ReadCdbInfo())
            {
                throw new ConfigException(new CdbErrorNoIniFileAccess(this, cdbInfo.CdbInfiIniFilePath));
            }

            // update DP-ID in file cdbinfo.ini
            cdbInfo.DpId = dataPathIdToBeWritten;
            cdbInfo.ModifiedSignature = this.BuildSignature();

            cdbInfo.Save(out iniFileError);
            if (iniFileError != null)
            {
                throw new ConfigException(iniFileError);
            }
        }

        public void WriteSignatureInIniFile(DatatypeDirPath dirPath, string sigatureToBeWritten)
        {
            IConfigDBError error;
            var cdbInfo = new CdbInfoIniFile(dirPath.GetLocalPathOrUncOrMap());
            cdbInfo.ReadCdbInfo();

            // update signature in file cdbinfo.ini
            cdbInfo.Signature = sigatureToBeWritten;
            cdbInfo.Save(out error);
            if (error != null)
            {
                throw new ConfigException(error);
            }
        }

        /// <summary>
        /// This method remove the CDB registry entries, that belongs to the data path, that should be
        /// moved. The information about the data path is stored in the CDB registry hives
        /// and remains till removal.
        /// </summary>
        /// <param name="impAvailDir">a referenz to available directory object, that represents
        /// the data path, that should be moved</param>
        /// <param name="detachError">Errors that may occur</param>
        private void Detach(ConfigAvailableDirectory impAvailDir, out IConfigDBError detachError)
        {
            detachError = null;

            // Collection of languages
            List<string> regLanguages = new List<string>();

            //  remove available and selected data directory entries in CDB registry
            DataDirDetachOperation detachOperation = new DataDirDetachOperation(impAvailDir, regLanguages);
            detachOperation.ExecuteOperation();
            if (detachOperation.Error != null)
            {
                detachError = detachOperation.Error;
            }
        }

        /// <summary>
        /// delivers information if this directory is a server side directory and the call
        /// is made on the client side
        /// </summary>
        /// <returns>TRUE if the directory is a server directory but the call is executed on the client</returns>
        private bool IsThisAProxy()
        {
            return this.clientSideRemoteDataPathProxy.IsProxy;
        }

        /// <summary>
        /// loads the path of the directory and returns its mapped path or, if no mapping
        /// is available, its UNC path
        /// </summary>
        private string GetPathPrivate()
        {
            this.PrefetchMembers();

            // loads itself if not cached
            autoPath.CdbLoadIfNotCached(false);

            DatatypeDirPath dirPath = autoPath.GetDirPath();
            var retValue = dirPath.GetMapOrUnc();

            retValue = Helpers.TorderelFolder.WellKnownTorderelFolder.NormalizeTorderelWellknownFolder(retValue);

            return retValue;
        }

        /// <summary>
        /// This method implements the initialization of various class members now it anables deferred 
        /// load so the unused members do not need to be loaded
        /// </summary>
        private void InitAutoLoadProperties()
        {
            this.autoDirPathDescription = new DatatypeStringAutoLoad(this, null, "Description", null);
            this.autoPath = new DatatypeDirPathAutoLoad(this, null, null, null);
        }

        /// <summary>
        /// This method creates a category context for the available directory and saves it
        /// </summary>
        /// <param name="configDB">Contains the database access context</param>
        /// <param name="machineName"></param>
        /// <param name="componentId"></param>
        /// <param name="dataCategory"></param>
        private void CreateSaveCategoryContext(ConfigDBAccess configDB, string machineName, DatatypeComponentId componentId, string dataCategory)
        {
            ConfigDBBase configDbBase;
            if (string.IsNullOrWhiteSpace(machineName))
            {
                configDbBase = configDB;
            }
            else
            {
                configDbBase = configDB.GetServerDB(machineName) as ConfigDBBase;
            }

            ConfigComponent configComponent =
                ConfigComponent.AttachToExistingComponent(configDbBase, componentId.Value);

            ConfigDataCategory categoryContext = new ConfigDataCategory(configComponent, dataCategory);
            this.SaveCategoryContext(categoryContext);
        }

        /// <summary>
        /// This method saves the category context and the values derived from it
        /// </summary>
        /// <param name="categoryContext">Category context</param>
        private void SaveCategoryContext(ConfigDataCategory categoryContext)
        {
            // save the category context, that is mandatory
            this.contextDataCategory = categoryContext;

            this.contextComponent = this.contextDataCategory.Context;
            // The database access is taken from the owning server database when the category
            // belongs to a server, and otherwise from the component's own context.
            ConfigDBBase context = categoryContext.Context.Context;
            if (context is ConfigServerDB)
            {
                this.contextConfigDBAccess = ((ConfigServerDB)context).Context;
            }
            else
            {
                this.contextConfigDBAccess = context as ConfigDBAccess;
            }

            this.contextMachineName = this.contextDataCategory.MachineName;
            this.contextComponentIdAsDatatype = this.contextDataCategory.ComponentIdDatatype;
            this.contextDataCategoryName = this.contextDataCategory.Name;
        }

        /// <summary>
        /// builds the ConfigKey with all it's parameters
        /// </summary>
        /// <returns>a referenz to the ConfigKey</returns>
        public IConfigKey GetAvailableDirectoryKey()
        {
            ConfigKey configKey;

            // An empty machine name selects the local registry location; any other name selects
            // the remote location.
            if (this.contextMachineName.Length == 0)
            {
                configKey =
                    new ConfigKey(this.contextConfigDBAccess, this.contextMachineName, ConfigKeyLocation.Local);
            }
            else
            {
                configKey =
                    new ConfigKey(this.contextConfigDBAccess, this.contextMachineName, ConfigKeyLocation.Remote);
            }

            // Build path key without machine name or componentname
            StringBuilder pathKeyBuffer = new StringBuilder("Components", 64);
            pathKeyBuffer.Append("\\");
            pathKeyBuffer.Append(this.contextComponentIdAsDatatype.Value);
            pathKeyBuffer.Append("\\");
            pathKeyBuffer.Append("AvailableDataDirectories");
            pathKeyBuffer.Append("\\");
            pathKeyBuffer.Append(this.contextDataCategoryName);
            pathKeyBuffer.Append("\\");
            pathKeyBuffer.Append("Dir");
            // The index is formatted with invariant culture so the key name stays the same on
            // every system locale.
            pathKeyBuffer.Append(this.InternalIndex.ToString(CultureInfo.InvariantCulture));

            return configKey.GetKey(pathKeyBuffer.ToString());
        }


        //--------------------------------------------
        // write
        //--------------------------------------------

        /// <summary>
        /// Resets the existing Data Path Id. Afterwards CreateIniFile can be called to write the directory informations into the cdbinfo.ini file
        /// </summary>
        public void ErrorResetDpIdAndCreateIniFile(out IConfigDBError writeError)
        {
            // With the cached id cleared, CreateIniFile writes the file without an id.
            this.ResetDataPathId();
            this.CreateIniFile(out writeError);
        }

        /// <summary>
        /// Creates the ini file
        /// </summary>
        /// <param name="writeError">errors that may occur</param>
        public void CreateIniFile(out IConfigDBError writeError)
        {
            writeError = null;

            //check if directory is visible
            if (this.IsAvailable())
            {
                CdbInfoIniFile cdbInfoIni = new CdbInfoIniFile(this.PathDnc);
                cdbInfoIni.DataCategory = this.DataCategory;
                cdbInfoIni.CompId = this.ComponentId;
                cdbInfoIni.Description = this.Description;
                DatatypeDirPath dirP = new DatatypeDirPath(this.PathDnc);
                cdbInfoIni.DriveType = ConfigAvailableDirectory.DrivetypeToBitField(dirP.TypeOfDrive);
                cdbInfoIni.Signature = this.BuildSignature();
                cdbInfoIni.ModifiedSignature  = this.BuildSignature();
                Helpers.OutputDebugStr.OutputVarArg("CSDP:", "CreateIniFile:{0}", cdbInfoIni.Signature);
           
                // The id is written only when one is already held; otherwise the file carries no
                // id.
                if ( this.DataPathIdRaw != null )
                {
                    cdbInfoIni.DpId = this.DataPathIdRaw;
                }

                cdbInfoIni.Save(out writeError);
            }
        }

        /// <summary>
        /// Resets the old dp id
        /// </summary>
        public void ResetDataPathId()
        {
            this.DataPathIdRaw = null;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                                    "{0}( compId={1}, category={2}, machine={3}, index={4})",
                                    GetType().Name,
                                    this.contextComponentIdAsDatatype != null ? this.contextComponentIdAsDatatype.Value : "<undefined value>",
                                    this.contextDataCategoryName ?? "<undefined value>",
                                    this.contextMachineName ?? "<undefined value>",
                                    this.internalIndex);
        }

       
        public DatatypeDirPath PathDncDatatype
        {
            get
            {
                this.autoPath.CdbLoadIfNotCached(false);
                return this.autoPath.GetDirPath();
            }
        }

        /// <summary>
        /// Gets the comp id and the category of the specified directory
        /// </summary>
        /// <param name="dncPath">Path with or without engineView</param>
        /// <param name="componentId">Id of component</param>
        /// <param name="dataCategory">Data category</param>
        public static void GetCompIdAndDataCat(string dncPath, out string componentId, out string dataCategory)
        {
            componentId = null;
            dataCategory = null;

            CdbInfoIniFile iniInfo = new CdbInfoIniFile(dncPath);

            if (iniInfo.Exists)
            {
                if (iniInfo.ReadCdbInfo())
                {
                    componentId = iniInfo.CompId;
                    dataCategory = iniInfo.DataCategory;
                }
            }
        }

        /// <summary>
        /// This method proccesses any service calls coming from outer sources by means of this module's service call system
        /// </summary>
        /// <param name="sender">Service call sender coming.</param>
        public void OnServiceCall(IServiceCallBase sender)
        {
                return;
        }
    }
}
