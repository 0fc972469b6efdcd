namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Factories
{
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation;
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
    using Torderel.ConfigDB.DataEnvironment;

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
