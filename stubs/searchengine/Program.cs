// Stand-in search engine: serves until it is stopped. Arguments: [port] [data file].
using System;
using System.IO;
using System.Threading;

namespace SearchEngineStandIn
{
    /// <summary>
    /// Starts the server, prints its search address and blocks forever.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "documents.txt");
            SearchEngineServer server = new SearchEngineServer(dataFile, port);
            server.Start();
            Console.WriteLine("Stand-in search engine on http://127.0.0.1:" + server.Port + "/search");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
