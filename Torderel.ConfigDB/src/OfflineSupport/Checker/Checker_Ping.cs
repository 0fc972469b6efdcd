using System;
using System.Diagnostics;
using Torderel.ConfigDB;
using Torderel.ConfigDB.Helpers;
using Torderel.Network;

namespace Torderel.ConfigDB.OfflineSupport.Checker
{
    /// <summary>
    /// Check if server can be accessed via ping. Result will be cached.
    /// </summary>
    internal class Ping : OfflineCheckerBase
    {
        private const string OFFLINE_REASON = "PING meldet: {0} ({1} ms)";
        private const string NO_RULESET = "PING meldet: Kein Ruleset ({0} ms)";
        private const string EXECPTION = "AUSNAHME BEIM PING: {0} ({1} ms)";

        public override Tuple<IsOfflineEnum, Exception> IsOffline(string serverToCheck)
        {
            // A null result means the host answered the ping; any non-null exception carries the
            // reason it is treated as offline.
            Exception pingResult = ExecutePing(serverToCheck);
            if (pingResult == null)
            {
                OutputDebugStr.OutputVarArg("OFFON:", ("PING: " + serverToCheck + ":Offline=false"));
                return Tuple.Create(IsOfflineEnum.Online, default(Exception));
            }
            else
            {
                OutputDebugStr.OutputVarArg("OFFON:", ("PING: " + serverToCheck + ":Offline=true (" + pingResult + ")"));
                return Tuple.Create(IsOfflineEnum.Offline, pingResult);
            }
        }

        /// <summary>
        /// Off by default unless the internal setting enables the pre-ping; the caller decides
        /// whether to run this check at all.
        /// </summary>
        public override bool IsCheckActive()
        {
            return InternalSettings.InternalSettingsTyped.GetTypedInternalSettings().OfflineSupportPrePingActive;
        }

        private Exception ExecutePing(string serverName)
        {
            Exception exception;
            var sw = new Stopwatch();
            long elapsedTime = 0;

            try
            {
                using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
                {
                    sw.Start();
                    OutputDebugStr.OutputVarArg("OFFON:", ("PING: Execute Ping for " + serverName + "..."));
                    // Ping.Send with only a host name blocks until the default timeout of the
                    // library, so a dead host costs that full wait before Offline is reported.
                    var pingReply = p.Send(serverName);
                    if (pingReply != null)
                    {
                        // Only Success counts as online; TimedOut, DestinationHostUnreachable and
                        // every other status become an offline reason.
                        if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
                        {
                            return null;
                        }
                        else
                        {
                            // The elapsed time is taken after the reply, so a timeout shows
                            // roughly the ping timeout here, e.g. "PING meldet: TimedOut (5000
                            // ms)".
                            elapsedTime = sw.ElapsedMilliseconds;
                            exception = new ConfigException(string.Format(OFFLINE_REASON, pingReply.Status, elapsedTime));
                        }
                    }
                    else
                    {
                        // elapsedTime is still 0 on this path, so the message always reports 0 ms.
                        exception = new ConfigException(string.Format(NO_RULESET, elapsedTime));
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugStr.OutputVarArg("OFFON:", ("PING: Exception execute Ping for " + serverName + " (" + ex.Message + ")"));
                elapsedTime = sw.ElapsedMilliseconds;
                exception = new ConfigException(string.Format(EXECPTION, ex.Message, elapsedTime));
            }
            return exception;
        }
    }

    /// <summary>
    /// Wraps the ping check so its result is stored in the shared OfflineOnlineCache instance.
    /// </summary>
    internal class PingWithCache : OfflineCheckerWithCache
    {
        public PingWithCache(Ping ping) : base(ping, OfflineOnlineCache.Instance) { }
    }
}
