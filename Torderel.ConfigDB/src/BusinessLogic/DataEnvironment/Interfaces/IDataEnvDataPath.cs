using Torderel.ConfigDB;
using System;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IDataEnvDataPath

    internal interface IDataEnvDataPath
    {
        /// <summary>
        /// Each part is optional. Check the matching Has property before reading it.
        /// </summary>
        IDataPathMapping DataPathMapping { get; set; }
        IConfigAvailableDirectory AvailDir { get; set; }
        Exception Exception { get; set; }
        string DataPathId { get; set; }
        bool HasDataPathMapping { get; }
        bool HasAvailDir { get; }
        bool HasException { get; }
    }

    #endregion IDataEnvDataPath
}
