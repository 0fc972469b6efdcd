// Stand-in for the telephony cloud that TorderelCtiConnector talks to: sign-in
// (/signin/api/token, /signin/api/tokenrefresh), phone subscription (/phone/api/Subscription),
// number lookup (/lookup/api/lookupnumber), the SignalR event hub (/eventhub/api, see EventHub).
// Loopback only. The phone system's side (calls ringing, answered, ended; a softphone dialling)
// is driven through /sim/call and /sim/dial.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelephonyCloud
{
    public class CloudServer : IDisposable
    {
        private class Token
        {
            public CloudUser User = new CloudUser();
            public DateTime ExpiresUtc;
        }

        private readonly CloudData mData;
        private readonly HttpListener mListener = new HttpListener();
        private readonly ConcurrentDictionary<string, Token> mTokens = new ConcurrentDictionary<string, Token>();
        private readonly ConcurrentDictionary<string, bool> mSubscribed = new ConcurrentDictionary<string, bool>();
        private int mCallCounter;

        public CloudServer(CloudData aData, string aBaseAddress)
        {
            Uri address = new Uri(aBaseAddress);
            if (!IPAddress.IsLoopback(IPAddress.Parse(address.Host)))
                throw new ArgumentException("The stand-in serves on a loopback address only (127.0.0.1).");
            mData = aData;
            BaseAddress = address.GetLeftPart(UriPartial.Authority);
            Hub = new EventHub(UserForToken);
            Hub.Log += WriteLog;
            mListener.Prefixes.Add(BaseAddress + "/");
        }

        public string BaseAddress { get; }
        public EventHub Hub { get; }
        public event Action<string>? Log;

        public void Start()
        {
            mListener.Start();
            Task.Run(AcceptLoop);
        }

        public void Dispose()
        {
            Hub.CloseAll();
            try { mListener.Stop(); mListener.Close(); } catch { }
        }

        public bool IsSubscribed(string aUser)
        {
            return mSubscribed.ContainsKey(aUser);
        }

        private void WriteLog(string aLine)
        {
            Log?.Invoke(aLine);
        }

        private async Task AcceptLoop()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext context;
                try { context = await mListener.GetContextAsync(); }
                catch { return; }
                _ = Task.Run(() => Handle(context));
            }
        }

        private async Task Handle(HttpListenerContext aContext)
        {
            string path = aContext.Request.Url.AbsolutePath.TrimEnd('/');
            try
            {
                if (path.StartsWith("/eventhub/api", StringComparison.OrdinalIgnoreCase))
                    await Hub.HandleAsync(aContext, path.Substring("/eventhub/api".Length));
                else
                {
                    WriteLog(aContext.Request.HttpMethod + " " + aContext.Request.Url.PathAndQuery);
                    switch (path.ToLowerInvariant())
                    {
                        case "/signin/api/token": await SignIn(aContext); break;
                        case "/signin/api/tokenrefresh": await RefreshToken(aContext); break;
                        case "/phone/api/subscription": await Subscribe(aContext); break;
                        case "/lookup/api/lookupnumber": await LookupNumber(aContext); break;
                        case "/sim/call": await SimCall(aContext); break;
                        case "/sim/dial": await SimDial(aContext); break;
                        default: await WriteText(aContext, 404, "Not found"); break;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("error: " + ex.Message);
                try { await WriteJson(aContext, 500, new { Exception = ex.Message }); } catch { }
            }
        }

        // ---- sign-in --------------------------------------------------------------------------

        private async Task SignIn(HttpListenerContext aContext)
        {
            if (aContext.Request.HttpMethod != "POST") { await WriteText(aContext, 405, ""); return; }
            string header = aContext.Request.Headers["Authorization"] ?? "";
            string user = "", password = "";
            if (header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string pair = Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                int colon = pair.IndexOf(':');
                if (colon >= 0) { user = pair.Substring(0, colon); password = pair.Substring(colon + 1); }
            }
            CloudUser? account = mData.Users.FirstOrDefault(u => string.Equals(u.User, user, StringComparison.OrdinalIgnoreCase) && u.Password == password);
            if (account == null)
            {
                // Wrong user or password: 401 without a body.
                await WriteText(aContext, 401, "");
                return;
            }
            await WriteJson(aContext, 200, IssueToken(account));
        }

        private async Task RefreshToken(HttpListenerContext aContext)
        {
            string bearer = Bearer(aContext);
            CloudUser? account = UserForToken(bearer);
            if (account == null) { await WriteJson(aContext, 401, new { Exception = "Invalid or expired token" }); return; }
            // The refreshed token replaces the old one.
            mTokens.TryRemove(bearer, out _);
            await WriteJson(aContext, 200, IssueToken(account));
        }

        private object IssueToken(CloudUser aUser)
        {
            string token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            DateTime expires = DateTime.UtcNow.AddMinutes(mData.TokenLifetimeMinutes);
            mTokens[token] = new Token { User = aUser, ExpiresUtc = expires };
            return new
            {
                SecurityToken = token,
                SecurityTokenExpirationTime = expires.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                Email = aUser.Email
            };
        }

        public CloudUser? UserForToken(string aToken)
        {
            if (!string.IsNullOrEmpty(aToken) && mTokens.TryGetValue(aToken, out Token token))
            {
                if (token.ExpiresUtc > DateTime.UtcNow)
                    return token.User;
                mTokens.TryRemove(aToken, out _);
            }
            return null;
        }

        private static string Bearer(HttpListenerContext aContext)
        {
            string header = aContext.Request.Headers["Authorization"] ?? "";
            return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : "";
        }

        // ---- phone subscription and lookup ------------------------------------------------------

        private async Task Subscribe(HttpListenerContext aContext)
        {
            CloudUser? account = UserForToken(Bearer(aContext));
            if (account == null)
            {
                await WriteJson(aContext, 401, new { Exception = new { ErrorCode = 4, Message = "Invalid or expired token" } });
                return;
            }
            if (string.IsNullOrEmpty(account.Device))
            {
                // ApiSubscriptionErrorCode.MissingPhoneRole
                await WriteJson(aContext, 403, new { Exception = new { ErrorCode = 2, Message = "No phone device is assigned to " + account.User } });
                return;
            }
            mSubscribed[account.User] = true;
            await WriteJson(aContext, 200, new { Exception = (object?)null });
        }

        private async Task LookupNumber(HttpListenerContext aContext)
        {
            if (UserForToken(Bearer(aContext)) == null) { await WriteJson(aContext, 401, new { Exception = "Invalid or expired token" }); return; }
            string number = aContext.Request.QueryString["number"] ?? "";
            var matches = mData.FindContacts(number).Select(c => new
            {
                RecognitionFields = new Dictionary<string, string> { { "Id", c.Id }, { "Name", c.Name }, { "TorderelDatasource", c.Datasource }, { "Phone", c.Number } }
            }).ToList();
            await WriteJson(aContext, 200, new { Matches = matches });
        }

        // ---- the phone system's side -----------------------------------------------------------

        /// <summary>
        /// POST /sim/call {Device, CallId?, Direction ("inbound"/"outbound"), CallerNumber,
        /// CalledNumber, State ("ringing"/"answered"/"ended")}: a call event on a device, pushed to
        /// the subscribed user of that device. Answers {CallId, Delivered}.
        /// </summary>
        private async Task SimCall(HttpListenerContext aContext)
        {
            JObject call = await ReadJson(aContext);
            string device = (string?)call["Device"] ?? "";
            string callId = (string?)call["CallId"] ?? "";
            if (string.IsNullOrEmpty(callId))
                callId = NewCallId();
            int delivered = PushCall(device, callId, (string?)call["Direction"] ?? "inbound", (string?)call["CallerNumber"] ?? "", (string?)call["CalledNumber"] ?? "", (string?)call["State"] ?? "ringing");
            await WriteJson(aContext, delivered >= 0 ? 200 : 404, new { CallId = callId, Delivered = Math.Max(delivered, 0) });
        }

        /// <summary>
        /// POST /sim/dial {Device, Number}: the device dials Number; an outbound ringing call event
        /// follows. Answers {CallId, Delivered}.
        /// </summary>
        private async Task SimDial(HttpListenerContext aContext)
        {
            JObject dial = await ReadJson(aContext);
            string device = (string?)dial["Device"] ?? "";
            string callId = NewCallId();
            int delivered = PushCall(device, callId, "outbound", device, mData.ToE164((string?)dial["Number"] ?? ""), "ringing");
            await WriteJson(aContext, delivered >= 0 ? 200 : 404, new { CallId = callId, Delivered = Math.Max(delivered, 0) });
        }

        private string NewCallId()
        {
            return "call-" + System.Threading.Interlocked.Increment(ref mCallCounter).ToString(CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Returns the number of hub connections reached, -1 for an unknown device.</summary>
        public int PushCall(string aDevice, string aCallId, string aDirection, string aCallerNumber, string aCalledNumber, string aState)
        {
            CloudUser? account = mData.Users.FirstOrDefault(u => !string.IsNullOrEmpty(u.Device) && u.Device == aDevice);
            if (account == null)
                return -1;
            if (!IsSubscribed(account.User))
                return 0;
            string message = JsonConvert.SerializeObject(new
            {
                CallId = aCallId,
                CalledNumber = aCalledNumber,
                CallerNumber = aCallerNumber,
                DeviceNumber = aDevice,
                Direction = aDirection,
                State = aState
            });
            WriteLog("push to " + account.User + ": " + message);
            return Hub.Push(account.User, message);
        }

        // ---- helpers -------------------------------------------------------------------------

        private static async Task<JObject> ReadJson(HttpListenerContext aContext)
        {
            using (StreamReader reader = new StreamReader(aContext.Request.InputStream, Encoding.UTF8))
            {
                string body = await reader.ReadToEndAsync();
                return string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
            }
        }

        internal static Task WriteJson(HttpListenerContext aContext, int aStatus, object aBody)
        {
            return Write(aContext, aStatus, JsonConvert.SerializeObject(aBody), "application/json");
        }

        internal static Task WriteText(HttpListenerContext aContext, int aStatus, string aBody)
        {
            return Write(aContext, aStatus, aBody, "text/plain");
        }

        private static async Task Write(HttpListenerContext aContext, int aStatus, string aBody, string aContentType)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(aBody);
            aContext.Response.StatusCode = aStatus;
            aContext.Response.ContentType = aContentType + "; charset=utf-8";
            aContext.Response.ContentLength64 = bytes.Length;
            if (bytes.Length > 0)
                await aContext.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            aContext.Response.Close();
        }
    }
}
