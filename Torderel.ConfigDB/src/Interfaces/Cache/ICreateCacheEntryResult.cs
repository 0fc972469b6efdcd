namespace Torderel.ConfigDB.Interfaces.Cache
{
    public interface ICreateCacheEntryResult<TValue>
    {
        TValue OriginalEntryValue {get;set;}
        /// <summary>
        /// When this is false, OriginalEntryValue should not be stored in the cache.
        /// </summary>
        bool IsCacheEntryCreatable {get;set;}
    }
}
