// Stand-in for the data centre (Rechenzentrum) behind the communication plug-in Torderel.CC.WithoutUI: an HTTP
// server on 127.0.0.1 taking orders (POST <url>orders?name=<order>&rpc=<rpc>, header fields "X-CC-<Name>", the
// order's data as body). An order needs a name, a program (rpc) and data; each taken order gets the next receipt
// number and is kept in the folder as <receipt>.dat (the data) and <receipt>.txt (name, rpc, header fields).
// Answers: 200 with the receipt number, 400 with the reason of a refused order.
namespace Torderel.Stubs.Rechenzentrum
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;

    public sealed class RechenzentrumServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly object sync = new object();
        private Thread thread;

        public RechenzentrumServer(int port, string folder)
        {
            this.Folder = folder;
            this.Url = "http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/rz/";
            this.listener.Prefixes.Add(this.Url);
        }

        public string Url { get; }

        public string Folder { get; }

        public void Start()
        {
            Directory.CreateDirectory(this.Folder);
            this.listener.Start();
            this.thread = new Thread(this.Serve) { IsBackground = true, Name = "Rechenzentrum" };
            this.thread.Start();
        }

        /// <summary>The orders taken so far: receipt number, name, rpc, header fields.</summary>
        public IList<string> ReadOrder(int receipt)
        {
            return File.ReadAllLines(Path.Combine(this.Folder, receipt.ToString(CultureInfo.InvariantCulture) + ".txt"), Encoding.UTF8);
        }

        public byte[] ReadOrderData(int receipt)
        {
            return File.ReadAllBytes(Path.Combine(this.Folder, receipt.ToString(CultureInfo.InvariantCulture) + ".dat"));
        }

        public void Dispose()
        {
            try
            {
                this.listener.Stop();
                this.listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    this.Handle(context);
                }
                catch (Exception ex)
                {
                    Answer(context.Response, 500, ex.Message);
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod != "POST" || !request.Url.AbsolutePath.TrimEnd('/').EndsWith("/orders", StringComparison.Ordinal))
            {
                Answer(context.Response, 404, "Unbekannte Anfrage.");
                return;
            }

            string name = request.QueryString["name"];
            string rpc = request.QueryString["rpc"];
            byte[] data;
            using (var buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                data = buffer.ToArray();
            }

            string refused = string.IsNullOrEmpty(name) ? "Auftrag ohne Namen."
                : string.IsNullOrEmpty(rpc) ? "Auftrag ohne Programm (RPC)."
                : data.Length == 0 ? "Auftrag ohne Daten."
                : null;
            if (refused != null)
            {
                Answer(context.Response, 400, refused);
                return;
            }

            int receipt;
            lock (this.sync)
            {
                receipt = Directory.GetFiles(this.Folder, "*.dat").Length + 1;
                var lines = new List<string> { name, rpc };
                lines.AddRange(request.Headers.AllKeys.Where(key => key.StartsWith("X-CC-", StringComparison.OrdinalIgnoreCase))
                    .Select(key => key.Substring(5) + "=" + Uri.UnescapeDataString(request.Headers[key])));
                File.WriteAllLines(Path.Combine(this.Folder, receipt.ToString(CultureInfo.InvariantCulture) + ".txt"), lines, Encoding.UTF8);
                File.WriteAllBytes(Path.Combine(this.Folder, receipt.ToString(CultureInfo.InvariantCulture) + ".dat"), data);
            }

            Answer(context.Response, 200, receipt.ToString(CultureInfo.InvariantCulture));
        }

        private static void Answer(HttpListenerResponse response, int status, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = "text/plain; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.OutputStream.Close();
        }
    }
}
