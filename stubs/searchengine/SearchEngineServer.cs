// Stand-in search engine (Google can't be reached here): a small HTTP server on 127.0.0.1 that
// also takes proxy-form requests, so the program reaches it through http_proxy. For /search it
// ranks the documents of a data file (one a line: URL<TAB>title<TAB>text) by how many of q's
// words they hold and serves them from start, num at a time, in Google's classic markup.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SearchEngineStandIn
{
    /// <summary>
    /// Reads the data file once into documents, keeping only lines with exactly three tab-separated
    /// fields, and sets up a listener on the loopback address. Start runs a background thread that
    /// hands each accepted connection to the thread pool. There Serve reads one request line, skips
    /// the headers, answers once and closes the connection. A /search target is split into decoded
    /// query values, ranked by Search and paged by start and num into result markup. Any other path
    /// gets a 404 page.
    /// </summary>
    public class SearchEngineServer
    {
        private readonly TcpListener listener;
        private readonly List<string[]> documents = new List<string[]>();

        public SearchEngineServer(string dataFile, int port)
        {
            foreach (string line in File.ReadAllLines(dataFile))
            {
                string[] fields = line.Split('\t');
                if (fields.Length == 3)
                    documents.Add(fields);
            }
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            Thread accept = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        ThreadPool.QueueUserWorkItem(_ => Serve(client));
                    }
                }
                catch (SocketException)
                {
                    // Stop() closed the listener.
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        /// <summary>
        /// The documents that hold at least one of the query's words, most words first, ties in
        /// file order.
        /// </summary>
        public List<string[]> Search(string query)
        {
            string[] words = Words(query).Distinct().ToArray();
            return documents
                .Select((doc, index) => new { doc, index, held = new HashSet<string>(Words(doc[1] + " " + doc[2])) })
                .Select(r => new { r.doc, r.index, score = words.Count(w => r.held.Contains(w)) })
                .Where(r => r.score > 0)
                .OrderByDescending(r => r.score).ThenBy(r => r.index)
                .Select(r => r.doc).ToList();
        }

        private static IEnumerable<string> Words(string text)
        {
            return text.ToLowerInvariant().Split(" \t,.;:!?\"'()-/".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine() ?? string.Empty;
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                    // Headers are not needed.
                }
                string[] parts = requestLine.Split(' ');
                string target = parts.Length > 1 ? parts[1] : "/";
                // A proxy-form request names the whole URL; only its path and query matter here.
                if (target.StartsWith("http://") || target.StartsWith("https://"))
                    target = new Uri(target).PathAndQuery;

                int status = 404;
                string body = "<html><body>Not found</body></html>";
                if (target == "/search" || target.StartsWith("/search?"))
                {
                    status = 200;
                    body = ResultPage(ParseQuery(target));
                }
                byte[] content = Encoding.UTF8.GetBytes(body);
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") +
                    "\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(content, 0, content.Length);
            }
        }

        private static Dictionary<string, string> ParseQuery(string target)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            int question = target.IndexOf('?');
            if (question < 0)
                return values;
            foreach (string pair in target.Substring(question + 1).Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                    values[pair.Substring(0, equals)] = WebUtility.UrlDecode(pair.Substring(equals + 1));
            }
            return values;
        }

        private string ResultPage(Dictionary<string, string> query)
        {
            string q, value;
            query.TryGetValue("q", out q);
            int start = query.TryGetValue("start", out value) ? int.Parse(value) : 0;
            int num = query.TryGetValue("num", out value) ? int.Parse(value) : 10;
            StringBuilder html = new StringBuilder("<html><head><title>" + WebUtility.HtmlEncode(q) + " - Search</title></head><body><div id=\"ires\">\n");
            foreach (string[] doc in Search(q ?? string.Empty).Skip(start).Take(num))
            {
                html.Append("<div class=\"g\"><h3 class=\"r\"><a href=\"/url?q=" + WebUtility.UrlEncode(doc[0]) + "&amp;sa=U\">" +
                    WebUtility.HtmlEncode(doc[1]) + "</a></h3><span class=\"st\">" + WebUtility.HtmlEncode(doc[2]) + "</span></div>\n");
            }
            return html.Append("</div></body></html>").ToString();
        }
    }
}
