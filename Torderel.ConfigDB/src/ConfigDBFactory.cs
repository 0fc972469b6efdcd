using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.Intern;
using Torderel.Framework.WorkItemModel;

namespace Torderel.ConfigDB
{
    /// <summary>
    /// Entry of the configuration database: creates the access objects (public API, internal API,
    /// server private part, registry) and knows the work item through which the framework's remote
    /// services are reached.
    /// </summary>
    public static class ConfigDBFactory
    {
        private static readonly object workItemLock = new object();
        private static WorkItem theWorkItem;

        /// <summary>Opens the configuration database of this machine and user.</summary>
        public static IConfigDB CreateConfigDBInstance()
        {
            return new ConfigDBAccess();
        }

        internal static IConfigDBIntern CreateConfigDBInternInstance()
        {
            return new ConfigDBIntern();
        }

        internal static ConfigDBPrivate.ConfigDBPrivate CreateConfigDBPrivateInstance()
        {
            return new ConfigDBPrivate.ConfigDBPrivate();
        }

        internal static IRegistry CreateRegistryInstance()
        {
            return new RegistryAccess();
        }

        /// <summary>
        /// Hands the application's root work item to the configuration database, so that its
        /// remote services (ConfigDB server, data path management) are used.
        /// </summary>
        public static void SetTheWorkItem(WorkItem workItem)
        {
            lock (workItemLock)
            {
                theWorkItem = workItem;
            }
        }

        /// <summary>The work item set by the host; without one, an own work item is made once.</summary>
        internal static WorkItem GetTheWorkItem()
        {
            lock (workItemLock)
            {
                if (theWorkItem == null)
                {
                    theWorkItem = new WorkItem();
                }
                return theWorkItem;
            }
        }
    }
}
