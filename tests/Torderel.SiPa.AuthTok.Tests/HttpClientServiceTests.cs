/*
 * Checks that HttpClientService sends requests through a custom proxy with its credentials, sends
 * them directly once NoProxy is set, and rejects a mode value that is not defined.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Torderel.SiPa.AuthTok.Shared.Services;
using Torderel.SiPa.AuthTok.Utilities;
using Torderel.Stubs.HttpProxy;
using Torderel.Stubs.TokenAuthority;
using Xunit;

namespace Torderel.SiPa.AuthTok.Tests
{
    public class HttpClientServiceTests
    {
        [Fact]
        public async Task HttpClient_GoesThroughTheCustomProxyWithItsCredentials_AndDirectWithoutProxy()
        {
            using (TokenAuthorityStandIn authority = new TokenAuthorityStandIn())
            using (HttpProxyStandIn proxy = new HttpProxyStandIn("proxyuser", "Geh€im"))
            using (HttpClientService http = new HttpClientService(NullLogger<HttpClientService>.Instance))
            {
                // A host name that is no loopback name: a proxy is skipped for loopback addresses.
                string viaProxy = $"http://tms-authority.test:{authority.Port}/.well-known/openid-configuration";
                http.SetProxy(ProxyMode.CustomProxy, false, "127.0.0.1", proxy.Port, "proxyuser", "Geh€im".ToSecureString());

                string document = await http.HttpClient.GetStringAsync(viaProxy);

                Assert.Contains("token_endpoint", document);
                // The proxy records the request line with the absolute URL, so exactly one
                // forwarded GET shows that the request went through it.
                Assert.Equal(new[] { "GET " + viaProxy }, proxy.Forwarded.ToArray());

                http.SetProxy(ProxyMode.NoProxy, false, "127.0.0.1", proxy.Port, "proxyuser", "Geh€im".ToSecureString());
                await http.HttpClient.GetStringAsync(authority.Authority + ".well-known/openid-configuration");

                // The direct request adds nothing, so the proxy still holds only the first entry.
                Assert.Single(proxy.Forwarded);
            }
        }

        [Fact]
        public void SetProxy_WithAnUndefinedMode_Throws()
        {
            using (HttpClientService http = new HttpClientService(NullLogger<HttpClientService>.Instance))
            {
                // The cast value 7 must be refused with ArgumentOutOfRangeException.
                Assert.Throws<ArgumentOutOfRangeException>(() => http.SetProxy((ProxyMode)7, false, "h", 1, "u", null));
            }
        }
    }
}
