using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
    internal interface IPartitionConfigurations
    {
        /// <summary>
        /// Builds the partition list from the given server configuration.
        /// </summary>
        IConfigPartitionConfiguration[] GetPartitionConfigurations(IConfigServerConfiguration configServerConfiguration);
    }
}
