using Torderel.ConfigDB;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IDataPathAccess

    internal interface IDataPathAccess
    {
        /// <summary>
        /// Lookups go by data path id. Active and install directories go by component and category.
        /// </summary>
        IConfigAvailableDirectory GetAvailableDirectoryByDpId(string dpId);
        IDataPathMapping GetDataPathMappingByDpId(string dpId);
        IConfigAvailableDirectory GetActiveDirectory(string componentId, string dataCategory);
        IConfigAvailableDirectory GetInstallDirectory(string componentId, string dataCategory);
        IConfigKey GetDataEnvCompCatsViewKey();
    }

    #endregion IDataPathAccess
}
