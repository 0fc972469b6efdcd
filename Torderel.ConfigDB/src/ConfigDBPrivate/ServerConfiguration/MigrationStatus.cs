namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal enum MigrationStatus
    {
        /// <summary>
        /// Result of comparing stored configuration against what is needed.
        /// </summary>
        MigrationNecessary,
        UpdateNecessary,
        NoAction
    }
}
