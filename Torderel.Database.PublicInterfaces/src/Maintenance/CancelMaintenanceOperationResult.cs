using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;

using Torderel.Framework.Data;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// The namespace is part of the data contract's identity, so both ends must use the same one
    /// for members to match.
    /// </summary>
    [DataContract(Namespace = "http://xml.contracts.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class CancelMaintenanceOperationResult : Result
    {
        [DataMember]
        public ResponseError Error { get; set; }
        [DataMember]
        public string SessionId { get; set; }
        [DataMember]
        public bool SuccessfullyCanceled { get; set; }

        /// <summary>
        /// Writes session, cancel flag and result fields on separate lines; the error block follows
        /// only when there is an error.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine();
            builder.AppendLine("CANCEL Response");
            builder.AppendLine("\t\"SessionId\": \"" + this.SessionId + "\"");
            builder.AppendLine(string.Format("\t\"{0}\": \"{1}\"", nameof(this.SuccessfullyCanceled), this.SuccessfullyCanceled));
            builder.AppendLine("\t\"ResultType\": \"" + this.ResultType.ToString() + "\"");
            builder.AppendLine("\t\"ResultMessage\": \"" + this.ResultMessage + "\"");

            // An ErrorId of 0 counts as no error, and the ResponseError block is then omitted.
            if(this.Error.ErrorId != 0)
            {
                builder.AppendLine("\t\"ResponseError\":");
                builder.AppendLine(string.Format("\t\t\"ErrorId\": \"{0}\"", this.Error.ErrorId));
                builder.AppendLine("\t\t\"ErrorText\": \"" + this.Error.ErrorText + "\"");
                builder.AppendLine("\t\t\"Operation\": \"" + this.Error.Operation + "\"");
                builder.AppendLine(string.Format("\t\t\"ServerTimestamp\": \"{0}\"", this.Error.ServerTimestamp));
            }
            return builder.ToString();
        }
    }
}
