using System;
using System.Linq;
using System.Management;
using System.Globalization;
using Convert = System.Convert;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    ///  WMI Helpers
    /// </summary>
    internal static class WmiHelpers
    {

        /// <summary>
        /// Get operating system information
        /// </summary>
        /// <returns>
        /// 1. Number of Processes
        /// 2. TotalSwapSpaceSize
        /// 3. FreePhysicalMemory
        /// </returns>
        public static Tuple<int, long, long> GetOperatingSystemInfo()
        {
            // All three stay zero when the query yields no instance, so a zero count can mean
            // "nothing read".
            var numberOfProcesses = 0;
            var totalSwapSpaceSize = 0L;
            var freePhysicalMemory = 0L;

            // Only the three named properties are fetched, which keeps the query small; each must
            // also be read by name in the loop below.
            var selectQuery = new SelectQuery("Win32_OperatingSystem", null, new[] { "NumberOfProcesses", "TotalSwapSpaceSize", "FreePhysicalMemory" });

            using (var searcher = new ManagementObjectSearcher(selectQuery))
            {
                var collection = searcher.Get();

                // The values are summed over every returned instance. On a single instance this
                // equals its own values.
                foreach (ManagementBaseObject item in collection)
                {
                    // Invariant culture keeps the conversion independent of the user's number
                    // format settings.
                    numberOfProcesses += Convert.ToInt32(item.GetPropertyValue("NumberOfProcesses"), CultureInfo.InvariantCulture);
                    totalSwapSpaceSize += Convert.ToInt64(item.GetPropertyValue("TotalSwapSpaceSize"), CultureInfo.InvariantCulture);
                    freePhysicalMemory += Convert.ToInt64(item.GetPropertyValue("FreePhysicalMemory"), CultureInfo.InvariantCulture);
                }
            }

            // The tuple keeps the documented order: processes, swap size, free physical memory.
            return Tuple.Create(numberOfProcesses, totalSwapSpaceSize, freePhysicalMemory);
        }

        /// <summary>
        /// Get total system memory
        /// </summary>
        /// <returns></returns>
        public static long GetTotalSystemMemory()
        {
            var totalMemory = 0L;
            // Only TotalPhysicalMemory is fetched.
            var selectQuery = new SelectQuery("Win32_ComputerSystem", null, new[] { "TotalPhysicalMemory" });

            using (var searcher = new ManagementObjectSearcher(selectQuery))
            {
                var collection = searcher.Get();
                // Sum over an empty result gives zero, so zero is returned when no instance is
                // found.
                totalMemory += collection.Cast<ManagementObject>().Sum(val => Convert.ToInt64(val.GetPropertyValue("TotalPhysicalMemory"), CultureInfo.InvariantCulture));
            }

            return totalMemory;
        }

    }
}
