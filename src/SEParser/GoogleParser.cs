/*
 * Pulls the organic result URLs out of a Google result page, in page order. One regex finds each
 * result link, and a redirect link of the form /url?q= is replaced by its decoded target.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace SEParser
{
    /// <summary>
    /// Reads Google's classic result markup: each organic result is
    /// &lt;h3 class="r"&gt;&lt;a href="URL"&gt;, where URL is absolute or the redirect form
    /// /url?q=&lt;encoded target&gt;&amp;...
    /// </summary>
    public class GoogleParser : IResultPageParser
    {
        private static readonly Regex ResultLink = new Regex("<h3\\s+class=\"r\"\\s*>\\s*<a\\s+href=\"([^\"]*)\"", RegexOptions.IgnoreCase);
        private static readonly Regex RedirectTarget = new Regex("[?&]q=([^&]*)");

        public List<string> ParseResults(string html)
        {
            List<string> results = new List<string>();
            foreach (Match match in ResultLink.Matches(html))
            {
                // The attribute is HTML-decoded first, so &amp; becomes & before the q parameter
                // is matched.
                string href = WebUtility.HtmlDecode(match.Groups[1].Value);
                if (href.StartsWith("/url?", StringComparison.OrdinalIgnoreCase))
                {
                    Match target = RedirectTarget.Match(href);
                    // A redirect with no q parameter is skipped.
                    if (!target.Success)
                        continue;
                    href = WebUtility.UrlDecode(target.Groups[1].Value);
                }
                results.Add(href);
            }
            return results;
        }
    }
}
