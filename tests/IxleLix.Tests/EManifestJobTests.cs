using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxleLix.Tests
{
    /// <summary>
    /// Answers the modal windows the eManifest job opens, on the forms' thread, as they load: a
    /// message box whose text holds one of the given parts gets that answer (the others are left to
    /// TestEnv, which closes them: not "Yes"), and a dialog of a given type gets the given action once it
    /// shows. Mono tells of each form as it loads (Application.FormAdded).
    /// </summary>
    internal static class Modal
    {
        private static readonly List<KeyValuePair<string, DialogResult>> answers = new List<KeyValuePair<string, DialogResult>>();
        private static readonly List<KeyValuePair<Type, Action<Form>>> actions = new List<KeyValuePair<Type, Action<Form>>>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static bool installed;

        public static void Reset()
        {
            if (!installed)
            {
                installed = true;
                EventInfo added = typeof(Application).GetEvent("FormAdded", BindingFlags.NonPublic | BindingFlags.Static);
                added.GetAddMethod(true).Invoke(null, new object[] { new EventHandler(formAdded) });
            }
            answers.Clear();
            actions.Clear();
            answered.Clear();
        }

        public static void Answer(string textPart, DialogResult result)
        {
            answers.Add(new KeyValuePair<string, DialogResult>(textPart, result));
        }

        /// <summary>The next dialog of type T that loads gets action once it shows.</summary>
        public static void OnShown<T>(Action<T> action) where T : Form
        {
            actions.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => action((T)f)));
        }

        private static void formAdded(object sender, EventArgs e)
        {
            Form form = (Form)sender;
            if (form.GetType().Name == "MessageBoxForm")
            {
                // Mono tells of a form more than once as it shows.
                if (!answered.Add(form)) return;
                string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                foreach (KeyValuePair<string, DialogResult> answer in answers)
                {
                    if (text.Contains(answer.Key))
                    {
                        TestEnv.Messages.Add(form.Text + ": " + text);
                        form.DialogResult = answer.Value;
                        return;
                    }
                }
                return;
            }
            int n = actions.FindIndex(a => a.Key == form.GetType());
            if (n >= 0)
            {
                Action<Form> action = actions[n].Value;
                actions.RemoveAt(n);
                form.Shown += (s, a) => action(form);
            }
        }
    }

    /// <summary>
    /// The job "Manage eManifest": Dialog_SupplyChain_Select → EManifest_Manifest → EManifest_Upload
    /// and its dialogs, against the eMHS stand-in, begun behind the licence check as StartForm does.
    /// Every test works in supply chain 1000002 on a handover date of its own.
    /// </summary>
    public class EManifestJobTests
    {
        private const string Chain = "1000002";

        [Fact]
        public void ManifestIsCreatedJobUploadedWithSpoilsRemovedSubmittedAndConfirmed()
        {
            TestEnv.Run(() =>
            {
                string jobID = Ready();
                EManifest_Manifest form = OpenManageManifest();
                long manifestID = CreateManifest(form, 3);
                ListViewItem row = ManifestRow(form, manifestID);
                Assert.Equal(Hlp.FormatDate(DateTime.Today.AddDays(3)) + " 23:59:00", row.SubItems[3].Text);
                Assert.Equal("Open", row.SubItems[4].Text);
                Assert.Equal("Open", Hlp.Mailmark.ReviewManifest2(manifestID).ReturnedString);

                int seen = TestEnv.Messages.Count;
                TestEnv.Click(form, "cmdReviewManifest");
                Assert.Contains("Mailmark Manifest: Manifest status: Open", TestEnv.Messages.Skip(seen));

                AddJob(form, jobID);
                Assert.Equal("Step 3 - Allocated to manifest", JobRow(form, jobID).SubItems[4].Text);
                Assert.Equal("1", ManifestRow(form, manifestID).SubItems[5].Text);
                Assert.Equal("30", Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code"));

                string[] ids = ItemIDs(jobID).Take(2).ToArray();
                long batchID = 0;
                Modal.Answer("Do you want to remove any spoils?", DialogResult.Yes);
                Modal.Answer("Click Yes if you want to submit", DialogResult.Yes);
                Modal.OnShown<EManifest_Upload>(upload =>
                {
                    TestEnv.Click(upload, "cmdUpload");
                    batchID = Convert.ToInt64(Label(upload, "lblBatchID"));
                    Assert.Equal("Step 3 - Batch reviewed", Label(upload, "lblJobStatus"));
                    Assert.Equal("Created 30 0", Batch(batchID));

                    Modal.OnShown<Dialog_RemoveMailmarkSpoils>(d =>
                    {
                        TestEnv.Get<TextBox>(d, "txtSpoilsList").Text = string.Join(",", ids);
                        TestEnv.Click(d, "cmdOK");
                    });
                    TestEnv.Click(upload, "cmdRemoveItemsFromBatch");
                    Assert.Equal("Submitted 30 2", Batch(batchID));
                    Assert.Equal("Step 3 - Batch submitted", Label(upload, "lblJobStatus"));
                    Assert.Equal(statusTime, Label(upload, "lblProcessingDate"));
                    Assert.Equal("30", Label(upload, "lblItemCountUploaded"));
                    TestEnv.Click(upload, "cmdOK");
                });
                TestEnv.Click(form, "cmdJobOpen");
                Assert.True(batchID > 0, string.Join(" | ", TestEnv.Messages.Skip(seen)));
                ListViewItem job = JobRow(form, jobID);
                Assert.Equal(batchID.ToString(), job.SubItems[1].Text);
                Assert.Equal("Step 3 - Batch submitted", job.SubItems[4].Text);
                Assert.Equal("Manage job", TestEnv.Get<Button>(form, "cmdJobOpen").Text);
                Assert.Equal("Submitted", Hlp.Jobs.GetItemValue("Mailmark", jobID, "progress_status_desc"));
                Assert.Equal(string.Join(",", ids), JobFile(jobID).GetItemValue("spoils_list"));

                Modal.Answer("Confirm manifest?", DialogResult.Yes);
                TestEnv.Click(form, "cmdConfirmManifest");
                Assert.Contains("Mailmark Manifest: Manifest confirmed successfully", TestEnv.Messages.Skip(seen));
                Assert.True(TestEnv.Get<RadioButton>(form, "radioViewConfirmed").Checked);
                Assert.Equal("Confirmed", ManifestRow(form, manifestID).SubItems[4].Text);
                Assert.Equal("Confirmed", Hlp.Mailmark.ReviewManifest2(manifestID).ReturnedString);
                form.Close();
            });
        }

        // Set by Batch: the stand-in's time of the batch's last change, as the forms write it.
        private static string statusTime;

        #region Helpers

        /// <summary>
        /// The start's initialisation, the eMHS stand-in entered in Setup → Mailmark Setup, and a
        /// job ready to upload (status 29 with its item data file) in the chain.
        /// </summary>
        private static string Ready()
        {
            TestEnv.InitLikeStartForm();
            Modal.Reset();
            StartForm start = new StartForm();
            start.Show();
            TestEnv.Click(start, "cmdSetup");
            Setup setup = TestEnv.OpenForm<Setup>();
            TestEnv.Click(setup, "cmdMailmarkSetup");
            Mailmark_Setup mm = TestEnv.OpenForm<Mailmark_Setup>();
            TestEnv.Get<ComboBox>(mm, "cboUseEnvironment").Text = "Test";
            TestEnv.Get<TextBox>(mm, "txtEMHSTestUrl").Text = "http://127.0.0.1:8733/emhs";
            TestEnv.Get<TextBox>(mm, "txtEMHSTestUserName").Text = "ixlelix-emhs";
            TestEnv.Get<TextBox>(mm, "txtEMHSTestPassword").Text = "StandIn-8733";
            TestEnv.Get<TextBox>(mm, "txtEMHSTestParticipantID").Text = "9000123";
            TestEnv.Get<CheckBox>(mm, "chkRunBarcodeImagesOnline").Checked = false;
            TestEnv.Click(mm, "cmdOK");
            TestEnv.Click(setup, "cmdCancel");
            start.Close();

            // The chains come from the stand-in the first time the dialog lists them.
            if (!Hlp.Mailmark.SupplyChainIDList.Any(p => p.Group == "Test" && p.Name == Chain))
            {
                OpenManageManifest().Close();
            }
            return NewBarcodeJob();
        }

        /// <summary>
        /// A new job made with Mailmark_Job as the program's "new job" does (next job number), on
        /// the test addresses, without images: status 29 and its item data file.
        /// </summary>
        private static string NewBarcodeJob()
        {
            long next = Hlp.Jobs.GetItemValueLong("AAA", "NextValues", "NextJobID");
            if (next == 0) next = 1;
            Hlp.Jobs.SetItemValue("AAA", "NextValues", "NextJobID", (next + 1).ToString());
            string jobID = next.ToString().PadLeft(7, '0');

            Mailmark_Job job = new Mailmark_Job { JobID = jobID, SupplyChainID = Chain, UseEnvironment = "Test", IsNew = true, PreviousFormName = "None" };
            job.Show();
            TestEnv.Get<TextBox>(job, "txtFileName").Text = SortedAddresses();
            TestEnv.Get<TextBox>(job, "txtJobReference").Text = "EM " + jobID;
            TestEnv.Get<TextBox>(job, "txtItemWeight").Text = "20";
            TestEnv.Get<CheckBox>(job, "chkProduceBarcodeImages").Checked = false;
            TestEnv.Get<CheckBox>(job, "chkProduceLabels").Checked = false;
            TestEnv.Click(job, "cmdProcess");
            TestEnv.Click(job, "cmdClose");
            Assert.True(Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code") == "29", string.Join(" | ", TestEnv.Messages));
            return jobID;
        }

        /// <summary>
        /// The test addresses with the DPS column a Mailsort run adds, which Mailmark_Job needs
        /// (the raw file gives "Dps column not found").
        /// </summary>
        private static string SortedAddresses()
        {
            string fileName = Path.Combine(Hlp.WorkFilesFolder, "addresses_dps.csv");
            File.WriteAllLines(fileName, File.ReadAllLines(Path.Combine(TestEnv.DataFolder, "addresses.csv")).Where(l => l.Trim() != "")
                .Select((l, n) => l + (n == 0 ? ",Dps" : ",1A")));
            return fileName;
        }

        /// <summary>
        /// What StartForm's "Manage eManifest" does after the licence check: the supply chain
        /// dialog (refreshed from the stand-in when empty), then EManifest_Manifest.
        /// </summary>
        private static EManifest_Manifest OpenManageManifest()
        {
            Modal.Answer("Refresh list of Supply Chain", DialogResult.Yes);
            Modal.OnShown<Dialog_SupplyChain_Select>(d =>
            {
                Hlp.SetListViewValue(TestEnv.Get<ListView>(d, "lstSelect"), Chain);
                TestEnv.Click(d, "cmdOK");
            });
            Dialog_SupplyChain_Select select = new Dialog_SupplyChain_Select();
            Assert.Equal(DialogResult.OK, select.ShowDialog());
            Assert.Equal(Chain, Hlp.DialogMessage);
            EManifest_Manifest form = new EManifest_Manifest { PreviousFormName = "StartForm", SupplyChainID = select.SupplyChainID, UseEnvironment = select.UseEnvironment };
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Create new manifest, handing over in days; returns the one selected then.</summary>
        private static long CreateManifest(EManifest_Manifest form, int days)
        {
            Modal.OnShown<Dialog_NewManifest>(d =>
            {
                TestEnv.Get<DateTimePicker>(d, "dtpHandoverDate").Value = DateTime.Today.AddDays(days);
                TestEnv.Click(d, "cmdOK");
            });
            TestEnv.Click(form, "cmdCreateManifest");
            Assert.True(form.ManifestID > 0, string.Join(" | ", TestEnv.Messages));
            return form.ManifestID;
        }

        private static void AddJob(EManifest_Manifest form, string jobID)
        {
            Modal.OnShown<Dialog_Manifest_Job_Select>(d =>
            {
                Hlp.SetListViewValue(TestEnv.Get<ListView>(d, "lstSelect"), jobID);
                TestEnv.Click(d, "cmdOK");
            });
            TestEnv.Click(form, "cmdJobNew");
        }

        private static ListViewItem ManifestRow(EManifest_Manifest form, long manifestID)
        {
            return TestEnv.Get<ListView>(form, "lstManifests").Items.Cast<ListViewItem>().Single(i => i.Text == manifestID.ToString());
        }

        private static ListViewItem JobRow(EManifest_Manifest form, string jobID)
        {
            return TestEnv.Get<ListView>(form, "lstJobs").Items.Cast<ListViewItem>().Single(i => i.Text == jobID);
        }

        private static string Label(Form form, string name)
        {
            return TestEnv.Get<Label>(form, name).Text;
        }

        /// <summary>The item ids of the job's item data file.</summary>
        private static IEnumerable<string> ItemIDs(string jobID)
        {
            return File.ReadAllLines(ItemDataFile(jobID)).Skip(1).Where(l => l.Trim() != "").Select(l => l.Split(',')[0].Trim('"'));
        }

        private static string ItemDataFile(string jobID)
        {
            return Path.Combine(Hlp.Jobs.GetItemValue("Mailmark", jobID, "result_files_folder"), "mailmark", "system", "item_data_" + jobID + ".csv");
        }

        /// <summary>The job's record in its own job.xml.</summary>
        private static Parameter JobFile(string jobID)
        {
            Parameters jobs = new Parameters();
            jobs.FileName = Hlp.Jobs.GetItemValue("Mailmark", jobID, "jobs_file_name");
            jobs.Load();
            return jobs.GetParameter("Mailmark", jobID);
        }

        /// <summary>
        /// The batch as the stand-in has it: "status items removed" (read through the program's
        /// own eMHS client into a scratch record).
        /// </summary>
        private static string Batch(long batchID)
        {
            Parameter p = new Parameter();
            Response r = Hlp.Mailmark.ReviewUploadActivity(batchID, p);
            Assert.True(r.Success, r.Message);
            statusTime = p.GetItemValue("status_date_time");
            return string.Join(" ", r.ReturnedString, p.GetItemValue("status_item_count"), p.GetItemValue("status_removed_item_count"));
        }

        #endregion
    }
}
