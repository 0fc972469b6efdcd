using System.Collections.Generic;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    internal interface INetShareContainerProvider
    {
        IEnumerable<INetShare> GetNetShares(string servername);
        /// <summary>
        /// The Try form reports failure through its return value instead of throwing, and netShares
        /// should not be used when it returns false.
        /// </summary>
        bool TryGetNetShares(string servername, out IEnumerable<INetShare> netShares);
    }
}
