using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace SEParser
{
    /// <summary>
    /// Finds where a domain ranks for a keyword, reading up to maxPagesToParse result pages of one
    /// search engine with the result-page reader T.
    /// </summary>
    public class Parser<T> where T : IResultPageParser, new()
    {
        #region Variables
        private readonly string _url;
        private readonly int _pageSize;
        private readonly int _delayBetweenRequests;
        private readonly int _maxPagesToParse;
        private readonly T _pageParser = new T();
        #endregion

        /// <param name="url">The engine's URL; the word "keyword" stands for the search text.</param>
        /// <param name="delayBetweenRequests">Seconds to wait between page requests.</param>
        public Parser(string url, int pageSize, int delayBetweenRequests, int maxPagesToParse)
        {
            _url = url;
            _pageSize = pageSize;
            _delayBetweenRequests = delayBetweenRequests;
            _maxPagesToParse = maxPagesToParse;
        }

        #region Methods
        /// <summary>
        /// Returns the 1-based position of the first result on the domain or one of its
        /// subdomains, with projectUrl set to that result and uniqueRank to its position when each
        /// host counts once. Not found: 0, with projectUrl "" and uniqueRank 0.
        /// </summary>
        public int GetRank(string domain, string keyword, ref string projectUrl, ref int uniqueRank)
        {
            string projectHost = NormalizeHost(domain);
            List<string> hostsSeen = new List<string>();
            int position = 0;
            for (int page = 0; page < _maxPagesToParse; page++)
            {
                if (page > 0)
                    Thread.Sleep(_delayBetweenRequests * 1000);
                List<string> results = _pageParser.ParseResults(Download(BuildUrl(keyword, page * _pageSize)));
                if (results.Count == 0)
                    break;
                foreach (string result in results)
                {
                    position++;
                    string host = NormalizeHost(result);
                    if (!hostsSeen.Contains(host))
                        hostsSeen.Add(host);
                    if (host == projectHost || host.EndsWith("." + projectHost))
                    {
                        projectUrl = result;
                        uniqueRank = hostsSeen.Count;
                        return position;
                    }
                }
            }
            projectUrl = string.Empty;
            uniqueRank = 0;
            return 0;
        }

        /// <summary>
        /// The engine URL with the keyword put in, a scheme where it has none, and the page's
        /// num and start.
        /// </summary>
        private string BuildUrl(string keyword, int start)
        {
            string url = _url.Replace("keyword", Uri.EscapeDataString(keyword));
            if (!url.Contains("://"))
                url = "http://" + url;
            return url + (url.Contains("?") ? "&" : "?") + "num=" + _pageSize + "&start=" + start;
        }

        private static string Download(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (compatible; SearchRank)";
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// The host of a URL or domain in lower case, without scheme, path, port or "www.".
        /// </summary>
        private static string NormalizeHost(string address)
        {
            string host = address.Trim().ToLowerInvariant();
            int scheme = host.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0)
                host = host.Substring(scheme + 3);
            int end = host.IndexOfAny(new[] { '/', '?', '#', ':' });
            if (end >= 0)
                host = host.Substring(0, end);
            return host.StartsWith("www.") ? host.Substring(4) : host;
        }
        #endregion
    }
}
