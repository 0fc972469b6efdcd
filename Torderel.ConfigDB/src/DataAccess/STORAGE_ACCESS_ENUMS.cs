using System.Collections.Generic;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// State of a cached item inside a transaction, telling what has to be written back on commit.
    /// </summary>
    internal enum TransactionState
    {
        Clean,
        Modified,
        Deleted
    }

    public interface ILowLevelAccess
    {
        object GetEntry(string keyPath, string entryName);
        void SetEntry(string keyPath, string entryName, object newValue);
        string[] GetEntryNames(string keyPath);
        Dictionary<string, object> GetEntries(string keyPath);
        string GetKey(string keyPath);
        string[] GetKeyNames(string keyPath);
        void SetKey(string keyPath, string keyValue);
        bool ExistsEntry(string keyPath, string entryName);
        bool ExistsKey(string keyPath);
        void DeleteEntry(string keyPath, string entryName);
        void DeleteKey(string keyPath);
        void RenameEntry(string keyPath, string oldName, string newName);
        void RenameKey(string keyPath, string newKeyPath);
    }

    internal enum StorageType
    {
        None,
        ReadStorage,
        WriteStorage,
        NotCachedStorage,
        NoTorderelStorage,
        ReadOnly = ReadStorage,
        ReadWrite = WriteStorage
    }

    internal enum FetchMode
    {
        Get,
        Set
    }


    /// <summary>
    /// Selects the storage backend: streams, interop, the native .NET registry API, or a faked
    /// interop.
    /// </summary>
    internal enum DaStorageHandleEnum
    {
        UseNone,
        UseStream,
        UseInterop,
        UseNativeDotnetRegApi,
        UseInteropFake
    }

    internal enum DaStorageHandleViewsEnum
    {
        ViewNone,
        ViewsNo,
        ViewsLocal,
        ViewsUser,
        ViewsServer,
        UseDirect,
        UseFixedAsNeg1
    }

    /// <summary>
    /// Idle means nothing is loaded yet; the other states say whether the subnodes were loaded
    /// along with all entries.
    /// </summary>
    internal enum DbNodeLoadState
    {
        Idle,
        AllEntriesNotAllSubNodes,
        AllEntriesAllSubNodes
    }
}
