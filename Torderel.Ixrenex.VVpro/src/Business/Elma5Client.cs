/*
 * Talks to the BZSt mass-data server over HTTP: it uploads package files, and it lists, downloads
 * and deletes an account's protocols. The constructor fixes the base address and an optional proxy
 * once. Each call then opens its own WebClient with that proxy, builds its URL through Url and
 * disposes the client afterwards. A missing protocol (HTTP 404) is reported as null or false,
 * while every other web error propagates as WebException.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Configuration;
    using System.Linq;
    using System.Net;
    using System.Text;

    /// <summary>
    /// The connection to the BZSt mass-data interface (ELMA5): uploading a package file and
    /// listing, downloading and deleting the protocols of a BZSt account. The server is the global
    /// setting BZStHost (else appSetting "Torderel.Ixrenex.VVpro.BZStHost"); the proxy settings
    /// apply when UseProxy is set.
    /// </summary>
    public sealed class Elma5Client
    {
        private readonly string baseUrl;
        private readonly IWebProxy proxy;

        public Elma5Client(IVVproEinstellungenManager settings)
        {
            // The program setting takes precedence over the appSetting. With no settings manager,
            // the appSetting is read directly.
            this.baseUrl = settings?.ReadEinstellung(EinstellungenScope.Global, Einstellungen.BZStHost);
            if (string.IsNullOrWhiteSpace(this.baseUrl))
            {
                this.baseUrl = ConfigurationManager.AppSettings["Torderel.Ixrenex.VVpro.BZStHost"];
            }

            if (string.IsNullOrWhiteSpace(this.baseUrl))
            {
                // Without an address the client cannot be built, so the failure shows up at
                // construction rather than at the first call.
                throw new InvalidOperationException("No BZSt server is set (setting BZStHost).");
            }

            // Exactly one trailing slash is kept so that action names append cleanly, e.g.
            // host/api// and host/api both become host/api/.
            this.baseUrl = this.baseUrl.TrimEnd('/') + "/";
            // Only the text True, in any case, turns the proxy on; any other value leaves proxy
            // null.
            if (settings != null && string.Equals(settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.UseProxy), bool.TrueString, StringComparison.OrdinalIgnoreCase))
            {
                string address = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.ProxyAddress);
                string port = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.ProxyPort);
                if (!string.IsNullOrEmpty(address))
                {
                    // The port is appended only when it is set, giving address:port.
                    var webProxy = new WebProxy(address + (string.IsNullOrEmpty(port) ? string.Empty : ":" + port));
                    string user = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.ProxyUsername);
                    // Credentials are attached only when a user name is present.
                    if (!string.IsNullOrEmpty(user))
                    {
                        webProxy.Credentials = new NetworkCredential(user, settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.ProxyPasswort));
                    }

                    this.proxy = webProxy;
                }
            }
        }

        /// <summary>Uploads the package file; returns the name of the protocol the server creates for it.</summary>
        public string Upload(string accountId, string fileName, byte[] content)
        {
            using (var web = this.Web())
            {
                // The response body, decoded as UTF-8, is taken as the protocol name.
                return Encoding.UTF8.GetString(web.UploadData(this.Url("upload", accountId, fileName), "POST", content));
            }
        }

        public string[] ListProtocols(string accountId)
        {
            using (var web = this.Web())
            {
                // The response holds one name per line. Empty lines are dropped and names trimmed,
                // which also strips the carriage return of CRLF line ends.
                return web.DownloadString(this.Url("protocols", accountId, null)).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
            }
        }

        /// <summary>The protocol's content, null when the server has none of that name.</summary>
        public byte[] DownloadProtocol(string accountId, string protocolName)
        {
            using (var web = this.Web())
            {
                try
                {
                    return web.DownloadData(this.Url("protocol", accountId, protocolName));
                }
                catch (WebException e) when ((e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
            }
        }

        public bool DeleteProtocol(string accountId, string protocolName)
        {
            using (var web = this.Web())
            {
                try
                {
                    // WebClient has no dedicated delete call, so an empty body is sent with the
                    // DELETE method.
                    web.UploadData(this.Url("protocol", accountId, protocolName), "DELETE", new byte[0]);
                    return true;
                }
                catch (WebException e) when ((e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
                {
                    return false;
                }
            }
        }

        private WebClient Web() => new WebClient { Proxy = this.proxy };

        private string Url(string action, string accountId, string file)
        {
            // Account and file are escaped as data, e.g. account 12/3 and file a b.xml give
            // protocol?account=12%2F3&file=a%20b.xml. A null file leaves the file parameter out,
            // as the protocol list does.
            return this.baseUrl + action + "?account=" + Uri.EscapeDataString(accountId ?? string.Empty) + (file == null ? string.Empty : "&file=" + Uri.EscapeDataString(file));
        }
    }
}
