/*
 * Drives the Mailmark manifest screen for one supply chain: it shows the chain's details and lists
 * its manifests, with the jobs either linked to the chosen manifest or still unallocated on the
 * chain. Choosing a manifest row sets ManifestID, which decides which buttons are enabled and
 * which jobs Populate_lstJobs shows. Manifest and job records live in the shared
 * Hlp.Mailmark.Manifests and Hlp.Jobs stores, and deletes only mark records as Deleted. Before
 * this form hides itself to open a job or job-select form, it sets the openjob or allocatejob
 * flag. Activated checks these flags when the form comes back, restores the manifest and job
 * selection from the "LastValues" entries, and then clears both flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace IxleLix
{
    public partial class Mailmark_Manifest : Form
    {
        /// <summary>
        /// True only while Load runs. Populate_lstJobs checks it and then calls the job selection
        /// handler itself, so JobID and the job buttons match the row chosen during loading.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Set by the caller before the form is shown. It is the group key for manifests and the
        /// filter for unallocated jobs, and it goes through Convert.ToInt64 when creating or
        /// reviewing, so it must hold digits. An empty value makes Populate_lstJobs list nothing.
        /// </summary>
        public string SupplyChainID = "";
        /// <summary>
        /// Passed to the supply chain lookup in Load and to the forms this one opens.
        /// </summary>
        public string UseEnvironment = "";
        /// <summary>
        /// Set by cmdAllocateJob_Click before hiding. Activated then resets the manifest choice to
        /// the placeholder and reselects the job stored under LastSelectJobID.
        /// </summary>
        public bool allocatejob;
        /// <summary>
        /// Set by cmdJobNew_Click and cmdJobOpen_Click. Activated then reloads manifest_id from the
        /// job store and rebuilds the job list.
        /// </summary>
        private bool openjob;
        /// <summary>
        /// Text of the selected job row. An empty value makes Populate_lstJobs select the first
        /// row; any other value selects only a row with exactly that text.
        /// </summary>
        public string JobID = "";
        /// <summary>
        /// Zero means the "Not allocated" placeholder row is chosen. If a caller presets -1, Load
        /// starts on the placeholder instead of reading the stored manifest_id.
        /// </summary>
        public long ManifestID;

        public
            Mailmark_Manifest()
        {
            InitializeComponent();
        }

        private void Mailmark_Manifest_Load(object sender, EventArgs e)
        {
            // Set before any list is filled, so Populate_lstJobs, reached through the manifest
            // selection below, runs the job selection handler.
            loading = true;

            if (ManifestID == -1)
            {
                ManifestID = 0;
            }
            else
            {
                // Reads the last manifest chosen on this form, which the manifest selection
                // handler writes. When that value is empty the placeholder is chosen below,
                // because ManifestID is not above zero.
                ManifestID = Hlp.Jobs.GetItemValueLong("AAA", "LastValues", "manifest_id");
            }
            
            lblSupplyChainID.Text = SupplyChainID;
            // Looks up the chain's record for the chosen environment. The six labels below show
            // its named values.
            Parameter SupplyChainIDDetails = Hlp.Mailmark.SupplyChainIDList.GetParameter(UseEnvironment, SupplyChainID);
            
            lblMailOriginator.Text = SupplyChainIDDetails.GetItemValue("MailOriginatorName");
            lblMailProducer.Text = SupplyChainIDDetails.GetItemValue("MailingAgentName");
            lblCarrier.Text = SupplyChainIDDetails.GetItemValue("CarrierName");
            lblBillPayer.Text = SupplyChainIDDetails.GetItemValue("PayerName");
            lblSapAccountNo.Text = SupplyChainIDDetails.GetItemValue("SAPAccountNo");
            lblEndDate.Text = SupplyChainIDDetails.GetItemValue("EndDate");

            // Fills today's date as the default handover date, so Create Manifest can run without
            // typing.
            txtHandoverDate.Text = Hlp.FormatDate(DateTime.Now);
            
            // The list must be filled before a row can be chosen by its text on the next lines.
            Populate_lstManifests();
            if (ManifestID > 0)
            {
                Hlp.SetListViewValue(lstManifests, ManifestID.ToString());
            }
            else
            {
                Hlp.SetListViewValue(lstManifests, "Not allocated");
            }
            loading = false;
        }

        private void Mailmark_Manifest_Activated(object sender, EventArgs e)
        {
            // Runs once per return from the job-select form, because the flag is cleared straight
            // after this block.
            if (allocatejob == true)
            {
                ManifestID = 0;
                Hlp.SetListViewValue(lstManifests, "Not allocated");
                lstManifests.Focus();
                // LastSelectJobID is read from the job store, so the job chosen on the other form
                // becomes this form's selection.
                JobID = Hlp.Jobs.GetItemValue("AAA", "LastValues", "LastSelectJobID");
                Hlp.SetListViewValue(lstJobs, JobID);
            }
            allocatejob = false;
            if (openjob == true)
            {
                // The job form may have changed manifest_id in the store, so the manifest choice
                // is rebuilt from that value. A value of zero falls back to the placeholder row.
                ManifestID = Hlp.Jobs.GetItemValueLong("AAA", "LastValues", "manifest_id");
                if (ManifestID == 0)
                { 
                    Hlp.SetListViewValue(lstManifests, "Not allocated");
                }
                else
                {
                    Hlp.SetListViewValue(lstManifests, ManifestID.ToString());
                }
                lstManifests.Focus();
                Populate_lstJobs();
                JobID = Hlp.Jobs.GetItemValue("AAA", "LastValues", "LastSelectJobID");
                Hlp.SetListViewValue(lstJobs, JobID);
            }
            openjob = false;
        }

        private void Mailmark_Manifest_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the last chosen manifest under "Main" in the manifest store before the
            // previous form is shown again at this form's position.
            Hlp.Mailmark.Manifests.SetValue("Main", "LastManifestID", ManifestID.ToString());
            Hlp.Mailmark.Manifests.Save();
            Hlp.FormPrevious.Location = this.Location;
            Hlp.FormPrevious.Show();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void
            Populate_lstManifests()
        {
            DateTime SubmitBy;
            
            // The placeholder row always comes first. Choosing it sets ManifestID to 0, which
            // switches the screen to unallocated jobs.
            lstManifests.Items.Clear();

            ListViewItem Items = new ListViewItem();
            Items.Text = "Not allocated";
            Items.SubItems.Add("");
            Items.SubItems.Add("");
            Items.SubItems.Add("");
            lstManifests.Items.Add(Items);

            // Only manifests grouped under this supply chain are listed. Names are sorted
            // descending as text, so for example "9" is listed before "10".
            foreach (Parameter ManifestData in Hlp.Mailmark.Manifests.Where(x => x.Group == this.SupplyChainID).OrderByDescending(x => x.Name))
            {
                if (ManifestData.Status != ItemStatusCode.Deleted)
                {
                    try
                    {
                        string ManifestID = ManifestData.Name;
                        string HandoverDate = ManifestData.GetItemValue("handover_date", "");
                        string SubmittedDate = ManifestData.GetItemValue("submission_date", "");
                        string SubmitByDate = ManifestData.GetItemValue("submission_deadline", "");
                        string Description = ManifestData.GetItemValue("manifest_status_desc", "");
                        // An Open manifest whose deadline has passed shows "Click Review" instead.
                        // Example: a deadline of 14:00 compared with a current time of 14:05 gives
                        // a negative Compare result. The current time is formatted and parsed
                        // again, which drops the seconds.
                        if (Description == "Open")
                        { 
                            SubmitBy = Convert.ToDateTime(SubmitByDate);

                            if (DateTime.Compare(SubmitBy, Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy HH:mm"))) < 0)
                            {
                                Description = "Click Review";
                            }
                        }
                        // If reading or parsing a manifest's values throws, the empty catch skips
                        // that manifest, so it does not appear in the list.
                        Items = new ListViewItem();
                        Items.Text = ManifestID;
                        Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = HandoverDate });
                        Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = SubmittedDate });
                        Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = SubmitByDate });
                        Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = Description });
                        lstManifests.Items.Add(Items);
                    }
                    catch
                    {
                    }
                }
            }
        }
        
        private void lstManifests_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ManifestID is reset first, so having no selection, or choosing the placeholder whose
            // text is not numeric, both give 0.
            ManifestID = 0;
            if (lstManifests.SelectedItems.Count > 0)
            {
                string ID = lstManifests.SelectedItems[0].Text;
                if (Hlp.IsNumeric(ID) == true)
                {
                    ManifestID = (Convert.ToInt64(ID));
                }
            }
            
            if (ManifestID > 0)
            {
                // A real manifest is chosen. Create, New Job and the supply-chain link buttons are
                // disabled, while Review and Delete are enabled.
                cmdAllocateJob.Enabled = false;
                cmdRemoveAllocatedJob.Enabled = false;
                cmdCreateManifest.Enabled = false;
                cmdReviewManifest.Enabled = true;

                string ManifestStatus = Hlp.Mailmark.Manifests.GetItemValue(SupplyChainID, ManifestID.ToString(), "manifest_status_desc", "");
                // Only a manifest whose stored status reads exactly "Open" can be confirmed.
                if (ManifestStatus == "Open")
                {
                    cmdConfirmManifest.Enabled = true;
                }
                else
                {
                    cmdConfirmManifest.Enabled = false;
                }
                cmdJobNew.Enabled = false;

                cmdDeleteManifest.Enabled = true;

                // Activated reads this back after a job form closes. Selecting the placeholder
                // writes an empty value instead, as cmdJobNew does.
                Hlp.Jobs.SetItemValue("AAA", "LastValues", "manifest_id", ManifestID.ToString());
            }
            else
            {
                cmdAllocateJob.Enabled = true;
                cmdRemoveAllocatedJob.Enabled = false;
                cmdCreateManifest.Enabled = true;
                cmdReviewManifest.Enabled = false;
                cmdConfirmManifest.Enabled = false;
                cmdDeleteManifest.Enabled = false;
                cmdJobNew.Enabled = true;
                Hlp.Jobs.SetItemValue("AAA", "LastValues", "manifest_id", "");
            }
                   
            // The handover date field is usable only when Create Manifest is, which means only
            // while the placeholder is chosen.
            lblHandoverDate.Enabled = cmdCreateManifest.Enabled;
            txtHandoverDate.Enabled = cmdCreateManifest.Enabled;
            
            // The job list depends on ManifestID, so it is rebuilt each time the manifest choice
            // changes.
            Populate_lstJobs();
            

        }
        
        private void cmdCreateManifest_Click(object sender, EventArgs e)
        {
            // Runs only for a 10-character entry, which is the full DD/MM/YYYY length. A shorter
            // entry, such as one without leading zeros, does nothing.
            if (txtHandoverDate.Text.Length == 10)
            {
                try
                {
                    // The default button is No, so pressing Enter does not create a manifest.
                    if (MessageBox.Show("Create manifest?", "Manifest", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Every manifest for this supply chain that is not deleted is checked.
                        // Both sides are compared as raw text.
                        foreach (Parameter manifest in Hlp.Mailmark.Manifests.Where(x => x.Group == this.SupplyChainID && x.Status != ItemStatusCode.Deleted))
                        {
                            if (manifest.GetItemValue("handover_date") == txtHandoverDate.Text)
                            {
                                MessageBox.Show("Error: Unable to create a new Manifest as one already exists for this handover date", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                txtHandoverDate.Focus();
                                return;
                            }
                            
                        }

                        // Parsing happens after the duplicate check. A date of the right length in
                        // the wrong shape throws here and is handled by the catch below.
                        DateTime HandoverDate = DateTime.ParseExact(txtHandoverDate.Text, "dd/MM/yyyy", null);

                        // The service returns the new manifest's ID in ReturnedID. The list is
                        // then rebuilt so the new row appears.
                        Response Results = Hlp.Mailmark.CreateManifest(Convert.ToInt64(SupplyChainID), HandoverDate);
                        if (Results.Success == true)
                        {
                            ManifestID = Results.ReturnedID;

                            Populate_lstManifests();
                        }
                        else
                        {
                            MessageBox.Show("Error: " + Results.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            MessageBox.Show("Please make sure to use the date format DD/MM/YYYY", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtHandoverDate.Focus();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only this one HResult gets the short date-format message. Any other
                    // exception shows its own message and then the format reminder.
                    if (ex.HResult == -2146233033)
                    {
                        MessageBox.Show("Error: Invalid date format. Please use DD/MM/YYYY", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        MessageBox.Show("Please make sure to use the date format DD/MM/YYYY", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    txtHandoverDate.Focus();
                }
            }
        }

        private void cmdReviewManifest_Click(object sender, EventArgs e)
        {
            // Review needs a real manifest, so it does nothing while the placeholder is chosen.
            if (ManifestID > 0)
            {
                Response Results = Hlp.Mailmark.ReviewManifest(Convert.ToInt64(SupplyChainID), ManifestID);
                if (Results.Success == true)
                {
                    // The status is read from the manifest store after the review call, so it
                    // shows the value the review just stored. If none is stored, it shows "Status
                    // not available".
                    string Status = Hlp.Mailmark.Manifests.GetItemValue(SupplyChainID.ToString(), ManifestID.ToString(), "manifest_status_desc", "Status not available");
                    
                    Populate_lstManifests();
                    MessageBox.Show("Manifest status: " + Status, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Hlp.SetListViewValue(lstManifests, ManifestID.ToString());
                    lstManifests.Focus();
                }
                else
                {
                    // On failure the list is still rebuilt and the row chosen again, and the
                    // service message is shown in place of a status.
                    Populate_lstManifests();
                    MessageBox.Show("Manifest status: " + Results.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Hlp.SetListViewValue(lstManifests, ManifestID.ToString());
                    lstManifests.Focus();
                }
            }
        }

        private void cmdConfirmManifest_Click(object sender, EventArgs e)
        {
            if (ManifestID > 0)
            {
                if (MessageBox.Show("Confirm manifest?", "Manifest", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // A confirm is followed by a review, so the stored status is brought up to
                    // date before it is checked.
                    Response Results = Hlp.Mailmark.ConfirmManifest(ManifestID);
                    if (Results.Success == true)
                    {
                        Response Fresults = Hlp.Mailmark.ReviewManifest(Convert.ToInt64(SupplyChainID), ManifestID);
                        if (Fresults.Success == true)
                        {
                            string manifeststatus = Hlp.Mailmark.Manifests.GetItemValue(SupplyChainID.ToString(), ManifestID.ToString(), "manifest_status_desc", "Status not available");
                            Populate_lstManifests();
                            Hlp.SetListViewValue(lstManifests, ManifestID.ToString());
                            // The success message appears only when the refreshed status reads
                            // "Confirmed". Any other status closes silently after the list is
                            // rebuilt.
                            if (manifeststatus == "Confirmed")
                            {
                                MessageBox.Show("Manifest confirmed successfully", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        else
                        {
                            MessageBox.Show("Error: " + Fresults.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }

                    else
                    {
                        MessageBox.Show("Error: " + Results.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }

                }

            }
            lstManifests.Focus();
        }

        public void
            Populate_lstJobs()
        {
            // These buttons start disabled, and only a job row selection enables them again.
            lstJobs.Items.Clear();
            cmdJobOpen.Enabled = false;
            cmdJobDelete.Enabled = false;
            cmdRemoveAllocatedJob.Enabled = false;
            
            if (SupplyChainID == "")
            {
                return;
            }

            // Every job group holds its jobs under the group "Mailmark". Names made by cmdJobNew
            // are seven digits with leading zeros, so sorting them as text matches numeric order,
            // for example "0000010" before "0000009".
            foreach (Parameter JobItem in Hlp.Jobs.Where(x => x.Group == "Mailmark").OrderByDescending(x => x.Name))
            {
                if (JobItem.Status != ItemStatusCode.Deleted)
                {
                    string manifestID = JobItem.GetItemValue("manifest_id", "0");
                    // Manifest mode lists jobs whose manifest_id text equals ManifestID exactly,
                    // so 42 matches "42" but not "042". The supply chain is not checked in this
                    // mode.
                    if (ManifestID > 0)
                    {
                        if (manifestID == ManifestID.ToString())
                        {
                            string Reference = JobItem.GetItemValue("job_reference", "");

                            ListViewItem Items = new ListViewItem();
                            Items.Text = JobItem.Name;
                            Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = JobItem.GetItemValue("batch_id", "0") });
                            Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = JobItem.GetItemValue("item_count", "0") });
                            // The status column uses progress_status_desc, then job_status_desc,
                            // then "Unknown".
                            Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = JobItem.GetItemValue("progress_status_desc", JobItem.GetItemValue("job_status_desc", "Unknown")) });
                            Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = Reference });
                            lstJobs.Items.Add(Items);
                        }
                    }
                    else
                    {
                        string supplyChainID = JobItem.GetItemValue("supply_chain_id", "0");
                        // Placeholder mode lists jobs with no manifest (a missing manifest_id
                        // counts as "0") that are linked to this supply chain. Their batch column
                        // always shows "0".
                        if (manifestID == "0" && supplyChainID == SupplyChainID)
                        {
                            string Reference = JobItem.GetItemValue("job_reference", "");

                            ListViewItem Items = new ListViewItem();
                            Items.Text = JobItem.Name;
                            Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = "0" });
                            // The item count falls back to eligible_total_items when item_count is
                            // missing.
                            Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = JobItem.GetItemValue("item_count", JobItem.GetItemValue("eligible_total_items", "0")) });
                            Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = JobItem.GetItemValue("progress_status_desc", JobItem.GetItemValue("job_status_desc", "")) });
                            Items.SubItems.Add(new ListViewItem.ListViewSubItem { Text = Reference });
                            lstJobs.Items.Add(Items);
                        }
                    }
                }
            }

            if (lstJobs.Items.Count > 0)
            {
                if (this.JobID == "")
                {
                    lstJobs.Items[0].Selected = true;
                }
                else
                {
                    // After a delete, JobID is "0", and no seven-digit job name equals it, so no
                    // row is selected.
                    foreach (ListViewItem Item in lstJobs.Items)
                    {
                        if (Item.Text == JobID)
                        {
                            Item.Selected = true;
                        }
                    }
                }
            }

            if (this.loading == true)
            {
                lstJobs_SelectedIndexChanged(null, null);
            }
        }

        private void lstJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstJobs.SelectedItems.Count > 0)
            {
                this.JobID = lstJobs.SelectedItems[0].Text;
                cmdJobOpen.Enabled = true;
                cmdJobDelete.Enabled = true;
            }
            else
            {
                this.JobID = "";
                cmdJobOpen.Enabled = false;
                cmdJobDelete.Enabled = false;
            }
            // Removing a supply-chain link is possible exactly when a job row is selected.
            cmdRemoveAllocatedJob.Enabled = cmdJobOpen.Enabled;
        }

        private void lstJobs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double click acts only when a row is selected, because the Open button is
            // enabled only then.
            if (cmdJobOpen.Enabled == true)
            {
                cmdJobOpen_Click(null, null);
            }
        }

        private void cmdJobNew_Click(object sender, EventArgs e)
        {
            Hlp.Mailmark_Job = new Mailmark_Job();

            // A missing or zero counter starts at 1. The counter is advanced before use, so a
            // stored 41 gives job "0000041" and leaves 42 behind.
            Int64 next_job_id = Hlp.Jobs.GetItemValueLong("AAA", "NextValues", "NextJobID");
            if (next_job_id == 0)
            {
                next_job_id = 1;
            }
            Hlp.Jobs.SetItemValue("AAA", "NextValues", "NextJobID", (next_job_id + 1).ToString());
            // A new job starts with no manifest. Clearing this value means Activated returns to
            // the placeholder row.
            Hlp.Jobs.SetItemValue("AAA", "LastValues", "manifest_id", "");

            Hlp.JobID = next_job_id.ToString().PadLeft(7, '0');
            this.JobID = Hlp.JobID;
            Hlp.Mailmark_Job.JobID = this.JobID;

            Hlp.Mailmark_Job.SupplyChainID = this.SupplyChainID;
            Hlp.Mailmark_Job.IsNew = true;
            // The shared references let the job form reach this form. The openjob flag makes
            // Activated refresh the lists when this form is shown again.
            Hlp.Mailmark_Manifest = this;
            openjob = true;
            this.Hide();

            Hlp.Mailmark_Job.Show();
        }

        private void cmdJobOpen_Click(object sender, EventArgs e)
        {
            // Reads the first selected row, so a row must be selected. The button and the double
            // click only act when one is.
            this.JobID = lstJobs.SelectedItems[0].Text;

            if (this.JobID != "")
            {
                Hlp.Mailmark_Manifest = this;
                openjob = true;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Unlike cmdJobNew_Click, this uses a local form instance and does not set
                    // Hlp.Mailmark_Job.
                    Mailmark_Job mailmark_job_form = new Mailmark_Job();

                    mailmark_job_form.PreviousFormName = this.Name;
                    mailmark_job_form.JobID = this.JobID;
                    mailmark_job_form.SupplyChainID = this.SupplyChainID;
                    mailmark_job_form.IsNew = false;
                    mailmark_job_form.Show();
                    mailmark_job_form.Icon = this.Icon;
                    mailmark_job_form.Location = this.Location;
                    this.Hide();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cmdJobDelete_Click(object sender, EventArgs e)
        {
            this.JobID = lstJobs.SelectedItems[0].Text;

            if (this.JobID != "")
            {
                // The default button is No. Confirming marks the job deleted and saves the job
                // store at once.
                if (MessageBox.Show("Delete Job?", "Delete Job", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    deleteJob(this.JobID);

                    Hlp.Jobs.Save();

                    this.JobID = "0";
                    this.Populate_lstJobs();
                    // Clearing LastSelectJobID stops a later Activated from choosing the deleted
                    // job again.
                    Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", "");
                }
            }
        }
        
        private void
            deleteJob(string jobID)
        {
            if (jobID != "")
            {
                // A job has two records with the same ID, in the "Mailmark" and "Mailsort" groups.
                // Each record's result folder is removed, and its status is set to Deleted so the
                // lists skip it.
                Parameter MailmarkData = Hlp.Jobs.GetParameter("Mailmark", jobID);
                Hlp.DeleteFolder(MailmarkData.GetItemValue("result_files_folder"));

                // This method does not save. Its callers call Hlp.Jobs.Save afterwards.
                MailmarkData.Status = ItemStatusCode.Deleted;

                Parameter MailsortData = Hlp.Jobs.GetParameter("Mailsort", jobID);
                Hlp.DeleteFolder(MailsortData.GetItemValue("result_files_folder"));

                MailsortData.Status = ItemStatusCode.Deleted;
            }
        }

        private void lstManifests_Leave(object sender, EventArgs e)
        {
        }
        
        private void cmdDeleteManifest_Click(object sender, EventArgs e)
        {
            // The caption shows the manifest ID. This button is enabled only while a real manifest
            // is chosen.
            if (MessageBox.Show("Delete manifest and all its jobs/batches?", "Delete Manifest: " + this.ManifestID.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                deleteManifest(this.SupplyChainID, this.ManifestID);
                // Both lists are rebuilt after the delete, so the deleted manifest and its jobs
                // drop out of view.
                ManifestID = 0;
                this.Populate_lstManifests();
                this.Populate_lstJobs();
                Hlp.SetListViewValue(lstManifests, "0");
                lstManifests.Focus();
            }
        }

        private void
            deleteManifest(string supplyChainID, Int64 manifestID)
        {
            if (manifestID > 0)
            {
                // Every Mailmark job whose manifest_id text matches is soft-deleted with deleteJob
                // before the manifest itself is marked Deleted.
                foreach (Parameter JobItem in Hlp.Jobs.Where(x => x.Group == "Mailmark"))
                {
                    if (JobItem.GetItemValue("manifest_id", "0") == manifestID.ToString())
                    {
                        this.deleteJob(JobItem.Name);
                    }
                }

                Hlp.Mailmark.Manifests.GetParameter(supplyChainID, manifestID.ToString()).Status = ItemStatusCode.Deleted;

                // Both stores are saved here, because deleteJob leaves saving to its caller.
                Hlp.Mailmark.Manifests.Save();
                Hlp.Jobs.Save();
            }
        }

        private void cmdAllocateJob_Click(object sender, EventArgs e)
        {
            // The flag must be set before hiding, so the next Activated picks up the job chosen on
            // the select form.
            this.allocatejob = true;
            Mailmark_Job_Select mailmark_jobselect_form = new Mailmark_Job_Select();
            mailmark_jobselect_form.SupplyChainID = this.SupplyChainID;
            mailmark_jobselect_form.UseEnvironment = this.UseEnvironment;
            this.Hide();
            mailmark_jobselect_form.Show();
        }

        private void cmdRemoveAllocatedJob_Click(object sender, EventArgs e)
        {
            // Unlinking is allowed only for a job with no manifest. Both records of the job have
            // their supply_chain_id cleared, so the job no longer matches the unallocated filter
            // and drops off the rebuilt list.
            if (Hlp.Jobs.GetItemValueLong("Mailmark", JobID, "manifest_id") == 0)
            { 
                Hlp.Jobs.SetItemValue("Mailsort", JobID, "supply_chain_id", "");
                Hlp.Jobs.SetItemValue("Mailmark", JobID, "supply_chain_id", "");
                Hlp.Jobs.Save();
                this.Populate_lstJobs();
            }
            else
            {
                MessageBox.Show("Cannot reallocate to another supply chain when job is linked to a manifest", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void
            cmdManifestFile_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Opens the manifest file form for the current JobID and supply chain, then hides
                // this form. The wait cursor is reset on success and on error.
                EManifest_DSA1 ManifestForm = new EManifest_DSA1();

                ManifestForm.PreviousFormName = this.Name;
                ManifestForm.JobID = this.JobID;
                ManifestForm.SupplyChainID = this.SupplyChainID;
                ManifestForm.UseEnvironment = this.UseEnvironment;
                ManifestForm.IsNew = false;
                ManifestForm.Show();
                ManifestForm.Icon = this.Icon;
                ManifestForm.Location = this.Location;
                this.Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        
        }
    }
}
