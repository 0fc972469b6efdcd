using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.MicroKernel;
using System.Security;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Manages the database connections.
    /// </summary>
    [ServiceRegistration]
    public interface IConnectionManager
    {
        /// <summary>
        /// Occurs when a connection is requested for the first time.
        /// </summary>
        event EventHandler<FirstGetConnectionEventArgs> FirstGetConnection;
        /// <summary>
        /// Occurs when a connection is requested for the first time, before connecting.
        /// </summary>
        event EventHandler<FirstGetConnectionEventArgs> FirstGetConnectionBeforeConnecting;

        /// <summary>
        /// Checks if a connection exists.
        /// </summary>
        /// <param name="key">The key to identify an existing connection.</param>
        /// <returns>True if a connection with the key exists.</returns>
        [ContractAnnotation("key:null => halt")]
        bool ContainsKey([NotNull] string key);

        /// <summary>
        /// Gets an existing connection object in case of database, in other cases new instance.
        /// </summary>
        /// <typeparam name="T">The type of the new instance.</typeparam>
        /// <param name="key">The key to identify an existing connection.</param>
        /// <returns>The cached object.</returns>
        T Get<T>([NotNull] string key);

        /// <summary>
        /// Gets/creates an instance of IConnectionData with the specified connectionConfiguration.
        /// </summary>
        /// <typeparam name="T">The type of the new instance.</typeparam>
        /// <param name="connectionConfiguration">A ConnectionConfiguration class containing all relevant information to determine and connect to the correct database.</param>
        /// <returns>An app.config cached instance of type IData.</returns>
        T AddAndGetConnection<T>([NotNull] ConnectionConfiguration connectionConfiguration);

        /// <summary>
        /// Add a new data connection.
        /// </summary>
        /// <param name="key">The key of an existing connection.</param>
        /// <param name="componentId">The application ComponentID of the connection.</param>
        /// <param name="dataCategory">The data category.</param>
        /// <param name="databaseFileName">The databse file .ddb.</param>
        /// <param name="user">The database user.</param>
        /// <returns>Returns the key of connection or throws an exception.</returns>
        [ContractAnnotation("key:null => halt")]
        string AddNew([NotNull] string key, string componentId, string dataCategory, string databaseFileName, string user);

        /// <summary>
        /// Add a new connection.
        /// </summary>
        /// <param name="key">The key of an existing connection.</param>
        /// <param name="databasePath">The ConnectionString which contains Data Source=.</param>
        /// <param name="user">The database user id.</param>
        /// <returns>Returns the key of connection or throws an exception.</returns>
        [ContractAnnotation("key:null => halt")]
        string AddNew([NotNull] string key, string databasePath, string user);

        /// <summary>
        /// Add a new connection.
        /// </summary>
        /// <param name="key">The key of an existing connection.</param>
        /// <param name="componentId">The application ComponentID of the connection.</param>
        /// <param name="dataCategory">The data category.</param>
        /// <param name="databaseFileName">The databse file .ddb.</param>
        /// <param name="user">The database user.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="serverVersion">The server version which should be used for this connection.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="conApiVersion">The connection API version, must be between 1 and 6.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <returns>Returns the key of connection or throws an exception.</returns>
        [ContractAnnotation("key:null => halt")]
        string AddNew([NotNull] string key, string componentId, string dataCategory, string databaseFileName, string user,
                      string password, string serverVersion, bool checkDBCheck, bool checkForDatabaseLock, int conApiVersion,
                      string genericParameter);

        /// <summary>
        /// Add a new connection.
        /// </summary>
        /// <param name="key">The key of an existing connection.</param>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="serverVersion">The server version which should be used for this connection.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="conApiVersion">The connection API version, must be between 1 and 6.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        [ContractAnnotation("key:null => halt")]
        string AddNew([NotNull] string key, string databasePathName, string user,
                      string password, string serverVersion, bool checkDBCheck, bool checkForDatabaseLock, int conApiVersion,
                      string genericParameter);

        /// <summary>
        /// Add a new connection.
        /// </summary>
        /// <param name="key">The key of an existing connection.</param>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <param name="applicationName">ApplicationName will be added to the connectionstring.</param>
        [ContractAnnotation("key:null => halt")]
        void AddNew([NotNull] string key, string databasePathName, string user,
                      string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter,
                      string applicationName);

        /// <summary>
        /// Add a new connection.
        /// </summary>
        /// <param name="key">The key of an existing connection.</param>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <param name="applicationName">ApplicationName will be added to the connectionstring.</param>
        /// <param name="mars">MultipleActiveResultSet will be added to the connectionstring.</param>
        void AddNew(string key, string databasePathName, string user,
                      string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter,
                      string applicationName, bool mars);

        /// <summary>
        /// Add a new connection.
        /// </summary>
        /// <param name="key">The key of an existing connection.</param>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <param name="applicationName">ApplicationName will be added to the connectionstring.</param>
        /// <param name="mars">MultipleActiveResultSet will be added to the connectionstring.</param>
        /// <param name="pooling">Pooling will be added to the connectionstring.</param>
        void AddNew(string key, string databasePathName, string user,
                      string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter,
                      string applicationName, bool mars, bool pooling);

        /// <summary>
        /// Add a new connection.
        /// </summary>
        /// <param name="key">The key of an existing connection.</param>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <param name="applicationName">ApplicationName will be added to the connectionstring.</param>
        /// <param name="mars">MultipleActiveResultSet will be added to the connectionstring.</param>
        ///<param name="pooling">Pooling will be added to the connectionstring.</param>
        ///<param name="workstation">Workstation will be added to the connectionstring.</param>
        void AddNew(string key, string databasePathName, string user,
                      string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter,
                      string applicationName, bool mars, bool pooling, string workstation);

        /// <summary>
        /// Add a new connection.
        /// </summary>
        /// <param name="connectionConfiguration">A ConnectionConfiguration object which describes the connection.</param>
        void AddNew(ConnectionConfiguration connectionConfiguration);

        /// <summary>
        /// Add a new connection.
        /// </summary>
        /// <param name="key">The key of an existing connection.</param>
        /// <param name="connectionString">A connectionstring to an existing database.</param>
        void AddNew([NotNull] string key, SecureString connectionString);

        /// <summary>
        /// Add a new data connection with a generated key.
        /// </summary>
        /// <param name="componentId">The application ComponentID of the connection.</param>
        /// <param name="dataCategory">The data category.</param>
        /// <param name="databaseFileName">The databse file .ddb.</param>
        /// <param name="user">The database user.</param>
        /// <returns>Returns the generated key of the connection.</returns>
        string AddNewGenerateKey(string componentId, string dataCategory, string databaseFileName, string user);

        /// <summary>
        /// Add a new connection with a generated key.
        /// </summary>
        /// <param name="databasePath">The ConnectionString which contains Data Source=.</param>
        /// <param name="user">The database user id.</param>
        /// <returns>Returns the generated key of the connection.</returns>
        string AddNewGenerateKey(string databasePath, string user);

        /// <summary>
        /// Add a new data connection with a generated key.
        /// </summary>
        /// <param name="componentId">The application ComponentID of the connection.</param>
        /// <param name="dataCategory">The data category.</param>
        /// <param name="databaseFileName">The databse file .ddb.</param>
        /// <param name="user">The database user.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="serverVersion">The server version which should be used for this connection.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="conApiVersion">The connection API version, must be between 1 and 6.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <returns>Returns the generated key of the connection.</returns>
        string AddNewGenerateKey(string componentId, string dataCategory, string databaseFileName, string user,
                      string password, string serverVersion, bool checkDBCheck, bool checkForDatabaseLock, int conApiVersion,
                      string genericParameter);

        /// <summary>
        /// Add a new connection with a generated key.
        /// </summary>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="serverVersion">The server version which should be used for this connection.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="conApiVersion">The connection API version, must be between 1 and 6.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <returns>Returns the generated key of the connection.</returns>
        string AddNewGenerateKey(string databasePathName, string user,
                      string password, string serverVersion, bool checkDBCheck, bool checkForDatabaseLock, int conApiVersion,
                      string genericParameter);

        /// <summary>
        /// Add a new connection with a generated key.
        /// </summary>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <param name="applicationName">ApplicationName will be added to the connectionstring.</param>
        /// <returns>Returns the generated key of the connection.</returns>
        string AddNewGenerateKey(string databasePathName, string user,
                      string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName);

        /// <summary>
        /// Add a new connection with a generated key.
        /// </summary>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <param name="applicationName">ApplicationName will be added to the connectionstring.</param>
        /// <param name="mars">MultipleActiveResultSet will be added to the connectionstring.</param>
        /// <returns>Returns the generated key of the connection.</returns>
        string AddNewGenerateKey(string databasePathName, string user,
                      string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName, bool mars);

        /// <summary>
        /// Add a new connection with a generated key.
        /// </summary>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <param name="applicationName">ApplicationName will be added to the connectionstring.</param>
        /// <param name="mars">MultipleActiveResultSet will be added to the connectionstring.</param>
        /// <param name="pooling">Pooling will be added to the connectionstring.</param>
        /// <returns>Returns the generated key of the connection.</returns>
        string AddNewGenerateKey(string databasePathName, string user,
                      string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName, bool mars, bool pooling);

        /// <summary>
        /// Add a new connection with a generated key.
        /// </summary>
        /// <param name="databasePathName">The ConnectionString/local or server database path.</param>
        /// <param name="user">The database user id.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="checkDBCheck">Enable or disable the database check, on each call.</param>
        /// <param name="checkForDatabaseLock">Enable or disable the database lock check, on each call.</param>
        /// <param name="genericParameter">Transfer some additional variables which should be interpreted by the transfered datapath.</param>
        /// <param name="applicationName">ApplicationName will be added to the connectionstring.</param>
        /// <param name="mars">MultipleActiveResultSet will be added to the connectionstring.</param>
        /// <param name="pooling">Pooling will be added to the connectionstring.</param>
        /// <param name="workstation">Workstation will be added to the connectionstring.</param>
        /// <returns>Returns the generated key of the connection.</returns>
        string AddNewGenerateKey(string databasePathName, string user,
                      string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName, bool mars, bool pooling, string workstation);

        /// <summary>
        /// Creates a key of a ConnectionConfiguration object.
        /// </summary>
        /// <param name="connectionConfiguration">Configuration for connecting a (specific) database.</param>
        /// <returns>The key of the connectionConfiguration.</returns>
        string ConnectionKeyFromConnectionConfiguration(ConnectionConfiguration connectionConfiguration);

        /// <summary>
        /// Deletes a entry in lookup table.
        /// </summary>
        /// <param name="key">The connection key of a lookup table entry.</param>
        void Remove(string key);

        /// <summary>
        /// Gets an existing connection by its key.
        /// </summary>
        /// <param name="key">The key to identify an existing connection.</param>
        /// <returns>The connection for the key.</returns>
        ITorderelSqlConnection Get(string key);

        /// <summary>
        /// Gets the connection string of the given configuration and connectionStringType.
        /// </summary>
        /// <param name="connectionConfiguration">The connection configuration.</param>
        /// <param name="connectionStringType">The type of the connection string.</param>
        /// <param name="getItFast">The parameter indicating the timeouts.</param>
        [CanBeNull]
        SecureString GetConnectionString(ConnectionConfiguration connectionConfiguration, ConnectionStringType connectionStringType, bool getItFast);
    }
}
