using System;

namespace Torderel.Framework.ServiceBus
{
    public class ServiceBusEventArgs : EventArgs
    {
        public string SessionId { get; set; }

        public string TicketId { get; set; }

        public Notification Ticket { get; set; }
    }
}
