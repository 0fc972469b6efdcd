using System;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Holds one DatabaseInfo for a fixed period after it was last set. Readers get a clone, so
    /// their changes do not reach the cached instance.
    /// </summary>
    internal class ConcurrentDataBaseInfoCache
    {
        public ConcurrentDataBaseInfoCache( TimeSpan cachePeriod) 
        {
            this.CachePeriod = cachePeriod;
            // A new cache is already expired. Before the first set, the value is also null.
            this.ExpiredTime = DateTime.UtcNow;
        }

        public DatabaseInfo TryGetCachedValueAsCopy()
        {
            // Unlocked fast path for an empty cache. A value set at the same moment may be missed
            // once.
            if (this.m_cacheDatabaseInfo == null)
            {
                return null; 
            }

            lock(this)
            {
                // Expiry is only checked on read. An expired value is dropped then, so the next
                // read returns early.
                if (this.IsCacheExpired )
                {
                    this.m_cacheDatabaseInfo = null;
                    return null;
                }
                return this.m_cacheDatabaseInfo.Clone();
            }
        }

        public void SetCachedValue(DatabaseInfo dbi)
        {
            lock(this)
            {
                m_cacheDatabaseInfo = dbi;
                // Every set restarts the period. With 30 s, setting at 12:00:00 UTC keeps the
                // value until 12:00:30.
                this.ExpiredTime = DateTime.UtcNow + CachePeriod;
            }
        }

        private DateTime ExpiredTime; // has to utc time to prohibit time problem on daylight saving time changes
        private readonly TimeSpan CachePeriod;
        private DatabaseInfo m_cacheDatabaseInfo;

        private bool IsCacheExpired
        {
            get
            {
                if (DateTime.UtcNow > this.ExpiredTime)
                {
                    return true;
                }
                return false;
            }
        }

    }
}
