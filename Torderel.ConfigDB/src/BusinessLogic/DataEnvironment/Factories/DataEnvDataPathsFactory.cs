namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Factories
{
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation;
    using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;

    /// <summary>
    /// Creates the initial data-environment path objects from the preliminary stage and data path
    /// access given at construction.
    /// </summary>
    internal class DataEnvDataPathsFactory : IDataEnvDataPathsFactory
    {
        private readonly IDataEnvDataPathPreliminaryStage _dataEnvDataPathPreliminaryStage;
        private readonly IDataPathAccess _dataPathAccess;

        public DataEnvDataPathsFactory(IDataEnvDataPathPreliminaryStage dataEnvDataPathPreliminaryStage, IDataPathAccess dataPathAccess)
        {
            this._dataEnvDataPathPreliminaryStage = dataEnvDataPathPreliminaryStage;
            this._dataPathAccess = dataPathAccess;
        }

        public IDataEnvDataPaths CreateInitialDataEnvDataPaths(string serializedDataEnvironment)
        {
            // Called by the path cache on a miss; an exception here becomes an error-carrying
            // result in the cache rather than a cached entry.
            return DataEnvDataPaths.CreateInitialDataEnvDataPaths(serializedDataEnvironment, this._dataPathAccess, this._dataEnvDataPathPreliminaryStage);
        }
    }
}
