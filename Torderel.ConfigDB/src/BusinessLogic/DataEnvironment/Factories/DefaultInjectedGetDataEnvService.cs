namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Factories
{
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory;

    /// <summary>
    /// Default injection that overrides nothing: every member returns null, so callers use their
    /// own defaults.
    /// </summary>
    internal class DefaultInjectedGetDataEnvService : IInjectedGetDataEnvService
    {
        /// <summary>
        /// Null means undecided, as distinct from false.
        /// </summary>
        public bool? IsInServiceContext()
        {
            return null;
        }

        /// <summary>
        /// Null means no server-specific holdback time is given.
        /// </summary>
        public int? DuEnvHoldbackTimeOnServer()
        {
            return null;
        }

        public IConfigServerDataEnvironmentFactory GetConfigDataEnvServerFactory()
        {
            return null;
        }

        public IConfigClientDataEnvironmentFactory GetConfigDataEnvClientFactory()
        {
            return null;
        }

        public DataEnvCompCatsFactory GetDataEnvCompCatsFactory()
        {
            return null;
        }

        public IDataEnvCheckChangeLocal GetDataEnvCheckChangeLocal()
        {
            return null;
        }

        public IDataEnvCheckChangeUser GetDataEnvCheckChangeUser()
        {
            return null;
        }

        public IDuIdCache GetDuIdCache()
        {
            return null;
        }

        public IDataEnvDataPathsFactory GetDataEnvDataPathsFactory()
        {
            return null;
        }

        public CurrentSerializedDataEnvInServiceContext GetCurrentSerializedDataEnvInServiceContext()
        {
            return null;
        }

        public IDataPathAccess GetDataPathAccess()
        {
            return null;
        }
    }
}
