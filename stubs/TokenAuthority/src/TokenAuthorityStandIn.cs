// Stand-in for the token authority (OpenID Connect server) that issues the access tokens, which is
// not available here. Loopback only (HttpListener on 127.0.0.1). It serves the discovery document
// and a token endpoint for the JWT bearer grant (RFC 7523): the assertion must be signed (RS256)
// with the key of an enrolled card certificate (x5c), be meant for this token endpoint and be valid
// at the authority's clock (5 minutes skew). It answers with an access token (JWT, RS256, own key)
// and sends its clock in the Date header; refusals are OAuth errors (invalid_grant, ...).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Torderel.Stubs.TokenAuthority
{
    public sealed class TokenAuthorityStandIn : IDisposable
    {
        private const string JwtBearerGrantType = "urn:ietf:params:oauth:grant-type:jwt-bearer";
        private static readonly TimeSpan AllowedClockSkew = TimeSpan.FromMinutes(5);

        private readonly HttpListener listener = new HttpListener();
        private readonly RSACryptoServiceProvider signingKey = new RSACryptoServiceProvider(2048) { PersistKeyInCsp = false };
        private readonly ConcurrentDictionary<string, X509Certificate2> enrolled = new ConcurrentDictionary<string, X509Certificate2>(StringComparer.OrdinalIgnoreCase);
        private readonly Task serving;

        /// <summary>
        /// Starts on a free port of 127.0.0.1.
        /// </summary>
        public TokenAuthorityStandIn()
        {
            this.Port = FreePort();
            this.listener.Prefixes.Add($"http://127.0.0.1:{this.Port}/");
            this.listener.Start();
            this.serving = Task.Run(this.ServeAsync);
        }

        public int Port { get; }

        /// <summary>
        /// Base address of the authority (the issuer), e.g. for AuthenticationTokenServiceOptions.Authority.
        /// </summary>
        public string Authority => $"http://127.0.0.1:{this.Port}/";

        /// <summary>
        /// How far the authority's clock is ahead of this machine's.
        /// </summary>
        public TimeSpan ClockOffset { get; set; }

        /// <summary>
        /// Number of token requests received.
        /// </summary>
        public int TokenRequests;

        private DateTime Now => DateTime.UtcNow + this.ClockOffset;

        /// <summary>
        /// Enrolls a card certificate: assertions signed with its key are accepted.
        /// </summary>
        public void Enroll(X509Certificate2 certificate)
        {
            this.enrolled[certificate.Thumbprint] = new X509Certificate2(certificate.RawData);
        }

        /// <summary>
        /// Checks an access token of this authority; returns its subject, or null.
        /// </summary>
        public string ValidateAccessToken(string accessToken)
        {
            string[] parts = accessToken?.Split('.');
            if (parts == null || parts.Length != 3)
            {
                return null;
            }

            byte[] signed = Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]);
            if (!this.signingKey.VerifyData(signed, FromBase64Url(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
            {
                return null;
            }

            using (JsonDocument payload = JsonDocument.Parse(FromBase64Url(parts[1])))
            {
                long exp = payload.RootElement.GetProperty("exp").GetInt64();
                return DateTimeOffset.FromUnixTimeSeconds(exp) > new DateTimeOffset(this.Now)
                    ? payload.RootElement.GetProperty("sub").GetString()
                    : null;
            }
        }

        public void Dispose()
        {
            try
            {
                this.listener.Stop();
                this.listener.Close();
                this.serving.Wait(TimeSpan.FromSeconds(5));
            }
            catch (Exception)
            {
                // stopping
            }
        }

        private async Task ServeAsync()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await this.listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    this.Handle(context);
                }
                catch (Exception e)
                {
                    this.Answer(context, 500, new Dictionary<string, object> { ["error"] = "server_error", ["error_description"] = e.Message });
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod == "GET" && path == "/.well-known/openid-configuration")
            {
                // Only these four entries are served. The discovery document that OpenID Connect
                // defines also requires jwks_uri, authorization_endpoint,
                // response_types_supported, subject_types_supported and
                // id_token_signing_alg_values_supported. A client therefore cannot fetch this
                // authority's signing key from here, and only ValidateAccessToken can check its
                // tokens.
                this.Answer(context, 200, new Dictionary<string, object>
                {
                    ["issuer"] = this.Authority,
                    ["token_endpoint"] = this.Authority + "connect/token",
                    ["grant_types_supported"] = new[] { JwtBearerGrantType },
                    ["token_endpoint_auth_signing_alg_values_supported"] = new[] { "RS256" }
                });
                return;
            }

            if (context.Request.HttpMethod == "POST" && path == "/connect/token")
            {
                Interlocked.Increment(ref this.TokenRequests);
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                var form = HttpUtility.ParseQueryString(body);
                if (form["grant_type"] != JwtBearerGrantType)
                {
                    this.Answer(context, 400, Error("unsupported_grant_type", "only the JWT bearer grant"));
                    return;
                }

                string refusal = this.CheckAssertion(form["assertion"], out string subject);
                if (refusal != null)
                {
                    this.Answer(context, 400, Error("invalid_grant", refusal));
                    return;
                }

                this.Answer(context, 200, new Dictionary<string, object>
                {
                    ["access_token"] = this.IssueAccessToken(subject),
                    ["token_type"] = "Bearer",
                    ["expires_in"] = 3600
                });
                return;
            }

            this.Answer(context, 404, Error("not_found", path));
        }

        /// <summary>
        /// Returns why the assertion is refused, or null.
        /// </summary>
        private string CheckAssertion(string assertion, out string subject)
        {
            subject = null;
            string[] parts = assertion?.Split('.');
            if (parts == null || parts.Length != 3)
            {
                return "assertion is no JWT";
            }

            X509Certificate2 certificate;
            using (JsonDocument header = JsonDocument.Parse(FromBase64Url(parts[0])))
            {
                if (header.RootElement.GetProperty("alg").GetString() != "RS256" ||
                    !header.RootElement.TryGetProperty("x5c", out JsonElement x5c))
                {
                    return "assertion needs alg RS256 and x5c";
                }

                X509Certificate2 presented = new X509Certificate2(Convert.FromBase64String(x5c[0].GetString()));
                if (!this.enrolled.TryGetValue(presented.Thumbprint, out certificate))
                {
                    return "certificate not enrolled";
                }
            }

            RSA publicKey = (RSA)certificate.PublicKey.Key;
            byte[] signed = Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]);
            if (!publicKey.VerifyData(signed, FromBase64Url(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
            {
                return "signature invalid";
            }

            using (JsonDocument payload = JsonDocument.Parse(FromBase64Url(parts[1])))
            {
                JsonElement claims = payload.RootElement;
                // aud must be a single string equal to the token endpoint. A JWT may carry aud as
                // an array, but then GetString throws, and the request ends as 500 server_error
                // rather than invalid_grant. The iss claim, which the JWT bearer grant makes
                // mandatory, is never read.
                if (claims.GetProperty("aud").GetString() != this.Authority + "connect/token")
                {
                    return "assertion is meant for another audience";
                }

                DateTimeOffset now = new DateTimeOffset(this.Now);
                // nbf is read unconditionally, although the JWT bearer grant leaves it optional.
                // An assertion without nbf, as without exp or sub, throws here and is answered 500
                // server_error instead of invalid_grant.
                DateTimeOffset notBefore = DateTimeOffset.FromUnixTimeSeconds(claims.GetProperty("nbf").GetInt64());
                DateTimeOffset expires = DateTimeOffset.FromUnixTimeSeconds(claims.GetProperty("exp").GetInt64());
                if (now + AllowedClockSkew < notBefore || now - AllowedClockSkew > expires)
                {
                    return "assertion is not valid at this time";
                }

                subject = claims.GetProperty("sub").GetString();
            }

            return null;
        }

        private string IssueAccessToken(string subject)
        {
            DateTimeOffset now = new DateTimeOffset(this.Now);
            string header = JsonSerializer.Serialize(new Dictionary<string, object> { ["alg"] = "RS256", ["typ"] = "at+jwt" });
            string payload = JsonSerializer.Serialize(new Dictionary<string, object>
            {
                ["iss"] = this.Authority,
                ["sub"] = subject,
                ["aud"] = "tms",
                ["iat"] = now.ToUnixTimeSeconds(),
                ["exp"] = now.AddHours(1).ToUnixTimeSeconds(),
                ["jti"] = Guid.NewGuid().ToString("N")
            });
            string signingInput = ToBase64Url(Encoding.UTF8.GetBytes(header)) + "." + ToBase64Url(Encoding.UTF8.GetBytes(payload));
            byte[] signature = this.signingKey.SignData(Encoding.ASCII.GetBytes(signingInput), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return signingInput + "." + ToBase64Url(signature);
        }

        private void Answer(HttpListenerContext context, int status, Dictionary<string, object> json)
        {
            byte[] body = JsonSerializer.SerializeToUtf8Bytes(json);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.Headers[HttpResponseHeader.Date] = this.Now.ToString("r");
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static Dictionary<string, object> Error(string error, string description) =>
            new Dictionary<string, object> { ["error"] = error, ["error_description"] = description };

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string ToBase64Url(byte[] bytes) =>
            Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        private static byte[] FromBase64Url(string text)
        {
            string base64 = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
        }
    }
}
