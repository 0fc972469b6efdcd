namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    using System;

    /// <summary>
    /// Only holds an expiry time and a cached result; deciding when an entry is stale is left to
    /// the caller.
    /// </summary>
    internal class TrusteeCacheEntry
    {
        public TrusteeCacheEntry(DateTime dtExpiresAt, bool hasRights)
        {
            this.ExpirationTime = dtExpiresAt;
            this.HasRights = hasRights;
        }

        public DateTime ExpirationTime { get; set; }

        public bool HasRights { get; set; }
    }
}
