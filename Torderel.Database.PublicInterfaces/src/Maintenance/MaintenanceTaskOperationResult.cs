using Torderel.Framework.Data;
using Torderel.Framework.ServiceBus.Crosscut;
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Text;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// Results vor database maintenance operations.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class MaintenanceTaskOperationResult : Result
    {
        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        [DataMember]
        public ResponseError Error { get; set; }

        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>
        /// The session id.
        /// </value>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Gets or sets the SQL errors.
        /// </summary>
        /// <value>
        /// The SQL errors.
        /// </value>
        [DataMember]
        public SqlError[] SqlErrors { get; set; }

        /// <summary>
        /// Gets or sets the total time.
        /// </summary>
        /// <value>
        /// The total time.
        /// </value>
        [DataMember]
        public TimeSpan TotalTime { get; set; }

        /// <summary>
        /// Gets or sets the info level.
        /// </summary>
        /// <value>
        /// The info level.
        /// </value>
        [DataMember]
        public DbCheckInfoLevel InfoLevel { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>
        /// The start time.
        /// </value>
        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        /// <value>
        /// The end time.
        /// </value>
        [DataMember]
        public DateTime EndTime { get; set; }

        /// <summary>
        ///     Indicates if Database Repair Errors occur.
        /// </summary>
        [DataMember]
        public bool HasDatabaseErrors { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The summary is a quoted, JSON-like block of name/value lines, one per property, but
            // it is not valid JSON and must not be parsed as such.
            var sb = new StringBuilder();
            sb.AppendLine();
            // Every result type starts with its own header line, so a log reader can tell the
            // response kinds apart.
            sb.AppendLine("PuS Response");
            sb.AppendLine("\t\"SessionId\": \"" + SessionId + "\"");
            sb.AppendLine($"\t\"TotalTime\": \"{TotalTime}\"");
            sb.AppendLine("\t\"InfoLevel\": \"" + InfoLevel + "\"");
            sb.AppendLine($"\t\"HasDatabaseErrors\": \"{HasDatabaseErrors}\"");
            sb.AppendLine("\t\"ResultType\": \"" + ResultType + "\"");
            sb.AppendLine("\t\"ResultMessage\": \"" + ResultMessage + "\"");
            // Only a nonzero ErrorId prints the error block, so an error with id zero is left out
            // of the summary even when it has text. Error must not be null here, or this line
            // throws.
            if (Error.ErrorId != 0)
            {
                sb.AppendLine("\t\"ResponseError\":");
                sb.AppendLine($"\t\t\"ErrorId\": \"{Error.ErrorId}\"");
                sb.AppendLine("\t\t\"ErrorText\": \"" + Error.ErrorText + "\"");
                sb.AppendLine("\t\t\"Operation\": \"" + Error.Operation + "\"");
                sb.AppendLine($"\t\t\"ServerTimestamp\": \"{Error.ServerTimestamp}\"");
            }

            // Null SqlErrors ends the summary after the common fields; an empty array gives the
            // same text through the loop below.
            if (SqlErrors == null) return sb.ToString();

            // Each SqlError is printed under its index, so "[0]" is the first error the server
            // reported.
            for (var i = 0; i < SqlErrors.Length; i++)
            {
                var sqlError = SqlErrors[i];
                sb.AppendLine($"\t\t\"[{i}]\":");
                sb.AppendLine($"\t\t\"Number\": \"{sqlError.Number}\"");
                sb.AppendLine($"\t\t\"Class\": \"{sqlError.Class}\"");
                sb.AppendLine($"\t\t\"State\": \"{sqlError.State}\"");
                sb.AppendLine("\t\t\"Message\": \"" + sqlError.Message + "\"");
            }

            return sb.ToString();
        }
    }
}
