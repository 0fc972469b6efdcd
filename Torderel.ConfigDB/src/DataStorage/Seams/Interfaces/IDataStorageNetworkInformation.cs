using System.Collections.Generic;

namespace Torderel.ConfigDB.DataStorage.Seams.Interfaces
{
    internal interface IDataStorageNetworkInformation
    {
        /// <summary>
        /// Shares on the given server.
        /// </summary>
        IDictionary<string, string> GetShares(string server);
    }
}
