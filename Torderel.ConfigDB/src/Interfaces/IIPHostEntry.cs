using System.Net;

namespace Torderel.ConfigDB.Interfaces
{
    public interface IIPHostEntry
    {
        IPAddress[] AddressList { get; }
        string[]    Aliases     { get; }
        string      HostName    { get; }
    }
}
