using System;
using System.IO;
using System.Collections.Concurrent;

using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// MdtStreamServerCachePersistent maps StreamServerCachePersistent (for NC tests) to the current identity/caller.
    /// </summary>
    internal class MdtStreamServerCachePersistent : IStreamServer
    {
        /// <summary>
        /// mapps StreamServerCachePersistents to the identity
        /// </summary>
        private readonly ConcurrentDictionary<string, StreamServerCachePersistent> mdtPersistentCaches;

        /// <summary>
        /// Stores the given AdditionalCreationContextInfoString
        /// </summary>
        private readonly string additionalCreationContextInfoString;

        /// <summary>
        /// Stores the given NextStreamServerStage
        /// </summary>
        private readonly IStreamServer nextStreamServerStage;

        /// <summary>
        /// Stores the given TargetPath
        /// </summary>
        private readonly string targetPath;

        /// <summary>
        /// Stores the given DeliverUnrequestedStreams
        /// </summary>
        private readonly bool deliverUnrequestedStreams;

        /// <summary>
        /// Initializes a new instance of the <see cref="MdtStreamServerCachePersistent"/> class.
        /// </summary>
        /// <param name="additionalCreationContextInfoString">additional info</param>
        /// <param name="nextStreamServerStage">next server stage</param>
        /// <param name="targetPath">path to write the persistent cache</param>
        /// <param name="deliverUnrequestedStreams">Deliver Unrequested Streams per default</param>
        public MdtStreamServerCachePersistent(string additionalCreationContextInfoString, IStreamServer nextStreamServerStage, string targetPath, bool deliverUnrequestedStreams)
        {
            // One persistent cache per caller key; caches are created lazily in
            // GetPersistentCacheForCurrentIdentity and never removed.
            this.mdtPersistentCaches = new ConcurrentDictionary<string, StreamServerCachePersistent>();
            this.additionalCreationContextInfoString = additionalCreationContextInfoString;
            this.nextStreamServerStage = nextStreamServerStage;
            this.targetPath = targetPath;
            this.deliverUnrequestedStreams = deliverUnrequestedStreams;
        }

        /// <summary>
        /// Wraps pulling from/to persistent cache depeding on the identity
        /// </summary>
        /// <param name="env">Environment and requested parameters</param>
        /// <param name="ClientDatabaseVersions">The client database versions.</param>
        /// <returns>updated streams and version information</returns>
        public StreamsAndVersionInfos PullStreams(EnvironmentAndParameters env, DatabaseInfo ClientDatabaseVersions)
        {
            // Each IStreamServer member resolves the caller again, so calls from different
            // identities never share one persistent cache or its target directory.
            StreamServerCachePersistent persistentCache = this.GetPersistentCacheForCurrentIdentity();

            return persistentCache.PullStreams(env, ClientDatabaseVersions);
        }

        /// <summary>
        /// Wraps pushing streams to persistent cache, depending on the identity
        /// </summary>
        /// <param name="env">Environment and requested parameters</param>
        /// <param name="Streams2Set">streams the client want to push into the system</param>
        /// <returns>Not pushed stream updates and additional version information for caller</returns>
        public StreamsAndVersionInfos PushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set)
        {
            StreamServerCachePersistent persistentCache = this.GetPersistentCacheForCurrentIdentity();

            return persistentCache.PushStreams(env, Streams2Set);
        }

        /// <summary>
        /// Wraps handling according horizontal servicecall to the persistent cache, depending on the identity
        /// </summary>
        /// <param name="env">Environment and requested parameters</param>
        /// <param name="HopDistanceFromCaller">Number of hops between caller and receiver</param>
        /// <param name="theServiceCall">The service call itself.</param>
        /// <returns>true, if the call is presented in internal state properly saved</returns>
        public bool OnHorizontalServiceCall(EnvironmentAndParameters env, int HopDistanceFromCaller, IServiceCallBase theServiceCall)
        {
            StreamServerCachePersistent persistentCache = this.GetPersistentCacheForCurrentIdentity();

            return persistentCache.OnHorizontalServiceCall(env, HopDistanceFromCaller, theServiceCall);
        }

        /// <summary>
        /// Tests if all data is synced to the server and is ready to push into target storage.
        /// </summary>
        /// <returns>True, if all data is synced to the server and is ready to push into target storage.</returns>
        public bool IsEndpoint()
        {
            StreamServerCachePersistent persistentCache = this.GetPersistentCacheForCurrentIdentity();

            return persistentCache.IsEndpoint();
        }

        /// <summary>
        /// Gets persistent cache for current identity.
        /// </summary>
        /// <returns>The persistent cache mapped to the current identity.</returns>
        public StreamServerCachePersistent GetPersistentCacheForCurrentIdentity()
        {
            // The same partition key as MdtDataContainerCollection, so the settings cache and the
            // persistent cache of one caller line up.
            string currentIdentity = MdtCallerToPartitionMapper.Instance.CurrentCallerToMdtKey();
            StreamServerCachePersistent resultPersistentCache;

            if (!this.mdtPersistentCaches.TryGetValue(currentIdentity, out resultPersistentCache))
            {
                // An empty key writes straight to the base path; any other key gets its own
                // subdirectory. Example: base "C:\cache" and key "S-1-5-21-1" give
                // "C:\cache\S-1-5-21-1".
                string newTargetPath = string.IsNullOrEmpty(currentIdentity) ? this.targetPath : Path.Combine(this.targetPath, currentIdentity);
                resultPersistentCache = new StreamServerCachePersistent(this.additionalCreationContextInfoString, this.nextStreamServerStage, newTargetPath, this.deliverUnrequestedStreams);
                // GetOrAdd keeps the first cache stored under a key, so concurrent first calls
                // share one instance; the losing cache object is discarded unused.
                resultPersistentCache = this.mdtPersistentCaches.GetOrAdd(currentIdentity, resultPersistentCache);
            }

            return resultPersistentCache;
        }
    }
}
