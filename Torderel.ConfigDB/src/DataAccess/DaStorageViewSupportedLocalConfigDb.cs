using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Summary description for cDaStorageViewSupportedLocalConfigDb.
    /// </summary>
    internal class DaStorageViewSupportedLocalConfigDb : DaStorageViewSupportedGeneric
    {
        /// <summary>
        /// The view manager is fixed to the local view set, so callers choose only the next-stage
        /// storage.
        /// </summary>
        public DaStorageViewSupportedLocalConfigDb(LowLevelDualAccess nextStageStorage)
            : base(nextStageStorage, ViewManagerLogicalKonfigDbViewsLocal.GetInstance())
        {
        }

        protected override ILowLevelAccessDataTyped InternalGetStorage(string TargetStreamName, LowLevelAccessType DatabaseType2GetAccess4)
        {
            // Only these two target types are served locally, and both resolve to the next-stage
            // storage; TargetStreamName is not used.
            if ((DatabaseType2GetAccess4 == LowLevelAccessType.TargetNotNecessary) || (DatabaseType2GetAccess4 == LowLevelAccessType.TargetView))
            {
                // alles gut!
            }
            else
            {
                // Any other target type, central server included, is rejected with a
                // ConfigException rather than silently falling back to local storage.
                CdbErrorLowLevel.CdbErrorGeneralError theCdbError = new CdbErrorLowLevel.CdbErrorGeneralError(this, "Storage target type not supportet in context: " + DatabaseType2GetAccess4.ToString());
                throw new ConfigException(theCdbError);
            }

            return m_NextStageStorage;
        }
    }
}
