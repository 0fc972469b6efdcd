using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDataEnv;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory
{
    /// <summary>
    /// Chooses the data environment by whether the process runs as a Windows service, fixed when
    /// constructed.
    /// </summary>
    class ConfigDataEnvironments : IConfigDataEnvironments
    {
        private bool _isInServiceContext;
        private readonly IConfigDB _configDB;

        public ConfigDataEnvironments(bool isInServiceContext,IConfigDB configDB)
        {
            _isInServiceContext = isInServiceContext;
            _configDB = configDB;
        }

        public bool IsInServiceContext {
            get {
                return _isInServiceContext;
            }
        }

        public IConfigDataEnvironment ActiveEnvironment {
            get
            {
                // Outside a service the Windows user environment is used; inside one, the
                // environment sent with the service request.
                return !IsInServiceContext
                    ? GetWindowsUserActiveEnvironment()
                    : GetCurrentSerializedDataEnvironment();
            }
        }

        public IConfigDataEnvironment InstallEnvironment {
            get
            {
                // An install environment is only available outside a service; asking for it inside
                // one throws a ConfigException naming user, machine and command line.
                if (IsInServiceContext)
                {
                    var cdbError = new CdbErrorNotAllowedInstallDataEnv(this,
                                                                        System.Environment.UserName,
                                                                        SystemHelpers.MachineNameCached,
                                                                        System.Environment.CommandLine);

                    throw new ConfigException(cdbError);
                }
                return GetInstallEnvironment();
            }
        }

        public IConfigDataEnvironment CurrentSerializedEnvironment {
            get
            {
                // The serialized environment exists only in a service context, so asking for it
                // outside one throws.
                if (!IsInServiceContext)
                {
                    var cdbError = new CdbErrorNotAllowedCurrentSerializedEnv(this,
                                                                              System.Environment.UserName,
                                                                              SystemHelpers.MachineNameCached,
                                                                              System.Environment.CommandLine);
                    throw new ConfigException(cdbError);
                }
                return GetCurrentSerializedDataEnvironment();
            }
        }

        public IConfigDataEnvironment WindowsUserActiveEnvironment {
            get
            {
                // The Windows user environment is refused inside a service, where there is no
                // interactive user to base it on.
                if (IsInServiceContext)
                {
                    var cdbError = new CdbErrorNotAllowedWindowsUserDataEnv(this, System.Environment.UserName,
                                                                            SystemHelpers.MachineNameCached,
                                                                            System.Environment.CommandLine);
                    throw new ConfigException(cdbError);
                }
                return GetWindowsUserActiveEnvironment();
            }
        }

        private IConfigDataEnvironment GetCurrentSerializedDataEnvironment()
        {
            // Serverseite bzw.
            return DataEnvServiceFactory.GetConfigDataEnvsServerSide(_configDB).GetCurrentSerializedDataEnvironment();
        }

        private IConfigDataEnvironment GetWindowsUserActiveEnvironment()
        {
            // Clientseite
            return DataEnvServiceFactory.GetConfigDataEnvsClientSide(_configDB).GetWindowsUserActiveEnvironment();
        }

        private IConfigDataEnvironment GetInstallEnvironment()
        {
            return DataEnvServiceFactory.GetConfigDataEnvsClientSide(_configDB).GetInstallEnvironment();
        }

    }
}
