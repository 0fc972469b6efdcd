// Stand-in for the telephony cloud's SignalR event hub (/eventhub/api): the SignalR JSON hub
// protocol (version 1) over the long polling transport, served by HttpListener. Clients invoke
// "SignIn" with their token; the hub pushes "ReceiveMessage" with a call event to the signed-in
// connections of a user.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelephonyCloud
{
    public class EventHub
    {
        private const char RecordSeparator = '\u001e';
        private static readonly TimeSpan PollTimeout = TimeSpan.FromSeconds(20);

        private class Connection
        {
            public string Token = "";
            public bool Handshaken;
            public bool Polled;
            public bool Closed;
            public string? User;
            public readonly Queue<string> Outgoing = new Queue<string>();
            public TaskCompletionSource<bool> Signal = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        private readonly ConcurrentDictionary<string, Connection> mConnections = new ConcurrentDictionary<string, Connection>();
        private readonly Func<string, CloudUser?> mUserForToken;

        public EventHub(Func<string, CloudUser?> aUserForToken)
        {
            mUserForToken = aUserForToken;
        }

        public event Action<string>? Log;

        /// <summary>Number of open connections signed in as aUser.</summary>
        public int SignedInConnections(string aUser)
        {
            return mConnections.Values.Count(c => !c.Closed && c.User == aUser);
        }

        /// <summary>Sends "ReceiveMessage"(aMessage) to every open connection signed in as aUser; returns their number.</summary>
        public int Push(string aUser, string aMessage)
        {
            string record = JsonConvert.SerializeObject(new { type = 1, target = "ReceiveMessage", arguments = new object[] { aMessage } });
            int count = 0;
            foreach (Connection connection in mConnections.Values.Where(c => !c.Closed && c.User == aUser))
            {
                Enqueue(connection, record);
                count++;
            }
            return count;
        }

        public async Task HandleAsync(HttpListenerContext aContext, string aSubPath)
        {
            HttpListenerRequest request = aContext.Request;
            if (aSubPath == "/negotiate" && request.HttpMethod == "POST")
            {
                string token = Guid.NewGuid().ToString("N");
                mConnections[token] = new Connection { Token = token };
                await CloudServer.WriteJson(aContext, 200, new
                {
                    negotiateVersion = 1,
                    connectionId = Guid.NewGuid().ToString("N"),
                    connectionToken = token,
                    availableTransports = new[] { new { transport = "LongPolling", transferFormats = new[] { "Text" } } }
                });
                return;
            }
            string id = request.QueryString["id"] ?? "";
            if (aSubPath != "" || !mConnections.TryGetValue(id, out Connection connection))
            {
                await CloudServer.WriteText(aContext, 404, "No connection with that id.");
                return;
            }
            switch (request.HttpMethod)
            {
                case "GET":
                    await PollAsync(aContext, connection);
                    break;
                case "POST":
                    string body;
                    using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        body = await reader.ReadToEndAsync();
                    foreach (string record in body.Split(new[] { RecordSeparator }, StringSplitOptions.RemoveEmptyEntries))
                        Receive(connection, record);
                    await CloudServer.WriteText(aContext, 200, "");
                    break;
                case "DELETE":
                    Close(connection);
                    await CloudServer.WriteText(aContext, 202, "");
                    break;
                default:
                    await CloudServer.WriteText(aContext, 405, "");
                    break;
            }
        }

        private async Task PollAsync(HttpListenerContext aContext, Connection aConnection)
        {
            Task signal;
            lock (aConnection)
            {
                if (aConnection.Outgoing.Count == 0 && !aConnection.Closed)
                    aConnection.Signal = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                signal = aConnection.Signal.Task;
            }
            // The first poll only confirms the connection; later polls wait for records.
            if (aConnection.Polled)
                await Task.WhenAny(signal, Task.Delay(PollTimeout));
            aConnection.Polled = true;
            StringBuilder records = new StringBuilder();
            bool closed;
            lock (aConnection)
            {
                while (aConnection.Outgoing.Count > 0)
                    records.Append(aConnection.Outgoing.Dequeue()).Append(RecordSeparator);
                closed = aConnection.Closed;
            }
            if (closed && records.Length == 0)
            {
                mConnections.TryRemove(aConnection.Token, out _);
                await CloudServer.WriteText(aContext, 204, "");
                return;
            }
            await CloudServer.WriteText(aContext, 200, records.ToString());
        }

        private void Receive(Connection aConnection, string aRecord)
        {
            JObject message = JObject.Parse(aRecord);
            if (!aConnection.Handshaken)
            {
                aConnection.Handshaken = true;
                string protocol = (string?)message["protocol"] ?? "";
                // An unsupported protocol gets the error reply, but the connection stays open and
                // its later records are still handled as invocations; an ASP.NET Core SignalR
                // server closes the connection after a failed handshake.
                Enqueue(aConnection, protocol == "json" ? "{}" : JsonConvert.SerializeObject(new { error = "Protocol '" + protocol + "' is not supported." }));
                return;
            }
            int type = (int?)message["type"] ?? 0;
            if (type == 1)
            {
                string target = (string?)message["target"] ?? "";
                string? invocationId = (string?)message["invocationId"];
                JArray arguments = message["arguments"] as JArray ?? new JArray();
                string? error = null;
                if (target == "SignIn")
                {
                    CloudUser? user = arguments.Count == 1 ? mUserForToken((string?)arguments[0] ?? "") : null;
                    if (user != null)
                    {
                        aConnection.User = user.User;
                        Log?.Invoke("hub: connection signed in as " + user.User);
                    }
                    else
                        error = "Invalid or expired token";
                }
                else
                    error = "Unknown hub method '" + target + "'";
                if (!string.IsNullOrEmpty(invocationId))
                    Enqueue(aConnection, error == null
                        ? JsonConvert.SerializeObject(new { type = 3, invocationId, result = (object?)null })
                        : JsonConvert.SerializeObject(new { type = 3, invocationId, error }));
            }
            else if (type == 7)
                Close(aConnection);
            // type 6 (ping) and 3 (completions of pushed messages) need no answer.
        }

        private void Enqueue(Connection aConnection, string aRecord)
        {
            lock (aConnection)
            {
                aConnection.Outgoing.Enqueue(aRecord);
                aConnection.Signal.TrySetResult(true);
            }
        }

        private void Close(Connection aConnection)
        {
            lock (aConnection)
            {
                aConnection.Closed = true;
                aConnection.Signal.TrySetResult(true);
            }
        }

        /// <summary>Ends every connection (their next poll gets 204).</summary>
        public void CloseAll()
        {
            foreach (Connection connection in mConnections.Values)
                Close(connection);
        }
    }
}
