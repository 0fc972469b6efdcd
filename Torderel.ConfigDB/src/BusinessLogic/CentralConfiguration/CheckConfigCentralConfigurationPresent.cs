using System;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.OfflineSupport;
using Torderel.ConfigDB.ServiceCalls;

namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
    /// <summary>
    /// Static singleton; the constructor overwrites the shared static ConfigDB references, so
    /// creating a test instance changes what the regular instance uses.
    /// </summary>
    internal class CheckConfigCentralConfigurationPresent : ICheckConfigCentralConfigurationPresent, IDisposable
    {
        private static IConfigDBIntern _configDbIntern;
        private static IConfigDB _configDb;
        private static ICheckConfigCentralConfigurationPresent _checkPresent = null;
        private static ICheckConfigCentralConfigurationPresent _checkPresentNext = null;
        private static ICheckConfigCentralConfigurationPresent _checkPresentTest = null;
        private static ICheckConfigCentralConfigurationPresent _checkPresentNextTest = null;

        public static ICheckConfigCentralConfigurationPresent Instance
        {
            get
            {
                // A test replacement set through the test factory takes precedence until Dispose
                // clears it.
                if (_checkPresentTest != null)
                {
                    return _checkPresentTest;
                }

                if (_checkPresent == null)
                {
                    var configDbIntern = ConfigDBFactory.CreateConfigDBInternInstance();
                    var configDb = ConfigDBFactory.CreateConfigDBInstance();
                    _checkPresent = new CheckConfigCentralConfigurationPresent(configDbIntern, configDb);
                }

                return _checkPresent;
            }
        }

        private CheckConfigCentralConfigurationPresent(IConfigDBIntern configDBIntern, IConfigDB configDB)
        {
            _configDbIntern = configDBIntern;
            _configDb = configDB;
        }

        internal static CheckConfigCentralConfigurationPresent GetCheckConfigCentralConfigurationPresentForTest(ICheckConfigCentralConfigurationPresent checkPresent, ICheckConfigCentralConfigurationPresent checkPresentNext, IConfigDBIntern configDBIntern, IConfigDB configDB)
        {
            _checkPresentTest = checkPresent;
            _checkPresentNextTest = checkPresentNext;

            return new CheckConfigCentralConfigurationPresent(configDBIntern, configDB);
        }

        public bool IsPresent()
        {
            OutputDebugStr.OutputVarArg("OFFON:", "IsPresent...");

            string centralConfigurationServer = _configDbIntern.CentralConfigurationServer;
            if (string.IsNullOrEmpty(centralConfigurationServer))
            {
                OutputDebugStr.OutputVarArg("OFFON:", "ENDE IsPresent : NoCCS - OFFLINE");
                return false;
            }

            // A loopback central server always counts as present without any network check.
            if (ValidateLocalServerName.IsLoopBack(centralConfigurationServer))
            {
                OutputDebugStr.OutputVarArg("OFFON:", "ENDE IsPresent : 127.0.0.1 oder localhost oder ::1 - ONLINE");
                return true;
            }

            OfflineCheck offlineCheck = OfflineCheck.Instance;
            OfflineCheckEnum onlineState = offlineCheck.IsOffline(centralConfigurationServer);
            // Config_OFFLINE returns false and Machine_ONLINE returns true; the debug text labels
            // these the other way round.
            if (onlineState == OfflineCheckEnum.Config_OFFLINE || onlineState == OfflineCheckEnum.Machine_ONLINE)
            {
                OutputDebugStr.OutputVarArg("OFFON:",
                    "ENDE IsPresent <" + centralConfigurationServer + "> - " +
                    (onlineState == OfflineCheckEnum.Config_OFFLINE ? "ONLINE" : "OFFLINE"));

                if (onlineState != OfflineCheckEnum.Config_OFFLINE)
                {
                    return true;
                }

                return false;
            }

            // Any other state asks the server directly; an exception in that call is treated as
            // not online.
            var _isOnline = false;
            try
            {
                var publishThisCommand = new ScGetDatabaseStorageInformation();
                publishThisCommand.DatabaseName = centralConfigurationServer;
                publishThisCommand.PublishThisCommand();
                _isOnline = publishThisCommand.MasterIsOnline;

                OutputDebugStr.OutputVarArg("OFFON:",
                    "ENDE IsPresent <" + centralConfigurationServer + "> - ScGetDatabaseStorageInformation - " +
                    (_isOnline ? "ONLINE" : "OFFLINE"));
            }
            catch
            {
            }

            return _isOnline;
        }

        private static bool NextPresentCheck(string centralConfigurationServer)
        {
            int maxLastCheckInterval = 10;

            if (_checkPresentNextTest != null)
            {
                return _checkPresentNextTest.IsPresent();
            }

            if (_checkPresentNext == null)
            {
                _checkPresentNext = new CheckConfigCentralConfigurationPresentByPingServer(centralConfigurationServer, maxLastCheckInterval);
            }

            return _checkPresentNext.IsPresent();
        }

        public void Dispose()
        {
            _checkPresentTest = null;
            _checkPresentNextTest = null;
        }
    }
}
