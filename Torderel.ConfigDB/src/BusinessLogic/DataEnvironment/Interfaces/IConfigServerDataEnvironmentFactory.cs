using Torderel.ConfigDB.DataEnvironment;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IConfigServerDataEnvironmentFactory

    internal interface IConfigServerDataEnvironmentFactory
    {
        /// <summary>
        /// Rebuilds an environment from its serialized form, using an existing set of data paths.
        /// </summary>
        IConfigDataEnvironment CreateSerializedDataEnvironment(string serializedDataEnv, IDataEnvDataPaths container);
    }

    #endregion IConfigServerDataEnvironmentFactory
}
