using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Torderel.ConfigDB.Helpers.RoleChecker.Interfaces;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.Helpers.RoleChecker.Implementations
{
    /// <summary>
    /// Runs every inner checker at once on its own thread; the user counts as a member as soon as
    /// any checker reports true.
    /// </summary>
    internal class ParallelUserRoleChecker : IUserRoleChecker
    {
        private readonly IUserRoleChecker[] _checkers;

        public string CheckerDesc => "Parallel";
        public CheckerTypeEnum CheckerType => CheckerTypeEnum.Parallel;

        public ParallelUserRoleChecker(IUserRoleChecker[] checkers)
        {
            _checkers = checkers;
        }

        public bool IsUserInRolesContainerSid(string userSid, IEnumerable<string> accessibleAccountSids)
        {
            // Each thread gets the same argument values through the closure; an empty checker
            // array gives false immediately.
            return ParallelCheck(checker => checker.IsUserInRolesContainerSid(userSid, accessibleAccountSids));
        }

        public bool IsUserInRole(string userSid, string groupSid)
        {
            return ParallelCheck(checker => checker.IsUserInRole(userSid, groupSid));
        }

        private bool ParallelCheck(Func<IUserRoleChecker, bool> realCheckFunc)
        {
            AccessControlLogging.Add(@"Parallel Check...");
            // Written by worker threads and read by the loop below without a lock; it only ever
            // changes from false to true.
            bool result = false;
            var currentThreads = new ConcurrentBag<Thread>();
            int completedThreadId = -1;

            // hier einfach zum Checker schicken um den IsUserInRole logik abarbeiten zu lassen.
            foreach (var checker in _checkers)
            {
                // The foreach variable is captured per iteration in C# 5 and later, so each thread
                // runs its own checker.
                var thread = new Thread(() =>
                {
                    int threadId = Thread.CurrentThread.ManagedThreadId;
                    try
                    {
                        AccessControlLogging.Add(@"[{0}] Führe Checker {1} aus", threadId, checker.CheckerDesc);
                        var checkResult = realCheckFunc(checker);
                        AccessControlLogging.Add(@"[{0}] Check Ergebnis {1}", threadId, checkResult);
                        if (checkResult)
                        {
                            AccessControlLogging.Add(@"[{0}] USER in In GROUP", threadId);
                            result = true;
                            completedThreadId = threadId;
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        AccessControlLogging.Add(@"[{0}] Die Rechteprüfung {1} ist abgebrochen. USER NICHT in In GROUP", threadId, checker.CheckerDesc);
                    }
                    catch (Exception ex)
                    {
                        AccessControlLogging.Add(@"[{0}] Die Rechteprüfung {1} ist fehlgeschlagen: {2}", threadId, checker.CheckerDesc, ex.Message);
                    }
                }
                );

                thread.Start();
                currentThreads.Add(thread);
            }

            AccessControlLogging.Add("When Result immer noch False und einen Thread noch im Running ist, wird endlos durchlaufen");
            // Busy-waits without sleeping, so one core stays busy until a checker says true or all
            // threads end.
            do
            {
                if (result)
                {
                    foreach (Thread thread in currentThreads)
                    {
                        // Lebendige Threads (nicht completedThreadId einer) abwürgen
                        if (thread.ManagedThreadId != completedThreadId && thread.IsAlive)
                        {
                            AccessControlLogging.Add(@"Thread {0} abbrechen", thread.ManagedThreadId);
                            // Thread.Abort works on .NET Framework; the aborted checker may stop
                            // in the middle of a directory call.
                            thread.Abort();
                        }
                    }

                    break;
                }

                bool threadStillRunning = false;
                foreach (Thread thread in currentThreads)
                {
                    if (thread.IsAlive)
                    {
                        threadStillRunning = true;
                        break;
                    }
                }

                // All threads done and none said true, so false is returned; a checker that throws
                // is logged and counts as false.
                if (!threadStillRunning)
                {
                    break;
                }
            }
            while (true);

            AccessControlLogging.Add("Ende Parallel UserRoleChecker. ERGEBNIS: USER in GROUP: {0}", result);

            return result;
        }
    }
}
