/*
 * Stores service call subscribers in a WeakReferenceCollection and exposes them for enumeration.
 * One shared instance, created on first request, serves as the default list for broadcasts. The
 * broadcaster walks a copy made with the clone constructor rather than the live list. The normal
 * add methods respect internal settings that can turn tracking off, while the forced variant
 * always adds.
 */
using System.Collections;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCallSystem.Internals;
using Torderel.ConfigDB.ServiceCallSystem.OutputFormatter;

namespace Torderel.ConfigDB.ServiceCallSystem
{
    /// <summary>
    /// An enumerable collection of service call subscribers - internal weak reference collection
    /// version.
    /// </summary>
    internal class ServiceCallSubscriberList : IServiceCallSubscriberList, IEnumerable
    {
        /// <summary>
        /// Enumerating this collection can yield null entries; the broadcaster skips them.
        /// </summary>
        private readonly WeakReferenceCollection<IServiceCallTarget> subscriberList = new WeakReferenceCollection<IServiceCallTarget>();

        /// <summary>
        /// Created lazily by GetOneAndOnlySubscriberList and then reused for every default
        /// broadcast.
        /// </summary>
        static ServiceCallSubscriberList theOneAndOnlyServiceCallSubscriberList;
        
        /// <summary>
        /// Creates a new subscriber list. 
        /// </summary>
        private ServiceCallSubscriberList()
        {
            subscriberList = new WeakReferenceCollection<IServiceCallTarget>();
        }

        /// <summary>
        /// Creates new subscriber list by cloning the original one. The sequence is the same as in the original.
        /// </summary>
        /// <param name="subscriberToClone">Original list to clone from.</param>
        /// 
        public ServiceCallSubscriberList(ServiceCallSubscriberList subscriberToClone)
        {
            // The copy keeps the original order and is independent of later adds and removes on
            // the original; the argument must not be null.
            subscriberList = subscriberToClone.subscriberList.Clone();
        }

        /// <summary>
        /// Adds a service call subscriber to the collection. 
        /// 
        /// If it's already listed, you don't need to deal with removing prior to adding.
        /// </summary>
        /// <param name="serviceCallSubscriber">Subscriber to add.</param>
        /// 
        public void AddServiceCallSubscriber(IServiceCallTarget serviceCallSubscriber)
        {
            using (var traceMethod = ConfigLog.StartMethodTracing(this))
            {
                // When this setting is on, the subscriber is not stored and only the "Ignored"
                // trace is written.
                if (InternalSettingsTyped.GetTypedInternalSettings().ScsNoTrackObjectSubscribers) 
                {
                    ConfigLog.TraceMessage(traceMethod, "Ignored");
                    return;
                }

                subscriberList.Add(serviceCallSubscriber);

                ConfigLog.TraceMessage(traceMethod, "Done");
            }
        }

        /// <summary>
        /// Adds a service call subscriber to the collection if not set with the internal option. 
        /// 
        /// If the subscriber is already listed, you don't need to deal with removing prior to adding.
        /// </summary>
        /// <param name="serviceCallSubscriber">Subscriber to add.</param>
        /// 
        public void AddServiceCallSubscriberForHighLevel(IServiceCallTarget serviceCallSubscriber)
        {
            // Two settings apply here: the high-level flag is checked first, then
            // AddServiceCallSubscriber checks the general flag. With the high-level flag off and
            // the general flag on, the subscriber is still ignored.
            if (InternalSettingsTyped.GetTypedInternalSettings().ScsNoTrackHighLevelObjectSubscribers)
                return;

            this.AddServiceCallSubscriber(serviceCallSubscriber);
        }

        /// <summary>
        /// Adds without consulting either setting and without tracing.
        /// </summary>
        public void AddServiceCallSubscriberForced(IServiceCallTarget serviceCallSubscriber)
        {
            subscriberList.Add(serviceCallSubscriber);
        }

        /// <summary>
        /// Removes a service call subscriber from the collection. 
        /// </summary>
        /// <param name="serviceCallSubscriber">Subscriber instance to remove.</param>
        /// 
        public void RemoveServiceCallSubscriber(IServiceCallTarget serviceCallSubscriber)
        {
            subscriberList.Remove(serviceCallSubscriber);
        }

        /// <summary>
        /// The number of subscribers in the collection. 
        /// </summary>
        public int Count
        {
            get
            {
                return subscriberList.Count;
            }
        }

        public static ServiceCallSubscriberList GetOneAndOnlySubscriberList()
        {
            // The first call creates the instance; every later call returns that same object.
            return theOneAndOnlyServiceCallSubscriberList ?? (theOneAndOnlyServiceCallSubscriberList = new ServiceCallSubscriberList());
        }

        /// <summary>
        /// Enumerates the underlying collection directly, so callers that change the list while
        /// iterating should work on a copy made with the clone constructor.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return subscriberList.GetEnumerator();
        }
    }
}
