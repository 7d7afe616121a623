using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZXing;

namespace IxleLix.Tests
{
    /// <summary>
    /// The back-office Processor (Setup → Processor, behind the licence check's AllowProcessor) and
    /// the desktop's online jobs it answers, both forms in this process against the stand-ins: the
    /// Processor calls the back end at the website stand-in's address.
    /// </summary>
    public class ProcessorJobTests
    {
        public const string WebsiteUrl = "http://127.0.0.1:8732";
        public const string ConnectionString = "Data Source=127.0.0.1,8735;Initial Catalog=IxleLix;User ID=ixlelix;Password=StandIn-8735";

        /// <summary>
        /// A DPS job with "Run DPS online" ticked: order 950 waits for a Processor, which matches it
        /// against its PIF set; the desktop job goes on with the returned DPS.
        /// </summary>
        [Fact]
        public void OnlineDpsOrderIsMatchedByTheProcessor()
        {
            TestEnv.Run(() =>
            {
                PifJobTests.Import();
                // PIF Data Setup again, with Run DPS online ticked.
                StartForm start = new StartForm();
                start.Show();
                Modal.Click(start, "cmdSetup");
                Setup setup = TestEnv.OpenForm<Setup>();
                Modal.Click(setup, "cmdOpenPIF_Import");
                PIF_Import pif = TestEnv.OpenForm<PIF_Import>();
                TestEnv.Get<CheckBox>(pif, "chkRunDpsOnline").Checked = true;
                Modal.Click(pif, "cmdClose");
                Modal.Click(setup, "cmdOK");
                start.Close();

                Processor processor = StartProcessor();
                Hlp.MsoWS.AllowMailsort = Hlp.MsoWS.AllowMailmark = Hlp.MsoWS.AllowBarcoding = true;
                Dictionary<string, string> dps;
                try
                {
                    Hlp.PifIndex = null;
                    Mailsort_Status status = MailsortJobTests.NewJob(122, "DPS ONLINE", null);
                    Assert.Contains("Online DPS matching completed", TestEnv.Get<TextBox>(status, "txtStatus").Text);
                    dps = TestEnv.Get<MailsortProcessing>(status, "process").MailsortRecords.Skip(1).ToDictionary(r => r.AddressName, r => r.DPS);
                    status.Close();
                }
                finally
                {
                    Hlp.MsoWS.AllowMailsort = Hlp.MsoWS.AllowMailmark = Hlp.MsoWS.AllowBarcoding = false;
                    processor.Close();
                }
                Assert.Equal(new[] { "1A", "2E", "2A", "3G", "3Q", "9Z" }, new[] { "Alice Archer", "Ben Baker", "Liam Long", "Xavier Young", "Cath Clark", "Dave Dixon" }.Select(n => dps[n]));
                string[] lines = File.ReadAllLines(Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort", "addresses.csv"));
                Assert.Contains(lines, l => l.Contains(",1A,,Alice Archer,"));
            });
        }

        /// <summary>
        /// A Mailmark_Job with images and labels, its images ordered online (Mailmark Setup's "Run
        /// barcode images online"): order 960 is drawn by the Processor, sent to the upload host's
        /// FTP, and the desktop makes its labels from the images it downloads.
        /// </summary>
        [Fact]
        public void OnlineBarcodeImageOrderIsDrawnByTheProcessor()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                EManifestJobTests.Ready(false, true);
                Processor processor = StartProcessor();
                string jobID;
                try { jobID = EManifestJobTests.NewBarcodeJob(true); }
                finally { processor.Close(); }

                string folder = Path.Combine(Hlp.ResultFilesFolder, jobID, "mailmark");
                string[] rows = File.ReadAllLines(Path.Combine(folder, "system", "item_data_" + jobID + ".csv")).Where(l => l.Trim() != "").ToArray();
                int barcode = System.Array.IndexOf(Hlp.SplitSpecial(rows[0], ","), "Barcode");
                string[] item = Hlp.SplitSpecial(rows.Last(), ",");
                BarcodeReader reader = new BarcodeReader();
                reader.Options.PureBarcode = true;
                reader.Options.PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.DATA_MATRIX };
                using (Stream file = File.OpenRead(Path.Combine(folder, "Barcodes", "mailmark_" + item[0] + ".png")))
                using (Bitmap image = new Bitmap(file))
                {
                    Assert.Equal(item[barcode], reader.Decode(image)?.Text);
                }
                Assert.Equal(rows.Length - 1, Directory.GetFiles(Path.Combine(folder, "Barcodes")).Length);
                Assert.True(File.Exists(Path.Combine(folder, "labels.pdf")));
            });
        }

        /// <summary>
        /// Setup's Processor button as a user with a Processor licence has it (AllowProcessor set as
        /// the sign-in would), on the SQL Server stand-in, the Processor pointed at the website
        /// stand-in and taking DPS orders, running the back office's schedule when asked.
        /// </summary>
        internal static Processor StartProcessor(bool runSchedule = false)
        {
            StartForm start = new StartForm();
            start.Show();
            // The back office's database and whether this Processor runs its schedule, as its user
            // enters them.
            Hlp.Parameters.SetItemValue("Processor", "Schedule", "ConnectionString_MSO", ConnectionString);
            Hlp.Parameters.SetItemValue("Processor", "Schedule", "Run", runSchedule ? "Y" : "N");
            Hlp.MsoWS.AllowProcessor = true;
            Modal.Click(start, "cmdSetup");
            Setup setup = TestEnv.OpenForm<Setup>();
            Modal.Click(setup, "cmdProcessor");
            Processor processor = TestEnv.OpenForm<Processor>();
            TestEnv.Get<ComboBox>(processor, "cboWebsiteUrl").Text = WebsiteUrl;
            TestEnv.Get<CheckBox>(processor, "chkIncludeDPS").Checked = true;
            processor.FormClosed += (s, e) => { Hlp.MsoWS.AllowProcessor = false; setup.Close(); start.Close(); };
            return processor;
        }
    }
}
