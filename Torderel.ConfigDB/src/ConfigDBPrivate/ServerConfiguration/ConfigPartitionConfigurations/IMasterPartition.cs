using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
    internal interface IMasterPartition
    {
        /// <summary>
        /// Picks one partition out of all partitions to act as master.
        /// </summary>
        IConfigPartitionConfiguration Elect(IConfigPartitionConfiguration[] allPartitions);
    }
}
