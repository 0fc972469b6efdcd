using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
    [DataContract(Namespace = "http://xml.contracts.example/Framework/ServiceBus/Contracts/V01")]
    [DsbContractType(typeof(Notification))]
    [DsbKnownType]
    public class Notification : Identification, ICloneable
    {
        public Notification(string ticketId, string sessionId, string processName)
            : base(ticketId, sessionId, processName)
        {
        }

        [DataMember]
        public NotificationType MessageType { get; set; }

        [DataMember]
        public int ResultAmount { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Notification: Message={0}, Type={1}", Message,
                                 MessageType);
        }

        /// <summary>
        /// All four values are immutable strings, an enum or an int, so the copy shares no mutable
        /// state.
        /// </summary>
        public object Clone()
        {
            return new Notification(Ticket, SessionId, ProcessName) { Message = Message, MessageType = MessageType, ResultAmount = ResultAmount };
        }
    }
}
