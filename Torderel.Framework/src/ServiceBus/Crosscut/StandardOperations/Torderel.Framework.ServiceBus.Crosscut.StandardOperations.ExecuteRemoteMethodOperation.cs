using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
    /// <summary>
    /// Remote method call with its content and action as strings.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class ExecuteRemoteMethodOperation : ContextRelatedOperation
    {
        #region Properties

        [DataMember]
        public string Content { get; set; }
        
        [DataMember]
        public string Action { get; set; }

        #endregion
    }
}
