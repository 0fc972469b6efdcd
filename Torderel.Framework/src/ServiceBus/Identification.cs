using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
    [DataContract(Namespace = "http://xml.contracts.example/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class Identification
    {
        protected Identification(string ticketId, string sessionId, string processName)
        {
            Ticket = ticketId;
            SessionId = sessionId;
            ProcessName = processName;
        }

        [DataMember]
        public string Ticket { get; private set; }

        /// <summary>
        ///     gibt die Id der Session zurück von der aus diese Ticket erzeugt hat
        /// </summary>
        [DataMember]
        public string SessionId { get; private set; }

        /// <summary>
        /// ProcessName has no DataMember and is not serialized.
        /// </summary>
        public string ProcessName { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Identity rests on Ticket alone; GetHashCode throws if Ticket is null.
        /// </summary>
        public override bool Equals(object obj)
        {
            var that = obj as Identification;
            if (that == null)
            {
                return false;
            }
            return this.Ticket == that.Ticket;
        }

        public override int GetHashCode()
        {
            return Ticket.GetHashCode();
        }
    }
}
