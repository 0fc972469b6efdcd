using System.Collections.Generic;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;

namespace Torderel.ConfigDB.DataStorage
{
    public interface IMultiTenancyConfigDBPartitionsGetter
    {
        /// <summary>
        /// Partitions keyed by name.
        /// </summary>
        IDictionary<string, IPartitionShareInfo> GetPartitions();
    }
}
