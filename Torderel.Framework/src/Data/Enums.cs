using System.Runtime.CompilerServices;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Adds / updates a parameter in the Connection string.
    /// </summary>
    public enum ConnectionStringParameter
    {
        /// <summary>
        /// Effects the parameter "Application".
        /// </summary>
        Application,
        /// <summary>
        /// Effects the parameter "Workstation".
        /// </summary>
        WorkstationId,
        /// <summary>
        /// Effects the parameter "Mutiple Active Resultsets".
        /// </summary>
        MultipleActiveResultSet,
        /// <summary>
        /// Effects the parameter "Pooling".
        /// </summary>
        Pooling
    }

    /// <summary>
    /// The state of a backup process.
    /// </summary>
    public enum BackupState
    {
        /// <summary>
        /// The backup has been executed.
        /// </summary>
        Executed,
        /// <summary>
        /// The backup is running.
        /// </summary>
        Runnning,
        /// <summary>
        /// The backup has been canceled.
        /// </summary>
        Canceled,
        /// <summary>
        /// The backup failed.
        /// </summary>
        Error,
        /// <summary>
        /// The backup is waiting.
        /// </summary>
        Waiting,
        /// <summary>
        /// The backup timed out.
        /// </summary>
        Timeout
    }

    /// <summary>
    /// The type of a connection string.
    /// </summary>
    public enum ConnectionStringType
    {
        /// <summary>
        /// ODBC connection string.
        /// </summary>
        Odbc,
        /// <summary>
        /// ODBC connection string with integrated security.
        /// </summary>
        OdbcIntegratedSecurity,
        /// <summary>
        /// OLE DB provider for ODBC connection string.
        /// </summary>
        Oledb4Odbc,
        /// <summary>
        /// OLE DB provider for ODBC connection string with integrated security.
        /// </summary>
        Oledb4OdbcIntegratedSecurity,
        /// <summary>
        /// OLE DB provider for SQL Server connection string.
        /// </summary>
        Oledb4SqlServer,
        /// <summary>
        /// OLE DB provider for SQL Server connection string with integrated security.
        /// </summary>
        Oledb4SqlServerIntegratedSecurity,
        /// <summary>
        /// ADO.NET connection string.
        /// </summary>
        DotNet,
        /// <summary>
        /// ADO.NET connection string with integrated security.
        /// </summary>
        DotNetIntegratedSecurity,
        /// <summary>
        /// SQL Server Native Client connection string.
        /// </summary>
        SqlServerNativeClient,
        /// <summary>
        /// SQL Server Native Client connection string with integrated security.
        /// </summary>
        SqlServerNativeClientIntegratedSecurity,
        /// <summary>
        /// Connection string for the next ODBC driver.
        /// </summary>
        OdbcNext,
        /// <summary>
        /// Connection string for the next ODBC driver with integrated security.
        /// </summary>
        OdbcNextIntegratedSecurity,

        /// <summary>
        /// Names under which Torderel.Database.PublicInterfaces' ConnectionStringBuilder asks for
        /// the same connection strings.
        /// </summary>
        OleDb4SqlServer = Oledb4SqlServer,
        OleDb4SqlServerIntegrataded = Oledb4SqlServerIntegratedSecurity,
        OleDb4Odbc = Oledb4Odbc,
        OleDb4OdbcIntegrataded = Oledb4OdbcIntegratedSecurity,
        Sql = DotNet,
        SqlIntegrataded = DotNetIntegratedSecurity,
        OdbcIntegrataded = OdbcIntegratedSecurity,
        OdbcNextIntegrataded = OdbcNextIntegratedSecurity
    }

    /// <summary>
    /// The errors of a Conserve call.
    /// </summary>
    public enum ConserveError
    {
        /// <summary>
        /// No error occured.
        /// </summary>
        NoError,
        /// <summary>
        /// The Conserve service reported an error.
        /// </summary>
        ErrorFromConserveService,
        /// <summary>
        /// The remoting reported an error.
        /// </summary>
        ErrorFromRemoting,
        /// <summary>
        /// The access was denied.
        /// </summary>
        AccessDenied
    }

    /// <summary>
    /// The way a database is defined.
    /// </summary>
    public enum DatabaseDefinition
    {
        /// <summary>
        /// The definition is undefined.
        /// </summary>
        Undefined,
        /// <summary>
        /// Defined by the database path name.
        /// </summary>
        ByDatabasePathName,
        /// <summary>
        /// Defined by component id, data category and file name.
        /// </summary>
        ByComponentIdCategoryFileName,
        /// <summary>
        /// Defined by the datapath id.
        /// </summary>
        ByDatapathId,
        /// <summary>
        /// Defined by directory and file name.
        /// </summary>
        ByDirectoryFileName,
        /// <summary>
        /// Defined by the database name.
        /// </summary>
        ByDatabaseName
    }

    /// <summary>
    /// The result type of a lock call.
    /// </summary>
    public enum DatabaseManagerLockingResultType
    {
        /// <summary>
        /// The lock is in conflict with an existing lock.
        /// </summary>
        Conflict,
        /// <summary>
        /// The lock succeeded.
        /// </summary>
        Success
    }

    /// <summary>
    /// The size state of a database compared to its limit.
    /// </summary>
    public enum DatabaseSizeResult
    {
        /// <summary>
        /// The size is not critical.
        /// </summary>
        SizeNotCritical,
        /// <summary>
        /// The size approaches the limit.
        /// </summary>
        SizeApproximatingLimit,
        /// <summary>
        /// The size is very close to the limit.
        /// </summary>
        SizeVeryCloseToLimit,
        /// <summary>
        /// The size is over the limit.
        /// </summary>
        SizeOverLimit
    }

    /// <summary>
    /// The result codes of a Dimitra run.
    /// </summary>
    public enum DimitraErrorCode
    {
        /// <summary>
        /// The run succeeded.
        /// </summary>
        Success,
        /// <summary>
        /// The run failed.
        /// </summary>
        Error,
        /// <summary>
        /// The run was canceled by the user.
        /// </summary>
        CancelByUser,
        /// <summary>
        /// The datapath is locked.
        /// </summary>
        DatapathLocked,
        /// <summary>
        /// The run was not started.
        /// </summary>
        NotStarted,
        /// <summary>
        /// The configuration is invalid.
        /// </summary>
        InvalidConfiguration,
        /// <summary>
        /// The native tool's name of <see cref="Success"/> (used by the DataPathManager of Torderel.Ixrenex.VVpro.ExternalComponents).
        /// </summary>
        DimitraErrorCodeOk = Success
    }
}
