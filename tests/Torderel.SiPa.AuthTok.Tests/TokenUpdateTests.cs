/*
 * Fetches access tokens through TmsRestApiService, which gets them from an
 * AuthenticationTokenService signed in with the card, against a local authority. One test checks
 * that an enrolled, signed-in card gets a token that the authority resolves to the card's serial
 * number. The other walks through the failures in order: each step removes one cause, so the next
 * error can show. The TokenService helper is shared with the proxy tests.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Torderel.SiPa.AuthTok.Shared;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Torderel.SiPa.AuthTok.Shared.Services;
using Torderel.Stubs.TokenAuthority;
using Xunit;

namespace Torderel.SiPa.AuthTok.Tests
{
    [Collection("SmartCard")]
    public class TokenUpdateTests
    {
        /// <summary>
        /// Builds the token service on the card adapter. When no settings are passed, it uses a
        /// fresh UserSettingsService whose file is never loaded.
        /// </summary>
        internal static AuthenticationTokenService TokenService(string authority, IHttpClientService http, CardSignIn signIn,
            IUserSettingsService userSettings = null)
        {
            return new AuthenticationTokenService(
                NullLogger<AuthenticationTokenService>.Instance,
                Options.Create(new AuthenticationTokenServiceOptions { Authority = authority }),
                http,
                signIn.Adapter,
                userSettings ?? new UserSettingsService(NullLogger<UserSettingsService>.Instance,
                    Options.Create(new UserSettingsServiceOptions { FileName = "unused.json" })));
        }

        private static TmsRestApiService TmsRestApi(string authority, HttpClientService http, CardSignIn signIn)
        {
            return new TmsRestApiService(NullLogger<TmsRestApiService>.Instance, TokenService(authority, http, signIn), http);
        }

        [Fact]
        public async Task UpdateTokenAsync_GetsAnAccessTokenOfTheAuthority_ForTheSignedInCard()
        {
            using (TokenAuthorityStandIn authority = new TokenAuthorityStandIn())
            using (CardSignIn signIn = new CardSignIn())
            using (HttpClientService http = new HttpClientService(NullLogger<HttpClientService>.Instance))
            {
                authority.Enroll(CardSignIn.Card.Certificate);
                await signIn.SignInAsync();
                // No proxy is set, so requests go straight to the authority.
                http.SetProxy(ProxyMode.NoProxy, false, string.Empty, 0, string.Empty, null);

                string token = await TmsRestApi(authority.Authority, http, signIn).UpdateTokenAsync();

                Assert.Equal(CardSignIn.Card.Certificate.SerialNumber, authority.ValidateAccessToken(token));
            }
        }

        [Fact]
        public async Task UpdateTokenAsync_ReturnsTheErrorName_WhenTheTokenIsRefusedOrUnreachable()
        {
            using (TokenAuthorityStandIn authority = new TokenAuthorityStandIn())
            using (CardSignIn signIn = new CardSignIn())
            using (HttpClientService http = new HttpClientService(NullLogger<HttpClientService>.Instance))
            {
                http.SetProxy(ProxyMode.NoProxy, false, string.Empty, 0, string.Empty, null);
                // The card has not signed in yet, so the card step fails first and Authentication
                // is returned.
                Assert.Equal(nameof(TmsApiError.Authentication), await TmsRestApi(authority.Authority, http, signIn).UpdateTokenAsync());

                await signIn.SignInAsync();
                // The card is signed in but not enrolled, so the authority refuses the grant.
                Assert.Equal(nameof(TmsApiError.InvalidGrant), await TmsRestApi(authority.Authority, http, signIn).UpdateTokenAsync());

                authority.Enroll(CardSignIn.Card.Certificate);
                // The card is now enrolled, but the authority's clock runs an hour off, so the
                // token is refused with TimeDifference.
                authority.ClockOffset = TimeSpan.FromHours(1);
                Assert.Equal(nameof(TmsApiError.TimeDifference), await TmsRestApi(authority.Authority, http, signIn).UpdateTokenAsync());

                // The address is kept before the authority is disposed, so the last request goes
                // to a port nobody serves any more and ends in HttpRequest.
                string gone = authority.Authority;
                authority.Dispose();
                Assert.Equal(nameof(TmsApiError.HttpRequest), await TmsRestApi(gone, http, signIn).UpdateTokenAsync());
            }
        }
    }
}
