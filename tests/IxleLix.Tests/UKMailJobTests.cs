/*
 * Drives UK Mail jobs two ways: through the forms as a user would, and through Dsa_UKMail on
 * records built in memory. The full job test goes Mailsort_Profile → Mailsort_Service (code 813) →
 * UKMail_Parameters1 → UKMail_Parameters2 → Mailsort_Datafile → Mailsort_Status. It then reads the
 * fixed-width import file and ukmail_addresses.csv, runs the Mailmark upload step on the
 * national-rate rows, and runs a plain Mailsort job afterwards. The form tests set the static
 * Hlp.CustomerID and Hlp.MsoWS.AllowMailsort inside try and reset them in finally, so later tests
 * start from 0 and false.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxleLix.Tests
{
    public class UKMailJobTests
    {
        [Fact]
        public void UKMailJobWritesTheUKMailFiles()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                // Restored to 0 and false by the finally at the end of this test.
                Hlp.CustomerID = 423;
                Hlp.MsoWS.AllowMailsort = true;
                // The wholesale release folder as a failed download leaves it: there, but empty.
                string wholesale = Path.Combine(Hlp.WorkFilesFolder, "Royal Mail", "Selection Files", "Wholesale", "2013_r3_db");
                // Deleting first and then creating means the folder exists and is empty whatever
                // an earlier run left in it.
                if (Directory.Exists(wholesale)) Directory.Delete(wholesale, true);
                Directory.CreateDirectory(wholesale);
                try
                {
                    UKMail_Parameters1 p1 = OpenParameters1();
                    TestEnv.Get<TextBox>(p1, "txtItemWeight").Text = "20";
                    TestEnv.Get<TextBox>(p1, "txtJobReference").Text = "UKM JOB";
                    // With a limit of 4 and 10 addresses per area, each area splits 4 + 4 + 2,
                    // giving the 9 import lines checked below.
                    TestEnv.Get<TextBox>(p1, "txtMaxContainerSize").Text = "4";
                    TestEnv.Click(p1, "cmdNext");

                    UKMail_Parameters2 p2 = TestEnv.OpenForm<UKMail_Parameters2>();
                    TestEnv.Get<TextBox>(p2, "txtUKMailAccountNumber").Text = "K123456789";
                    // Checked again at offset 96 of every import line, written there as ddMMyyyy.
                    TestEnv.Get<TextBox>(p2, "txtCollectionDate").Text = DateTime.Today.AddDays(2).ToString("dd/MM/yyyy");
                    TestEnv.Get<TextBox>(p2, "txtAccountName").Text = "Ixle Ltd";
                    TestEnv.Get<TextBox>(p2, "txtPosterName").Text = "Ixle Ltd";
                    TestEnv.Get<TextBox>(p2, "txtPosterAddressLine1").Text = "1 High Street";
                    TestEnv.Get<TextBox>(p2, "txtPosterPostcode").Text = "OX1 1AA";
                    TestEnv.Click(p2, "cmdNext");

                    Mailsort_Datafile datafile = TestEnv.OpenForm<Mailsort_Datafile>();
                    TestEnv.Get<TextBox>(datafile, "txtFileName").Text = Path.Combine(TestEnv.DataFolder, "addresses.csv");
                    TestEnv.Click(datafile, "cmdNext");

                    Mailsort_Status status = TestEnv.OpenForm<Mailsort_Status>();
                    // Waits, with 120 as the limit, until the status form enables its Next button
                    // before looking for the result files.
                    TestEnv.WaitFor(() => TestEnv.Get<Button>(status, "cmdNext").Enabled, 120);
                    string folder = Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort");
                    // The failure text joins every message the run produced, so a missing file
                    // shows why.
                    foreach (string file in new[] { "ukmail_import_file.txt", "ukmail_item_level.csv", "ukmail_addresses.csv", "report_cpr.htm" })
                        Assert.True(File.Exists(Path.Combine(folder, file)), file + " missing: " + string.Join(" | ", TestEnv.Messages));

                    // 10 addresses in each of the three areas, in containers of at most 4: 4, 4 and 2 each.
                    string[] import = File.ReadAllLines(Path.Combine(folder, "ukmail_import_file.txt"));
                    Assert.Equal(9, import.Length);
                    // Fixed-width fields: item count at offset 10 (5 chars), account number at 26
                    // (10 chars), collection date at 96 (8 chars).
                    Assert.All(import, line => Assert.Equal("K123456789", line.Substring(26, 10)));
                    Assert.All(import, line => Assert.Equal(DateTime.Today.AddDays(2).ToString("ddMMyyyy"), line.Substring(96, 8)));
                    Assert.Equal(new[] { 4, 4, 2, 4, 4, 2, 4, 4, 2 }, import.Select(line => int.Parse(line.Substring(10, 5))));

                    string[] original = File.ReadAllLines(Path.Combine(TestEnv.DataFolder, "addresses.csv"));
                    string[] addresses = File.ReadAllLines(Path.Combine(folder, "ukmail_addresses.csv"));
                    // The nine UK Mail columns come first, followed by the input file's own header
                    // unchanged.
                    Assert.Equal("LineNo,ContainerCode,SelectionCode,Zone,ZonalOptimisationRef,StopMarker,MatchCode,DPS,AltRef," + original[0], addresses[0]);
                    // Splitting into at most 10 parts keeps the whole original row, commas
                    // included, in row[9]; sorting both sides makes the comparison ignore order.
                    string[][] rows = addresses.Skip(1).Select(line => line.Split(new[] { ',' }, 10)).ToArray();
                    Assert.Equal(original.Skip(1).OrderBy(row => row), rows.Select(row => row[9]).OrderBy(row => row));
                    foreach (string[] row in rows)
                    {
                        // The wholesale set's zones: OX1 and OX2 A, OX3 and OX4 B, CB C, YO D.
                        string postcode = row[9].Split(',').Last();
                        // Ordinal compare against "OX3": "OX2 1AB" sorts before it and expects A,
                        // "OX4 2AL" sorts after it and expects B.
                        Assert.Equal(postcode.StartsWith("CB") ? "C" : postcode.StartsWith("YO") ? "D" : string.CompareOrdinal(postcode, "OX3") < 0 ? "A" : "B", row[3]);
                        // The container of each address is a line of the import file, with its selection, zone counts and zonal reference.
                        string container = import.Single(line => line.Substring(56, 20).TrimEnd() == row[1]);
                        // The selection code is the first 10 characters, space padded.
                        Assert.Equal(container.Substring(0, 10).TrimEnd(), row[2]);
                        // Zone counts are 5-digit fields from offset 124, one per zone letter:
                        // zone C reads 124 + 5 × 2 = 134.
                        Assert.Equal(rows.Count(r => r[1] == row[1] && r[3] == row[3]), int.Parse(container.Substring(124 + 5 * (row[3][0] - 'A'), 5)));
                        // The one-character zonal optimisation reference at offset 234 must match
                        // the row's ZonalOptimisationRef column.
                        Assert.Equal(container.Substring(234, 1), row[4]);
                    }
                    // Zones A and B are cheaper than the national rate, C dearer, D the same.
                    Assert.Equal("ZZZNNNNNN", string.Concat(import.Select(line => line[234])));
                    // Kept because the Mailsort job at the end replaces Hlp.JobID, and the
                    // Mailmark form must still open this job.
                    string jobID = Hlp.JobID;
                    status.Close();

                    // Its Mailmark step, with the eMHS and UK Mail stand-ins entered in Setup → Mailmark Setup.
                    Modal.Reset();
                    Setup setup = new Setup();
                    setup.Show();
                    // EManifestJobTests.EnterMailmarkSetup runs on this Setup before
                    // Mailmark_Setup is opened for the UK Mail test fields.
                    EManifestJobTests.EnterMailmarkSetup(setup);
                    Modal.Click(setup, "cmdMailmarkSetup");
                    Mailmark_Setup mm = TestEnv.OpenForm<Mailmark_Setup>();
                    TestEnv.Get<TextBox>(mm, "txtUKMailTestUrl").Text = "http://127.0.0.1:8734/sst/item_manifest-1";
                    TestEnv.Get<TextBox>(mm, "txtUKMailTestUserName").Text = "ixlelix-ukmail";
                    TestEnv.Get<TextBox>(mm, "txtUKMailTestPassword").Text = "StandIn-8734";
                    Modal.Click(mm, "cmdOK");
                    setup.Close();
                    // The supply chains fetched from the portal (the supply chain list's Refresh), then the step's form, opened for the job as UKMail_Mailmark1 opens it.
                    Assert.True(Hlp.Mailmark.RefreshSupplyChainIDList().Success);
                    // A factory, so the same job can be opened twice with identical settings to
                    // check what persists between openings.
                    Func<UKMail_Mailmark2> openJob = () =>
                    {
                        UKMail_Mailmark2 form = new UKMail_Mailmark2 { JobID = jobID, JobsAll = Hlp.Jobs, SupplyChainID = "1000001", IsNew = false };
                        form.Show();
                        return form;
                    };
                    UKMail_Mailmark2 mailmark = openJob();
                    // The form counts every record but its item data file holds the national-rate (N) ones only: the N rows are processed.
                    string nationalRate = Path.Combine(Hlp.WorkFilesFolder, "ukmail_addresses_n.csv");
                    // The index keeps the header (n == 0); column 4 is ZonalOptimisationRef. The
                    // CB and YO rows, 10 + 10, are the N ones.
                    File.WriteAllLines(nationalRate, addresses.Where((line, n) => n == 0 || line.Split(',')[4] == "N"));
                    TestEnv.Get<TextBox>(mailmark, "txtFileName").Text = nationalRate;
                    Modal.Click(mailmark, "cmdProcess");
                    Modal.Answer("Upload all items to your UK Mail", DialogResult.Yes);
                    Modal.Click(mailmark, "cmdUploadItems");
                    // 20 is the count of N rows written above.
                    Assert.True(TestEnv.Get<TextBox>(mailmark, "txtItemsAppended").Text == "20", string.Join(" | ", TestEnv.Messages));
                    // A spoils range whose end is not a number is listed as invalid.
                    TestEnv.Get<TextBox>(mailmark, "txtSpoilsList").Text = "3-x";
                    Modal.Answer("Remove spoiled items from batch?", DialogResult.Yes);
                    Modal.Click(mailmark, "cmdRemoveSpoils");
                    // The message ends with the bad entries after "\n\r", in that order.
                    Assert.EndsWith("The list included invalid numbers: \n\r3-x", TestEnv.Messages.Last());
                    // Closed without OK (its Cancel button is hidden: the window's close box) and opened again, the job shows its items uploaded and offers no second upload.
                    mailmark.Close();
                    mailmark = openJob();
                    Assert.Equal("20", TestEnv.Get<TextBox>(mailmark, "txtItemsAppended").Text);
                    // Reopened, the job reads its upload state back: 20 items and the upload
                    // button disabled.
                    Assert.False(TestEnv.Get<Button>(mailmark, "cmdUploadItems").Enabled);
                    mailmark.Close();

                    // A Mailsort job after it in the same session, back on the ordinary set, runs through to its addresses.
                    MailsortJobTests.NewJob(243, "MSO AFTER UKM", null).Close();
                    // 31 lines are the header plus the 30 addresses, under the new job's ID.
                    Assert.Equal(31, File.ReadAllLines(Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort", "addresses.csv")).Length);
                }
                finally { Hlp.CustomerID = 0; Hlp.MsoWS.AllowMailsort = false; }
            });
        }

        [Fact]
        public void NonNumericWeightIsRefusedWithTheFormsMessage()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Hlp.CustomerID = 423;
                Hlp.MsoWS.AllowMailsort = true;
                try
                {
                    UKMail_Parameters1 p1 = OpenParameters1();
                    // "2O" ends in the letter O, not zero, so it does not parse as a number.
                    TestEnv.Get<TextBox>(p1, "txtItemWeight").Text = "2O";
                    TestEnv.Get<TextBox>(p1, "txtJobReference").Text = "UKM WEIGHT";
                    TestEnv.Click(p1, "cmdNext");
                    Assert.Equal("Error: Item weight must be a number between 1 and 100", TestEnv.Get<Label>(p1, "lblErrorMsg").Text);
                    // The form is still shown: Next did not move on while the error label was set.
                    Assert.True(p1.Visible);
                    p1.Close();
                }
                finally { Hlp.CustomerID = 0; Hlp.MsoWS.AllowMailsort = false; }
            });
        }

        [Fact]
        public void ContainersCloseAtTheMaximumWithinASelectionAndAreOptimisedByZone()
        {
            // Works on Dsa_UKMail directly, with no forms, using a limit of 3 per container and 20
            // per item.
            Dsa_UKMail um = new Dsa_UKMail { Job = UKMailJob(), ProcessSelections = new Selections() };
            um.ProcessSelections.Add(NewSelection(28101, "OX1 1AA C", "OX1 2AB A", "OX1 3BD A", "OX1 4AE A"));
            um.ProcessSelections.Add(NewSelection(28102, "OX3 7AH D", "OX4 2AL D"));
            // This record's zone is empty, since Substring(8).Trim() of "ZZ1 1ZZ  " is "", and
            // selection 99999 appears in no expected container.
            um.ProcessSelections.Add(NewSelection(99999, "ZZ1 1ZZ  "));
            // Trace: 28101's three zone A records fill REF-000001 (3 × 20 = 60); its zone C record
            // goes alone to REF-000002 (20); 28102's two D records make REF-000003 (40). Codes run
            // on across selections.
            um.AllocateContainers();
            um.ZonalOptimising();
            // Zone A is dearer nationally; zone C is cheaper nationally; zone D has no zonal price of its own.
            Assert.Equal(new[] { "REF-000001 28101 3 60 Z", "REF-000002 28101 1 20 N", "REF-000003 28102 2 40 N" },
                um.Containers.Select(c => c.ContainerCode + " " + c.SelectionCode + " " + c.ItemCount + " " + c.TotalWeight + " " + c.ZonalOptimasationReference));
            // OX1 1AA, the zone C record, is not in the first container even though it comes first
            // in the selection.
            Assert.Equal(new[] { "OX1 2AB", "OX1 3BD", "OX1 4AE" }, um.Containers[0].MailsortRecords.Select(r => r.Postcode));
        }

        [Fact]
        public void ImportFileLinesHaveTheWritersFixedWidthFields()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(folder);
                try
                {
                    // The constructor's 813 appears in the line as the service code, after "L" and
                    // "Y".
                    Dsa_UKMail um = new Dsa_UKMail(813) { Job = UKMailJob(), ProcessSelections = new Selections(), MailsortFilesFolder = folder };
                    // Both values are longer than their fields: the account is cut to 10
                    // characters and the mailing ID to 20.
                    um.Job.SetItemValue("dsa_ukmail_account_number", "K123456789XYZ");
                    um.Job.SetItemValue("dsa_ukmail_mailing_id", "MAILING 2026-12 OXFORD AND CAMBRIDGE");
                    um.Job.SetItemValue("dsa_ukmail_collection_date", "15/12/2026");
                    um.Job.SetItemValue("dsa_ukmail_batch_cell_id", "CELL7");
                    um.ProcessSelections.Add(NewSelection(28101, "OX1 1AA A", "OX1 2AB B"));
                    um.AllocateContainers();
                    um.ZonalOptimising();
                    um.Write_UK_Mail_import_file();
                    // Offsets: selection 0, count 10, weight 15 (2 × 20 = 40), service 23, account
                    // 26, mailing 36, container 56, alternate 76, date 96, batch cell 104, A–D
                    // counts 124 (one A, one B), zeros 144, spaces 154, reference 234.
                    string expected = "28101     " + "00002" + "000040" + "L" + "Y" + "813" + "K123456789" + "MAILING 2026-12 OXFO"
                        + "REF-000001          " + "ALT-000001          " + "15122026" + "CELL7               "
                        + "00001" + "00001" + "00000" + "00000" + "0000000000" + new string(' ', 80) + "Z";
                    // One container gives exactly one line.
                    Assert.Equal(new[] { expected }, File.ReadAllLines(Path.Combine(folder, "ukmail_import_file.txt")));
                }
                finally { Directory.Delete(folder, true); }
            });
        }

        /// <summary>
        /// The "REF" and "ALT" prefixes give container codes REF-000001 and ALT-000001; 3 and 20
        /// are the container limit and item weight the traces use.
        /// </summary>
        private static Parameter UKMailJob()
        {
            Parameter job = new Parameter();
            job.SetItemValue("max_container_size", "3");
            job.SetItemValue("item_weight", "20");
            job.SetItemValue("dsa_ukmail_customer_ref", "REF");
            job.SetItemValue("dsa_ukmail_alternate_ref", "ALT");
            return job;
        }

        /// <summary>A selection of records given as "postcode zone".</summary>
        private static Selection NewSelection(long code, params string[] records)
        {
            // ItemCount is set from the record count, not computed by Selection.
            Selection selection = new Selection { SelectionCode = code, ItemCount = records.Length };
            foreach (string record in records)
                selection.MailsortRecords.Add(new MailsortRecord { Postcode = record.Substring(0, 7), Zone = record.Substring(8).Trim() });
            return selection;
        }

        /// <summary>
        /// A new profile through Mailsort_Service's UK Mail tab, service code 813 (Access 1400 Letters).
        /// </summary>
        private static UKMail_Parameters1 OpenParameters1()
        {
            // The profile starts on service 243; the UK Mail code is chosen later on the service
            // form.
            Mailsort_Profile profile = new Mailsort_Profile { DefaultService = 243 };
            profile.Show();
            TestEnv.Get<TextBox>(profile, "txtProfileName").Text = "UK Mail profile";
            TestEnv.Click(profile, "cmdNewProfile");
            TestEnv.Click(profile, "cmdNext");
            Mailsort_Service service = TestEnv.OpenForm<Mailsort_Service>();
            ListView codes = TestEnv.Get<ListView>(service, "lstSelectUKMail");
            TestEnv.Get<TabControl>(service, "tabControl1").SelectTab("tabUKMail");
            // Lets the messages from the tab change run before a list item is selected.
            Application.DoEvents();
            // First throws if 813 is not listed, which fails the test at this point.
            codes.Items.Cast<ListViewItem>().First(i => i.Text == "813").Selected = true;
            TestEnv.Click(service, "cmdUKMail");
            return TestEnv.OpenForm<UKMail_Parameters1>();
        }
    }
}
