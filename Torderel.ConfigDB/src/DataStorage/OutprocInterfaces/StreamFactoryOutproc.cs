using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.ServiceProcess;
using System.Text;
using Torderel.Framework.RemoteServiceModel;
using Torderel.ConfigDB.DataStorage.DsServiceCalls;
using Torderel.ConfigDB.DataAccess;
using Torderel.ConfigDB.Helpers.AdPrincipal;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Logging.ServiceMonitoringSystem;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Microsoft.Win32;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
    [RemoteService(typeof(IStreamServerOutproc))]
    public class StreamFactoryOutproc : IStreamServerOutproc
    {
        public StreamFactoryOutproc()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                try
                {
                    // Set before any other startup work, so everything built from here on,
                    // including the server configuration below, runs with this context flag
                    // already on.
                    InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext = true;
                    QoSCallStatistics = new QoSCallStatistics();

                    var startupDetails = new StringBuilder();
                    startupDetails.AppendLine("Der Dienst wurde gestartet.");
                    startupDetails.AppendLine(string.Empty);

                    // Runs before the partition configuration is built. It returns a text in every
                    // case and never throws, so start-up always continues.
                    var lanManDependencyInfo = WaitForLanManServerServiceStart(); // try to workaround #60892
                    var computerDomainInfo = ExistenceComputerInDomain();        // Information about whether the system is connected to a domain or not (#67655: Diagnoseinformationen fuer LAN Manger erweitern)

                    ConfigDBPrivate.ServerConfiguration.ConfigServerConfiguration cfg = new ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigServerConfiguration();
                    // Static flag, so it applies to the whole process rather than only to this
                    // configuration instance.
                    ConfigDBPrivate.ServerConfiguration.ConfigServerConfiguration.IsServerNewStart = true;


                    startupDetails.AppendLine("Dieser Server ist ein ConfigDB-Server (IsConfigDBServer): " + (cfg.IsConfigDBServer ? "JA" : "NEIN"));
                    startupDetails.AppendLine("Dieser Server verwaltet mehrere ConfigDB-Partitionen (IsMultiPartitionConfigDBServer): " + (cfg.IsMultiPartitionConfigDBServer ? "JA" : "NEIN"));

                    if (cfg.IsConfigDBServer)
                    {
                        // Started explicitly here and only on a ConfigDB server; other servers
                        // never start the pipe from this constructor.
                        ServiceCallSystem.ServiceCallPipe.Instance.ForceStartPipeService(); // Aus mir unbekannten Gruenden kann es Probleme machen, im Constructor dieses Startmechanismus zu warten, daher hier mit ForceStart

                        startupDetails.AppendLine("");
                        startupDetails.AppendLine("Partitionen:");
                        ConfigDBPrivateInterfaces.ServerConfiguration.IConfigPartitionConfiguration[] alle = cfg.GetOrBuildPartitionConfigurations();
                        startupDetails.AppendLine(ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations.PartitionListToString.OutputToString(alle));

                        startupDetails.AppendLine("LegacyMasterPartition: " + ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations.PartitionToString.OutputToString(cfg.GetSharedCentralConfigurationMasterPartition()));

                        startupDetails.AppendLine("HiddenCentralConfiguration-Verzeichnis: " + cfg.HiddenCentralConfiguration.PathLocalView);

                        Action<string> purgeConfigDbDirectory = ConfigDBComSlim.CdbConsoleForDpvd.Instance.PurgeServerConfigDbDirectory;
                        foreach (var partition in cfg.GetPartitionConfigurations())
                        {
                            // BeginInvoke runs the purge on a thread-pool thread with no callback,
                            // so the constructor never waits for it. Purges of several partitions
                            // can run at the same time as each other and as the info file writes.
                            purgeConfigDbDirectory.BeginInvoke(partition.ConfigDBPathLocalView, null, this);
                            // Each partition's share directory gets its own _ccsinfo.ini. Any
                            // failure inside is swallowed, so one bad partition never stops the
                            // start.
                            CreateCcsInfoIni(partition.ConfigDBPathShareLocalView);
                        }
                    }

                    AddAdditionalStartupInfo(startupDetails, lanManDependencyInfo, computerDomainInfo);
                    ConfigEventLog.WriteToWindowsEventLog(ConfigEventLog.EventContext.ConfigDBService, "Dienststart", ConfigEventLog.EventType.Information, 1, startupDetails.ToString());
                    ServiceMonitor.Logger.Write("Dienststart", startupDetails.ToString());
                }
                catch (Exception ex)
                {
                    string logMessage = $"Beim Start des KonfigDB-Dienstes ist ein Fehler aufgetreten.{Environment.NewLine}{ex}";
                    ConfigEventLog.WriteToWindowsEventLog(ConfigEventLog.EventContext.ConfigDBService, "Dienststart", ConfigEventLog.EventType.Warning, 1, logMessage);
                    ServiceMonitor.Logger.Write(ex);
                    // Rethrown after both logs are written, so a failed start is recorded and
                    // still reaches the host instead of leaving a half-initialised service
                    // running.
                    throw;
                }
            }
        }

        /// <summary>
        /// Checks if the system is connected to a domain or not (more information is available in the comment below)
        /// </summary>
        /// <returns>
        /// string information concerning this check
        /// </returns>
        /// <remarks>
        /// This method calls the ConfigDB.Helpers.AdPrincipal.DomainExistence.ExistCurrentComputerDomain.ExistCurrentComputerDomain one inside it.
        /// Purpose of this method is to know whether domain related queries can be done or not
        /// Information is given either about whether the CanonicalName property is null or not but also whether,
        /// the user - who's starting the ConfigDBService- forces to use the domain or not...
        /// Knowing that,the user enables or disables the do_not_check_for_joined_domain=”true” in
        /// TORDERELGlobalParameters.xml he will be able to choose if he wishes to active / deactivate the whole
        /// ConfigDB's domain adherence (when active the service won't use domain-related functionalities)
        /// In all cases, written information in the event log show whether the service can or cannot use the domain related functionalities
        /// </remarks>
        private string ExistenceComputerInDomain()
        {
            //In case (do_not_check_for_joined_domain active) that the user forces not to check for an existing domain(configDBService is reading the file once started or before started),
            //He forces, by active this option, to consider always the system as a member of a domain
            if (InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceForceUseDomain)
            {
                // With the setting on, the real domain check is skipped and the service acts as if
                // it were in a domain.
                return "Die Domänen-Abfragen sind immer berücksichtigt, egal ob der Rechner sich in einer Domain befindet";
            }

            //In this case, the service will act naturally (if system is a member of a domain, domain related functionalities will be available, if no only the local related functionalities will be available
            bool existenceEntireDomain = DomainExistence.ExistCurrentComputerDomain();
            return existenceEntireDomain ? "Der aktuelle Rechner befindet sich in einer Domain" : "Der aktuelle Rechner befindet sich in keiner Domain";
        }

        /// <summary>
        /// Appends the version, the link time and the results of the two start-up checks below the
        /// main start text.
        /// </summary>
        private static void AddAdditionalStartupInfo(StringBuilder inOutDetailsBuilder, string lanManServerServiceDependencyInfo, string computerDomainInfo)
        {
            inOutDetailsBuilder.AppendLine(string.Empty);
            inOutDetailsBuilder.AppendLine("-------------------------");
            inOutDetailsBuilder.AppendLine("Additional startup info:");
            inOutDetailsBuilder.AppendLine("Version: " + EasyLogMulti.RetrieveAssemblyFileVersion(Assembly.GetExecutingAssembly()));
            inOutDetailsBuilder.AppendLine("BuildTime: " + EasyLogMulti.RetrieveLinkerTimestamp(Assembly.GetExecutingAssembly().Location).ToString());
            inOutDetailsBuilder.AppendLine("LanManDependencyInfo: " + lanManServerServiceDependencyInfo);
            inOutDetailsBuilder.AppendLine("ComputerDomainInfo: " + computerDomainInfo);
        }

        /// <summary>
        /// Make sure Windows services LanmanServer is running before starting the ConfigDB.
        /// As a workaround (#60892) for premature domain - enumeration, we wait for LanManServerService to be running for some seconds and proceed with startup even if this criterium isn't given after the wait. 
        /// Read is done once (when running LanmanServer) and proceed with the startup even if not running yet. The configDbService will be starting for sure but the (stacktrace) exception won't be thrown again (because the System.DirectoryServices.AccountManagement.PrincipalContext which is an internal used class, will throw the exception for all new services!!!)
        /// </summary>
        private static string WaitForLanManServerServiceStart()
        {
            try
            {
                // -1 turns the wait off. 0, or any value below -1, reaches the "not yet running"
                // branch without waiting.
                var seconds = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceStartupWaitForLanManServerServiceSeconds;
                if (seconds == -1)
                {
                    return "Wait for LanManServerService disabled due to WaitTime==-1";
                }

                using (var serviceController = new ServiceController("LanmanServer"))
                {
                    if (serviceController.Status == ServiceControllerStatus.Running)
                    {
                        return "LanManServerService was already running";
                    }

                    // Reached only while the service is not running. Manual, Unknown, AccessDenied
                    // and Error all return here as well, so the wait below only happens for
                    // services whose start mode is neither Disabled nor Manual.
                    var disabledState = GetServiceDisabledState(serviceController.ServiceName);
                    if (disabledState != StartupState.Enabled)
                    {
                        return $"LanManServerService DISABLED or UnexpectedState: {disabledState}";
                    }

                    if (seconds > 0)
                    {
                        var waitingForStartOfLanManServerServiceText = $"Waiting for LanManServerService...({seconds} sec)";
                        ConfigEventLog.WriteToWindowsEventLog(ConfigEventLog.EventContext.ConfigDBService, waitingForStartOfLanManServerServiceText, ConfigEventLog.EventType.Information, 1, waitingForStartOfLanManServerServiceText);
                        var before = DateTime.Now;
                        DateTime beginTime = before.AddSeconds(seconds);
                        // Polls every 500 ms until the deadline. With 30 seconds that is about 60
                        // polls, and the loop ends early once the status is Running.
                        while (DateTime.Now < beginTime)
                        {
                            serviceController.Refresh();
                            if (serviceController.Status == ServiceControllerStatus.Running)
                            {
                                break;
                            }
                            System.Threading.Thread.Sleep(500);
                        }
                        // The cast truncates, so 29.8 seconds is reported as 29. The status text
                        // shows whether the wait succeeded or timed out.
                        return $"Waited for {(int)DateTime.Now.Subtract(before).TotalSeconds} secs. LanManServerServiceStatus is now: {serviceController.Status}";
                    }
                    else
                    {
                        return "LanManServerService is enabled, but not yet running. Configure setting 'GtmRemoteServiceStartupWaitForLanManServerServiceSeconds'. Current service state: " + disabledState.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as the service not being installed, becomes a log line instead
                // of stopping start-up.
                return "Exception in WaitForLanManServerServiceStart: " + e.Message;
            }
        }

        private static StartupState GetServiceDisabledState(string serviceName)
        {
            // Stays Unknown when the query matches no service.
            StartupState result = StartupState.Unknown;
            try
            {
                //HRESULT: 0x80004005 E_FAIL
                //ExceptionMessage: Die Anfrage wird nicht unterstützt.
                var perm = new PermissionSet(PermissionState.Unrestricted);
                // A SecurityException from this demand is reported as AccessDenied instead of
                // Error.
                perm.Demand();

                // Backslashes are doubled first, then quotes are escaped, so the name cannot end
                // the WQL string literal. For example, a'b becomes a\'b.
                string escapedServiceName = (serviceName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                string query = "SELECT * FROM Win32_Service WHERE Name='" + escapedServiceName + "'";
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
                {
                    ManagementObjectCollection services = searcher.Get();
                    // If several objects match, the last one decides the result.
                    foreach (ManagementBaseObject svc in services)
                    {
                        ManagementObject sObj = (ManagementObject) svc;
                        if (sObj != null)
                        {
                            var startMode = sObj["StartMode"].ToString();
                            if (startMode.Equals("Disabled", StringComparison.OrdinalIgnoreCase))
                            {
                                result = StartupState.Disabled;
                            }
                            else if (startMode.Equals("Manual", StringComparison.OrdinalIgnoreCase))
                            {
                                result = StartupState.Manual;
                            }
                            else
                            {
                                // Every start mode other than Disabled or Manual, such as Auto,
                                // counts as Enabled.
                                result = StartupState.Enabled;
                            }
                        }
                    }
                }
                return result;
            }
            catch (SecurityException)
            {
                //Uncaught Exception:
                //Die Anfrage wird nicht unterstützt.HRESULT:
                //0x80004005 E_FAIL ExceptionMessage: 
                //Die Anfrage wird nicht unterstützt. StackTrace: 
                //bei System.Security.CodeAccessSecurityEngine.Check(CodeAccessPermission cap, StackCrawlMark & stackMark, Boolean isPermSet)
                //bei System.Security.PermissionSet.Demand()
                return StartupState.AccessDenied;
            }
            catch (Exception)
            {
                return StartupState.Error;
            }
        }

        /// <summary>
        /// Enabled is the only value that allows the LanmanServer wait.
        /// </summary>
        private enum StartupState
        {
            Unknown,
            Disabled, // ServiceDISABLED
            Enabled, // ServiceNOTDISABLED: On vs. ManualStart
            Manual,
            AccessDenied,
            Error
        }

        /// <summary>
        /// Called by the hosting framework when the host closes. It writes the counters gathered
        /// since the constructor ran.
        /// </summary>
        [OnHostApplicationClosingAttribute]
        public void OnHostApplicationClosing(object sender, CancelEventArgs e)
        {
            var shutdownDetails = new StringBuilder();
            shutdownDetails.AppendLine("Der Dienst wurde heruntergefahren.");
            shutdownDetails.AppendLine("Uptime: " + QoSCallStatistics.UptimeAsString);
            shutdownDetails.AppendLine("PullRequests: " + QoSCallStatistics.PullRequestTotalCount.ToString());
            shutdownDetails.AppendLine("PushRequests: " + QoSCallStatistics.PushRequestTotalCount.ToString());
            shutdownDetails.AppendLine("Exceptions2ClientThrown: " + StreamFactoryOutprocPartitionSwitch.Instance.CaughtServerExceptionsTotalCount.ToString());
            shutdownDetails.AppendLine("IsTrustedCCSMachineCallsCount:" + BusinessServerOutprocGlobal.StatisticCount.ToString());

            ConfigEventLog.WriteToWindowsEventLog(ConfigEventLog.EventContext.ConfigDBService, "Dienst heruntergefahren", ConfigEventLog.EventType.Information, 2, shutdownDetails.ToString());
            ServiceMonitor.Logger.Write("Dienstende", shutdownDetails.ToString());
            // Flushed last, so the shutdown entry written just above is persisted before the
            // process ends.
            ServiceMonitor.System.Flush();
        }

        private QoSCallStatistics QoSCallStatistics { get; set; }

        public RemoteStreamDataResponse PullStreams(string databaseDescriptorAsString, Dictionary<string, string> envAndParamsOutproc, string databaseInfoAsString)
        {
            using (ServiceMonitor.Logger.EnterScope("PullStreams", databaseDescriptorAsString))
            {
                try
                {
                    using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
                    {
                        ConfigLog.TraceMessage(methodTrace, "Received remotecall: PullStreams");
                        // Counted before the call, so failed requests are included in the total.
                        QoSCallStatistics.PullRequestTotalCount += 1;
                        RemoteStreamDataResponse r = StreamFactoryOutprocPartitionSwitch.Instance.PullStreams(databaseDescriptorAsString, envAndParamsOutproc, databaseInfoAsString);
                        ServiceMonitor.Logger.WriteDataAsString("PullStreams-Result", r.StreamData);
                        return r;
                    }
                }
                catch (ConfigException ex)
                {
                    // Extended before logging, so the logged exception already carries the client
                    // SID and the environment values.
                    ExtendExceptionWithExtraInfos(ex, envAndParamsOutproc);
                    ServiceMonitor.Logger.Write(ex);
                    ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                    // Only ConfigException is converted by ToSecureException before it goes back
                    // to the remote caller. Other exceptions are rethrown unchanged with their
                    // stack.
                    throw ex.ToSecureException();
                }
                catch (Exception ex)
                {
                    ExtendExceptionWithExtraInfos(ex, envAndParamsOutproc);
                    ServiceMonitor.Logger.Write(ex);
                    ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                    // A bare throw keeps the original stack trace.
                    throw;
                }
            }
        }

        public RemoteStreamDataResponse PushStreams(string databaseDescriptorAsString, Dictionary<string, string> envAndParamsOutproc, StreamsAndVersionInfosOutproc streams2Set)
        {
            using (ServiceMonitor.Logger.EnterScope("PushStreams", databaseDescriptorAsString, streams2Set))
            {
                try
                {
                    using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
                    {
                        ConfigLog.TraceMessage(methodTrace, "Received remotecall: PushStreams");
                        // Counted before the call, so failed pushes are included too.
                        QoSCallStatistics.PushRequestTotalCount += 1;
                        RemoteStreamDataResponse r = StreamFactoryOutprocPartitionSwitch.Instance.PushStreams(databaseDescriptorAsString, envAndParamsOutproc, streams2Set);
                        ServiceMonitor.Logger.WriteDataAsString("PushStreams-Result", r.StreamData);
                        return r;
                    }
                }
                catch (ConfigException ex)
                {
                    ExtendExceptionWithExtraInfos(ex, envAndParamsOutproc);
                    ServiceMonitor.Logger.Write(ex);
                    ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                    throw ex.ToSecureException();
                }
                catch (Exception ex)
                {
                    ExtendExceptionWithExtraInfos(ex, envAndParamsOutproc);
                    ServiceMonitor.Logger.Write(ex);
                    ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                    throw;
                }
            }
        }

        public RemoteServiceCallResponse OnHorizontalServiceCall(string databaseDescriptorAsString, Dictionary<string, string> envAndParamsOutproc, int hopDistanceFromCaller, RemoteServiceCallDataPackage package)
        {
            using (ServiceMonitor.Logger.EnterScope("OnHorizontalServiceCall", databaseDescriptorAsString, hopDistanceFromCaller, package))
            {
                try
                {
                    using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
                    {
                        ConfigLog.TraceMessage(methodTrace, "Received remotecall: OnHorizontalServiceCall");
                        // Not counted in the QoS statistics, unlike pull and push.
                        return StreamFactoryOutprocPartitionSwitch.Instance.OnHorizontalServiceCall(databaseDescriptorAsString, envAndParamsOutproc, hopDistanceFromCaller, package);
                    }
                }
                catch (ConfigException ex)
                {
                    ExtendExceptionWithExtraInfos(ex, envAndParamsOutproc);
                    ServiceMonitor.Logger.Write(ex);
                    ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                    throw ex.ToSecureException();
                }
                catch (Exception ex)
                {
                    ExtendExceptionWithExtraInfos(ex, envAndParamsOutproc);
                    ServiceMonitor.Logger.Write(ex);
                    ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Does nothing when either argument is null. Environment entries overwrite Data entries
        /// that have the same key.
        /// </summary>
        private static void ExtendExceptionWithExtraInfos(Exception e, Dictionary<string, string> env)
        {
            if (e != null && env != null)
            {
                // Added without a key check, so this key must not already be present in the
                // exception's Data.
                e.Data.Add("Remote-Client-Sid-Transmitted", HostingSidExtracter.ExtractSidFromRequest());
                foreach (var element in env)
                {
                    if (!e.Data.Contains(element.Key))
                    {
                        e.Data.Add(element.Key, element.Value);
                    }
                    else
                    {
                        e.Data[element.Key] = element.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Best-effort: all exceptions are swallowed, and nothing is written when the directory
        /// does not exist.
        /// </summary>
        public static void CreateCcsInfoIni(string dirPath)
        {
            try
            {
                var ccsAccountActive = false;
                var ccsAccount = string.Empty;

                using (RegistryKey parentKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DATEVeG\AdditionalInfos\ConfigDB\CCS\AutoCCS"))
                {
                    if (parentKey != null)
                    {
                        // The empty name reads the key's default value. When the key is missing,
                        // the file is still written with DEFINED=0 and an empty CCS.
                        ccsAccount = parentKey.GetValue(string.Empty) as string;
                        // An account that is only whitespace counts as inactive, but it is still
                        // written unchanged into CCS.
                        ccsAccountActive = !string.IsNullOrWhiteSpace(ccsAccount);
                    }
                }

                if (Directory.Exists(dirPath))
                {
                    var targetFilePath = Path.Combine(dirPath, "_ccsinfo.ini");
                    // A directory with the file's name would make WriteAllText fail, so it is
                    // removed first. If it cannot be removed, the write below throws and is
                    // swallowed.
                    if (Directory.Exists(targetFilePath))
                    {
                        try
                        {
                            Directory.Delete(targetFilePath, true);
                        }
                        catch
                        {
                        }
                    }

                    // An active account X gives the lines [CCS_INFO], DEFINED=1 and CCS=X, each
                    // ending in CRLF. The existing file is overwritten.
                    var contentToWrite = string.Format("[CCS_INFO]\r\nDEFINED={0}\r\nCCS={1}\r\n", ccsAccountActive ? "1" : "0", ccsAccount);
                    File.WriteAllText(targetFilePath, contentToWrite);
                }
            }
            catch
            {
            }
        }
    }
}
