// Stand-in for the fsxdb.com airport pages: serves them on 127.0.0.1 at the port given as argument.
using System;
using System.IO;
using System.Threading;

namespace FsxDb
{
    static class Program
    {
        static void Main(string[] args)
        {
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "airports.csv");
            int port = new FsxDbServer(int.Parse(args[0]), dataFile).Start();
            Console.WriteLine("fsxdb.com stand-in listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
