using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
    internal interface ISelectPartition
    {
        /// <summary>
        /// Tells whether further operations for this user sid should stop.
        /// </summary>
        bool SuspendNextOperations(string sid);

        IConfigPartitionConfiguration GetPartition(IConfigPartitionConfiguration[] allPartitions, string sid);

        CdbAccessMode AccessMode { get; }
    }
}
