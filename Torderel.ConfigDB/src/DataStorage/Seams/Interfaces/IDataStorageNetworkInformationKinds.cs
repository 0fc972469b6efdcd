namespace Torderel.ConfigDB.DataStorage.Seams.Interfaces
{
    /// <summary>The shares of a server as the network library reports them.</summary>
    internal interface IDataStorageNetworkInformationNetwork : IDataStorageNetworkInformation
    {
    }

    /// <summary>The shares of a server as WMI (Win32_Share) reports them.</summary>
    internal interface IDataStorageNetworkInformationWMI : IDataStorageNetworkInformation
    {
    }
}
