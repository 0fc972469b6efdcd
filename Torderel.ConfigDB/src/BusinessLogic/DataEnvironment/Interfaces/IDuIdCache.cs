namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IDuIdCache

    internal interface IDuIdCache
    {
        /// <summary>
        /// Keyed by the serialized environment string. Check HasKey before GetItem.
        /// </summary>
        IDataEnvDataPaths GetItem(string serializedDataEnv);
        bool HasKey(string serializedDataEnvironment);
        void Clear();
    }

    #endregion IDuIdCache
}
