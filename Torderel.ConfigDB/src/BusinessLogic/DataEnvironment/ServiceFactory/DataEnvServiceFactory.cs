using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Factories;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Seams;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory
{
    /// <summary>
    /// Holds process-wide singletons for the data environment objects. Each dependency comes from
    /// the injected service first and falls back to the default when that returns null.
    /// </summary>
    internal static class DataEnvServiceFactory
    {
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static DataEnvServiceFactory()
        {
            _injectedGetDataEnvService = new DefaultInjectedGetDataEnvService();
        }

        public static IConfigDataEnvironments GetConfigDataEnvironments(IConfigDB configDb)
        {
            // Only this getter is locked. The first caller's configDb and the service-context
            // check are kept for the process lifetime until Reset.
            lock (Lock)
            {
                if (_configDataEnvironments == null)
                {
                    var isInServiceContext = IsInServiceContext();
                    _configDataEnvironments = new ConfigDataEnvironments(isInServiceContext,configDb);
                }
                return _configDataEnvironments;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "configDB")]
        public static ConfigDataEnvsClientSide GetConfigDataEnvsClientSide(IConfigDB configDb)
        {
            // Built lazily without a lock; two threads arriving at once can each build an
            // instance, and the last one assigned is kept.
            if (_configDataEnvironmentsClientSide == null)
            {
                var configDataEnvironmentFactoryClientSide = GetConfigDataEnvClientFactory();
                var localChangeNotifierCheck = GetDataEnvCheckChangeLocal();
                var userChangeNotifierCheck = GetDataEnvCheckChangeUser();
                var dataEnvCompCatsFactory = GetDataEnvCompCatsFactory();

                _configDataEnvironmentsClientSide = new ConfigDataEnvsClientSide(configDataEnvironmentFactoryClientSide, localChangeNotifierCheck, userChangeNotifierCheck, dataEnvCompCatsFactory);

            }
            return _configDataEnvironmentsClientSide;
        }

        public static ConfigDataEnvsServerSide GetConfigDataEnvsServerSide(IConfigDB configDb)
        {
            // Built lazily without a lock, like the client side. The configDb from the first call
            // is the one kept.
            if (_configDataEnvironmentsServerSide == null)
            {
                var configDataEnvironmentFactoryServerSide = GetConfigDataEnvServerFactory();
                var dataPathAccess = GetDataPathAccess(configDb);
                var duIdCache = GetDuIdCache(dataPathAccess);
                var serializedDataEnvInServiceContext = GetCurrentSerializedDataEnvInServiceContext();

                _configDataEnvironmentsServerSide = new ConfigDataEnvsServerSide(configDataEnvironmentFactoryServerSide, duIdCache, serializedDataEnvInServiceContext);

            }
            return _configDataEnvironmentsServerSide;

        }

        /// <summary>
        /// Drops every cached instance and restores the default injection, so the next calls
        /// rebuild from scratch.
        /// </summary>
        internal static void Reset()
        {
            _configDataEnvironments = null;
            _configDataEnvironmentsClientSide = null;
            _configDataEnvironmentsServerSide = null;
            _localChangeChecker = null;
            _userChangeChecker = null;
            _duIdCache = null;
            _dataEnvDataPathsFactory = null;
            _injectedGetDataEnvService = new DefaultInjectedGetDataEnvService();
        }

        /// <summary>
        /// Only affects objects built after this call; instances already cached keep their old
        /// dependencies unless Reset is called first.
        /// </summary>
        internal static void InjectGetDataEnvService(IInjectedGetDataEnvService inject)
        {
            _injectedGetDataEnvService = inject;
        }

        private static bool IsInServiceContext()
        {
           // A null from the injected service means no override, so the real storage configuration
           // decides.
           return _injectedGetDataEnvService.IsInServiceContext() ?? IsInServiceContextSeam.IsInServiceContext();
        }

        private static int DuEnvHoldbackTimeOnServer()
        {
            return _injectedGetDataEnvService.DuEnvHoldbackTimeOnServer() ??
                DataEnvironmentSettingsSeam.DuCacheHoldbackTime();
        }

        private static IConfigServerDataEnvironmentFactory GetConfigDataEnvServerFactory()
        {
            return _injectedGetDataEnvService.GetConfigDataEnvServerFactory() ?? new ConfigDataEnvServerFactory();
        }

        private static IConfigClientDataEnvironmentFactory GetConfigDataEnvClientFactory()
        {
            return _injectedGetDataEnvService.GetConfigDataEnvClientFactory() ?? new ConfigDataEnvClientFactory();
        }
        private static DataEnvCompCatsFactory GetDataEnvCompCatsFactory()
        {
            return _injectedGetDataEnvService.GetDataEnvCompCatsFactory() ?? new DataEnvCompCatsFactory();
        }
        private static IDataPathAccess GetDataPathAccess(IConfigDB configDb)
        {
            return _injectedGetDataEnvService.GetDataPathAccess() ?? new DataPathAccessSeam(configDb);
        }

        private static IDataEnvCheckChangeLocal GetDataEnvCheckChangeLocal()
        {
            var injected = _injectedGetDataEnvService.GetDataEnvCheckChangeLocal();

            if (injected == null)
            {
                //nothing injected
                if (_localChangeChecker == null)
                {
                    //we generate one
                    _localChangeChecker = new DataEnvChangeNotifierLocalSeam();
                }
                // The injected service is queried again; a non-null result here still wins over
                // the cached default.
                injected = _injectedGetDataEnvService.GetDataEnvCheckChangeLocal() ?? (IDataEnvCheckChangeLocal)_localChangeChecker;
            }
            return injected;
        }

        private static IDataEnvCheckChangeUser GetDataEnvCheckChangeUser()
        {
            var injected = _injectedGetDataEnvService.GetDataEnvCheckChangeUser();

            if (injected == null)
            {
                //nothing injected
                if (_userChangeChecker == null)
                {
                    //we generate one
                    _userChangeChecker = new DataEnvChangeNotifierUserSeam();
                }
                injected = _injectedGetDataEnvService.GetDataEnvCheckChangeUser() ?? (IDataEnvCheckChangeUser)_userChangeChecker;
            }
            return injected;
        }

        private static IDuIdCache GetDuIdCache(IDataPathAccess dataPathAccess)
        {
            var injected = _injectedGetDataEnvService.GetDuIdCache();

            if (injected == null)
            {
                // The default cache is created once, with the holdback time read at that moment;
                // later setting changes have no effect until Reset.
                if (_duIdCache == null)
                {
                    var timeUsageOfCachedObject = DuEnvHoldbackTimeOnServer();
                    var dataEnvDataPathsFactory = GetDataEnvDataPathsFactory(dataPathAccess);
                    _duIdCache = new DuIdCache(timeUsageOfCachedObject, dataEnvDataPathsFactory);
                }
                injected = _duIdCache;
            }
            return injected;
        }

        private static IDataEnvDataPathsFactory GetDataEnvDataPathsFactory(IDataPathAccess dataPathAccess)
        {
            var factory = _injectedGetDataEnvService.GetDataEnvDataPathsFactory();

            if (factory == null)
            {
                // Cached like the DuId cache; the dataPathAccess from the first call is kept.
                if (_dataEnvDataPathsFactory == null)
                {
                    var preliminaryDataEnvDataPaths = new DataEnvDataPathPreliminaryStage();
                    _dataEnvDataPathsFactory = new DataEnvDataPathsFactory(preliminaryDataEnvDataPaths, dataPathAccess);
                }
                factory = _dataEnvDataPathsFactory;
            }
            return factory;
        }

        private static CurrentSerializedDataEnvInServiceContext GetCurrentSerializedDataEnvInServiceContext()
        {
            return _injectedGetDataEnvService.GetCurrentSerializedDataEnvInServiceContext() ??
                new CurrentSerializedDataEnvInServiceContext(SerializedDataEnvInServiceContextSeam.GetSerializedDataEnv);
        }

        private static IConfigDataEnvironments _configDataEnvironments;
        private static ConfigDataEnvsClientSide _configDataEnvironmentsClientSide;
        private static ConfigDataEnvsServerSide _configDataEnvironmentsServerSide;

        private static IDataEnvCheckChange _localChangeChecker;
        private static IDataEnvCheckChange _userChangeChecker;

        private static IDuIdCache _duIdCache;
        private static IDataEnvDataPathsFactory _dataEnvDataPathsFactory;
        private static IInjectedGetDataEnvService _injectedGetDataEnvService;
        private static readonly object Lock = new object();

    }
}
