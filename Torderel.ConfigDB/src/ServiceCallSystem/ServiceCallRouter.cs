/*
 * Entry points for broadcasting a service call, either to the process-wide subscriber list or to a
 * list the caller supplies, with or without XML output. Every overload stores the list, builds a
 * ServiceCallBroadcaster and calls PrivateBroadcast. The output variants create a
 * ServiceCallOutput and return its text once delivery has finished. The fields are overwritten on
 * every call and hold only the most recent broadcast.
 */
using Torderel.ConfigDB.ServiceCallSystem.Internals;
using Torderel.ConfigDB.ServiceCallSystem.OutputFormatter;

namespace Torderel.ConfigDB.ServiceCallSystem
{
    internal class ServiceCallRouter: IServiceCallRouter
    {

        /// <summary>
        /// Only the output variants set this; the plain Broadcast overloads leave it unchanged.
        /// </summary>
        private ServiceCallOutput serviceCallOutput;
         
        private IServiceCallSubscriberList SubscriberList { get; set; }

        /// <summary>
        /// Creates a new routing service for service calls.
        /// </summary>
        /// 
        public ServiceCallRouter()
        {
        }

        /// <summary>
        /// Broadcasts the given service call
        /// </summary>
        /// <param name="serviceCallToBroadcast">The service call to broadcast.</param>
        ///
        public void Broadcast(IServiceCallBase serviceCallToBroadcast)
        {
            // The shared list is fetched on every call, so subscribers registered since the last
            // broadcast are included.
            SubscriberList = ServiceCallSubscriberList.GetOneAndOnlySubscriberList();

            // A null output turns off all output handling in the broadcaster, so only subscriber
            // delivery takes place.
            var broadcaster = new ServiceCallBroadcaster(serviceCallToBroadcast, SubscriberList, null);
            broadcaster.PrivateBroadcast();
        }

        /// <summary>
        /// Broadcasts the given service call only to the subscribers passed. 
        /// 
        /// This can be used by clients who don't want to broadcast the standard way.
        /// </summary>
        /// <param name="serviceCallToBroadcast">The service call to broadcast.</param>
        /// <param name="subscribers">List of subscribers to broadcast to.</param>
        /// 
        public void Broadcast(IServiceCallBase serviceCallToBroadcast, IServiceCallSubscriberList subscribers)
        {
            SubscriberList = subscribers;

            var broadcaster = new ServiceCallBroadcaster(serviceCallToBroadcast, SubscriberList, null);
            broadcaster.PrivateBroadcast();
        }

        /// <summary>
        /// Broadcasts the given service call with default settings for an composes 
        /// the service call output 
        /// 
        /// </summary>
        /// <param name="serviceCallToBroadcast">The service call to broadcast.</param>
        /// <returns>Returns Xml as output.</returns>
        /// 
        public string BroadcastWithOutput(IServiceCallBase serviceCallToBroadcast)
        {
            serviceCallOutput = new ServiceCallOutput(serviceCallToBroadcast, new XmlServiceCallOutputFormatter());
            SubscriberList = ServiceCallSubscriberList.GetOneAndOnlySubscriberList();

            // The same output object goes to the broadcaster and is read afterwards, so GetOutput
            // returns everything written during delivery, including every batch child.
            var broadcaster = new ServiceCallBroadcaster(serviceCallToBroadcast, SubscriberList, serviceCallOutput);
            broadcaster.PrivateBroadcast();

            return serviceCallOutput.GetOutput();
        }

        /// <summary>
        /// Broadcasts only to the specified subscribers with default settings for an composes 
        /// the service call output.
        /// 
        /// This can be used by clients who don't want to broadcast the standard way.
        /// </summary>
        /// <param name="serviceCallToBroadcast">The service call to broadcast.</param>
        /// <returns>Returns Xml as output.</returns>
        /// 
        public string BroadcastWithOutput(IServiceCallBase serviceCallToBroadcast, IServiceCallSubscriberList subscribers)
        {
            SubscriberList = subscribers;
            // The list is also stored on the call, so the XML formatter's statistic block, which
            // enumerates the call's SubscriberList, names these subscribers.
            serviceCallToBroadcast.SubscriberList = SubscriberList;
            serviceCallOutput = new ServiceCallOutput(serviceCallToBroadcast, new XmlServiceCallOutputFormatter());

            var broadcaster = new ServiceCallBroadcaster(serviceCallToBroadcast, SubscriberList, serviceCallOutput);
            broadcaster.PrivateBroadcast();

            return serviceCallOutput.GetOutput();
        }

        /// <summary>
        /// Broadcasts only to the specified subscribers with the given output formatter settings for an composes 
        /// the service call output.
        /// 
        /// This can be used by clients who don't want to broadcast the standard way.
        /// </summary>
        /// <param name="serviceCallToBroadcast">The service call to broadcast.</param>
        /// <returns>Returns Xml as output.</returns>
        /// 
        public string BroadcastWithOutput(IServiceCallBase serviceCallToBroadcast, IServiceCallSubscriberList subscribers, IServiceCallOutputFormatter outputFormatter)
        {
            SubscriberList = subscribers;
            serviceCallToBroadcast.SubscriberList = SubscriberList;
            // The caller's formatter is used in place of the default XML formatter; with output
            // on, the broadcaster also calls its CreateFormatter for each serialized call.
            serviceCallOutput = new ServiceCallOutput(serviceCallToBroadcast, outputFormatter);

            var broadcaster = new ServiceCallBroadcaster(serviceCallToBroadcast, SubscriberList, serviceCallOutput);
            broadcaster.PrivateBroadcast();

            return serviceCallOutput.GetOutput();
        }

    }
}
