using System.Net.Http;
using System.Security;

namespace Torderel.SiPa.AuthTok.Shared.Contract;

/// <summary>
/// The one HttpClient of the application, built for the chosen proxy mode.
/// </summary>
public interface IHttpClientService : IDisposable
{
    HttpClient HttpClient { get; }

    void SetProxy(
        ProxyMode otherProxyMode,
        bool bypassProxyOnLocal,
        string proxyHostname,
        int proxyPort,
        string proxyUserName,
        SecureString proxyUserPassword);
}
