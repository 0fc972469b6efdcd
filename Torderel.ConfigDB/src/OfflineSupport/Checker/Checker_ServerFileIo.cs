using System;
using Torderel.ConfigDB.Helpers;
using System.IO;
using Torderel.ConfigDB.DataStorage;

namespace Torderel.ConfigDB.OfflineSupport.Checker
{
    /// <summary>
    /// Check if server can be accessed via file I/O. Result will be cached.
    /// </summary>
    internal class ServerFileIo : OfflineCheckerBase
    {
        private const string OFFLINE_REASON1 = "Der Legacy-Serverkonfigdb-Pfad ist nicht Zugreifbar. Der Server wird wie Offline behandelt.";
        private const string OFFLINE_REASON2 = "Der Legacy-Serverkonfigdb-Pfad ist nicht eingetragen bzw. es ist eine Ausnahme aufgetreten bei der Prüfung der Zugreifbarkeit. Der Server wird wie Offline behandelt.";
        private const string OFFLINE_REASON3 = "Der Legacy-Serverkonfigdb-Pfad ist nicht eingetragen bzw. es ist eine Ausnahme aufgetreten bei der Prüfung der Zugreifbarkeit. Der Server wird wie Offline behandelt {0}";
        private const string EXECPPTION = "Ausnahme bei der Ermittlung der Legacy-Serverkonfigdb-Pfad-Prüfung des Servers. Der Server wird wie Offline behandelt:  {0}";

        /// <summary>
        /// Three-way result: true from the path check means Online, false means Offline, and null
        /// or any exception means CannotDecide so other checks may still decide.
        /// </summary>
        public override Tuple<IsOfflineEnum, Exception> IsOffline(string serverToCheck)
        {
            try
            {
                OutputDebugStr.OutputVarArg("OFFON:", ("IO: Zugriff auf Legacy-Serverkonfigdb-Pfad..."));
                bool? isConfigDBPathAccessibleResult = ConfigDbDirectorySearcher.CheckUserConfigDBPathAccessible(serverToCheck);

                // Null means no legacy path is configured or the check itself failed; this is not
                // taken as offline, and no exception is returned.
                if (isConfigDBPathAccessibleResult == null)
                {
                    OutputDebugStr.OutputVarArg("OFFON:", ("IO: " + serverToCheck + " online" + " (" + OFFLINE_REASON2 + ")"));
                    return Tuple.Create(IsOfflineEnum.CannotDecide, default(Exception));
                }
                else if (isConfigDBPathAccessibleResult == true)
                {
                    OutputDebugStr.OutputVarArg("OFFON:", ("IO: " + serverToCheck + " online"));
                    return Tuple.Create(IsOfflineEnum.Online, default(Exception));
                }
                else
                {
                    OutputDebugStr.OutputVarArg("OFFON:", ("IO: " + serverToCheck + " offline (" + OFFLINE_REASON1 + ")"));
                    return Tuple.Create(IsOfflineEnum.Offline, (Exception)new ConfigException(OFFLINE_REASON1));
                }
            }
            catch (Exception ex)
            {
                OutputDebugStr.OutputVarArg("OFFON:", ("IO: " + serverToCheck + " online - Exception" + " (" + string.Format(OFFLINE_REASON3, ex.Message) + ")"));
                return Tuple.Create(IsOfflineEnum.CannotDecide, (Exception)new ConfigException(string.Format(OFFLINE_REASON3, ex.Message)));
            }
        }

        public override bool IsCheckActive()
        {
            return InternalSettings.InternalSettingsTyped.GetTypedInternalSettings().OfflineSupportPreFileIoActive;
        }
    }

    /// <summary>
    /// Shares the same OfflineOnlineCache instance as PingWithCache.
    /// </summary>
    internal class ServerFileIoWithCache : OfflineCheckerWithCache
    {
        public ServerFileIoWithCache(ServerFileIo serverFileIo) : base(serverFileIo, OfflineOnlineCache.Instance) { }
    }
}
