using System.Collections.Generic;

namespace SEParser
{
    /// <summary>
    /// Reads the organic results of one search result page, in order.
    /// </summary>
    public interface IResultPageParser
    {
        List<string> ParseResults(string html);
    }
}
