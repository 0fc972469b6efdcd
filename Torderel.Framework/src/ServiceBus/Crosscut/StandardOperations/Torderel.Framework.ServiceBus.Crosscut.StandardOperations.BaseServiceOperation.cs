using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
    /// <summary>
    /// Context related operation with a business object as input.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class BaseServiceOperation : ContextRelatedOperation
    {
        #region Properties

        [DataMember]
        public BusinessObject Input { get; set; }

        #endregion
    }
}
