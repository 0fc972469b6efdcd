using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Factories;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IInjectedGetDataEnvService

    internal interface IInjectedGetDataEnvService
    {
        /// <summary>
        /// Nullable returns allow a result of no value rather than a default.
        /// </summary>
        bool? IsInServiceContext();
        int? DuEnvHoldbackTimeOnServer();
        IConfigServerDataEnvironmentFactory GetConfigDataEnvServerFactory();
        IConfigClientDataEnvironmentFactory GetConfigDataEnvClientFactory();
        DataEnvCompCatsFactory GetDataEnvCompCatsFactory();
        IDataEnvCheckChangeLocal GetDataEnvCheckChangeLocal();
        IDataEnvCheckChangeUser GetDataEnvCheckChangeUser();
        IDuIdCache GetDuIdCache();
        IDataEnvDataPathsFactory GetDataEnvDataPathsFactory();
        CurrentSerializedDataEnvInServiceContext GetCurrentSerializedDataEnvInServiceContext();
        IDataPathAccess GetDataPathAccess();
    }

    #endregion IInjectedGetDataEnvService
}
