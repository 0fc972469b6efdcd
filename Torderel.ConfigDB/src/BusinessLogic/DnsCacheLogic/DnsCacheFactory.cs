namespace Torderel.ConfigDB.BusinessLogic.DnsCacheLogic
{
    /// <summary>
    /// Each call builds and fills a new cache; nothing is shared between calls.
    /// </summary>
    internal class DnsCacheFactory
    {
        public static IDnsCache GetDnsCache(string[] allServer)
        {
            var cache = new DnsCache();
            cache.Create(allServer);
            return cache;
        }
    }
}
