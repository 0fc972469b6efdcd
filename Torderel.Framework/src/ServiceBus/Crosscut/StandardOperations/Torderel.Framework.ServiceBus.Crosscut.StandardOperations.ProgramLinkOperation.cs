using System.Runtime.Serialization;

using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
    /// <summary>
    /// Links to another application through its target productivity.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class ProgramLinkOperation : ContextRelatedOperation
    {
        #region Properties

        [DataMember]
        public TargetProductivity TargetApplicationProductivity { get; set; }

        #endregion
    }
}
