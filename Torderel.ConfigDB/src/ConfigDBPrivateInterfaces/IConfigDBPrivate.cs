using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivateInterfaces
{
    public interface IConfigDBPrivate
    {
        /// <summary>
        /// The server configuration that holds the partitions.
        /// </summary>
        IConfigServerConfiguration ConfigServerConfiguration { get; }
    }
}
