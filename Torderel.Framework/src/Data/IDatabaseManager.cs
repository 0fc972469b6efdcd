using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using System.Collections.Generic;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// The management of databases.
    /// </summary>
    public interface IDatabaseManager
    {
        /// <summary>
        /// Enables or disables the database check, on each call.
        /// </summary>
        bool CheckForDatabaseCheck { set; }

        /// <summary>
        /// Enables or disables the database lock check, on each call.
        /// </summary>
        bool CheckForDatabaseLock { set; }

        /// <summary>
        /// Contains additional information about last database error, which could occur during calling a member of the interface.
        /// </summary>
        string AdditionalErrorInfo { get; set; }

        /// <summary>
        /// Gets or sets an optional specific work item/working context.
        /// </summary>
        WorkItem WorkItem { get; set; }

        /// <summary>
        /// Attachs a database to the local SQL Server under a specific instance name.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database to attach to the SQL Server.</param>
        /// <param name="sqlServerInstanceName">A user defined instname of an SQL Server LocalDB (Express) instance (used for surveys or remote servers).</param>
        /// <param name="databaseName">The name of the database to attach.</param>
        void AttachDatabase(string databasePathName, string sqlServerInstanceName, string databaseName);

        /// <summary>
        /// Changes the database password of a TORDEREL database user.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="databaseUserName">The name of the database user with database administration permissions.</param>
        /// <param name="oldPassword">The old password of the database user.</param>
        /// <param name="newPassword">The new password of the database user.</param>
        void ChangePassword(string databasePathName, string databaseUserName, string oldPassword, string newPassword);

        /// <summary>
        /// Checks to what SQL Server this database path/file is compatible with.
        /// It's possible that no SQL Server is compatible with it.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        void CheckCompatibility(string databasePathName);

        /// <summary>
        /// Creates a system wide SQL Server natvie client data source name from a TORDEREL Data Provider connection string.
        /// </summary>
        /// <param name="connectionString">The Torderel Data Provider connection string</param>
        /// <param name="dataSourceName">The name of the SQL Server natvie client data source name.</param>
        /// <param name="dataSourceDescription">The description of the SQL Server natvie client data source name.</param>
        /// <param name="systemDataSourceName">Indicates whether to use a sytem wide (true) or local (false) SQL Server natvie client data source name.</param>
        void ConnectionStringToDataSourceName(string connectionString, string dataSourceName, string dataSourceDescription, bool systemDataSourceName);

        /// <summary>
        /// Creates a new database user with certian permissions. 
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="databaseUserName">The name of the database user with database administration permissions.</param>
        /// <param name="password">The new password for the new user.</param>
        void CreateUser(string databasePathName, string databaseUserName, string password);

        /// <summary>
        /// Gets the construction database (database name on the SQL Server instance actually used) from a database path name.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        string DatabasePathNameToDatabaseName(string databasePathName);

        /// <summary>
        /// Deletes a connection string parameter and it's value (IGONRED :it's not nessesary to delete the value).
        /// </summary>
        /// <param name="key">The parameter to be modified.</param>
        /// <param name="value">The value of the parameter to be modified if there are more than one value.</param>
        void DeleteConnectionStringParameter(ConnectionStringParameter key, string value);

        /// <summary>
        /// Deletes a database including all data in this database.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="onlyClearCache">Indicates whether to delete the whole database or only the database file content.</param>
        void DeleteDatabase(string databasePathName, bool onlyClearCache);

        /// <summary>
        /// Deletes or rather all databases (that are deletable) in a given folder and subfolders with certain deletion rules.
        /// </summary>
        /// <remarks>Only *.mdb and *.ddb files are handled.</remarks>
        /// <param name="folder">The folder in which subfolders and files of database files a searched and deleted.</param>
        /// <param name="withSubfolder">Indicates whether subfolders should be searched also or not.</param>
        [NotNull]
        IDeleteDatabasesResult DeleteDatabasesInFolder(string folder, bool withSubfolder);

        /// <summary>
        /// Deletes a specific database user.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="databaseUserName">The name of the database user to be deleted.</param>
        void DeleteUser(string databasePathName, string databaseUserName);

        /// <summary>
        /// Detaches the matching database that is attached to the SQL Server natively.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="closeConnections">Indicates whether currently open connections should be closed.</param>
        void DetachDatabase(string databasePathName, bool closeConnections);

        /// <summary>
        /// Detaches all matching databases (that are detachable) in a given folder and subfolders with certain detachment rules.
        /// </summary>
        /// <remarks>Only *.mdb and *.ddb files are handled.</remarks>
        /// <param name="folderName">The folder in which subfolders and files of database files a searched and deleted.</param>
        /// <param name="closeConnections">Indicates whether currently open connections should be closed.</param>
        /// <param name="searchSubfolder">Indicates whether subfolders should be searched also or not.</param>
        void DetachDatabasesInFolder(string folderName, bool closeConnections, bool searchSubfolder);

        /// <summary>
        /// Execute special functions for the functional owner.
        /// </summary>
        /// <param name="parameter">Sets a function parameter for the provider (.dll).</param>
        void GenericFunction(string parameter);

        /// <summary>
        /// Gets the connection string to a relevant TORDEREL database.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="preferredServerList">The list of relevant SQL Server names.</param>
        /// <param name="databaseUserName">The database user.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="getItFast">Execute without long time outs (for search scenarios).</param>
        string GetConnectionString(string databasePathName, string preferredServerList, string databaseUserName, string password, bool getItFast);

        /// <summary>
        /// Gets the connection string to a relevant TORDEREL database.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="preferredServerList">The list of relevant SQL Server names.</param>
        /// <param name="databaseUserName">The database user.</param>
        /// <param name="password">The database user password.</param>
        /// <param name="getItFast">Execute without long time outs (for search scenarios).</param>
        /// <param name="databaseName">The name of the database to create the connection string for (for surveys or remote servers).</param>
        /// <param name="instanceName">The user defined instance name (for surveys or remote servers).</param>
        string GetConnectionString(string databasePathName, string preferredServerList, string databaseUserName, string password, bool getItFast, string databaseName, string instanceName);

        /// <summary>
        /// Gets the local path name to a local or remote database file.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="checkExistence">Checks if the database exists.</param>
        /// <returns>Local path name to local or remote TORDEREL database.</returns>
        string GetLocalDatabasePathName(string databasePathName, bool checkExistence);

        /// <summary>
        /// Checks an acessibility of a database via a specific SQL Server instance or an UNC path.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="sqlServerInstanceName">Name of a specific SQL Server instance.</param>
        /// <param name="fileServerName">
        /// Name of the file server where the database is stored.
        /// This is only used when sqlServerInstanceName is empty and a UNC path name is passed to databasePathName.
        /// Then this is appended to the path name to connect to.
        /// </param>        
        /// <returns>Indicates whether the database is accessible.</returns>
        bool IsSqlServerAccessible(string databasePathName, string sqlServerInstanceName, string fileServerName);

        /// <summary>
        /// Checks whether SQL Server anywhere is installed or not.
        /// </summary>
        /// <param name="databasePathName">A database path name.</param>
        bool IsSqlServerInstalled(string databasePathName);

        /// <summary>
        /// Locks the database exclusive for the specified application, user, computer and time. Such a lock synchronizes database access. Only a connection already attached can be successfully locked. 
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="sqlServerInstanceName">A user defined instname of an SQL Server LocalDB (Express) instance (used for surveys or remote servers).</param>
        /// <param name="windowsUserName">The Windows username of the person accessing the database or keyword %1. If "%1" is used the current Windows username is taken by the Database Manager.</param>
        /// <param name="applicationName">The application name of the used management application. For informational purposes.</param>
        /// <param name="computerName">The computer name of the management computer. For informational purposes.</param>
        /// <param name="lockInfo">An optinal string which provides even more informations about the lock. For informational purposes.</param>
        /// <returns>A lock result with further lock information. </returns>
        [NotNull]
        IDatabaseManagerLockingResult LockExclusive(string databasePathName, string sqlServerInstanceName, string windowsUserName, string applicationName, string computerName, string lockInfo);

        /// <summary>
        /// Releases a lock of a DBAPI lock enviroment.
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="sqlServerInstanceName">A user defined instname of an SQL Server LocalDB (Express) instance (used for surveys or remote servers).</param>
        void LockRelease(string databasePathName, string sqlServerInstanceName);

        /// <summary>
        /// Locks the database shared for the specified application, user, computer and time. Such a lock synchronizes database access. Only a connection already attached can be successfully locked. 
        /// </summary>
        /// <param name="databasePathName">The full path and name of a local or remote TORDEREL database.</param>
        /// <param name="sqlServerInstanceName">A user defined instname of an SQL Server LocalDB (Express) instance (used for surveys or remote servers).</param>
        /// <param name="windowsUserName">The Windows username of the person accessing the database or keyword %1. If "%1" is used the current Windows username is taken by the Database Manager.</param>
        /// <param name="applicationName">The application name of the used management application. For informational purposes.</param>
        /// <param name="computerName">The computer name of the management computer. For informational purposes.</param>
        /// <param name="lockInfo">An optinal string which provides even more informations about the lock. For informational purposes.</param>
        /// <returns>A lock result with further lock information. </returns>
        [NotNull]
        IDatabaseManagerLockingResult LockShared(string databasePathName, string sqlServerInstanceName, string windowsUserName, string applicationName, string computerName, string lockInfo);

        /// <summary>
        /// Adds/updates a connection string parameter.
        /// </summary>
        /// <param name="key">The parameter to be modified.</param>
        /// <param name="value">The value of the parameter.</param>
        void SetConnectionStringParameter(ConnectionStringParameter key, string value);

        /// <summary>
        /// Detaches the matching database that is attached to the SQL Server natively.
        /// </summary>
        /// <param name="databasePathName">The full path name of a local or removable media TORDEREL database.</param>
        bool DetachDatabaseOnRemovableMedia(string databasePathName);

        /// <summary>
        /// Gets the List of all SQL Servers that are accessing the database.
        /// </summary>
        /// <param name="databasePath">database path</param> 
        /// <returns>List of SQL Server names</returns>
        [NotNull]
        IList<string> GetSqlServerNames(string databasePath);
    }

    /// <summary>
    /// Represents the result of a <see cref="IDatabaseManager.LockExclusive(string,string,string,string,string,string)"/> and <see cref="IDatabaseManager.LockShared(string,string,string,string,string,string)"/> lock call.
    /// </summary>
    public interface IDatabaseManagerLockingResult
    {
        /// <summary>
        /// Gets the result type of a lock call.
        /// </summary>
        DatabaseManagerLockingResultType ResultType { get; }

        /// <summary>
        /// Gets an absolute count of locks on the checked database.
        /// </summary>
        int CountLocks { get; }

        /// <summary>
        /// Gets a collection of locking information's.
        /// </summary>
        [NotNull]
        ICollection<IDatabaseManagerLockingInfo> LockingInfos { get; }
    }

    /// <summary>
    /// Provides locking reason information's due to a failed locking call.
    /// </summary>
    public interface IDatabaseManagerLockingInfo
    {
        /// <summary>
        /// Gets the Windows user name of a lock owner.
        /// </summary>
        string UserName { get;}

        /// <summary>
        /// Gets the application name of a lock owner as informational purposes.
        /// </summary>
        string ApplicationName { get; }

        /// <summary>
        /// Gets the computer name of a lock owner as informational purposes.
        /// </summary>
        string WorkStationName { get;}

        /// <summary>
        /// Gets an optional lock comment as informational purposes.
        /// </summary>
        string Comment { get;}
    }
}
