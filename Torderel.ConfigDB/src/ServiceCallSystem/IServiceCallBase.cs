using Torderel.ConfigDB.ServiceCallSystem.Internals;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;

namespace Torderel.ConfigDB.ServiceCallSystem
{
    internal interface IServiceCallBase
    {
        /// <summary>
        /// This counter and SubscriberCalledCounter can be compared to see how many called
        /// subscribers actually answered.
        /// </summary>
        uint   HandlerRespondedCounter { get; set; }

        IServiceCallSubscriberList SubscriberList { get; set; }

        uint   SubscriberCalledCounter { get; set; }
        bool   IsEmbeded               { get; set; }

        void AddResponseInformation(
            IServiceCallTarget Callee,
            string message);

        /// <summary>
        /// Save and Load must read and write the same fields so that a call survives the trip
        /// across the remote boundary.
        /// </summary>
        void SaveToRemotePackage(RemoteServiceCallDataPackage p);
        void LoadFromRemotePackage(RemoteServiceCallDataPackage p);

        RemoteServiceCallDataPackage GetAsRemotePackage();
    }
}
