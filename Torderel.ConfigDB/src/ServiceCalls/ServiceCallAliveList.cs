using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCallSystem;
using System.Collections.Generic;

namespace Torderel.ConfigDB.ServiceCalls
{
    /// <summary>
    /// Ermittelt alle aktuellen Collaborations, welche sich bei ServiceCallSystem angemeldet haben
    /// </summary>
    [ServiceCall("Ermittelt alle aktuellen Instanzen, welche sich bei ServiceCall System angemeldet haben")]
    internal class ServiceCallAliveList : ServiceCallBase, IServiceCallAll
    {
        /// <summary>
        /// Ermittelt alle aktuellen Collaborations, welche sich bei ServiceCallSystem angemeldet haben
        /// </summary>
        public ServiceCallAliveList()
        {
            // Created empty so the Add in ExecuteForSubscriber works from the first subscriber on.
            ListOfRegisteredAliveSubscribers = new List<string>();
        }

        /// <summary>
        /// Liste der registrierten Subscriber
        /// </summary>
        [ServiceCallOutParam("Liste aller aktuellen Subscriber-Instanzen")]
        public List<string> ListOfRegisteredAliveSubscribers { get; set; }

        #region IServiceCallAll

        /// <summary>
        /// Nimmt den angegebenen Subscriber in die Liste der registrierten Subscriber auf.
        /// </summary>
        /// <param name="subscriber">Der Subscriber, für den der ServiceCall ausgeführt wird</param>
        void IServiceCallAll.ExecuteForSubscriber(object subscriber)
        {
            // Called once for each subscriber, which adds one entry per call; the entry is the
            // subscriber's ToString text. A null subscriber would throw here.
            ListOfRegisteredAliveSubscribers.Add(subscriber.ToString());
        }

        #endregion
    }
}
