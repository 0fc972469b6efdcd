namespace Torderel.Framework.Data
{
    using System;
    using System.Data.Common;
    using System.Data.SqlClient;

    /// <summary>
    /// The provider-neutral side of a managed connection: the provider's factory and the
    /// connection string.
    /// </summary>
    public interface ITorderelDbConnection
    {
        /// <summary>The invariant name of the ADO.NET provider, e.g. "System.Data.SqlClient".</summary>
        string ProviderName { get; }

        string ConnectionString { get; }

        DbProviderFactory Factory { get; }

        /// <summary>Creates a new, closed connection of the provider.</summary>
        DbConnection CreateDbConnection();
    }

    /// <summary>
    /// A connection handed out by the <see cref="ConnectionManager"/>.
    /// </summary>
    public sealed class TorderelSqlConnection : ITorderelSqlConnection, ITorderelDbConnection
    {
        private SqlConnection connection;
        private bool disposed;

        public TorderelSqlConnection(string key, string providerName, string connectionString, DbProviderFactory factory)
        {
            this.Key = key;
            this.ProviderName = providerName;
            this.ConnectionString = connectionString;
            this.Factory = factory;
        }

        public string Key { get; private set; }

        public string ProviderName { get; private set; }

        public string ConnectionString { get; private set; }

        public DbProviderFactory Factory { get; private set; }

        /// <summary>
        /// The SqlClient connection, created on first access. Only a connection configured for
        /// System.Data.SqlClient has one.
        /// </summary>
        public SqlConnection Connection
        {
            get
            {
                if (this.disposed)
                {
                    throw new ObjectDisposedException("TorderelSqlConnection");
                }

                if (this.connection == null)
                {
                    if (!ConnectionManager.IsSqlClient(this.ProviderName))
                    {
                        throw new NotSupportedException(string.Format(
                            "The connection '{0}' uses the provider '{1}'; a SqlConnection exists only for System.Data.SqlClient.",
                            this.Key,
                            this.ProviderName));
                    }

                    this.connection = new SqlConnection(this.ConnectionString);
                }

                return this.connection;
            }
        }

        public DbConnection CreateDbConnection()
        {
            DbConnection dbConnection = this.Factory.CreateConnection();
            dbConnection.ConnectionString = this.ConnectionString;
            return dbConnection;
        }

        public void Dispose()
        {
            if (this.connection != null)
            {
                this.connection.Dispose();
                this.connection = null;
            }

            this.disposed = true;
        }
    }
}
