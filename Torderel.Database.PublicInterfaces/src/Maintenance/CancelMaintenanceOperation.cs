using Torderel.Framework.ServiceBus.Crosscut;
using System.Runtime.Serialization;
using System.Text;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// Class CancelMaintenanceOperation.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class CancelMaintenanceOperation : StandardOperation, IDatabaseOperation
    {
        /// <summary>
        /// Gets or sets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        [DataMember]
        public SqlMaintenanceOperationType OperationType { get; set; }

        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>
        /// The session id.
        /// </value>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // SessionId identifies the job to cancel; the server and database name only add
            // context to the log.
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine("CANCEL Request");
            sb.AppendLine("\t\"SessionId\": \"" + SessionId + "\"");
            // DatabaseName is always empty for a cancel request, so this line always prints an
            // empty value.
            sb.AppendLine("\t\"DatabaseName\": \"" + DatabaseName + "\"");
            // ServerName has no DataMember attribute, so it is not serialized and is empty on the
            // receiving side.
            sb.AppendLine("\t\"ServerName\": \"" + ServerName + "\"");
            return sb.ToString();
        }

        /// <summary>
        /// Gets or sets the name of the server.
        /// </summary>
        /// <value>
        /// The name of the server.
        /// </value>
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets the database name.
        /// </summary>
        /// <value>The database name.</value>
        public string DatabaseName => string.Empty;
    }
}
