using System;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

namespace Torderel.ConfigDB.Transaction
{
    internal class ConfigTaScopeWrite : TransactionDebugInformationHolder, IDisposable
    {
        private bool m_isDisposed;

        public ConfigTaScopeWrite(IConfigCacheControl caller)
        {
            ScopeCompleted = false;
            TransactionManagerThreadSpecific.TaScopeEnter(this, caller);
            TransactionOverallAbortedOnCtor = TransactionManagerThreadSpecific.ThreadTransactionOverallState;
        }

        public TransactionManagerThreadSpecific.ThreadOverallTransactionState TransactionOverallAbortedOnCtor { get; private set; }

        public ConfigTaScopeWrite()
        {
            ScopeCompleted = false;
            // This constructor leaves TransactionOverallAbortedOnCtor at its default value.
            TransactionManagerThreadSpecific.TaScopeEnter(this, null);
        }

        ~ConfigTaScopeWrite()
        {
            // With false, the finalizer only marks the object disposed; it never aborts or leaves
            // the scope.
            Dispose(false);
        }

        /// <summary>
        /// Wird true gesetzt, wenn Complete() aufgerufen wurde.
        /// </summary>
        public bool ScopeCompleted { get; private set; }

        /// <summary>
        /// Wird true gesetzt, wenn Abort() aufgerufen wurde.
        /// </summary>
        public bool ScopeAborted { get; private set; }

        /// <summary>
        // Scope abschließen:
        //  Alle Änderungen, die in diesem Scope innerhalb dieses Threads vorgenommen wurden übernehmen.
        /// </summary>
        public void Complete()
        {
            // The flag is set only after the commit returns; if the commit throws, Dispose still
            // aborts the scope.
            TransactionManagerThreadSpecific.TaScopeCommitCurrent(this);
            ScopeCompleted = true;
        }

        /// <summary>
        /// Schließt den aktuellen Scope ab.
        /// </summary>
        public void Commit()
        {
            Complete();
        }

        /// <summary>
        // Scope verwerfen:
        // - die aktuelle Transaktion wird abgebrochen.
        /// </summary>
        public void Abort()
        {
            if (ScopeCompleted)
            {
                var error = new CdbErrorGeneralError(null, "Scope wurde bereits committed!");
                throw new ConfigException(error);
            }
            // Set before aborting, so if the abort throws, Dispose does not abort a second time
            // but still leaves the scope.
            ScopeAborted = true;
            TransactionManagerThreadSpecific.TaScopeAbortCurrent(this);
        }

        #region IDisposable Members

        /// <summary>
        /// Beendet den aktuellen Scope. Wurde er weder abgeschlossen noch verworfen, wird er verworfen.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Scope cleanup is already done, so the finalizer need not run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Interne Disposemethode, wird von Dispose(), sowie dem Destructor aufgerufen.
        /// </summary>
        /// <param name="disposing">True, wenn die Ausührung aus Dispose heraus erfolgt, False, wenn die Ausführung
        /// aus dem Destructor heraus erfolgt.</param>
        private void Dispose(bool disposing)
        {
            // The flag is set first, so a repeated Dispose call does nothing.
            if (m_isDisposed) return;
            m_isDisposed = true;
            
            if (disposing)
            {
                // Lock this
                lock (this)
                {
                    // Scope wurde weder verworfen noch commited - jetzt schon -> verworfen!
                    if (!ScopeCompleted && !ScopeAborted)
                    {
                        // Scope verwerfen
                        TransactionManagerThreadSpecific.TaScopeAbortCurrent(this);
                    }
                    
                    // Leaving always comes after any implicit abort, and also runs after Complete
                    // or Abort.
                    TransactionManagerThreadSpecific.TaScopeLeave(this);
                }
            }
        }
        #endregion
    }
}
