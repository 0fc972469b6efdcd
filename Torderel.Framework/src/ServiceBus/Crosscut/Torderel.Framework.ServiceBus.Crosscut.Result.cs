using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// This type uses the Contracts namespace, unlike the other Crosscut types, so the namespace is
    /// part of its wire contract.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01"),
     DsbKnownType]
    public class Result : BusinessObject
    {
        #region Properties

        [DataMember]
        public ResultType ResultType { get; set; }

        [DataMember]
        public string ResultMessage { get; set; }

        #endregion
    }
}
