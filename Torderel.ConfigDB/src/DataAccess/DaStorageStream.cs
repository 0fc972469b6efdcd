using System.Collections.Generic;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.Framework.Diagnostics;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Stream-backed storage that resolves keys through the stream-partitioning view manager and
    /// keeps its open streams in a per-server factory.
    /// </summary>
    internal class DaStorageStream: DaStorageBase
    {
        /// <summary>
        /// Not readonly because an abort replaces the factory with a fresh one, dropping every
        /// uncommitted change it held.
        /// </summary>
        DaStorageFactoryStream m_streamFactoryForThisServer = null;
        /// <summary>
        /// Kept so that an abort can build a new factory for the same server.
        /// </summary>
        readonly DaStorageDescriptor m_StorageDescriptorForThisServer;

        public DaStorageStream(DaStorageDescriptor daStorage2Work4): base(ViewManagerStreamPartitioningServerConfigDb.GetInstance())
        {
            m_StorageDescriptorForThisServer = daStorage2Work4;
            m_streamFactoryForThisServer = new DaStorageFactoryStream(m_StorageDescriptorForThisServer);
        }


        public override bool IsDirty
        {
            get
            {
                return m_streamFactoryForThisServer.IsDirty;
            }
        }

        public override bool IsObsolete { get; set; }

        /// <summary>
        /// Only partitioned and central stream targets are accepted; any other access type throws
        /// before any stream is opened.
        /// </summary>
        protected override Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> InternalGetMultipleStorages4Write(CollectionTargetViewInfo viewManagerTargetInfos)
        {
            //Parameter Identical to the other one, including, dbtype and transformed path, store them into a list

            List<string> streamNames = new List<string>();
            foreach(DatatypeTargetViewInfo dtvi in viewManagerTargetInfos)
            {
                if (dtvi.LowLevelAccessTarget != LowLevelAccessType.TargetNotNecessary && dtvi.LowLevelAccessTarget != LowLevelAccessType.TargetCentralStream )
                {
                    CdbErrorGeneralError errWrongDevicetype = new CdbErrorGeneralError(this, "Unknown LowLevelAccessTargettype: " + dtvi.LowLevelAccessTarget.ToString());
                    throw new ConfigException(errWrongDevicetype);
                }

                streamNames.Add(dtvi.TargetStreamName);
            }

            // Retrieve the multiple storages for all the RequestGuide´s targetpath stream names.
            Dictionary<string, ILowLevelAccessDataTyped> multipleStorages = m_streamFactoryForThisServer.GetStreamsMultiple(streamNames);

            // Transform the dictionary keys into the fully qualified datatypetargetinfo stuff, so we get the same reuest guide used for the query.
            Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> retval = new Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped>();

            foreach (DatatypeTargetViewInfo dtti in viewManagerTargetInfos)
            {
                // Every stream name was passed to GetStreamsMultiple above, so this lookup is
                // expected to find each one; a duplicate target info would make Add throw.
                retval.Add(dtti, multipleStorages[dtti.TargetStreamName]);
            }

            return retval;
        }

        protected override bool OnReallyModifiyEntryRequest(DatatypeTokenKeyPath originalKeyPath, DatatypeTargetViewInfo viewManagerTranslationKeyPath, ILowLevelAccessDataTyped targetStorage)
        {
            // Partitioned stream targets are modified as requested; only central targets get the
            // handling below.
            if (viewManagerTranslationKeyPath.LowLevelAccessTarget != LowLevelAccessType.TargetCentralStream)
            {
                return true;
            }

            // special treatmeant necessary for stream storages if they should be moved from one storage to another the oldkey with the old values are not moved
            // how ever the original key path has to be deleted explitcitly after the move operation is done, this means the higher levels who have created the view
            // transformed have to deal with the deletion of the original key
            if ( originalKeyPath.KeyTokens.Length > viewManagerTranslationKeyPath.TargetKeyPath.KeyTokens.Length)
            {
                if (!targetStorage.ExistsKey(viewManagerTranslationKeyPath.TargetKeyPath))
                {
                    targetStorage.SetKey(viewManagerTranslationKeyPath.TargetKeyPath, "");
                }

                return false;
            }

            return true;
        }

        protected override ILowLevelAccessDataTyped InternalGetStorage(string TargetStreamName, LowLevelAccessType DatabaseType2GetAccess4)
        {
            // TargetNotNecessary and TargetCentralStream are both served as plain streams from
            // this server's factory.
            switch (DatabaseType2GetAccess4)
            {
                case LowLevelAccessType.TargetNotNecessary:
                case LowLevelAccessType.TargetCentralStream:
                    return m_streamFactoryForThisServer.GetStream(TargetStreamName);
                default:
                    CdbErrorGeneralError errWrongDevicetype = new CdbErrorGeneralError(this, "Storage target type not supportet in context: " + DatabaseType2GetAccess4.ToString());
                    throw new ConfigException(errWrongDevicetype);
            }
        }

        /// <summary>
        /// Abort discards pending changes by replacing the factory rather than undoing them one by
        /// one.
        /// </summary>
        protected override void InternalSmartTransactionsAbortStorageChanges()
        {
            m_streamFactoryForThisServer = new DaStorageFactoryStream(m_StorageDescriptorForThisServer);
        }

        ////////////////////////////////////////////////////////////////////
        ///////   Stream specific SmartTransaction related methods  ////////
        ////////////////////////////////////////////////////////////////////

        protected override void InternalSmartTransactionsFinalCommitStorageChanges()
        {
            m_streamFactoryForThisServer.CommitChangesToGTM();
        }

        /// <summary>
        /// Counts as cleared only when a factory exists and holds no loaded nodes.
        /// </summary>
        protected override bool IsStorageCacheCleared()
        {
            bool retVal = false;

            if ( m_streamFactoryForThisServer != null && m_streamFactoryForThisServer.CountAlreadyPresentNodes() == 0)
            {
                retVal = true;
            }

            return retVal;
        }


        /// <summary>
        /// Decides whether a central-stream target key still needs its own delete; other targets
        /// are always permitted.
        /// </summary>
        protected override bool OnPreKeyDeleteRequest(DatatypeTokenKeyPath originalKeyPath, DatatypeTargetViewInfo dtvi, ILowLevelAccessDataTyped targetStorage)
        {
            bool deleteIsPermitted = true;
            if (dtvi.LowLevelAccessTarget == LowLevelAccessType.TargetCentralStream)
            {
                // Example: deleting Components\A\B maps to central target Components\A, which is
                // shorter and part of the deleted path, so its delete is skipped.
                if (// the targetpath is a subkey of the removal path
                     originalKeyPath.KeyTokens.Length > dtvi.TargetKeyPath.KeyTokens.Length &&
                    dtvi.TargetKeyPath.IsPartOf(originalKeyPath)
                    )
                {
                    deleteIsPermitted = false; // the targetpath itself is going to be removed, so deletion is not necessary
                }

                // A delete is also skipped when the central target key does not exist.
                if ( deleteIsPermitted && !targetStorage.ExistsKey(dtvi.TargetKeyPath) )
                {
                    deleteIsPermitted = false; // if there is no key there is no need to remove it
                }
            }
            return deleteIsPermitted;
        }
    }
}
