using Torderel.Framework.Data;
using Torderel.Framework.ServiceBus.Crosscut;
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Text;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// A result from a RESTORE operation
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class RestoreOperationResult : Result
    {
        /// <summary>
        /// Gets or sets the destination path.
        /// </summary>
        /// <value>
        /// The destination path.
        /// </value>
        [DataMember]
        public string DestinationPath { get; set; }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        [DataMember]
        public ResponseError Error { get; set; }

        /// <summary>
        /// Gets or sets the total time.
        /// </summary>
        /// <value>
        /// The total time.
        /// </value>
        [DataMember]
        public TimeSpan TotalTime { get; set; }

        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>
        /// The session id.
        /// </value>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Gets or sets the value of the result property SqlErrors.
        /// </summary>
        [DataMember]
        public SqlError[] SqlErrors { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The summary has the same layout as the other results, with DestinationPath in place
            // of the result-specific fields.
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine("RESTORE Response");
            sb.AppendLine("\t\"SessionId\": \"" + SessionId + "\"");
            sb.AppendLine("\t\"DestinationPath\": \"" + DestinationPath + "\"");
            sb.AppendLine($"\t\"TotalTime\": \"{TotalTime}\"");
            sb.AppendLine("\t\"ResultType\": \"" + ResultType + "\"");
            sb.AppendLine("\t\"ResultMessage\": \"" + ResultMessage + "\"");
            // A null Error prints no error block; only a nonzero ErrorId prints the error block.
            if (Error != null && Error.ErrorId != 0)
            {
                sb.AppendLine("\t\"ResponseError\":");
                sb.AppendLine($"\t\t\"ErrorId\": \"{Error.ErrorId}\"");
                sb.AppendLine("\t\t\"ErrorText\": \"" + Error.ErrorText + "\"");
                sb.AppendLine("\t\t\"Operation\": \"" + Error.Operation + "\"");
                sb.AppendLine($"\t\t\"ServerTimestamp\": \"{Error.ServerTimestamp}\"");
            }

            // Null SqlErrors ends the summary before the error list.
            if (SqlErrors == null) return sb.ToString();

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
