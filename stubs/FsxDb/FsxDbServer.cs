// Stand-in for the fsxdb.com airport pages: answers GET /Airports/Details/<ICAO>, also in the
// absolute form a client sends to a proxy, with a page built from airports.csv
// (ICAO;Name;City;Region;Country;Latitude;Longitude), and 404 for a code not in that file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FsxDb
{
    public class FsxDbServer
    {
        private const string DetailsPath = "/Airports/Details/";
        private readonly Dictionary<string, string[]> airports = new Dictionary<string, string[]>();
        private readonly TcpListener listener;

        public FsxDbServer(int port, string dataFile)
        {
            foreach (string line in File.ReadAllLines(dataFile))
            {
                string[] fields = line.Split(';');
                if (fields.Length == 7) { airports[fields[0]] = fields; }
            }
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>
        /// Starts serving on a background thread and returns the port, which port 0 lets the
        /// system choose.
        /// </summary>
        public int Start()
        {
            listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void Serve()
        {
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string requestLine = reader.ReadLine() ?? "";
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    byte[] response = Encoding.UTF8.GetBytes(Answer(requestLine));
                    stream.Write(response, 0, response.Length);
                }
            }
        }

        private string Answer(string requestLine)
        {
            string[] parts = requestLine.Split(' ');
            string path = parts.Length > 1 ? parts[1] : "";
            if (path.StartsWith("http://"))
            {
                int slash = path.IndexOf('/', "http://".Length);
                path = slash < 0 ? "/" : path.Substring(slash);
            }

            string[] airport;
            if (parts[0] != "GET" || !path.StartsWith(DetailsPath) ||
                !airports.TryGetValue(path.Substring(DetailsPath.Length).ToUpperInvariant(), out airport))
            {
                return Response("404 Not Found", "<html><body>Airport not found</body></html>\n");
            }

            string page = "<html>\n<head>\n" +
                "    <title>FSX Airport: " + airport[0] + " - " + airport[1] + " - " +
                airport[2] + ", " + airport[3] + ", " + airport[4] + "</title>\n" +
                "</head>\n<body>\n" +
                "    <a href=\"http://maps.google.com/?q=" + airport[5] + "," + airport[6] + "&z=15\">Map</a>\n" +
                "</body>\n</html>\n";
            return Response("200 OK", page);
        }

        private static string Response(string status, string body)
        {
            return "HTTP/1.1 " + status + "\r\nContent-Type: text/html; charset=utf-8\r\n" +
                "Content-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body;
        }
    }
}
