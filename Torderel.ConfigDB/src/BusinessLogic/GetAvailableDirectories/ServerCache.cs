using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Threading.Tasks;
using Torderel.ConfigDB.BusinessLogic.Interfaces;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.BusinessLogic.GetAvailableDirectories
{
    /// <summary>
    /// Caches per-server reachability (ping plus ConfigDB access) for a sliding holdback time in
    /// seconds.
    /// </summary>
    internal class ServerCache : IServerCache
    {
        private readonly int holdbackTime;

        private readonly IPingCheck pingCheck;

        private readonly IServerKdbCheck serverCdbCheck;

        private readonly MemoryCache cache;

        /// <summary>
        /// The singleton is created once per AppDomain, reading the holdback time from internal
        /// settings at that moment.
        /// </summary>
        static ServerCache()
        {
            Instance = CreateServerCache();
        }

        public static IServerCache Instance { get; private set; }

        internal static IServerCache CreateServerCache()
        {
            int holdbackTime = InternalSettingsTyped.GetTypedInternalSettings().ServerCacheHoldBackTime;
            IPingCheck pingCheck = new PingCheck();
            IServerKdbCheck serverConfigDbCheck = new ServerKdbCheck();

            return new ServerCache(holdbackTime, pingCheck, serverConfigDbCheck);
        }

        internal ServerCache(int holdbackTime, IPingCheck pingCheck, IServerKdbCheck serverConfigDbCheck)
        {
            this.holdbackTime = holdbackTime;
            this.pingCheck = pingCheck;
            this.serverCdbCheck = serverConfigDbCheck;
            this.cache = new MemoryCache("Torderel.ConfigDB.BusinessLogic.GetAvailableDirectories.ServerCache");
        }

        public void Init()
        {
            var names = new string[0];
            IConfigDB configDB = new ConfigDBAccess();

            try
            {
                names = configDB.GetServers(ConfigServerListFilter.csfOnlyNewConfigdb);
            }
            catch
            {
                // Falls back to the full network server list when the new-ConfigDB filter fails.
                try
                {
                    //We will try legacy settings next...
                    names = configDB.GetServers(ConfigServerListFilter.csfAllNetwork);
                }
                catch
                {
                    //Do nothing. 
                    //Unfortunately we have no udp broadcast or anything similar to check if the servers are generally availble.
                    //Therefore we try to retrive the AvailableDirectory information from all servers which are in the Kdb.
                    //This try might fail for several reasons - e.g. the network is gone or the server doesn't provide ConfigDB or a GDB has been compromised.
                }
            }

            if (names.Length > 0)
            {
                // Warms the cache concurrently; AddOrGetExisting together with Lazy ensures one
                // check per server even under races.
                Parallel.ForEach(names, serverName => Check(serverName));
            }
        }

        public bool Check(string server)
        {
            Func<bool> check = () =>
            {
                var pingResult = pingCheck.Check(server);
                var cdbResult = false;
                // The ConfigDB check is skipped when the ping fails, avoiding a slow lookup on an
                // unreachable host.
                if (pingResult)
                {
                    cdbResult = serverCdbCheck.Check(server);
                }
                return pingResult && cdbResult;
            };

            return AddOrGetExisting(server, check);
        }

        /// <summary>
        /// Storing a Lazy lets concurrent callers share one evaluation; only the winning Lazy in
        /// the cache is evaluated.
        /// </summary>
        private bool AddOrGetExisting(string server, Func<bool> check)
        {
            var newItem = new Lazy<bool>(check);

            var expiryPolicy = new CacheItemPolicy() { SlidingExpiration = TimeSpan.FromSeconds(this.holdbackTime) };
            Lazy<bool> existingItem = this.cache.AddOrGetExisting(server, newItem, expiryPolicy) as Lazy<bool>;

            var retVal = false;
            try
            {
                // A check that throws is removed from the cache so the next call retries, and
                // false is returned meanwhile. A false result that did not throw stays cached
                // until it expires.
                retVal = (existingItem ?? newItem).Value;
            }
            catch
            {
                this.cache.Remove(server);
            }
            return retVal;
        }

        public void Clear()
        {
            // Keys are copied first so removal does not modify the cache while it is being
            // enumerated.
            List<string> keys = this.cache.Select(i => i.Key).ToList();
            keys.ForEach(k =>
            {
                try
                {
                    this.cache.Remove(k);
                }
                catch
                {
                    // This to be protected against any underlying caching issues
                }
            });
        }

        public void Clear(string server)
        {
            if (IsInCache(server))
            {
                try
                {
                    this.cache.Remove(server);
                }
                catch
                {
                    // This to be protected against any underlying caching issues
                }
            }
        }

        public bool IsInCache(string server)
        {
            return this.cache.Contains(server);
        }

        /// <summary>
        /// Re-populates the cache immediately after clearing, which blocks while all servers are
        /// checked.
        /// </summary>
        public void Reset()
        {
            Clear();
            Init();
        }
    }
}
