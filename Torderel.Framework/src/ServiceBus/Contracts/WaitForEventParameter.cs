using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Torderel.Framework.ServiceBus.Contracts.WaitForEventParameter
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class WaitForEventParameter : BusinessObject
    {
        /// <summary>
        /// Each of these members carries DataMember, so DataContractSerializer sends them
        /// while the class is marked DataContract.
        /// </summary>
        [DataMember]
        public string TopicName { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public int? IntContent { get; set; }
        [DataMember]
        public string StringContent { get; set; }
        [DataMember]
        public IDictionary<string, string> TableContent { get; set; }

        [DataMember]
        public byte[] ByteArray { get; set; }

        [DataMember]
        public bool ReceivedEvent { get; set; }

        [DataMember]
        public bool ThrowExceptionOnNotReceived { get; set; }

        [DataMember]
        public int TimeoutInSeconds { get; set; }

        /// <summary>
        /// Defaults are an exception when no event is received and a 600-second (10-minute)
        /// timeout. A deserializer that skips constructors does not apply them.
        /// </summary>
        public WaitForEventParameter()
        {
            this.ThrowExceptionOnNotReceived = true;
            TimeoutInSeconds = 600;
        }
    }
}
