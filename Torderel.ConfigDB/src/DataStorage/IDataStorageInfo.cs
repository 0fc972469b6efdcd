namespace Torderel.ConfigDB
{
    /// <summary>Objects that can describe the data storage they read and write.</summary>
    internal interface IDataStorageInfo
    {
        string DataStorageInfo();
    }
}
