namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IDataEnvDataPathPreliminaryStage

    internal interface IDataEnvDataPathPreliminaryStage
    {
        /// <summary>
        /// Builds a data path from a data path id through the given access object.
        /// </summary>
        Implementation.DataEnvDataPath Create(IDataPathAccess dataPathAccess, string dpId);
    }

    #endregion IDataEnvDataPathPreliminaryStage
}
