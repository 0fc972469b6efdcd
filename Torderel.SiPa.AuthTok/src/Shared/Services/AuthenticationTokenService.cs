/*
 * Obtains an OAuth access token for the signed-in smart card in three steps. It reads the token
 * endpoint from the authority's OpenID discovery document, once per instance; builds a JWT
 * assertion signed with the card's RSA key; and posts the JWT bearer grant to that endpoint. Every
 * request goes through SendAsync: on a 407 proxy response it prompts the user, stores the
 * credentials in the user settings and the HTTP client, and repeats the request once. HTTP,
 * timeout and signing failures are not thrown to the caller; GetAccessTokenAsync returns the name
 * of a TmsApiError member in place of a token.
 */
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Windows;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Torderel.SiPa.AuthTok.Shared.Services.Dialogs;
using Torderel.SiPa.AuthTok.SmartCard;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Torderel.SiPa.AuthTok.Shared.Services;

/// <summary>
/// Gets access tokens from the token authority (OpenID Connect) for the signed-in smart card: the
/// request carries a JWT assertion (RFC 7523 JWT bearer grant) signed with the card's key, its
/// certificate in the header.
/// </summary>
public class AuthenticationTokenService : IAuthenticationTokenService, IDisposable
{
    private const string JwtBearerGrantType = "urn:ietf:params:oauth:grant-type:jwt-bearer";

    /// <summary>
    /// Clock difference to the authority beyond which a refused grant is reported as TimeDifference.
    /// </summary>
    private static readonly TimeSpan AllowedClockSkew = TimeSpan.FromMinutes(5);

    private readonly ILogger<AuthenticationTokenService> logger;
    private readonly AuthenticationTokenServiceOptions options;
    private readonly IHttpClientService httpClientService;
    private readonly ISmartCardServiceAdapter smartCardServiceAdapter;
    private readonly IUserSettingsService userSettingsService;
    /// <summary>
    /// Null until discovery succeeds. A failed discovery leaves it null, so the next call tries
    /// again.
    /// </summary>
    private string tokenEndpoint;
    private bool isDisposed;

    public AuthenticationTokenService(
        ILogger<AuthenticationTokenService> logger,
        IOptions<AuthenticationTokenServiceOptions> options,
        IHttpClientService httpClientService,
        ISmartCardServiceAdapter smartCardServiceAdapter,
        IUserSettingsService userSettingsService)
    {
        this.logger = logger;
        this.options = options.Value;
        this.httpClientService = httpClientService;
        this.smartCardServiceAdapter = smartCardServiceAdapter;
        this.userSettingsService = userSettingsService;

        this.logger.LogInformation("Constructor");
    }

    /// <summary>
    /// Asks for the credentials of a proxy that requires them (407); null when the user cancels.
    /// Shows the ProxyAuthenticationDialog.
    /// </summary>
    public Func<string, NetworkCredential> ProxyCredentialsPrompt { get; set; } = ShowProxyAuthenticationDialog;

    /// <inheritdoc cref="IAuthenticationTokenService.GetAccessTokenAsync" />
    public async Task<string> GetAccessTokenAsync()
    {
        logger.LogInformation("GetAccessTokenAsync");

        X509Certificate2 certificate = smartCardServiceAdapter.Certificate;
        // Without a signed-in card and a certificate, no request is sent and the caller receives
        // the Authentication error name.
        if (!smartCardServiceAdapter.IsAuthenticated || certificate == null)
        {
            logger.LogWarning("No signed-in smart card.");
            return TmsApiError.Authentication.ToString();
        }

        try
        {
            // A failed discovery, whether a non-success status or a network error, arrives as
            // HttpRequestException and is caught below. Invalid JSON or a missing token_endpoint
            // throws other exceptions that are not caught here.
            string endpoint = await GetTokenEndpointAsync().ConfigureAwait(false);

            string assertion;
            try
            {
                // Signing on the card can fail with CryptographicException, which maps to
                // Authentication rather than HttpRequest.
                assertion = CreateAssertion(certificate, endpoint);
            }
            catch (CryptographicException e)
            {
                logger.LogError("Error (Exception) - {0} - The card could not sign the token request", e.Message);
                return TmsApiError.Authentication.ToString();
            }

            using HttpResponseMessage response = await SendAsync(() => new HttpRequestMessage(HttpMethod.Post, endpoint)
            {
                Content = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["grant_type"] = JwtBearerGrantType,
                    ["assertion"] = assertion
                })
            }).ConfigureAwait(false);

            // SendAsync receives a factory because it may send twice, and an HttpRequestMessage
            // cannot be sent a second time. The body is read on success and failure alike, because
            // an error response carries its reason as JSON.
            string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                using JsonDocument tokenResponse = JsonDocument.Parse(body);
                // A success response without access_token, or with a null one, yields an empty
                // string rather than an error name.
                return tokenResponse.RootElement.TryGetProperty("access_token", out JsonElement accessToken)
                    ? accessToken.GetString() ?? string.Empty
                    : string.Empty;
            }

            // ReadError returns null for a body that is not JSON or has no error member, so such a
            // response falls through to HttpRequest.
            if (string.Equals(ReadError(body), "invalid_grant", StringComparison.Ordinal))
            {
                // The authority's clock comes with its answer (Date header).
                DateTimeOffset? serverTime = response.Headers.Date;
                // Duration() makes the check symmetric, so a local clock that runs ahead counts as
                // well. Example: a Date header 8 minutes off local UTC exceeds the 5 allowed and
                // gives TimeDifference; 3 minutes off, or no Date header at all, gives
                // InvalidGrant.
                if (serverTime.HasValue && (serverTime.Value - DateTimeOffset.UtcNow).Duration() > AllowedClockSkew)
                {
                    logger.LogWarning("Token request refused, server time {0}", serverTime.Value);
                    return TmsApiError.TimeDifference.ToString();
                }

                return TmsApiError.InvalidGrant.ToString();
            }

            logger.LogError("Token request failed: {0} {1}", (int)response.StatusCode, body);
            return TmsApiError.HttpRequest.ToString();
        }
        catch (HttpRequestException e)
        {
            logger.LogError("Error (Exception) - {0} - Token request failed", e.Message);
            return TmsApiError.HttpRequest.ToString();
        }
        catch (TaskCanceledException e)
        {
            // HttpClient reports a timeout as TaskCanceledException; it is returned as the same
            // error as a network failure.
            logger.LogError("Error (Exception) - {0} - Token request timed out", e.Message);
            return TmsApiError.HttpRequest.ToString();
        }
    }

    public void Dispose()
    {
        logger.LogInformation("Dispose");

        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing && !isDisposed)
        {
            isDisposed = true;
        }
    }

    /// <summary>
    /// Token endpoint from the authority's discovery document, read once.
    /// </summary>
    private async Task<string> GetTokenEndpointAsync()
    {
        if (tokenEndpoint != null)
        {
            return tokenEndpoint;
        }

        // TrimEnd keeps an Authority ending in '/' from producing a double slash, so "a/" and "a"
        // give the same discovery address.
        string discovery = options.Authority.TrimEnd('/') + "/.well-known/openid-configuration";
        using HttpResponseMessage response = await SendAsync(() => new HttpRequestMessage(HttpMethod.Get, discovery))
            .ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            // Thrown as HttpRequestException so that GetAccessTokenAsync maps it to the
            // HttpRequest error.
            throw new HttpRequestException($"discovery document: {(int)response.StatusCode} {response.ReasonPhrase}");
        }

        using JsonDocument document = JsonDocument.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        // GetProperty throws KeyNotFoundException when the document has no token_endpoint. A JSON
        // null gives null here, which leaves the cache empty for the next call.
        tokenEndpoint = document.RootElement.GetProperty("token_endpoint").GetString();
        return tokenEndpoint;
    }

    /// <summary>
    /// Sends a request; when the proxy asks for credentials (407), asks the user once and sends it again.
    /// </summary>
    private async Task<HttpResponseMessage> SendAsync(Func<HttpRequestMessage> createRequest)
    {
        // The request is built before sending so that its RequestUri can be passed to the
        // credential prompt.
        HttpRequestMessage request = createRequest();
        HttpResponseMessage response = await httpClientService.HttpClient.SendAsync(request).ConfigureAwait(false);
        // Only the first 407 leads to a prompt. If the repeated request is refused again, that
        // response is returned as it is; a cancelled prompt returns the 407 response itself.
        if (response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired && AskForProxyCredentials(request.RequestUri))
        {
            response.Dispose();
            response = await httpClientService.HttpClient.SendAsync(createRequest()).ConfigureAwait(false);
        }

        return response;
    }

    /// <summary>
    /// Takes the user's credentials for the proxy into the user settings and the HTTP client.
    /// </summary>
    private bool AskForProxyCredentials(Uri target)
    {
        SecureProxySettings proxySettings = userSettingsService.ProxySettings;
        // With a custom proxy the address comes from the settings; otherwise it is the system
        // proxy that WebRequest selects for the target address.
        Uri proxy = proxySettings.ProxyMode == ProxyMode.CustomProxy
            ? new Uri($"http://{proxySettings.Hostname}:{proxySettings.Port}")
            : WebRequest.GetSystemWebProxy().GetProxy(target);

        logger.LogInformation("Proxy {0} requires authentication", proxy.Authority);
        NetworkCredential credential = ProxyCredentialsPrompt($"Proxy: {proxy.Authority}");
        if (credential == null)
        {
            return false;
        }

        // Accepting credentials switches the settings to CustomProxy with the resolved host and
        // port, whatever mode they held before. The SecureString password is stored as the dialog
        // returned it.
        proxySettings.ProxyMode = ProxyMode.CustomProxy;
        proxySettings.Hostname = proxy.Host;
        proxySettings.Port = proxy.Port;
        proxySettings.UserName = credential.UserName;
        proxySettings.UserPassword = credential.SecurePassword;
        // The client is reconfigured before returning true, so SendAsync's second attempt already
        // uses the new credentials.
        httpClientService.SetProxy(proxySettings.ProxyMode, proxySettings.BypassOnLocal, proxySettings.Hostname,
            proxySettings.Port, proxySettings.UserName, proxySettings.UserPassword);
        return true;
    }

    /// <summary>
    /// JWT (RS256) for the token endpoint, signed with the card's key; x5c carries the certificate.
    /// </summary>
    private static string CreateAssertion(X509Certificate2 certificate, string audience)
    {
        // iat and nbf are both now and exp is 300 seconds later, so the assertion is valid only
        // within a five-minute window as seen by the authority's clock.
        DateTimeOffset now = DateTimeOffset.UtcNow;
        // x5t is the base64url SHA-1 hash of the certificate from GetCertHash; x5c holds its DER
        // bytes in standard base64, padding included, as a one-element array.
        string header = JsonSerializer.Serialize(new Dictionary<string, object>
        {
            ["alg"] = "RS256",
            ["typ"] = "JWT",
            ["x5t"] = Base64Url(certificate.GetCertHash()),
            ["x5c"] = new[] { Convert.ToBase64String(certificate.RawData) }
        });
        // iss and sub are both the certificate's serial number; jti is a new GUID in the N format
        // on every call, so no two assertions share it.
        string payload = JsonSerializer.Serialize(new Dictionary<string, object>
        {
            ["iss"] = certificate.SerialNumber,
            ["sub"] = certificate.SerialNumber,
            ["aud"] = audience,
            ["jti"] = Guid.NewGuid().ToString("N"),
            ["iat"] = now.ToUnixTimeSeconds(),
            ["nbf"] = now.ToUnixTimeSeconds(),
            ["exp"] = now.AddMinutes(5).ToUnixTimeSeconds()
        });

        // The signing input is base64url(header) "." base64url(payload); a JWT is that input
        // followed by "." and the base64url signature.
        string signingInput = Base64Url(Encoding.UTF8.GetBytes(header)) + "." + Base64Url(Encoding.UTF8.GetBytes(payload));
        using RSA rsa = CertificateApi.GetRsa(certificate, SilentMode.On);
        // SHA-256 with PKCS#1 v1.5 padding is what RS256 in the header declares; the card's RSA
        // object is disposed when the method leaves.
        byte[] signature = rsa.SignData(Encoding.ASCII.GetBytes(signingInput), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        return signingInput + "." + Base64Url(signature);
    }

    private static string ReadError(string body)
    {
        try
        {
            using JsonDocument document = JsonDocument.Parse(body);
            return document.RootElement.TryGetProperty("error", out JsonElement error) ? error.GetString() : null;
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// <summary>
    /// Base64url without padding. Example: bytes FB FF are "+/8=" in base64 and "-_8" here.
    /// </summary>
    private static string Base64Url(byte[] bytes) =>
        Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    /// <summary>
    /// Shows the dialog on the application's UI thread, or on an STA thread of its own.
    /// </summary>
    private static NetworkCredential ShowProxyAuthenticationDialog(string proxy)
    {
        // The local function writes into this variable; a cancelled or closed dialog leaves it
        // null.
        NetworkCredential credential = null;

        void Show()
        {
            ProxyAuthenticationDialog dialog = new ProxyAuthenticationDialog(proxy);
            if (dialog.ShowDialog() == true)
            {
                credential = new NetworkCredential(dialog.InputUserName, dialog.InputPassword);
            }
        }

        // With a WPF Application, its dispatcher shows the dialog on the UI thread, and Invoke
        // blocks until the dialog closes. Without one, a dedicated STA thread shows it, since WPF
        // windows require STA, and the caller waits in Join.
        if (Application.Current?.Dispatcher is { } dispatcher)
        {
            dispatcher.Invoke(Show);
        }
        else
        {
            Thread thread = new Thread(Show);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }

        return credential;
    }
}
