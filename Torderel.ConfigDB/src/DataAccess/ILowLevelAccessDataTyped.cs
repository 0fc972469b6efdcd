using Torderel.ConfigDB.Datatypes;
using System.Collections.Generic;

namespace Torderel.ConfigDB.DataAccess
{
    #region ' ILowLevelAccess Level1 Interface             '
    // The only different to ILowLevelAccess are the data typed keyPath
    // that allows us to choose between CollectionTargetViewInfo and DatatypeTargetViewInfo
    // Details are described in the class header from DatatypeTokenKeyPath

    internal interface ILowLevelAccessDataTyped
    {
        #region ' Properties       '

        /// <summary>
        /// IsDirty is read only, while IsObsolete can also be set by the caller.
        /// </summary>
        bool IsDirty { get; }
        bool IsObsolete { get; set; }

        #endregion

        #region ' Interface ecma181   '

        /// <summary>
        /// Same operations as ILowLevelAccess, but every key path is a DatatypeTokenKeyPath, so the
        /// data type chooses the target view.
        /// </summary>
        object GetEntry(DatatypeTokenKeyPath keyPath, string entryName);
        /// <summary>
        /// The Try variants return false instead of failing when the entry or key is missing.
        /// </summary>
        bool TryGetEntry(DatatypeTokenKeyPath keyPath, string entryName, out object value);
        void SetEntry(DatatypeTokenKeyPath keyPath, string entryName, object newValue);
        string[] GetEntryNames(DatatypeTokenKeyPath keyPath);
        Dictionary<string, object> GetEntries(DatatypeTokenKeyPath keyPath);
        string GetKey(DatatypeTokenKeyPath keyPath);
        bool TryGetKey(DatatypeTokenKeyPath keyPath, out string value);
        string[] GetKeyNames(DatatypeTokenKeyPath keyPath);
        void SetKey(DatatypeTokenKeyPath keyPath, string keyValue);
        bool ExistsEntry(DatatypeTokenKeyPath keyPath, string entryName);
        bool ExistsKey(DatatypeTokenKeyPath keyPath);
        void DeleteEntry(DatatypeTokenKeyPath keyPath, string entryName);
        void DeleteKey(DatatypeTokenKeyPath keyPath);
        void RenameEntry(DatatypeTokenKeyPath keyPath, string oldName, string newName);
        void RenameKey(DatatypeTokenKeyPath keyPath, DatatypeTokenKeyPath newKeyPath);
        #endregion
    }

    #endregion

    #region ' ILowLevelRegistryTransacted  '

    internal interface ILowLevelRegistryTransacted
    {
        bool IsTransacted { get; }

        /// <summary>
        /// The bool result tells whether a transaction was actually started for keyPath;
        /// CloseTransaction ends it.
        /// </summary>
        bool StartTransaction(string keyPath);

        void CloseTransaction();

        /// <summary>
        /// The internal transaction hands out a raw RegistryKey; it must be ended with
        /// CloseInternalTransaction.
        /// </summary>
        Microsoft.Win32.RegistryKey StartInternalTransaction(string keyPath);

        void CloseInternalTransaction();
    }

    public interface IMdtCallerToPartitionMapper
    {
        string CurrentCallerToMdtKey();
    }
 #endregion
    #region ' ISupportSmartTransactions                '

    internal interface ISupportSmartTransactions
    {
        /// <summary>
        /// TimeToLive is kept as a plain int, with its unit decided by the implementer.
        /// </summary>
        int TimeToLive { get; set; }

        /// <summary>
        /// Final commit and final abort are the two ways pending storage changes end.
        /// </summary>
        void FinalCommitStorageChanges();

        void FinalAbortStorageChanges();

    }
    # endregion ISupportSmartTransactions

    #region ' IViewManager '

    internal interface IViewManager
    {
        /// <summary>
        /// Writes resolve to a collection target view and reads to a datatype target view, so one
        /// key path may land in different places depending on direction.
        /// </summary>
        CollectionTargetViewInfo TransformForWrite(DatatypeTokenKeyPath keyToTransform);

        DatatypeTargetViewInfo TransformForRead(DatatypeTokenKeyPath keyToTransform);
    }
   #endregion
}
