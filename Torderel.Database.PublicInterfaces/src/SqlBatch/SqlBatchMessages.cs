namespace Torderel.Database.PublicInterfaces.SqlBatch
{
    /// <summary>
    /// Resource keys of the SQL batch messages.
    /// </summary>
    public static class SqlBatchMessages
    {
        #region Client Messages
        /// <summary>
        /// Info message sent from the SQL Server.
        /// </summary>
        /// <example> Result: ''.</example>
        public static string InfoMessage =>
            nameof(SqlBatchMessages.InfoMessage);

        /// <summary>
        /// Info message with error code number sent from the SQL Server.
        /// </summary>
        /// <example> Msg {0}, Level {1}, State {2}, Line {3} : {4}.</example>
        public static string InfoMessageWithNumber =>
            nameof(SqlBatchMessages.InfoMessageWithNumber);
        #endregion

        #region Error

        #region Torderel.Accounting.DatabaseProposalService.Client
        /// <summary>
        /// Gets the Error message 'Cannot connect to '{0}' with the login data provided.'.
        /// </summary>
        /// <example>Cannot connect to 'localhost' with the login data provided.</example>
        public static string ErrorCannotConnect =>
            nameof(SqlBatchMessages.ErrorCannotConnect);

        /// <summary>
        /// Gets a error message about execution failed.
        /// </summary>
        /// <example>Error executing '{0}': {1}.</example>
        public static string ErrorExecuting =>
            nameof(SqlBatchMessages.ErrorExecuting);

        /// <summary>
        /// Gets a error message about failed connection.
        /// </summary>
        /// <example>Could not gather the connection properties.</example>
        public static string ErrorGetConnectionString =>
            nameof(SqlBatchMessages.ErrorGetConnectionString);

        /// <summary>
        /// Gets a message about a general SQL error.
        /// </summary>
        /// <example>Msg {0}, Level {1}, State {2}, Line {3} : {4}.</example>
        public static string SqlExceptionFormat =>
            nameof(SqlBatchMessages.SqlExceptionFormat);

        /// <summary>
        /// Gets a message that T-SQL data type is not supported.
        /// </summary>
        /// <example>The type '{0}' is currently not supported.</example>
        public static string UnsupportedTsqlDataType =>
            nameof(SqlBatchMessages.UnsupportedTsqlDataType);

        /// <summary>
        /// Gets a warning about a failed execution.
        /// </summary>
        /// <example>Msg {0}, Level {1}, State {2}, Line {3} : {4}.</example>
        public static string WarningExecuting =>
            nameof(SqlBatchMessages.WarningExecuting);

        /// <summary>
        /// Gets a warning about a failed execution and the continuation of a script.
        /// </summary>
        /// <example>Msg {0}, Level {1}, State {2}, Line {3} : {4}.</example>
        public static string WarningContinueOnError =>
            nameof(SqlBatchMessages.WarningContinueOnError);
        #endregion
        #endregion

        #region Torderel.Accounting.DatabaseProposalService.Client

        #region Lifecycle
        /// <summary>
        /// Gets message about starting the script.
        /// </summary>
        /// <example>Running script '{0}'....</example>
        public static string ScriptRunning =>
            nameof(SqlBatchMessages.ScriptRunning);

        /// <summary>
        /// Gets a message that the script has been executed successfully.
        /// </summary>
        /// <example>Script '{0}' executed successfully..</example>
        public static string ScriptExecutedSuccessfully =>
            nameof(SqlBatchMessages.ScriptExecutedSuccessfully);
        #endregion

        #region WaitForResults
        /// <summary>
        /// Gets a message that the remarks have been successfully sent to the database.
        /// </summary>
        /// <example> Command sent to the database engine..</example>
        public static string CommandSent =>
            nameof(SqlBatchMessages.CommandSent);
        #endregion

        #region RunStatementAsynchronous
        /// <summary>
        /// Gets a message that the execution was canceled.
        /// </summary>
        /// <example>Statement '{0}' canceled..</example>
        public static string RunCanceled =>
            nameof(SqlBatchMessages.RunCanceled);
        #endregion

        #region ExecuteBatch
        /// <summary>
        /// Gets a message to indicate the calling of the ExecuteBatchSynchronized method.
        /// </summary>
        /// <example> Calling execute for batch  ....</example>
        public static string CallExecuteBatch =>
            nameof(SqlBatchMessages.CallExecuteBatch);

        /// <summary>
        /// Gets a message about the successful parsing of the SQL script.
        /// </summary>
        /// <example>Script '{0}' parsed successfully..</example>
        public static string ScriptParsed =>
            nameof(SqlBatchMessages.ScriptParsed);
        #endregion

        #region ExecuteBatchSynchronized
        /// <summary>
        /// Gets a message that a batch has been executed successfully.
        /// </summary>
        /// <example>Batch '{0}' executed successfully..</example>
        public static string ExecuteBatchReady =>
            nameof(SqlBatchMessages.ExecuteBatchReady);
        #endregion

        #region SetConnectionOptions
        /// <summary>
        /// Gets a message that the connection settings have been configured.
        /// </summary>
        /// <example>Connection options set.....</example>
        public static string ConnectionOptionsSet =>
            nameof(SqlBatchMessages.ConnectionOptionsSet);
        #endregion

        #region ExecuteAsync
        /// <summary>
        /// Gets a message that a batch has been executed successfully.
        /// </summary>
        /// <example>Batch processing completed ...</example>
        public static string BatchReady =>
            nameof(SqlBatchMessages.BatchReady);
        #endregion

        #region Cancel
        /// <summary>
        /// Gets a message that the batch was canceled.
        /// </summary>
        /// <example>Command canceled..</example>
        public static string BatchCanceled =>
            nameof(SqlBatchMessages.BatchCanceled);

        /// <summary>
        /// Gets a message that the script was canceled.
        /// </summary>
        /// <example>Script '{0}' canceled..</example>
        public static string ScriptCanceled =>
            nameof(SqlBatchMessages.ScriptCanceled);
        #endregion

        #region GetLoginType
        /// <summary>
        /// Gets the error message 'The login is valid but the server is refusing to grant this client connection, because the account is not authorized.'.
        /// </summary>
        /// <example>The login is valid but the server is refusing to grant this client connection, because the account is not authorized.</example>
        public static string NotAuthorized =>
            nameof(SqlBatchMessages.NotAuthorized);
        #endregion

        #region ExecuteNonquery
        /// <summary>
        /// Gets a message about the number of changes made by executing the script.
        /// </summary>
        /// <example>NULL</example>
        public static string RecordsAffected =>
            nameof(SqlBatchMessages.RecordsAffected);
        #endregion
        #endregion

        #region Torderel.Accounting.SqlBatch.SqlBatch
        /// <summary>
        /// Gets a message about exceptions from SQL server.
        /// </summary>
        /// <example>First Line.</example>
        public static string FirstLine =>
            nameof(SqlBatchMessages.FirstLine);

        /// <summary>
        /// Gets a message about the version number of the execution.
        /// </summary>
        /// <example>NULL.</example>
        public static string VersionInfo =>
            nameof(SqlBatchMessages.VersionInfo);

        /// <summary>
        /// Gets a message about which TORDEREL Admin-User is used to sign a Script.
        /// </summary>
        /// <example>Execute SQL script signed by{0}..</example>
        public static string VerifiedExecuted =>
            nameof(SqlBatchMessages.VerifiedExecuted);

        /// <summary>
        /// Gets a message about the result file.
        /// </summary>
        /// <example>Error executing script. Details in '{0}'..</example>
        public static string ErrorResultFile =>
            nameof(SqlBatchMessages.ErrorResultFile);

        /// <summary>
        /// Gets a unknown message.
        /// </summary>
        /// <example>An internal error occurred..</example>
        public static string ErrorUnknown =>
            nameof(SqlBatchMessages.ErrorUnknown);

        /// <summary>
        /// Gets a message that the signature is required but is not available or is invalid.
        /// </summary>
        /// <example>This signed script requires a signature service password. Please contact the issueing IT department.</example>
        public static string ErrorSignature =>
            nameof(SqlBatchMessages.ErrorSignature);

        /// <summary>
        /// Gets a message that the specified database does not exist.
        /// </summary>
        /// <example>Database '{0}' does not exist.</example>
        public static string ErrorDatabaseNotExists =>
            nameof(SqlBatchMessages.ErrorDatabaseNotExists);

        /// <summary>
        /// Gets a message that no server was specified.
        /// </summary>
        /// <example>Server (mandatory parameter) was not specified..</example>
        public static string ErrorMissingServer =>
            nameof(SqlBatchMessages.ErrorMissingServer);

        /// <summary>
        /// Gets a error message about a failed connection attempt.
        /// </summary>
        /// <example>Cannot connect to '{0}'..</example>
        public static string ErrorConnectFailed =>
            nameof(SqlBatchMessages.ErrorConnectFailed);

        /// <summary>
        /// Gets a message that the input file is empty.
        /// </summary>
        /// <example>Script is empty..</example>
        public static string ErrorMissingScript =>
            nameof(SqlBatchMessages.ErrorMissingScript);

        /// <summary>
        /// Gets a error message that a log file cannot be opened.
        /// </summary>
        /// <example>Unable to open log file '{0}'..</example>
        public static string ErrorLogFile =>
            nameof(SqlBatchMessages.ErrorLogFile);

        /// <summary>
        /// Gets a error message that a batch file cannot be opened.
        /// </summary>
        /// <example>Unable to open batch file '{0}'..</example>
        public static string ErrorFileNotFound =>
            nameof(SqlBatchMessages.ErrorFileNotFound);

        /// <summary>
        /// Gets a message that no user information could be determined.
        /// </summary>
        /// <example>Script does not contain required TORDEREL user information..</example>
        public static string ErrorNoTorderelUser =>
            nameof(SqlBatchMessages.ErrorNoTorderelUser);

        /// <summary>
        /// Gets a message that no signature could be determined.
        /// </summary>
        /// <example>Script is not signed and does not contain required TORDEREL signature..</example>
        public static string ErrorNoSignature =>
            nameof(SqlBatchMessages.ErrorNoSignature);

        /// <summary>
        /// Gets a message that the command file cannot be opened.
        /// </summary>
        /// <example>Unable to open command file '{0}'..</example>
        public static string ErrorCmdFile =>
            nameof(SqlBatchMessages.ErrorCmdFile);

        /// <summary>
        /// Gets a message that a user canceled the execution.
        /// </summary>
        /// <example>Operation was canceled by user..</example>
        public static string ErrorOperationCanceled =>
            nameof(SqlBatchMessages.ErrorOperationCanceled);

        /// <summary>
        /// Gets a message about an error in a batch.
        /// </summary>
        /// <example>Statement {0} of script '{1}' failed: {2}.</example>
        public static string ErrorBatchError =>
            nameof(SqlBatchMessages.ErrorBatchError);

        /// <summary>
        /// Gets a message that an internal error occured.
        /// </summary>
        /// <example>An internal error occurred. Please run the command again..</example>
        public static string ErrorInternalError =>
            nameof(SqlBatchMessages.ErrorInternalError);

        /// <summary>
        /// Gets a message about an OS exception.
        /// </summary>
        /// <example>OS Exception occured ({0}).</example>
        public static string ErrorOSException =>
            nameof(SqlBatchMessages.ErrorOSException);

        /// <summary>
        /// Gets a error message about the verification of TORDEREL signature.
        /// </summary>
        /// <example>Verification of TORDEREL signature failed..</example>
        public static string ErrorVerify =>
            nameof(SqlBatchMessages.ErrorVerify);

        /// <summary>
        /// Gets a warning that the encoding adopted in the script file differs from the requested one.
        /// </summary>
        /// <example>Unable to determine real encoding of '{0}' for reason: {1}. Please specify encoding explicitly..</example>

        public static string UnknownEncoding =>
            nameof(SqlBatchMessages.UnknownEncoding);

        /// <summary>
        /// Gets a warning about lack of authorization when accessing a client from a server.
        /// </summary>
        /// <example>Script execution not permitted on '{0}'..</example>
        public static string SecurityError =>
            nameof(SqlBatchMessages.SecurityError);

        /// <summary>
        /// Gets a warning about when the saved credentials for the client do not match.
        /// </summary>
        /// <example>Failed to decrypt credentials (invalid signature)..</example>
        public static string DecryptError =>
            nameof(SqlBatchMessages.DecryptError);

        /// <summary>
        /// Gets a hint that the engine starts.
        /// </summary>
        /// <example>Starting engine{0}..</example>
        public static string StartEngine =>
            nameof(SqlBatchMessages.StartEngine);
        #endregion
    }
}
