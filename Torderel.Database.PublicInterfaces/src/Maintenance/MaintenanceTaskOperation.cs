using System;
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;

using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// The namespace is part of the data contract's identity, so both ends must use the same one
    /// for members to match.
    /// </summary>
    [DataContract(Namespace = "http://xml.contracts.example/Framework/ServiceBus/Contracts/V01")]
    public class MaintenanceTaskOperation : StandardOperation, IDatabaseOperation
    {
        [DataMember]
        public bool WithParallel { get; set; }
        [DataMember]
        public string ControlFileName { get; set; }
        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public CheckObject CheckObject { get; set; }
        [DataMember]
        public string DataPath { get; set; }
        [DataMember]
        public string ServerName { get; set; }
        [DataMember]
        public string SqlServer { get; set; }
        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public bool CheckWithDataPurity { get; set; }
        [DataMember]
        public bool DoAttach { get; set; }
        [DataMember]
        public bool CheckPhysicalOnly { get; set; }
        [DataMember]
        public CheckAction CheckAction { get; set; }
        [DataMember]
        public int BusinessCheckLevel { get; set; }

        public MaintenanceTaskOperation()
        {
            // Each newly constructed operation gets a fresh GUID string. DataContractSerializer
            // does not run constructors, so a received instance keeps the sender's SessionId. To
            // address an existing session, set SessionId after construction.
            this.SessionId = Guid.NewGuid().ToString();
            // Attaching is off unless the caller opts in.
            this.DoAttach = false;
        }

        /// <summary>
        /// Writes the request fields one per line for logging.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine();
            builder.AppendLine("PuS Request");
            builder.AppendLine("\t\"SessionId\": \"" + this.SessionId + "\"");
            builder.AppendLine("\t\"DatabaseName\": \"" + this.DatabaseName + "\"");
            builder.AppendLine("\t\"ControlFileName\": \"" + this.ControlFileName + "\"");
            builder.AppendLine("\t\"CheckAction\": \"" + this.CheckAction.ToString() + "\"");
            builder.AppendLine(string.Format("\t\"BusinessCheckLevel\": \"{0}\"", this.BusinessCheckLevel));
            builder.AppendLine(string.Format("\t\"CheckPhysicalOnly\": \"{0}\"", this.CheckPhysicalOnly));
            builder.AppendLine(string.Format("\t\"CheckWithDataPurity\": \"{0}\"", this.CheckWithDataPurity));
            builder.AppendLine("\t\"CheckObject\": \"" + this.CheckObject.ToString() + "\"");
            builder.AppendLine(string.Format("\t\"DoAttach\": \"{0}\"", this.DoAttach));
            builder.AppendLine("\t\"DataPath\": \"" + this.DataPath + "\"");
            builder.AppendLine(string.Format("\t\"WithParallel\": \"{0}\"", this.WithParallel));
            return builder.ToString();
        }
    }
}
