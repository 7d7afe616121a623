using System;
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
    /// The job "Generate Barcodes": a finished Mailmark Mailsort job through
    /// Dialog_SupplyChain_Select → Dialog_Barcode_Job_Select → Mailmark_Job, begun behind the
    /// licence check as StartForm does, in supply chain 1000001 of the eMHS stand-in.
    /// </summary>
    public class BarcodeJobTests
    {
        private const string Chain = "1000001";

        [Fact]
        public void MailmarkJobWritesItemDataBarcodeImagesThatDecodeAndLabels()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                StartForm start = new StartForm();
                start.Show();
                Modal.Click(start, "cmdSetup");
                Setup setup = TestEnv.OpenForm<Setup>();
                EManifestJobTests.EnterMailmarkSetup(setup);
                // DPS matched here, not online: the back-end stand-in runs no back-office processor
                // to finish an online DPS order.
                Modal.Click(setup, "cmdOpenPIF_Import");
                PIF_Import pif = TestEnv.OpenForm<PIF_Import>();
                TestEnv.Get<CheckBox>(pif, "chkRunDpsOnline").Checked = false;
                Modal.Answer("Do you want to exit without running the Import?", DialogResult.Yes);
                Modal.Click(pif, "cmdClose");
                Modal.Click(setup, "cmdOK");
                start.Close();

                // The settings survive a restart.
                MailsortJobTests.Start();
                Assert.Equal("9000123", Hlp.Parameters.GetItemValue("Mailmark", "eMHS_Test", "ParticipantID"));
                Assert.Equal("N", Hlp.Parameters.GetItemValue("Application", "Parameters", "RunDpsOnline"));

                Hlp.MsoWS.AllowMailsort = true;
                Hlp.MsoWS.AllowMailmark = true;
                Mailsort_Status status = null;
                Mailmark_Job job = null;
                try
                {
                    status = MailsortJobTests.NewJob(122, "MMK JOB", null);
                    string jobID = Hlp.JobID;
                    Assert.Equal("10", Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code"));

                    // What StartForm's "Generate Barcodes" does after the licence check.
                    Modal.Answer("Refresh list of Supply Chain", DialogResult.Yes);
                    Modal.OnShown<Dialog_SupplyChain_Select>(d =>
                    {
                        Modal.Click(d, "cmdRefresh");
                        Hlp.SetListViewValue(TestEnv.Get<ListView>(d, "lstSelect"), Chain);
                        Modal.Click(d, "cmdOK");
                    });
                    Dialog_SupplyChain_Select select = new Dialog_SupplyChain_Select();
                    Assert.Equal(DialogResult.OK, select.ShowDialog());
                    Assert.Equal(Chain, Hlp.DialogMessage);

                    Modal.Answer("This job is not allocated to the supply chain", DialogResult.Yes);
                    Modal.OnShown<Dialog_Barcode_Job_Select>(d =>
                    {
                        TestEnv.Get<RadioButton>(d, "radioJobsAll").PerformClick();
                        Hlp.SetListViewValue(TestEnv.Get<ListView>(d, "lstSelect"), jobID);
                        Modal.Click(d, "cmdOK");
                    });
                    Dialog_Barcode_Job_Select jobSelect = new Dialog_Barcode_Job_Select { SupplyChainID = Hlp.DialogMessage };
                    Assert.Equal(DialogResult.OK, jobSelect.ShowDialog());
                    Assert.Equal(jobID, jobSelect.DialogResultValue);

                    Parameter chain = Hlp.Mailmark.SupplyChainIDList.GetParameter("Test", Chain);
                    long next = chain.GetItemValueLong("NextItemID");
                    job = new Mailmark_Job { PreviousFormName = "StartForm", SupplyChainID = select.SupplyChainID, UseEnvironment = select.UseEnvironment, JobID = jobSelect.DialogResultValue };
                    job.Show();
                    TestEnv.Get<CheckBox>(job, "chkProduceBarcodeImages").Checked = true;
                    TestEnv.Get<CheckBox>(job, "chkProduceLabels").Checked = true;
                    int seen = TestEnv.Messages.Count;
                    Modal.Click(job, "cmdProcess");
                    Assert.Contains(TestEnv.Messages.Skip(seen), m => m.EndsWith("Processing complete..."));

                    string folder = Path.Combine(Hlp.ResultFilesFolder, jobID, "mailmark");
                    string[] rows = File.ReadAllLines(Path.Combine(folder, "system", "item_data_" + jobID + ".csv")).Where(l => l.Trim() != "").ToArray();
                    string[] header = Hlp.SplitSpecial(rows[0], ",");
                    List<string[]> items = rows.Skip(1).Select(l => Hlp.SplitSpecial(l, ",")).ToList();
                    Assert.Equal(30, items.Count);
                    Assert.Equal(Enumerable.Range(0, 30).Select(n => (next + n).ToString()), items.Select(i => i[0]));
                    Assert.Equal((next + 30).ToString(), chain.GetItemValue("NextItemID"));

                    int barcode = Array.IndexOf(header, "Barcode");
                    BarcodeReader reader = new BarcodeReader();
                    reader.Options.PureBarcode = true;
                    reader.Options.PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.DATA_MATRIX };
                    foreach (string[] item in new[] { items[0], items[29] })
                    {
                        // "JGB ", information type, version, then the class of the job's 2nd class service.
                        Assert.Equal('2', item[barcode][6]);
                        // Through a stream: Mono hands a file name to libgdiplus as it stands.
                        using (Stream file = File.OpenRead(Path.Combine(folder, "Barcodes", "mailmark_" + item[0] + ".png")))
                        using (Bitmap image = new Bitmap(file))
                        {
                            Assert.Equal(item[barcode], reader.Decode(image)?.Text);
                        }
                    }
                    Assert.True(File.Exists(Path.Combine(folder, "labels.pdf")));
                    Assert.Equal("29", Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code"));
                }
                finally
                {
                    Hlp.MsoWS.AllowMailsort = false;
                    Hlp.MsoWS.AllowMailmark = false;
                    job?.Close();
                    status?.Close();
                }
            });
        }

        /// <summary>
        /// Without the eMHS settings of the environment in use the supply chain dialog says so and
        /// closes with no chain, so no job form follows.
        /// </summary>
        [Fact]
        public void SupplyChainDialogRefusesAnEnvironmentWithoutItsEMHSSettings()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                string environment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment");
                Hlp.Parameters.SetValue("Mailmark", "UseEnvironment", "Production");
                try
                {
                    int seen = TestEnv.Messages.Count;
                    Assert.NotEqual(DialogResult.OK, new Dialog_SupplyChain_Select().ShowDialog());
                    Assert.Equal("", Hlp.DialogMessage);
                    Assert.Contains(TestEnv.Messages.Skip(seen), m => m.Contains("The login credentials for your eMHS Production account have not been entered properly"));
                }
                finally { Hlp.Parameters.SetValue("Mailmark", "UseEnvironment", environment); }
            });
        }

        /// <summary>
        /// The Mailmark 2D data: country "JGB ", information type, version, class, supply chain
        /// (7), item (8), postcode with DPS (9), service type, return-to-sender postcode (7), six
        /// reserved spaces and the customer content, cut to 51 (type 7), 90 (type 9) or 70 (type 29)
        /// characters and upper-cased.
        /// </summary>
        [Fact]
        public void BarcodeHoldsTheMailmark2DFieldsCutToEachFormatsLength()
        {
            TestEnv.Run(() =>
            {
                TestEnv.InitLikeStartForm();
                Barcode b = new Barcode { UPUCountryID = "JGB ", InformationTypeID = "0", VersionID = "1", Class = "2", SupplyChainID = "1234", ItemID = "00000042", Postcode = "OX1 1AA", DPS = "1A", ServiceType = "0", ReturnToSenderPostcode = "yo10 3ab", CustomerContent = new string('c', 50) };
                b.FixReturnToSenderPostcode();
                string fields = "JGB 0120001234" + "00000042" + "OX11AA1A " + "0" + "YO103AB" + "      ";
                foreach (KeyValuePair<string, int> format in new Dictionary<string, int> { { "7-2D", 51 }, { "9-2D", 90 }, { "29-2D-H", 70 }, { "29-2D-V", 70 } })
                {
                    b.BarcodeFormat = format.Key;
                    Assert.Equal((fields + new string('C', 45)).Substring(0, format.Value), b.GetBarcode());
                }
            });
        }

        /// <summary>
        /// The postcode block: a full postcode with its DPS, the default DPS 9Z for none or 9U, and
        /// the default postcode XY99 1AA for anything short of a full postcode (told in
        /// PostcodeDefault); the return-to-sender postcode kept for an outward code, blank when it is
        /// no postcode.
        /// </summary>
        [Fact]
        public void BarcodePostcodesTakeTheirDefaultsWhenNotFull()
        {
            TestEnv.Run(() =>
            {
                TestEnv.InitLikeStartForm();
                Barcode b = new Barcode { UPUCountryID = "JGB ", InformationTypeID = "0", VersionID = "1", Class = "1", SupplyChainID = "1000001", ItemID = "00000001", ServiceType = "1", BarcodeFormat = "9-2D" };
                string[] cases = { "EC1A 1BB|1A|OX1|EC1A1BB1A|OX1    |", "w1 1aa|9U|OX1 1|W11AA9Z  |OX11   |", "OX1|2B|N/A|XY991AA9Z|       |XY99 1AA" };
                foreach (string[] c in cases.Select(x => x.Split('|')))
                {
                    b.Postcode = c[0];
                    b.DPS = c[1];
                    b.ReturnToSenderPostcode = c[2];
                    b.FixReturnToSenderPostcode();
                    string barcode = b.GetBarcode();
                    Assert.Equal(c[3] + "1" + c[4], barcode.Substring(22, 17));
                    Assert.Equal(c[5], b.PostcodeDefault);
                }
            });
        }

        /// <summary>
        /// Mailmark_Job numbers the items on from the chain's NextItemID; once the next number would
        /// pass 9999995 it starts again at 1.
        /// </summary>
        [Fact]
        public void ItemNumbersStartAgainAt1OnceTheNextWouldPass9999995()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                Parameters chains = Hlp.Mailmark.SupplyChainIDList;
                bool listed = chains.Any(p => p.Group == "Test" && p.Name == "1000002");
                Parameter chain = chains.GetParameter("Test", "1000002");
                string next = chain.GetItemValue("NextItemID");
                chain.SetItemValue("NextItemID", "9999980");
                try
                {
                    string jobID = EManifestJobTests.NewBarcodeJob();
                    string file = Path.Combine(Hlp.ResultFilesFolder, jobID, "mailmark", "system", "item_data_" + jobID + ".csv");
                    string[] ids = File.ReadAllLines(file).Skip(1).Where(l => l.Trim() != "").Select(l => Hlp.SplitSpecial(l, ",")[0]).ToArray();
                    Assert.Equal(new[] { "9999980", "10000009" }, new[] { ids.First(), ids.Last() });
                    Assert.Equal("1", chain.GetItemValue("NextItemID"));
                }
                finally
                {
                    if (listed) chain.SetItemValue("NextItemID", next);
                    else chains.Remove(chain);
                    chains.Save(true);
                }
            });
        }
    }
}
