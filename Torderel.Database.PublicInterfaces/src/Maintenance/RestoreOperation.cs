using System;
using Torderel.Framework.ServiceBus.Crosscut;
using System.Runtime.Serialization;
using System.Text;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// A RESTORE operation.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class RestoreOperation : StandardOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RestoreOperation"/> class.
        /// </summary>
        public RestoreOperation()
        {
            // Each new request gets its own GUID session id. A deserialized instance keeps the id
            // it was sent with, because the data contract serializer does not call this
            // constructor.
            SessionId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Gets or sets the backup file.
        /// </summary>
        /// <value>
        /// The backup file.
        /// </value>
        [DataMember] public string BackupFile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [overwrite database].
        /// </summary>
        /// <value>
        /// <c>true</c> if [overwrite database]; otherwise, <c>false</c>.
        /// </value>
        [DataMember] public bool Replace { get; set; }

        /// <summary>
        /// Stats will be reported after each multiple of the value specified (a multiple of 10) is reached.
        /// For example, if STATS = 10 then the server will report after each 10 percent of progress to the Percent Complete column of sys.dm_exec_requests (using the DBCC) to the client in a result set or right after the command terminates. If STATS = 1, the server will report progress after each additional 1 percent of progress. If STATS = 25, the server will report after each 25 percent of progress. By default, SQL Server reports progress after each 10 percent of progress.
        /// STATS might not report the exact percentage after each multiple of what is specified in the value. The server will report increasing values such as 10 percent, 20 percent, 40 percent rather than reporting incremental percentages such as 10 percent, 20 percent, 30 percent. Progress will be reported on the status messages that are projected through various sys.dm_exec_requests columns such as percent_complete, estimated_completion_time, last_wait_type, wait_resource, and total_elapsed_time. It can also be observed through various performance monitor counters and the Extended Events. There is a slight overhead for auditing progress. Most users will want to use the default.
        /// </summary>
        /// <value>
        /// The statistics percentage.
        /// </value>
        [DataMember] public int? StatsPercentage { get; set; }

        /// <summary>
        /// Gets or sets the name of the database when its valid.
        /// <para>If not, a database with the given name will be created.</para>
        /// </summary>
        /// <value>
        /// The name of the new database.
        /// </value>
        [DataMember] public string NewDatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the backup file number.
        /// </summary>
        /// <value>
        /// The backup file number.
        /// </value>
        [DataMember] public int FileNumber { get; set; }

        /// <summary>
        /// Gets or sets the database owner. This is either Administrator or BackupOperator.
        /// </summary>
        /// <value>
        /// The database owner.
        /// </value>
        [DataMember] public string DatabaseOwner { get; set; }

        /// <summary>
        /// Gets or sets the data folder. The path where the data will restored.
        /// </summary>
        /// <value>
        /// The data folder.
        /// </value>
        [DataMember] public string DataFolder { get; set; }

        /// <summary>
        /// Gets or sets the log folder. The path where the log will restored.
        /// </summary>
        /// <value>
        /// The log folder.
        /// </value>
        [DataMember] public string LogFolder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [execute restore immediately].
        /// </summary>
        /// <value>
        /// <c>true</c> if [execute restore immediately]; otherwise, <c>false</c>.
        /// </value>
        [DataMember] public bool? ExecuteRestoreImmediately { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the physical file names should be changed.
        /// </summary>
        /// <value>
        /// <c>false</c> if [no physical file name changes should be done]; otherwise, <c>true</c>.
        /// </value>
        [DataMember] public bool? ChangePhysicalFileNames { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [change logical file names].
        /// </summary>
        /// <value>
        /// <c>true</c> if [change logical file names]; otherwise, <c>false</c>.
        /// </value>
        [DataMember] public bool? ChangeLogicalNames { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [delete after restore].
        /// </summary>
        /// <value>
        /// <c>true</c> if [delete after restore]; otherwise, <c>false</c>.
        /// </value>
        [DataMember] public bool DeleteAfterRestore { get; set; }

        /// <summary>
        /// Gets or sets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        [DataMember] public SqlMaintenanceOperationType OperationType { get; set; }

        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>
        /// The session id.
        /// </value>
        [DataMember] public string SessionId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="RestoreOperation"/> use checksum.
        /// </summary>
        /// <value>
        ///   <c>true</c> if use checksum; otherwise, <c>false</c>.
        /// </value>
        [DataMember] public bool? Checksum { get; set; }

        /// <summary>
        /// Gets or sets the Name of the data file
        /// </summary>
        /// <value>
        ///  The file path of the database mdf file.
        /// </value>
        [DataMember] public string DataFile { get; set;}

        /// <summary>
        /// Gets or sets the Name of the log file.
        /// </summary>
        /// <value>
        /// The file path of the database ldf file.
        /// </value>
        [DataMember] public string LogFile { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // OperationType, FileNumber, DatabaseOwner, ExecuteRestoreImmediately and
            // DeleteAfterRestore's related options are partly left out; this summary does not list
            // every member.
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine("RESTORE Request");
            sb.AppendLine("\t\"SessionId\": \"" + SessionId + "\"");
            sb.AppendLine("\t\"BackupFile\": \"" + BackupFile + "\"");
            sb.AppendLine($"\t\"Replace\": \"{Replace}\"");
            // A null StatsPercentage or other nullable option prints as an empty string, not as
            // "null".
            sb.AppendLine($"\t\"StatsPercentage\": \"{StatsPercentage}\"");
            sb.AppendLine("\t\"DataFile\": \"" + DataFile + "\"");
            sb.AppendLine("\t\"LogFile\": \"" + LogFile + "\"");
            sb.AppendLine("\t\"DataFolder\": \"" + DataFolder + "\"");
            sb.AppendLine("\t\"LogFolder\": \"" + LogFolder + "\"");
            sb.AppendLine($"\t\"DeleteAfterRestore\": \"{DeleteAfterRestore}\"");
            
            sb.AppendLine("\t\"NewDatabaseName\": \"" + NewDatabaseName + "\"");
            sb.AppendLine($"\t\"ChangeLogicalNames\": \"{ChangeLogicalNames}\"");
            sb.AppendLine($"\t\"ChangePhysicalFileNames\": \"{ChangePhysicalFileNames}\"");
            sb.AppendLine($"\t\"Checksum\": \"{Checksum}\"");
            return sb.ToString();
        }
    }
}
