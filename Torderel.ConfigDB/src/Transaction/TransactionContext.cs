using System;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Transaction
{
    /// <summary>
    /// Saves information about one transaction.
    /// </summary>
    internal sealed class TransactionContext : TransactionDebugInformationHolder, IConfigTransaction
    {
        #region EnumTransactionState

        /// <summary>
        /// Defines states for a transaction.
        /// </summary>
        public enum TransactionState
        {
            /// <summary>
            /// Transaction is open.
            /// </summary>
            Open,

            /// <summary>
            /// Transaction is commited.
            /// </summary>
            Commited,

            /// <summary>
            /// Transaction is aborted.
            /// </summary>
            Aborted
        }
        #endregion
        #region InstanceMgmt
        /// <summary>
        /// Create a new transaction context.
        /// </summary>
        public static TransactionContext CreateTransactionContext(TransactionManagerThreadSpecific theManager)
        {
            return new TransactionContext(theManager);
        }

        /// <summary>
        /// Private constructor to be called from factory method.
        /// </summary>
        private TransactionContext(TransactionManagerThreadSpecific theManager) : base(theManager)
        {
            // Every new context starts Open and can leave that state only once, through Commit,
            // Abort or Dispose.
            this.transactionState = TransactionState.Open;
        }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// If Commit or Abort is not explizitly called we abort here!
        /// </summary>
        ~TransactionContext()
        {
            Dispose(false);
        }
        #endregion
        #region Properties

        /// <summary>
        /// Get the current transaction state.
        /// </summary>
        public TransactionState State
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
                return this.transactionState;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
                this.transactionState = value;
            }
        }

        public override string ToString()
        {
            return "TransactionContext.State: {0}\n\r".FormatInvariant(this.transactionState) +
                "Details: {0}".FormatInvariant(base.ToString());
        }

        /// <summary>
        /// Check if transaction is closed.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                return (this.transactionState == TransactionState.Commited || this.transactionState == TransactionState.Aborted);
            }
        }

        #endregion
        #region IConfigTransaction Members

        /// <summary>
        /// Commit transaction data
        /// </summary>
        public void Commit()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            using (ConfigLog.StartMethodTracing(this))
            {
                // Commit and Abort are only allowed from Open, so a second Commit or Abort throws
                // ConfigException.
                if (this.State != TransactionState.Open)
                {
                    var e = new CdbErrorNoTransaction(this, "<global transaction context>");

                    throw new ConfigException(e);
                }
                try
                {
                    this.TransactionManagerThreadSpecific.ExternalTransactionOnContextCommit(this);
                    this.SetDbgCommitTime();
                    // The state becomes Commited only after the external commit returned without
                    // throwing.
                    this.transactionState = TransactionState.Commited;
                }
                catch (Exception ex)
                {
                    // A failed commit aborts with the flag set to true, marks the context Aborted,
                    // logs the error and rethrows the original exception. The caller never sees
                    // the context still Open.
                    this.TransactionManagerThreadSpecific.ExternalTransactionAbort(this, true);
                    this.transactionState = TransactionState.Aborted;
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, ex);
                    throw;
                }
                finally
                {
                    // The scope is left on success and on failure alike.
                    this.TransactionManagerThreadSpecific.ExternalTransactionScopeLeaveWithoutValidCheck(this);
                }
            }
        }

        /// <summary>
        /// Abort transaction data
        /// </summary>
        public void Abort()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }

            using (ConfigLog.StartMethodTracing(this))
            {
                if (this.State != TransactionState.Open)
                {
                    var e = new CdbErrorNoTransaction(this, "<global transaction>");

                    throw new ConfigException(e);
                }
                try
                {
                    this.SetDbgAbortTime();
                    this.TransactionManagerThreadSpecific.ExternalTransactionAbort(this, false);
                }
                catch (ConfigException ex)
                {
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory,
                        "Unexpected abort error: {0}", ex.Message);
                }
                finally
                {
                    // The state becomes Aborted even if the external abort failed. Only
                    // ConfigException is swallowed; any other exception still propagates after
                    // this block.
                    this.transactionState = TransactionState.Aborted;
                    this.TransactionManagerThreadSpecific.ExternalTransactionScopeLeaveWithoutValidCheck(this);
                }
            }
        }

        /// <summary>
        /// Time out for transaction begin.
        /// </summary>
        public int BeginTimeOut
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                // The timeouts are stored on the thread-specific manager, not on this context, so
                // setting one changes the value that manager holds.
                return this.TransactionManagerThreadSpecific.BeginTimeOut;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                using (var trc = ConfigLog.StartMethodTracing(this, value))
                {
                    this.TransactionManagerThreadSpecific.BeginTimeOut = value;
                    ConfigLog.SetMethodReturnValue(trc, value);
                }
            }
        }

        /// <summary>
        /// Time out for commit execution.
        /// </summary>
        public int CommitTimeOut
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
                return this.TransactionManagerThreadSpecific.CommitTimeOut;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
                using (var trc = ConfigLog.StartMethodTracing(this, value))
                {
                    this.TransactionManagerThreadSpecific.CommitTimeOut = value;
                    ConfigLog.SetMethodReturnValue(trc, value);
                }
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            // Stops the finalizer from running Dispose again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose open transactions.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                lock (this)
                {
                    // Checked again under the lock so that two concurrent Dispose calls abort the
                    // transaction only once. The first check skips the lock once disposal has
                    // finished, and isDisposed is volatile so that check sees the latest write.
                    if (!this.isDisposed)
                    {
                        // IsClosed reads the field directly rather than State. A committed or
                        // aborted transaction is just marked disposed, without a second Abort.
                        if (!this.IsClosed)
                        {
                            this.SetDbgDisposedTime();
                            // Abort must run before isDisposed is set, because Abort throws
                            // ObjectDisposedException once the context counts as disposed.
                            this.Abort();
                        }
                        this.isDisposed = true;
                    }
                }
            }
        }

        #endregion

        private TransactionState transactionState;
        private volatile bool isDisposed;

    }
}
