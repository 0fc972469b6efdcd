using System.Net;
using System.Net.Http;
using System.Security;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Microsoft.Extensions.Logging;

namespace Torderel.SiPa.AuthTok.Shared.Services;

public class HttpClientService : IHttpClientService
{
    private readonly ILogger<HttpClientService> logger;
    private ProxyMode proxyMode;
    private bool bypassOnLocal;
    private string hostname;
    private string userName;
    private SecureString userPassword;
    private int port;
    private bool isDisposed;
    private HttpClientHandler httpHandler;
    private HttpClient httpClient;

    public HttpClientService(ILogger<HttpClientService> logger)
    {
        this.logger = logger;
        this.logger.LogInformation("Constructor");
    }

    public HttpClient HttpClient
    {
        get
        {
            // Serializes lazy creation so concurrent first readers build only one client; SetProxy
            // does not take this lock, so a rebuild there can race with this getter.
            lock (this) //https://learn.microsoft.com/en-us/dotnet/api/system.net.http.httpmessagehandler?view=net-6.0#remarks
            {
                if (httpClient is null)
                {
                    UpdateHttpClient();
                }
            }

            return httpClient;
        }
    }

    public void SetProxy(
        ProxyMode otherProxyMode,
        bool bypassProxyOnLocal,
        string proxyHostname,
        int proxyPort,
        string proxyUserName,
        SecureString proxyUserPassword)
    {
        logger.LogInformation(
            "{0}, ProxyMode: {1} BypassOnLocal: {2} ProxyHostname: {3}:{4} WithCredentials: {5}",
            nameof(SetProxy),
            otherProxyMode,
            bypassProxyOnLocal,
            proxyHostname,
            proxyPort,
            !string.IsNullOrWhiteSpace(proxyUserName));

        proxyMode = otherProxyMode;
        bypassOnLocal = bypassProxyOnLocal;
        hostname = proxyHostname;
        port = proxyPort;
        userName = proxyUserName;
        userPassword = proxyUserPassword;

        // All six fields are assigned before the rebuild, because UpdateHttpClient reads them
        // rather than taking parameters.
        UpdateHttpClient();

        logger.LogInformation("End {0}", nameof(SetProxy));
    }

    public void Dispose()
    {
        logger.LogInformation("Dispose");

        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (!isDisposed)
            {
                httpClient?.Dispose();
                httpHandler?.Dispose();

                isDisposed = true;
            }
        }
    }
    
    /// <summary>
    /// Rebuilds the handler and client from the stored proxy fields; the previous client and
    /// handler are disposed first, so a caller still holding the old HttpClient instance gets
    /// ObjectDisposedException on its next request.
    /// </summary>
    private HttpClient UpdateHttpClient()
    {
        logger.LogInformation("{0}, ProxyMode: {1}", nameof(UpdateHttpClient), proxyMode);

        httpClient?.Dispose();
        httpHandler?.Dispose();

        // .NET Framework's HttpClientHandler has no connect timeout of its own: the connect phase is
        // bounded by HttpClient.Timeout, whose default is the same 100 seconds.
        TimeSpan httpRequestTimeoutInSeconds = TimeSpan.FromSeconds(100d); // timout for any connection timeout equivalent number or equal

        switch (proxyMode)
        {
            case ProxyMode.NoProxy:
                httpHandler = new HttpClientHandler
                              {
                                  UseProxy = false
                              };
                break;
            case ProxyMode.SystemProxy:
                httpHandler = new HttpClientHandler
                              {
                                  UseProxy = true
                              };
                break;
            case ProxyMode.CustomProxy:

                httpHandler = new HttpClientHandler
                              {
                                  UseProxy = true
                              };
                
                // The address is built as "host:port", e.g. "proxy.local" and 8080 give
                // "proxy.local:8080"; an empty hostname yields ":0"-style strings that WebProxy
                // may reject.
                var proxy = new WebProxy($"{hostname}:{port}", bypassOnLocal)
                {
                    Credentials = string.IsNullOrWhiteSpace(userName)
                        ? null
                        : new NetworkCredential(userName, userPassword)
                };

                httpHandler.Proxy = proxy;
                break;
            default:
                // A proxyMode outside the three known values throws here, after the old client has
                // already been disposed, leaving httpClient pointing at a disposed instance.
                throw new ArgumentOutOfRangeException(nameof(proxyMode), proxyMode, "Undefined enum value");
        }

        httpClient = new HttpClient(httpHandler);

        logger.LogInformation("End: {0}", nameof(UpdateHttpClient));

        return httpClient;
    }
}
