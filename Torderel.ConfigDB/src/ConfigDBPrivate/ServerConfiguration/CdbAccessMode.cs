namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal enum CdbAccessMode
    {
        /// <summary>
        /// Read and write access modes, kept apart for the database and for the central
        /// configuration.
        /// </summary>
        CdbRead,
        CdbWrite,
        CentralConfigRead,
        CentralConfigWrite,
        Read = CdbRead,
        ReadWrite = CdbWrite
    }
}
