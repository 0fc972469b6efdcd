using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Torderel.ConfigDB.DataAccess;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

namespace Torderel.ConfigDB.Transaction
{
    /// <summary>
    /// Instances of this class take care of managing a scoped transaction in a internal scope within a specific thread.
    /// The externalTransactionsScope are counted in this class, too.
    /// This class should not be used directly ! Use the automatism of the <see cref="ConfigTaScopeWrite"/> objects instead.
    /// </summary>
    internal class TransactionManagerThreadSpecific
    {
        // --- public vars --------
        #region public members
        public TransactionManagerThreadSpecific(int iManagedThreadId2CreateManagerFor, int iPhysicalThreadId4Info)
        {
            AbortListenerRegistrationIfWriteTransactionActiveEnabled = true;
            ThreadIdManaged = iManagedThreadId2CreateManagerFor;
            ThreadIdPhysical = iPhysicalThreadId4Info;
            // A value of -1 marks the timeout as not configured; both properties are read by the
            // storage layer when beginning or committing.
            CommitTimeOut = -1;
            BeginTimeOut = -1;
            // Unknown means no commit or abort has happened since the outermost internal scope was
            // entered.
            ThreadTransactionOverallState = ThreadOverallTransactionState.Unknown;
            m_AbortListeners = new HashSet<IConfigCacheControl>();
        }

        public int ThreadIdPhysical { get; private set; }

        public int ThreadIdManaged { get; private set; }

        public override string ToString()
        {
            // Reads both stacks directly, so this also serves the state report built by the
            // overall manager.
            return string.Format(CultureInfo.InvariantCulture, "Manages Transactions for Thread {0} ({1}). External Scopes: {2}; Internal Scopes: {3}; ThreadTaState: {4}",
                ThreadIdManaged, ThreadIdPhysical, m_ExternalTransactionScopeStack.Count, m_TaScopeWriteScopeStack.Count, ThreadTransactionOverallState);
        }

        //-------------------

        public enum ThreadOverallTransactionState
        {
            CommittedOnceNoAborted,
            AbortedAtLeastOne,
            Unknown,
        }

        //--------------------

        public TransactionManagerOverall TheOverallTransactionManager => TransactionManagerOverall.TheOverallTransactionManager;

        //--------------------

        public int TaScopeTransactionDepth => m_TaScopeWriteScopeStack.Count;

        public int ExternalTransactionDepth => m_ExternalTransactionScopeStack.Count;

        public ThreadOverallTransactionState ThreadTransactionOverallState { get; private set; }

        /// <summary>
        /// Will be used in SqlTransaction.Commit() method
        /// </summary>
        public int CommitTimeOut { get; set; }

        /// <summary>
        /// Will be used in SqlConnection.BeginTransaction(isolation, timeout) method
        /// </summary>
        public int BeginTimeOut { get; set; }

        /// <summary>
        /// True while either an external context or at least one internal scope is open; abort
        /// listeners are only registered in that case.
        /// </summary>
        public bool WriteTransactionActive
        {
            get
            {
                bool externalTransactionActive = ExternalWriteTransactionActive;
                if (externalTransactionActive) return true;
                return InternalTlsTransactionActive;
            }
        }

        public bool InternalTlsTransactionActive
        {
            get
            {
                return TaScopeTransactionDepth > 0;

            }
        }
        public bool ExternalWriteTransactionActive => m_ExternalTransactionScopeStack.Count > 0;


        /// <summary>
        ///     Dies ist ein flaches Debug-Member, um bei invarianten Ausfällen die
        ///     zugehörige InternalScope zu finden .
        /// </summary>
        public ConfigTaScopeWrite DbgTaScopeWriteThatCommittedLast { get; private set; }

        /// <summary>
        ///     Dies ist ein flaches Debug-Member, um bei invarianten Ausfällen die
        ///     zugehörige InternalScope zu finden .
        /// </summary>
        public ConfigTaScopeWrite DbgTaScopeWriteThatAbortedLast { get; private set; }

        //--------------------

        #endregion public members
        #region to be used in the configtascope's constructors
        /// <summary>
        /// Pushes the scope onto the internal scope stack and registers the optional abort listener
        /// if a write transaction is active.
        /// </summary>
        /// <param name="scopeThatEnters"></param>
        /// <param name="optionalAbortListener"></param>
        public void TaScopeEnter(ConfigTaScopeWrite scopeThatEnters, IConfigCacheControl optionalAbortListener)
        {

            // Every entry point checks the calling thread, because the stacks are not synchronized
            // and belong to one managed thread.
            ValidateThreadIdAndThrow("TaScopeEnter", scopeThatEnters);
            // Entering the outermost internal scope starts a fresh state, so a commit or abort
            // from an earlier transaction does not leak into this one.
            if (TaScopeTransactionDepth == 0)
            {
                ThreadTransactionOverallState = ThreadOverallTransactionState.Unknown;
            }

            m_TaScopeWriteScopeStack.Push(scopeThatEnters);

            // Registration happens after the push, so the new scope already counts as an active
            // write transaction.
            RegisterAbortListenerIfWriteTransactionActive(optionalAbortListener);
        }

        public TransactionContext ExternalTransactionBegin()
        {
            ValidateThreadIdAndThrow("ExternalTransactionBegin", null);
            // Only one external transaction may be open per thread; a second begin throws and
            // reports the context already on the stack.
            if (ExternalTransactionDepth > 0)
            {
                string strTaCtx = m_ExternalTransactionScopeStack.Peek().ToString();
                CdbErrorTAActive hb = new CdbErrorTAActive(this, strTaCtx);
                throw new ConfigException(hb);
            }

            TransactionContext taCtx = TransactionContext.CreateTransactionContext(this);
            m_ExternalTransactionScopeStack.Push(taCtx);

            //Das ist der Einstiegspunkt in eine ausserhalb von CDB angestossene Write-TA. Normalerweise ist hier m_WriteStoragesOfCurrentThread leer, weil
            //ganz CDB-intern alle Writestorages bereits vorher released werden. ABER bei Skripten mit Kommandozeilenaufruf von Controller und auch nach dem Handling von Remoting Calls 
            //kommen wir hier rein, ohne dass alle Storages releast wurden. Das kann bei der Wiederverwendung von ADO_H-Verbindungen zusammen mit neuen TAs weitere Probleme verursachen.
            //Hier kann man jetzt einmalige aggressiv alle WriteStorage-Objekte der aktuellen Verarbeitungs-Thread abschiessen und dabei "verdächtige" TAs rollbacken lassen. 
            DaStorageFactoryUniversal.TheOneAndOnlyDaStorageFactoryUniversal.ResetWriteStoragesOfCurrentThread();


            return taCtx;
        }


        private void ValidateThreadIdAndThrow(string action2CheckFor, TransactionDebugInformationHolder taBaseObject)
        {
            if (ThreadIdManaged != Thread.CurrentThread.ManagedThreadId)
            {
                string dbgString = "<null>";
                if (taBaseObject != null)
                {
                    dbgString = taBaseObject.ToString();
                }
                CdbErrorTransactionScopeThreadMismatch e2 =
                    new CdbErrorTransactionScopeThreadMismatch(
                        this,
                        action2CheckFor,
                        ThreadIdManaged.ToStringInvariant(),
                        Thread.CurrentThread.ManagedThreadId.ToStringInvariant(), dbgString);
                ConfigException ce = new ConfigException(e2);
                throw ce;
            }
        }


        public void ExternalTransactionOnContextCommit(TransactionContext ContextThatCommits)
        {
            ValidateThreadIdAndThrow("ExternalTransactionOnContextCommit", ContextThatCommits);

            // Peek throws on an empty stack, so a commit without a preceding external begin fails
            // there.
            TransactionContext topMostCtx = m_ExternalTransactionScopeStack.Peek();
            if (ReferenceEquals(topMostCtx, ContextThatCommits) == false)
            {
                var e2 = new CdbErrorGeneralError(this, "Die externe Scope-Hierarchie ist nicht korrekt!");
                throw new ConfigException(e2);
            }

            // The final commit runs only if an internal scope has committed and none aborted, and
            // only for the outermost external context.
            if (ThreadTransactionOverallState == ThreadOverallTransactionState.CommittedOnceNoAborted)
            {
                if (m_ExternalTransactionScopeStack.Count == 1)
                {
                    DoTheFinalCommitStuff();
                }
            }
        }

        public void ExternalTransactionAbort(TransactionContext ContextThatAborts, bool ignoreErrors)
        {
            // With ignoreErrors the thread check is skipped, but the stack-order check below still
            // throws on a mismatch.
            if (!ignoreErrors)
                ValidateThreadIdAndThrow("ExternalTransactionOnContextAbort", ContextThatAborts);


            TransactionContext topMostCtx = m_ExternalTransactionScopeStack.Peek();
            if (ReferenceEquals(topMostCtx, ContextThatAborts) == false)
            {
                var e2 = new CdbErrorGeneralError(this, "Die externe Scope-Hierarchie ist nicht korrekt!");
                throw new ConfigException(e2);
            }
            // The state is set before the storage abort so that later commits in this transaction
            // are refused even if the abort throws.
            ThreadTransactionOverallState = ThreadOverallTransactionState.AbortedAtLeastOne;
            DoTheAbortStuff();
            m_AbortListeners.Clear();
        }

        /// <summary>
        /// Derelict version. This one SHOULD be used by a TransactionContext-dtor.
        /// For some reasons peeping into the stack may not be helpful because the order doesn't seem to be kept correctly.
        /// The last, dereferenced scope will be returned in our situation.
        /// 
        /// BUT - this valid check is very important. There is some kind of inconsistency to be fixed in my oppinion. 
        /// Further intensive tests are recommended to fix the problem correctly and not this workaround.
        /// 
        /// To fix this bad situation we just pop the last element out of the queue and go on - this is the valid
        /// last element by definition.
        /// </summary>
        /// <param name="ContextThatLeaves"></param>
        public void ExternalTransactionScopeLeaveWithoutValidCheck(TransactionContext ContextThatLeaves)
        {
            // The explicit empty check gives a readable error instead of the stack's own
            // exception.
            if (m_ExternalTransactionScopeStack.Count == 0)
            {
                var e2 = new CdbErrorGeneralError(this, "Der ExternalScopeStack ist leer. Der ScopeLeaveContext war: " + ContextThatLeaves);
                throw new ConfigException(e2);
            }
            TransactionContext topMostCtx = m_ExternalTransactionScopeStack.Peek();

            if (ReferenceEquals(topMostCtx, ContextThatLeaves) == false)
            {
                var e2 = new CdbErrorGeneralError(this, "Die externe Scope-Hierarchie ist nicht korrekt!");
                throw new ConfigException(e2);
            }
            // Popping does not commit or abort; that must already have happened through the commit
            // or abort methods.
            m_ExternalTransactionScopeStack.Pop();
        }

        public void TaScopeLeave(ConfigTaScopeWrite scopeThatLeaves)
        {
            ValidateThreadIdAndThrow("TaScopeLeave", scopeThatLeaves);

            // The scope is popped before the order check, so on a mismatch the wrong scope has
            // already been removed from the stack.
            ConfigTaScopeWrite topMostScope = m_TaScopeWriteScopeStack.Pop();

            if (ReferenceEquals(topMostScope, scopeThatLeaves) == false)
            {
                var e2 = new CdbErrorGeneralError(this, "Die interne Scope-Hierarchie ist nicht korrekt!");
                throw new ConfigException(e2);
            }

            // Leaving the last internal scope with no external transaction ends the transaction:
            // the state resets and listeners are dropped.
            if (TaScopeTransactionDepth == 0 && !ExternalWriteTransactionActive)
            {
                ThreadTransactionOverallState = ThreadOverallTransactionState.Unknown;
                m_AbortListeners.Clear();
            }

            // A Stack count cannot go below zero, so this branch is never reached.
            if (TaScopeTransactionDepth < 0)
            {
                var e2 = new CdbErrorGeneralError(this, "Der Transaktionscounter ist kleiner NULL!!");
                throw new ConfigException(e2);
            }

        }

        public DateTime LastAbortCallTime { get; private set; }
        public DateTime LastCommitCallTime { get; private set; }

        /// <summary>
        /// commits only the last scope in the internal current scope stack.
        /// request from and for the active scope only.
        /// only the last active scope can be committed.
        /// </summary>
        public void TaScopeCommitCurrent(ConfigTaScopeWrite scopeThatCommits)
        {
            ValidateThreadIdAndThrow("TaScopeCommitCurrent", scopeThatCommits);

            LastCommitCallTime = DateTime.Now;

            ConfigTaScopeWrite topMostScope = m_TaScopeWriteScopeStack.Peek();
            if (ReferenceEquals(topMostScope, scopeThatCommits) == false)
            {
                var e2 = new CdbErrorGeneralError(this, "Die interne Scope-Hierarchie ist nicht korrekt!");
                throw new ConfigException(e2);
            }
            // Once any scope aborted, every later commit in the same transaction throws until the
            // outermost scope is left.
            if (ThreadTransactionOverallState == ThreadOverallTransactionState.AbortedAtLeastOne)
            {
                CdbErrorTAAborted ce = new CdbErrorTAAborted(this, "<not set>");
                ce.AddAdditionalInfo("RealReason", "Ein Commit, wenn die TA bereits aborted ist, unterstützen wir nicht.");
                throw new ConfigException(ce);
            }
            try
            {

                //Always set this - even if we did not commit. It's ok.
                ThreadTransactionOverallState = ThreadOverallTransactionState.CommittedOnceNoAborted;
                // Inner scopes only record the commit; the storage commit happens at depth 1, and
                // only when no external transaction will commit later.
                if (TaScopeTransactionDepth == 1)
                {
                    if (!ExternalWriteTransactionActive)
                    {
                        DoTheFinalCommitStuff();
                    }
                    DbgTaScopeWriteThatCommittedLast = scopeThatCommits;

                }
            }
            catch (Exception)
            {
                // A failed final commit marks the transaction aborted before rethrowing, so outer
                // scopes cannot commit it.
                ThreadTransactionOverallState = ThreadOverallTransactionState.AbortedAtLeastOne;
                throw;
            }
        }


        private void DoTheFinalCommitStuff()
        {
            try
            {
                // The state is pessimistically aborted while committing; only a completed storage
                // commit sets it back to committed.
                ThreadTransactionOverallState = ThreadOverallTransactionState.AbortedAtLeastOne;
                DaStorageFactoryUniversal.TheOneAndOnlyDaStorageFactoryUniversal.SmartTransactionFinalWriteCommit(ExternalWriteTransactionActive);
                // After a successful commit this releases the storage and clears the caches that
                // registered during the transaction.
                DoTheAbortStuff();
                m_AbortListeners.Clear();
                ThreadTransactionOverallState = ThreadOverallTransactionState.CommittedOnceNoAborted;
            }
            catch
            {
                ThreadTransactionOverallState = ThreadOverallTransactionState.AbortedAtLeastOne;
                // On failure the storage is aborted and caches are cleared before the original
                // exception is rethrown.
                DoTheAbortStuff();
                throw;
            }
        }

        private void DoTheAbortStuff()
        {
            DaStorageFactoryUniversal.TheOneAndOnlyDaStorageFactoryUniversal.SmartTransactionFinalWriteAbort(ThreadIdManaged);

            List<IConfigCacheControl> caches2Clear = new List<IConfigCacheControl>();
            // Iterates over a copy, so a ClearCache call that registers or removes listeners does
            // not break enumeration.
            caches2Clear.AddRange(m_AbortListeners);
            foreach (IConfigCacheControl cache in caches2Clear)
            {
                cache.ClearCache();
            }
            m_AbortListeners.Clear();
        }

        /// <summary>
        /// for the active scope only.
        /// only the last active scope can be committed.<br/>
        /// Derelinked during non-exception method in catch-block situations.
        /// Don't "assert" there is no scope active any more, skip all checks and perform abort activities always and unconditionally.
        /// Exceptions raised while aborting are swallowed.
        /// </summary>
        public void TaScopeAbortCurrent(ConfigTaScopeWrite scopeThatAborts)
        {
            try
            {
                // Peek throws on an empty stack, and that exception is swallowed below, so with no
                // open scope nothing is aborted.
                ConfigTaScopeWrite topMostScope = m_TaScopeWriteScopeStack.Peek();
                LastAbortCallTime = DateTime.Now;
                ThreadTransactionOverallState = ThreadOverallTransactionState.AbortedAtLeastOne;
                DoTheAbortStuff();
                DbgTaScopeWriteThatAbortedLast = scopeThatAborts;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A set, so one cache registered from several scopes is cleared only once.
        /// </summary>
        private readonly HashSet<IConfigCacheControl> m_AbortListeners;
        public bool AbortListenerRegistrationIfWriteTransactionActiveEnabled { get; set; }
        public bool RegisterAbortListenerIfWriteTransactionActive(IConfigCacheControl host2BeInformed)
        {

            // When registration is disabled, caches are not cleared on abort and the caller is
            // told so by the false result.
            if (!AbortListenerRegistrationIfWriteTransactionActiveEnabled)
                return false;

            bool cacheSettingsInTransaction = false;
            // Null listeners and calls outside a write transaction are ignored and return false.
            if (WriteTransactionActive && host2BeInformed != null)
            {

                if (!m_AbortListeners.Contains(host2BeInformed))
                {
                    m_AbortListeners.Add(host2BeInformed);
                }

                cacheSettingsInTransaction = true;
            }
            return cacheSettingsInTransaction;
        }

        #endregion to be used in the configtascope's constructors
        // --- private vars, methods ------------------

        #region private methods and vars

        internal Stack<ConfigTaScopeWrite> m_TaScopeWriteScopeStack = new Stack<ConfigTaScopeWrite>();
        /// <summary>
        /// Internal rather than private so the overall manager can list the open scopes in its
        /// state report.
        /// </summary>
        internal Stack<TransactionContext> m_ExternalTransactionScopeStack = new Stack<TransactionContext>();
        #endregion private methods and vars
    }
}
