using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http.Headers;
using System.Text;

namespace Torderel {
    public class HttpFunctions {
        //
        // P U B L I C
        //
        // Compute the HTTP BasicAuth HTTP Authorization header
        public static string BasicAuthHeaderValue(string aUser, string aPassword) {
            // ASCII turns any non-ASCII character in user or password into '?', so such
            // credentials are sent altered.
            byte[] byteArray = Encoding.ASCII.GetBytes($"{aUser}:{aPassword}");
            return $"Basic {Convert.ToBase64String(byteArray)}";
        }

        /// <summary>
        /// Scheme and host that replace those of the hard-coded service addresses, e.g.
        /// "http://127.0.0.1:5080" for the loopback stand-in. Read from the appSetting
        /// "TelephonyCloudBaseAddress"; empty keeps the hard-coded hosts.
        /// </summary>
        public static string BaseAddress = ConfigurationManager.AppSettings["TelephonyCloudBaseAddress"] ?? "";

        /// <summary>
        /// Returns aUrl with its scheme and host replaced by BaseAddress when that is set.
        /// </summary>
        public static string MapUrl(string aUrl) {
            if (string.IsNullOrEmpty(BaseAddress))
                return aUrl;
            Uri Url = new Uri(aUrl);
            return BaseAddress.TrimEnd('/') + Url.PathAndQuery;
        }

        /// <summary>
        /// GET; true for a 2xx answer. aRetBody holds the answer's body also for an error status,
        /// aRetError the transport or status error.
        /// </summary>
        public static bool Get(string aUrl, string? aProxyUrl, string aAccept, Dictionary<string, string>? aHeaders, int aTimeoutSeconds,
            out HttpStatusCode aRetCode, out string aRetBody, out string aRetError) {
            return Send("GET", aUrl, aProxyUrl, null, null, null, aAccept, aHeaders, aTimeoutSeconds, out aRetCode, out aRetBody, out aRetError);
        }

        /// <summary>
        /// POST of aBody in aEncoding as aContentType; results as for Get.
        /// </summary>
        public static bool Post(string aUrl, string? aProxyUrl, string aBody, string aContentType, Encoding aEncoding, string aAccept, Dictionary<string, string>? aHeaders, int aTimeoutSeconds,
            out HttpStatusCode aRetCode, out string aRetBody, out string aRetError) {
            return Send("POST", aUrl, aProxyUrl, aBody ?? "", aContentType, aEncoding, aAccept, aHeaders, aTimeoutSeconds, out aRetCode, out aRetBody, out aRetError);
        }

        private static bool Send(string aMethod, string aUrl, string? aProxyUrl, string? aBody, string? aContentType, Encoding? aEncoding, string aAccept, Dictionary<string, string>? aHeaders, int aTimeoutSeconds,
            out HttpStatusCode aRetCode, out string aRetBody, out string aRetError) {
            aRetCode = 0;
            aRetBody = "";
            aRetError = "";
            try {
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(MapUrl(aUrl));
                Request.Method = aMethod;
                Request.Timeout = aTimeoutSeconds * 1000;
                Request.ReadWriteTimeout = aTimeoutSeconds * 1000;
                if (!string.IsNullOrEmpty(aAccept))
                    Request.Accept = aAccept;
                if (!string.IsNullOrEmpty(aProxyUrl))
                    Request.Proxy = new WebProxy(aProxyUrl);
                if (aHeaders != null) {
                    foreach (KeyValuePair<string, string> Header in aHeaders)
                        Request.Headers[Header.Key] = Header.Value;
                }
                if (aBody != null) {
                    byte[] Bytes = (aEncoding ?? Encoding.UTF8).GetBytes(aBody);
                    if (!string.IsNullOrEmpty(aContentType))
                        Request.ContentType = aContentType;
                    Request.ContentLength = Bytes.Length;
                    using (Stream RequestStream = Request.GetRequestStream())
                        RequestStream.Write(Bytes, 0, Bytes.Length);
                }
                HttpWebResponse Response;
                try {
                    Response = (HttpWebResponse)Request.GetResponse();
                } catch (WebException ex) when (ex.Response is HttpWebResponse) {
                    Response = (HttpWebResponse)ex.Response;
                }
                using (Response) {
                    aRetCode = Response.StatusCode;
                    using (StreamReader Reader = new StreamReader(Response.GetResponseStream()))
                        aRetBody = Reader.ReadToEnd();
                }
                if ((int)aRetCode >= 200 && (int)aRetCode < 300)
                    return true;
                aRetError = $"HTTP {(int)aRetCode} {aRetCode}";
            } catch (Exception ex) {
                aRetError = ex.Message;
            }
            return false;
        }
    }
}
