// Stand-in for the upload host's FTP server (Hlp.UploadFtp, setting UrlUploadFtp): a plain FTP server
// on 127.0.0.1:8736 that takes the code's user name and password and the commands WebClient's
// UploadFile(..., "STOR", ...) sends. The host's site folder (Hlp.FolderIxleLix, "IxleLix") is the
// back end's files folder, so a file stored as IxleLix/download/<order>_R_<pickup>/x.zip lands in
// the download folder that the website stand-in serves.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Servers
{
    public class Ftp
    {
        private const string UserName = "FTP_USERNAME";
        private const string Password = "FTP_PASSWORD";
        private const string SiteFolder = "IxleLix";

        private readonly string filesFolder;
        private readonly TcpListener listener;

        public Ftp(string filesFolder, int port)
        {
            this.filesFolder = Path.GetFullPath(filesFolder);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            Program.Serve(listener, Session);
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Session(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                string user = "";
                bool loggedIn = false;
                string folder = "/";
                TcpListener passive = null;
                writer.WriteLine("220 Stand-in FTP ready");
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int space = line.IndexOf(' ');
                        string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                        string argument = space < 0 ? "" : line.Substring(space + 1);
                        if (command == "USER") { user = argument; writer.WriteLine("331 Password required"); }
                        else if (command == "PASS")
                        {
                            loggedIn = user == UserName && argument == Password;
                            writer.WriteLine(loggedIn ? "230 Logged in" : "530 Login incorrect");
                        }
                        else if (command == "QUIT") { writer.WriteLine("221 Bye"); return; }
                        else if (!loggedIn) writer.WriteLine("530 Not logged in");
                        else if (command == "SYST") writer.WriteLine("215 UNIX Type: L8");
                        else if (command == "PWD") writer.WriteLine("257 \"" + folder + "\"");
                        else if (command == "CWD") { folder = Combine(folder, argument) + "/"; writer.WriteLine("250 OK"); }
                        else if (command == "TYPE" || command == "OPTS" || command == "MODE" || command == "STRU") writer.WriteLine("200 OK");
                        else if (command == "PASV" || command == "EPSV")
                        {
                            if (passive != null) passive.Stop();
                            passive = new TcpListener(IPAddress.Loopback, 0);
                            passive.Start();
                            int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                            writer.WriteLine(command == "PASV"
                                ? string.Format("227 Entering Passive Mode (127,0,0,1,{0},{1})", port / 256, port % 256)
                                : string.Format("229 Entering Extended Passive Mode (|||{0}|)", port));
                        }
                        else if (command == "STOR" && passive != null)
                        {
                            // Only passive-mode uploads are served: PORT, RETR, LIST and every
                            // other unhandled command get 502, where a real server supports them.
                            string file = LocalPath(Combine(folder, argument));
                            if (file == null) { writer.WriteLine("553 Not allowed"); continue; }
                            writer.WriteLine("150 Opening data connection");
                            Directory.CreateDirectory(Path.GetDirectoryName(file));
                            using (TcpClient data = passive.AcceptTcpClient())
                            using (FileStream output = File.Create(file))
                            {
                                data.GetStream().CopyTo(output);
                            }
                            passive.Stop();
                            passive = null;
                            writer.WriteLine("226 Transfer complete");
                        }
                        else writer.WriteLine("502 Command not implemented");
                    }
                }
                catch (IOException) { }
                finally
                {
                    if (passive != null) passive.Stop();
                }
            }
        }

        /// <summary>An FTP path from the current folder and a path relative to it or absolute.</summary>
        private static string Combine(string folder, string path)
        {
            string full = path.StartsWith("/") ? path : folder.TrimEnd('/') + "/" + path;
            return "/" + full.Trim('/');
        }

        /// <summary>The file of an FTP path under the site folder, or null outside it.</summary>
        private string LocalPath(string ftpPath)
        {
            string prefix = "/" + SiteFolder + "/";
            if (!ftpPath.StartsWith(prefix)) return null;
            string file = Path.GetFullPath(Path.Combine(filesFolder, ftpPath.Substring(prefix.Length)));
            return file.StartsWith(filesFolder + Path.DirectorySeparatorChar) ? file : null;
        }
    }
}
