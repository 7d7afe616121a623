using System;
using System.Windows.Forms;

namespace IxleLix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Hlp.UrlIxleLix = Properties.Settings.Default.UrlIxleLix;
            Hlp.UrlUploadFtp = Properties.Settings.Default.UrlUploadFtp;
            Hlp.FolderHosts = Properties.Settings.Default.FolderHosts;
            // Under Mono a web-service call made on the forms' thread can wait for ever on the forms'
            // synchronisation context, which the program does not use.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new StartForm());
        }
    }
}
