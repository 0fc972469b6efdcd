namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    internal interface INetworkInformation
    {
        /// <summary>
        /// Returns true only when the host answers the ping.
        /// </summary>
        bool PingCheck(string hostNameOrAddress);
    }
}
