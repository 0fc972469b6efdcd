namespace Torderel.ConfigDB.DataStorage {
    internal interface ISupportDatabaseInfoLock
    {
        /// <summary>
        /// Locks the resource and returns its database info; every lock needs UnlockResource, with
        /// WriteResource to save changes first.
        /// </summary>
        DatabaseInfo LockResourceAndGetDatabaseInfo(DatabaseInfo.DatabaseInfoLock locker);
        
        void UnlockResource(DatabaseInfo.DatabaseInfoLock locker);
        void WriteResource(DatabaseInfo.DatabaseInfoLock locker);
    }
}
