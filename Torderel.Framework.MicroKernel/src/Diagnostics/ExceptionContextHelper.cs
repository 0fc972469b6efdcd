#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Management;
using System.Reflection;
using System.Text;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.Utility;
using Torderel.Framework.WorkItemModel;
using JetBrains.Annotations;
using static Torderel.Framework.Utility.InvariantCultureExtensions;
using Microsoft.Win32;

#endregion

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    ///     Erzeugt einen Kontext mit Informationen zu einer Exception.
    /// </summary>
    public static class ExceptionContextHelper
    {
        /// <summary>
        /// Cache for the WMI field list of Win32_ComputerSystem. It is filled on first use by
        /// FilterAvailableFields and reused afterwards. An empty value means "not yet computed", so
        /// a class that supports none of the fields gets queried again on every call.
        /// </summary>
        private static string computerInfoFields = string.Empty;
        private static string monitorFields = string.Empty;
        private static string operatingSystemFields = string.Empty;
        private static string printerFields = string.Empty;
        private static string processorFields = string.Empty;

        /// <summary>
        ///     Ermittelt den Kontext der Anwendung zum Zeitpunkt des Aufrufs - also bezogen auf eine Exception zum Zeitpunkt des
        ///     Auftretens
        /// </summary>
        [NotNull]
        [Pure]
        internal static string GetExceptionContext([CanBeNull] WorkItem workItem, bool includeExpensiveInfos,
            bool exceptionWillBeSent)
        {
            // sb starts as null so that the finally block can tell "failed before the builder
            // existed" apart from a partial report.
            StringBuilder sb = null;
            var rval = string.Empty;

            try
            {
                // The dump and the exception ticket lookup both work on the root of the tree, not
                // on the item that raised the error.
                workItem = workItem?.RootWorkItem;
                sb = new StringBuilder();

                //----------------------------
                // Application information
                //----------------------------

                sb.AppendLine();
                sb.AppendLine("----------------------------");
                sb.AppendLine("Application Information");
                sb.AppendLine("----------------------------");

                sb.AppendLine(GetApplicationInformation(workItem));

                // Installation and ITM details are cheap registry reads. They are included
                // whenever the report will be sent, even when the expensive WMI sections are
                // skipped.
                if (includeExpensiveInfos || exceptionWillBeSent)
                {
                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Short Installation Information for statistics");
                    sb.AppendLine("----------------------------");

                    sb.Append(ReceiveCDUsageSeriesInfoForStatistics());

                    sb.AppendLine();

                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Installation Information");
                    sb.AppendLine("----------------------------");

                    sb.Append(ReceiveInstallationInformation());

                    //ITM

                    sb.AppendLine("----------------------------");
                    sb.AppendLine("ITM Information");
                    sb.AppendLine("----------------------------");

                    sb.Append(GetItmInformation());
                }

                // The WMI-heavy sections below run only when explicitly requested. The else branch
                // still records the machine name so that every report identifies the computer.
                if (includeExpensiveInfos)
                {
                    //--------------------------
                    // Computer information
                    //--------------------------

                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Computer Information");
                    sb.AppendLine("----------------------------");

                    sb.Append(GetComputerInformation());

                    sb.AppendLine();

                    //--------------------------
                    // OS information
                    //--------------------------

                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Operating-System Information");
                    sb.AppendLine("----------------------------");

                    sb.Append(GetOperatingSystemInformation());

                    sb.AppendLine();

                    //--------------------------
                    // Processor information
                    //--------------------------

                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Processor Information");
                    sb.AppendLine("----------------------------");

                    sb.Append(GetProcessorInformation());
                    sb.AppendLine();

                    //--------------------------
                    // PerformanceCounter information
                    //--------------------------
                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Memory Information");
                    sb.AppendLine("----------------------------");

                    // Passes an empty string as the argument. The section header says "Memory"
                    // even though the helper's name refers to a performance snapshot.
                    sb.Append(RealTimeTraceHelpers.GetExpensivePerformanceSnapshot(string.Empty));
                    sb.AppendLine();

                    //--------------------------
                    // Summary Assessment
                    //--------------------------

                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Summary Assessment");
                    sb.AppendLine("----------------------------");

                    sb.Append(GetSummaryAssessmentInformation());

                    sb.AppendLine();

                    //--------------------------
                    // Monitor Information
                    //--------------------------

                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Monitor Information");
                    sb.AppendLine("----------------------------");

                    sb.Append(GetMonitorInformation());

                    sb.AppendLine();

                    //--------------------------
                    // Printer Information
                    //--------------------------
                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Printer Information");
                    sb.AppendLine("----------------------------");

                    sb.Append(GetPrinterInformation());
                }
                else
                {
                    sb.AppendLine("----------------------------");
                    sb.AppendLine("Computer Information");
                    sb.AppendLine("----------------------------");

                    sb.Append("Name=");
                    try
                    {
                        sb.AppendLine(Environment.MachineName);
                    }
                    catch (InvalidOperationException)
                    {
                        // retrieving the Environment.MachineName can fail under very specific circumstances.
                        // you should not call this method under the following conditions:
                        // - on Computers with Windows 95 OSR2, Windows 95 Osr2.5
                        // - Windows 98, and Windows 98 Second Edition that are not part of a Windows NT or Windows 2000 domain.
                        // see: https://docs.microsoft.com/en-us/dotnet/api/system.environment.machinename
                        sb.AppendLine("Retrieving computername failed");
                    }
                }

                sb.AppendLine();

                //--------------------------
                // WorkItem information
                //--------------------------

                sb.AppendLine("----------------------------");
                sb.AppendLine("WorkItem Information");
                sb.AppendLine("----------------------------");

                sb.Append(GetWorkItemInformation(workItem));
            }
            catch
            {
            }
            finally
            {
                if (sb != null)
                {
                    try
                    {
                        // The ToString call is guarded separately, so that the method returns an
                        // empty string and never throws out of error reporting.
                        rval = sb.ToString();
                    }
                    catch
                    {
                    }
                }
            }

            return rval;
        }

        /// <summary>
        /// Writes one "Key=Value" line per ticket entry. When no ticket dictionary exists, or the
        /// ProductName value is null, the main module name is used as ProductName instead.
        /// </summary>
        private static void AppendExceptionTicketInformation(WorkItem workItem, StringBuilder sb)
        {
            try
            {
                var dict = GetExceptionTicketDictionary(workItem);

                if (dict == null)
                {
                    AppendDefaultProductName(sb);
                    return;
                }

                foreach (var item in dict)
                {
                    // A null value under any key other than ProductName is written as "Key=" with
                    // nothing after it.
                    if (item.Value != null)
                    {
                        sb.Append(item.Key + "=");
                        sb.Append(item.Value);
                    }
                    else if (item.Key == "ProductName")
                    {
                        // AppendDefaultProductName ends its own line. The AppendLine that follows
                        // therefore leaves an empty line after it.
                        AppendDefaultProductName(sb);
                    }
                    else
                    {
                        sb.Append(item.Key + "=");
                        sb.Append(string.Empty);
                    }

                    sb.AppendLine();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///     Creates a caption from the product name and component name stored in the exception ticket information of the
        ///     given workitem
        /// </summary>
        [CanBeNull]
        [Pure]
        [ContractAnnotation("workItem:null => null")]
        public static string GetCaptionFromExceptionTicketInformation([NotNull] WorkItem workItem)
        {
            string caption = null;
            var dict = GetExceptionTicketDictionary(workItem);

            if (dict != null)
            {
                dict.TryGetValue("ProductName", out caption);

                string componentName;
                // Example: ProductName "A" with ComponentName "B" gives "A - B". With no
                // ProductName it gives just "B". An empty ComponentName leaves the caption
                // unchanged, which may be null.
                if (dict.TryGetValue("ComponentName", out componentName) && !string.IsNullOrEmpty(componentName))
                {
                    caption = caption == null ? string.Empty : caption + " - ";
                    caption += componentName;
                }
            }

            return caption;
        }

        /// <summary>
        ///     Gets the exception ticket dictionary stored in rootworkitem's state.
        /// </summary>
        [CanBeNull]
        [Pure]
        [ContractAnnotation("workItem:null => null")]
        private static IDictionary<string, string> GetExceptionTicketDictionary(WorkItem workItem)
        {
            IDictionary<string, string> rval = null;

            try
            {
                if (workItem != null)
                {
                    // The null-conditional check covers a missing State. The "as" cast yields null
                    // when the stored object is not a string dictionary, and callers treat that
                    // the same as a missing ticket.
                    if (workItem.RootWorkItem.State?["ExceptionTicketInformation"] != null)
                    {
                        rval = workItem.RootWorkItem.State["ExceptionTicketInformation"] as
                                   IDictionary<string, string>;
                    }
                }
            }
            catch
            {
            }

            return rval;
        }

        private static void AppendDefaultProductName([NotNull] StringBuilder sb)
        {
            sb.Append("ProductName=");
            sb.Append(CurrentProcessInfo.MainModuleName);
            sb.AppendLine();
        }

        /// <summary>
        ///     Dumps a workitem subtree with
        ///     <paramref name="timeout" />
        ///     . (only dump something 100 ms in the future)
        /// </summary>
        [NotNull]
        private static string DumpWorkItemTree([CanBeNull] WorkItem workItem, DateTime timeout)
        {
            if (workItem == null)
            {
                return "WorkItem null";
            }

            var dump = new StringBuilder();

            dump.AppendLine(GetWorkItemName(workItem));

            // A terminated root is printed by name only, and its children are not walked.
            if (workItem.Status != WorkItemStatus.Terminated)
            {
                DumpWorkItemTreeRecursive(dump, workItem, 0, timeout);
            }

            return dump.ToString();
        }

        private static void DumpWorkItemTreeRecursive(
            [NotNull] StringBuilder dump,
            [CanBeNull] WorkItem workItem,
            int indent,
            DateTime timeout)
        {
            if (workItem == null ||
                workItem.Status == WorkItemStatus.Terminated ||
                workItem.WorkItems == null)
            {
                return;
            }

            try
            {
                foreach (var item in workItem.WorkItems)
                {
                    // The check runs before each child. Once the deadline passes, each level still
                    // being walked appends its own timeout line. A deep tree can therefore show
                    // that line several times.
                    if (DateTime.Now > timeout)
                    {
                        dump.AppendLine("Timeout on DumpWorkItemTree");
                        break;
                    }

                    var child = item.Value;

                    // Only children whose Parent is this node are printed. Entries registered
                    // under a node but parented elsewhere are skipped, which also keeps shared
                    // items from being printed twice.
                    if (child?.Parent != null && child.Parent == workItem)
                    {
                        dump.AppendLine(
                            string.Format(CultureInfo.InvariantCulture, "{0}{1}", new string(' ', indent),
                                GetWorkItemName(child)));

                        if (child.Status != WorkItemStatus.Terminated && child.WorkItems != null &&
                            child.WorkItems.Count > 0)
                        {
                            DumpWorkItemTreeRecursive(dump, child, indent + 1, timeout);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception, for example one raised by the collection changing during
                // enumeration, ends only this level. The caller keeps dumping its remaining
                // siblings.
                dump.AppendLine("Failed getting workItem details because of exception: " + e.Message);
            }
        }

        /// <summary>
        ///     Prueft welche Felder (in CommaSeparatedValuesForm) von der angegebenen WMI-Klasse unterstuetzt werden.
        ///     https://msdn.microsoft.com/en-us/library/aa394084(v=vs.85).aspx
        ///     Beispiel:
        ///     wmiClass= "Win32_OperatingSystem"
        ///     fieldString= "Caption,Version,CSDVersion,BuildNumber,OSArchitecture,CountryCode,SystemDirectory,WindowsDirectory"
        ///     rval= "Caption,Version,CSDVersion,BuildNumber,CountryCode,SystemDirectory,WindowsDirectory"
        /// </summary>
        [NotNull]
        private static string FilterAvailableFields([CanBeNull] string wmiClass, [CanBeNull] string fieldString)
        {
            string[] fields;
            if (!string.IsNullOrEmpty(wmiClass) && !string.IsNullOrEmpty(fieldString))
            {
                // The names are not trimmed, so a space after a comma makes that field fail to
                // match.
                fields = fieldString.Split(',');
                using (var mgmtClass = new ManagementClass(wmiClass))
                {
                    var availableFields = new StringBuilder();
                    foreach (var field in fields)
                    {
                        foreach (PropertyData property in mgmtClass.Properties)
                        {
                            if (field.Equals(property.Name, StringComparison.OrdinalIgnoreCase))
                            {
                                if (availableFields.Length > 0)
                                {
                                    availableFields.Append(',');
                                }

                                availableFields.Append(field);
                                break;
                            }
                        }
                    }

                    return availableFields.ToString();
                }
            }

            return string.Empty;
        }

        [NotNull]
        private static string GetApplicationInformation(WorkItem workItem)
        {
            string rval;

            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();

                sb.AppendLine("TimeStamp={0:D}, {0:HH:mm:ss.fff}".WithIC(DateTime.Now));

                AppendExceptionTicketInformation(workItem, sb);

                var entryAssembly = Assembly.GetEntryAssembly();

                if (entryAssembly != null)
                {
                    sb.AppendLine();
                    sb.Append("EntryModule=");
                    sb.Append(entryAssembly.Location);

                    if (!string.IsNullOrEmpty(entryAssembly.Location))
                    {
                        sb.Append(", ");
                        sb.Append(File.GetLastWriteTime(entryAssembly.Location));
                    }
                }

                sb.AppendLine();
                sb.Append("CommandLine=");
                sb.Append(Environment.CommandLine);
                var me = Assembly.GetExecutingAssembly();
                sb.AppendLine();
                sb.Append("KernelModule=");
                sb.Append(me.GetName().Name);

                if (!string.IsNullOrEmpty(me.Location))
                {
                    sb.Append(", ");
                    sb.Append(File.GetLastWriteTime(me.Location));
                }

                sb.AppendLine();
                sb.Append("ProcessId=");
                sb.Append(CurrentProcessInfo.IdString);
                sb.AppendLine();
                sb.Append("ProcessStartTime=");
                sb.Append(CurrentProcessInfo.StartTime);

                return sb.ToString();
            }
            catch
            {
            }
            finally
            {
                try
                {
                    rval = sb == null ? string.Empty : sb.ToString();
                }
                catch
                {
                    rval = string.Empty;
                }
            }

            return rval;
        }

        [NotNull]
        private static string GetComputerInformation()
        {
            string rval;

            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();

                // Fragen, ob auf aktuellem System Win32_ComputerSystem mit folgenden Attributen unterstuetzt wird:
                // Name, Model, Description, Manufacturer, SystemType, TotalPhysicalMemory
                if (string.IsNullOrEmpty(computerInfoFields))
                {
                    // The result is cached in the static field. If it stays empty, the query below
                    // becomes "select  from Win32_ComputerSystem". That query throws, and the
                    // section ends up with only what was appended before the throw.
                    computerInfoFields = FilterAvailableFields("Win32_ComputerSystem", "Name,Model,Description,Manufacturer,SystemType,TotalPhysicalMemory");
                }

                // The field list is built only from names reported by the local WMI class. A
                // property that is missing on an older Windows is therefore never put in the
                // select list.
                using (var searcher = new ManagementObjectSearcher(new ObjectQuery("select " + computerInfoFields + " from Win32_ComputerSystem")))
                {
                    using (var rec1Collection = searcher.Get())
                    {
                        foreach (ManagementObject rec1 in rec1Collection)
                        {
                            sb.Append("Name=");
                            sb.AppendLine(GetPropertyValue(rec1, "Name").ToString());
                            sb.Append("Model=");
                            sb.AppendLine(GetPropertyValue(rec1, "Model").ToString());
                            sb.Append("Description=");
                            sb.AppendLine(GetPropertyValue(rec1, "Description").ToString());
                            sb.Append("Manufacturer=");
                            sb.AppendLine(GetPropertyValue(rec1, "Manufacturer").ToString());
                            sb.Append("SystemType=");
                            sb.AppendLine(GetPropertyValue(rec1, "SystemType").ToString());
                            sb.Append("TotalPhysicalMemory=");
                            // TotalPhysicalMemory is in bytes, and shifting right by 20 divides by
                            // 1,048,576 to give whole megabytes. For example, 17,179,869,184 >> 20
                            // = 16384, which prints as "16,384 MB" through the invariant "0,0"
                            // grouping.
                            sb.Append(string.Format(CultureInfo.InvariantCulture, "{0:0,0} MB",
                                Convert.ToInt64(GetPropertyValue(rec1, "TotalPhysicalMemory"),
                                    CultureInfo.InvariantCulture) >> 20));
                            // Only the first Win32_ComputerSystem instance is reported.
                            break;
                        }
                    }
                }

                // Test-system details are appended after the WMI block. They are also appended
                // when the WMI query yields no instance.
                sb.Append(ReadTestSystemInformation());

                return sb.ToString();
            }
            catch
            {

            }
            finally
            {
                try
                {
                    rval = sb == null ? string.Empty : sb.ToString();
                }
                catch
                {
                    rval = string.Empty;
                }
            }

            return rval;
        }

        /// <summary>
        ///     Collects configuration values of the current installation stored in the Registry
        /// </summary>
        [NotNull]
        public static string ReceiveInstallationInformation()
        {
            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();

                using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var subKey =
                        localMachine.OpenSubKey(@"SOFTWARE\CynoTro\InstallInfos\CDUsage"))
                    {
                        if (subKey != null)
                        {
                            var subKeyNames = subKey.GetSubKeyNames();
                            // An existing but empty CDUsage key is reported as an error line. A
                            // missing key yields an empty string.
                            if (subKeyNames.Length == 0)
                            {
                                sb.AppendFormat("ERROR:{0}No subkeys found under {1}{2}", Environment.NewLine,
                                    @"SOFTWARE\CynoTro\InstallInfos\CDUsage", Environment.NewLine);
                            }

                            foreach (var subKeyName in subKeyNames)
                            {
                                var serieKey = subKey.OpenSubKey(subKeyName);
                                if (serieKey != null)
                                {
                                    var serieKeyNames = serieKey.GetSubKeyNames();
                                    // A series key either holds its values directly or holds one
                                    // subkey per series. Both layouts are supported.
                                    if (serieKeyNames.Length == 0)
                                    {
                                        //no subkeys: the values are stored directly in the series key
                                        var serie = serieKey.GetValue(@"Serie");
                                        sb.AppendFormat("Serie={0}", serie);
                                        sb.AppendLine();
                                        AppendInstallationDetailsForSeries(serieKey, sb);
                                    }
                                    else
                                    {
                                        //one subkey per series
                                        foreach (var serieName in serieKeyNames)
                                        {
                                            sb.AppendFormat("Serie={0}", serieName);
                                            sb.AppendLine();

                                            var serieNameKey = serieKey.OpenSubKey(serieName);
                                            if (serieNameKey != null)
                                            {
                                                AppendInstallationDetailsForSeries(serieNameKey, sb);
                                            }
                                        }
                                    }
                                }
                            }

                            return sb.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    return string.Format(CultureInfo.InvariantCulture, "ERROR: {0}{1}{2}{3}",
                        Environment.NewLine, ex.Message, Environment.NewLine,
                        sb == null ? string.Empty : sb.ToString());
                }
                catch
                {
                    return "ERROR";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The function collects only short information about the installation for statistical analysis.
        /// </summary>
        [NotNull]
        public static string ReceiveCDUsageSeriesInfoForStatistics()
        {
            StringBuilder sbForStatistics = null;
            try
            {
                sbForStatistics = new StringBuilder();
                using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var subKey = localMachine.OpenSubKey(@"SOFTWARE\CynoTro\InstallInfos\CDUsage"))
                    {
                        if (subKey != null)
                        {
                            var subKeyNames = subKey.GetSubKeyNames();
                            if (subKeyNames.Length == 0)
                            {
                                sbForStatistics.AppendFormat("ERROR:{0}No subkeys found under {1}{2}", Environment.NewLine,
                                    @"SOFTWARE\CynoTro\InstallInfos\CDUsage", Environment.NewLine);
                            }

                            foreach (var subKeyName in subKeyNames)
                            {
                                var serieKey = subKey.OpenSubKey(subKeyName);
                                if (serieKey != null)
                                {
                                    var serieKeyNames = serieKey.GetSubKeyNames();
                                    if (serieKeyNames.Length == 0)
                                    {
                                        //no subkeys: the values are stored directly in the series key

                                        var canceled = serieKey.GetValue(@"Canceled", 0);
                                        var serie = serieKey.GetValue(@"Serie");
                                        // A flat series key without a "Serie" value adds nothing
                                        // to the statistics line.
                                        if (serie != null)
                                        {
                                            // The output is one token per series in the form
                                            // "series-canceled", each followed by a space.
                                            // Example: "S1-0 S2-1 ".
                                            sbForStatistics.AppendFormat("{0}-{1} ", serie, canceled);
                                        }
                                    }
                                    else
                                    {
                                        foreach (var serieName in serieKeyNames)
                                        {
                                            // When the series subkey cannot be opened, it is
                                            // reported with canceled 0.
                                            object serieValue = 0;
                                            var serieNameKey = serieKey.OpenSubKey(serieName);
                                            if (serieNameKey != null)
                                            {
                                                serieValue = serieNameKey.GetValue(@"Canceled", 0);
                                            }

                                            sbForStatistics.AppendFormat("{0}-{1} ", serieName, serieValue);

                                            if (serieNameKey != null)
                                            {
                                                var customerNumbers = serieNameKey.GetSubKeyNames();
                                                if (customerNumbers.Length != 0)
                                                {
                                                    foreach (var customerNumber in customerNumbers)
                                                    {
                                                        // The names of the subkeys under a series are listed
                                                        // after that series token, separated by spaces.
                                                        sbForStatistics.AppendFormat("{0} ", customerNumber);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            return sbForStatistics.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    return string.Format(CultureInfo.InvariantCulture, "ERROR: {0}{1}{2}{3}",
                        Environment.NewLine, ex.Message, Environment.NewLine,
                        sbForStatistics == null ? string.Empty : sbForStatistics.ToString());
                }
                catch
                {
                    return "ERROR";
                }
            }

            return string.Empty;
        }

        private static void AppendInstallationDetailsForSeries([NotNull] RegistryKey id, [NotNull] StringBuilder sb)
        {
            // A "Name" value takes precedence. "CDName" is used only when "Name" is absent, and an
            // empty string when both are absent.
            var name = id.GetValue(@"Name") ?? id.GetValue(@"CDName", string.Empty);
            sb.AppendFormat("\tName={0}", name);
            sb.AppendLine();
            sb.AppendFormat("\tCanceled={0}", id.GetValue(@"Canceled", 0));
            sb.AppendLine();
            sb.AppendFormat("\tDate={0}", id.GetValue(@"Date", string.Empty));
            sb.AppendLine();
            sb.AppendFormat("\tVersion={0}", id.GetValue(@"Version", string.Empty));
            sb.AppendLine();
        }

        private static int GetIntPropertyValue(ManagementBaseObject obj, string propName)
        {
            var rval = GetPropertyValue(obj, propName);

            // Strings, which include the empty-string placeholder for missing values, give -1 and
            // never throw from Convert.
            if (rval != null && !(rval is string))
            {
                // Values beyond the int range would throw here. The enclosing section's catch then
                // keeps what was written so far.
                return Convert.ToInt32(rval, CultureInfo.InvariantCulture);
            }

            return -1;
        }

        [NotNull]
        private static string GetMonitorAvailability(int value)
        {
            switch (value)
            {
                case 1:
                    return "other";
                case 3:
                    return "running/full power";
                case 4:
                    return "warning ";
                case 5:
                    return "in test ";
                case 6:
                    return "not applicable";
                case 7:
                    return "power off";
                case 8:
                    return "off line";
                case 9:
                    return "off duty";
                case 10:
                    return "degraded";
                case 11:
                    return "not installed";
                case 12:
                    return "install error";
                case 13:
                    return "power save - unknown";
                case 14:
                    return "power save - low power mode";
                case 15:
                    return "power save - standby";
                case 16:
                    return "power cycle";
                case 17:
                    return "power save - warning";
                case 18:
                    return "paused";
                case 19:
                    return "not ready";
                case 20:
                    return "not configured";
                case 21:
                    return "quiesced";
                default:
                    return "unknown";
            }
        }

        [NotNull]
        private static string GetMonitorInformation()
        {
            string rval;

            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();

                // Fragen, ob auf aktuellem System Win32_DesktopMonitor mit folgenden Attributen unterstuetzt wird:
                // Caption, MonitorType, Name, Description, ScreenHeight, ScreenWidth, Status, Availability
                if (string.IsNullOrEmpty(monitorFields))
                {
                    monitorFields = FilterAvailableFields("Win32_DesktopMonitor", "Caption,MonitorType,Name,Description,ScreenHeight,ScreenWidth,Status,Availability");
                }

                using (var searcher = new ManagementObjectSearcher(new ObjectQuery("select " + monitorFields + " from Win32_DesktopMonitor")))
                {
                    using (var rec1Collection = searcher.Get())
                    {
                        // The monitor index is 1-based. Every monitor after the first is separated
                        // from the previous one by one blank line.
                        var indexOfMonitor = 1;

                        foreach (ManagementObject rec1 in rec1Collection)
                        {
                            if (indexOfMonitor > 1)
                            {
                                sb.AppendLine();
                                sb.AppendLine();
                            }

                            sb.Append("Monitor=");
                            sb.AppendLine(indexOfMonitor.ToString(CultureInfo.InvariantCulture));
                            sb.Append("Caption=");
                            sb.AppendLine(GetPropertyValue(rec1, "Caption").ToString());
                            sb.Append("MonitorType=");
                            sb.AppendLine(GetPropertyValue(rec1, "MonitorType").ToString());
                            sb.Append("Name=");
                            sb.AppendLine(GetPropertyValue(rec1, "Name").ToString());
                            sb.Append("Description=");
                            sb.AppendLine(GetPropertyValue(rec1, "Description").ToString());
                            sb.Append("ScreenHeight=");
                            sb.AppendLine(GetPropertyValue(rec1, "ScreenHeight").ToString());
                            sb.Append("ScreenWidth=");
                            sb.AppendLine(GetPropertyValue(rec1, "ScreenWidth").ToString());
                            sb.Append("Status=");
                            sb.AppendLine(GetPropertyValue(rec1, "Status").ToString());
                            sb.Append("Availability=");
                            sb.Append(GetMonitorAvailability(GetIntPropertyValue(rec1, "Availability")));
                            indexOfMonitor++;
                        }
                    }
                }

                return sb.ToString();
            }
            catch
            {

            }
            finally
            {
                try
                {
                    rval = sb == null ? string.Empty : sb.ToString();
                }
                catch
                {
                    rval = string.Empty;
                }
            }

            return rval;
        }

        [NotNull]
        private static string GetOperatingSystemInformation()
        {
            string rval;

            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();

                // Fragen, ob auf aktuellem System Win32_OperatingSystem mit folgenden Attributen unterstuetzt wird:
                // Caption, Version, CSDVersion, BuildNumber, OSArchitecture, CountryCode, SystemDirectory, WindowsDirectory
                if (string.IsNullOrEmpty(operatingSystemFields))
                {
                    operatingSystemFields = FilterAvailableFields("Win32_OperatingSystem", "Caption,Version,CSDVersion,BuildNumber,OSArchitecture,CountryCode,SystemDirectory,WindowsDirectory");
                }

                using (var searcher = new ManagementObjectSearcher(new ObjectQuery("select " + operatingSystemFields + " from Win32_OperatingSystem")))
                {
                    using (var rec1Collection = searcher.Get())
                    {
                        foreach (ManagementObject rec1 in rec1Collection)
                        {
                            sb.Append("Caption=");
                            sb.AppendLine(GetPropertyValue(rec1, "Caption").ToString());
                            sb.Append("Version=");
                            sb.AppendLine(GetPropertyValue(rec1, "Version").ToString());
                            sb.Append("CSDVersion=");
                            sb.AppendLine(GetPropertyValue(rec1, "CSDVersion").ToString());
                            sb.Append("BuildNumber=");
                            sb.AppendLine(GetPropertyValue(rec1, "BuildNumber").ToString());
                            sb.Append("Architecture=");
                            sb.AppendLine(GetPropertyValue(rec1, "OSArchitecture").ToString());
                            sb.Append("CountryCode=");
                            sb.AppendLine(GetPropertyValue(rec1, "CountryCode").ToString());
                            sb.Append("CurrentCulture=");
                            sb.AppendLine(CultureInfo.CurrentCulture.ToString());
                            sb.Append("CurrentUICulture=");
                            sb.AppendLine(CultureInfo.CurrentUICulture.ToString());
                            sb.Append("InstalledUICulture=");
                            sb.AppendLine(CultureInfo.InstalledUICulture.ToString());
                            sb.Append("SystemDir=");
                            sb.AppendLine(GetPropertyValue(rec1, "SystemDirectory").ToString());
                            sb.Append("WindowsDir=");
                            sb.AppendLine(GetPropertyValue(rec1, "WindowsDirectory").ToString());
                            sb.Append("TempDir=");
                            sb.AppendLine(Path.GetTempPath());
                            sb.Append("AppDataPath=");
                            sb.AppendLine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                            sb.Append("LocalAppDataPath=");
                            sb.Append(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
                            break;
                        }
                    }
                }

                return sb.ToString();
            }
            catch
            {

            }
            finally
            {
                try
                {
                    rval = sb == null ? string.Empty : sb.ToString();
                }
                catch
                {
                    rval = string.Empty;
                }
            }

            return rval;
        }

        [NotNull]
        private static string GetPrinterAvailability(int value)
        {
            switch (value)
            {
                case 1:
                    return "other";
                case 3:
                    return "running/full power";
                case 4:
                    return "warning ";
                case 5:
                    return "in test ";
                case 6:
                    return "not applicable";
                case 7:
                    return "power off";
                case 8:
                    return "off line";
                case 9:
                    return "off duty";
                case 10:
                    return "degraded";
                case 11:
                    return "not installed";
                case 12:
                    return "install error";
                case 13:
                    return "power save - unknown";
                case 14:
                    return "power save - low power mode";
                case 15:
                    return "power save - standby";
                case 16:
                    return "power cycle";
                case 17:
                    return "power save - warning";
                default:
                    return "unknown";
            }
        }

        [NotNull]
        private static string GetPrinterCapabilities([NotNull] IEnumerable<ushort> values)
        {
            var sb = new StringBuilder();

            var index = 1;
            using (var enumerator = values.GetEnumerator())
            {
                // Capability codes are joined with ";". Unmapped codes are written as "Unknown",
                // so the number of entries always matches the input.
                while (enumerator.MoveNext())
                {
                    var current = enumerator.Current;

                    if (index > 1)
                    {
                        sb.Append(";");
                    }

                    switch (current)
                    {
                        case 2:
                            sb.Append("Color");
                            break;
                        case 3:
                            sb.Append("Duplex");
                            break;
                        case 4:
                            sb.Append("Copies");
                            break;
                        case 5:
                            sb.Append("Collation");
                            break;
                        case 6:
                            sb.Append("Stapling");
                            break;
                        case 7:
                            sb.Append("Trancparency");
                            break;
                        case 8:
                            sb.Append("Punch");
                            break;
                        case 9:
                            sb.Append("Cover");
                            break;
                        case 10:
                            sb.Append("Bind");
                            break;
                        case 11:
                            sb.Append("Black&White");
                            break;
                        case 12:
                            sb.Append("OneSided");
                            break;
                        case 13:
                            sb.Append("TwoSidedLongEdge");
                            break;
                        case 14:
                            sb.Append("TwoSidedShortEdge");
                            break;
                        case 15:
                            sb.Append("Portrait");
                            break;
                        case 16:
                            sb.Append("Landscape");
                            break;
                        case 17:
                            sb.Append("ReversePortrait");
                            break;
                        case 18:
                            sb.Append("ReverseLandscape");
                            break;
                        case 19:
                            sb.Append("High Quality");
                            break;
                        case 20:
                            sb.Append("Normal Quality");
                            break;
                        case 21:
                            sb.Append("Low Quality");
                            break;
                        default:
                            sb.Append("Unknown");
                            break;
                    }

                    index++;
                }
            }

            return sb.ToString();
        }

        [NotNull]
        private static string GetPrinterErrorState(int value)
        {
            switch (value)
            {
                case 1:
                    return "other";
                case 2:
                    return "no error";
                case 3:
                    return "low paper";
                case 4:
                    return "no paper";
                case 5:
                    return "low toner";
                case 6:
                    return "no toner";
                case 7:
                    return "door open";
                case 8:
                    return "jammed";
                case 9:
                    return "offline";
                case 10:
                    return "service requested";
                case 11:
                    return "output bin full";
                default:
                    return "unknown";
            }
        }

        [NotNull]
        private static string GetPrinterInformation()
        {
            string rval;

            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();

                // Fragen, ob auf aktuellem System Win32_Printer mit folgenden Attributen unterstuetzt wird:
                // Caption, Name, Description, DriverName, HorizontalResolution, VerticalResolution, PrinterStatus, ExtendedPrinterStatus,
                // PrinterState, Status, DetectedErrorState, ConfigManagerErrorCode, Capabilities, Availability, Default
                if (string.IsNullOrEmpty(printerFields))
                {
                    printerFields = FilterAvailableFields("Win32_Printer", "Caption,Name,Description,DriverName,HorizontalResolution,VerticalResolution,PrinterStatus,ExtendedPrinterStatus,PrinterState,Status,DetectedErrorState,ConfigManagerErrorCode,Capabilities,Availability,Default");
                }

                using (var searcher =
                    new ManagementObjectSearcher(
                        new ObjectQuery("select " + printerFields + " from Win32_Printer WHERE Default=\"True\"")))
                {
                    using (var coll = searcher.Get())
                    {
                        foreach (ManagementObject printer in coll)
                        {
                            sb.Append("Caption=");
                            sb.AppendLine(GetPropertyValue(printer, "Caption").ToString());
                            sb.Append("Name=");
                            sb.AppendLine(GetPropertyValue(printer, "Name").ToString());
                            sb.Append("Description=");
                            sb.AppendLine(GetPropertyValue(printer, "Description").ToString());
                            sb.Append("DriverName=");
                            sb.AppendLine(GetPropertyValue(printer, "DriverName").ToString());
                            sb.Append("HorizontalResolution=");
                            sb.AppendLine(GetPropertyValue(printer, "HorizontalResolution").ToString());
                            sb.Append("VerticalResolution=");
                            sb.AppendLine(GetPropertyValue(printer, "VerticalResolution").ToString());
                            sb.Append("PrinterStatus=");
                            sb.AppendLine(GetPrinterStatus(GetIntPropertyValue(printer, "PrinterStatus")));
                            sb.Append("ExtendedPrinterStatus=");
                            sb.AppendLine(GetPrinterStatus(GetIntPropertyValue(printer, "ExtendedPrinterStatus")));
                            sb.Append("PrinterState=");
                            sb.AppendLine(GetPrinterState(GetIntPropertyValue(printer, "PrinterState")));
                            sb.Append("Status=");
                            sb.AppendLine(GetPropertyValue(printer, "Status").ToString());
                            sb.Append("DetectedErrorState=");
                            sb.AppendLine(GetPrinterErrorState(GetIntPropertyValue(printer, "DetectedErrorState")));
                            sb.Append("ConfigManagerErrorCode=");
                            sb.AppendLine(GetPropertyValue(printer, "ConfigManagerErrorCode").ToString());
                            sb.Append("Capabilities=");
                            sb.AppendLine(
                                GetPrinterCapabilities((ushort[])GetPropertyValue(printer, "Capabilities")));
                            sb.Append("Availability=");
                            sb.Append(GetPrinterAvailability(GetIntPropertyValue(printer, "Availability")));
                            break;
                        }
                    }
                }

                return sb.ToString();
            }
            catch
            {

            }
            finally
            {
                try
                {
                    rval = sb == null ? string.Empty : sb.ToString();
                }
                catch
                {
                    rval = string.Empty;
                }
            }

            return rval;
        }

        [NotNull]
        private static string GetPrinterState(int value)
        {
            switch (value)
            {
                case 0:
                    return "unknown";
                case 1:
                    return "paused";
                case 2:
                    return "error";
                case 3:
                    return "pending deletion";
                case 4:
                    return "paper jam";
                case 5:
                    return "paper out";
                case 6:
                    return "manual feed";
                case 7:
                    return "paper problem";
                case 8:
                    return "offline";
                case 9:
                    return "i/o active";
                case 10:
                    return "busy";
                case 11:
                    return "printing";
                case 12:
                    return "output bin full";
                case 13:
                    return "not available";
                case 14:
                    return "waiting";
                case 15:
                    return "processing";
                case 16:
                    return "initialization";
                case 17:
                    return "warming up";
                case 18:
                    return "toner low";
                case 19:
                    return "no toner";
                case 20:
                    return "page punt";
                case 21:
                    return "User Intervention Required";
                case 22:
                    return "out of memory";
                case 23:
                    return "door open";
                case 24:
                    return "server unknown";
                case 25:
                    return "power save";
                default:
                    return "unknown";
            }
        }

        [NotNull]
        private static string GetPrinterStatus(int value)
        {
            switch (value)
            {
                case 1:
                    return "other";
                case 3:
                    return "idle";
                case 4:
                    return "printing";
                case 5:
                    return "warming up";
                case 6:
                    return "stopped printing";
                case 7:
                    return "offline";
                case 8:
                    return "paused";
                case 9:
                    return "error";
                case 10:
                    return "busy";
                case 11:
                    return "not available";
                case 12:
                    return "waiting";
                case 13:
                    return "processing";
                case 14:
                    return "initialization";
                case 15:
                    return "power save";
                case 16:
                    return "pending deletion";
                case 17:
                    return "i/o active";
                case 18:
                    return "manuel feed";
                default:
                    return "unknown";
            }
        }

        [NotNull]
        private static string GetProcessorInformation()
        {
            string rval;

            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();

                // Fragen, ob auf aktuellem System Win32_Processor mit folgenden Attributen unterstuetzt wird:
                // Name, Description, MaxClockSpeed, NumberOfCores, NumberOfLogicalProcessors, L2CacheSize, L2CacheSpeed, LoadPercentage
                if (string.IsNullOrEmpty(processorFields))
                {
                    processorFields = FilterAvailableFields("Win32_Processor", "Name,Description,MaxClockSpeed,NumberOfCores,NumberOfLogicalProcessors,L2CacheSize,L2CacheSpeed,LoadPercentage");
                }

                using (var searcher = new ManagementObjectSearcher(new ObjectQuery("select " + processorFields + " from Win32_Processor")))
                {
                    using (var rec1Collection = searcher.Get())
                    {
                        foreach (ManagementObject rec1 in rec1Collection)
                        {
                            sb.Append("Processor=");
                            sb.AppendLine(GetPropertyValue(rec1, "Name").ToString());
                            sb.Append("Description=");
                            sb.AppendLine(GetPropertyValue(rec1, "Description").ToString());
                            sb.Append("MaxClockSpeed=");
                            sb.AppendLine(GetPropertyValue(rec1, "MaxClockSpeed").ToString());
                            sb.Append("NumberOfCores=");
                            sb.AppendLine(GetPropertyValue(rec1, "NumberOfCores").ToString());
                            sb.Append("NumberOfLogicalProcessors=");
                            sb.AppendLine(GetPropertyValue(rec1, "NumberOfLogicalProcessors").ToString());
                            sb.Append("L2CacheSize=");
                            sb.AppendLine(GetPropertyValue(rec1, "L2CacheSize").ToString());
                            sb.Append("L2CacheSpeed=");
                            sb.AppendLine(GetPropertyValue(rec1, "L2CacheSpeed").ToString());
                            sb.Append("L3CacheSize=");
                            sb.AppendLine(GetPropertyValue(rec1, "L3CacheSize").ToString());
                            // L3CacheSize and L3CacheSpeed are not in the select list, so they
                            // print empty unless WMI returns them anyway.
                            sb.Append("L3CacheSpeed = ");
                            sb.AppendLine(GetPropertyValue(rec1, "L3CacheSpeed").ToString());
                            sb.Append("LoadPercentage=");
                            sb.Append(GetPropertyValue(rec1, "LoadPercentage"));
                            break;
                        }
                    }
                }
                return sb.ToString();
            }
            catch
            {

            }
            finally
            {
                try
                {
                    rval = sb == null ? string.Empty : sb.ToString();
                }
                catch
                {
                    rval = string.Empty;
                }
            }

            return rval;
        }

        //good examples to understand the easiest way
        //https://learn.microsoft.com/de-de/dotnet/api/system.management.managementbaseobject.getpropertyvalue?view=net-7.0
        [NotNull]
        private static object GetPropertyValue(ManagementBaseObject obj, string propName)
        {
            // Any failure to read a property, for example one not in the select list, becomes an
            // empty string. The .ToString() calls on the result therefore never see null.
            object rval = null;
            try
            {
                rval = obj.GetPropertyValue(propName);
            }
            catch
            {
                // ignored
            }

            // A null result is replaced by string.Empty. Callers that cast the result must handle
            // that string. GetIntPropertyValue maps it to -1, so the lookup tables print
            // "unknown".
            if (rval == null)
            {
                return string.Empty;
            }


            return rval;
        }

        [NotNull]
        private static string GetSummaryAssessmentInformation()
        {
            var sb = new StringBuilder();

            try
            {
                // Win32_WinSAT is queried with "*", so no field filtering is needed. On systems
                // without this class, the catch leaves the section empty.
                using (var searcher = new ManagementObjectSearcher(new ObjectQuery("select * from Win32_WinSAT")))
                {
                    using (var rec1Collection = searcher.Get())
                    {
                        foreach (ManagementObject rec1 in rec1Collection)
                        {
                            sb.Append("CPUScore=");
                            sb.AppendLine(GetPropertyValue(rec1, "CPUScore").ToString());
                            sb.Append("D3DScore=");
                            sb.AppendLine(GetPropertyValue(rec1, "D3DScore").ToString());
                            sb.Append("DiskScore=");
                            sb.AppendLine(GetPropertyValue(rec1, "DiskScore").ToString());
                            sb.Append("GraphicsScore=");
                            sb.AppendLine(GetPropertyValue(rec1, "GraphicsScore").ToString());
                            sb.Append("MemoryScore=");
                            sb.AppendLine(GetPropertyValue(rec1, "MemoryScore").ToString());
                            sb.Append("WinSPRLevel=");
                            sb.Append(GetPropertyValue(rec1, "WinSPRLevel"));
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            return sb.ToString();
        }

        [NotNull]
        private static string GetWorkItemInformation(WorkItem workItem)
        {
            try
            {
                // The work item dump is given 100 ms from now, so a large tree cannot stall error
                // reporting.
                var timeout = DateTime.Now.AddMilliseconds(100);
                return DumpWorkItemTree(workItem, timeout);
            }
            catch
            {
            }

            return "Error while dumping WorkItem information";
        }


        /// <summary>
        /// collect itm server information
        /// </summary>
        [NotNull]
        private static string GetItmInformation()
        {
            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();

                // The 64-bit registry view is forced here, unlike the other reads, which use
                // RegistryView.Default. This makes the key readable from a 32-bit process too.
                using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    using (var subKey = localMachine.OpenSubKey(@"SOFTWARE\DATEVitm\ServerVariablen"))
                    {
                        if (subKey != null)
                        {
                            object osDomain = subKey.GetValue(@"OSDomain");
                            sb.AppendFormat("OSDomain={0}", osDomain);
                            sb.AppendLine();

                            // When the key is missing, the method falls through and returns an
                            // empty string, not an error text.
                            return sb.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    return string.Format(CultureInfo.InvariantCulture, "ERROR: {0}{1}{2}{3}",
                        Environment.NewLine, ex.Message, Environment.NewLine,
                        sb == null ? string.Empty : sb.ToString());
                }
                catch
                {
                    return "Error while reading ITM information";
                }
            }

            return string.Empty;
        }

        [NotNull]
        private static string GetWorkItemName([NotNull] WorkItem workItem)
        {
            var workItemText = new StringBuilder(string.Empty);

            try
            {
                workItemText.Append(workItem.GetType().FullName);

                if (workItem.Status == WorkItemStatus.Terminated)
                {
                    workItemText.Append(" T");
                }
                else
                {
                    // In the work item name, " RWI" marks a node with no parent and " A" marks an
                    // active node. Terminated nodes get only " T".
                    if (workItem.Parent == null)
                    {
                        workItemText.Append(" RWI");
                    }

                    if (workItem.Status == WorkItemStatus.Active)
                    {
                        workItemText.Append(" A");
                    }
                }
            }
            catch
            {
            }

            return workItemText.ToString();
        }

        [NotNull]
        private static string ReadTestSystemInformation()
        {
            var testSystemInformation = new StringBuilder(string.Empty);

            try
            {
                using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var subKey =
                        localMachine.OpenSubKey(@"SOFTWARE\CynoTro\AdditionalInfos\SystemsEngineering"))
                    {
                        if (subKey != null)
                        {
                            // The leading newline separates these lines from TotalPhysicalMemory.
                            // That line is written without a trailing newline.
                            testSystemInformation.AppendLine();

                            // A missing value, or one that is not a string, prints as
                            // "Testsystemkennung=" with nothing after it.
                            testSystemInformation.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}={1}",
                                "Testsystemkennung", subKey.GetValue("Testsystemkennung") as string));

                            testSystemInformation.Append(string.Format(CultureInfo.InvariantCulture, "{0}={1}",
                                "Testsystemansprechpartner", subKey.GetValue("Testsystemansprechpartner") as string));
                        }
                    }
                }
            }
            catch
            {
            }

            return testSystemInformation.ToString();
        }
    }
}
