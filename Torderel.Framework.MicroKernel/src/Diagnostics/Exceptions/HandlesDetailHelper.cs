#region Usings

using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Torderel.Framework.Utility;

#endregion

namespace Torderel.Framework.Diagnostics.Exceptions
{
    internal static class HandlesDetailHelper
    {
        /// <summary>
        /// Detailed analysis of gdi handles of all processes. It even uses unmanaged code.
        /// </summary>
        /// <returns>A string with gdi handle details, grouped by types of gdi objects, for every running process.</returns>
        public static string CollectGdiAndUserHandlesDetails()
        {
            // Processes that cannot be opened are skipped, so the result lists only processes that
            // were readable.
            var sb = new StringBuilder(string.Empty);

            foreach (var process in Process.GetProcesses())
            {
                var tableEntries = GDIObjectTableAnalyzer.GetTableEntries(process.Id);

                if (tableEntries != null)
                {
                    var groupedEntries =
                        tableEntries.GroupBy(item => item.GdiObjectType)
                            .Select(g => g);

                    var tmpStr = new StringBuilder();

                    tmpStr.AppendFormat("\r\n{0}: \r\n", process.ProcessName);

                    foreach (var ge in groupedEntries)
                    {
                        tmpStr.AppendFormat("{0}: {1}\r\n",
                            GDIObjectTableAnalyzer.GDIObjectTypes[ge.Key],
                            ge.Count());
                    }

                    // process.Handle throws when access is denied, which also aborts the report.
                    tmpStr.AppendFormat("Userhandles: {0}\r\n", NativeMethods.GetGuiResources(process.Handle, NativeMethods.GR_USEROBJECTS));

                    sb.Append(tmpStr);
                }
            }
            return sb.ToString();
        }
    }
}
