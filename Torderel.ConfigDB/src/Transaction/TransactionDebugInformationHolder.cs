using System;
using System.Text;

using System.Threading;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.Transaction
{
    internal class TransactionDebugInformationHolder
    {
        /// <summary>
        /// Does nothing when caller tracking is off, because then no debug data object exists.
        /// </summary>
        protected void SetDbgAbortTime()
        {
            if (CallerDebugInformation != null)
            {
                CallerDebugInformation.DbgAbortTime = DateTime.Now;
                CallerDebugInformation.DbgAbortCallStack = Environment.StackTrace;
            }
        }

        protected void SetDbgCommitTime()
        {
            if (CallerDebugInformation != null)
            {
                CallerDebugInformation.DbgCommitTime = DateTime.Now;
                CallerDebugInformation.DbgCommitCallStack = Environment.StackTrace;
            }
        }

        /// <summary>
        /// Only the time is recorded here; no call stack is captured on dispose.
        /// </summary>
        protected void SetDbgDisposedTime()
        {
            if (CallerDebugInformation != null)
            {
                CallerDebugInformation.DbgDisposeTime = DateTime.Now;
            }
        }

        //-----------------

        public TransactionManagerThreadSpecific TransactionManagerThreadSpecific { get; private set; }

        /// <summary>
        /// Null unless the TaTrackTransactionCallerInformation setting is on, so every use must
        /// check for null.
        /// </summary>
        public TransactionDebugInformationHolderData CallerDebugInformation { get; private set; }

        //-----------------
        public class TransactionDebugInformationHolderData
        {
            public string DbgValuesOnCtor { get; private set; }
            public DateTime DbgCreationTime { get; private set; }
            public DateTime DbgAbortTime { get; set; }
            public string DbgAbortCallStack { get; set; }
            public DateTime DbgCommitTime { get; set; }
            public string DbgCommitCallStack { get; set; }
            public DateTime DbgDisposeTime { get; set; }




            public int DbgUniqueScopeId { get; private set; }
            /// <summary>
            /// Shared by all instances so each gets a distinct id starting at 1.
            /// </summary>
            static private int m_staticObjectId;

            //--------------------

            public TransactionDebugInformationHolderData(TransactionManagerThreadSpecific ManagerThatManagesThisScopeObject)
            {
                TransactionManagerThreadSpecific = ManagerThatManagesThisScopeObject;
                DbgCreationTime = DateTime.Now;

                //interlocked is necessary since SA-Serializer may run in parallel and configcaches must get current/unique ids
                int curid = Interlocked.Increment(ref m_staticObjectId);
                DbgUniqueScopeId = curid;
                // Called last, because it reads the creation time and id set just above.
                GenerateCallerInfoDbgStrings();
            }

            private static string FormatTime(DateTime dt)
            {
                // A default DateTime means the event never happened, for example a scope that was
                // never aborted.
                if (default(DateTime).Equals(dt))
                {
                    return "--- (not set)";
                }
                // The hh format is a 12-hour clock without AM/PM, so the appended ticks are what
                // tell morning and afternoon apart.
                return dt.ToString("dd.MM.yyyy hh:mm:ss.fff - Tick: ") + dt.Ticks;
            }

            /// <summary>
            /// returns complete DbgValues-content of instance
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                var sb = new StringBuilder();

                sb.AppendLine("----- TaDebugInformationHolder Overview ------");
                sb.AppendLine("DbgCreationTime: " + FormatTime(DbgCreationTime));
                sb.AppendLine("DbgCommitTime  : " + FormatTime(DbgCommitTime));
                sb.AppendLine("DbgAbortTime   : " + FormatTime(DbgAbortTime));
                sb.AppendLine("DbgDisposeTime: " + FormatTime(DbgDisposeTime));

                sb.AppendLine("----- Stacktrace on Commit ------");
                sb.AppendLine(DbgCommitCallStack);

                sb.AppendLine("----- Stacktrace on Abort ------");
                sb.AppendLine(DbgAbortCallStack);

                sb.AppendLine("----- DbgValues on Ctor ------");
                sb.AppendLine(DbgValuesOnCtor);

                return sb.ToString();
            }
            //--------------------
            public TransactionDebugInformationHolderData()
            {
                // This constructor attaches the data to the calling thread's manager, creating
                // that manager if it does not exist yet.
                TransactionManagerThreadSpecific = TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread();
                DbgCreationTime = DateTime.Now;


                int curid = Interlocked.Increment(ref m_staticObjectId);
                DbgUniqueScopeId = curid;
                GenerateCallerInfoDbgStrings();
            }
            //--------------------

            public string DbgStackOnCtor { get; private set; }

            public TransactionManagerThreadSpecific TransactionManagerThreadSpecific { get; private set; }

            //--------------------
            /// <summary>
            /// Builds a string containing information about the current manager and stores it in DbgValuesOnCtor.
            /// The current stack trace is also contained in the string.
            /// </summary>
            private void GenerateCallerInfoDbgStrings()
            {
                DbgStackOnCtor = Environment.StackTrace;
                var sb = new StringBuilder();
                // The depths are taken at construction time, before the scope itself is pushed
                // onto a stack.
                sb.AppendLine("ScopeLevelExtern: " + TransactionManagerThreadSpecific.ExternalTransactionDepth);
                sb.AppendLine("ScopeLevelIntern: " + TransactionManagerThreadSpecific.TaScopeTransactionDepth);
                sb.AppendLine("CreatedTime: " + FormatTime(DbgCreationTime));
                sb.AppendLine("RSN (1based): " + DbgUniqueScopeId);
                sb.AppendLine("Creation CallStack: " + DbgStackOnCtor);
                DbgValuesOnCtor = sb.ToString();
            }
        }
        public TransactionDebugInformationHolder(TransactionManagerThreadSpecific managerThatManagesThisScopeObject)
        {
            TransactionManagerThreadSpecific = managerThatManagesThisScopeObject;
            // Debug data, including a stack trace on construction, is only collected when the
            // setting is enabled, since capturing stacks is costly.
            if (InternalSettingsTyped.GetTypedInternalSettings().TaTrackTransactionCallerInformation == true)
            {
                CallerDebugInformation = new TransactionDebugInformationHolderData(managerThatManagesThisScopeObject);
            }
        }
        //--------------------

        public TransactionDebugInformationHolder()
        {
            // Uses the manager of the constructing thread, which is the thread that all later
            // scope calls are checked against.
            TransactionManagerThreadSpecific = TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread();
            if (InternalSettingsTyped.GetTypedInternalSettings().TaTrackTransactionCallerInformation == true)
            {
                CallerDebugInformation = new TransactionDebugInformationHolderData();
            }
        }

        public override string ToString()
        {
            if (CallerDebugInformation == null)
            {
                return " <DetailDebugInfo not collected due to setting. Use setting 'TaTrackTransactionCallerInformation=1' in 'settings.txt' to receive information on previous transaction call stack.>";
            }
            return CallerDebugInformation.ToString();
        }
    }
}
