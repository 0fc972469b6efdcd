namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IDataEnvDataPathsFactory

    internal interface IDataEnvDataPathsFactory
    {
        /// <summary>
        /// Input is the serialized environment string, the same key used by IDuIdCache.
        /// </summary>
        IDataEnvDataPaths CreateInitialDataEnvDataPaths(string serializedDataEnvironment);
    }

    #endregion IDataEnvDataPathsFactory
}
