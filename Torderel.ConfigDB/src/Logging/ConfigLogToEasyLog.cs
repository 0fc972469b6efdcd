using System;
using System.Collections.Generic;
using System.Text;
using Torderel.ConfigDB;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Helpers;
using System.Threading;
using Torderel.ConfigDB.InternalSettings;
using System.Globalization;
using System.Reflection;
using System.IO;

namespace Torderel.ConfigDB.Logging
{
    /// <summary>
    /// "static class ConfigLog" to wrap functionality to EasyLog and EasyTrace.
    /// </summary>
    internal static class ConfigLogToEasyLogAndTrace
    {
        static private EasyLogMulti static_EasyErrLog;
        static private EasyTraceMulti static_EasyTracing;

        static private bool _writeHeader = true;
        /// <summary>
        /// Must be set before the first GetEasyTrace call; afterwards the trace instance and its
        /// target are already fixed.
        /// </summary>
        public static bool WriteHeader
        {
            get
            {
                return _writeHeader;
            }
            set
            {
                _writeHeader = value;
            }
        }

        // just for creation of single instance
        internal static EasyLogMulti GetEasyErrorLog()
        {
            // Lazy creation with no locking; two threads arriving at once could each create an
            // instance, and the last assignment wins.
            if (ConfigLogToEasyLogAndTrace.static_EasyErrLog == null)
            {
                ConfigLogToEasyLogAndTrace.static_EasyErrLog = new EasyLogMulti();
                ConfigLogToEasyLogAndTrace.static_EasyErrLog.LogFileName = "Kdb.pro_err.log";
                string localPath = InternalSettingsTyped.GetTypedInternalSettings().ErrorLoggingPath;
                ConfigLogToEasyLogAndTrace.static_EasyErrLog.LogPath = localPath;
                ConfigLogToEasyLogAndTrace.static_EasyErrLog.MaxFileLengthForGc = InternalSettingsTyped.GetTypedInternalSettings().ErrorLoggingMaxLogFileLength;
                ConfigLogToEasyLogAndTrace.static_EasyErrLog.MaxFileLengthForBiggestTolerableLength = InternalSettingsTyped.GetTypedInternalSettings().ErrorLoggingMaxFileLengthForBiggestTolerableLength;
                // The directory is created after the log settings are applied but before the first
                // write.
                TorderelSecureDirectory.Create(localPath);
            }

            return ConfigLogToEasyLogAndTrace.static_EasyErrLog;
        }

        // just for creation of single instance
        internal static EasyTraceMulti GetEasyTrace()
        {
            if (ConfigLogToEasyLogAndTrace.static_EasyTracing == null)
            {
                ConfigLogToEasyLogAndTrace.static_EasyTracing = new EasyTraceMulti();
                string path = InternalSettingsTyped.GetTypedInternalSettings().TracingPath;
                // With WriteHeader false no path target is set, so the trace target is created
                // later by TargetTraceLog without a path or environment header.
                if (WriteHeader == true)
                {
                    ConfigLogToEasyLogAndTrace.static_EasyTracing.SetLogPathTarget(path);
                }
            }
            return ConfigLogToEasyLogAndTrace.static_EasyTracing;
        }

        public static void LogException(Exception ex)
        {
            string printException = EasyLogMulti.FormatException(ex);
            LogToAllLogTargets(printException);
        }

        /// <summary>
        /// Logs various targets.
        /// </summary>
        private static void LogToAllLogTargets(string sException)
        {
            // to normal error log
            if (InternalSettingsTyped.GetTypedInternalSettings().ErrorLoggingActive)
            {
                // The error log is only written when ErrorLoggingActive is set; the trace write
                // below is independent of it.
                GetEasyErrorLog().LogMessageConsiderMaxFile(sException);
            }

            // also write to trace
            if (InternalSettingsTyped.GetTypedInternalSettings().TracingActive)
            {
                GetEasyTrace().WriteWithIndent(sException);
                // Separator so consecutive exceptions stay distinguishable inside the indented
                // trace.
                GetEasyTrace().WriteWithIndent("**********************************************************");
            }
        }

        /// <summary>
        /// Same targets as LogException, but with the shorter remote client formatting.
        /// </summary>
        public static void LogExceptionMiniRemoteClientInfo(Exception ex)
        {
            string printException = EasyLogMulti.FormatMiniExceptionRemoteInfo(ex);
            LogToAllLogTargets(printException);
        }
    }

    /// <summary>
    /// Dummy Implementation of Method Trace for use when tracing is not wanted
    /// </summary>
    public sealed class DummyConfigMethodTrace : IConfigMethodTrace
    {
        /// <summary>
        /// Does nothing, so a using block around it costs no trace output.
        /// </summary>
        public void Dispose(){}
        public bool HasReturnValue{get; set;}
        public object ReturnValue{get{return null;}set{}}
    }

    /// <summary>
    /// EasyTrace "multi":<br/>
    /// -Makes trace <br/>
    /// -MemoryTrace on Error <br/>
    /// </summary>
    internal class EasyTraceMulti
    {
        /// <summary>
        /// List of lists (Tracing).
        /// Top Level calles are first sublist, and on error these top level call memory trace is dumped.
        /// </summary>
        private readonly List<List<string>> m_memTraceTopLevelCalls = new List<List<string>>();

        /// <summary>
        /// Null until SetLogPathTarget or TargetTraceLog first runs; after that it is never
        /// replaced.
        /// </summary>
        private EasyLogMulti m_easyLogTraceTarget;

        public EasyLogMulti SetLogPathTarget(string pathTarget)
        {
            // set only one time
            if (m_easyLogTraceTarget == null)
            {
                // ignore errors
                try
                {
                    // create object (will not write anouthing into file)
                    m_easyLogTraceTarget = new EasyLogMulti();
                    // Path is assigned before the tracing check, so a later switch to active
                    // tracing still writes to this path.
                    m_easyLogTraceTarget.LogPath = pathTarget;

                    // write output only if trace is wanted
                    if (InternalSettingsTyped.GetTypedInternalSettings().TracingActive)
                    {
                        // write trace output
                        TorderelSecureDirectory.Create(pathTarget);

                        // with full header information
                        var headerInfo = GetFullEnvironmentInfoList();
                        // The environment header is written once, only when the target is first
                        // created and tracing is active at that moment.
                        foreach (var s in headerInfo)
                        {
                            m_easyLogTraceTarget.LogMessageRaw(s);
                        }
                    }
                }
                catch
                {
                    // do NOTHING!!!
                }
            }
            return m_easyLogTraceTarget;
        }

        /// <summary>
        /// Snapshot of environment, settings, process, loaded ConfigDB assemblies and all
        /// environment variables, written at the head of each trace file.
        /// </summary>
        public static List<string> GetFullEnvironmentInfoList()
        {
            List<string> l = new List<string>();
            l.Add("************* KONFIGDB.pro " + Torderel.ConfigDB.Intern.ConfigDBIntern.configdbInternalVersionIdentifier + " *******************");
            l.Add("UserName: " + Environment.UserName);
            l.Add("UserInteractive: " + Environment.UserInteractive.ToString());
            l.Add("MachineName: " + Environment.MachineName);
            l.Add("Is64BitOperatingSystem: " + Environment.Is64BitOperatingSystem.ToString());
            l.Add("Is64BitProcess: " + Environment.Is64BitProcess.ToString());
            l.Add("CLR-Version: " + (Environment.Version != null ? Environment.Version.ToString() : null));
            l.Add("ProcessorCount: " + Environment.ProcessorCount.ToString());
            l.Add("OSVersion: " + (Environment.OSVersion != null ? Environment.OSVersion.ToString() : null));

            l.Add("Liste der internen Einstellungen:");
            Dictionary<string, string> internalList = InternalSettingsTyped.GetTypedInternalSettings().GetShortListOfSettings();
            foreach (KeyValuePair<string, string> s in internalList)
            {
                // Keys are padded left-aligned to 50 characters so the values line up, e.g. "
                // TracingActive" followed by spaces up to column 54 and "= True".
                l.Add(("    {0,-50} = {1}".FormatInvariant(s.Key, s.Value)));
            }
            l.Add("");

            string filename = Torderel.Framework.ApplicationModel.CurrentProcessInfo.MainModuleFileName ?? "<null>";
            l.Add("Process.ProcessId: " + Torderel.Framework.ApplicationModel.CurrentProcessInfo.IdString);
            l.Add("Process.MainModule.Filename: " + filename);
            l.Add("Commandline: " + Environment.CommandLine);
            l.Add("");
            l.Add("CurrentThread.ManagedThreadId: " + Thread.CurrentThread.ManagedThreadId);
            l.Add("CurrentThread.IsBackground: " + Thread.CurrentThread.IsBackground);

            l.Add("****************************************************");
            l.Add("");
            l.Add("Liste der geladenen Torderel.Config.*-Assemblies in der AppDomain:");
            Assembly[] a = AppDomain.CurrentDomain.GetAssemblies();
            l.Add("CurrentDomain-Id: " + AppDomain.CurrentDomain.Id);
            l.Add("CurrentDomain-Name: " + AppDomain.CurrentDomain.FriendlyName);
            l.Add("CurrentDomain-IsDefaultAppDomain: " + AppDomain.CurrentDomain.IsDefaultAppDomain());
            string okTyp = "";
            foreach (Assembly one in a)
            {
                okTyp = one.GetName().Name.ToUpperInvariant();
                // Matches on the upper-cased simple name, so any assembly whose name contains
                // TORDEREL.CONFIGDB in any case is listed.
                if (okTyp.IndexOf("TORDEREL.CONFIGDB", StringComparison.Ordinal) != -1)
                {
                    l.Add(">>> " + okTyp + " <<<");
                    l.Add("{0,-30}: {1}".FormatInvariant("FullName", one.FullName));
                    l.Add("{0,-30}: {1}".FormatInvariant("Fullpath", one.Location));
                    l.Add("{0,-30}: {1}".FormatInvariant("BuildVersion", one.GetName().Version));
                    l.Add("{0,-30}: {1}".FormatInvariant("ProcessorArchitecture", one.GetName().ProcessorArchitecture));
                    l.Add("{0,-30}: {1}".FormatInvariant("LoadedWithFullTrust", one.IsFullyTrusted));
                    l.Add("{0,-30}: {1}".FormatInvariant("UsedCLR", one.ImageRuntimeVersion));
                    l.Add("{0,-30}: {1}".FormatInvariant("LoadedFromGAC", one.GlobalAssemblyCache));
                    l.Add("ReferencedAssemblies: ");
                    AssemblyName[] referenced = one.GetReferencedAssemblies();
                    foreach(AssemblyName refAss in referenced)
                    {
                        l.Add("    " + refAss.FullName + "(" + refAss.CodeBase + ")");
                    }
                    l.Add("");
                }
            }
            l.Add("****************************************************");
            l.Add("");
            l.Add("Windows-Environment-Varialbes");
            System.Collections.IDictionary environmenVariables = Environment.GetEnvironmentVariables();
            foreach (System.Collections.DictionaryEntry aDict in environmenVariables)
            {
                l.Add(String.Format(CultureInfo.InvariantCulture, "{0}={1}", aDict.Key, aDict.Value));
            }
            l.Add("");
            l.Add("****************************************************");
            return l;
        }

        /// <summary>
        /// Trace log target, created on first use.
        /// </summary>
        private EasyLogMulti TargetTraceLog
        {
            get
            {
                if (m_easyLogTraceTarget == null)
                {
                    m_easyLogTraceTarget = new EasyLogMulti();
                }
                return m_easyLogTraceTarget;
            }
        }

        /// <summary>
        /// Indent depth.
        /// </summary>
        public int IndentLevel { get; private set; }

        /// <summary>
        /// Write some log text with indent level + 2.
        /// </summary>
        public void MethodBeginIncrementIndent(System.Reflection.MethodBase caller, string MethName, params Object[] parameters)
        {
            // Level 0 means a new top-level call starts; it gets a fresh sublist, and only the
            // latest one is kept, so the memory trace covers one top-level call.
            if (IndentLevel == 0)
            {
                List<string> oneTopLevelCallTrace = new List<string>();
                m_memTraceTopLevelCalls.Add(oneTopLevelCallTrace);

                // just hold the trace of the latest top level call
                if (m_memTraceTopLevelCalls.Count > 1)
                {
                    m_memTraceTopLevelCalls.RemoveAt(0);
                }
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("->");
            if (caller == null)
            {
                sb.Append("<caller=null>");
            }
            else
            {
                // DeclaringType can be null for some methods, such as global module methods, which
                // would throw here.
                sb.Append(caller.DeclaringType.FullName);
                sb.Append('.');
                sb.Append(caller.Name);
            }
            sb.Append("(");
            if (parameters != null)
            {
                bool first = true;
                foreach (Object o in parameters)
                {
                    if (!first)
                    {
                        sb.Append(", ");
                    }
                    // Parameters use ToString, so the trace shows whatever each argument type
                    // chooses to print.
                    sb.Append((null == o) ? "<null>" : o.ToString());
                    first = false;
                }
            }
            sb.Append(")");
            WriteWithIndent(sb.ToString());
            // Indent rises after the entry line is written, so the "->" line sits at the caller's
            // depth and its body one level deeper.
            this.IndentLevel++;
        }

        public void MethodEndDecrementIndent()
        {
            // Clamped at 0 so an unmatched end call cannot produce a negative indent; the "<-"
            // line is written at the restored depth.
            this.IndentLevel--;
            if (this.IndentLevel < 0)
            {
                this.IndentLevel = 0;
            }
            WriteWithIndent("<-");
        }

        public void WriteWithIndent(string s)
        {
            bool writeTrace = InternalSettingsTyped.GetTypedInternalSettings().TracingActive;
            bool holdMemTrace = InternalSettingsTyped.GetTypedInternalSettings().MemoryTraceOnError;

            if (writeTrace == false && holdMemTrace == false)
            {
                // everything is off
                return;
            }

            // Both settings are read on every call, so turning tracing on or off at run time takes
            // effect immediately.
            StringBuilder sb = TargetTraceLog.GetStdLinePrefix();

            // Indent for trace
            for (int i = 0; i < this.IndentLevel; i++)
            {
                // Two spaces per level, e.g. level 3 adds six spaces after the standard prefix.
                sb.AppendFormat(CultureInfo.InvariantCulture, @"  ");// 2 spaces per indent
            }

            // log        
            sb.Append(s);
            string sStdLine = sb.ToString();

            // Log to "normal" trace (if wanted)
            if (writeTrace == true)
            {
                this.TargetTraceLog.LogMessageRaw(sStdLine);
            }

            // Backup to our internal list
            if (holdMemTrace == true && m_memTraceTopLevelCalls.Count > 0)
            {
                List<string> traceList = m_memTraceTopLevelCalls[m_memTraceTopLevelCalls.Count - 1];
                traceList.Add(sStdLine);
            }
        }

        /// <summary>
        /// Returns only the retained top-level call, one line per entry; empty if no call has
        /// started.
        /// </summary>
        public string GetMemoryTrace()
        {
            StringBuilder sb = new StringBuilder();
            foreach (List<string> output in m_memTraceTopLevelCalls)
            {
                foreach (string s in output)
                {
                    sb.AppendLine(s);
                }
            }
            return sb.ToString();
        }

        public bool MemoryTraceRunningDueToConfiguration
        {
            get
            {
                return InternalSettingsTyped.GetTypedInternalSettings().MemoryTraceOnError;
            }
        }
    }

}
