namespace Torderel.ConfigDB.Interfaces.Cache
{
    public interface ICacheEntryValueCreator<TKey, TValue>
    {
        ICreateCacheEntryResult<TValue> CreateCacheEntry(TKey key);
    }
}
