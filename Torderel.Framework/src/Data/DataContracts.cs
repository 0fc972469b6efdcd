using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// The version of the data contracts of the database manager service; its Uri is the
    /// namespace of every request and response contract.
    /// </summary>
    public static class RequestVersion
    {
        public const string Uri = "http://xml.torderel.de/Framework/Data/Contracts/V01";
    }

    /// <summary>
    /// Base of all requests sent to the database manager service.
    /// </summary>
    [DataContract(Namespace = RequestVersion.Uri)]
    public abstract class BaseRequest
    {
    }

    /// <summary>
    /// Base of the responses of the database manager service.
    /// </summary>
    [DataContract(Namespace = RequestVersion.Uri)]
    public abstract class BaseResponse
    {
    }

    /// <summary>
    /// Request to copy, move or delete a backup file.
    /// </summary>
    [DataContract(Namespace = RequestVersion.Uri)]
    public class BackupFileOperationRequest : BaseRequest
    {
    }

    /// <summary>
    /// Describes one backup file found by the conserve manager.
    /// </summary>
    [DataContract(Namespace = RequestVersion.Uri)]
    public class ConserveBackupInfo
    {
    }

    /// <summary>
    /// The result of a finished backup process.
    /// </summary>
    public class BackupResponse
    {
    }

    /// <summary>
    /// Progress message of a running backup.
    /// </summary>
    public class BackupPercentCompleteMessage
    {
    }

    /// <summary>
    /// Info message the server sent during a backup.
    /// </summary>
    public class BackupInfoMessage
    {
    }

    /// <summary>
    /// Error message the server sent during a backup.
    /// </summary>
    public class BackupErrorMessage
    {
    }

    /// <summary>
    /// Sent once the backup completed.
    /// </summary>
    public class BackupCompleteMessage
    {
    }

    /// <summary>
    /// The connection data the conserve manager determined for a connection configuration.
    /// </summary>
    public class ConnectionInfo
    {
    }

    /// <summary>
    /// The result of deleting the databases of a folder.
    /// </summary>
    public interface IDeleteDatabasesResult
    {
    }
}
