using System.Collections.Generic;
using System.Threading;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.ServiceCalls;

namespace Torderel.ConfigDB.Transaction
{
    /// <summary>
    /// DO NOT USE. Automatically used by the ConfigTaScopeWrite scope-objects.
    /// </summary>
    internal class TransactionManagerOverall : IServiceCallTarget
    {
        public static TransactionManagerOverall TheOverallTransactionManager
        {
            // Lazy creation without a lock; two threads arriving first at once can each create and
            // subscribe an instance.
            get { return m_InternalOverallTransactionManager ?? (m_InternalOverallTransactionManager = new TransactionManagerOverall()); }
        }

        private static TransactionManagerOverall m_InternalOverallTransactionManager;

        //--------------------

        /// <summary>
        /// Dictionary of managers per thread
        /// </summary>
        private readonly Dictionary<int, TransactionManagerThreadSpecific> m_TransactionManagerPerThread =
            new Dictionary<int, TransactionManagerThreadSpecific>();


        public TransactionManagerOverall()
        {
            // Subscribing in the constructor is what lets state-report service calls reach this
            // manager.
            ServiceCallSubscriberList.GetOneAndOnlySubscriberList().AddServiceCallSubscriber(this);
        }

        public TransactionManagerThreadSpecific GetManagerForCurrentThread()
        {
            int managedThreadId = Thread.CurrentThread.ManagedThreadId;
            TransactionManagerThreadSpecific manager;
            // The first lookup also takes the lock, as the dictionary cannot be read during a write;
            // the lookup inside the lock below makes sure only one manager is created per thread id.
            lock (this)
            {
                m_TransactionManagerPerThread.TryGetValue(managedThreadId, out manager);
            }
            if (manager == null)
            {
                lock (this)
                {
                    m_TransactionManagerPerThread.TryGetValue(managedThreadId, out manager);
                    if (manager == null)
                    {
                        // The physical thread id is stored for display only; lookups are keyed by
                        // the managed id.
                        manager = new TransactionManagerThreadSpecific(managedThreadId, System.AppDomain.GetCurrentThreadId());
                        m_TransactionManagerPerThread.Add(managedThreadId, manager);
                    }
                }
            }
            return manager;
        }

        public void OnServiceCall(IServiceCallBase serviceCall)
        {
            if (serviceCall is ScGetTransactionManagerState)
            {
                // The counter is incremented once on serviceCall and once again on the same object
                // through sc, so this handler adds 2.
                serviceCall.HandlerRespondedCounter++;
                ScGetTransactionManagerState sc = (ScGetTransactionManagerState)serviceCall;

                sc.HandlerRespondedCounter++;
                // Enumerates a copy taken under the lock, so a manager being created on another
                // thread at the same time cannot make the enumeration throw.
                List<KeyValuePair<int, TransactionManagerThreadSpecific>> managers;
                lock (this)
                {
                    managers = new List<KeyValuePair<int, TransactionManagerThreadSpecific>>(m_TransactionManagerPerThread);
                }
                foreach (var pair in managers)
                {
                    TransactionManagerThreadSpecific transactionManagerThreadSpecific = pair.Value;
                    string text = transactionManagerThreadSpecific.ToString();
                    List<string> messages = new List<string>();
                    messages.Add("External Transactions:");
                    foreach (TransactionContext msg in transactionManagerThreadSpecific.m_ExternalTransactionScopeStack)
                    {
                        messages.Add(msg.ToString());
                    }
                    messages.Add("Internal Transactions:");
                    foreach (ConfigTaScopeWrite msg in transactionManagerThreadSpecific.m_TaScopeWriteScopeStack)
                    {
                        messages.Add(msg.ToString());
                    }
                    // Keyed by the manager's text, so two managers producing identical text would
                    // throw on Add.
                    sc.ListOfCurrentTransactionScops.Add(text, messages);
                }
            }
        }
    }
}
