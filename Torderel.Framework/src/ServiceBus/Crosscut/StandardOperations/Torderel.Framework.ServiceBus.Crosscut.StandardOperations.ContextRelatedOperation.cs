using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{

    /// <summary>
    /// Operation that carries a context signature alongside its single productivity.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class ContextRelatedOperation : SingleProductivityOperation
    {
        #region Properties

        [DataMember]
        public ContextSignature ContextSignature { get; set; }

        #endregion
    }
}
