namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Factories
{
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation;
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
    using Torderel.ConfigDB.BusinessLogic.DataPath;
    using Torderel.ConfigDB.BusinessLogic.Diagnostics;
    using Torderel.ConfigDB.BusinessLogic.ServiceResolution.Attributes;
    using Torderel.ConfigDB.BusinessLogic.ServiceResolution.Concrete;
    using Torderel.ConfigDB.DataEnvironment;
    using Torderel.ConfigDB.Diagnostics;
    using Torderel.Framework.RealTimeTracing;

    /// <summary>
    /// Server-side factory that builds a data environment from its serialized form and the path
    /// data cached for it.
    /// </summary>
    internal class ConfigDataEnvServerFactory : IConfigServerDataEnvironmentFactory
    {
        public IConfigDataEnvironment CreateSerializedDataEnvironment(string serializedDataEnv, IDataEnvDataPaths dataEnvCache)
        {
            // The path data is passed in, not looked up, so the caller decides whether it comes
            // from the cache.
            return new DataEnvSerialized(serializedDataEnv, dataEnvCache);
        }
    }
}
