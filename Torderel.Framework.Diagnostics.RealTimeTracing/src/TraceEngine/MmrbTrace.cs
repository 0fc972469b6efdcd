using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Security.Permissions;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    #region MmrbTrace
    /// <summary>
    /// Process-wide trace writer over a ring buffer in named shared memory; all state lives in nsm,
    /// and every accessor returns -1 or null while no buffer is attached.
    /// </summary>
    public static partial class MmrbTrace
    {
        private static NamedSharedMemory nsm;
        private static int writeExceptionCount;
        private const int USER_TRACE_DISTANCE = 4096;

        /* 
         * public
         */
        public static unsafe int ErrorCount
        {
            get
            {
                if (nsm != null)
                {
                    MmrbStruct* pmmrb = PtrMmrbStruct;
                    return pmmrb->ErrorCount;
                }
                return -1;
            }
        }

        public static unsafe int LostWriteCount
        {
            get
            {
                if (nsm != null)
                {
                    MmrbStruct* pmmrb = PtrMmrbStruct;
                    return pmmrb->LostWriteCount;
                }
                return -1;
            }
        }

        public static string Name
        {
            get
            {
                if (nsm != null)
                {
                    return nsm.Name;
                }
                return null;
            }
        }

        public static int ReadExceptionCount
        {
            get
            {
                return 0; // pmmrb->ReadExceptionCount is no longer supported
            }
        }

        public static unsafe Int64 ReferenceDateTimeTicks
        {
            get
            {
                if (nsm != null)
                {
                    MmrbStruct* pmmrb = PtrMmrbStruct;
                    return pmmrb->CreateInfo.ReferenceDateTimeTicks;
                }
                return -1;
            }
        }

        public static unsafe Int64 ReferenceTickCount
        {
            get
            {
                if (nsm != null)
                {
                    MmrbStruct* pmmrb = PtrMmrbStruct;
                    return pmmrb->CreateInfo.ReferenceTickCount;
                }
                return -1;
            }
        }

        public static unsafe int TraceCount
        {
            get
            {
                if (nsm != null)
                {
                    MmrbStruct* pmmrb = PtrMmrbStruct;
                    return pmmrb->TraceCount;
                }
                return -1;
            }
        }

        public static unsafe int TracePosition
        {
            get
            {
                if (nsm != null)
                {
                    MmrbStruct* pmmrb = PtrMmrbStruct;
                    return pmmrb->TracePosition;
                }
                return -1;
            }
        }

        public static unsafe int UserCount
        {
            get
            {
                if (nsm != null)
                {
                    MmrbStruct* pmmrb = PtrMmrbStruct;
                    return pmmrb->UserCount;
                }
                return -1;
            }
        }

        public static int WriteExceptionCount
        {
            get
            {
                return writeExceptionCount;
            }
        }

        internal static unsafe MmrbStruct* PtrMmrbStruct
        {
            get
            {
                if (nsm != null)
                {
                    return (MmrbStruct*)nsm.PtrMemory;
                }
                return null;
            }
        }

        /* 
         * public
         */
        #region GetData
        #region ConvertTickCount
        /// <summary>
        /// Convert a given tickcount into C# DateTime.Ticks equivalent
        /// </summary>
        /// <param name="factor">convert facttor between Stopwatch and C# DateTime</param>
        /// <param name="originalTickCount">original tickcount to convert</param>
        public static long ConvertTickCount(double factor, long originalTickCount)
        {
            // Result is relative to the reference tick count, e.g. ticks 1500 with reference 1000
            // and factor 2.5 gives 1250.
            return (long)((originalTickCount - MmrbTrace.ReferenceTickCount) * factor);
        }

        /// <summary>
        /// Convert a given tickcount into C# DateTime.Ticks equivalent
        /// </summary>
        /// <param name="factor">convert facttor between Stopwatch and C# DateTime</param>
        /// <param name="originalTickCount">original tickcount to convert</param>
        /// <param name="offset">offset to the result</param>
        public static long ConvertTickCount(double factor, long originalTickCount, long offset)
        {
            return ConvertTickCount(factor, originalTickCount) + offset;
        }
        #endregion

        /// <summary>
        /// Return the conversion factor between tick count and date time.
        /// </summary>
        /// <param name="current">The current date time and tick count</param>
        /// <returns>A conversion factor. Multiplying tick count with this factor results in ticks.</returns>
        public static double GetCurrentDateTimeConvertFactor(Tuple<long, long> current)
        {
            if (current == null)
            {
                throw new ArgumentNullException("current");
            }

            // Slope from the reference pair to the current pair, e.g. (5000 - 1000) date-time
            // ticks over (2000 - 400) tick counts gives 2.5; the current tick count must differ
            // from the reference or the division yields infinity or NaN.
            return (current.Item2 - MmrbTrace.ReferenceDateTimeTicks) / ((double)(current.Item1 - MmrbTrace.ReferenceTickCount));
        }
        #endregion

        public static void Destruct()
        {
            // Swapping nsm out first makes concurrent writers see null and return early before the
            // mapping is disposed; a null saveNSM is fine because using skips Dispose on null.
            NamedSharedMemory saveNSM = Interlocked.Exchange(ref nsm, null);
            using (saveNSM)
            {
            }
        }

        /// <summary>
        /// Every process starts attached to the local session; a failure there is swallowed by
        /// Recreate and leaves tracing off.
        /// </summary>
        static MmrbTrace()
        {
            MmrbTrace.RecreateLocal();
        }

        #region Construct()
        /// <summary>
        /// Calls to Construct compile away unless USE_MMRB is defined, so RecreateLocal then leaves
        /// nsm null and every write returns -1.
        /// </summary>
        [Conditional("USE_MMRB")]
        public static unsafe void Construct(String prefix)
        {
            // The guard runs Destruct unless dismissed, so an exception or an invalid mapping
            // leaves nsm null instead of half set up.
            using (ScopeGuard sg = new ScopeGuard(MmrbTrace.Destruct))
            {
                nsm = new NamedSharedMemory(string.Format(CultureInfo.InvariantCulture, Torderel.Framework.Diagnostics.RealTimeTracing.Properties.Resources.SharedMemoryNameFormat,
                    prefix, Torderel.Framework.Diagnostics.RealTimeTracing.Properties.Resources.SharedMemoryName, CurrentVersion.Version), 1704728);
                // Only the process that creates the mapping sets up the header and default
                // filters; later openers keep whatever state the first one wrote.
                if (nsm.AlreadyExists == false)
                {
                    MmrbStruct.Initialize(PtrMmrbStruct);
                    MmrbStruct.SetMarkHidden(PtrMmrbStruct);
                    MmrbStruct.DisableDomain(PtrMmrbStruct, 2);
                    MmrbStruct.DisableVerbose(PtrMmrbStruct);
                }

                // Checked after setup so a mapping opened from another process is also rejected
                // when its header is invalid.
                if ((nsm.IsInvalid == true) || (MmrbStruct.IsInvalid(PtrMmrbStruct) == true))
                {
                    return;
                }

                sg.Dismiss();
            }
        }
        #endregion

        #region RecreateLocal()
        public static void RecreateLocal()
        {
            Recreate(Torderel.Framework.Diagnostics.RealTimeTracing.Properties.Resources.LocalSessionName);
        }
        #endregion

        #region RecreateGlobal()
        [PrincipalPermission(SecurityAction.Demand, Role = @"VORDEFINIERT\Administrators")]
        [PrincipalPermission(SecurityAction.Demand, Role = @"BUILTIN\Administrators")]
        [PrincipalPermission(SecurityAction.Demand, Role = @"Vordefiniert\Administratoren")]
        public static void RecreateGlobal()
        {
            Recreate(Torderel.Framework.Diagnostics.RealTimeTracing.Properties.Resources.GlobalSessionName);
        }
        #endregion

        #region Recreate()
        /// <summary>
        /// Destruct runs first, so a failed Construct leaves no session at all rather than the
        /// previous one.
        /// </summary>
        private static void Recreate(String prefix)
        {
            MmrbTrace.Destruct();
            try
            {
                MmrbTrace.Construct(prefix);
            }
            catch (StackOverflowException)
            {
                throw;
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                // ignored
            }
        }
        #endregion

        #region RecreateSession()
        [PrincipalPermission(SecurityAction.Demand, Role = @"VORDEFINIERT\Administrators")]
        [PrincipalPermission(SecurityAction.Demand, Role = @"BUILTIN\Administrators")]
        [PrincipalPermission(SecurityAction.Demand, Role = @"Vordefiniert\Administratoren")]
        public static void RecreateSession(int session)
        {
            // Session 0 maps to the global session, -1 to the local one, and any other number to
            // its own named session.
            Recreate(session == 0
                   ? Torderel.Framework.Diagnostics.RealTimeTracing.Properties.Resources.GlobalSessionName
                   : session == -1
                   ? Torderel.Framework.Diagnostics.RealTimeTracing.Properties.Resources.LocalSessionName
                   : string.Format(System.Globalization.CultureInfo.InvariantCulture, Torderel.Framework.Diagnostics.RealTimeTracing.Properties.Resources.SessionFormat, session));
        }
        #endregion

        internal static unsafe int Write(ref TraceElemStruct traceElem, String text)
        {
            if (nsm == null)
            {
                return -1;
            }

            try
            {
                // user domain enabled?
                int domain = (int)(traceElem.operation >> 26);
                // Domain is taken from the top six bits of the operation code, so values range
                // from 0 to 63.
                if (MmrbStruct.IsDomainDisabled(PtrMmrbStruct, domain))
                {
                    return -1;
                }

                // user verbose enabled?
                if ((((traceElem.operation & 1) != 0) && (MmrbStruct.IsVerboseDisabled(PtrMmrbStruct))))
                {
                    return -1;
                }

                // update user
                traceElem.userId = ThreadInfo.UserId;
                // Repeats the AddUser record once the ring has advanced 4096 positions past this
                // thread's last one, so a viewer joining late can still match userId to a thread.
                if ((MmrbTrace.TracePosition - ThreadInfo.LastTracePosition) >= USER_TRACE_DISTANCE)
                {
                    ThreadInfo.Trace();
                }

                // hide? hidden trace elements are to be ignored by every observer
                if ((((traceElem.operation & 2) != 0) && (MmrbStruct.IsMarkHidden(PtrMmrbStruct))))
                {
                    // we place an additional memory barrier to ensure that writing of the trace elem's content has been finished
                    // before set the hidden flag; WriteTraceElem has already one barrier before it sets the MMRB's valid bit
                    Thread.MemoryBarrier();
                    traceElem.state |= (uint)TraceState.Hidden;
                    Thread.MemoryBarrier();
                }

                return MmrbStruct.WriteTraceElem(PtrMmrbStruct, ref traceElem, text);
            }
            catch (StackOverflowException)
            {
                throw;
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                // maybe a weird user thinks about safe guarding us against crashing host app
            }

            // Reached only when a write threw; the counter is shared by all threads, hence
            // Interlocked.
            Interlocked.Increment(ref writeExceptionCount);
            return -1;
        }

        /// <summary>
        /// One instance per thread via ThreadStatic; data holds the AddUser record and its position
        /// field is updated by each write of that record.
        /// </summary>
        private sealed class ThreadInfo
        {
            [ThreadStatic]
            private static ThreadInfo current;

            private TraceElemStruct data;
            private readonly string name;

            private unsafe ThreadInfo()
            {
                // The user id comes from the shared header, so ids are unique across all processes
                // using the same mapping.
                data = new TraceElemStruct
                {
                    operation = (uint)OPCode.InternalCodes.AddUser,
                    userId = (ushort)MmrbStruct.GetNextUserId(PtrMmrbStruct),
                    value0 = Thread.CurrentThread.ManagedThreadId,
                    value1 = Process.GetCurrentProcess().Id,
                    value23 = new Timestamp(Stopwatch.GetTimestamp() - MmrbTrace.ReferenceTickCount).TimeSpanTicks
                };
                this.name = string.Format(CultureInfo.InvariantCulture, Torderel.Framework.Diagnostics.RealTimeTracing.Properties.Resources.ThreadInfoFormat,
                        Thread.GetDomain().FriendlyName, Thread.CurrentThread.Name);
            }

            public static int LastTracePosition
            {
                get
                {
                    return ThreadInfo.Current.data.position;
                }
            }

            public static ushort UserId
            {
                get { return ThreadInfo.Current.data.userId; }
            }

            private static ThreadInfo Current
            {
                get
                {
                    // No lock is needed because the field is per thread.
                    if (ThreadInfo.current == null)
                    {
                        ThreadInfo.current = new ThreadInfo();
                        ThreadInfo.Trace();
                    }
                    return ThreadInfo.current;
                }
            }

            public static unsafe void Trace()
            {
                // Passes data by ref so WriteTraceElem can store the written position back into it
                // for LastTracePosition.
                MmrbStruct.WriteTraceElem(PtrMmrbStruct, ref ThreadInfo.current.data, ThreadInfo.current.name);
            }
        }
    }
    #endregion // MmrbTrace
}
