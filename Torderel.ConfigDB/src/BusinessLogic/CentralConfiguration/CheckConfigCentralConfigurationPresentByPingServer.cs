using System;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
    /// <summary>
    /// Pings the server at most once per interval and returns the cached result in between.
    /// </summary>
    internal class CheckConfigCentralConfigurationPresentByPingServer : ICheckConfigCentralConfigurationPresent
    {
        private readonly string _servername;
        /// <summary>
        /// Status, first-run flag and timestamp are static, so all instances share them;
        /// constructing a new instance forces a fresh ping.
        /// </summary>
        private static bool _lastPresentStatus;
        private static bool _firstRun;
        private static DateTime _lastCheckTime = BusinessLogicDateTime.Now;
        private readonly double _checkIntervalInSecond;

        private static IBusinessLogicDateTime BusinessLogicDateTime => BusinessLogicTypeCatalog.Instance.GetDefinition<IBusinessLogicDateTime>();

        private static INetworkInformation NetworkInformation => BusinessLogicTypeCatalog.Instance.GetDefinition<INetworkInformation>();

        public CheckConfigCentralConfigurationPresentByPingServer(string servername, int checkIntervalInSecond)
        {
            _firstRun = true;

            _servername = servername;
            _checkIntervalInSecond = checkIntervalInSecond;
        }

        public bool IsPresent()
        {
            // With an interval of 10 a check at t=0 is reused until the clock passes t=10s.
            if (_firstRun || _lastCheckTime.AddSeconds(_checkIntervalInSecond) < BusinessLogicDateTime.Now)
            {
                var networkAvailable = false;

                try
                {
                    // A ping exception counts as not present and is cached like a failed ping.
                    networkAvailable = NetworkInformation.PingCheck(_servername);
                }
                catch
                {
                    //Ingore this exception
                }

                _lastPresentStatus = networkAvailable;
                _firstRun = false;
                _lastCheckTime = BusinessLogicDateTime.Now;
            }

            return _lastPresentStatus;
        }
    }
}
