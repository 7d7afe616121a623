using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxleLix.Tests
{
    /// <summary>
    /// The job "Import manifest file": Dialog_SupplyChain_Select → EManifest_DSA1 → EManifest_DSA2 →
    /// EManifest_Manifest, begun behind the licence check as StartForm does after it.
    /// </summary>
    public class ImportManifestJobTests
    {
        /// <summary>
        /// Chain 1000001's CSV file: DSA2 shows the product, codes and job reference read from it,
        /// then the job goes onto a manifest handed over in 11 days.
        /// </summary>
        [Fact]
        public void CsvManifestBecomesAJobReadyToUploadOnAManifest()
        {
            TestEnv.Run(() =>
            {
                EManifest_DSA2 dsa2 = Import("1000001", "manifest_items.csv", false);
                Assert.Equal("Business Mail Advanced 2nd Class", Text(dsa2, "txtProduct"));
                Assert.Equal("2nd Class (2)", Text(dsa2, "txtClass"));
                Assert.Equal("Business (0)", Text(dsa2, "txtMailType"));
                Assert.Equal("Letter (1)", Text(dsa2, "txtFormat"));
                Assert.Equal("Domestic Sorted & Unsorted (0)", Text(dsa2, "txtInformationTypeID"));
                Assert.Equal("12", Text(dsa2, "txtItemCount"));
                Assert.Equal("SPRING-24", Text(dsa2, "txtJobReference"));
                Assert.Equal("100", Text(dsa2, "txtItemWeight"));

                ProcessAndAddToManifest(dsa2, 11);
            });
        }

        /// <summary>
        /// Chain 1000002's XML file, which also carries a container type; its manifest is handed
        /// over in 12 days.
        /// </summary>
        [Fact]
        public void XmlManifestBecomesAJobReadyToUploadOnAManifest()
        {
            TestEnv.Run(() =>
            {
                EManifest_DSA2 dsa2 = Import("1000002", "manifest_items.xml", true);
                Assert.Equal("Advertising Mail Advanced", Text(dsa2, "txtProduct"));
                Assert.Equal("2nd Class (2)", Text(dsa2, "txtClass"));
                Assert.Equal("Advertising (1)", Text(dsa2, "txtMailType"));
                Assert.Equal("Large Letter (2)", Text(dsa2, "txtFormat"));
                Assert.Equal("12", Text(dsa2, "txtItemCount"));
                Assert.Equal("APPEAL-07", Text(dsa2, "txtJobReference"));
                Assert.Equal("150", Text(dsa2, "txtItemWeight"));
                Assert.Equal("TRAY", Text(dsa2, "txtContainerType"));

                ProcessAndAddToManifest(dsa2, 12);
            });
        }

        [Fact]
        public void XmlWithBareAmpersandsIsImportedFromARepairedCopy()
        {
            TestEnv.Run(() =>
            {
                // The folder is emptied first so that the later GetFiles check sees only this
                // test's file.
                string folder = Path.Combine(Path.GetTempPath(), "ImportManifestJobTests");
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, "appeal.xml");
                // Turning "Ben Baker" into "Baker & Sons" leaves a bare ampersand, which is not
                // well-formed XML.
                string text = File.ReadAllText(Path.Combine(TestEnv.DataFolder, "manifest_items.xml")).Replace("Ben Baker", "Baker & Sons");
                File.WriteAllText(file, text);

                // A rooted path passes through Import unchanged, because Path.Combine returns its
                // second argument when that is rooted.
                EManifest_DSA2 dsa2 = Import("1000002", file, true);
                // The replaced name lands in record 1's first address line with the ampersand kept
                // as text, and all 12 records are still read.
                Assert.Equal("Baker & Sons", dsa2.MailmarkRecords[1].AddressLine1);
                Assert.Equal(12, dsa2.MailmarkRecords.Count);
                // The repaired copy is gone and the source is as it was.
                Assert.Equal(new[] { file }, Directory.GetFiles(folder));
                Assert.Equal(text, File.ReadAllText(file));
                CloseForms();
            });
        }

        [Fact]
        public void FilesThatAreNotManifestsOfTheChosenChainAreRefused()
        {
            TestEnv.Run(() =>
            {
                EManifest_DSA1 dsa1 = OpenImport("1000001");
                // A CSV address list offered as XML is refused, no _fix.xml copy is left beside
                // it, and DSA1 stays open because the wizard did not move on.
                Next(dsa1, Path.Combine(TestEnv.DataFolder, "addresses.csv"), true);
                Assert.EndsWith(": Error: Import file is not formatted correctly", TestEnv.Messages.Last());
                Assert.False(File.Exists(Path.Combine(TestEnv.DataFolder, "addresses.csv_fix.xml")));
                Assert.True(dsa1.Visible);

                // The XML file belongs to chain 1000002, so it is refused under chain 1000001.
                Next(dsa1, Path.Combine(TestEnv.DataFolder, "manifest_items.xml"), true);
                Assert.EndsWith(": Error: Supply chain (1000002) in import file is incorrect", TestEnv.Messages.Last());
                Assert.True(dsa1.Visible);
                CloseForms();

                dsa1 = OpenImport("1000002");
                // The reverse case, a 1000001 CSV under chain 1000002, gives its own wording of
                // the mismatch.
                Next(dsa1, Path.Combine(TestEnv.DataFolder, "manifest_items.csv"), false);
                Assert.EndsWith(": Error: The supply chain in the import file (1000001) must match the one above", TestEnv.Messages.Last());
                Assert.True(dsa1.Visible);
                CloseForms();
            });
        }

        /// <summary>
        /// Enters the eMHS stand-in in Mailmark Setup, chooses the chain in Dialog_SupplyChain_Select
        /// and opens EManifest_DSA1 for it, as StartForm's "Import manifest file" goes on after the
        /// licence check.
        /// </summary>
        private static EManifest_DSA1 OpenImport(string supplyChainID)
        {
            // Sets up Hlp as StartForm would before any form reads the settings.
            TestEnv.InitLikeStartForm();
            Mailmark_Setup setup = new Mailmark_Setup();
            setup.Show();
            TestEnv.Get<ComboBox>(setup, "cboUseEnvironment").Text = "Test";
            TestEnv.Get<TextBox>(setup, "txtEMHSTestUrl").Text = "http://127.0.0.1:8733/emhs";
            TestEnv.Get<TextBox>(setup, "txtEMHSTestUserName").Text = "ixlelix-emhs";
            TestEnv.Get<TextBox>(setup, "txtEMHSTestPassword").Text = "StandIn-8733";
            TestEnv.Get<TextBox>(setup, "txtEMHSTestParticipantID").Text = "9000123";
            TestEnv.Get<CheckBox>(setup, "chkRunBarcodeImagesOnline").Checked = false;
            TestEnv.Click(setup, "cmdOK");
            // What answering Yes to the dialog's "Refresh list of Supply Chain ID's" does.
            Response refreshed = Hlp.Mailmark.RefreshSupplyChainIDList();
            // If the refresh fails, its message becomes the assertion's failure text.
            Assert.True(refreshed.Success, refreshed.Message);

            Dialog_SupplyChain_Select select = new Dialog_SupplyChain_Select();
            // Registered before ShowDialog, which blocks until the dialog closes; the timer fires
            // inside the dialog's own message loop.
            WhenOpen<Dialog_SupplyChain_Select>(d =>
            {
                TestEnv.Get<ListView>(d, "lstSelect").Items.Cast<ListViewItem>().Single(i => i.Text == supplyChainID).Selected = true;
                TestEnv.Click(d, "cmdOK");
            });
            Assert.Equal(DialogResult.OK, select.ShowDialog());

            EManifest_DSA1 dsa1 = new EManifest_DSA1();
            dsa1.PreviousFormName = "StartForm";
            dsa1.SupplyChainID = select.SupplyChainID;
            dsa1.UseEnvironment = select.UseEnvironment;
            dsa1.IsNew = false;
            dsa1.Show();
            return dsa1;
        }

        private static void Next(EManifest_DSA1 dsa1, string file, bool xml)
        {
            TestEnv.Get<RadioButton>(dsa1, xml ? "radioXML" : "radioCSV").Checked = true;
            TestEnv.Get<TextBox>(dsa1, "txtFileName").Text = file;
            TestEnv.Click(dsa1, "cmdNext");
        }

        /// <summary>Imports file for the chain and returns the EManifest_DSA2 that opens.</summary>
        private static EManifest_DSA2 Import(string supplyChainID, string file, bool xml)
        {
            // Relative names resolve under TestEnv.DataFolder.
            Next(OpenImport(supplyChainID), Path.Combine(TestEnv.DataFolder, file), xml);
            EManifest_DSA2 dsa2 = TestEnv.OpenForm<EManifest_DSA2>();
            // On failure every message so far is shown, which tells why DSA2 never opened.
            Assert.True(dsa2 != null && dsa2.Visible, string.Join(" | ", TestEnv.Messages));
            return dsa2;
        }

        /// <summary>
        /// Processes the imported job, checks it is ready to upload, moves on to EManifest_Manifest,
        /// creates a manifest handing over in days, adds the job to it and uploads it.
        /// </summary>
        private static void ProcessAndAddToManifest(EManifest_DSA2 dsa2, int days)
        {
            string jobID = dsa2.JobID;
            string reference = Text(dsa2, "txtJobReference");
            TestEnv.Click(dsa2, "cmdProcess");
            // Processing finishes asynchronously; an enabled Next button marks the end.
            TestEnv.WaitFor(() => TestEnv.Get<Button>(dsa2, "cmdNext").Enabled);

            string folder = Path.Combine(Hlp.ResultFilesFolder, jobID);
            string items = Path.Combine(folder, "mailmark", "system", "item_data_" + jobID + ".csv");
            Assert.True(File.Exists(items), items);
            // 13 lines are one header row plus one row for each of the 12 items both data files
            // hold.
            Assert.Equal(13, File.ReadAllLines(items).Length);
            Parameter job = Hlp.Jobs.GetParameter("Mailmark", jobID);
            Assert.Equal("29", job.GetItemValue("mmk_job_status_code"));
            Assert.Equal("Ready to upload", job.GetItemValue("progress_status_desc"));

            // Moving on writes the job's job.xml and opens EManifest_Manifest.
            TestEnv.Click(dsa2, "cmdNext");
            Assert.True(File.Exists(Path.Combine(folder, "job.xml")));
            EManifest_Manifest manifest = TestEnv.OpenForm<EManifest_Manifest>();
            Assert.True(manifest != null && manifest.Visible, string.Join(" | ", TestEnv.Messages));

            // cmdCreateManifest shows Dialog_NewManifest modally, so its answer is queued first;
            // the handover date is days after today.
            WhenOpen<Dialog_NewManifest>(d =>
            {
                TestEnv.Get<DateTimePicker>(d, "dtpHandoverDate").Value = DateTime.Today.AddDays(days);
                TestEnv.Click(d, "cmdOK");
            });
            TestEnv.Click(manifest, "cmdCreateManifest");
            long manifestID = manifest.ManifestID;
            // A manifest ID above 0 shows the manifest was created.
            Assert.True(manifestID > 0, string.Join(" | ", TestEnv.Messages));

            WhenOpen<Dialog_Manifest_Job_Select>(d =>
            {
                TestEnv.Get<ListView>(d, "lstSelect").Items.Cast<ListViewItem>().Single(i => i.Text == jobID).Selected = true;
                TestEnv.Click(d, "cmdOK");
            });
            // Adding the job links it to the manifest: it records manifest_id and its status code
            // moves from 29 to 30.
            TestEnv.Click(manifest, "cmdJobNew");
            Assert.Equal(manifestID.ToString(), job.GetItemValue("manifest_id"));
            Assert.Equal("30", job.GetItemValue("mmk_job_status_code"));
            Assert.Contains(TestEnv.Get<ListView>(manifest, "lstJobs").Items.Cast<ListViewItem>(), i => i.Text == jobID);

            // Uploaded, its batch at eMHS carries the file's batch reference.
            Modal.Reset();
            // The upload form is answered through Modal, which was reset just before so no earlier
            // registration answers instead.
            Modal.OnShown<EManifest_Upload>(upload =>
            {
                Modal.Click(upload, "cmdUpload");
                Modal.Click(upload, "cmdOK");
            });
            Modal.Click(manifest, "cmdJobOpen");
            // The review's summary holds each batch as ", <reference>): ", so it proves the batch
            // carries the file's job reference.
            Assert.True(Hlp.Mailmark.ReviewManifest2(manifestID).Success);
            Assert.Contains(", " + reference + "): ", Hlp.Mailmark.ManifestSummary);
            CloseForms();
        }

        /// <summary>Closes the job's forms, hidden ones too.</summary>
        private static void CloseForms()
        {
            // The list is copied with ToList because closing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is EManifest_DSA1 || f is EManifest_DSA2 || f is EManifest_Manifest).ToList())
            {
                form.Close();
            }
        }

        /// <summary>Runs act on the first visible form of type T, for modal dialogs.</summary>
        private static void WhenOpen<T>(Action<T> act) where T : Form
        {
            // This Timer is the Windows Forms one, since only System.Windows.Forms supplies a
            // Timer here, so ticks run on the UI thread every 50 ms, even while a modal dialog
            // runs.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = TestEnv.OpenForm<T>();
                if (form == null || !form.Visible) return;
                // Stopping and disposing before act means the action runs once, and dialogs that
                // act opens cannot fire it again; if the form never shows, the timer keeps
                // ticking.
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Reads a named TextBox on the form, as the assertions compare DSA2's displayed fields.
        /// </summary>
        private static string Text(Form form, string name)
        {
            return TestEnv.Get<TextBox>(form, name).Text;
        }
    }
}
