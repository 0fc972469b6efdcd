using System;
using System.Diagnostics;
using System.Globalization;

using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Utility;


namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    public static class RealTimeTraceHelpers
    {
        /// <summary>
        /// Holds the text of the most recent expensive snapshot. It is empty when gathering failed
        /// and left unchanged when the info text was null.
        /// </summary>
        public static string LastExpensivePerformanceSnapshot
        {
            get;
            private set;
        }

        /// <summary>
        /// Writes a trace containing the output of <see cref="GetExpensivePerformanceSnapshot" />. This method does not throw any exceptions.
        /// </summary>
        public static void TraceExpensivePerformanceSnapshot(string infoText)
        {
            // A null info text skips tracing entirely, so no scope is opened and no snapshot is
            // taken.
            if (infoText == null)
            {
                return;
            }

            using (TraceScope ts = new TraceScope(
                RttGeneralComponent.RttPerformanceModule.ExpensiveMemorySnapshot,
                ObjectId.None,
                ObjectId.None,
                infoText,
                null))
            {
                try
                {
                    // The snapshot is stored before tracing, so it stays readable even if writing
                    // the trace fails.
                    LastExpensivePerformanceSnapshot = GetExpensivePerformanceSnapshot(infoText);
                    ts.ExtraTrace(LastExpensivePerformanceSnapshot);
                    ts.Done();
                }
                catch (Exception exc)
                {
                    ts.Error(exc);
                }
            }
        }

        /// <summary>
        /// Accesses the WMI interface in order to gather valuable information about the physical memory, virtual memory and the page files of the operating system.
        /// </summary>
        /// <returns>This method returns a string that can be appended to an existing RTT trace. The method does not throw any exception. If one occurs, the method returns <see cref="String.Empty" />.</returns>
        [Pure]
        [NotNull]
        public static string GetExpensivePerformanceSnapshot(string infoText)
        {
            try
            {
                // Zero means the total has not been queried yet. It is fetched once and then
                // reused for the life of the process. A result under 1 MB leaves zero, so the
                // query runs again on each call.
                if (totalSystemMemory == 0)
                {
                    // Shifting by 20 turns bytes into MB, e.g. 17,179,869,184 >> 20 = 16384.
                    totalSystemMemory = (int)(WmiHelpers.GetTotalSystemMemory() >> 20);
                }

                // An empty info text here stops the caller's text from appearing twice, since that
                // text is prepended below.
                var current = GetPerformanceSnapshot(string.Empty);

                var operatingSystemInfo = WmiHelpers.GetOperatingSystemInfo();

                // Shifting by 10 divides by 1024, e.g. 4,194,304 >> 10 = 4096. The "0,0" pattern
                // prints thousands separators and at least two digits, so 16384 becomes "16,384"
                // and 5 becomes "05".
                var totalInfoText = string.Format(CultureInfo.InvariantCulture, "\r\nTotalSystemMemory: {0:0,0} MB\r\nAvailableSystemMemory: {1:0,0} MB\r\nProcesses: {2}\r\nSwapSpace: {3:0,0} KB", totalSystemMemory, operatingSystemInfo.Item3 >> 10, operatingSystemInfo.Item1, operatingSystemInfo.Item2);

                return infoText + totalInfoText + current.Item1;
            }
            catch (Exception)
            {
                // It was worth a try. Whatever happened, we don't actually care about it.
            }

            return string.Empty;
        }


        private static int totalSystemMemory = 0;


        /// <summary>
        /// Writes a trace containing the output of <see cref="GetPerformanceSnapshot" />. This method does not throw any exceptions.
        /// </summary>
        public static void TracePerformanceSnapshot(string infoText)
        {
            if (infoText == null)
            {
                return;
            }

            using (TraceScope ts = new TraceScope(
                RttGeneralComponent.RttPerformanceModule.RegularMemorySnapshot,
                ObjectId.None,
                ObjectId.None,
                infoText,
                null))
            {
                try
                {
                    var current = GetPerformanceSnapshot(infoText);
                        
                    // The four values are set only around ExtraTrace and are reset to zero before
                    // Done, so they go with the snapshot entry alone.
                    ts.SetIntVals(current.Item2, current.Item3, current.Item4, current.Item5);
                    ts.ExtraTrace(current.Item1);
                    ts.SetIntVals(0, 0, 0, 0);

                    ts.Done();
                }
                catch (Exception exc)
                {
                    ts.Error(exc);
                }
            }
        }

        /// <summary>
        /// Accesses the instance of <see cref="Process" /> returned from <see cref="CurrentProcessInfo.Process" />, <see cref="NativeMethods.GetGuiResources" />and <see cref="GC.CollectionCount" /> in order to gather performance statistics of the current <see cref="AppDomain" />.
        /// </summary>
        /// <returns>This method returns a string that can be appended to an existing RTT trace. The method does not throw any exception. If one occurs, the method returns <see cref="String.Empty" />.</returns>
        [Pure]
        public static Tuple<string, int, int, int, int> GetPerformanceSnapshot(string infoText)
        {
            try
            {
                Process current = CurrentProcessInfo.Process;
                
                // Flag 0 is reported as GDI handles; flag 1, used below, is reported as User
                // handles.
                int handlesGdi = NativeMethods.GetGuiResources(current.Handle, 0);
                int memoryWorkSet = (int)(current.WorkingSet64 >> 20);
                int memoryPrivate = (int)(current.PrivateMemorySize64 >> 20);
                int handles = current.HandleCount;
                
                var totalInfoText = string.Format(CultureInfo.InvariantCulture, "\r\nGC0Count: {0}\r\nGC1Count: {1}\r\nGC2Count: {2}\r\nManagedMemory: {3:0,0} MB\r\nWorkingSet: {4:0,0} MB\r\nPeakWorkingSet: {5:0,0} MB\r\nPrivateBytes: {6:0,0} MB\r\nPagedBytes {7:0,0} MB\r\nVirtualBytes {8:0,0} MB\r\nThreads: {9}\r\nHandles: {10:0,0}\r\nGDI Handles: {11:0,0}\r\nUser Handles: {12:0,0}", GC.CollectionCount(0), GC.CollectionCount(1), GC.CollectionCount(2), (int)(GC.GetTotalMemory(false) >> 20), memoryWorkSet, (int)(current.PeakWorkingSet64 >> 20), memoryPrivate, (int)(current.PagedMemorySize64 >> 20), (int)(current.VirtualMemorySize64 >> 20), current.Threads.Count, handles,  handlesGdi, NativeMethods.GetGuiResources(current.Handle, 1));
                
                // Item2 to Item5 are working set in MB, private bytes in MB, handle count and GDI
                // handles, in the order SetIntVals takes them.
                return Tuple.Create(infoText + totalInfoText, memoryWorkSet, memoryPrivate, handles, handlesGdi);
            }
            catch (Exception)
            {
                // It was worth a try. Whatever happened, we don't actually care about it.
            }
            
            // On any failure the caller gets empty text and four zeros instead of an exception.
            return Tuple.Create(string.Empty, 0, 0, 0, 0);
        }
    }
}
