namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Represents a port configuration on a db server.
    /// </summary>
    public class PortInfo
    {
        ///<summary>
        /// The key identifying the port configuration.
        ///</summary>
        public string Key { get; set; }

        ///<summary>
        /// The host of the database server.
        ///</summary>
        public string Host { get; set; }

        ///<summary>
        /// The database server port.
        ///</summary>
        public int Port { get; set; }
    }
}
