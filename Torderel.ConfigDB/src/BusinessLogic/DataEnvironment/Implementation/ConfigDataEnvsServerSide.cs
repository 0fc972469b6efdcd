using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory;
using Torderel.ConfigDB.DataEnvironment;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Builds the environment for the serialized data sent into the service context.
    /// </summary>
    internal class ConfigDataEnvsServerSide
    {
        public IConfigServerDataEnvironmentFactory DataEnvironmentFactory { get; private set; }
        public IDuIdCache DataEnvIdCache { get; private set; }
        public CurrentSerializedDataEnvInServiceContext SerializedDataEnvInServiceContext { get; private set; }

        public ConfigDataEnvsServerSide(IConfigServerDataEnvironmentFactory configDataEnvironmentFactory,
                                        IDuIdCache duIdCache,
                                        CurrentSerializedDataEnvInServiceContext transmittedSerializedDataEnvInServiceContext)
        {
            DataEnvironmentFactory = configDataEnvironmentFactory;
            DataEnvIdCache = duIdCache;
            SerializedDataEnvInServiceContext = transmittedSerializedDataEnvInServiceContext;
        }


        /// <summary>
        /// Nothing is cached here; every call reads the current serialized value and creates a new
        /// environment.
        /// </summary>
        public virtual IConfigDataEnvironment GetCurrentSerializedDataEnvironment()
        {
            // Im Server-Kontext den aktuellen Serverzustand lesen
            // Create bzw. Update der Instanzdaten

            var serializedDuId = SerializedDataEnvInServiceContext.Invoke();
            // Data paths for the serialized id come from the DuId cache, which keeps them for the
            // configured holdback time.
            var dataEnvDataPaths = DataEnvIdCache.GetItem(serializedDuId);
            var serializedServerEnvironment = DataEnvironmentFactory.CreateSerializedDataEnvironment(serializedDuId, dataEnvDataPaths);

            return serializedServerEnvironment;
        }





    }

}
