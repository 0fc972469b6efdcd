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
        /// None of these members carries DataMember, so DataContractSerializer sends none of them
        /// while the class is marked DataContract.
        /// </summary>
        public string TopicName { get; set; }

        public string SessionId { get; set; }

        public int? IntContent { get; set; }
        public string StringContent { get; set; }
        public IDictionary<string, string> TableContent { get; set; }

        public byte[] ByteArray { get; set; }

        public bool ReceivedEvent { get; set; }

        public bool ThrowExceptionOnNotReceived { get; set; }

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
