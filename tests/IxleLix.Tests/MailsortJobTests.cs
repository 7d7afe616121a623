using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxleLix.Tests
{
    public class MailsortJobTests
    {
        [Fact]
        public void NewMailsortJobWritesItsResultFiles()
        {
            TestEnv.Run(() =>
            {
                Start();
                Hlp.MsoWS.AllowMailsort = true;
                try
                {
                    NewJob(243, "MSO TEST 1", "Bundles");
                    string folder = Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort");
                    foreach (string file in new[] { "report_cpr.htm", "report_cpr.xml", "report_line_listing.htm", "report_line_listing.csv", "addresses.csv", "containers.csv", "labels.pdf", "cages.csv" })
                        Assert.True(File.Exists(Path.Combine(folder, file)), file + " missing: " + string.Join(" | ", TestEnv.Messages));
                    string[] addresses = File.ReadAllLines(Path.Combine(folder, "addresses.csv"));
                    Assert.Equal(31, addresses.Length);
                    Assert.Contains("MSO TEST 1", File.ReadAllText(Path.Combine(folder, "report_cpr.htm")));
                    Assert.Equal("MSO TEST 1", Hlp.Jobs.GetItemValue("Mailsort", Hlp.JobID, "job_reference"));
                }
                finally { Hlp.MsoWS.AllowMailsort = false; }
            });
        }

        /// <summary>
        /// Without a licence (the allow flags as a refused sign-in leaves them) the job runs
        /// pay-as-you-go: the order goes to the back end unpaid and only the sample files are written.
        /// </summary>
        [Fact]
        public void NewMailsortJobPayAsYouGoWritesOnlySamples()
        {
            TestEnv.Run(() =>
            {
                Start();
                // This branch opens the results folder itself; xdg-open stands in for the desktop's
                // (none here) and does nothing.
                string bin = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "bin");
                Directory.CreateDirectory(bin);
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                Mailsort_Status status;
                try { status = NewJob(243, "MSO PAYG 1", null); }
                finally { Environment.SetEnvironmentVariable("PATH", path); }
                string folder = Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort");
                Assert.True(File.Exists(Path.Combine(folder, "report_cpr.htm")), string.Join(" | ", TestEnv.Messages));
                Assert.Equal(31, File.ReadAllLines(Path.Combine(folder, "addresses_sample.csv")).Length);
                foreach (string file in new[] { "addresses.csv", "containers.csv", "report_line_listing.csv", "report_cpr.xml" })
                    Assert.False(File.Exists(Path.Combine(folder, file)), file);
                Assert.Contains(TestEnv.Messages, m => m.StartsWith("PAY-AS-YOU-GO: "));
                Assert.True(TestEnv.Get<Button>(status, "cmdPayOnline").Enabled);

                ProcessorResponse order = Hlp.MsoWS.Desktop_GetOrder(TestEnv.Get<long>(status, "orderID"), true);
                Assert.True(order.Success);
                Assert.Equal(902, order.Order.ProductID);
                Assert.Equal("MSO PAYG 1", order.Order.Items.GetValueFromId("orderRef"));
                Assert.Equal("N", order.Order.Accepted);
                Assert.NotEqual("Paid", Hlp.Jobs.GetItemValue("Mailsort", Hlp.JobID, "status"));
            });
        }

        /// <summary>
        /// A licensed Mailmark user's new job (the data has no DPS column, so DPS matching is
        /// skipped) to its Mailmark sort files, with the way on to the barcode job open.
        /// </summary>
        [Fact]
        public void NewMailmarkJobEndsReadyForBarcodes()
        {
            TestEnv.Run(() =>
            {
                Start();
                Hlp.MsoWS.AllowMailsort = Hlp.MsoWS.AllowMailmark = Hlp.MsoWS.AllowBarcoding = true;
                try
                {
                    Mailsort_Status status = NewJob(122, "MMK TEST 1", null, existingDps: true);
                    Assert.Equal("Mailmark - New Job", TestEnv.OpenForm<Mailsort_Service>().Text);
                    Assert.Contains("Mailmark", TestEnv.Get<Label>(status, "lblService").Text);
                    string folder = Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort");
                    foreach (string file in new[] { "report_cpr.htm", "report_line_listing.csv", "addresses.csv", "containers.csv" })
                        Assert.True(File.Exists(Path.Combine(folder, file)), file + " missing: " + string.Join(" | ", TestEnv.Messages));
                    // The planning report of a DPS service, on the data's own DPS, and Mailmark trays.
                    string report = File.ReadAllText(Path.Combine(folder, "report_cpr.htm"));
                    Assert.Contains("BMLS2", report);
                    Assert.Contains("(Based on existing dps codes)", report);
                    Assert.Contains("MAILMARK", File.ReadAllText(Path.Combine(folder, "containers.csv")));
                    Assert.Equal(31, File.ReadAllLines(Path.Combine(folder, "addresses.csv")).Length);
                    Assert.True(TestEnv.Get<Button>(status, "cmdMailmark").Enabled);
                    Assert.Equal("Mailmark", Hlp.Jobs.GetItemValue("Mailsort", Hlp.JobID, "barcode_option"));
                    Assert.Equal("10", Hlp.Jobs.GetItemValue("Mailmark", Hlp.JobID, "mmk_job_status_code"));
                }
                finally { Hlp.MsoWS.AllowMailsort = Hlp.MsoWS.AllowMailmark = Hlp.MsoWS.AllowBarcoding = false; }
            });
        }

        /// <summary>
        /// The checked mistake: data whose heading row has no postcode column stops at the import
        /// with the code's message, and nothing is sorted.
        /// </summary>
        [Fact]
        public void DataWithoutPostcodeColumnStopsWithItsMessage()
        {
            TestEnv.Run(() =>
            {
                Start();
                Mailsort_Status status = NewJob(243, "MSO NO POSTCODE", null, "no_postcode.csv");
                Assert.Contains("Error: 11 - Top row does not appear to contain valid column names.", TestEnv.Get<TextBox>(status, "txtStatus").Text);
                Assert.False(File.Exists(Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort", "report_cpr.htm")));
                status.Close();
            });
        }

        /// <summary>
        /// Open existing job, as StartForm opens it on the Mailmark view: each view lists its own
        /// jobs; Delete (confirmed) takes a Mailmark job and its results away, Re-Process runs a
        /// Mailsort job again through Mailsort_Service to Mailsort_Status.
        /// </summary>
        [Fact]
        public void ExistingJobsAreListedDeletedAndReprocessed()
        {
            TestEnv.Run(() =>
            {
                Start();
                Modal.Reset();
                Hlp.MsoWS.AllowMailsort = Hlp.MsoWS.AllowMailmark = Hlp.MsoWS.AllowBarcoding = true;
                try
                {
                    NewJob(243, "MSO OPEN 1", null);
                    string mailsortJob = Hlp.JobID;
                    NewJob(122, "MMK OPEN 1", null, existingDps: true);
                    string mailmarkJob = Hlp.JobID;
                    string mailmarkFolder = Hlp.Jobs.GetItemValue("Mailsort", mailmarkJob, "result_files_folder");
                    Assert.True(Directory.Exists(mailmarkFolder));
                    int jobs = Hlp.Jobs.Count(j => j.Group == "Mailsort" && j.Status != ItemStatusCode.Deleted);

                    Mailsort_Job_Select select = new Mailsort_Job_Select { ViewType = "Mailmark" };
                    select.Show();
                    ListView list = TestEnv.Get<ListView>(select, "lstSelect");
                    Func<string[]> listed = () => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    Assert.Contains(mailmarkJob, listed());
                    Assert.DoesNotContain(mailsortJob, listed());

                    foreach (ListViewItem item in list.Items) item.Selected = item.Text == mailmarkJob;
                    Modal.Answer("Delete Mailmark Job " + mailmarkJob, DialogResult.Yes);
                    Modal.Click(select, "cmdDeleteJob");
                    Assert.DoesNotContain(mailmarkJob, listed());
                    Assert.False(Directory.Exists(mailmarkFolder));
                    Assert.Null(Hlp.Jobs.GetItemValue("Mailsort", mailmarkJob, "job_reference"));

                    TestEnv.Get<RadioButton>(select, "radioViewMailsort").Checked = true;
                    Assert.Contains(mailsortJob, listed());
                    Assert.DoesNotContain(mailmarkJob, listed());
                    foreach (ListViewItem item in list.Items) item.Selected = item.Text == mailsortJob;
                    Modal.Click(select, "cmdReProcessJob");
                    Assert.Equal(mailsortJob, TestEnv.Get<Label>(Opened<Mailsort_Service>(), "lblJobNumber").Text);
                    Run("MSO OPEN 2", null);
                    Assert.Equal("MSO OPEN 2", Hlp.Jobs.GetItemValue("Mailsort", mailsortJob, "job_reference"));
                    Assert.True(File.Exists(Path.Combine(Hlp.ResultFilesFolder, mailsortJob, "mailsort", "addresses.csv")), string.Join(" | ", TestEnv.Messages));
                    Assert.Equal(jobs - 1, Hlp.Jobs.Count(j => j.Group == "Mailsort" && j.Status != ItemStatusCode.Deleted));
                }
                finally { Hlp.MsoWS.AllowMailsort = Hlp.MsoWS.AllowMailmark = Hlp.MsoWS.AllowBarcoding = false; }
            });
        }

        /// <summary>
        /// Column detection from the heading row: an exact "Postcode" wins over a heading that only
        /// contains the word, every column from the first address line up to the postcode is an
        /// address line, name, DPS and weight come from their heading lists, and a quoted comma stays
        /// in its field.
        /// </summary>
        [Fact]
        public void ColumnsAreFoundFromTheHeadingNames()
        {
            TestEnv.Run(() =>
            {
                MailsortRecords records = Import(
                    "Postcode Area,Full Name,Address Line 1,Street,District,Town,Postcode,DPS Code,Item Weight",
                    "OX1,Alice Archer,Flat 2,\"1 High Street, Headington\",Headington,OXFORD,ox1 1aa,1a,35");
                Assert.Equal(6, records.PostcodeColumn);
                Assert.Equal(2, records.Count);
                MailsortRecord r = records[1];
                Assert.Equal(new[] { "Alice Archer", "Flat 2", "1 High Street, Headington", "Headington", "OXFORD", "", "OX1", "1AA", "1A" },
                    new[] { r.AddressName, r.AddressLine1, r.AddressLine2, r.AddressLine3, r.AddressLine4, r.AddressLine5, r.Outward, r.Inward, r.DPS });
                Assert.Equal(35, r.Weight);
            });
        }

        /// <summary>
        /// Selections and containers on a small set: postcodes give their direct selections, a
        /// postcode the data does not know falls to its town's residue (also after a quoted comma)
        /// and an unknown place to 99999; directs under the minimum fold into their residue, and
        /// containers hold as many items as the container weight allows.
        /// </summary>
        [Fact]
        public void SelectionsFollowTheMinimumAndContainersTheWeight()
        {
            TestEnv.Run(() =>
            {
                Start();
                // The lists as a job back on the ordinary set after a UK Mail job finds them: emptied, loaded as they are asked for.
                Hlp.Mailsort.SystemData.ResetSortLists();
                MailsortRecords records = Import("Name,Address1,Address2,Town,Postcode",
                    "A,1 High St,,OXFORD,OX1 1AA", "B,2 High St,,OXFORD,OX1 2AB", "C,3 Bank St,,OXFORD,OX2 6AA",
                    "D,4 Mill Lane,,OXFORD,OX3 7AA", "E,5 Kings Parade,,CAMBRIDGE,CB1 1AA", "F,6 Trinity St,Newnham,CAMBRIDGE,CB9 9ZZ",
                    "G,7 Nowhere Lane,,NOWHERE,ZZ9 9ZZ", "H,\"Flat 1, 8 Trinity St\",Newnham,CAMBRIDGE,CB9 9ZY");
                records.MatchData1();
                records.UpdateCountyTown();
                records.MatchCounty();
                records.MatchTown();
                records.MatchNone();
                Selections selections = records.GetSelections().MinimumSelectionConversion(2, false, false);
                Parameter job = new Parameter("Mailsort", "0000099", "");
                job.SetItemValue("item_weight", "100");
                job.SetItemValue("max_container_weight", "250");
                selections.ProcessContainers(job);

                Assert.Equal(new[] { "281 Residue 1 1", "282 Residue 3 2", "28101 Direct 3 2", "99999 NoMatch 1 1" },
                    selections.OrderBy(x => x.SelectionCode).Select(x => x.SelectionCode + " " + x.SelectionType + " " + x.ItemCount + " " + x.ContainerCount));
                Assert.Equal(new long[] { 28101, 28101, 28101, 281, 282, 282, 99999, 282 }, records.Skip(1).Select(x => x.FinalSSC));
                Assert.Equal(new[] { 3L, 2L, 4L, 3L, 1L }, new[] { selections.eligible_direct_items, selections.eligible_direct_containers, selections.eligible_residue_items, selections.eligible_residue_containers, selections.not_eligible_items });
                Assert.Equal("2", job.GetItemValue("max_container_size"));
            });
        }

        private static MailsortRecords Import(params string[] lines)
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "import.csv");
            File.WriteAllLines(file, lines);
            MailsortRecords records = new MailsortRecords();
            records.ImportCsv(file, 1000);
            return records;
        }

        /// <summary>
        /// Program.Main's setting of the website and FTP addresses and the hosts folder, then StartForm_Load's initialisation.
        /// </summary>
        internal static void Start()
        {
            object settings = typeof(Hlp).Assembly.GetType("IxleLix.Properties.Settings").GetProperty("Default").GetValue(null);
            Hlp.UrlIxleLix = (string)settings.GetType().GetProperty("UrlIxleLix").GetValue(settings);
            Hlp.UrlUploadFtp = (string)settings.GetType().GetProperty("UrlUploadFtp").GetValue(settings);
            Hlp.FolderHosts = (string)settings.GetType().GetProperty("FolderHosts").GetValue(settings);
            TestEnv.InitLikeStartForm();
        }

        private static T Opened<T>() where T : Form
        {
            T form = TestEnv.OpenForm<T>();
            Assert.True(form != null && form.Visible, typeof(T).Name + " not open: " + string.Join(" | ", TestEnv.Messages));
            return form;
        }

        /// <summary>
        /// Drives a new job from Mailsort_Profile to Mailsort_Status and waits until it has processed.
        /// </summary>
        internal static Mailsort_Status NewJob(long defaultService, string reference, string container, string dataFile = "addresses.csv", bool existingDps = false)
        {
            Mailsort_Profile profile = new Mailsort_Profile { DefaultService = defaultService };
            profile.Show();
            TestEnv.Get<TextBox>(profile, "txtProfileName").Text = "Test profile";
            TestEnv.Click(profile, "cmdNewProfile");
            TestEnv.Click(profile, "cmdNext");
            return Run(reference, container, dataFile, existingDps);
        }

        /// <summary>
        /// Drives a job on from Mailsort_Service to Mailsort_Status and waits until it has processed.
        /// </summary>
        private static Mailsort_Status Run(string reference, string container, string dataFile = "addresses.csv", bool existingDps = false)
        {
            Mailsort_Service service = Opened<Mailsort_Service>();
            TestEnv.Click(service, "cmdNext");

            Mailsort_Parameters1 p1 = Opened<Mailsort_Parameters1>();
            TestEnv.Get<TextBox>(p1, "txtJobReference").Text = reference;
            TestEnv.Get<CheckBox>(p1, "chkProduceLabels").Checked = true;
            TestEnv.Get<CheckBox>(p1, "chkDisablePifMatching").Checked = existingDps;
            TestEnv.Click(p1, "cmdNext");
            Assert.Equal("", TestEnv.Get<Label>(p1, "lblErrorMsg").Text);

            Mailsort_Parameters2 p2 = Opened<Mailsort_Parameters2>();
            TestEnv.Get<TextBox>(p2, "txtAccountNumber").Text = "1234567";
            TestEnv.Get<TextBox>(p2, "txtAccountName").Text = "Ixle Mailings";
            TestEnv.Get<TextBox>(p2, "txtPosterName").Text = "Ixle Mailings Ltd";
            TestEnv.Get<TextBox>(p2, "txtPosterAddressLine1").Text = "1 High Street";
            TestEnv.Get<TextBox>(p2, "txtPosterPostcode").Text = "OX1 1AA";
            TestEnv.Click(p2, "cmdAdvancedOptions");
            Assert.Equal("", TestEnv.Get<Label>(p2, "lblErrorMsg").Text);

            Mailsort_Parameters3 p3 = Opened<Mailsort_Parameters3>();
            if (container != null) TestEnv.Get<ComboBox>(p3, "cboContainer").Text = container;
            TestEnv.Click(p3, "cmdNext");
            Assert.Equal("", TestEnv.Get<Label>(p3, "lblErrorMsg").Text);

            Mailsort_Datafile datafile = Opened<Mailsort_Datafile>();
            TestEnv.Get<TextBox>(datafile, "txtFileName").Text = Path.Combine(TestEnv.DataFolder, dataFile);
            TestEnv.Click(datafile, "cmdNext");
            Assert.Equal("", TestEnv.Get<Label>(datafile, "lblErrorMsg").Text);

            Mailsort_Status status = Opened<Mailsort_Status>();
            // A stopped import leaves the buttons off and its error in the status text.
            TestEnv.WaitFor(() => TestEnv.Get<Button>(status, "cmdNext").Enabled || TestEnv.Get<TextBox>(status, "txtStatus").Text.Contains(" - Error: "), 120);
            return status;
        }
    }
}
