using System;

namespace Torderel.ConfigDB.Transaction
{
    /// <summary>
    /// This class helps using the transaction synchronization for paired BeginTransaction() EndTransaction() calls.
    /// Just instantiate with using:
    /// using (ConfigTaScopeRead readScope = new ConfigTaScopeRead(this))
    /// {
    ///     IConfigComponent contextComponent = DataCategoryContext.Context;
    ///     IConfigSelectedDirectory selDir = contextComponent.GetDefaultSelectedDirectory(DataCategory);
    ///     readScope.Complete();
    /// }
    /// </summary>
    internal class ConfigTaScopeRead : IDisposable
    {
        /// <summary>
        /// Constructor for ConfigTaScopeRead. The Constructor supplies all needed information.
        /// Use the Complete() method to set the transaction complete.
        /// There is no error handling.
        /// Errors are thrown exceptions.
        /// </summary>
        /// <param name="theReader">the class that provides the object (usually "this" in the Reader)
        /// to remove the cache on error</param>
        public ConfigTaScopeRead(IConfigCacheControl theReader)
        {
            // Registers the reader so that its cache can be cleared if a write transaction on this
            // thread is aborted; nothing is done when no write transaction is active.
            TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(theReader);
        }

        /// <summary>
        /// Call this when all is okay.
        /// </summary>
        public void Complete()
        {
        }

        /// <summary>
        /// Benutzen Sie dies in Operationen mit using - Bereich.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
