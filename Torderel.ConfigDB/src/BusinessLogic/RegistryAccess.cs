using Torderel.ConfigDB.Registry;
using Torderel.ConfigDB.Transaction;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc4;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Provide access via Wrapper Handle to Registry value of MicroKernel
    /// </summary>
    internal sealed class RegistryAccess : IRegistry
    {
        /// <summary>
        /// Holds the context of the last BeginTransaction call and stays null until the first one.
        /// </summary>
        public TransactionContext TransactionContext { get; private set; }

        public IConfigKey GetKey(RegistrySection regSection)
        {
            using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this, regSection))
            {
                // NONE is not a real section, so it is rejected before a key is built for it.
                if (regSection == RegistrySection.NONE)
                {
                    CdbErrorWrongEnumRegistrySection err
                        = new CdbErrorWrongEnumRegistrySection(this, regSection.ToString());
                    ConfigException configException = new ConfigException(err);
                    throw configException;
                }

                IConfigKey ret = new ConfigKey(this, regSection);
                ConfigLog.SetMethodReturnValue(handle, ret);
                return ret;
            }          
        }

        public IConfigTransaction BeginTransaction()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                // Each call replaces the stored context with a new external transaction on the
                // current thread's manager.
                TransactionContext = TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().ExternalTransactionBegin();
                return TransactionContext;
            }
        }
    }
}
