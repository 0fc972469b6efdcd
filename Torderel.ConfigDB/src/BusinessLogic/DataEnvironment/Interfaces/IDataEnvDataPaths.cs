using Torderel.ConfigDB;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation;
using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IDataEnvDataPaths

    /// <summary>
    /// Keyed by component and category. Exception holds a failure recorded while building.
    /// </summary>
    internal interface IDataEnvDataPaths
    {
        IConfigAvailableDirectory GetAvailDir(DataEnvCompCat compCat);
        IDataEnvDataPath GetDataEnvDataPath(DataEnvCompCat compCat);
        bool HasKey(DataEnvCompCat compCat);
        IEnumerable<DataEnvCompCat> GetAllKeys();
        Exception Exception { get; }
    }

    #endregion IDataEnvDataPaths
}
