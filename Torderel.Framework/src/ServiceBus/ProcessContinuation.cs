/*
 * Serializable business object pairing the name of a next process with the BusinessObject passed
 * to it as input.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
    [DataContract(Namespace = "http://xml.contracts.example/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class ProcessContinuation : BusinessObject
    {
        [DataMember]
        public string NewProcessName { get; set; }

        [DataMember]
        public BusinessObject Input { get; set; }
    }
}
