#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using JetBrains.Annotations;
using System;
using System.Globalization;
using Torderel.ConfigDB.Logging;

#endregion

namespace Torderel.ConfigDB.DataAccess
{
    #region class DaStorageUniversal : one of "ILowLevelAccess" LowLevel accessing class

    /// <summary>
    /// Provides the low-level accessor to either the configdb or the registry, for user, machine or server scope.
    /// </summary>
    internal class DaStorageUniversal : DaStorageBase
    {
        /// <summary>
        /// Combined with m_bUserScope to pick user, machine or server scope.
        /// </summary>
        private readonly string m_machineName;
        private readonly bool m_bUserScope;

        #region ctor

        /// <summary>
        /// User scope wins. Otherwise an empty or null machine name selects machine scope, and any
        /// other name selects server scope.
        /// </summary>
        public DaStorageUniversal(string machineName, bool bUserSpezific)
            // both registry and CDBWriter does _NOT_ have any nested transactions in the moment no reason to support one in DaStorageUniversal
            : base(ViewManagerUniversal32BitPlatform.GetPlatformDependentOneAndOnlyViewManagerUniversal())
        {
            m_machineName = machineName;
            m_bUserScope = bUserSpezific;
        }
        #endregion

        #region import functions, internals
        // kein Daten mehr vorgehalten, nix zu löschen...
        protected override void InternalSmartTransactionsAbortStorageChanges()
        {
        }

        /// <summary>
        /// No data is kept here, so the cache always counts as cleared.
        /// </summary>
        protected override bool IsStorageCacheCleared()
        {
            return true;
        }

        public override bool IsObsolete { get; set; }
        
        /// <summary>
        /// Never dirty, because this class holds no pending changes.
        /// </summary>
        public override bool IsDirty
        {
            get { return false; }
        }

        /// <summary>
        /// noch keine Cache-Funktion vorhanden, also nix zu tun
        /// </summary>
        protected override void InternalSmartTransactionsFinalCommitStorageChanges()
        {
        }
        #endregion

        #region implementation of abstract base functions
        protected override ILowLevelAccessDataTyped
            InternalGetStorage(string targetStreamName, LowLevelAccessType databaseType2GetAccess4)
        {
            using (IConfigMethodTrace _ = ConfigLog.StartMethodTracing(this))
            {
                DaStorageDescriptor targetStorage = null;

                ConfigLog.TraceParam(_, "DatabaseType2GetAccess4", databaseType2GetAccess4);

                // Any other access type leaves targetStorage null, and null is passed on to the
                // factory.
                if (databaseType2GetAccess4 == LowLevelAccessType.TargetConfigDb)
                {
                    if (m_bUserScope)
                    {
                        ConfigLog.TraceMessage(_, "Creating CDBUserDesriptor...");
                        targetStorage = DaStorageDescriptor.CreateCdbUserDescriptor();
                    }
                    else
                        if (string.IsNullOrEmpty(m_machineName))
                        {
                            ConfigLog.TraceMessage(_, "Creating CreateCdbMachineDescriptor...");
                            targetStorage = DaStorageDescriptor.CreateCdbMachineDescriptor();
                        }
                        else
                        {
                            ConfigLog.TraceMessage(_, String.Format(System.Globalization.CultureInfo.InvariantCulture, "Creating CreateCdbServerDescriptor for {0}...", m_machineName));
                            targetStorage = DaStorageDescriptor.CreateCdbServerDescriptor(m_machineName);
                        }
                }
                else if (databaseType2GetAccess4 == LowLevelAccessType.TargetRegistry)
                {
                    if (m_bUserScope)
                    {
                        ConfigLog.TraceMessage(_, "Creating CreateRegistryUserDescriptor...");
                        targetStorage = DaStorageDescriptor.CreateRegistryUserDescriptor();
                    }
                    else
                    {
                        ConfigLog.TraceMessage(_, "Creating CreateRegistryMachineDescriptor...");
                        targetStorage = DaStorageDescriptor.CreateRegistryMachineDescriptor();
                    }
                }
                ConfigLog.TraceParam(_, "Getting LowLevelAccessor. TargetStorage", targetStorage);
                // While an internal or external transaction is active, only a read-only accessor
                // is handed out.
                StorageType storageType = ExternalOrInternalTransactionActive() ? StorageType.ReadOnly : StorageType.ReadWrite;
                ILowLevelAccessDataTyped retLowLevelAccessor = DaStorageFactoryUniversal.TheOneAndOnlyDaStorageFactoryUniversal.GetLowLevelAccessDataTyped(targetStorage, storageType);

                return retLowLevelAccessor;
            }
        }

        public static bool ExternalOrInternalTransactionActive()
        {
            // Checked for the current thread's manager only.
            var tmTheOverallManager = Torderel.ConfigDB.Transaction.TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread();

            bool bInternalTransaction = tmTheOverallManager.InternalTlsTransactionActive;
            bool bExternalTransaction = tmTheOverallManager.ExternalWriteTransactionActive;
            return bInternalTransaction || bExternalTransaction;
        }
        #endregion
    }
    #endregion
}
