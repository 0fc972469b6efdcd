namespace Torderel.Framework.Data
{
    /// <summary>
    /// Describes a database connection: the parameters that IConnectionManager.AddNew takes one by
    /// one, held together.
    /// </summary>
    public class ConnectionConfiguration
    {
        public ConnectionConfiguration()
        {
            ConnectionPooling = true;
        }

        /// <summary>
        /// The key the connection is registered under.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The connection string or the local or server database path.
        /// </summary>
        public string DatabasePathName { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public bool CheckDBCheck { get; set; }

        public bool CheckForDatabaseLock { get; set; }

        /// <summary>
        /// Additional variables interpreted by the data path.
        /// </summary>
        public string GenericParameter { get; set; }

        /// <summary>
        /// Goes into the connection string as application name.
        /// </summary>
        public string ApplicationName { get; set; }

        public bool ConnectionPooling { get; set; }

        public bool MultipleActiveResultSets { get; set; }

        public string WorkstationId { get; set; }

        /// <summary>
        /// A further connection string part appended for exactly this connection.
        /// </summary>
        public string AdditionalConnectionString { get; set; }

        /// <summary>
        /// The invariant name of the ADO.NET provider; null means System.Data.SqlClient.
        /// </summary>
        public string ProviderName { get; set; }
    }
}
