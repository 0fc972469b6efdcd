using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.DataStorage.DsServiceCalls;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// caches data for a specific key (eg: user)
    /// </summary>
    internal class MdtDataContainer
    {
        /// <summary>
        /// already present nodes
        /// </summary>
        public DictIgnoreCaseDbNodeRootStream AlreadyPresentNodes { get; private set; }

        /// <summary>
        /// QoS counters mapped to remote idnetity
        /// </summary>
        public QoSCallStatistics QoSCallStatistics { get; set; }

        /// <summary>
        /// current database version information
        /// </summary>
        public DatabaseInfo MyDatabaseInfo { get; set; }

        public MdtDataContainer()
        {
            // Each container starts with no cached nodes, a fresh database version and zeroed call
            // statistics, so a new caller never sees another caller's state.
            this.AlreadyPresentNodes = new DictIgnoreCaseDbNodeRootStream();
            this.MyDatabaseInfo = DatabaseInfo.CreateNew();
            this.QoSCallStatistics = new QoSCallStatistics();
        }
    }
}
