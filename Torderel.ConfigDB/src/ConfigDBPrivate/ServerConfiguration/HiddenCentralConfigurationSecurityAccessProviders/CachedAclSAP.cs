using System;
using System.Collections.Concurrent;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.HiddenCentralConfigurationSecurityAccessProviders;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.HiddenCentralConfigurationSecurityAccessProviders
{
    /// <summary>
    /// This wraps AclSAP and caches only positive results per SID. A denied SID is checked again on
    /// every call, and a granted SID stays granted for the life of the instance.
    /// </summary>
    internal class CachedAclSAP : ISecurityAccessProvider
    {
        /// <summary>
        /// Read and write results are kept apart, so a read grant never answers a write query.
        /// </summary>
        private readonly ConcurrentDictionary<string, bool> _trusteeReadCache;
        private readonly ConcurrentDictionary<string, bool> _trusteeWriteCache;
        private readonly ISecurityAccessProvider _aclSapWithoutCache;

        public CachedAclSAP()
        {
            this._trusteeReadCache = new ConcurrentDictionary<string, bool>();
            this._trusteeWriteCache = new ConcurrentDictionary<string, bool>();
            this._aclSapWithoutCache = new AclSAP();
        }

        /// <summary>
        /// Callers of this constructor supply the caches and the inner provider, so entries can be
        /// set up or inspected beforehand.
        /// </summary>
        internal CachedAclSAP(ConcurrentDictionary<string, bool> readCache, ConcurrentDictionary<string, bool> writeCache, ISecurityAccessProvider sapWithoutCache)
        {
            this._trusteeReadCache = readCache;
            this._trusteeWriteCache = writeCache;
            this._aclSapWithoutCache = sapWithoutCache;
        }

        public bool HasReadableRightForUser(string userSid)
        {
            // The lambda's parameter is ignored; the captured userSid is used instead.
            return HasRight(userSid, this._trusteeReadCache, (string checkFunction) =>
            {
                return _aclSapWithoutCache.HasReadableRightForUser(userSid);
            });
        }

        public bool HasWrittableRightForUser(string userSid)
        {
            return HasRight(userSid, this._trusteeWriteCache, (string checkFunction) =>
            {
                return this._aclSapWithoutCache.HasWrittableRightForUser(userSid);
            });
        }

        private static bool HasRight(string userSid, ConcurrentDictionary<string, bool> cache, Func<string, bool> checkFunction)
        {
            // Null, empty or whitespace SIDs are denied without calling the inner provider and are
            // never cached.
            if (string.IsNullOrWhiteSpace(userSid))
            {
                AccessControlLogging.Add("UserSid ist leer");
                return false;
            }

            bool checkResult;

            if (!cache.TryGetValue(userSid, out checkResult))
            {
                AccessControlLogging.Add("SID nicht IN Cache");
                // Two threads missing at once may both run the full check; TryAdd keeps only the
                // first entry, and both results are true.
                checkResult = checkFunction(userSid);
                if (checkResult)
                {
                    // False is never stored, so a SID denied once can still be granted later
                    // without clearing the cache.
                    cache.TryAdd(userSid, true);

                    AccessControlLogging.Add("SID in Cache hinzugefügt");
                }
            }
            else
            {
                AccessControlLogging.Add("Zugriff für CCS erlaubt von Cache. SID={0}", userSid);
            }

            return checkResult;
        }
    }
}
