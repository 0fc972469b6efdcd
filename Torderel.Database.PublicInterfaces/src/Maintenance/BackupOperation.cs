using Torderel.Framework.ServiceBus.Crosscut;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// A BACKUP operation.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class BackupOperation : StandardOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BackupOperation"/> class.
        /// </summary>
        public BackupOperation()
        {
            // Each new request gets its own GUID session id. A deserialized instance keeps the id
            // it was sent with, because the data contract serializer does not call this
            // constructor.
            SessionId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Gets or sets the name of the database.
        /// </summary>
        /// <value>
        /// The name of the database.
        /// </value>
        [DataMember] public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the name of the database path.
        /// </summary>
        /// <value>
        /// The name of the database path.
        /// </value>
        [DataMember] public string DatabasePathName { get; set; }

        /// <summary>
        /// Gets or sets the name of the backup file.
        /// </summary>
        /// <value>
        /// The name of the backup file.
        /// </value>
        [DataMember] public string BackupFile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [overwrite backup].
        /// </summary>
        /// <value>
        /// <c>true</c> if [overwrite backup]; otherwise, <c>false</c>.
        /// </value>
        [DataMember] public bool OverwriteBackupFile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the backup description
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        [DataMember] public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value, indicating the compression of the backup file
        /// This is not possible in all versions of MS SQL Server Express/Standard/Enterprise
        /// </summary>
        /// <value>
        /// The with compress.
        /// </value>
        [DataMember] public bool? WithCompress { get; set; }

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
        /// Gets or sets a value indicating whether [with checksum].
        /// </summary>
        /// <value>
        /// <c>true</c> if [with checksum]; otherwise, <c>false</c>.
        /// </value>
        [DataMember] public bool? WithChecksum { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // OperationType is not included in the summary.
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine("BACKUP Request");
            sb.AppendLine("\t\"SessionId\": \"" + SessionId + "\"");
            sb.AppendLine("\t\"DatabaseName\": \"" + DatabaseName + "\"");
            sb.AppendLine("\t\"DatabasePathName\": \"" + DatabasePathName + "\"");
            sb.AppendLine("\t\"BackupFile\": \"" + BackupFile + "\"");
            
            sb.AppendLine($"\t\"OverwriteBackupFile\": \"{OverwriteBackupFile}\"");
            // Null nullable options print as empty quotes, which shows that the option was not set
            // rather than false.
            sb.AppendLine($"\t\"StatsPercentage\": \"{StatsPercentage}\"");
            sb.AppendLine($"\t\"WithChecksum\": \"{WithChecksum}\"");
            sb.AppendLine($"\t\"WithCompress\": \"{WithCompress}\"");
            sb.AppendLine("\t\"Description\": \"" + Description + "\"");
            return sb.ToString();
        }
    }
}
