using System.Collections.Generic;
using System.Security;
using Torderel.Database.PublicInterfaces.ServiceContracts;
using Torderel.Database.PublicInterfaces.DataContracts;
using Torderel.Framework.Data;

namespace Torderel.Database.PublicInterfaces.SqlServer
{
  /// <summary>
  /// ISqlServer interface
  /// </summary>
  public interface ISqlServer
  {
    /// <summary>
    /// Gets the database accessor.
    /// </summary>
    /// <value>The database accessor.</value>
    IDataAccess DbAccessor { get; set; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <value>The data.</value>
    ISqlServerData Data { get; }

    /// <summary>
    /// Gets the databases.
    /// </summary>
    /// <value>The databases.</value>
    IDatabaseCollection Databases { get; }

    /// <summary>
    /// Gets the windows authentication.
    /// </summary>
    /// <value>The windows authentication.</value>
    SecureString WindowsAuthentication { get; }

    /// <summary>
    /// Gets the SQL server authentication.
    /// </summary>
    /// <value>The SQL server authentication.</value>
    SecureString SqlServerAuthentication { get; }

    /// <summary>
    /// Refreshes the databases.
    /// </summary>
    void RefreshDatabases();

    /// <summary>
    /// Determines whether this instance is started.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if this instance is started; otherwise, <c>false</c>.
    /// </returns>
    bool IsStarted();

    /// <summary>
    /// Gets the status.
    /// </summary>
    /// <param name="desiredStatus">The desired status.</param>
    /// <returns></returns>
    bool GetStatus(WindowsServiceStatus desiredStatus);

    /// <summary>
    /// Determines whether the specified local file is attached.
    /// </summary>
    /// <param name="localFile">The local file.</param>
    /// <returns>
    ///   <c>true</c> if the specified local file is attached; otherwise, <c>false</c>.
    /// </returns>
    bool IsAttached(string localFile);

    /// <summary>
    /// Determines whether the specified local file is attached.
    /// </summary>
    /// <param name="localFile">The local file.</param>
    /// <param name="database">The database.</param>
    /// <returns>
    ///   <c>true</c> if the specified local file is attached; otherwise, <c>false</c>.
    /// </returns>
    bool IsAttached(string localFile, out IDatabase database);

    /// <summary>
    /// Waits for online.
    /// </summary>
    /// <param name="localFile">The local file.</param>
    void WaitForOnline(string localFile);

    /// <summary>
    /// Determines whether [is exists database name] [the specified database name].
    /// </summary>
    /// <param name="databaseName">Name of the database.</param>
    /// <returns>
    ///   <c>true</c> if [is exists database name] [the specified database name]; otherwise, <c>false</c>.
    /// </returns>
    bool ExistsDatabaseName(string databaseName);

    /// <summary>
    /// Attaches the database.
    /// </summary>
    /// <param name="database">The database.</param>
    void AttachDatabase(IDatabase database);

    /// <summary>
    /// Detaches the database.
    /// </summary>
    /// <param name="database">The database.</param>
    /// <param name="forceDetach">Forces close of the database. FALSE if DBA wants to wait until the last open access ends</param>
    void DetachDatabase(IDatabase database, bool forceDetach);

    /// <summary>
    /// Determines whether [is this instance] [the specified instance name].
    /// </summary>
    /// <param name="instanceName">Name of the instance.</param>
    /// <returns>
    ///   <c>true</c> if [is this instance] [the specified instance name]; otherwise, <c>false</c>.
    /// </returns>
    bool IsThisInstance(string instanceName);

    /// <summary>
    /// Exists the login.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <returns></returns>
    bool ExistsLogin(string name);

    /// <summary>
    /// Creates the login and userName.
    /// </summary>
    /// <param name="database">The database.</param>
    /// <param name="user">The user.</param>
    void CreateLoginAndDbUser(IDatabase database, IUser user);

    /// <summary>
    /// Deletes the specified userName.
    /// </summary>
    /// <param name="database">The database.</param>
    /// <param name="databaseUserName">Name of the user.</param>
    void DeleteUser(IDatabase database, string databaseUserName);

    /// <summary>
    /// Fixes the logins for database.
    /// </summary>
    /// <param name="database">The database.</param>
    void FixLoginsForDatabase(IDatabase database);

    /// <summary>
    /// Sets the database owner.
    /// </summary>
    /// <param name="database">The database.</param>
    void SetDatabaseOwner(IDatabase database);

    /// <summary>
    /// Determines whether [is exists exclusive lock] [the specified database path].
    /// </summary>
    /// <param name="torderelPath">Name of the database.</param>
    /// <param name="exceptionIfExists">if set to <c>true</c> [exception if exists].</param>
    /// <returns>
    ///   <c>true</c> if [is exists exclusive lock] [the specified database path]; otherwise, <c>false</c>.
    /// </returns>
    bool ExistsExclusiveLock(ITorderelPath torderelPath, bool exceptionIfExists);

    /// <summary>
    /// Gets information about the blocking session.
    /// </summary>
    /// <param name="torderelPath"></param>
    /// <returns></returns>
    DatabaseLockInfo GetExclusiveLockInformation(ITorderelPath torderelPath);

    /// <summary>
    /// Backup Database to DirectoryPath.
    /// </summary>
    /// <param name="torderelPath"></param>
    /// <param name="serviceRequest">The service request.</param>
    IBackupObject BackupDatabase(ITorderelPath torderelPath, BackupServiceRequest serviceRequest);

    /// <summary>
    /// Restore database.
    /// </summary>
    /// <param name="torderelPath">The torderel path.</param>
    /// <param name="serviceRequest">The service request.</param>
    /// <returns></returns>
    RestoreResponse RestoreDatabase(ITorderelPath torderelPath, RestoreServiceRequest serviceRequest);

    /// <summary>
    /// Gets the executed actions.
    /// </summary>
    /// <value>The executed actions.</value>
    IList<ExecutedAction> ExecutedActions { get; }

    /// <summary>
    /// Deletes the database.
    /// </summary>
    /// <param name="database">The database.</param>
    void DeleteDatabase(IDatabase database);

    /// <summary>
    /// Detaches the database from name.
    /// </summary>
    /// <param name="databaseName">Name of the database.</param>
    /// <param name="forceDetach">Forces close of the database. FALSE if DBA wants to wait until the last open access ends</param>
    /// <returns></returns>
    bool DetachDatabaseFromName(string databaseName, bool forceDetach);

    /// <summary>
    /// Determines whether [is create user disabled] [the specified database name].
    /// </summary>
    /// <param name="databaseName">Name of the database.</param>
    /// <param name="userName">Name of the user.</param>
    /// <returns>
    ///   <c>true</c> if [is create user disabled] [the specified database name]; otherwise, <c>false</c>.
    /// </returns>
    bool IsCreateUserDisabled(string databaseName, string userName);

    /// <summary>
    /// Determines whether [is exists user] [the specified database name] [user].
    /// </summary>
    /// <param name="databaseName">Name of the database.</param>
    /// <param name="userName">Name of the user.</param>
    /// <returns>
    ///   <c>true</c> if [is exists user] [the specified database name] [user]; otherwise, <c>false</c>.
    /// </returns>
    bool ExistsUser(string databaseName, string userName);

    /// <summary>
    /// Creates the database.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    CreateDatabaseResponse CreateDatabase(CreateDatabaseRequest request);

    /// <summary>
    /// Returns the physical database name.
    /// </summary>
    /// <param name="logicalDatabaseName">Name of the database.</param>
    /// <returns></returns>
    string GetPhysicalDatabaseName(string logicalDatabaseName);

    /// <summary>
    /// Returns the logical database name.
    /// </summary>
    /// <param name="physicalDatabaseName">Name of the database.</param>
    /// <returns></returns>
    string GetLogicalDatabaseName(string physicalDatabaseName);

    /// <summary>
    /// Determines whether [is system database] [logicalDatabaseName].
    /// </summary>
    /// <param name="logicalDatabaseName">Name of the database.</param>
    /// <returns>
    ///   <c>true</c> if [is system database] [logicalDatabaseName]; otherwise, <c>false</c>.
    /// </returns>
    bool IsSystemDatabase(string logicalDatabaseName);

    /// <summary>
    /// Sets the database offline.
    /// </summary>
    /// <param name="dbName">Name of the database.</param>
    void SetDatabaseOffline(string dbName);

    /// <summary>
    /// Sets the database online.
    /// </summary>
    /// <param name="dbName">Name of the database.</param>
    void SetDatabaseOnline(string dbName);

    /// <summary>
    /// Gets the credentials.
    /// </summary>
    /// <param name="user">Domain user.</param>
    /// <returns></returns>
    SecureString GetCredentials(string user);
  }
}
