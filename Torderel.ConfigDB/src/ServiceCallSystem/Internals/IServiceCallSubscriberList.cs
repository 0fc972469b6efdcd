using System.Collections.Generic;

namespace Torderel.ConfigDB.ServiceCallSystem.Internals
{
    internal interface IServiceCallSubscriberList: System.Collections.IEnumerable
    {
        void AddServiceCallSubscriber(IServiceCallTarget serviceCallSubscriber);
        /// <summary>
        /// This is a separate registration path from AddServiceCallSubscriber.
        /// </summary>
        void AddServiceCallSubscriberForHighLevel(IServiceCallTarget serviceCallSubscriber);

        void RemoveServiceCallSubscriber(IServiceCallTarget serviceCallSubscriber);

        int Count { get; }
    }
}
