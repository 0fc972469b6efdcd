using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Summary description for cDaStorageViewSupportedServerConfigDb.
    /// </summary>
    internal class DaStorageViewSupportedServerConfigDb : DaStorageViewSupportedGeneric
    {
        public DaStorageViewSupportedServerConfigDb(LowLevelDualAccess nextStageStorage)
            : base(nextStageStorage, ViewManagerLogicalKonfigDbViewsLocal.GetInstance())
        {
        }

        /// <summary>
        /// Decides whether a write reaches the target storage; returning false skips the save of
        /// the mapped value.
        /// </summary>
        protected override bool OnReallyModifiyEntryRequest(DatatypeTokenKeyPath originalKeyPath, DatatypeTargetViewInfo viewManagerTranslationKeyPath, ILowLevelAccessDataTyped targetStorage)
        {
            if (viewManagerTranslationKeyPath.LowLevelAccessTarget == LowLevelAccessType.TargetCentralConfigurationServer)
            {
                // Only applies when the original path is deeper than its central-server
                // translation, meaning several source keys collapse onto one target key. Only the
                // target key is created, empty and only if missing, and the value is not saved.
                if (originalKeyPath.KeyTokens.Length > viewManagerTranslationKeyPath.TargetKeyPath.KeyTokens.Length)
                {
                    if (!targetStorage.ExistsKey(viewManagerTranslationKeyPath.TargetKeyPath))
                    {
                        targetStorage.SetKey(viewManagerTranslationKeyPath.TargetKeyPath, "");
                    }

                    return false; // do not save
                }
            }

            return true;
        }

        protected override ILowLevelAccessDataTyped InternalGetStorage(string TargetStreamName, LowLevelAccessType DatabaseType2GetAccess4)
        {
            ILowLevelAccessDataTyped resultStorage;
            if ((DatabaseType2GetAccess4 == LowLevelAccessType.TargetNotNecessary) || (DatabaseType2GetAccess4 == LowLevelAccessType.TargetView))
            {
                // alles gut!
                resultStorage = m_NextStageStorage;
            }
            else
            {
                // The central-server target gets a NotSupportedException, distinct from the
                // ConfigException thrown for every other unknown type.
                if (DatabaseType2GetAccess4 == LowLevelAccessType.TargetCentralConfigurationServer)
                {
                    throw new NotSupportedException("Views zum CCS werden derzeit nicht unterstützt");
                }
                else
                {
                    string errorMessage = string.Format(CultureInfo.InvariantCulture, "Der LowLevelAccessType <{0}> wird von DaStorageServerViewSupported nicht unterstützt.", DatabaseType2GetAccess4);
                    CdbErrorLowLevel.CdbErrorGeneralError theCdbError = new CdbErrorLowLevel.CdbErrorGeneralError(this, errorMessage);
                    throw new ConfigException(theCdbError);
                }
            }

            return resultStorage;
        }
    }
}
