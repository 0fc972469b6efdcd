using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ServiceCallSystem.Internals;

namespace Torderel.ConfigDB.ServiceCallSystem
{
    /// <summary>
    /// This class is the base-class for all Servicecalls. It defines the status of a given servicecall with some values.
    /// </summary>
    internal class ServiceCallBase : IServiceCallBase
    {

        public ServiceCallBase()
        {
            SubscriberList = ServiceCallSubscriberList.GetOneAndOnlySubscriberList();
            CalleeResponseInformationMessage = new Dictionary<string, string>();
        }

        /// <summary>
        /// Broadcast runs before PostPublish, so overrides see the responses already collected.
        /// </summary>
        public void PublishThisCommand()
        {
            ServiceCallRouter serviceCallRouter = new ServiceCallRouter();
            serviceCallRouter.Broadcast(this);
            PostPublish();
        }

        protected virtual void PostPublish()
        {
        }

        [ServiceCallOutParamAttribute("Eine Liste von Status-Informationen zum Servicecall, die durch die ausführenden ServiceCallClients abgelegt werden.")]
        public Dictionary<string, string> CalleeResponseInformationMessage { get; set; }
        public void AddResponseInformation(IServiceCallTarget Callee, string message)
        {
            // The key is prefixed with the current count, so repeated responses from one target
            // type get distinct keys, for example "0: X" then "1: X".
            string x = "{0}: {1}".FormatInvariant(CalleeResponseInformationMessage.Count, Callee.GetType().Name);
            CalleeResponseInformationMessage.Add(x, message);
            HandlerRespondedCounter++;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // The header is written without a line break, so the first response follows it on the
            // same line.
            sb.AppendFormat("{0}: ResponseInformation:", this.GetType().Name);
            foreach (KeyValuePair<string, string> pair in CalleeResponseInformationMessage)
            {
                sb.AppendLine("{0}: {1}".FormatInvariant(pair.Key, pair.Value));
            }
            return sb.ToString();
        }


        public uint HandlerRespondedCounter { get; set; }

        public IServiceCallSubscriberList SubscriberList { get; set; }

        public uint SubscriberCalledCounter { get; set; }

        public bool IsEmbeded { get; set; }

        /// <summary>
        /// Does nothing here; derived calls override both methods to carry their parameters across
        /// to a remote process.
        /// </summary>
        public virtual void SaveToRemotePackage(RemoteServiceCallDataPackage p)
        {
        }

        public virtual void LoadFromRemotePackage(RemoteServiceCallDataPackage p)
        {
        }

        public RemoteServiceCallDataPackage GetAsRemotePackage()
        {
            var p = new RemoteServiceCallDataPackage(this.GetType());
            SaveToRemotePackage(p);
            return p;
        }
    }
}
