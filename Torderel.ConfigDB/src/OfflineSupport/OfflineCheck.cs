using System;
using Torderel.ConfigDB.OfflineSupport.Checker;

namespace Torderel.ConfigDB.OfflineSupport
{
    /// <summary>
    /// Decides before a remote access whether a server is reachable, through the active checks
    /// (ping, access to its ConfigDB share), each with the offline/online cache. Without an
    /// active check the answer is NO_OFFLINE_CHECK and the caller asks the server itself.
    /// </summary>
    internal class OfflineCheck
    {
        private static readonly OfflineCheck instance = new OfflineCheck();

        private readonly OfflineCheckerBase[] checkers =
        {
            new PingWithCache(new Ping()),
            new ServerFileIoWithCache(new ServerFileIo()),
        };

        public static OfflineCheck Instance
        {
            get { return instance; }
        }

        /// <summary>Why the last server was found offline.</summary>
        public Exception LastOfflineReason { get; private set; }

        public OfflineCheckEnum IsOffline(string serverName)
        {
            bool anyActive = false;
            bool anyOnline = false;
            foreach (OfflineCheckerBase checker in checkers)
            {
                if (!checker.IsCheckActive())
                {
                    continue;
                }

                anyActive = true;
                Tuple<IsOfflineEnum, Exception> result = checker.IsOffline(serverName);
                if (result.Item1 == IsOfflineEnum.Offline)
                {
                    LastOfflineReason = result.Item2 ?? new ConfigException("Server " + serverName + " ist offline.");
                    return OfflineCheckEnum.Machine_OFFLINE;
                }
                anyOnline |= result.Item1 == IsOfflineEnum.Online;
            }

            if (!anyActive)
            {
                return OfflineCheckEnum.NO_OFFLINE_CHECK;
            }
            return anyOnline ? OfflineCheckEnum.Machine_ONLINE : OfflineCheckEnum.Cannot_DECIDE;
        }

        /// <summary>Result values of IsOffline under the names the remote proxy uses.</summary>
        internal static class IsOnlineResult
        {
            public const OfflineCheckEnum Offline = OfflineCheckEnum.Machine_OFFLINE;
            public const OfflineCheckEnum Online = OfflineCheckEnum.Machine_ONLINE;
        }
    }

    /// <summary>Result values of OfflineCheck.IsOffline under the names of the stream factory.</summary>
    internal static class OfflineState
    {
        public const OfflineCheckEnum DBServerOffline = OfflineCheckEnum.Machine_OFFLINE;
    }
}
