// Stand-in for the knowledge base's exception search (the web service the exception dialog asks with
// GET <base URL><error id>; see ExceptionSearchHandler in Torderel.Framework.Windows.Forms). Listens on 127.0.0.1 only, searches its
// documents for the error id and answers with the JSON the dialog reads: {"RedirectAddress":..,"Results":[{"DocumentAddress":..,"Title":..}]}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Torderel.Stubs.ExceptionSearch
{
    /// <summary>A knowledge base document: its address, title and text.</summary>
    public sealed class KnowledgeDocument
    {
        public KnowledgeDocument(string address, string title, string text)
        {
            Address = address;
            Title = title;
            Text = text ?? string.Empty;
        }

        public string Address { get; }

        public string Title { get; }

        public string Text { get; }
    }

    /// <summary>
    /// HTTP server on 127.0.0.1:&lt;port&gt; answering GET /excSearch/&lt;query&gt; with the documents whose title or text
    /// contains every word of the query (case-insensitive full-text AND search; the dialog asks with its error number
    /// text, e.g. "Fehlernummer: FAC00003"). More than <see cref="MaxListedResults"/> hits are answered with a redirect
    /// to the hit list instead. Every request (path and headers) is recorded in <see cref="Requests"/>.
    /// </summary>
    public sealed class ExceptionSearchServer : IDisposable
    {
        public const int MaxListedResults = 3;

        private readonly HttpListener listener = new HttpListener();
        private readonly List<KnowledgeDocument> documents;
        private readonly List<WebHeaderCollection> requestHeaders = new List<WebHeaderCollection>();
        private readonly List<string> requests = new List<string>();
        private readonly Thread thread;

        public ExceptionSearchServer(int port, IEnumerable<KnowledgeDocument> documents)
        {
            this.documents = documents.ToList();
            Port = port;
            this.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            this.listener.Start();
            this.thread = new Thread(Serve) { IsBackground = true, Name = "ExceptionSearchServer" };
            this.thread.Start();
        }

        public int Port { get; }

        public string BaseUrl => "http://127.0.0.1:" + Port + "/excSearch/";

        /// <summary>The paths asked so far.</summary>
        public IReadOnlyList<string> Requests
        {
            get { lock (this.requests) return this.requests.ToList(); }
        }

        /// <summary>The headers of the requests asked so far.</summary>
        public IReadOnlyList<WebHeaderCollection> RequestHeaders
        {
            get { lock (this.requests) return this.requestHeaders.ToList(); }
        }

        /// <summary>Reads documents from a file: one per line, "address|title|text".</summary>
        public static IEnumerable<KnowledgeDocument> ReadDocuments(string path)
        {
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                    continue;
                string[] parts = line.Split(new[] { '|' }, 3);
                yield return new KnowledgeDocument(parts[0], parts.Length > 1 ? parts[1] : parts[0], parts.Length > 2 ? parts[2] : string.Empty);
            }
        }

        /// <summary>The JSON answer for an error id.</summary>
        public string Search(string exceptionId)
        {
            string[] words = exceptionId.Split(exceptionId.Where(c => !char.IsLetterOrDigit(c)).Distinct().ToArray(), StringSplitOptions.RemoveEmptyEntries);
            List<KnowledgeDocument> hits = this.documents
                .Where(d => words.Length > 0
                            && words.All(w => d.Title.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0
                                              || d.Text.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))
                .ToList();

            var json = new StringBuilder("{");
            if (hits.Count > MaxListedResults)
                json.Append("\"RedirectAddress\":").Append(Quote(BaseUrl + "list/" + Uri.EscapeDataString(exceptionId))).Append(',');
            json.Append("\"Results\":[");
            json.Append(string.Join(",", hits.Select(h => "{\"DocumentAddress\":" + Quote(h.Address) + ",\"Title\":" + Quote(h.Title) + "}")));
            json.Append("]}");
            return json.ToString();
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
                    string path = context.Request.Url.AbsolutePath;
                    lock (this.requests)
                    {
                        this.requests.Add(path);
                        this.requestHeaders.Add(new WebHeaderCollection { context.Request.Headers });
                    }

                    const string prefix = "/excSearch/";
                    if (context.Request.HttpMethod != "GET" || !path.StartsWith(prefix, StringComparison.Ordinal))
                    {
                        context.Response.StatusCode = 404;
                    }
                    else
                    {
                        string id = Uri.UnescapeDataString(path.Substring(prefix.Length));
                        byte[] body = Encoding.UTF8.GetBytes(Search(id));
                        context.Response.ContentType = "application/json; charset=utf-8";
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private static string Quote(string value)
        {
            if (value == null)
                return "null";
            var s = new StringBuilder("\"");
            foreach (char c in value)
            {
                if (c == '"' || c == '\\') s.Append('\\').Append(c);
                else if (c < ' ') s.Append("\\u").Append(((int)c).ToString("x4"));
                else s.Append(c);
            }
            return s.Append('"').ToString();
        }

        public void Dispose()
        {
            try { this.listener.Stop(); } catch (ObjectDisposedException) { }
            this.listener.Close();
        }
    }
}
