// Stand-in for the BZSt mass-data upload (ELMA5) and its protocol download, on 127.0.0.1 only.
// An upload (POST /elma5/upload?account=ID&file=NAME, body: the package XML) is stored in the
// account's folder; the server answers with the protocol it creates for it (NAME without
// extension + ".mrp"): one <Antrag> line a <Antrag> of the package, with its position, status OK
// and a reference number the server assigns (an application without country or period gets status
// "Fehler" and no number). GET /elma5/protocols?account=ID lists the account's protocol names,
// GET /elma5/protocol?account=ID&file=NAME returns one, DELETE the same removes it.
namespace Torderel.Stubs.BZSt
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    public sealed class Elma5Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private int counter;

        public Elma5Server(int port, string folder)
        {
            this.folder = folder;
            this.Url = "http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/elma5/";
            this.listener.Prefixes.Add(this.Url);
        }

        public string Url { get; }

        public void Start()
        {
            Directory.CreateDirectory(this.folder);
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true, Name = "ELMA5 stand-in" }.Start();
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
                catch (Exception e)
                {
                    Reply(context, 500, e.Message);
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string account = request.QueryString["account"];
            string file = request.QueryString["file"];
            string action = request.Url.AbsolutePath.TrimEnd('/').Split('/').Last();
            if (string.IsNullOrEmpty(account) || account.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || (file != null && file.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0))
            {
                Reply(context, 400, "account and file must be plain names");
                return;
            }

            string accountFolder = Path.Combine(this.folder, account);
            Directory.CreateDirectory(accountFolder);
            if (action == "upload" && request.HttpMethod == "POST" && !string.IsNullOrEmpty(file))
            {
                byte[] body;
                using (var memory = new MemoryStream())
                {
                    request.InputStream.CopyTo(memory);
                    body = memory.ToArray();
                }

                XDocument package = XDocument.Load(new MemoryStream(body));
                File.WriteAllBytes(Path.Combine(accountFolder, file), body);
                var protocol = this.CreateProtocol(package, file);
                string protocolName = Path.GetFileNameWithoutExtension(file) + ".mrp";
                protocol.Save(Path.Combine(accountFolder, protocolName));
                Reply(context, 200, protocolName);
            }
            else if (action == "protocols" && request.HttpMethod == "GET")
            {
                Reply(context, 200, string.Join("\n", Directory.GetFiles(accountFolder, "*.mrp").Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal)));
            }
            else if (action == "protocol" && !string.IsNullOrEmpty(file))
            {
                string path = Path.Combine(accountFolder, file);
                if (!File.Exists(path))
                {
                    Reply(context, 404, "no protocol " + file);
                }
                else if (request.HttpMethod == "DELETE")
                {
                    File.Delete(path);
                    Reply(context, 200, "deleted");
                }
                else
                {
                    Reply(context, 200, File.ReadAllBytes(path));
                }
            }
            else
            {
                Reply(context, 404, "unknown request");
            }
        }

        private XDocument CreateProtocol(XDocument package, string file)
        {
            var protocol = new XElement("Protokoll", new XAttribute("Datei", file), new XAttribute("Eingang", DateTime.Now.ToString("s", CultureInfo.InvariantCulture)));
            foreach (var antrag in package.Descendants("Antrag"))
            {
                bool complete = !string.IsNullOrEmpty((string)antrag.Attribute("Land")) && !string.IsNullOrEmpty((string)antrag.Attribute("Beginn")) && !string.IsNullOrEmpty((string)antrag.Attribute("Ende"));
                var line = new XElement("Antrag", new XAttribute("Position", (string)antrag.Attribute("Position") ?? string.Empty), new XAttribute("Status", complete ? "OK" : "Fehler"));
                if (complete)
                {
                    line.Add(new XAttribute("Referenznummer", string.Format(CultureInfo.InvariantCulture, "{0}{1:yyMMdd}{2:D6}", (string)antrag.Attribute("Land"), DateTime.Now, Interlocked.Increment(ref this.counter))));
                }

                protocol.Add(line);
            }

            return new XDocument(protocol);
        }

        private static void Reply(HttpListenerContext context, int status, string text) => Reply(context, status, Encoding.UTF8.GetBytes(text ?? string.Empty));

        private static void Reply(HttpListenerContext context, int status, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
