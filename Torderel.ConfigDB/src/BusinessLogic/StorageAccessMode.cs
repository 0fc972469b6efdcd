namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// None is 0. Atomic modes and in-transaction modes are separate values.
    /// </summary>
    public enum StorageAccessMode
    {
        None,
        ReadAtomic,
        WriteAtomic,
        ReadInTransaction,
        WriteInTransaction
    }
}
