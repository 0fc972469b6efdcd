namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// No is the default. Member order sets the numeric values.
    /// </summary>
    internal enum StorageType
    {
        None,
        ReadStorage,
        WriteStorage,
        WriteStorageNoTorderelStorage,
        UseThisStorageExplicit,
    }
}
