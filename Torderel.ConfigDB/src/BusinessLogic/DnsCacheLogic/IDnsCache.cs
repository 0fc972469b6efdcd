using Torderel.ConfigDB.BusinessLogic.DnsCacheLogic;
using Torderel.Network.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.DnsCacheLogic
{
    #region IDnsCache interface

    internal interface IDnsCache
    {
        /// <summary>
        /// Resolves a text IP address to a NetBIOS name.
        /// </summary>
        string GetNebiosByIp(string ipAddressText);
        bool IsEmpty { get; }
    }

    #endregion
}
