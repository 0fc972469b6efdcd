using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Summary description for DaStorageViewSupportedGeneric.
    /// </summary>
    internal abstract class DaStorageViewSupportedGeneric : DaStorageBase
    {
        /// <summary>
        /// the next stage storage
        /// </summary>
        protected LowLevelDualAccess m_NextStageStorage;

        public override bool IsDirty
        {
            get
            {
                return m_NextStageStorage.IsDirty;
            }
        }

        protected DaStorageViewSupportedGeneric(LowLevelDualAccess NextStageStorage, ViewManager View2Implement)
            : base(View2Implement)
        {
            m_NextStageStorage = NextStageStorage;
        }

        public override bool IsObsolete
        {
            get
            {
                return m_NextStageStorage.IsObsolete;
            }

            set
            {
                // The value is ignored and the next stage is always marked obsolete; assigning
                // false does not reset it.
                m_NextStageStorage.IsObsolete = true;
            }
        }

        protected override void InternalDeleteKey(DatatypeTokenKeyPath keyPath, CollectionTargetViewInfo excludeList)
        {
            // The read TTL is triggered before the recursive walk so the key listing below comes
            // from current data.
            SmartTransactionTriggerReadTTL();

            using (ConfigTaScopeWrite trace = new ConfigTaScopeWrite())
            {
                // nun alle rekursiv löschen
                string[] subKeyNames = this.GetKeyNames(keyPath);
                // Children are deleted first, depth first through the public DeleteKey, so each
                // subkey goes through its own view translation before the parent is removed.
                foreach (string subKeyName in subKeyNames)
                {
                    this.DeleteKey(keyPath.ExtendKeyPath(subKeyName));
                }

                // One logical key can map to several target keys and storages; each is handled on
                // its own below.
                CollectionTargetViewInfo transformedKeyList = this.ViewManager.TransformForWrite(keyPath);
                Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> subStorageList = this.InternalGetMultipleStorages4Write(transformedKeyList);

                foreach (KeyValuePair<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> kvp in subStorageList)
                {
                    DatatypeTargetViewInfo dtvi = kvp.Key;

                    // Liste mit muss gelöschten Objekten
                    if (dtvi.LowLevelAccessTarget == LowLevelAccessType.TargetView)
                    {
                        bool doNotDeleteSubTarget = false;
                        // A view target is skipped when excludeList holds a view target with the
                        // same path, compared by token count and path string; non-view targets are
                        // never excluded.
                        foreach (DatatypeTargetViewInfo exlusive in excludeList)
                        {
                            if ((exlusive.LowLevelAccessTarget == LowLevelAccessType.TargetView)
                                && (exlusive.TargetKeyPath.KeyTokens.Length == dtvi.TargetKeyPath.KeyTokens.Length) && (exlusive.TargetKeyPath.Value == dtvi.TargetKeyPath.Value))
                            {
                                doNotDeleteSubTarget = true;
                                break;
                            }
                        }

                        if (doNotDeleteSubTarget)
                        {
                            continue;
                        }
                    }

                    ILowLevelAccessDataTyped subStorage = kvp.Value;
                    // Deletion happens only when the pre-delete hook agrees; for view targets the
                    // hook refuses keys that do not exist in the target.
                    bool IsOkayToModify = this.OnPreKeyDeleteRequest(keyPath, dtvi, subStorage);

                    if (IsOkayToModify)
                    {
                        subStorage.DeleteKey(dtvi.TargetKeyPath);
                        this.OnPostKeyDeleted(dtvi, subStorage);
                    }
                }

                // Complete is reached only when no exception was thrown; otherwise the write scope
                // is left without completing.
                trace.Complete();
            }
        }

        protected override bool OnPreKeyDeleteRequest(DatatypeTokenKeyPath originalKeyPath, DatatypeTargetViewInfo dtvi, ILowLevelAccessDataTyped targetStorage)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
            {
                bool resultValue = true;
                if (dtvi.LowLevelAccessTarget == LowLevelAccessType.TargetView)
                {
                    // im View-Modus sind erstmal nicht immer alle Keys der Mutterelektramenge eingefügt (evtl. nicht möglich, nicht gewollt, nicht nötig,...)
                    if (!targetStorage.ExistsKey(dtvi.TargetKeyPath))
                    {
                        resultValue = false;
                    }
                }

                ConfigLog.SetMethodReturnValue(trace, resultValue);
                return resultValue;
            }
        }

        protected override bool OnPreEntryDeleteRequest(DatatypeTokenKeyPath originalKeyPath, DatatypeTargetViewInfo dtvi, ILowLevelAccessDataTyped targetStorage, string entryName)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
            {
                // Entry deletion first passes the same key check, then also needs the entry itself
                // to exist, so deleting a missing entry is a silent no-op.
                bool result = this.OnPreKeyDeleteRequest(originalKeyPath, dtvi, targetStorage); // nochmal fragen
                if (!result)
                {
                    return false;
                }

                if (!targetStorage.ExistsEntry(dtvi.TargetKeyPath, entryName))
                {
                    return false;
                }

                ConfigLog.SetMethodReturnValue(trace, true);
                return true;
            }
        }

        protected override void OnPostKeyDeleted(DatatypeTargetViewInfo dtvi, ILowLevelAccessDataTyped targetStorage)
        {
            if (dtvi.LowLevelAccessTarget == LowLevelAccessType.TargetView)
            {
                // if empty Key left => delete it, it's like the old remove empty key
                // im View: löschen des darüberliegenden Objektes nachmachen.
                DeleteRecursiveUpIfEmpty(targetStorage, dtvi.TargetKeyPath);
            }
        }

        /// <summary>
        /// Recursive deletion of direct above empty key
        /// </summary>
        /// <param name="targetStorage">the target storage</param>
        /// <param name="keyPath">the key paths</param>
        protected void DeleteRecursiveUpIfEmpty(ILowLevelAccessDataTyped targetStorage, DatatypeTokenKeyPath keyPath)
        {
            DatatypeTokenKeyPath parentKeyPath = keyPath.GetParentKeyPath();
            // The walk stops below the root, so the root key is never deleted.
            if (parentKeyPath.IsRoot)
            {
                return; // root key remains unchanged
            }

            // Only subkeys count here, so a parent holding just entries counts as empty and is
            // deleted along with its entries, except on the path tested next.
            bool emptyKey = targetStorage.GetKeyNames(parentKeyPath).Length == 0;

            // this is also agreed view behaviour: The keyvariables in the view manager translation must always hold.
            if (keyPath.Value.ToUpper().Contains(@"$(VIEWS)\VIEW_PLUGINLOADING"))
            {
                // here we have a special case: this node also holds entries for the key VIEWS / PLUGINLOADING
                // => This key is registered explicitly in the view allways => otherwise it will be deleted
                if (emptyKey)
                {
                    emptyKey = targetStorage.GetEntries(parentKeyPath).Count == 0;
                }
            }

            if (emptyKey)
            {
                targetStorage.DeleteKey(parentKeyPath);
                // Recurses with the parent, deleting each ancestor that is now empty until a
                // non-empty ancestor or the root is reached.
                this.DeleteRecursiveUpIfEmpty(targetStorage, parentKeyPath);
                return;
            }

            return;
        }

        protected override void InternalSmartTransactionsFinalCommitStorageChanges()
        {
            m_NextStageStorage.FinalCommitStorageChanges();
        }

        protected override void InternalSmartTransactionsAbortStorageChanges()
        {
            m_NextStageStorage.FinalAbortStorageChanges();
        }

        protected override bool IsStorageCacheCleared()
        {
            return m_NextStageStorage.IsTheStorageCacheCleared();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>a string</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}:View {1} @ {2}", this.GetType(), this.ViewManager.GetType(), m_NextStageStorage);
        }
    }
}
