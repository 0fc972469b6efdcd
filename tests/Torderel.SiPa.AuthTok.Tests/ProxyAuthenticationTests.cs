/*
 * Sends a token request through a local HTTP proxy that demands credentials, while the proxy
 * credentials prompt answers either with the right credentials or with null. The authority first
 * enrolls the card certificate and the card signs in. Both the user settings and the HTTP client
 * then point at the proxy, and the token service is built with the shared helper of
 * TokenUpdateTests. The test checks that the prompt is asked exactly once, labelled with the
 * proxy's host and port. It then expects either a valid token with the user name kept in the
 * settings, or the HttpRequest error name with nothing forwarded.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Torderel.SiPa.AuthTok.Shared;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Torderel.SiPa.AuthTok.Shared.Services;
using Torderel.Stubs.HttpProxy;
using Torderel.Stubs.TokenAuthority;
using Xunit;

namespace Torderel.SiPa.AuthTok.Tests
{
    /// <summary>
    /// The proxy flow that leads to the ProxyAuthenticationDialog (WPF does not run here: the prompt
    /// stands in for the user's answer to the dialog).
    /// </summary>
    [Collection("SmartCard")]
    public class ProxyAuthenticationTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task TokenRequest_ThroughAProxyAskingForCredentials_PromptsForThem_AndRetries(bool userAnswers)
        {
            using (TokenAuthorityStandIn authority = new TokenAuthorityStandIn())
            using (HttpProxyStandIn proxy = new HttpProxyStandIn("proxyuser", "Geh€im"))
            using (CardSignIn signIn = new CardSignIn())
            using (HttpClientService http = new HttpClientService(NullLogger<HttpClientService>.Instance))
            {
                authority.Enroll(CardSignIn.Card.Certificate);
                await signIn.SignInAsync();
                UserSettingsService userSettings = new UserSettingsService(NullLogger<UserSettingsService>.Instance,
                    Options.Create(new UserSettingsServiceOptions { FileName = "unused.json" }));
                // The settings name the proxy as well as the client, because the test later reads
                // the accepted proxy user name back from these settings.
                userSettings.ProxySettings.ProxyMode = ProxyMode.CustomProxy;
                userSettings.ProxySettings.Hostname = "127.0.0.1";
                userSettings.ProxySettings.Port = proxy.Port;
                // No credentials are given up front (empty user name, null password), so the
                // proxy's first answer is a demand for credentials, and that demand is what leads
                // to the prompt.
                http.SetProxy(ProxyMode.CustomProxy, false, "127.0.0.1", proxy.Port, string.Empty, null);

                // A host name that is no loopback name: a proxy is skipped for loopback addresses.
                AuthenticationTokenService tokenService = TokenUpdateTests.TokenService(
                    $"http://tms-authority.test:{authority.Port}/", http, signIn, userSettings);
                List<string> prompts = new List<string>();
                // The prompt records every label it is asked with; a null answer plays the part of
                // the user cancelling the dialog.
                tokenService.ProxyCredentialsPrompt = label =>
                {
                    prompts.Add(label);
                    return userAnswers ? new NetworkCredential("proxyuser", "Geh€im") : null;
                };

                string token = await tokenService.GetAccessTokenAsync();

                // There is one prompt in both cases: a null answer is not asked again, and the
                // right credentials bring no second demand.
                Assert.Equal(new[] { $"Proxy: 127.0.0.1:{proxy.Port}" }, prompts);
                if (userAnswers)
                {
                    Assert.NotNull(authority.ValidateAccessToken(token));
                    Assert.Equal("proxyuser", userSettings.ProxySettings.UserName);
                }
                else
                {
                    // Without credentials the service returns the error's name in place of a
                    // token, and the proxy never passed a request on to the authority.
                    Assert.Equal(nameof(TmsApiError.HttpRequest), token);
                    Assert.Empty(proxy.Forwarded);
                }
            }
        }
    }
}
