using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
    /// <summary>
    /// Loads the service whose type key reference is given.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class LoadServiceOperation : Operation
    {
        #region Properties

        [DataMember]
        public string ServiceToLoadTypeKeyRef { get; set; }
       
        #endregion
    }
}
