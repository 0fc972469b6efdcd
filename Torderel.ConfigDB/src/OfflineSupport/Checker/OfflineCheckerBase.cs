/*
 * Offline checks report, per server, an IsOfflineEnum and the exception that led to it.
 * OfflineCheckerWithCache wraps another checker and keeps its results in the shared
 * OfflineOnlineCache. The cache key is the wrapped checker's type name, a "|", and the server, and
 * each entry carries a UTC timestamp. Entries older than the hold back time are removed when read.
 * Add lets a failed remote call mark a server offline for the Ping and ServerFileIo keys, so later
 * cached checks under those keys return Offline without running.
 */
using System;
using System.Collections.Concurrent;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.OfflineSupport.Checker
{
    /// <summary>One way of finding out whether a server is offline (ping, file access ...).</summary>
    internal abstract class OfflineCheckerBase
    {
        public abstract Tuple<IsOfflineEnum, Exception> IsOffline(string serverToCheck);

        public abstract bool IsCheckActive();
    }

    /// <summary>
    /// Results of the offline checks per server and check, kept for the hold back time of the
    /// settings (OfflineSupportCacheHoldBackTime, seconds).
    /// </summary>
    internal class OfflineOnlineCache
    {
        private static readonly OfflineOnlineCache instance = new OfflineOnlineCache();

        /// <summary>
        /// Keys compare case-insensitively, so "SRV" and "srv" share one entry. Each value holds
        /// the UTC time it was stored and the result.
        /// </summary>
        private readonly ConcurrentDictionary<string, Tuple<DateTime, Tuple<IsOfflineEnum, Exception>>> results =
            new ConcurrentDictionary<string, Tuple<DateTime, Tuple<IsOfflineEnum, Exception>>>(StringComparer.OrdinalIgnoreCase);

        public static OfflineOnlineCache Instance
        {
            get { return instance; }
        }

        public bool TryGet(string key, out Tuple<IsOfflineEnum, Exception> result)
        {
            result = null;
            Tuple<DateTime, Tuple<IsOfflineEnum, Exception>> entry;
            if (!results.TryGetValue(key, out entry))
            {
                return false;
            }
            // The hold back time is read on every lookup, so a changed setting applies to existing
            // entries too. With 30 seconds, an entry 31 seconds old is removed and false is
            // returned.
            int holdBack = InternalSettingsTyped.GetTypedInternalSettings().OfflineSupportCacheHoldBackTime;
            if (DateTime.UtcNow - entry.Item1 > TimeSpan.FromSeconds(holdBack))
            {
                results.TryRemove(key, out entry);
                return false;
            }
            result = entry.Item2;
            return true;
        }

        public void Set(string key, Tuple<IsOfflineEnum, Exception> result)
        {
            // Overwrites any entry and restarts its age.
            results[key] = Tuple.Create(DateTime.UtcNow, result);
        }

        public void ResetCache()
        {
            results.Clear();
        }

        /// <summary>Records a server as offline because a remote call to it failed.</summary>
        public void Add(string serverName, Exception reason)
        {
            // Builds the same key as the wrapper builds, so it is hit only when the wrapped
            // checker's runtime type is named Ping or ServerFileIo.
            foreach (string checkerName in new[] { typeof(Ping).Name, typeof(ServerFileIo).Name })
            {
                Set(checkerName + "|" + serverName, Tuple.Create(IsOfflineEnum.Offline, reason));
            }
        }
    }

    /// <summary>A check whose results are kept in the offline/online cache (when the cache is on).</summary>
    internal abstract class OfflineCheckerWithCache : OfflineCheckerBase
    {
        private readonly OfflineCheckerBase checker;
        private readonly OfflineOnlineCache cache;

        protected OfflineCheckerWithCache(OfflineCheckerBase checker, OfflineOnlineCache cache)
        {
            this.checker = checker;
            this.cache = cache;
        }

        public override Tuple<IsOfflineEnum, Exception> IsOffline(string serverToCheck)
        {
            // With the cache off, every call runs the check and nothing is stored.
            if (!InternalSettingsTyped.GetTypedInternalSettings().OfflineSupportCacheActive)
            {
                return checker.IsOffline(serverToCheck);
            }

            // Uses the wrapped checker's type name, not the wrapper's, so wrappers around the same
            // check share entries.
            string key = checker.GetType().Name + "|" + serverToCheck;
            Tuple<IsOfflineEnum, Exception> result;
            // Two threads that miss at the same time both run the check, and the later Set wins.
            if (!cache.TryGet(key, out result))
            {
                result = checker.IsOffline(serverToCheck);
                cache.Set(key, result);
            }
            return result;
        }

        public override bool IsCheckActive()
        {
            return checker.IsCheckActive();
        }
    }
}
