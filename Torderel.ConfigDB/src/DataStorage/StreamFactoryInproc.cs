using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Torderel.ConfigDB.DataAccess;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.OfflineSupport;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.ServiceCalls;

namespace Torderel.ConfigDB.DataStorage
{
  ///<summary>
  ///  this class exists to group inproc functions
  ///</summary>
  internal class StreamFactoryInproc : StreamFactoryBase
  {
    ///<summary>
    ///  This can be set internally for testing the masterswitch and the clients ability to work with factories
    ///</summary>
    protected bool m_ImplantLongLatencySimuatorForTestIssues;

    /// <summary>
    /// Instance label passed to every stream server this factory builds, so all inproc stages
    /// report the same origin.
    /// </summary>
    private const string mc_InprocInstanceInfoString = "InprocInstance";
    /// <summary>
    /// Created lazily by Instance without locking, so two threads racing on first access can each
    /// construct a factory and each registers itself as a service call subscriber.
    /// </summary>
    private static StreamFactoryInproc m_staticInprocFactory = null;

    /// <summary>
    /// Looks up the environment variable "TFMLP_" plus the database name; for a database named "A"
    /// that is TFMLP_A. Returns null when the variable is unset or empty, which callers treat as
    /// "no redirection".
    /// </summary>
    protected static string GetRedirectionTargetForServer(DatabaseDescriptor TargetDatabase)
    {
      string redirectDir = null;
      var targetEnvName = "TFMLP_" + TargetDatabase.Name;
      var configDBServerRedirectionTFM = Environment.GetEnvironmentVariable(targetEnvName);
      if (!string.IsNullOrEmpty(configDBServerRedirectionTFM))
      {
        redirectDir = InternalSettingsTyped.ExpandEnvironmentVariablesIncludingWindowsXpSpecials(configDBServerRedirectionTFM);
      }

      return redirectDir;
    }

    /// <summary>
    /// Server databases may be redirected by environment variable first; otherwise central
    /// configuration resolves through a server descriptor of the same name and then a subdirectory
    /// of that result, and every other database asks ConfigDbDirectorySearcher.
    /// </summary>
    protected static string GetTheTargetDirectory(DatabaseDescriptor targetDatabase, bool deliverLocalViewIfPossible)
    {
      string targetDirectoryPathName = null;
      if (targetDatabase.IsCdbServer)
      {
        targetDirectoryPathName = GetRedirectionTargetForServer(targetDatabase);
      }

      if (targetDirectoryPathName is null)
      {
        if (targetDatabase.IsCdbCentralConfiguration)
        {
          // Recursing with a server descriptor lets the central configuration pick up the same
          // redirection and search rules as a server of that name, so its data sits below the
          // server's directory.
          var tmpTargetDatabase = DatabaseDescriptor.CreateCdbServerDescriptor(targetDatabase.Name);
          var serverLocalPathName =
              GetTheTargetDirectory(tmpTargetDatabase, deliverLocalViewIfPossible);
          targetDirectoryPathName = BuildAndEnsureExistsCentralConfigurationSubDirectory(serverLocalPathName, false);
        }
        else
        {
          targetDirectoryPathName = ConfigDbDirectorySearcher.GetConfigDbPath(targetDatabase,
              deliverLocalViewIfPossible);
        }
      }

      return targetDirectoryPathName;
    }

    internal void SetImplantLongLatencySimuatorForTestIssues(bool value)
    {
      m_ImplantLongLatencySimuatorForTestIssues = value;
    }

    ///<summary>
    ///  sets stagesOfCache, e.g. cachedirectory idle time nachbeben,
    ///  stagesOfCache = new List((new TMdtConfigDbStreamServerCachePersistent(MC_InprocInstanceInfoString, serverTarget, serverTarget, false)))
    ///</summary>
    protected override IStreamServer InternalCreateNewStreamServer(EnvironmentAndParameters env,
        DatabaseDescriptor targetDatabase)
    {
      // NOTE: since so many tests have a dependency on this implicit in-proc-access (sigh)
      // you can't turn the shortcut off by configuration for the time being,
      // see then method IsLocalInSameCasContextStreamServerShortcutTurnedOnPermanently
      // that is where we then must change in the future, not here (2021-08-10)

      IStreamServer result = null;
      // User and machine data always live in a local directory, which is created before the stream
      // server opens it, so a first run on a fresh profile works.
      if (targetDatabase.IsCdbUser)
      {
        var targetDirectory = GetTheTargetDirectory(targetDatabase, false);
        TorderelSecureDirectory.Create(targetDirectory);
        result = new StreamServerPersistentDirectory(mc_InprocInstanceInfoString, targetDirectory, true);
      }
      else if (targetDatabase.IsCdbMachine)
      {
        var targetDirectory = GetTheTargetDirectory(targetDatabase, false);
        TorderelSecureDirectory.Create(targetDirectory);
        result = new StreamServerPersistentDirectory(mc_InprocInstanceInfoString, targetDirectory, true);
      }
      else
      {
        // local cdbserver
        if (InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext && IsOwnMachine(targetDatabase))
        {
          // Inside the CaS context a server on this machine is reached directly through the
          // shortcut, skipping proxy, offline check and cache stages entirely.
          result = new StreamFactoryInprocOutprocShortcut(targetDatabase);
        }

        // no local cdb server optimization, so it's "the regular" InProc case
        if (result is null)
        {
          // A redirection variable overrides proxy use: when one is set, the proxy branch builds
          // nothing and the legacy directory stages below use the redirected path instead.
          if (UseRemoteProxyForThisServer(targetDatabase))
          {
            // checking for redirect dirs
            string redirectDir = GetRedirectionTargetForServer(targetDatabase);
            // givec dbName to redirect
            if (redirectDir == null)
            {
              string targetDatabaseName = targetDatabase.Name;

              // Central configuration without a server name cannot be reached remotely, so this
              // fails with a dedicated error rather than proxying to an empty name.
              if (targetDatabase.IsCdbCentralConfiguration &&
                  string.IsNullOrWhiteSpace(targetDatabaseName))
              {
                IConfigDBError noCentralConfigurationServerError =
                    new Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3.CdbErrorNoCentralConfigurationServer(this);
                throw new ConfigException(noCentralConfigurationServerError);
              }

              // Checked before any remote stages are built, so an offline server surfaces the
              // recorded offline reason instead of a connection failure later.
              if (OfflineCheck.Instance.IsOffline(targetDatabaseName) == OfflineState.DBServerOffline)
              {
                throw OfflineCheck.Instance.LastOfflineReason;
              }

              var persistentCacheDirectory =
                  GetPersistentCacheDirectoryForClientRemoteAccess(targetDatabase);

              result = CreateStagesForRemoteAccess(mc_InprocInstanceInfoString, persistentCacheDirectory,
                  targetDatabase);
              // The storage information call runs right after the stages are built; its master
              // target directory is only used below for server databases.
              var sc = new ScGetDatabaseStorageInformation();
              result.OnHorizontalServiceCall(env, 0, sc);

              if (targetDatabase.IsCdbServer)
              {
                var virtualConfigDbPath = sc.MasterTargetDirectory;
                // For a UNC path such as \\host\share\cdb the URI AbsolutePath gives /share/cdb,
                // turned into \share\cdb. Null or unparsable input yields null and nothing is
                // cleared.
                var pathToRemove = GetSubPathFromUnc(virtualConfigDbPath);
                if (!string.IsNullOrEmpty(pathToRemove))
                {
                  // With remote access in use, cached directory paths for this server matching
                  // that sub path are removed from the directory searcher.
                  ConfigDbDirectorySearcher.ClearCdbPaths(targetDatabase.Name, pathToRemove);
                }
              }
            }
          }

          // Reached when no proxy is configured or a redirection variable is set.
          if (result is null)
          {
            result = CreateStagesForClientLegacyDirectoryAccess(targetDatabase);
          }
        }
      }

      return result;
    }

    private string GetSubPathFromUnc(string virtualConfigDbPath)
    {
      try
      {
        var uriPath = new Uri(virtualConfigDbPath);
        // der AbsolutePath entspricht der Sub-Path
        return uriPath.AbsolutePath.Replace('/', '\\');
      }
      catch (ArgumentNullException)
      {
        OutputDebugStr.OutputVarArg("HKDB_CLIENT:", "Der VirtualConfigDBPath ist null.");
      }
      catch (UriFormatException)
      {
        OutputDebugStr.OutputVarArg("HKDB_CLIENT:", "Der VirtualConfigDBPath hat ein ungültige Format.");
      }

      return default;
    }

    ///<summary>
    ///  Gibt den PersistentCacheDirectory Pfad
    ///  für das Legacy Szenario wegen DVW-Section-Header zurück ohne weitere Ordner
    ///</summary>
    private static string GetPersistentCacheDirectoryForClientLegacyAccess(DatabaseDescriptor targetDatabase)
    {
      // An empty subfolder keeps the legacy cache directly in the cache root, whereas remote
      // access adds a "ClientAccess" folder, so the two modes never share cache files.
      var persistentCacheDirectory = GetPersistentCacheDirectory(targetDatabase, string.Empty);

      return persistentCacheDirectory;
    }

    private static string GetPersistentCacheDirectoryForClientRemoteAccess(DatabaseDescriptor targetDatabase)
    {
      var persistentCacheDirectory = GetPersistentCacheDirectory(targetDatabase, "ClientAccess");

      return persistentCacheDirectory;
    }

    ///<summary>
    ///  Gibt die Cachedirectory für den C#Config-Cache zurück,
    ///  sie ist auch abhängig von den Definitionen mit/ohne ProxyUse
    ///</summary>
    public static string GetCacheDirectory(string serverName)
    {
      // Mirrors the choice in InternalCreateNewStreamServer so callers get the same cache
      // directory the stream server stages use for this server.
      DatabaseDescriptor targetDatabase = DatabaseDescriptor.CreateCdbServerDescriptor(serverName);
      string cacheDir;
      if (UseRemoteProxyForThisServer(targetDatabase))
      {
        cacheDir = GetPersistentCacheDirectoryForClientRemoteAccess(targetDatabase);
      }
      else
      {
        cacheDir = GetPersistentCacheDirectoryForClientLegacyAccess(targetDatabase);
      }

      return cacheDir;
    }

    ///<summary>
    ///  this can be called to check if a grpc client is needed (or if a
    ///  direct (in some context) shortcut is "better" (verified by tests)
    ///  the data targetting a central config server name is actually tweaked, since we have
    ///  no name for that server, but its own machine,... still same logic though
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly",
        MessageId = "useServiceForCentralConfiguration")]
    [SuppressMessage("Microsoft.Usage", "CA2241:Provide correct arguments to formatting methods")]
    [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters",
        MessageId = "System.Console.WriteLine(System.String,System.Object)")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly",
        MessageId = "useRemoteProxyForThisServerDueToSettings")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly",
        MessageId = "UseRemoteProxyForThisServer")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly",
        MessageId = "ForceNoProxyList")]
    [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters",
        MessageId = "System.Console.WriteLine(System.String)")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly",
        MessageId = "TORDEREL-CCS-Zentral")]
    private static bool UseRemoteProxyForThisServer(DatabaseDescriptor targetDatabase)
    {
      string failedGetConfigurationServerName = targetDatabase.Name;

      bool useServiceForCentralConfiguration = InternalSettingsTyped.GetTypedInternalSettings()
          .GtmRemoteProxyUseServiceForCentralConfiguration;
      // For central configuration the service setting turns the proxy on unless the name is in the
      // force-no-proxy list; listed names fall through to the ordinary per-server settings.
      if (useServiceForCentralConfiguration && targetDatabase.IsCdbCentralConfiguration)
      {
        // remove "TORDEREL-CCS-Zentral" because it is now possible to work with "hidden" Central-Config
        // and must be possible to close a cycle at callervisitor
        var forceNoResourceAccessServerList = InternalSettingsTyped.GetTypedInternalSettings()
            .GetForceNoRemoteProxyServerList();
        if (!forceNoResourceAccessServerList.Contains(failedGetConfigurationServerName))
        {
          return true;
        }
      }

      return InternalSettingsTyped.GetTypedInternalSettings()
          .UseRemoteProxyForThisServerDueToSettings(failedGetConfigurationServerName);
    }

    internal static bool UseRemoteProxyForThisServerForTest(DatabaseDescriptor targetDatabase)
    {
      return UseRemoteProxyForThisServer(targetDatabase);
    }

    ///<summary>
    ///  sets stagesOfCache, e.g. cachedirectory idle time nachbeben,
    ///  stagesOfCache = new List((new TMdtConfigDbStreamServerCachePersistent(MC_InprocInstanceInfoString, serverTarget, serverTarget, false)))
    ///</summary>
    protected IStreamServer CreateStagesForClientLegacyDirectoryAccess(
        DatabaseDescriptor targetDatabase)
    {
      // Stage order from inside out: directory, optional latency simulator, optional babbel
      // blocker, then the persistent cache as the outermost layer, so cache hits never reach the
      // simulated delays.
      var targetDirectory = GetTheTargetDirectory(targetDatabase, false);
      IStreamServer result = new StreamServerPersistentDirectory(mc_InprocInstanceInfoString, targetDirectory, true);
      {
        if (m_ImplantLongLatencySimuatorForTestIssues)
        {
          result = new StreamServerLongLatencySimulator(result);
        }

        {
          if (m_ImplantBabbelBlocker)
          {
            result = new StreamServerBabbelBlocker(mc_InprocInstanceInfoString, result,
                TimeSpan.FromMilliseconds(
                    InternalSettingsTyped.GetTypedInternalSettings().GtmBabbelBlockerBabbelBlockTime));
          }
        }
      }

      // The cache directory must exist before MdtStreamServerCachePersistent is constructed over
      // it.
      var persistentCacheDirectoryPhysicalRoot = CreateCacheDirectoryPhysically(targetDatabase);

      result = new MdtStreamServerCachePersistent(mc_InprocInstanceInfoString, result,
          persistentCacheDirectoryPhysicalRoot, false);

      return result;
    }

    private string CreateCacheDirectoryPhysically(DatabaseDescriptor targetDatabase)
    {
      var persistentCacheDirectoryPhysicalRoot = GetPersistentCacheDirectoryForClientLegacyAccess(targetDatabase);
      var persistentCacheDirectoryPhysicalRootInfo = new System.IO.DirectoryInfo(persistentCacheDirectoryPhysicalRoot);
      try
      {
        if (!persistentCacheDirectoryPhysicalRootInfo.Exists)
        {
          TorderelSecureDirectory.Create(persistentCacheDirectoryPhysicalRootInfo);
        }
      }
      catch
      {
        if (!persistentCacheDirectoryPhysicalRootInfo.Exists)
        {
          persistentCacheDirectoryPhysicalRootInfo.Create();
        }
      }

      return persistentCacheDirectoryPhysicalRoot;
    }

    public static new StreamFactoryInproc Instance
    {
      get
      {
        if (m_staticInprocFactory is null)
        {
          m_staticInprocFactory = new StreamFactoryInproc();
        }

        return m_staticInprocFactory;
      }
    }

    protected StreamFactoryInproc()
    {
      // Every construction, including the test factory, registers with the single global
      // subscriber list.
      ServiceCallSubscriberList.GetOneAndOnlySubscriberList().AddServiceCallSubscriber(this);
    }

    internal static StreamFactoryInproc CreateStreamFactoryInprocForTest()
    {
      return new StreamFactoryInproc();
    }
  }
}
