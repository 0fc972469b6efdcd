#pragma warning disable CA1502 // Avoid excessive complexity
namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Factories
{
    using System;

    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation;
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
    using Torderel.ConfigDB.DataEnvironment;

    /// <summary>
    /// Client-side factory that creates the Windows-user-active and install data environments,
    /// passing on the ID generator and component category factory.
    /// </summary>
    internal class ConfigDataEnvClientFactory : IConfigClientDataEnvironmentFactory
    {
        public IConfigDataEnvironment CreateWindowsUserActiveDataEnvironment(Func<string> duIdGenerator, IDataEnvCompCatsFactory dataEnvCompCatsFactory)
        {
            // The generator is passed in as a delegate, so the environment decides when an ID is
            // produced.
            return new DataEnvWindowsUserActive(duIdGenerator, dataEnvCompCatsFactory);
        }

        public IConfigDataEnvironment CreateInstallDataEnvironment(Func<string> duIdGenerator, IDataEnvCompCatsFactory dataEnvCompCatsFactory)
        {
            return new DataEnvInstall(duIdGenerator, dataEnvCompCatsFactory);
        }
    }
}
