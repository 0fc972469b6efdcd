using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.ServiceCalls;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Creates and keeps the stream server chain per database (machine, user, server, central
    /// configuration). Derived factories decide which stages a database gets; the base keeps the
    /// instances, builds the remote access chain and hands service calls to every chain.
    /// </summary>
    internal abstract class StreamFactoryBase : IServiceCallTarget
    {
        private const string CentralConfigurationFolderName = "CentralConfiguration";

        private readonly Dictionary<string, IStreamServer> serverInstances = new Dictionary<string, IStreamServer>(StringComparer.OrdinalIgnoreCase);
        private readonly object instancesLock = new object();

        /// <summary>Puts a babble blocker in front of the remote or directory stage.</summary>
        protected bool m_ImplantBabbelBlocker = true;

        public static StreamFactoryBase Instance
        {
            get { return StreamFactoryInproc.Instance; }
        }

        protected abstract IStreamServer InternalCreateNewStreamServer(EnvironmentAndParameters env, DatabaseDescriptor targetDatabase);

        /// <summary>Name of the endpoint the remote proxy talks to (default: the server name).</summary>
        protected virtual string DetermineTargetEndpointName(DatabaseDescriptor targetDatabase)
        {
            return targetDatabase.Name;
        }

        public IStreamServer GetOrCreateStreamServer(EnvironmentAndParameters env, DatabaseDescriptor targetDatabase)
        {
            string key = targetDatabase.SerializeToOutprocString();
            lock (instancesLock)
            {
                IStreamServer server;
                if (!serverInstances.TryGetValue(key, out server))
                {
                    server = InternalCreateNewStreamServer(env, targetDatabase);
                    serverInstances.Add(key, server);
                }
                return server;
            }
        }

        /// <summary>Drops every chain, so the next access builds it anew (after a setting change).</summary>
        public void ClearServerInstances()
        {
            lock (instancesLock)
            {
                serverInstances.Clear();
            }
        }

        internal void SetImplantBabbelBlocker(bool value)
        {
            m_ImplantBabbelBlocker = value;
        }

        /// <summary>
        /// Chain for a database on another machine: persistent cache, babble blocker, remote proxy.
        /// </summary>
        protected IStreamServer CreateStagesForRemoteAccess(string instanceInfoString, string persistentCacheDirectory, DatabaseDescriptor targetDatabase)
        {
            IStreamServer result = new StreamServerRemoteProxy(instanceInfoString, DetermineTargetEndpointName(targetDatabase), targetDatabase);
            if (m_ImplantBabbelBlocker)
            {
                result = new StreamServerBabbelBlocker(instanceInfoString, result,
                    TimeSpan.FromMilliseconds(InternalSettingsTyped.GetTypedInternalSettings().GtmBabbelBlockerBabbelBlockTime));
            }

            if (!Directory.Exists(persistentCacheDirectory))
            {
                TorderelSecureDirectory.Create(persistentCacheDirectory);
            }

            return new StreamServerCachePersistent(instanceInfoString, result, persistentCacheDirectory, false);
        }

        /// <summary>True for a server database that lies on this machine.</summary>
        public static bool IsOwnMachine(DatabaseDescriptor targetDatabase)
        {
            return targetDatabase != null && targetDatabase.IsCdbServer && SystemHelpers.IsOwnMachine(targetDatabase.Name);
        }

        /// <summary>
        /// Local cache folder of a database: the cache base path of the settings, the sub folder
        /// (access kind or partition) and the database name.
        /// </summary>
        public static string GetPersistentCacheDirectory(DatabaseDescriptor targetDatabase, string subFolder)
        {
            string basePath = InternalSettingsTyped.GetTypedInternalSettings().GtmLocalPersistentCacheBasePath;
            if (!string.IsNullOrEmpty(subFolder))
            {
                basePath = Path.Combine(basePath, subFolder);
            }

            string name = targetDatabase.Name;
            if (string.IsNullOrEmpty(name))
            {
                name = targetDatabase.IsCdbUser ? "User" : "Machine";
            }
            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(invalid, '_');
            }

            return Path.Combine(basePath, name);
        }

        /// <summary>The central configuration folder below a ConfigDB folder; created when missing.</summary>
        public static string BuildAndEnsureExistsCentralConfigurationSubDirectory(string configDbPath, bool throwIfMissing)
        {
            if (string.IsNullOrEmpty(configDbPath))
            {
                if (throwIfMissing)
                {
                    throw new DirectoryNotFoundException("ConfigDB-Verzeichnis fehlt.");
                }
                return configDbPath;
            }

            string path = Path.Combine(configDbPath, CentralConfigurationFolderName);
            if (!Directory.Exists(path))
            {
                TorderelSecureDirectory.Create(path);
            }
            return path;
        }

        /// <summary>The hidden central configuration folder of this server (see the hidden partition).</summary>
        public static string BuildAndEnsureHiddenCentralConfigurationDirectory(string localBasePath)
        {
            string path = ConfigHiddenCentralConfigurationPartition.GetHiddenCentralConfigurationPath();
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(localBasePath, CentralConfigurationFolderName);
            }
            if (!Directory.Exists(path))
            {
                TorderelSecureDirectory.Create(path);
            }
            return path;
        }

        /// <summary>Hands data storage service calls to every stream server chain.</summary>
        public virtual void OnServiceCall(IServiceCallBase serviceCall)
        {
            if (!(serviceCall is ScClearDataStorageCaches) && !(serviceCall is ScGetDatabaseStorageInformation)
                && !(serviceCall is DsServiceCalls.ScBaseHopBasedCommand) && !(serviceCall is ScSetStreamServerAttribute))
            {
                return;
            }

            var dbCall = serviceCall as DsServiceCalls.ScBaseDatabaseBasedCommand;
            List<KeyValuePair<string, IStreamServer>> servers;
            lock (instancesLock)
            {
                servers = new List<KeyValuePair<string, IStreamServer>>(serverInstances);
            }

            foreach (KeyValuePair<string, IStreamServer> pair in servers)
            {
                if (dbCall != null && !(serviceCall is ScClearDataStorageCaches)
                    && !string.Equals(DatabaseDescriptor.CreateFromSerializedOutprocString(pair.Key).Name, dbCall.DatabaseName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                pair.Value.OnHorizontalServiceCall(new EnvironmentAndParameters(), 0, serviceCall);
                serviceCall.HandlerRespondedCounter++;
            }
        }
    }
}
