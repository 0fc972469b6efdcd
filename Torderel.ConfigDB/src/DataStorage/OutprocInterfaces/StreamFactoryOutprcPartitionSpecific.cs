/*
 * Builds the stream server stack for one configuration partition, chosen per target database. For
 * a database on this machine, a persistent directory server reads and writes the partition's
 * storage directly and may be wrapped in a babble blocker. For a database on another machine,
 * remote-access stages are built with a persistent cache directory for this partition, and a
 * storage-information service call is sent through them at once. The two overrides give
 * StreamFactoryBase the endpoint name and the new server for a database.
 */
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using System;
using System.Linq;
using System.IO;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Helpers;
using Torderel.Framework.RemoteServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel;


namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
  using ServiceCallSystem;
  using ServiceCalls;

  /// <summary>
  /// Diese Factory erzeugt alle Serverstrukturen, die für eine Partition ab dem inproc-Stream relevant sind.
  /// </summary>
  internal class StreamFactoryOutprcPartitionSpecific : StreamFactoryBase
  {
    /// <summary>
    /// Label handed to every stage this factory creates.
    /// </summary>
    private const String mc_OutprocInstanceInfoString = "OutprocInstance";

    public ConfigPartitionConfiguration CorrespondingServerPartition { get; private set; }

    public StreamFactoryOutprcPartitionSpecific(ConfigPartitionConfiguration partitionToWorkFor)
    {
      CorrespondingServerPartition = partitionToWorkFor;
    }

    protected override string DetermineTargetEndpointName(DatabaseDescriptor targetDatabase)
    {
      return targetDatabase.Name;
    }

    protected override IStreamServer InternalCreateNewStreamServer(EnvironmentAndParameters env,
      DatabaseDescriptor targetDatabase)
    {
      IStreamServer res;

      if (IsOwnMachine(targetDatabase))
      {
        // Passing false returns the bare directory server without a babble blocker.
        res = this.CreateStagesForOwnServerDirectDirectoryAccess(env, targetDatabase, false);
      }
      else
      {
        // The cache directory is keyed by the target database and this partition's name, so
        // partitions do not share cached data.
        string persistentCacheDirectory = GetPersistentCacheDirectory(targetDatabase, CorrespondingServerPartition.Name);
        res = this.CreateStagesForRemoteAccess(mc_OutprocInstanceInfoString, persistentCacheDirectory,
          targetDatabase);

        // Im Kontext einer Sevicekommunikation (die initial auch immer vom inproc Teil gestellt wird) dann den Rest mitverpacken
        res.OnHorizontalServiceCall(env, 0, new ScGetDatabaseStorageInformation());
      }

      return res;
    }

    /// <summary>
    /// starter für outproc
    /// </summary>
    /// <param name="env">Environment and Context parameters</param>
    /// <param name="targetDatabase">target database</param>
    /// <param name="bImplantBabbleBlocker">Babble-Blocker einbauen (wegen Overlapping PufferSync)</param>
    /// <returns>server interface from the virtualization stack</returns>
    public IStreamServer CreateStagesForOwnServerDirectDirectoryAccess(
        EnvironmentAndParameters env, DatabaseDescriptor targetDatabase, bool bImplantBabbleBlocker)
    {
      // An empty setting means the partition's own local view path is used unchanged. Otherwise
      // the path becomes <setting>\ConfigurationEnvironments\<partition name>, e.g. "D:\Store" and
      // partition "P1" give "D:\Store\ConfigurationEnvironments\P1", and it is created if missing.
      string localBasePath = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceBackstorageBaseDirectory;
      string cbdPath = CorrespondingServerPartition.VirtualPathConfigDB;
      if (String.IsNullOrEmpty(localBasePath) == true)
      {
        localBasePath = CorrespondingServerPartition.ConfigDBPathLocalView;
      }
      else
      {
        // Es scheint erfordelich beim Zugriff auf Puffer zu sein. Das sind inzwischen schließlich auch
        // ConfigPatitions
        localBasePath = Path.Combine(localBasePath, "ConfigurationEnvironments", CorrespondingServerPartition.Name);
        if (!Directory.Exists(localBasePath))
        {
          TorderelSecureDirectory.Create(localBasePath);
        }
      }

      // For the central configuration database, both paths change: the local path moves to a
      // hidden or visible subdirectory below the base path, and the virtual path becomes the
      // partition's central configuration path.
      if (targetDatabase.IsCdbCentralConfiguration == true)
      {
        if (InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceUseHiddenCentralConfiguration)
        {
          localBasePath = BuildAndEnsureHiddenCentralConfigurationDirectory(localBasePath);
        }
        else
        {
          localBasePath = BuildAndEnsureExistsCentralConfigurationSubDirectory(localBasePath, false);
        }

        cbdPath = CorrespondingServerPartition.VirtualPathCentralConfiguration;
      }

      IStreamServer directDirectoryAccess = new StreamServerPersistentDirectory(
        mc_OutprocInstanceInfoString, localBasePath, cbdPath,
        true);

      IStreamServer res = directDirectoryAccess;

      // When requested, the direct server is wrapped so calls pass through the babble blocker
      // first; its block time is read from settings in milliseconds, e.g. 500 gives
      // TimeSpan.FromMilliseconds(500).
      if (bImplantBabbleBlocker == true)
      {
        // implantiere Babble Blocker für OutProc (Puffer wegen Overlapping sync's)
        StreamServerBabbelBlocker babbleBlocker = new StreamServerBabbelBlocker(
          mc_OutprocInstanceInfoString,
          directDirectoryAccess,
          TimeSpan.FromMilliseconds(InternalSettingsTyped.GetTypedInternalSettings().GtmBabbelBlockerBabbelBlockTime));
        res = babbleBlocker;
      }

      return res;
    }
  }
}
