// Stand-in for the network's HTTP proxy (a company proxy that may ask for credentials), which is
// not available here. A plain HTTP/1.1 forward proxy on 127.0.0.1: it takes requests in absolute
// form, asks for Basic credentials (407) when it has some set, and forwards only to this machine
// (whatever the host name, the request goes to 127.0.0.1 on the URI's port, Host header included).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Torderel.Stubs.HttpProxy
{
    public sealed class HttpProxyStandIn : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly string requiredAuthorization;
        private readonly Task serving;

        /// <summary>
        /// Starts on a free port; with a user name, requests need its Basic credentials.
        /// </summary>
        public HttpProxyStandIn(string userName = null, string password = null)
        {
            if (userName != null)
            {
                this.requiredAuthorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
            }

            this.listener.Start();
            this.Port = ((IPEndPoint)this.listener.LocalEndpoint).Port;
            this.serving = Task.Run(this.ServeAsync);
        }

        public int Port { get; }

        /// <summary>
        /// Request lines forwarded ("GET http://host:port/path").
        /// </summary>
        public ConcurrentQueue<string> Forwarded { get; } = new ConcurrentQueue<string>();

        /// <summary>
        /// Number of requests refused with 407.
        /// </summary>
        public int Refused;

        public void Dispose()
        {
            this.listener.Stop();
            try
            {
                this.serving.Wait(TimeSpan.FromSeconds(5));
            }
            catch (Exception)
            {
                // stopping
            }
        }

        private async Task ServeAsync()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await this.listener.AcceptTcpClientAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }

                _ = Task.Run(() => this.Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    string[] head = ReadHead(stream);
                    string[] requestLine = head[0].Split(' ');
                    Uri target = new Uri(requestLine[1]);
                    string authorization = null;
                    int contentLength = 0;
                    StringBuilder forward = new StringBuilder();
                    forward.Append(requestLine[0]).Append(' ').Append(target.PathAndQuery).Append(" HTTP/1.1\r\n");
                    for (int i = 1; i < head.Length; i++)
                    {
                        int colon = head[i].IndexOf(':');
                        string name = head[i].Substring(0, colon).Trim();
                        string value = head[i].Substring(colon + 1).Trim();
                        if (name.Equals("Proxy-Authorization", StringComparison.OrdinalIgnoreCase))
                        {
                            authorization = value;
                            continue;
                        }

                        if (name.StartsWith("Proxy-", StringComparison.OrdinalIgnoreCase) ||
                            name.Equals("Connection", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        // every host name stands for this machine
                        if (name.Equals("Host", StringComparison.OrdinalIgnoreCase))
                        {
                            forward.Append("Host: 127.0.0.1:").Append(target.Port).Append("\r\n");
                            continue;
                        }

                        if (name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                        {
                            contentLength = int.Parse(value);
                        }

                        forward.Append(head[i]).Append("\r\n");
                    }

                    byte[] body = new byte[contentLength];
                    for (int read = 0; read < contentLength;)
                    {
                        int n = stream.Read(body, read, contentLength - read);
                        if (n == 0)
                        {
                            return;
                        }

                        read += n;
                    }

                    if (this.requiredAuthorization != null && authorization != this.requiredAuthorization)
                    {
                        System.Threading.Interlocked.Increment(ref this.Refused);
                        byte[] refusal = Encoding.ASCII.GetBytes(
                            "HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"proxy\"\r\n" +
                            "Content-Length: 0\r\nConnection: close\r\n\r\n");
                        stream.Write(refusal, 0, refusal.Length);
                        return;
                    }

                    forward.Append("Connection: close\r\n\r\n");
                    this.Forwarded.Enqueue(requestLine[0] + " " + target.AbsoluteUri);
                    using (TcpClient server = new TcpClient())
                    {
                        server.Connect(IPAddress.Loopback, target.Port);
                        using (NetworkStream upstream = server.GetStream())
                        {
                            byte[] request = Encoding.ASCII.GetBytes(forward.ToString());
                            upstream.Write(request, 0, request.Length);
                            upstream.Write(body, 0, body.Length);
                            upstream.CopyTo(stream);
                        }
                    }
                }
                catch (Exception)
                {
                    // the client went away
                }
            }
        }

        private static string[] ReadHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new EndOfStreamException();
                }

                head.Append((char)b);
            }

            return head.ToString().TrimEnd('\r', '\n').Split(new[] { "\r\n" }, StringSplitOptions.None);
        }
    }
}
