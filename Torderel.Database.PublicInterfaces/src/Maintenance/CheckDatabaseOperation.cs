using Torderel.Framework.ServiceBus.Crosscut;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// Request to execute a DBCC CheckDatabase command
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class CheckDatabaseOperation : StandardOperation, IDatabaseOperation
    {
        /// <summary>
        /// Gets or sets the database file.
        /// </summary>
        /// <value>
        /// The database file.
        /// </value>
        [DataMember]
        public string DatabasePathName { get; set; }

        /// <summary>
        /// Gets or sets the name of the database.
        /// </summary>
        /// <value>
        /// The name of the database.
        /// </value>
        [DataMember]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the the name of the Server.
        /// </summary>
        /// <value>
        /// The name of the server.
        /// </value>
        [DataMember]
        public string ServerName { get; set; }
       
        /// <summary>
        /// Gets or sets the data file.
        /// </summary>
        /// <value>The data file.</value>
        [DataMember]
        public string DataFile { get; set; }

        /// <summary>
        /// Gets or sets the indicator is this database is a system database or not.
        /// </summary>
        /// <value>The is system database.</value>
        [DataMember]
        public bool IsSystemDatabase { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [check with data purity].
        /// </summary>
        /// <value>
        /// <c>true</c> if [check with data purity]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool CheckWithDataPurity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [check with table lock].
        /// </summary>
        /// <value>
        /// <c>true</c> if [check with table lock]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool CheckWithTableLock { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [log to table].
        /// </summary>
        /// <value>
        /// <c>true</c> if [log to table]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool LogToTable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [check physical only].
        /// </summary>
        /// <value>
        /// <c>true</c> if [check physical only]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool CheckPhysicalOnly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [no information messages].
        /// </summary>
        /// <value>
        /// <c>true</c> if [no information messages]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool NoInfoMessages { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [with all messages].
        /// </summary>
        /// <value>
        /// <c>true</c> if [with all messages]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool WithAllMessages { get; set; }

        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>
        /// The session id.
        /// </value>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckDatabaseOperation"/> class.
        /// </summary>
        public CheckDatabaseOperation()
        {
            // These defaults apply only to instances built with new. A deserialized request takes
            // every value from the message, because the data contract serializer skips this
            // constructor.
            CheckWithTableLock = false;
            // NoInfoMessages and WithAllMessages are both on by default.
            NoInfoMessages = true;
            LogToTable = true;
            DoAttach = true;
            WithAllMessages = true;
            // CheckAction is a flag set. The default combines three checks, and leaving out a flag
            // skips that check.
            CheckAction = CheckDatabaseAction.TechnicalCheck |  CheckDatabaseAction.ReferenceCheck | CheckDatabaseAction.MaxDbSizeCheck;
            // Each new request gets its own GUID session id.
            SessionId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Gets or sets the check action.
        /// </summary>
        /// <value>The check action.</value>
        [DataMember]
        public CheckDatabaseAction CheckAction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [do attach].
        /// </summary>
        /// <value>The do attach.</value>
        [DataMember]
        public bool DoAttach { get; set; }

        /// <summary>
        /// Gets or sets the (2008) business check level.
        /// </summary>
        /// <value>
        /// The business check level.
        /// </value>
        [DataMember]
        public int BusinessCheckLevel { get; set; }

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        ///     A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // ServerName, DataFile, IsSystemDatabase, LogToTable, NoInfoMessages and
            // WithAllMessages are not included in the summary.
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine("CHECKDB Request");
            sb.AppendLine("\t\"SessionId\": \"" + SessionId + "\"");
            sb.AppendLine("\t\"DatabaseName\": \"" + DatabaseName + "\"");
            sb.AppendLine("\t\"DatabasePathName\": \"" + DatabasePathName + "\"");
            // A flag combination prints as a comma-separated list of the flag names.
            sb.AppendLine("\t\"CheckAction\": \"" + CheckAction + "\"");
            sb.AppendLine($"\t\"BusinessCheckLevel\": \"{BusinessCheckLevel}\"");
            sb.AppendLine($"\t\"CheckPhysicalOnly\": \"{CheckPhysicalOnly}\"");
            sb.AppendLine($"\t\"CheckWithDataPurity\": \"{CheckWithDataPurity}\"");
            sb.AppendLine($"\t\"CheckWithTableLock\": \"{CheckWithTableLock}\"");
            sb.AppendLine($"\t\"DoAttach\": \"{DoAttach}\"");
            return sb.ToString();
        }
    }

}
