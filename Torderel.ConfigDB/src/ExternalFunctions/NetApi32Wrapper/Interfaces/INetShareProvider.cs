namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    internal interface INetShareProvider
    {
        INetShare GetNetShare(
            string servername,
            string sharename);
    }
}
