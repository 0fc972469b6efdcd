using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;
using System;
using System.Globalization;
using System.Security.Permissions;
using System.Text;

#nullable disable
namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// Records which available data directory a data category's selected slot points at. SelAvailDir,
  /// SelComponentID, SelComputer and SelLocation are auto-loaded entries under the key built by
  /// GetSelectedDirectoryKey.
  /// </summary>
  internal class ConfigSelectedDirectory : TransactedCachableAutoLoadBusinessObjectBase, IConfigSelectedDirectory
  {
    private readonly DatatypeDirPathInternalIndex internalIndex;
    /// <summary>
    /// Cached results derived from the stored entries. OnClearNonAutoLoadMembers resets them so
    /// that they are worked out again after a reload.
    /// </summary>
    private ConfigSelectedDirectory.TriState availableDirectoryIsLocal = ConfigSelectedDirectory.TriState.Undefined;
    private ConfigAvailableDirectory availableDirectory;
    private string availableDirectoryMachineName;
    private IConfigKey baseKey;
    private DatatypeRegExAutoLoad autoSelAvailDir;
    private DatatypeComponentIdAutoLoad autoSelComponentID;
    private DatatypeMachineNameAutoLoad autoSelComputer;
    private DatatypeStringAutoLoad autoSelLocation;
    private ConfigDataCategory contextDataCategory;
    private string contextMachineName;
    private string contextComponentId;
    private string contextDataCategoryName;
    private bool contextSelectedDirectoryIsLocal;

    /// <summary>
    /// Binds to an existing slot. Nothing is written here; the entries load lazily on first read.
    /// </summary>
    public ConfigSelectedDirectory(
      ConfigDataCategory categoryContext,
      DatatypeDirPathInternalIndex internalIndex)
    {
      using (ConfigLog.StartMethodTracing(this, categoryContext, internalIndex))
      {
        this.CheckSharedArgumentsOfAllConstructors(categoryContext, internalIndex);
        this.internalIndex = internalIndex;
        this.SaveDataCategoryContext(categoryContext);
        this.InitAutoLoads();
      }
    }

    /// <summary>
    /// Creates or overwrites the slot so it points at availableDirectory. All four entries are
    /// written inside one write transaction.
    /// </summary>
    public ConfigSelectedDirectory(
      ConfigDataCategory categoryContext,
      DatatypeDirPathInternalIndex internalIndex,
      IConfigAvailableDirectory availableDirectory)
    {
      using (ConfigLog.StartMethodTracing(this, categoryContext, internalIndex, availableDirectory))
      {
        this.CheckAllArguments(categoryContext, internalIndex, availableDirectory);
        this.internalIndex = internalIndex;
        this.SaveDataCategoryContext(categoryContext);
        this.InitAutoLoads();
        using (ConfigTaScopeWrite configTaScopeWrite = new ConfigTaScopeWrite(this))
        {
          // The stored reference has the form "$Dir<index>$". For example, index 3 is stored as
          // "$Dir3$", and SelAvailDirInternalIndex later reads 3 back through the regex group.
          this.SelAvailDir = "$Dir" + Convert.ToString(availableDirectory.InternalIndex, CultureInfo.InvariantCulture) + "$";
          this.SelComponentID = availableDirectory.ComponentId;
          this.SelComputer = availableDirectory.MachineName;
          // An empty machine name means a local directory. The own machine name is still stored,
          // and the location flag "0" marks the entry as local; "1" marks it as remote.
          if (string.IsNullOrEmpty(availableDirectory.MachineName))
          {
            this.SelComputer = SystemHelpers.MachineNameCached;
            this.SelLocation = "0";
          }
          else
            this.SelLocation = "1";
          // Without Complete the write scope does not commit, and the four entries are not kept as
          // a set.
          configTaScopeWrite.Complete();
        }
      }
    }

        public string ComponentId
        {
          get
          {
            using (ConfigLog.StartMethodTracing(this))
              return this.contextDataCategory.ComponentId;
          }
        }

        public string DataCategory
        {
          get
          {
            using (ConfigLog.StartMethodTracing(this))
              return this.contextDataCategory.Name;
          }
        }

        public IConfigAvailableDirectory AvailableDirectory
        {
            get
            {
                using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
                {
                    // Resolved only once per cache lifetime. The result depends on SelLocation,
                    // SelComputer and SelComponentID, so it must be cleared whenever they reload.
                    if (availableDirectory == null)
                    {
                        ConfigDataCategory availableDirectoryContext = GetAvailableDirectoryContext();
                        var selAvailDirInternalIndex = SelAvailDirInternalIndex;
                        availableDirectory = new ConfigAvailableDirectory(availableDirectoryContext, new DatatypeDirPathInternalIndex(selAvailDirInternalIndex));
                    }
                    ConfigLog.SetMethodReturnValue(methodTrace, availableDirectory);
                    return availableDirectory;
                }
            }
        }
        public bool AvailableDirectoryIsLocal
        {
            get
            {
                using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
                {
                    // Only "0" counts as local. Any other stored value, including an empty one,
                    // counts as remote.
                    if (availableDirectoryIsLocal == TriState.Undefined)
                        availableDirectoryIsLocal = SelLocation == "0" ? TriState.True : TriState.False;
                    ConfigLog.SetMethodReturnValue(methodTrace, availableDirectoryIsLocal);
                    return availableDirectoryIsLocal == TriState.True;
                }
            }
        }

        public string AvailableDirectoryMachineName
        {
          get
          {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
              // Local directories report an empty machine name even though SelComputer holds the
              // own machine name. Callers rely on empty meaning local.
              if (this.availableDirectoryMachineName == null)
              {
                if (this.AvailableDirectoryIsLocal)
                  this.availableDirectoryMachineName = "";
                else
                  this.availableDirectoryMachineName = this.SelComputer;
              }
              ConfigLog.SetMethodReturnValue(methodTrace, this.availableDirectoryMachineName);
              return this.availableDirectoryMachineName;
            }
          }
        }

        public short InternalIndex
        {
          get
          {
            using (ConfigLog.StartMethodTracing(this))
              return this.internalIndex.ValueAsShort;
          }
        }

        private string SelAvailDir
        {
          get
          {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
              this.PrefetchMembers();
              this.autoSelAvailDir.CdbLoadIfNotCached();
              ConfigLog.SetMethodReturnValue(methodTrace, this.autoSelAvailDir);
              return this.autoSelAvailDir.ValueValidated;
            }
          }
          set
          {
            using (ConfigLog.StartMethodTracing(this, value))
            {
              this.autoSelAvailDir.ValueValidated = value;
              this.autoSelAvailDir.CdbSave();
            }
          }
        }

        /// <summary>
        /// Parses the number out of the stored "$DirN$" value through the "logischerIndex" group,
        /// using invariant culture.
        /// </summary>
        public short SelAvailDirInternalIndex
        {
          get
          {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
              this.PrefetchMembers();
              this.autoSelAvailDir.CdbLoadIfNotCached();
              var namedGroup = this.autoSelAvailDir.GetRegEx().GetNamedGroup("logischerIndex");
              var returnValue = Convert.ToInt16(namedGroup, CultureInfo.InvariantCulture);
              ConfigLog.SetMethodReturnValue(methodTrace, returnValue);
              return returnValue;
            }
          }
        }

        private string SelComponentID
        {
          get
          {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
              this.PrefetchMembers();
              this.autoSelComponentID.CdbLoadIfNotCached();
              ConfigLog.SetMethodReturnValue(methodTrace, this.autoSelComponentID);
              return this.autoSelComponentID.ValueValidated;
            }
          }
          set
          {
            using (ConfigLog.StartMethodTracing(this, value))
            {
              this.autoSelComponentID.ValueValidated = value;
              this.autoSelComponentID.CdbSave();
            }
          }
        }

        internal string SelComputer
        {
          get
          {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
              this.PrefetchMembers();
              this.autoSelComputer.CdbLoadIfNotCached();
              ConfigLog.SetMethodReturnValue(methodTrace, this.autoSelComputer);
              return this.autoSelComputer.ValueValidated;
            }
          }
          set
          {
            using (ConfigLog.StartMethodTracing(this, value))
            {
              this.autoSelComputer.ValueValidated = value;
              this.autoSelComputer.CdbSave();
            }
          }
        }

        private string SelLocation
        {
          get
          {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
              this.PrefetchMembers();
              this.autoSelLocation.CdbLoadIfNotCached();
              ConfigLog.SetMethodReturnValue(methodTrace, this.autoSelLocation);
              return this.autoSelLocation.ValueValidated;
            }
          }
          set
          {
            using (ConfigLog.StartMethodTracing(this, value))
            {
              this.autoSelLocation.ValueValidated = value;
              this.autoSelLocation.CdbSave();
            }
          }
        }

    /// <summary>
    /// Both constructors need a non-null category and an index of at least 1. Zero and negative
    /// indexes are rejected because slot keys are named "Sel1", "Sel2" and so on.
    /// </summary>
    private void CheckSharedArgumentsOfAllConstructors(
      ConfigDataCategory checkCategoryContext,
      DatatypeDirPathInternalIndex checkInternalIndex)
    {
      CdbErrorInvalidArgument invalidArgument = null;
      if (checkCategoryContext == null)
      {
        invalidArgument = new CdbErrorInvalidArgument(this, "categoryContext", "null");
        throw new ConfigException(invalidArgument);
      }
      if (checkInternalIndex == null)
      {
        invalidArgument = new CdbErrorInvalidArgument(this, "internalIndex", "null");
        throw new ConfigException(invalidArgument);
      }
      if (checkInternalIndex.ValueAsShort <= 0)
      {
        invalidArgument = new CdbErrorInvalidArgument(this, "internalIndex", checkInternalIndex.ToString());
        throw new ConfigException(invalidArgument);
      }
    }

    /// <summary>
    /// Adds the null check that only the second constructor needs, after the shared checks.
    /// </summary>
    private void CheckAllArguments(
      ConfigDataCategory checkCategoryContext,
      DatatypeDirPathInternalIndex checkInternalIndex,
      IConfigAvailableDirectory checkAvailableDirectory)
    {
      this.CheckSharedArgumentsOfAllConstructors(checkCategoryContext, checkInternalIndex);
      if (checkAvailableDirectory == null)
      {
        CdbErrorInvalidArgument invalidArgument = new CdbErrorInvalidArgument(this, "availableDirectory", "null");
        throw new ConfigException(invalidArgument);
      }
    }

    private void InitAutoLoads()
    {
      using (ConfigLog.StartMethodTracing(this))
      {
        // Must match CoSelDirConsts.SelAvailDirRegExPattern and the "$DirN$" format written in the
        // constructor; the group name is read back by SelAvailDirInternalIndex.
        this.autoSelAvailDir = new DatatypeRegExAutoLoad((object) this, null, null, null, "\\$Dir(?<logischerIndex>\\d*)\\$");
        this.autoSelComponentID = new DatatypeComponentIdAutoLoad(this, null, "SelComponentID");
        this.autoSelComputer = new DatatypeMachineNameAutoLoad(this, null, "SelComputer");
        this.autoSelLocation = new DatatypeStringAutoLoad(this, null, "SelLocation");
      }
    }

    /// <summary>
    /// Copies the category's identity once. An empty MachineName marks the selecting category as
    /// local; a null one would throw at Length.
    /// </summary>
    private void SaveDataCategoryContext(ConfigDataCategory categoryContext)
    {
      using (ConfigLog.StartMethodTracing(this, categoryContext))
      {
        this.contextDataCategory = categoryContext;
        this.contextMachineName = this.contextDataCategory.MachineName;
        this.contextComponentId = this.contextDataCategory.ComponentId;
        this.contextDataCategoryName = this.contextDataCategory.Name;
        this.contextSelectedDirectoryIsLocal = this.contextMachineName.Length == 0;
      }
    }

    /// <summary>
    /// Builds a path such as
    /// Components\&lt;componentId&gt;\Versions\&lt;mainVersion&gt;\SelectedDataDirectories\&lt;category&gt;\Sel3
    /// below the delta server key.
    /// </summary>
    public IConfigKey GetSelectedDirectoryKey()
    {
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
      {
        StringBuilder stringBuilder = new StringBuilder("Components", 64);
        stringBuilder.Append("\\");
        stringBuilder.Append(this.contextComponentId);
        stringBuilder.Append("\\");
        stringBuilder.Append("Versions");
        stringBuilder.Append("\\");
        stringBuilder.Append(this.contextDataCategory.MainVersion);
        stringBuilder.Append("\\");
        stringBuilder.Append("SelectedDataDirectories");
        stringBuilder.Append("\\");
        stringBuilder.Append(this.contextDataCategoryName);
        stringBuilder.Append("\\");
        stringBuilder.Append("Sel");
        stringBuilder.Append(this.InternalIndex.ToString(CultureInfo.InvariantCulture));
        string subKeyPath = stringBuilder.ToString();
        // The root is always the DeltaConfigServer location of the component's database context,
        // whatever machine the category belongs to.
        IConfigKey key = new ConfigKey(this.contextDataCategory.Context.Context, "", ConfigKeyLocation.DeltaConfigServer).GetKey(subKeyPath);
        ConfigLog.SetMethodReturnValue(methodTrace, key);
        return key;
      }
    }

    /// <summary>
    /// Finds the data category that owns the referenced available directory. Local directories come
    /// from the database access; remote ones come from the server database named by
    /// AvailableDirectoryMachineName. A context that is not local must be a ConfigServerDB, or the
    /// casts throw.
    /// </summary>
    private ConfigDataCategory GetAvailableDirectoryContext()
    {
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
      {
        ConfigDataCategory dataCategoryAsConfigDataCategory;
        ConfigComponent context = this.contextDataCategory.Context;
        ConfigDBBase context1 = context.Context;
        ConfigDBAccess configDbAccess;
        if (this.AvailableDirectoryIsLocal)
        {
          // A selection made on a server context reaches local directories through that server's
          // owning access object.
          configDbAccess = !this.contextSelectedDirectoryIsLocal ? ((ConfigServerDB) context1).Context : (ConfigDBAccess) context1;
          dataCategoryAsConfigDataCategory = configDbAccess.GetComponentAsConfigComponent(this.SelComponentID).GetDataCategoryAsConfigDataCategory(this.DataCategory);
        }
        else
        {
          // Every branch yields the access object that owns the context. The server database is
          // then looked up by name from there.
          if (this.contextSelectedDirectoryIsLocal || string.Compare(this.contextMachineName, this.AvailableDirectoryMachineName, StringComparison.OrdinalIgnoreCase) != 0)
            configDbAccess = this.contextSelectedDirectoryIsLocal ? (ConfigDBAccess) context1 : ((ConfigServerDB) context1).Context;
          else
            configDbAccess = ((ConfigServerDB) context1).Context;
          ConfigServerDB serverDb = (ConfigServerDB) configDbAccess.GetServerDB(this.AvailableDirectoryMachineName);
          dataCategoryAsConfigDataCategory = serverDb.GetComponentAsConfigComponent(this.SelComponentID).GetDataCategoryAsConfigDataCategory(this.DataCategory);
        }
        ConfigLog.SetMethodReturnValue(methodTrace, dataCategoryAsConfigDataCategory);
        return dataCategoryAsConfigDataCategory;
      }
    }

    public override string ToString()
    {
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
      {
        string returnValue = string.Format(CultureInfo.InvariantCulture, "{0}( compId={1}, category={2}, internalIndex={3})", this.GetType().Name, this.contextDataCategory != null ? this.contextComponentId : "<undefined value>", this.contextDataCategory != null ? this.contextDataCategoryName : "<undefined value>", this.InternalIndex);
        ConfigLog.SetMethodReturnValue(methodTrace, returnValue);
        return returnValue;
      }
    }

    /// <summary>
    /// The components, categories, indexes and all four stored entries must match. Strings are
    /// compared ordinally, ignoring case, and all entries are loaded from both objects.
    /// </summary>
    public bool SelectedDirectoriesAreEqual(ConfigSelectedDirectory selectedDirectory)
    {
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this, selectedDirectory))
      {
        bool returnValue = false;
        if (string.Compare(this.ComponentId, selectedDirectory.ComponentId, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(this.DataCategory, selectedDirectory.DataCategory, StringComparison.OrdinalIgnoreCase) == 0 && this.InternalIndex == selectedDirectory.InternalIndex && string.Compare(this.SelAvailDir, selectedDirectory.SelAvailDir, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(this.SelComponentID, selectedDirectory.SelComponentID, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(this.SelComputer, selectedDirectory.SelComputer, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(this.SelLocation, selectedDirectory.SelLocation, StringComparison.OrdinalIgnoreCase) == 0)
          returnValue = true;
        ConfigLog.SetMethodReturnValue(methodTrace, returnValue);
        return returnValue;
      }
    }

    protected override void OnPrefetchNonAutoLoadMembers()
    {
    }

    /// <summary>
    /// baseKey is left alone, because the key path depends only on the fixed context and index.
    /// </summary>
    protected override void OnClearNonAutoLoadMembers()
    {
      this.availableDirectory = null;
      this.availableDirectoryIsLocal = ConfigSelectedDirectory.TriState.Undefined;
      this.availableDirectoryMachineName = null;
    }

    public override IConfigKey GetBaseKey(
      DatatypeBaseCdbBinded autoLoadProperty,
      object userDefinedParam,
      bool bIgnoreErrors,
      out IConfigDBError outConfigError)
    {
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this, autoLoadProperty, userDefinedParam, bIgnoreErrors))
      {
        outConfigError = null;
        // Built once and reused for every auto-loaded entry of this object.
        if (this.baseKey == null)
          this.baseKey = this.GetSelectedDirectoryKey();
        ConfigLog.SetMethodReturnValue(methodTrace, this.baseKey);
        return this.baseKey;
      }
    }

    protected static class CoSelDirConsts
    {
      public const string SelectedDataDirectoriesKeyName = "SelectedDataDirectories";
      public const string SelectedDataDirectoryKeyNamePrefix = "Sel";
      public const string SelComponentIdEntryName = "SelComponentID";
      public const string SelComputerEntryName = "SelComputer";
      public const string SelLocationEntryName = "SelLocation";
      public const string ComponentsKeyName = "Components";
      public const string VersionsKeyName = "Versions";
      public const string NamedGroupLogischerIndex = "logischerIndex";
      public const string SelAvailDirRegExPattern = "\\$Dir(?<logischerIndex>\\d*)\\$";
    }

    /// <summary>
    /// Undefined marks a flag that has not been worked out yet; False and True hold the result.
    /// </summary>
    private enum TriState
    {
      False = 0,
      True = 1,
      Undefined = -1,
    }
  }
}
