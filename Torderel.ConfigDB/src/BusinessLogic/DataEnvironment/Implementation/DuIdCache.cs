namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    using System;
    using System.Linq;
    using System.Runtime.Caching;

    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;

    /// <summary>
    /// Caches data-environment path objects keyed by the part of the serialized data environment
    /// before "::", with a sliding expiry of HoldbackTime milliseconds.
    /// </summary>
    internal class DuIdCache : IDuIdCache, IDisposable
    {
        private MemoryCache _cache;

        private IDataEnvDataPathsFactory _dataEnvDataPathsFactory;

        public DuIdCache(int holdbackTime, IDataEnvDataPathsFactory dataEnvDataPathsFactory)
        {
            this._cache = null;
            this._dataEnvDataPathsFactory = dataEnvDataPathsFactory;
            this.HoldbackTime = holdbackTime;
        }

        private System.Runtime.Caching.MemoryCache Cache
        {
            get
            {
                // The cache is created on first use, so Dispose also creates one if none existed
                // yet.
                return this._cache ?? (this._cache = new MemoryCache("SerializedDataEnvCache"));
            }
        }

        public int HoldbackTime { get; private set; }

        public IDataEnvDataPaths GetItem(string serializedDataEnvironment)
        {
            // Concurrent callers for the same key share one Lazy, so the factory runs once per
            // cached entry.
            object result = AddOrGetExisting(serializedDataEnvironment, () => InitItem(serializedDataEnvironment));

            return (IDataEnvDataPaths)result;
        }

        public bool HasKey(string serializedDataEnvironment)
        {
            var key = GetKeyOfCache(serializedDataEnvironment);
            return this.Cache.Contains(key);
        }

        public void Invalidate(string serializedDataEnvironment)
        {
            var key = GetKeyOfCache(serializedDataEnvironment);
            Cache.Remove(key);
        }

        public void Clear()
        {
            // Keys are copied to a list first so that removing entries does not modify the cache
            // while it is being enumerated.
            var keys = this.Cache.Select(i => i.Key).ToList();
            keys.ForEach(k => Cache.Remove(k));
        }

        private object AddOrGetExisting(string serializedDataEnvironment, Func<object> valueFactory)
        {
            // Wrapping in Lazy lets AddOrGetExisting store the value before it is computed; only
            // the winning Lazy is ever evaluated.
            System.Lazy < object> newValue = new System.Lazy<object>(valueFactory);
            // Sliding expiry: each access extends the entry's life, e.g. HoldbackTime 60000 keeps
            // an entry until one minute after its last read.
            CacheItemPolicy cacheItemPolicy = new CacheItemPolicy { SlidingExpiration = TimeSpan.FromMilliseconds(this.HoldbackTime) };

            var key = GetKeyOfCache(serializedDataEnvironment);
            // AddOrGetExisting returns null when our value was added, otherwise the Lazy already
            // stored under the key.
            var oldValue = this.Cache.AddOrGetExisting(key, newValue, cacheItemPolicy) as System.Lazy<object>;

            try
            {
                return (oldValue ?? newValue).Value;
            }
            catch (Exception ex)
            {
                // if Initialization throws an expection , we do not want to store it in Cache, cause it cannot contain Exceptions.
                this.Cache.Remove(key);
                return DataEnvDataPaths.CreateDataEnvDataPathsWithException(ex);
            }
        }

        private static string GetKeyOfCache(string serializedDataEnvironment)
        {
            // Example: "A::B" gives the key "A"; a string with no "::" or with more than one
            // yields null.
            string[] array = serializedDataEnvironment.Split(new[] { "::" }, StringSplitOptions.None);
            if (array.Length != 2)
            {
                return null;
            }

            return array[0];
        }

        private object InitItem(string serializedDataEnvironment)
        {
            return this._dataEnvDataPathsFactory.CreateInitialDataEnvDataPaths(serializedDataEnvironment);
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Cache.Dispose();
            }
        }
    }
}
