/*
 * Drives the eManifest job end to end through its real forms and checks both the screens and what
 * the service reports. Modal is a static hook on Mono's Application.FormAdded that answers message
 * boxes by text and runs one-shot actions on dialogs as they show, so a test queues answers and
 * actions before clicking the button that opens them. Each EManifestJobTests test starts with
 * Ready, which resets Modal, enters the setup and makes a job. It then opens the manifest screen,
 * creates a manifest and adds the job. Batch reads a batch back from the service and, as a side
 * effect, stores its status time in a static field that a later assertion reads.
 */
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
        /// <summary>
        /// Text parts and the answer each gets. They are checked in the order added, the first
        /// match wins, and they are never removed before Reset, so an answer given early in a test
        /// still applies to later message boxes with the same text.
        /// </summary>
        private static readonly List<KeyValuePair<string, DialogResult>> answers = new List<KeyValuePair<string, DialogResult>>();
        /// <summary>
        /// One-shot actions keyed by exact form type. Each is removed when a form of that type
        /// loads, so two actions queued for one type serve two successive dialogs in order.
        /// </summary>
        private static readonly List<KeyValuePair<Type, Action<Form>>> actions = new List<KeyValuePair<Type, Action<Form>>>();
        /// <summary>
        /// Message box forms already handled, so a repeated FormAdded for the same form does not
        /// add the message twice.
        /// </summary>
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// The FormAdded handler is attached once per process; later Resets only clear the queued
        /// state.
        /// </summary>
        private static bool installed;
        /// <summary>
        /// The first exception thrown by a dialog action, held until the next Modal.Click rethrows
        /// it on the test's own call path.
        /// </summary>
        private static Exception failure;

        /// <summary>
        /// Must run before anything is queued in a test: it drops every answer, action and pending
        /// failure left by an earlier test.
        /// </summary>
        public static void Reset()
        {
            if (!installed)
            {
                installed = true;
                // FormAdded is a non-public static event, so it is found and subscribed to through
                // reflection with its non-public add method.
                EventInfo added = typeof(Application).GetEvent("FormAdded", BindingFlags.NonPublic | BindingFlags.Static);
                added.GetAddMethod(true).Invoke(null, new object[] { new EventHandler(formAdded) });
            }
            answers.Clear();
            actions.Clear();
            answered.Clear();
            failure = null;
        }

        /// <summary>TestEnv.Click, then the failure of a dialog's action, if any.</summary>
        public static void Click(Form form, string button)
        {
            // The click may open modal dialogs whose actions run and finish inside this call, so
            // any failure they record is ready to check right after it.
            TestEnv.Click(form, button);
            Exception ex = failure;
            failure = null;
            // The new exception carries the original as its inner exception, which keeps the stack
            // trace of the failing action.
            if (ex != null) throw new Exception(ex.Message, ex);
        }

        /// <summary>
        /// A message box matches when its text contains textPart anywhere, so a short unique
        /// fragment is enough.
        /// </summary>
        public static void Answer(string textPart, DialogResult result)
        {
            answers.Add(new KeyValuePair<string, DialogResult>(textPart, result));
        }

        /// <summary>The next dialog of type T that loads gets action once it shows.</summary>
        public static void OnShown<T>(Action<T> action) where T : Form
        {
            // The typed action is wrapped with a cast so it can sit in the same list as actions
            // registered by Type.
            actions.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => action((T)f)));
        }

        /// <summary>The same for a dialog type the tests can't name, such as a file dialog's form.</summary>
        public static void OnShown(Type type, Action<Form> action)
        {
            actions.Add(new KeyValuePair<Type, Action<Form>>(type, action));
        }

        /// <summary>
        /// Runs for every form that loads. Message boxes are matched by text, and any other form is
        /// matched by type against the queued actions.
        /// </summary>
        private static void formAdded(object sender, EventArgs e)
        {
            Form form = (Form)sender;
            // Mono's message box form is matched by its type name, which stays the same even
            // though the type cannot be named here.
            if (form.GetType().Name == "MessageBoxForm")
            {
                // Mono tells of a form more than once as it shows.
                if (!answered.Add(form)) return;
                // The message text is read from the form's private field through reflection,
                // because the form's Text property holds only the caption.
                string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                foreach (KeyValuePair<string, DialogResult> answer in answers)
                {
                    // A message with no matching part is left unanswered here and gets no
                    // DialogResult from this handler.
                    if (text.Contains(answer.Key))
                    {
                        // Only answered messages are recorded here as "caption: text", which is
                        // the form the tests later look for in TestEnv.Messages.
                        TestEnv.Messages.Add(form.Text + ": " + text);
                        form.DialogResult = answer.Value;
                        return;
                    }
                }
                return;
            }
            // Comparison is by exact type, so a subclass of a queued type does not match.
            int n = actions.FindIndex(a => a.Key == form.GetType());
            if (n >= 0)
            {
                Action<Form> action = actions[n].Value;
                // Removed before the form shows, so a second FormAdded for the same form cannot
                // queue the action again.
                actions.RemoveAt(n);
                // A failure closes the dialog and is passed on by Click.
                form.Shown += (s, a) =>
                {
                    // The action runs on Shown rather than at load, once the dialog's controls are
                    // filled and the dialog is running its modal loop; clicking a button that
                    // closes it then ends that loop.
                    try { action(form); }
                    catch (Exception ex) { failure = failure ?? ex; form.Close(); }
                };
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
        /// <summary>
        /// Every helper and test uses this one chain. Manifests differ by handover date, and each
        /// test creates its own date, from 3 to 8 days ahead.
        /// </summary>
        private const string Chain = "1000002";

        [Fact]
        public void ManifestIsCreatedJobUploadedWithSpoilsRemovedSubmittedAndConfirmed()
        {
            // One full run: create a manifest, add the job, upload it, remove two spoils, submit,
            // then confirm the manifest.
            TestEnv.Run(() =>
            {
                string jobID = Ready();
                EManifest_Manifest form = OpenManageManifest();
                long manifestID = CreateManifest(form, 3);
                ListViewItem row = ManifestRow(form, manifestID);
                // The handover date shows as the chosen day at 23:59:00, three days from today for
                // this test.
                Assert.Equal(Hlp.FormatDate(DateTime.Today.AddDays(3)) + " 23:59:00", row.SubItems[3].Text);
                Assert.Equal("Open", row.SubItems[4].Text);
                Assert.Equal("Open", Hlp.Mailmark.ReviewManifest2(manifestID).ReturnedString);

                // Messages from here on are the ones this part of the test produces; earlier ones
                // come from setup.
                int seen = TestEnv.Messages.Count;
                Modal.Click(form, "cmdReviewManifest");
                Assert.Contains("Mailmark Manifest: Manifest status: Open", TestEnv.Messages.Skip(seen));

                AddJob(form, jobID);
                Assert.Equal("Step 3 - Allocated to manifest", JobRow(form, jobID).SubItems[4].Text);
                Assert.Equal("1", ManifestRow(form, manifestID).SubItems[5].Text);
                Assert.Equal("30", Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code"));

                // The first two item ids become the spoils list that is removed after the upload.
                string[] ids = ItemIDs(jobID).Take(2).ToArray();
                long batchID = 0;
                Modal.Answer("Do you want to remove any spoils?", DialogResult.Yes);
                Modal.Answer("Click Yes if you want to submit", DialogResult.Yes);
                // This body runs later, when cmdJobOpen below shows the upload form; batchID is
                // only set once it has run.
                Modal.OnShown<EManifest_Upload>(upload =>
                {
                    Modal.Click(upload, "cmdUpload");
                    batchID = Convert.ToInt64(Label(upload, "lblBatchID"));
                    Assert.Equal("Step 3 - Batch reviewed", Label(upload, "lblJobStatus"));
                    // Batch gives "status items removed": the job's 30 items are in a created
                    // batch with none removed yet.
                    Assert.Equal("Created 30 0", Batch(batchID));

                    // Queued before cmdRemoveItemsFromBatch so the spoils dialog is filled in as
                    // soon as it shows.
                    Modal.OnShown<Dialog_RemoveMailmarkSpoils>(d =>
                    {
                        TestEnv.Get<TextBox>(d, "txtSpoilsList").Text = string.Join(",", ids);
                        Modal.Click(d, "cmdOK");
                    });
                    Modal.Click(upload, "cmdRemoveItemsFromBatch");
                    // With the two spoils removed and the submit question answered Yes, the batch
                    // is submitted with 30 items and 2 removed. This call also sets statusTime for
                    // the check below.
                    Assert.Equal("Submitted 30 2", Batch(batchID));
                    Assert.Equal("Step 3 - Batch submitted", Label(upload, "lblJobStatus"));
                    // The upload form shows the same status time that the service reports for the
                    // batch.
                    Assert.Equal(statusTime, Label(upload, "lblProcessingDate"));
                    Assert.Equal("30", Label(upload, "lblItemCountUploaded"));
                    Modal.Click(upload, "cmdOK");
                });
                Modal.Click(form, "cmdJobOpen");
                // If the upload form never showed, batchID is still 0 and the test fails with the
                // messages seen since the review.
                Assert.True(batchID > 0, string.Join(" | ", TestEnv.Messages.Skip(seen)));
                ListViewItem job = JobRow(form, jobID);
                Assert.Equal(batchID.ToString(), job.SubItems[1].Text);
                Assert.Equal("Step 3 - Batch submitted", job.SubItems[4].Text);
                Assert.Equal("Manage job", TestEnv.Get<Button>(form, "cmdJobOpen").Text);
                Assert.Equal("Submitted", Hlp.Jobs.GetItemValue("Mailmark", jobID, "progress_status_desc"));
                // The job's own job.xml keeps the spoils list exactly as it was typed.
                Assert.Equal(string.Join(",", ids), JobFile(jobID).GetItemValue("spoils_list"));

                // This answer is queued before the click that raises the confirm question.
                Modal.Answer("Confirm manifest?", DialogResult.Yes);
                Modal.Click(form, "cmdConfirmManifest");
                Assert.Contains("Mailmark Manifest: Manifest confirmed successfully", TestEnv.Messages.Skip(seen));
                // After confirming, the screen switches to the confirmed view, where the manifest
                // shows as Confirmed.
                Assert.True(TestEnv.Get<RadioButton>(form, "radioViewConfirmed").Checked);
                Assert.Equal("Confirmed", ManifestRow(form, manifestID).SubItems[4].Text);
                Assert.Equal("Confirmed", Hlp.Mailmark.ReviewManifest2(manifestID).ReturnedString);
                form.Close();
            });
        }

        /// <summary>
        /// Leaving the upload form open while the batch is still open, then cancelling that batch
        /// and removing the job from the manifest.
        /// </summary>
        [Fact]
        public void BatchLeftOpenWhenTheUploadIsClosedIsCancelledOnReopeningAndTheJobRemoved()
        {
            TestEnv.Run(() =>
            {
                string jobID = Ready();
                EManifest_Manifest form = OpenManageManifest();
                long manifestID = CreateManifest(form, 4);
                AddJob(form, jobID);

                // Stopped for spoils, then the form is closed with Cancel: the batch stays open.
                long batchID = 0;
                Modal.Answer("Do you want to remove any spoils?", DialogResult.Yes);
                Modal.OnShown<EManifest_Upload>(upload =>
                {
                    Modal.Click(upload, "cmdUpload");
                    batchID = Convert.ToInt64(Label(upload, "lblBatchID"));
                    // Closing with Cancel after the upload leaves the service's batch in its
                    // created state.
                    Modal.Click(upload, "cmdCancel");
                });
                Modal.Click(form, "cmdJobOpen");
                Assert.True(batchID > 0, string.Join(" | ", TestEnv.Messages));
                Assert.Equal("Created 30 0", Batch(batchID));
                Assert.Equal(batchID.ToString(), JobRow(form, jobID).SubItems[1].Text);
                // The job row takes on the open batch's id and the job's reviewed status.
                Assert.Equal("Step 3 - Batch reviewed", JobRow(form, jobID).SubItems[4].Text);

                // Review tells of the open batch and shows the manifest's batches.
                int seen = TestEnv.Messages.Count;
                // The full-details question is answered Yes, so the review also lists each batch
                // of the manifest.
                Modal.Answer("Show full Manifest details?", DialogResult.Yes);
                Modal.Click(form, "cmdReviewManifest");
                List<string> review = TestEnv.Messages.Skip(seen).ToList();
                Assert.Contains(review, m => m.Contains("Batch no. " + batchID + " has not been fully submitted or cancelled."));
                // For example, with batch 57 and job 0000042 the line reads "Batch 1 (ID 57, EM
                // 0000042): Created, items: 30, removed: 0".
                Assert.Contains(review, m => m.Contains(string.Format("Batch 1 (ID {0}, EM {1}): Created, items: 30, removed: 0", batchID, jobID)));

                seen = TestEnv.Messages.Count;
                Modal.Answer("Cancel batch id", DialogResult.Yes);
                // Reopening the job shows the same open batch, and the upload form offers to
                // cancel it.
                Modal.OnShown<EManifest_Upload>(upload =>
                {
                    Assert.Equal(batchID.ToString(), Label(upload, "lblBatchID"));
                    Assert.Equal("Step 3 - Batch reviewed", Label(upload, "lblJobStatus"));
                    Modal.Click(upload, "cmdCancelBatch");
                });
                Modal.Click(form, "cmdJobOpen");
                Assert.Contains("Mailmark Job: The batch has been cancelled", TestEnv.Messages.Skip(seen));
                Assert.Equal("Cancelled 30 0", Batch(batchID));
                ListViewItem job = JobRow(form, jobID);
                // Once the batch is cancelled the job no longer points to it (batch 0) and is back
                // to "Allocated to manifest", ready to upload again.
                Assert.Equal("0", job.SubItems[1].Text);
                Assert.Equal("Step 3 - Allocated to manifest", job.SubItems[4].Text);
                Assert.Equal("Upload to manifest", TestEnv.Get<Button>(form, "cmdJobOpen").Text);

                Modal.Answer("Remove job from manifest?", DialogResult.Yes);
                Modal.Click(form, "cmdJobDelete");
                Assert.Empty(TestEnv.Get<ListView>(form, "lstJobs").Items);
                Assert.Equal("0", ManifestRow(form, manifestID).SubItems[5].Text);
                // Removing the job from the manifest sets its status code back to 29, as Ready
                // leaves it, and clears its manifest id.
                Assert.Equal("29", Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code"));
                Assert.Equal("0", Hlp.Jobs.GetItemValue("Mailmark", jobID, "manifest_id"));
                Assert.Equal(0, Hlp.Mailmark.ReviewManifest2(manifestID).AffectedCount);
                form.Close();
            });
        }

        /// <summary>
        /// The manifest is confirmed straight through the service client, behind the screen's back,
        /// and then confirmed again from the screen.
        /// </summary>
        [Fact]
        public void ConfirmingAManifestConfirmedElsewhereGivesError12AndDeleteRemovesItLocally()
        {
            TestEnv.Run(() =>
            {
                string jobID = Ready();
                EManifest_Manifest form = OpenManageManifest();
                long manifestID = CreateManifest(form, 5);
                AddJob(form, jobID);
                Assert.True(TestEnv.Get<Button>(form, "cmdConfirmManifest").Enabled);
                Assert.True(TestEnv.Get<Button>(form, "cmdReviewManifest").Enabled);
                // Delete is only offered for a confirmed manifest, so it is off while this one is
                // still open.
                Assert.False(TestEnv.Get<Button>(form, "cmdDeleteManifest").Enabled);

                // Confirmed by another client of the account: this screen still shows it Open.
                Assert.True(Hlp.Mailmark.ConfirmManifest(manifestID).Success);
                int seen = TestEnv.Messages.Count;
                Modal.Answer("Confirm manifest?", DialogResult.Yes);
                Modal.Click(form, "cmdConfirmManifest");
                Assert.Contains("Mailmark Manifest: Manifest was already confirmed", TestEnv.Messages.Skip(seen));
                // A second direct confirm shows the code the service returns for an already
                // confirmed manifest.
                Response again = Hlp.Mailmark.ConfirmManifest(manifestID);
                Assert.Equal(12, again.ReturnedID);
                // The screen treats the refusal as confirmation: the row turns Confirmed, stays
                // selected and the buttons switch to the confirmed state.
                Assert.Equal("Confirmed", ManifestRow(form, manifestID).SubItems[4].Text);
                Assert.True(ManifestRow(form, manifestID).Selected);
                Assert.False(TestEnv.Get<Button>(form, "cmdConfirmManifest").Enabled);
                Assert.False(TestEnv.Get<Button>(form, "cmdCreateManifest").Enabled);
                Assert.False(TestEnv.Get<Button>(form, "cmdJobOpen").Enabled);
                Assert.False(TestEnv.Get<Button>(form, "cmdJobDelete").Enabled);
                Assert.True(TestEnv.Get<Button>(form, "cmdDeleteManifest").Enabled);

                // Read before the delete, because afterwards the job record is marked deleted.
                string folder = Hlp.Jobs.GetItemValue("Mailmark", jobID, "result_files_folder");
                Modal.Answer("Delete manifest and all its jobs/batches?", DialogResult.Yes);
                Modal.Click(form, "cmdDeleteManifest");
                Assert.DoesNotContain(TestEnv.Get<ListView>(form, "lstManifests").Items.Cast<ListViewItem>(), i => i.Text == manifestID.ToString());
                Assert.Equal(ItemStatusCode.Deleted, Hlp.Mailmark.Manifests.GetParameter(Chain, manifestID.ToString()).Status);
                Assert.Equal(ItemStatusCode.Deleted, Hlp.Jobs.GetParameter("Mailmark", jobID).Status);
                Assert.False(Directory.Exists(folder));
                // Only the local record goes; the service keeps its manifest.
                Assert.Equal("Confirmed", Hlp.Mailmark.ReviewManifest2(manifestID).ReturnedString);
                form.Close();
            });
        }

        /// <summary>
        /// A handover date of yesterday is refused, and so is a second manifest on a date that is
        /// already taken.
        /// </summary>
        [Fact]
        public void HandoverDateInThePastOrTakenIsRefused()
        {
            TestEnv.Run(() =>
            {
                // No job is needed here; only the setup and the supply chain list.
                Ready(false);
                EManifest_Manifest form = OpenManageManifest();
                int rows = TestEnv.Get<ListView>(form, "lstManifests").Items.Count;
                int seen = TestEnv.Messages.Count;
                // The dialog was opened before midnight, so it still offers yesterday.
                Modal.OnShown<Dialog_NewManifest>(d =>
                {
                    DateTimePicker date = TestEnv.Get<DateTimePicker>(d, "dtpHandoverDate");
                    // MinDate is lowered first because a DateTimePicker refuses a Value below its
                    // MinDate.
                    date.MinDate = DateTime.Today.AddDays(-1);
                    date.Value = DateTime.Today.AddDays(-1);
                    Modal.Click(d, "cmdOK");
                });
                Modal.Click(form, "cmdCreateManifest");
                Assert.Contains("Mailmark Manifest: Error: Handover date is in the past (error 4)", TestEnv.Messages.Skip(seen));
                // A refused date adds no row.
                Assert.Equal(rows, TestEnv.Get<ListView>(form, "lstManifests").Items.Count);

                long manifestID = CreateManifest(form, 6);
                seen = TestEnv.Messages.Count;
                Modal.OnShown<Dialog_NewManifest>(d =>
                {
                    TestEnv.Get<DateTimePicker>(d, "dtpHandoverDate").Value = DateTime.Today.AddDays(6);
                    Modal.Click(d, "cmdOK");
                });
                Modal.Click(form, "cmdCreateManifest");
                Assert.Contains("Mailmark Manifest: Error: Unable to create a new Manifest as one already exists for this handover date", TestEnv.Messages.Skip(seen));
                // A refused create leaves the previously selected manifest in place.
                Assert.Equal(manifestID, form.ManifestID);
                // On failure the message lists every manifest row, which shows what was there
                // beforehand.
                Assert.True(rows + 1 == TestEnv.Get<ListView>(form, "lstManifests").Items.Count, rows + ": " + string.Join(", ", TestEnv.Get<ListView>(form, "lstManifests").Items.Cast<ListViewItem>().Select(i => i.Text)));
                form.Close();
            });
        }

        /// <summary>
        /// A duplicated item id makes the service take 29 of the job's 30 items, and the upload
        /// stops with the batch only created.
        /// </summary>
        [Fact]
        public void UploadStopsWhenTheServiceTakesFewerItemsThanTheJobHas()
        {
            TestEnv.Run(() =>
            {
                string jobID = Ready();
                // The last item carries the first one's id, which the service takes only once.
                string[] lines = File.ReadAllLines(ItemDataFile(jobID)).Where(l => l.Trim() != "").ToArray();
                // Index 0 is the heading row, so index 1 is the first item.
                lines[lines.Length - 1] = lines[1];
                File.WriteAllLines(ItemDataFile(jobID), lines);

                EManifest_Manifest form = OpenManageManifest();
                CreateManifest(form, 7);
                AddJob(form, jobID);
                int seen = TestEnv.Messages.Count;
                long batchID = 0;
                Modal.OnShown<EManifest_Upload>(upload =>
                {
                    Modal.Click(upload, "cmdUpload");
                    batchID = Convert.ToInt64(Label(upload, "lblBatchID"));
                    // Stopping at "Batch created" leaves only cancelling the batch, so removing
                    // spoils and submitting stay off.
                    Assert.Equal("Step 3 - Batch created", Label(upload, "lblJobStatus"));
                    Assert.False(TestEnv.Get<Button>(upload, "cmdSubmitBatch").Enabled);
                    Assert.False(TestEnv.Get<Button>(upload, "cmdRemoveItemsFromBatch").Enabled);
                    Assert.True(TestEnv.Get<Button>(upload, "cmdCancelBatch").Enabled);
                    Modal.Click(upload, "cmdCancel");
                });
                Modal.Click(form, "cmdJobOpen");
                Assert.Contains("Mailmark Job: AppendToBatch error: Item count error. Only 29 of 30 were uploaded", TestEnv.Messages.Skip(seen));
                Assert.Equal("Created 29 0", Batch(batchID));
                // The job keeps the status code that the status table in
                // UploadButtonsFollowTheJobStatus shows as "Batch created".
                Assert.Equal("32", Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code"));
                form.Close();
            });
        }

        /// <summary>
        /// The spoils dialog refuses three kinds of bad input and then takes a range plus a single
        /// item number.
        /// </summary>
        [Fact]
        public void SpoilsListTakesNumbersAndRangesOfTheJobsItems()
        {
            TestEnv.Run(() =>
            {
                string jobID = Ready();
                long[] ids = ItemIDs(jobID).Select(long.Parse).ToArray();
                EManifest_Manifest form = OpenManageManifest();
                CreateManifest(form, 8);
                AddJob(form, jobID);
                int seen = TestEnv.Messages.Count;
                long batchID = 0;
                // With item ids 101 to 130, the list reads "101-103, 105": three items from the
                // range and one more, four removed in all.
                string list = string.Format("{0}-{1}, {2}", ids[0], ids[2], ids[4]);
                Modal.Answer("Do you want to remove any spoils?", DialogResult.Yes);
                Modal.OnShown<EManifest_Upload>(upload =>
                {
                    Modal.Click(upload, "cmdUpload");
                    batchID = Convert.ToInt64(Label(upload, "lblBatchID"));
                    Modal.OnShown<Dialog_RemoveMailmarkSpoils>(d =>
                    {
                        TextBox spoils = TestEnv.Get<TextBox>(d, "txtSpoilsList");
                        // A blank entry, a list with unparseable parts, and a number that is not
                        // in the job; each must keep the dialog open.
                        foreach (string wrong in new[] { " ", ids[0] + ",12x,4.5,1-2-3", "99999990" })
                        {
                            spoils.Text = wrong;
                            Modal.Click(d, "cmdOK");
                            Assert.True(d.Visible, wrong);
                        }
                        spoils.Text = list;
                        Modal.Click(d, "cmdOK");
                    });
                    // The question to submit is answered No: the batch stays open for more spoils.
                    Modal.Click(upload, "cmdRemoveItemsFromBatch");
                    Assert.Equal("Step 3 - Batch reviewed", Label(upload, "lblJobStatus"));
                    Assert.True(TestEnv.Get<Button>(upload, "cmdRemoveItemsFromBatch").Enabled);
                    Modal.Click(upload, "cmdCancel");
                });
                Modal.Click(form, "cmdJobOpen");
                List<string> messages = TestEnv.Messages.Skip(seen).ToList();
                Assert.Contains(messages, m => m.EndsWith("Please enter the item numbers you wish to remove, separated by commas"));
                // Only the unparseable parts are listed; the valid first id before them is not.
                Assert.Contains(messages, m => m.EndsWith("The list included invalid numbers: \n\r12x,4.5,1-2-3"));
                Assert.Contains(messages, m => m.EndsWith("Error: None of the items was found in the item data file"));
                // The batch stays created, because the submit question got no Yes, with the four
                // spoils removed.
                Assert.Equal("Created 30 4", Batch(batchID));
                Parameter job = JobFile(jobID);
                Assert.Equal(list, job.GetItemValue("spoils_list"));
                Assert.Equal("4", job.GetItemValue("spoils_count"));
                form.Close();
            });
        }

        /// <summary>
        /// The buttons EManifest_Upload offers for each job status code (enableControls), with the
        /// status text shown.
        /// </summary>
        [Fact]
        public void UploadButtonsFollowTheJobStatus()
        {
            TestEnv.Run(() =>
            {
                Ready(false);
                // The test's fixed job id; the record is fetched from the jobs list here and
                // removed at the end.
                Parameter job = Hlp.Jobs.GetParameter("Mailmark", "9000015");
                // The order of this array fixes the order of names in each expected string.
                string[] buttons = { "cmdUpload", "cmdCancelBatch", "cmdRemoveItemsFromBatch", "cmdSubmitBatch", "cmdOK", "cmdCancel", "cmdRescheduleBatch" };
                var expected = new Dictionary<long, string>
                {
                    { 30, "cmdUpload cmdCancel cmdRescheduleBatch | Step 3 - Allocated to manifest" },
                    { 31, "cmdCancel cmdRescheduleBatch | Step 3 - Upload started" },
                    { 32, "cmdCancelBatch cmdCancel cmdRescheduleBatch | Step 3 - Batch created" },
                    { 33, "cmdRemoveItemsFromBatch cmdSubmitBatch cmdCancel cmdRescheduleBatch | Step 3 - Items uploaded" },
                    { 34, "cmdRemoveItemsFromBatch cmdSubmitBatch cmdCancel cmdRescheduleBatch | Step 3 - Spoils uploaded" },
                    { 35, "cmdCancelBatch cmdRemoveItemsFromBatch cmdSubmitBatch cmdCancel cmdRescheduleBatch | Step 3 - Batch reviewed" },
                    { 36, "cmdCancelBatch cmdOK cmdRescheduleBatch | Step 3 - Batch submitted" },
                };
                foreach (KeyValuePair<long, string> status in expected)
                {
                    job.SetItemValue("mmk_job_status_code", status.Key.ToString());
                    // A fresh form for each status, so every check starts from the form's own load
                    // for that code.
                    EManifest_Upload upload = new EManifest_Upload { JobID = job.Name, SupplyChainID = Chain, UseEnvironment = "Test", ManifestID = 1 };
                    upload.Show();
                    // Collected before Close, so the form is closed before the assertion can fail.
                    string shown = string.Join(" ", buttons.Where(b => TestEnv.Get<Button>(upload, b).Enabled)) + " | " + Label(upload, "lblJobStatus");
                    upload.Close();
                    Assert.Equal(status.Value, shown);
                }
                // The form made the records it looked up: they go again.
                Hlp.Jobs.Remove(job);
                Hlp.Mailmark.Manifests.RemoveAll(p => p.Group == Chain && p.Name == "1");
            });
        }

        // Set by Batch: the stand-in's time of the batch's last change, as the forms write it.
        private static string statusTime;

        #region Helpers

        /// <summary>
        /// Setup → Mailmark Setup: the Test environment at the eMHS stand-in's account, barcode
        /// images drawn here or ordered online.
        /// </summary>
        internal static void EnterMailmarkSetup(Setup setup, bool barcodeImagesOnline = false)
        {
            // This click opens Mailmark_Setup, which is then found among the open forms and filled
            // in.
            Modal.Click(setup, "cmdMailmarkSetup");
            Mailmark_Setup mm = TestEnv.OpenForm<Mailmark_Setup>();
            TestEnv.Get<ComboBox>(mm, "cboUseEnvironment").Text = "Test";
            TestEnv.Get<TextBox>(mm, "txtEMHSTestUrl").Text = "http://127.0.0.1:8733/emhs";
            TestEnv.Get<TextBox>(mm, "txtEMHSTestUserName").Text = "ixlelix-emhs";
            TestEnv.Get<TextBox>(mm, "txtEMHSTestPassword").Text = "StandIn-8733";
            TestEnv.Get<TextBox>(mm, "txtEMHSTestParticipantID").Text = "9000123";
            TestEnv.Get<CheckBox>(mm, "chkRunBarcodeImagesOnline").Checked = barcodeImagesOnline;
            Modal.Click(mm, "cmdOK");
        }

        /// <summary>
        /// The start's initialisation, the eMHS stand-in entered in Setup → Mailmark Setup, and a
        /// job ready to upload (status 29 with its item data file) in the chain.
        /// </summary>
        internal static string Ready(bool job = true, bool barcodeImagesOnline = false)
        {
            // Reset comes after the start's initialisation and before any form opens, so nothing
            // queued by an earlier test is left to answer this test's dialogs.
            TestEnv.InitLikeStartForm();
            Modal.Reset();
            StartForm start = new StartForm();
            start.Show();
            Modal.Click(start, "cmdSetup");
            Setup setup = TestEnv.OpenForm<Setup>();
            EnterMailmarkSetup(setup, barcodeImagesOnline);
            Modal.Click(setup, "cmdCancel");
            start.Close();

            // The chains come from the stand-in the first time the dialog lists them.
            if (!Hlp.Mailmark.SupplyChainIDList.Any(p => p.Group == "Test" && p.Name == Chain))
            {
                // Opening the manage screen once makes the chain dialog refresh its list from the
                // service; the form is closed again at once.
                OpenManageManifest().Close();
            }
            return job ? NewBarcodeJob() : null;
        }

        /// <summary>
        /// A new job made with Mailmark_Job as the program's "new job" does (next job number), on
        /// the test addresses, without images or with images and labels: status 29 and its item
        /// data file.
        /// </summary>
        internal static string NewBarcodeJob(bool images = false)
        {
            // The next job number comes from the shared counter; a missing counter reads 0 and is
            // treated as 1.
            long next = Hlp.Jobs.GetItemValueLong("AAA", "NextValues", "NextJobID");
            if (next == 0) next = 1;
            Hlp.Jobs.SetItemValue("AAA", "NextValues", "NextJobID", (next + 1).ToString());
            // Padded to seven digits, so 42 becomes "0000042", the form job ids take in lists and
            // file names.
            string jobID = next.ToString().PadLeft(7, '0');

            Mailmark_Job job = new Mailmark_Job { JobID = jobID, SupplyChainID = Chain, UseEnvironment = "Test", IsNew = true, PreviousFormName = "None" };
            job.Show();
            TestEnv.Get<TextBox>(job, "txtFileName").Text = SortedAddresses();
            TestEnv.Get<TextBox>(job, "txtJobReference").Text = "EM " + jobID;
            TestEnv.Get<TextBox>(job, "txtItemWeight").Text = "20";
            TestEnv.Get<CheckBox>(job, "chkProduceBarcodeImages").Checked = images;
            TestEnv.Get<CheckBox>(job, "chkProduceLabels").Checked = images;
            Modal.Click(job, "cmdProcess");
            // Images ordered online come when the order reaches 90%.
            TestEnv.WaitFor(() => Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code") == "29", 120);
            Modal.Click(job, "cmdClose");
            // Checked again after closing, so a wait that ran out fails here with the collected
            // messages.
            Assert.True(Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code") == "29", string.Join(" | ", TestEnv.Messages));
            return jobID;
        }

        /// <summary>
        /// The test addresses with the DPS column a Mailsort run adds, which Mailmark_Job needs
        /// (the raw file gives "Dps column not found").
        /// </summary>
        internal static string SortedAddresses()
        {
            string fileName = Path.Combine(Hlp.WorkFilesFolder, "addresses_dps.csv");
            // Blank lines are dropped before numbering, so n is 0 for the first real line: the
            // heading gets ",Dps" and every data line ",1A".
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
            // This answer stays queued for the rest of the test, so every later opening of this
            // dialog also refreshes.
            Modal.Answer("Refresh list of Supply Chain", DialogResult.Yes);
            Modal.OnShown<Dialog_SupplyChain_Select>(d =>
            {
                Hlp.SetListViewValue(TestEnv.Get<ListView>(d, "lstSelect"), Chain);
                Modal.Click(d, "cmdOK");
            });
            Dialog_SupplyChain_Select select = new Dialog_SupplyChain_Select();
            // The action above picks the chain and clicks OK inside ShowDialog, so OK is the
            // expected result.
            Assert.Equal(DialogResult.OK, select.ShowDialog());
            Assert.Equal(Chain, Hlp.DialogMessage);
            // The manage form uses the chain and environment the dialog returned, as StartForm
            // passes them on.
            EManifest_Manifest form = new EManifest_Manifest { PreviousFormName = "StartForm", SupplyChainID = select.SupplyChainID, UseEnvironment = select.UseEnvironment };
            form.Show();
            // Lets the form's load work finish before the test reads its lists.
            Application.DoEvents();
            return form;
        }

        /// <summary>Create new manifest, handing over in days; returns the one selected then.</summary>
        private static long CreateManifest(EManifest_Manifest form, int days)
        {
            // The manifest selected before; a successful create selects the new one, so a changed
            // id shows it worked.
            long before = form.ManifestID;
            int seen = TestEnv.Messages.Count;
            Modal.OnShown<Dialog_NewManifest>(d =>
            {
                TestEnv.Get<DateTimePicker>(d, "dtpHandoverDate").Value = DateTime.Today.AddDays(days);
                Modal.Click(d, "cmdOK");
            });
            Modal.Click(form, "cmdCreateManifest");
            Assert.True(form.ManifestID != before, before + ": " + string.Join(" | ", TestEnv.Messages.Skip(seen)));
            return form.ManifestID;
        }

        private static void AddJob(EManifest_Manifest form, string jobID)
        {
            Modal.OnShown<Dialog_Manifest_Job_Select>(d =>
            {
                // The job is picked by id in the dialog's list, then added with OK.
                Hlp.SetListViewValue(TestEnv.Get<ListView>(d, "lstSelect"), jobID);
                Modal.Click(d, "cmdOK");
            });
            Modal.Click(form, "cmdJobNew");
        }

        private static ListViewItem ManifestRow(EManifest_Manifest form, long manifestID)
        {
            // Single fails if the manifest is missing or listed twice.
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
            // Skips the heading row and blank lines and takes the first column without its quotes,
            // so "\"1000001\",..." gives 1000001.
            return File.ReadAllLines(ItemDataFile(jobID)).Skip(1).Where(l => l.Trim() != "").Select(l => l.Split(',')[0].Trim('"'));
        }

        private static string ItemDataFile(string jobID)
        {
            // The file lives under the job's result folder, in mailmark/system, named after the
            // job id.
            return Path.Combine(Hlp.Jobs.GetItemValue("Mailmark", jobID, "result_files_folder"), "mailmark", "system", "item_data_" + jobID + ".csv");
        }

        /// <summary>The job's record in its own job.xml.</summary>
        private static Parameter JobFile(string jobID)
        {
            // A separate Parameters object loaded from the job's own file, so the check reads what
            // was written there and not the shared jobs list.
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
            // The scratch record is filled by the call with the batch's counts and time.
            Response r = Hlp.Mailmark.ReviewUploadActivity(batchID, p);
            Assert.True(r.Success, r.Message);
            // Kept for the first test, which compares it with the upload form's processing date
            // after calling this.
            statusTime = p.GetItemValue("status_date_time");
            // For example, a created batch of 30 items with none removed gives "Created 30 0".
            return string.Join(" ", r.ReturnedString, p.GetItemValue("status_item_count"), p.GetItemValue("status_removed_item_count"));
        }

        #endregion
    }
}
