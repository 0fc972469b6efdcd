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
    public sealed class SendEmailOperationResult : Result
    {
        [DataMember]
        public ResponseError Error { get; set; }
        [DataMember]
        public bool Successfully { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine();
            builder.AppendLine("SEND EMAIL Response");
            builder.AppendLine(string.Format("\t\"{0}\": \"{1}\"", nameof(Successfully), this.Successfully));
            builder.AppendLine("\t\"ResultType\": \"" + this.ResultType.ToString() + "\"");
            builder.AppendLine("\t\"ResultMessage\": \"" + this.ResultMessage + "\"");

            // An ErrorId of 0 counts as no error, and the whole ResponseError block is left out of
            // the text.
            if (this.Error.ErrorId != 0)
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
