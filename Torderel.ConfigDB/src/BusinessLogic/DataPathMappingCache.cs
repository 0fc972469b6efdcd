using Torderel.ConfigDB.InternalSettings;
using System;
using System.Collections.Concurrent;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    ///     This class is to hold the data path mappings in a cache
    /// </summary>
    internal class DataPathMappingCache
    {
        private readonly ConcurrentDictionary<string, IDataPathMapping> dpidCache;
        public readonly ConcurrentDictionary<string, ConfigException> blackList;
        private DateTime babbleTime = default(DateTime);
        private readonly TimeSpan MilliSeconds;

        public DataPathMappingCache()
        {
            this.dpidCache = new ConcurrentDictionary<string, IDataPathMapping>(StringComparer.OrdinalIgnoreCase);
            this.blackList = new ConcurrentDictionary<string, ConfigException>(StringComparer.OrdinalIgnoreCase);
            this.MilliSeconds = TimeSpan.FromMilliseconds(
                InternalSettings.InternalSettingsTyped.GetTypedInternalSettings().DpIdBabbleBlockerTime);
        }

        public IDataPathMapping GetMapping(
            string machineName,
            string componentId,
            string dataCategory,
            short internalIndex)
        {
            // Each lookup pushes the expiry forward, so the cache is emptied only after a quiet
            // gap longer than DpIdBabbleBlockerTime; steady traffic keeps it.
            var currentTime = DateTime.UtcNow;
            if (this.babbleTime < currentTime)
            {
                this.ClearDpIdCacheList();
            }

            // Setting the deadline after the check means a call arriving past the old deadline
            // clears first and then starts a new window.
            this.babbleTime = currentTime + this.MilliSeconds;
            
            // Key parts are joined with underscores, so a name holding an underscore can collide,
            // for example "a_b","c" and "a","b_c".
            string hash = this.ToHash(machineName, componentId, dataCategory, internalIndex);

            this.dpidCache.TryGetValue(hash, out IDataPathMapping mapping);
            return mapping;
        }

        public bool ExistMapping(DataPathMapping mapping)
        {
            return this.GetMapping(mapping.MachineName, mapping.ComponentId, mapping.DataCategory, mapping.InternalIndex)
                   != null;
        }

        /// <summary>
        /// When two threads add the same key, both get back whichever mapping was stored first.
        /// </summary>
        public IDataPathMapping GetOrAdd(IDataPathMapping mapping)
        {
            string hash = this.ToHash(mapping.MachineName, mapping.ComponentId, mapping.DataCategory, mapping.InternalIndex);
            return this.dpidCache.GetOrAdd(hash, mapping);
        }

        /// <summary>
        /// Lookups ignore case because the dictionary uses OrdinalIgnoreCase, so "HOST_X_Y_1"
        /// matches "host_x_y_1".
        /// </summary>
        private string ToHash(string machineName, string componentId, string dataCategory, short internalIndex)
        {
            return $"{machineName}_{componentId}_{dataCategory}_{internalIndex}";
        }

        /// <summary>
        /// The first exception stored for an identifier is kept; later adds for it are ignored
        /// until ClearBlackList runs.
        /// </summary>
        public void AddToBlackList(string dpId, ConfigException exceptionToThrow)
        {
            this.blackList.TryAdd(dpId, exceptionToThrow);
        }

        public void ThrowExceptionIfInBlackList(string dpId)
        {
            if (this.blackList.TryGetValue(dpId, out var exception))
            {
                // The same stored exception instance is thrown on every hit for that identifier.
                throw exception;
            }
        }

        internal void ClearBlackList()
        {
            this.blackList?.Clear();
        }

        internal void ClearDpIdCacheList()
        {
            this.dpidCache?.Clear();
        }
    }
}
