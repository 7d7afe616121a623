// Stand-in for the program's website (Hlp.UrlIxleLix): serves the files under stubs/website/ by URL path
// on http://127.0.0.1:8732, a folder asked for as <folder>.zip zipped on the fly (the wholesale
// selection files), the back end's download and upload folders under /download/ and
// /upload_wnshgeyk/, what the back end has written over the content (the product list), and 404
// for anything else.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;

namespace Servers
{
    public class Website
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;
        private readonly string filesFolder;

        /// <summary>filesFolder is the back end's folder, holding download/ and upload/.</summary>
        public Website(string root, string filesFolder, string prefix)
        {
            this.root = Path.GetFullPath(root);
            this.filesFolder = Path.GetFullPath(filesFolder);
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
                    string folderRoot = root;
                    // What the back end has written over the site's content (the product list) wins.
                    if (path.StartsWith("content/") && File.Exists(Path.Combine(filesFolder, path)))
                    {
                        folderRoot = filesFolder;
                    }
                    else if (path.StartsWith("download/") || path.StartsWith("upload_wnshgeyk/"))
                    {
                        folderRoot = filesFolder;
                        path = path.StartsWith("download/") ? path : "upload" + path.Substring("upload_wnshgeyk".Length);
                    }
                    string file = Path.GetFullPath(Path.Combine(folderRoot, path));
                    string folder = file.EndsWith(".zip") ? file.Substring(0, file.Length - 4) : null;
                    if (file.StartsWith(folderRoot) && (File.Exists(file) || Directory.Exists(folder)))
                    {
                        byte[] data = File.Exists(file) ? File.ReadAllBytes(file) : Zip(folder);
                        context.Response.ContentLength64 = data.Length;
                        context.Response.OutputStream.Write(data, 0, data.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                }
                catch (Exception) { context.Response.StatusCode = 500; }
                context.Response.Close();
            }
        }

        private static byte[] Zip(string folder)
        {
            using (MemoryStream zip = new MemoryStream())
            {
                using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create))
                    foreach (string file in Directory.GetFiles(folder))
                        archive.CreateEntryFromFile(file, Path.GetFileName(file));
                return zip.ToArray();
            }
        }
    }
}
