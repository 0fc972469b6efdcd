using System;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Database.PublicInterfaces.SqlBatch
{
  /// <summary>
  /// Enum MsSqlBatError
  /// </summary>
  public enum MsSqlBatError
  {
    /// <summary>
    /// No error
    /// </summary>
    NoError = 0,
    /// <summary>
    /// Result file was not accessable
    /// </summary>
    ResultFile = 512,
    /// <summary>
    /// Unknown error
    /// </summary>
    Unknown = 513,
    /// <summary>
    /// CheckSum for log file failed
    /// </summary>
    Checksum = 514,
    /// <summary>
    /// Database not exists
    /// </summary>
    DatabaseNotExists = 515,
    /// <summary>
    /// Missing server parameter
    /// </summary>
    MissingServer = 516,
    /// <summary>
    /// Connection not successfull
    /// </summary>
    ConnectFailed = 517,
    /// <summary>
    /// missing script parameter
    /// </summary>
    MissingScript = 518,
    /// <summary>
    /// Can not save log file
    /// </summary>
    LogFile = 519,
    /// <summary>
    /// log file not exists
    /// </summary>
    FileNotFound = 520,
    /// <summary>
    /// can not find a user for the specified database
    /// </summary>
    NoTorderelUser = 521,
    /// <summary>
    /// no cheksum given
    /// </summary>
    ChecksumNotExists = 522,
    /// <summary>
    /// can not save statements for execution
    /// </summary>
    CmdFile = 523,
    /// <summary>
    /// internal error within the sqlbatch application
    /// </summary>
    InternalError = 524,
    /// <summary>
    /// can not save checksum for executed script
    /// </summary>
    ChecksumScript = 525,
    /// <summary>
    /// can not complete execution of statements
    /// </summary>
    BatchError = 526,
    /// <summary>
    /// AccessViolation-SW-Fehler / Fehler beim Einladen des Scriptes
    /// </summary>
    SEHException = 527,
    /// <summary>
    /// Canceled by user
    /// </summary>
    UserCancel = 528,
    /// <summary>
    /// Dmo object import failed
    /// </summary>
    DMOInit = 529,
    /// <summary>
    /// Windows error
    /// </summary>
    Win32Error = 530,
    /// <summary>
    /// Can not open file handle
    /// </summary>
    FileHandleError = 531,
    /// <summary>
    /// comunication time-out error
    /// </summary>
    Timeout = 532,
    /// <summary>
    /// Sql Server Exception when using the SMO object
    /// </summary>
    SecurityError = 533,
    /// <summary>
    /// SqlBatch could not decrypt the sqlScript file
    /// </summary>
    DecryptError = 534,
    /// <summary>
    /// SqlBatch could not initialize the decryption
    /// </summary>
    InitDecryption = 535,
    /// <summary>
    /// Network connection is broken
    /// </summary>
    BrokenConnection = 536,
    /// <summary>
    /// A file map object with the same name already exist
    /// </summary>
    DuplicateFileMapName = 537,
    /// <summary>
    /// Error hanppens canceling ("KILL {id}") of the current command of the SqlBatchAgent session
    /// </summary>
    Canceled = 538,
    /// <summary>
    /// Unknown encoding format
    /// </summary>
    UnknownEncoding = 539,
    /// <summary>
    /// Some error in TorderelConserve
    /// </summary>
    Conserve = 540,
    /// <summary>
    /// Unknown datatype requested by TSQL type map
    /// </summary>
    UnsupportedTsqlDataType = 541,
    /// <summary>
    /// Verify operation returned an error
    /// </summary>
    VerifyError = 542
  }
}
