using Torderel.ConfigDB.ServiceCallSystem;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ServiceCalls
{
    /// <summary>
    /// Basis-ServiceCalls für die KonfigDB. Erzeugt alle Methods, die zur zur KonfigDB Basis-Funtionalität gehören
    /// </summary>
    [ServiceCall("Zeigt viele Informationen an rund um die geladene KonfigDB-DLl, die AppDomain und das Environment, in der diese DLL ausgeführt wird")]
    internal class ServiceCallKdbStatus : ServiceCallBase, IServiceCallBatch
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ServiceCallKdbStatus()
        {
            // These names must match the three instances that GetServiceCallsToExecuteAsBatch
            // creates, in the same order, so the status result reports what was actually run.
            ListOfExecutedServiceCalls = new List<string>();
            ListOfExecutedServiceCalls.Add("ServiceCallThreadStoragesList");
            ListOfExecutedServiceCalls.Add("ServiceCallKdbSettings");
            ListOfExecutedServiceCalls.Add("ServiceCallAliveList");
        }

        /// <summary>
        /// In diesem Property hält dies ServiceCall die Liste der ausgeführten ServiceCalls für das
        /// Status-Result fest.
        /// </summary>
        [ServiceCallOutParam("Liste aller ausgeführten ServiceCalls")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public List<string> ListOfExecutedServiceCalls { get; set; }

        /// <summary>
        /// In diesem Property hält dies ServiceCall das Environment und alle Settings der KonfigDBAssembly fest.
        /// </summary>
        [ServiceCallOutParam("Das Environment und alle Settings, mit denen diese KonfigDBAssembly arbeitet")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public List<string> AssemblyEnvironmentList { get; set; }

        #region IServiceCallBatch Member

        /// <summary>
        /// Die Liste der ServiceCall-Namen, die als Batch-Teil ausgeführt werden sollen. Diese werden vom eigentlichen ServiceCall
        /// aufgelöst und ausgeführt.
        /// </summary>
        /// <returns>Eine noch nicht ausgefüllte Liste von IServiceCall-Instanzen zur Ausführung in diesem ServiceCall</returns>
        public List<IServiceCallBase> GetServiceCallsToExecuteAsBatch()
        {
            // Erzeuge die zu listenden ServiceCalls (die Base-ServiceCalls, um diese als Status für KonfigDB zu listen)
            List<IServiceCallBase> serviceCallsToExecute = new List<IServiceCallBase>();
            // Fresh instances are created on every call, so no output from an earlier batch run
            // carries over.
            serviceCallsToExecute.Add(new ServiceCallThreadStoragesList());
            serviceCallsToExecute.Add(new ServiceCallKdbSettings());
            serviceCallsToExecute.Add(new ServiceCallAliveList());

            // Erzeuge die Liste der Env-Informationen
            AssemblyEnvironmentList = Logging.EasyTraceMulti.GetFullEnvironmentInfoList();

            // The returned calls are still unfilled; the caller resolves and runs them after this
            // method returns. AssemblyEnvironmentList, by contrast, is filled right here.
            return serviceCallsToExecute;
        }

        #endregion
    }
}
