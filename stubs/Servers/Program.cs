// Starts the stand-in servers on 127.0.0.1 (ports as in the README) and runs
// until it is killed.
using System;
using System.IO;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        private static Website website;

        public static void Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
            Console.WriteLine("Stand-in servers running");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts every stand-in; stubsFolder is the stubs/ folder that holds website/.
        /// </summary>
        public static void Start(string stubsFolder)
        {
            website = new Website(Path.Combine(stubsFolder, "website"), "http://127.0.0.1:8732/");
            website.Start();
        }

        public static void Stop()
        {
            website.Stop();
        }
    }
}
