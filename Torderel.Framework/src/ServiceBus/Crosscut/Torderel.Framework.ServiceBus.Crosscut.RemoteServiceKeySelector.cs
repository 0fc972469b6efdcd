using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// Holds a key that selects a remote service.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/V01"),
     DsbKnownType]
    public class RemoteServiceKeySelector : BusinessObject
    {
        #region Properties

        [DataMember]
        public string RemoteServiceKey { get; set; }

        #endregion
    }
}
