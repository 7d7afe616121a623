// Starts the stand-in servers on 127.0.0.1 (ports as in the README) and runs
// until it is killed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        private static Website website;
        private static Ftp ftp;
        private static SqlServer sqlServer;
        private static readonly List<ServiceHost> hosts = new List<ServiceHost>();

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
            // The back end's folder is the site folder on the host (FolderHosts\IxleLix), where
            // a Processor on the host copies its results too.
            string filesFolder = Path.Combine(IxleLix.Properties.Settings.Default.FolderHosts, IxleLix.Hlp.FolderIxleLix);

            // The back end answers at the website's address too, where a Processor calls it.
            BackOffice backOffice = new BackOffice(Path.Combine(filesFolder, "backoffice.db"), Path.Combine(stubsFolder, "Servers", "backoffice.xml"));
            Host(new BackEnd(Path.Combine(stubsFolder, "website"), filesFolder, backOffice), typeof(IxleLix.IxleLixWS.WebServiceSoap), "http://127.0.0.1:8731/ws/webservice.asmx", "http://127.0.0.1:8732/ws/webservice.asmx");
            website = new Website(Path.Combine(stubsFolder, "website"), filesFolder, "http://127.0.0.1:8732/");
            website.Start();
            ftp = new Ftp(filesFolder, 8736);
            ftp.Start();
            sqlServer = new SqlServer(backOffice, 8735);
            sqlServer.Start();

            Host(new Emhs(Path.Combine(stubsFolder, "Servers", "emhs_account.xml")), typeof(IxleLix.MailmarkWS.IPosterUpload), "http://127.0.0.1:8733/emhs");

            UKMailStore ukMail = new UKMailStore();
            Host(new UKMailManifest(ukMail), typeof(IxleLix.UKMailWS.mailmark), "http://127.0.0.1:8734/sst/item_manifest-1");
            Host(new UKMailSpoils(ukMail), typeof(IxleLix.UKMailSpoilsWS.mailmark), "http://127.0.0.1:8734/sst/spoil-1");
        }

        public static void Stop()
        {
            foreach (ServiceHost host in hosts)
            {
                host.Close();
            }
            hosts.Clear();
            website.Stop();
            ftp.Stop();
            sqlServer.Stop();
        }

        /// <summary>Starts listener and serves each connection with session on a thread of its own.</summary>
        internal static void Serve(TcpListener listener, Action<TcpClient> session)
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    new Thread(() => session(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Hosts a single service object at the addresses with basicHttpBinding (room for large uploads).
        /// </summary>
        private static void Host(object service, Type contract, params string[] addresses)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = 209715200;
            binding.MaxBufferSize = 209715200;
            binding.ReaderQuotas.MaxStringContentLength = 209715200;
            binding.ReaderQuotas.MaxArrayLength = 209715200;
            binding.ReaderQuotas.MaxBytesPerRead = 209715200;
            binding.ReaderQuotas.MaxDepth = 64;
            binding.HostNameComparisonMode = HostNameComparisonMode.Exact;

            foreach (string address in addresses)
            {
                ServiceHost host = new ServiceHost(service);
                host.AddServiceEndpoint(contract, binding, address);
                host.Open();
                hosts.Add(host);
            }
        }
    }
}
