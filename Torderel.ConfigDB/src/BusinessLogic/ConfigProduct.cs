using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Torderel.ConfigDB.ErrorHandling.CdbErrorComp;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc4;
using Torderel.ConfigDB.ErrorHandling.CdbErrorVersion;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// Base implementation class for a software component or software package.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
    MessageId = "Co", Justification = "Co = Component/Package. Naming by BAMF decision.")]
  [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Pro",
    Justification = "Pro = Product. Naming by BAMF decision.")]
  [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Comp",
    Justification = "Comp = Component. Naming by BAMF decision.")]
  internal abstract class ConfigProduct : TransactedCachableAutoLoadBusinessObjectBase, IConfigProduct
  {
    #region Public Properties/Methods

    public int BuildNumber
    {
      get
      {
        CheckValidComponent();
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the dword BuildNumber.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();
          bool cached = autoBuildNumber.CdbLoadIfNotCached(false);

          // A stored DWORD above int.MaxValue makes Convert.ToInt32 throw OverflowException.
          int buildNumber = Convert.ToInt32(autoBuildNumber.ValueValidated);
          ConfigLog.SetMethodReturnValue(methodTrace, buildNumber);
          return buildNumber;
        }
      }
      set
      {
        CheckValidComponent();
        using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // Converting a negative value to uint throws OverflowException before the value is
          // stored.
          autoBuildNumber.ValueValidated = Convert.ToUInt32(value);
          autoBuildNumber.CdbSave();
          ConfigLog.SetMethodReturnValue(_methodTrace, autoBuildNumber);
        }
      }
    }

    public string ComponentId
    {
      get
      {
        if (HasInvalidComponentId)
          return emptyOrNullComponentId;
        else
          return m_DtProductId.Value;
      }
    }

    public string CompVersion
    {
      get
      {
        CheckValidComponent();
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the string CompVersion.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();
          bool cached = autoCompVersion.CdbLoadIfNotCached(false);
          ConfigLog.SetMethodReturnValue(methodTrace, autoCompVersion);

          return autoCompVersion.ValueValidated;
        }
      }
      set
      {
        CheckValidComponent();
        using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this, value))
        {
          autoCompVersion.ValueValidated = value;
          autoCompVersion.CdbSave();
          ConfigLog.SetMethodReturnValue(_methodTrace, autoCompVersion);
        }
      }
    }

    public string CopyrightYear
    {
      get
      {
        CheckValidComponent();
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the string CopyrightYear.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();
          bool cached = autoCopyrightYear.CdbLoadIfNotCached(false);
          ConfigLog.SetMethodReturnValue(methodTrace, autoCopyrightYear);

          return autoCopyrightYear.ValueValidated;
        }
      }
      set
      {
        CheckValidComponent();
        using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this, value))
        {
          autoCopyrightYear.ValueValidated = value;
          autoCopyrightYear.CdbSave();
          ConfigLog.SetMethodReturnValue(_methodTrace, autoCopyrightYear);
        }
      }
    }

    public string InstallDate
    {
      get
      {
        CheckValidComponent();
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the string InstallDate.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();
          bool cached = autoInstallDate.CdbLoadIfNotCached(false);
          ConfigLog.SetMethodReturnValue(methodTrace, autoInstallDate);

          return autoInstallDate.ValueValidated;
        }
      }
      set
      {
        CheckValidComponent();
        using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this, value))
        {
          autoInstallDate.ValueValidated = value;
          autoInstallDate.CdbSave();
          ConfigLog.SetMethodReturnValue(_methodTrace, autoInstallDate);
        }
      }
    }

    public string InstallLocation
    {
      get
      {
        CheckValidComponent();
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the string InstallLocation.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();

          // Both values are reloaded together when either one is missing from the cache. A
          // half-cached pair could otherwise mix a new type with an old location.
          if ((autoInstallLocations.Cached == false) || (autoInstallType.Cached == false))
          {
            ReadInstallTypeAndLocation(false);
          }

          string sInstallLocation;
          // A server installation reports the server's machine name as its location, not the
          // stored token list.
          if (InstallType == ConfigInstallType.Server)
            sInstallLocation = MachineName;
          else
            sInstallLocation = autoInstallLocations.ValueValidated;

          ConfigLog.SetMethodReturnValue(methodTrace, autoInstallLocations);
          return sInstallLocation;
        }
      }
    }

    public ConfigInstallType InstallType
    {
      get
      {
        CheckValidComponent();
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the string InstallType.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();

          if ((autoInstallLocations.Cached == false) || (autoInstallType.Cached == false))
          {
            ReadInstallTypeAndLocation(false);
          }
          ConfigLog.SetMethodReturnValue(methodTrace, autoInstallType);
          return autoInstallType.GetInstallType().InstallType;
        }
      }
    }

    public bool IsPatch
    {
      get
      {
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          CheckBaseInstallation();
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the bool IsPatch.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();
          autoIsPatch.CdbLoadIfNotCached(false);
          bool isPatch = autoIsPatch.Value;
          ConfigLog.SetMethodReturnValue(methodTrace, isPatch);
          return isPatch;
        }
      }
      set
      {
        using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this))
        {
          CheckBaseInstallation();
          autoIsPatch.Value = value;
          autoIsPatch.CdbSave();
          ConfigLog.SetMethodReturnValue(_methodTrace, autoIsPatch);
        }
      }
    }

    public bool IsPilot
    {
      get
      {
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          CheckBaseInstallation();
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the bool IsPilot.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();
          autoIsPilot.CdbLoadIfNotCached(false);
          bool isPilot = autoIsPilot.Value;
          ConfigLog.SetMethodReturnValue(methodTrace, isPilot);
          return isPilot;
        }
      }
      set
      {
        using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this))
        {
          CheckBaseInstallation();
          autoIsPilot.Value = value;
          autoIsPilot.CdbSave();
          ConfigLog.SetMethodReturnValue(_methodTrace, autoIsPilot);
        }
      }
    }

    public string MachineName
    {
      get { return context.MachineName; }
    }

    public string MainVersion
    {
      get
      {
        CheckValidComponent();

        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // The main version is resolved once and cached in mainVersion for the life of this
          // object. Only SetMainVersion and the product-creation paths change it afterwards.
          if (mainVersion == null)
          {
            using (new ConfigTaScopeRead(this))
            {
              // forceLocal is true exactly when the context is local. A remote context reads the
              // base key on the remote machine.
              IConfigKey KeyComponentOrPackage = GetComponentOrPackageBaseKey(MachineName.Length == 0, false);
              if (KeyComponentOrPackage != null)
              {
                IConfigKey KeyMainVersion = FindBiggestVersionKey(KeyComponentOrPackage);
                if (KeyMainVersion != null)
                  mainVersion = KeyMainVersion.Name;
              }

              if (mainVersion == null)
              {
                // "00.00" is the sentinel for "no version key found". It is compared against in
                // IsSuccessfullyInstalled, ThrowExceptionIfNoMainVersion and
                // RepairMainVersionOnServerProduct, so all of these must stay consistent.
                mainVersion = "00.00";
              }
            }
          }

          ConfigLog.SetMethodReturnValue(methodTrace, mainVersion);
          return mainVersion;
        }
      }
    }

    /// <summary>
    /// On a remote context with no version found, this falls back to the main version of the same
    /// component or package from a freshly created ConfigDB instance. It copies that version only
    /// when the fallback version is not "00.00". Nothing is written to storage; only the cached
    /// mainVersion changes.
    /// </summary>
    private void RepairMainVersionOnServerProduct()
    {
      if (MainVersion == "00.00" && !string.IsNullOrEmpty(MachineName))
      {
        if (this is  ConfigComponent)
        {
          var productFallback = ConfigDBFactory.CreateConfigDBInstance().GetComponent(ComponentId);
          var mainVersionFallback = productFallback.MainVersion;
          if (mainVersionFallback != "00.00")
          {
            SetMainVersion(mainVersionFallback);
          }
        }

        if (this is ConfigPackage)
        {
          var productFallback = ConfigDBFactory.CreateConfigDBInstance().GetPackage(ComponentId);
          var mainVersionFallback = productFallback.MainVersion;
          if (mainVersionFallback != "00.00")
          {
            SetMainVersion(mainVersionFallback);
          }
        }
      }
    }

    /// <summary>
    /// Renames the highest version key and updates the cached main version inside one write scope.
    /// The rename takes effect only if Complete is reached.
    /// </summary>
    public void RenameMainVersion(string newMainVersion)
    {
      using (ConfigLog.StartMethodTracing(this))
      {
        // Constructing DatatypeVersionId validates the new version before any key is touched.
        var dtNewVersionId = new DatatypeVersionId(newMainVersion);

        using (var transaction = new ConfigTaScopeWrite(this))
        {
          IConfigKey keyVersion = GetComponentOrPackageVersionBaseKey(string.IsNullOrEmpty(this.MachineName), false, false);
          // The cached main version is updated together with the key name, so later key lookups by
          // MainVersion find the renamed key.
          keyVersion.Name = dtNewVersionId.Value;
          SetMainVersion(dtNewVersionId.Value);

          transaction.Complete();
        }
      }
    }

    public string ProductName
    {
      get
      {
        CheckValidComponent();
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the string ProductName.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();
          bool cached = autoProductName.CdbLoadIfNotCached(false);
          ConfigLog.SetMethodReturnValue(methodTrace, autoProductName);
          return autoProductName.ValueValidated;
        }
      }
      set
      {
        CheckValidComponent();
        using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this, value))
        {
          // Null names and names longer than 40 characters are rejected with a product-specific
          // error before anything is saved.
          if ((value == null) || (value.Length > CoProConsts.ProductInfoName_MaxCharacters))
          {
            var cdbError = new CdbErrorInvalidProductInfoName(this, ComponentId, MainVersion, value);
            throw new ConfigException(cdbError);
          }

          autoProductName.ValueValidated = value;
          autoProductName.CdbSave();
          ConfigLog.SetMethodReturnValue(_methodTrace, autoProductName);
        }
      }
    }

    public string ProductNameWithVersion
    {
      get
      {
        CheckValidComponent();
        return ProductName + " " + ProductVersion;
      }
    }

    public string ProductVersion
    {
      get
      {
        CheckValidComponent();
        using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
        {
          // 2012-06-28: #22585 PerfomanceBackport
          // the next call to Prefetchmembers will initialize (hard bindings) only all members that are needed to read the string ProductVersion.
          // The complete initialization happens on Component or PackageManger level
          PrefetchMembers();
          bool cached = autoProductVersion.CdbLoadIfNotCached(false);
          ConfigLog.SetMethodReturnValue(methodTrace, autoProductVersion);
          return autoProductVersion.ValueValidated;
        }
      }
      set
      {
        CheckValidComponent();
        using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this, value))
        {
          autoProductVersion.ValueValidated = value;
          autoProductVersion.CdbSave();
          ConfigLog.SetMethodReturnValue(_methodTrace, autoProductVersion);
        }
      }
    }

    /// <summary>
    /// The location and type caches are dropped and the type is reloaded first, so the Standalone
    /// check sees the stored value.
    /// </summary>
    public void AddWorkstationWithWSInstallation(string computerName)
    {
      CheckValidComponent();
      autoInstallLocations.Clear();
      autoInstallType.CdbLoad(true);
      using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this))
      {
        if (InstallType == ConfigInstallType.Standalone)
        {
          var cdbError = new CdbErrorStandaloneInstallTypeNotSupported(this, "AddWorkstationWithWSInstallation");
          throw new ConfigException(cdbError);
        }

        // An empty or null name defaults to the current machine's name.
        if (string.IsNullOrEmpty(computerName))
        {
          computerName = SystemHelpers.MachineNameCached;
        }

        CheckBaseInstallation();
        autoInstallLocations.CdbLoadIfNotCached(true);
        DatatypeTokenListUnique InstallLocationList = autoInstallLocations.GetUniqueTokenList();
        // The list is unique, so appending a name that is already present does not create a second
        // entry.
        InstallLocationList.AppendToken(computerName);
        autoInstallLocations.CdbSave();
        ConfigLog.SetMethodReturnValue(_methodTrace, autoInstallLocations);
      }
    }

    public ConfigDBBase Context
    {
      get { return context; }
    }

    public IConfigKey GetAppSectionMachine(ConfigKeySection section)
    {
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this, section))
      {
        if (section == ConfigKeySection.None)
        {
          var cdbErr = new CdbErrorWrongEnumConfigKeySection(this, section.ToString());
          throw new ConfigException(cdbErr);
        }

        CheckValidComponent();

        RepairMainVersionOnServerProduct();

        IConfigKey retKey;
        if (MachineName.Length == 0)
          retKey = new ConfigKey(this, MachineName, ConfigKeyLocation.ProgramHklm, section);
        else
          retKey = new ConfigKey(this, MachineName, ConfigKeyLocation.RemoteHklm, section);

        ConfigLog.SetMethodReturnValue(methodTrace, retKey);

        return retKey;
      }
    }

    public string[] GetWorkstationsWithWSInstallation()
    {
      CheckValidComponent();
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
      {
        // With no version key present, the result is an empty array rather than null.
        string[] arRetInstallLocations = new string[0];
        if (this.ProductHasNoVersions() == false)
        {
          // The cache is cleared before loading so the list reflects what is stored now.
          autoInstallLocations.Clear();
          autoInstallLocations.CdbLoadIfNotCached(true);
          DatatypeTokenListUnique InstallLocationList = autoInstallLocations.GetUniqueTokenList();
          arRetInstallLocations = InstallLocationList.GetTokenAsStringArray();
        }

        ConfigLog.SetMethodReturnValue(methodTrace, arRetInstallLocations);
        return arRetInstallLocations;
      }
    }

    /// <summary>
    /// A product counts as available when CompVersion can be loaded. Load errors are ignored and
    /// read as not available.
    /// </summary>
    public bool IsAvailable()
    {
      if (HasInvalidComponentId)
      {
        return false;
      }
      using (ConfigLog.StartMethodTracing(this))
      {
        bool bAvailable = true;
        autoCompVersion.CdbLoadIfNotCached(true);
        if (autoCompVersion.Cached == false)
          bAvailable = false;
        return bAvailable;
      }
    }

    /// <summary>
    /// A product counts as installed only when a main version exists and InstallCanceled loads as
    /// 0. A missing entry or any other value means not installed.
    /// </summary>
    public bool IsSuccessfullyInstalled()
    {
      if (HasInvalidComponentId)
      {
        return false;
      }
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
      {
        bool bReturnvalue = false;
        try
        {
          // #31165: This prevents MML Fehler 8197 from occuring. The
          // reason is that there is no installation here.
          if (string.Compare(MainVersion, "00.00", StringComparison.OrdinalIgnoreCase) != 0)
          {
            autoInstallCanceled.Clear();
            autoInstallCanceled.CdbLoadIfNotCached(true);
            if (autoInstallCanceled.Cached)
            {
              uint ret = autoInstallCanceled.ValueValidated;
              if (ret == 0)
                bReturnvalue = true;
            }
          }
        }
        catch (ConfigException)
        {
          IConfigDBError cdbError = new CdbErrorCompNotSuccessfullyInstalled(null, this.m_DtProductId.ToString(), MachineName.Length.ToString(CultureInfo.CurrentCulture));
          new ConfigException(cdbError);
          bReturnvalue = false;
        }
        catch (Exception lowLevelEx)
        {
          IConfigDBError cdbError = new CdbErrorGeneralError(null, "Bei der Überprüfung, ob die Komponente: " + m_DtProductId + " korrekt installiert wurde, trat folgender Fehler auf: " + lowLevelEx.Message);
          new ConfigException(cdbError);
          bReturnvalue = false;
        }

        ConfigLog.SetMethodReturnValue(methodTrace, bReturnvalue);
        return bReturnvalue;
      }
    }

    public void RemoveWorkstationWithWSInstallation(string computerName)
    {
      CheckValidComponent();
      using (IConfigMethodTrace _methodTrace = ConfigLog.StartMethodTracing(this))
      {
        CheckBaseInstallation();
        if (InstallType == ConfigInstallType.Standalone)
        {
          var cdbError = new CdbErrorStandaloneInstallTypeNotSupported(this, "RemoveWorkstationWithWSInstallation");
          throw new ConfigException(cdbError);
        }

        // An empty or null name defaults to the current machine's name, the same as in
        // AddWorkstationWithWSInstallation.
        if (string.IsNullOrEmpty(computerName))
        {
          computerName = SystemHelpers.MachineNameCached;
        }

        autoInstallLocations.Clear();
        autoInstallLocations.CdbLoadIfNotCached(true);
        DatatypeTokenListUnique InstallLocationList = autoInstallLocations.GetUniqueTokenList();
        // Removes only the first matching token. The list is unique, so there is at most one.
        InstallLocationList.RemoveFirstToken(computerName);
        autoInstallLocations.CdbSave();
        ConfigLog.SetMethodReturnValue(_methodTrace, InstallLocationList);
      }
    }

    /// <summary>
    /// Rejects None, a change during a write transaction, and a type that does not match the
    /// context (local or remote), in that order.
    /// </summary>
    public void SetInstallType(ConfigInstallType installType, string installLocation)
    {
      using (ConfigLog.StartMethodTracing(this, installType, installLocation))
      {
        if (installType == ConfigInstallType.None)
        {
          var cdbError = new CdbErrorInvalidInstallType(this, "<none>", ComponentId,
            MainVersion);
          throw new ConfigException(cdbError);
        }

        CheckValidComponent();

        // The install type may not change while a write transaction is active on this thread.
        // SetInstallTypeInternalRaw opens its own write scope, and ClearCache runs afterwards.
        if (TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().
          WriteTransactionActive)
        {
          var cdbError = new CdbErrorInstTypeChgNotAllowed(this);
          throw new ConfigException(cdbError);
        }

        // The only valid value on a workstation is STANDALONE
        if (((installType == ConfigInstallType.Server) && (MachineName.Length == 0)))
        {
          var cdbError = new CdbErrorServerInstallTypeNotSupported(this, "SetInstallType");
          throw new ConfigException(cdbError);
        }

        // The only valid value on a server is SERVER
        if (((installType == ConfigInstallType.WorkStation) && (MachineName.Length != 0)))
        {
          var cdbError = new CdbErrorServerInstallTypeNotSupported(this, "SetInstallType");
          throw new ConfigException(cdbError);
        }

        CheckBaseInstallation();

        // The new values are written to storage first. The cache is cleared after that, so the
        // next reads come back from storage instead of the values set in memory.
        SetInstallTypeInternalRaw(installType, installLocation);

        ClearCache();
      }
    }

    public int CompareCompVersion(string versionToCompare)
    {
      CheckValidComponent();
      return Torderel.ConfigDB.BusinessLogic.CompVersion.Compare(CompVersion, versionToCompare);
    }

    public override string ToString()
    {
      string mcid = m_DtProductId == null ? "<null>" : m_DtProductId.Value;
      return string.Format(CultureInfo.InvariantCulture, "{0}(compId={1}, machineName={2})", GetType().Name, mcid,
        (context != null) ? context.MachineName : "<undefined value>");
    }

    /// <summary>
    /// Throws the local or the server variant of the no-version error, depending on whether
    /// MachineName is empty.
    /// </summary>
    public void ThrowExceptionIfNoMainVersion()
    {
      if (string.Compare(MainVersion, "00.00", StringComparison.OrdinalIgnoreCase) == 0)
      {
        if (MachineName.Length == 0)
        {
          var cdbError = new CdbErrorNoVersion(this, ComponentId, "00.00");
          throw new ConfigException(cdbError);
        }

        var cdbErrorS = new CdbErrorNoVersionOnServer(this, MachineName, ComponentId, "00.00");
        throw new ConfigException(cdbErrorS);
      }
    }


    #endregion Public Properties/Methods

    #region Protected  Properties/Methods
    protected static class CoProConsts
    {
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string ComponentVersions_SubKeyName = @"Versions";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string InstallType_SubKeyName = @"InstallType";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string InstallKind_EntryName = "InstallKind";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string InstallLocation_EntryName = "InstallLocation";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string InstallKind_EntryValueWorkstation = "WORKSTATION";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string InstallKind_EntryValueServer = "SERVER";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string InstallKind_EntryValueStandalone = "STANDALONE";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string BuildNumber_EntryName = "BuildNumber";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string CompVersion_EntryName = "CompVersion";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string CopyrightYear_EntryName = "CopyrightYear";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string InstallDate_EntryName = "InstallDate";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string PilotVersion_EntryName = "PilotVersion";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string PatchVersion_EntryName = "Patch";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string ProductInfoName_EntryName = "ProductInfoName";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const string ProductInfoVersion_EntryName = "ProductInfoVersion";
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string",
        Justification = "Fuer bessere Lesbarkeit im Code.")]
      public const int ProductInfoName_MaxCharacters = 40;
      public static string ProgDirSubKeyName = "ProtectedDirectories";
      public static string ProgDirFixed_EntryName = "FixedProgDir";
      public static string ProgDir_EntryName = "ProgDir";
      public static string ProgDirExtension_EntryName = "ProgDirExtension";
    }

    protected abstract string GetComponentOrPackageSubString();
    protected abstract void OnCreateProduct();

    protected bool HasInvalidComponentId
    {
      get
      {
        return m_DtProductId == null;
      }
    }

    /// <summary>
    /// Constructing DatatypeComponentId with null is the way this method signals a missing id.
    /// </summary>
    protected void CheckValidComponent()
    {
      using (ConfigLog.StartMethodTracing(this))
      {
        if (HasInvalidComponentId)
        {
          new DatatypeComponentId(null);
        }
      }
    }

    /// <summary>
    /// Macht interne Member fuer Tests zugaenglich.
    /// </summary>
    internal DatatypeStringAutoLoad GetAutoProductVersionForTest()
    {
      return autoProductVersion;
    }

    private void SetMainVersion(string mVersion)
    {
      mainVersion = mVersion;
    }

    /// <summary>
    /// bIgnoreErrors only suppresses the error when no version key exists. A missing base key still
    /// throws from GetComponentOrPackageBaseKey.
    /// </summary>
    public IConfigKey GetComponentOrPackageVersionBaseKey(bool forceLocal, bool isWriteAccess, bool bIgnoreErrors)
    {
      return GetComponentOrPackageVersionBaseKey(null, forceLocal, isWriteAccess, bIgnoreErrors);
    }

    protected IConfigKey GetComponentOrPackageVersionBaseKey(DatatypeBaseCdbBinded sender, bool forceLocal, bool isWriteAccess, bool bIgnoreErrors)
    {
      CheckValidComponent();
      using (new ConfigTaScopeRead(this))
      {
        IConfigKey KeyComponentOrPackage = GetComponentOrPackageBaseKey(sender, forceLocal, isWriteAccess);
        IConfigKey KeyMainVersion = FindBiggestVersionKey(KeyComponentOrPackage);

        if ((KeyMainVersion == null) && (!bIgnoreErrors))
        {
          // kein Fehler beim Installationscheck
          if (forceLocal || (MachineName.Length == 0))
          {
            var cdbError = new CdbErrorNoVersion(this, ComponentId, String.Empty);
            throw new ConfigException(cdbError);
          }

          var cdbErrorS = new CdbErrorNoVersionOnServer(this, MachineName, ComponentId, String.Empty);
          throw new ConfigException(cdbErrorS);
        }
        return KeyMainVersion;
      }
    }

    public IConfigKey GetComponentOrPackageBaseKey(bool forceLocal, bool isWriteAccess)
    {
      return GetComponentOrPackageBaseKey(null, forceLocal, isWriteAccess);
    }

    /// <summary>
    /// Builds the path "&lt;sub string&gt;\&lt;ComponentId&gt;" under local or remote HKLM.
    /// forceLocal overrides the context. Throws a local or server no-version error when that key is
    /// absent, so it never returns null.
    /// </summary>
    protected IConfigKey GetComponentOrPackageBaseKey(DatatypeBaseCdbBinded sender, bool forceLocal, bool isWriteAccess)
    {
      IConfigKey KeyMachine;
      if (forceLocal)
        KeyMachine = new ConfigKey(Context, String.Empty, ConfigKeyLocation.ProgramHklm);
      else
      {
        if (MachineName.Length == 0)
          KeyMachine = new ConfigKey(Context, String.Empty, ConfigKeyLocation.ProgramHklm);
        else
          KeyMachine = new ConfigKey(Context, MachineName, ConfigKeyLocation.RemoteHklm);
      }
      // The path separator is a single backslash, as expected for registry-style key paths.
      IConfigKey KeyComponentOrPackage = KeyMachine.GetKey(GetComponentOrPackageSubString() + @"\" + ComponentId);

      if (KeyComponentOrPackage == null)
      {
        // Etwas anderes als Version oder Checksum gefragt? ==> ex. nicht, weil Installation falsch
        if (forceLocal || (MachineName.Length == 0))
        {
          var cdbError = new CdbErrorNoVersion(this, ComponentId, String.Empty);
          throw new ConfigException(cdbError);
        }
        else
        {
          var cdbErrorS = new CdbErrorNoVersionOnServer(this, MachineName, ComponentId, String.Empty);
          throw new ConfigException(cdbErrorS);
        }
      }
      return KeyComponentOrPackage;
    }

    /// <summary>
    /// Reading InstallType here loads the type and location if they are not cached. It throws when
    /// the type is None.
    /// </summary>
    protected void CheckBaseInstallation()
    {
      CheckValidComponent();
      // Ist Komponente Standalone nicht vorhanden?
      if (InstallType == ConfigInstallType.None)
      {
        if (MachineName.Length == 0)
        {
          var cdbError = new CdbErrorNoVersion(this, ComponentId, String.Empty);
          throw new ConfigException(cdbError);
        }
        var cdbErrorS = new CdbErrorNoVersionOnServer(this, MachineName, ComponentId, String.Empty);
        throw new ConfigException(cdbErrorS);
      }
    }

    /// <summary>
    /// Returns the child of the "Versions" subkey with the highest name as ordered by
    /// CompVersion.Compare. It returns null when the subkey is missing or has no children, so every
    /// caller must handle null.
    /// </summary>
    protected IConfigKey FindBiggestVersionKey(IConfigKey KeyComponentOrPackage)
    {
      CheckValidComponent();
      using (new ConfigTaScopeRead(this))
      {
        IConfigKey KeyMainVersion = null;
        // Suche Biggest Main Version
        if (KeyComponentOrPackage.ExistsKey(CoProConsts.ComponentVersions_SubKeyName))
        {
          IConfigKey KeyVersions = KeyComponentOrPackage.
              GetKey(CoProConsts.ComponentVersions_SubKeyName);
          IConfigKey[] keysC25 = KeyVersions.GetKeys();
          foreach (IConfigKey keyC25 in keysC25)
          {
            // The first key seeds the maximum, and later keys replace it only when strictly
            // greater. For example, "01.10" and "02.00" gives "02.00". On equal names the first
            // one found is kept.
            if ((KeyMainVersion == null) || (Torderel.ConfigDB.BusinessLogic.CompVersion.Compare(KeyMainVersion.Name, keyC25.Name) < 0))
            {
              KeyMainVersion = keyC25;
            }
          }
        }
        return KeyMainVersion;
      }
    }

    /// <summary>
    /// This constructor creates no auto-load fields and leaves the id null. Only ComponentId,
    /// IsAvailable, IsSuccessfullyInstalled and ToString handle that state without the
    /// CheckValidComponent path.
    /// </summary>
    protected ConfigProduct(ConfigDBBase configDBContext, string emptyOrNullComponentId)
    {
      m_oAutoLoadHelper = new HelperDatatypeCdbBinded(this);
      using (ConfigLog.StartMethodTracing(this, configDBContext, emptyOrNullComponentId))
      {
        context = configDBContext;
        m_DtProductId = null;
        this.emptyOrNullComponentId = emptyOrNullComponentId;
      }
    }

    /// <summary>
    /// Every auto-load field is bound to the ComponentOrPackageRemoteOrLocal region, so it follows
    /// the context: local or remote.
    /// </summary>
    protected ConfigProduct(ConfigDBBase configDBContext, DatatypeComponentId dTproductId)
    {
      m_oAutoLoadHelper = new HelperDatatypeCdbBinded(this);
      using (ConfigLog.StartMethodTracing(this, configDBContext, dTproductId))
      {
        context = configDBContext;
        m_DtProductId = dTproductId;
        autoCompVersion = new DatatypeStringAutoLoad(this, null, CoProConsts.CompVersion_EntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
        autoCopyrightYear = new DatatypeStringAutoLoad(this, null, CoProConsts.CopyrightYear_EntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
        autoInstallDate = new DatatypeStringAutoLoad(this, null, CoProConsts.InstallDate_EntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
        autoProductName = new DatatypeLocalizedStringAutoLoad(this, null, CoProConsts.ProductInfoName_EntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal, GlobalConstants.LocalizedWellKnownID.ePIN, null);
        autoProductVersion = new DatatypeStringAutoLoad(this, null, CoProConsts.ProductInfoVersion_EntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
        autoIsPilot = new DatatypeBoolExistenceAutoLoad(this, null, CoProConsts.PilotVersion_EntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
        autoIsPatch = new DatatypeBoolExistenceAutoLoad(this, null, CoProConsts.PatchVersion_EntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
        autoBuildNumber = new DatatypeDwordAutoLoad(this, null, CoProConsts.BuildNumber_EntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
        // Install locations are stored in the "InstallType" subkey as a comma-separated list of
        // unique tokens.
        autoInstallLocations = new DatatypeTokenListUniqueAutoLoad(this, CoProConsts.InstallType_SubKeyName, CoProConsts.InstallLocation_EntryName, ',', eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
        autoInstallType = new DatatypeInstallTypeAutoLoad(this, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
        autoInstallCanceled = new DatatypeDwordAutoLoadInstallCanceled(this, "InstallInfos", InstallCanceledEntryName, eCoProBaseKeyRegion.ComponentOrPackageRemoteOrLocal);
      }
    }

    protected enum eCoProBaseKeyRegion
    {
      ComponentOrPackageForceLocal = 0,
      ComponentOrPackageRemoteOrLocal = 1,
      ComponentAvailableDirectoryRemoteOrLocal = 2
    }


    /// <summary>
    /// Interne Routine fuer Komponenten und Suiten.
    /// </summary>
    protected void CreateNewProduct(string hauptVersion)
    {
      CheckValidComponent();
      using (ConfigLog.StartMethodTracing(this))
      {
        // Constructing DatatypeVersionId validates hauptVersion; the result is discarded.
        new DatatypeVersionId(hauptVersion);  // check version
        mainVersion = hauptVersion;
        // OnCreateProduct runs after mainVersion is set, so any keys it creates can be resolved
        // under the new version.
        OnCreateProduct();
        string sInstallLocationRaw = "";
        if (string.IsNullOrEmpty(MachineName))
        {
          sInstallLocationRaw = "";
          autoInstallType.SetInstallType(new DatatypeInstallType(ConfigInstallType.Standalone));
          autoInstallLocations.ValueValidated = String.Empty;
        }
        else
        {
          sInstallLocationRaw = "";
          autoInstallType.SetInstallType(new DatatypeInstallType(ConfigInstallType.Server));
          autoInstallLocations.ValueValidated = String.Empty;
        }

        SetInstallTypeInternalRaw(autoInstallType.GetInstallType().InstallType, sInstallLocationRaw);
      }
    }

    protected void CreateNewProductWithoutInstallType(string hauptVersion)
    {
      CheckValidComponent();
      using (ConfigLog.StartMethodTracing(this))
      {
        SetMainVersion(new DatatypeVersionId(hauptVersion).Value); // check version
        OnCreateProduct();
        SetInternalRawWithoutInstallType();
      }
    }

    protected void SetInternalRawWithoutInstallType()
    {
      CheckValidComponent();

      // create ConfigTa in all cases
      using (ConfigLog.StartMethodTracing(this))
      {
        using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
        {
          bool bForceLocal = false;
          if (MachineName.Length == 0)
            bForceLocal = true;
          IConfigKey KeyComponentOrPackage = GetComponentOrPackageBaseKey(bForceLocal, false);
          IConfigKey KeyVersion = KeyComponentOrPackage.GetKey(CoProConsts.ComponentVersions_SubKeyName);
          IConfigKey KeyMainVersion = KeyVersion.GetKey(MainVersion);
          // Assigning null to the value presumably materialises the version key inside the
          // transaction, without any install type data.
          KeyMainVersion.Value = null;

          // Erfolgreiches Ende
          ta.Complete();
        }
      }
    }

    /// <summary>
    /// Updates the in-memory type and location first, then writes InstallKind and InstallLocation
    /// under Versions\&lt;MainVersion&gt;\InstallType. The write is inside a single transaction
    /// scope.
    /// </summary>
    protected void SetInstallTypeInternalRaw(ConfigInstallType eNewInstallType, string sInstallLocationRaw)
    {
      CheckValidComponent();
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
      {
        DatatypeInstallType dtInstallType = new DatatypeInstallType(eNewInstallType);
        autoInstallType.SetInstallType(dtInstallType);
        autoInstallLocations.ValueValidated = sInstallLocationRaw;

        ConfigLog.TraceParam(methodTrace, "InstallKind (new)", dtInstallType);
        ConfigLog.TraceParam(methodTrace, "InstallLocation (new)", sInstallLocationRaw);

        // create ConfigTa in all cases
        using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(this))
        {
          bool bForceLocal = false;
          if (MachineName.Length == 0)
            bForceLocal = true;
          IConfigKey KeyComponentOrPackage = GetComponentOrPackageBaseKey(bForceLocal, false);
          IConfigKey KeyVersion = KeyComponentOrPackage.
            GetKey(CoProConsts.ComponentVersions_SubKeyName);
          IConfigKey KeyMainVersion = KeyVersion.GetKey(MainVersion);
          IConfigKey KeyInstallType = KeyMainVersion.GetKey(CoProConsts.InstallType_SubKeyName);
          ConfigLog.TraceParam(methodTrace, "KeyCreate: ", KeyInstallType.KeyPath);
          KeyInstallType.GetEntry(CoProConsts.InstallKind_EntryName).Value = dtInstallType.GetConfigDBInstallTypeString();
          KeyInstallType.GetEntry(CoProConsts.InstallLocation_EntryName).Value = sInstallLocationRaw;
          // Erfolgreiches Ende
          ta.Complete();
        }
      }
    }

    /// <summary>
    /// Any exception is swallowed, and the method then reports true ("no versions"). Callers
    /// therefore treat an unreadable product as an empty one.
    /// </summary>
    protected bool ProductHasNoVersions()
    {
      CheckValidComponent();
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
      {
        bool bRet = true;
        // Existiert keine Version?
        try
        {
          using (new ConfigTaScopeRead(this))
          {
            IConfigKey KeyMainVersion = null;
            {
              IConfigKey KeyComponentOrPackage = GetComponentOrPackageBaseKey(false, false);
              if (KeyComponentOrPackage != null)
              {
                KeyMainVersion = FindBiggestVersionKey(KeyComponentOrPackage);
              }
            }
            bRet = (KeyMainVersion == null);
          }
        }
        catch (Exception)
        {
        }

        ConfigLog.SetMethodReturnValue(methodTrace, bRet);
        return bRet;
      }
    }

    #endregion Protected  Properties/Methods

    #region Private Properties/Methods

    #region UserFunctions
    /// <summary>
    /// Loads the install type fresh, then the location only where it matters. Standalone forces the
    /// location to empty without a read, Server and WorkStation read it, and any other type throws.
    /// With bIgnoreErrors set and no type cached, it returns early and leaves the location cleared.
    /// </summary>
    private void ReadInstallTypeAndLocation(bool bIgnoreErrors)
    {
      autoInstallLocations.Clear();

      // InstallKind laden und pruefen, wird InstallLocation gebraucht?
      autoInstallType.CdbLoad(bIgnoreErrors);
      // A non-short-circuit & is used here, but both operands are plain bools, so the result
      // matches &&. It returns only when the load failed and the caller asked to ignore errors.
      if (autoInstallType.Cached == false & bIgnoreErrors)
        return;

      if (autoInstallType.GetInstallType().InstallType == ConfigInstallType.Standalone)
      {
        autoInstallLocations.ValueValidated = string.Empty;
      }
      else if (autoInstallType.GetInstallType().InstallType == ConfigInstallType.Server)
      {
        autoInstallLocations.CdbLoadIfNotCached(bIgnoreErrors);
      }
      else if (autoInstallType.GetInstallType().InstallType == ConfigInstallType.WorkStation)
      {
        autoInstallLocations.CdbLoadIfNotCached(bIgnoreErrors);
      }
      else
      {
        var cdbError = new CdbErrorGeneralError(this, "InstallTypeNotSupported in ReadInstallTypeAndLocation");
        throw new ConfigException(cdbError);
      }
    }
    #endregion

    #endregion Private Properties/Methods

    #region Private fields, properties and methods
    private readonly ConfigDBBase context;
    protected DatatypeComponentId m_DtProductId;

    private string mainVersion;

    private readonly DatatypeDwordAutoLoad autoBuildNumber;
    private readonly DatatypeStringAutoLoad autoCompVersion;
    private readonly DatatypeStringAutoLoad autoCopyrightYear;
    private readonly DatatypeStringAutoLoad autoInstallDate;
    private readonly DatatypeLocalizedStringAutoLoad autoProductName;
    private readonly DatatypeStringAutoLoad autoProductVersion;
    private readonly DatatypeTokenListUniqueAutoLoad autoInstallLocations;
    private readonly DatatypeInstallTypeAutoLoad autoInstallType;
    private readonly DatatypeBoolExistenceAutoLoad autoIsPilot;
    private readonly DatatypeBoolExistenceAutoLoad autoIsPatch;
    private readonly DatatypeDwordAutoLoadInstallCanceled autoInstallCanceled;
    private const string InstallCanceledEntryName = "InstallCanceled";

    private readonly string emptyOrNullComponentId;

    protected abstract IConfigKey OnAutoLoadGetBaseKey(DatatypeBaseCdbBinded autoLoadParam, object UserDefinedParam, bool bIgnoreErrors);

    /// <summary>
    /// bExceptionAsError is passed on as the abstract method's bIgnoreErrors argument.
    /// outConfigError is always null here.
    /// </summary>
    public override IConfigKey GetBaseKey(DatatypeBaseCdbBinded autoLoadProperty, object userDefinedParam, bool bExceptionAsError, out IConfigDBError outConfigError)
    {
      CheckValidComponent();
      outConfigError = null;
      return OnAutoLoadGetBaseKey(autoLoadProperty, userDefinedParam, bExceptionAsError);
    }

    #endregion Private fields, properties and methods
  }
}
