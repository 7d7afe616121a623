/*
 * Shows one supply chain's details and two lists of Mailmark jobs flagged dsa_ukmail = "Y": jobs
 * with no supply_chain_id, and jobs whose supply_chain_id equals this form's SupplyChainID. The
 * caller sets SupplyChainID and UseEnvironment before showing the form; Load reads the chain's
 * parameter into the labels and fills both lists. Link and unlink write supply_chain_id on both
 * the Mailmark and Mailsort entries of Hlp.Jobs for the current JobID, save, and repopulate, so
 * the job moves between the lists. Opening or creating a job hides this form and sets openjob,
 * which the next Activated consumes to reselect rows from the "AAA" LastValues entries. Closing
 * stores ManifestID and shows Hlp.FormPrevious.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// The form is hidden, not closed, while a job form is open, so its fields keep their values
    /// until Activated fires again.
    /// </summary>
    public class UKMail_Mailmark1 : Form
    {
        /// <summary>
        /// True only while Load runs, so Populate_lstJobs calls the selection handler once and the
        /// buttons start in a consistent state.
        /// </summary>
        private bool loading = false;

        /// <summary>
        /// Public so other code can set it; Activated acts on it once and then clears it.
        /// </summary>
        public bool allocatejob = false;

        /// <summary>
        /// Set just before this form hides for a job form; the next Activated re-reads the last
        /// values and then clears it.
        /// </summary>
        private bool openjob = false;

        /// <summary>
        /// An empty value makes both populate methods return after clearing their lists, so nothing
        /// is shown.
        /// </summary>
        public string SupplyChainID = "";

        /// <summary>
        /// Combined with SupplyChainID to look up the chain parameter in Load.
        /// </summary>
        public string UseEnvironment = "";

        /// <summary>
        /// Zero means no manifest; written as LastManifestID when the form closes.
        /// </summary>
        public long ManifestID = 0;

        /// <summary>
        /// The job the buttons act on, taken from the last clicked or selected row in either list,
        /// or "" when that list has no selection.
        /// </summary>
        public string JobID = "";

        private IContainer components = null;
        private GroupBox cmsSupplychainIDRefresh;
        private Label label1;
        private Label lblMailProducer;
        private Label lblCarrier;
        private Label lblBillPayer;
        private Label lblMailOriginator;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label2;
        private Label lblEndDate;
        private Label label9;
        private Label lblSapAccountNo;
        private Label label8;
        private Button cmdCancel;
        private Button cmdOK;
        private GroupBox groupBox2;
        private ListView lstJobs;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button cmdJobNew;
        private Button cmdJobOpen;
        private ColumnHeader columnHeader10;
        private Button cmdJobDelete;
        private Button cmdAllocateJob;
        private Label lblSupplyChainID;
        private Button cmdRemoveAllocatedJob;
        private ListView lstJobsAllocated;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private GroupBox groupBox1;
        private Button button1;
        private Button cmdJobAllocatedOpen;

        public UKMail_Mailmark1()
        {
            InitializeComponent();
        }

        private void UKMail_Mailmark1_Load(object sender, EventArgs e)
        {
            loading = true;

            lblSupplyChainID.Text = SupplyChainID;
            // The labels show whatever GetItemValue returns for each key, since no default is
            // passed here.
            Parameter p = Hlp.Mailmark.SupplyChainIDList.GetParameter(UseEnvironment, SupplyChainID);
            lblMailOriginator.Text = p.GetItemValue("MailOriginatorName");
            lblMailProducer.Text = p.GetItemValue("MailingAgentName");
            lblCarrier.Text = p.GetItemValue("CarrierName");
            lblBillPayer.Text = p.GetItemValue("PayerName");

            lblSapAccountNo.Text = p.GetItemValue("SAPAccountNo");
            lblEndDate.Text = p.GetItemValue("EndDate");

            // Runs while loading is true, so it also fires lstJobs_Click; JobID is then replaced
            // by Hlp.JobID, which RefreshListboxes uses to select the linked row.
            Populate_lstJobs();

            JobID = Hlp.JobID;

            RefreshListboxes();

            // When AllowMailmarkUKMail is set, both test flags are cleared first, so the TEST MODE
            // suffix below cannot be added in that case.
            if (Hlp.MsoWS.AllowMailmarkUKMail)
            {
                Hlp.TestMode_Mailmark = false;
                Hlp.TestMode_UKMail = false;
            }

            if (Hlp.TestMode_UKMail)
            {
                this.Text = this.Text + " - TEST MODE";
            }

            loading = false;

        }

        /// <summary>
        /// Fires each time the form becomes active, including its first showing; both flags are
        /// cleared at the end so the refresh runs once per trigger.
        /// </summary>
        private void UKMail_Mailmark1_Activated(object sender, EventArgs e)
        {
            if (allocatejob)
            {
                // The allocate path drops any manifest, selects the "Not allocated" row, then
                // reselects the job stored as LastSelectJobID.
                ManifestID = 0;
                Hlp.SetListViewValue(lstJobsAllocated, "Not allocated", false);
                lstJobsAllocated.Focus();

                // Job has just been allocated, so should be the selected job
                JobID = Hlp.Jobs.GetItemValue("AAA", "LastValues", "LastSelectJobID");
                Hlp.SetListViewValue(lstJobs, JobID, false);
            }
            allocatejob = false;

            if (openjob)
            {
                // A manifest_id of 0 selects the "Not allocated" row; any other value selects the
                // row whose text is that number.
                ManifestID = Hlp.Jobs.GetItemValueLong("AAA", "LastValues", "manifest_id");
                if (ManifestID == 0)
                {
                    Hlp.SetListViewValue(lstJobsAllocated, "Not allocated", false);
                }
                else
                {
                    Hlp.SetListViewValue(lstJobsAllocated, ManifestID.ToString(), false);
                }
                lstJobsAllocated.Focus();

                // Rebuilds the unlinked list because the job form may have changed or linked the
                // job.
                Populate_lstJobs();

                // While job is open, update has been run, so should be the selected job
                JobID = Hlp.Jobs.GetItemValue("AAA", "LastValues", "LastSelectJobID");
                Hlp.SetListViewValue(lstJobs, JobID, false);
            }
            openjob = false;
        }

        private void UKMail_Mailmark1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists ManifestID under Main/LastManifestID before saving, then puts the previous
            // form at this form's position and shows it.
            Hlp.Mailmark.Manifests.SetValue("Main", "LastManifestID", ManifestID.ToString());
            Hlp.Mailmark.Manifests.Save(true);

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

        /// <summary>
        /// Closing from any button raises FormClosed, which does the saving and returns to the
        /// previous form.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the linked list; the matching row for JobID is selected afterwards when JobID
        /// is not empty.
        /// </summary>
        public void Populate_lstJobsAllocated()
        {
            lstJobsAllocated.Items.Clear();

            if (SupplyChainID == "")
            {
                return;
            }

            // Repopulate the jobs list
            IEnumerable<Parameter> jobs = Hlp.Jobs.Where(x => x.Group == "Mailmark").OrderByDescending(x => x.Name);
            foreach (Parameter p in jobs)
            {
                if (p.Status != ItemStatusCode.Deleted && p.GetItemValue("dsa_ukmail", "N") == "Y")
                {
                    // A missing supply_chain_id reads as "0" here, so such a job is listed only if
                    // SupplyChainID is "0".
                    string suppId = p.GetItemValue("supply_chain_id", "0");
                    string ukmailUploaded = p.GetItemValue("ukmail_uploaded", "N");

                    if (suppId == SupplyChainID)
                    {
                        ListViewItem itm = new ListViewItem();
                        itm.Text = p.Name; // JobID
                        itm.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("uploaded_date", "") });

                        // Shown as uploads/spoils: upload_count 120 and spoils_count 3 give
                        // "120/3"; both missing give "0/0".
                        string succ = p.GetItemValue("upload_count", "0");
                        string spoil = p.GetItemValue("spoils_count", "0");
                        itm.SubItems.Add(new ListViewItem.ListViewSubItem { Text = succ + "/" + spoil });
                        itm.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("job_reference", "") });
                        // Status falls back from progress_status_desc to job_status_desc to "N/A".
                        itm.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("progress_status_desc", p.GetItemValue("job_status_desc", "N/A")) });
                        lstJobsAllocated.Items.Add(itm);
                    }
                }
            }

            if (JobID != "")
            {
                lstJobsAllocated.Select();
                Hlp.SetListViewValue(lstJobsAllocated, JobID, false);
            }
        }

        /// <summary>
        /// Rebuilds the unlinked list; the open, delete and unlink buttons are disabled first and
        /// stay so until a click handler changes them.
        /// </summary>
        public void Populate_lstJobs()
        {
            lstJobs.Items.Clear();

            cmdJobOpen.Enabled = false;
            cmdJobDelete.Enabled = false;
            cmdRemoveAllocatedJob.Enabled = false;

            if (SupplyChainID == "")
            {
                return;
            }

            // Repopulate the jobs list
            IEnumerable<Parameter> jobs = Hlp.Jobs.Where(x => x.Group == "Mailmark").OrderByDescending(x => x.Name);
            foreach (Parameter p in jobs)
            {
                // Here a missing supply_chain_id reads as "", so jobs never linked count as
                // unlinked, and unlinking (which writes "") brings a job back.
                if (p.Status != ItemStatusCode.Deleted && p.GetItemValue("dsa_ukmail", "N") == "Y" && p.GetItemValue("supply_chain_id", "") == "")
                {
                    // Not allocated to a supply chain yet
                    ListViewItem itm = new ListViewItem();
                    itm.Text = p.Name; // JobID
                    // Columns follow the designer order JobID, BatchID, Item Count, Status,
                    // Reference; BatchID is always "0" and item count falls back from item_count
                    // to eligible_total_items to "0".
                    itm.SubItems.Add(new ListViewItem.ListViewSubItem { Text = "0" });
                    itm.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("item_count", p.GetItemValue("eligible_total_items", "0")) });
                    itm.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("progress_status_desc", p.GetItemValue("job_status_desc", "")) });
                    itm.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("job_reference", "") });
                    lstJobs.Items.Add(itm);
                }
            }

            if (lstJobs.Items.Count > 0)
            {
                if (JobID != "")
                {
                    lstJobs.Select();
                    Hlp.SetListViewValue(lstJobs, JobID, false);
                }
            }

            // During Load the handler is called directly so JobID and the buttons reflect the
            // selection whether or not SelectedIndexChanged fired.
            if (loading)
            {
                lstJobs_SelectedIndexChanged(null, null);
            }

        }

        /// <summary>
        /// Both SelectedIndexChanged handlers forward to the Click handlers, so keyboard and
        /// programmatic selection update JobID and buttons like a mouse click.
        /// </summary>
        private void lstJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstJobs_Click(null, null);
        }

        private void lstJobsAllocated_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstJobsAllocated_Click(null, null);
        }

        /// <summary>
        /// Fills the linked list, then applies its selection to JobID and the buttons.
        /// </summary>
        public void RefreshListboxes()
        {
            Populate_lstJobsAllocated();
            lstJobsAllocated_Click(null, null);
        }

        /// <summary>
        /// Double-click opens only when the Open Job button is enabled.
        /// </summary>
        private void lstJobs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (cmdJobOpen.Enabled)
            {
                cmdJobOpen_Click(null, null);
            }
        }

        /// <summary>
        /// Takes the next job number: a stored NextJobID of 0 becomes 1, NextJobID is set to 2, and
        /// the ID is "0000001".
        /// </summary>
        private void cmdJobNew_Click(object sender, EventArgs e)
        {
            // Reset the job object for new instance
            Hlp.Mailmark_Job = new Mailmark_Job();

            long jobID = Hlp.Jobs.GetItemValueLong("AAA", "NextValues", "NextJobID");
            if (jobID == 0) { jobID = 1; }
            Hlp.Jobs.SetItemValue("AAA", "NextValues", "NextJobID", (jobID + 1).ToString());
            // Clears the remembered manifest so Activated after the new job shows "Not allocated"
            // unless the job form stores one.
            Hlp.Jobs.SetItemValue("AAA", "LastValues", "manifest_id", "");

            Hlp.JobID = jobID.ToString().PadLeft(7, '0');
            JobID = Hlp.JobID;

            Hlp.Mailmark_Job.JobID = JobID;

            Hlp.Mailmark_Job.SupplyChainID = SupplyChainID;
            Hlp.Mailmark_Job.IsNew = true;
            openjob = true;

            // Hides rather than closes so the form survives; openjob makes the next Activated
            // refresh the lists.
            this.Hide();

            Hlp.Mailmark_Job.Show();
        }

        /// <summary>
        /// A row must be selected in lstJobs; with none, indexing SelectedItems[0] throws.
        /// </summary>
        private void cmdJobOpen_Click(object sender, EventArgs e)
        {
            JobID = lstJobs.SelectedItems[0].Text;
            if (JobID != "")
            {
                UKMail_Mailmark2 fm = new UKMail_Mailmark2();
                fm.JobID = JobID;
                // The job form receives the jobs collection, the job ID, this chain ID and IsNew
                // false to load an existing job.
                fm.JobsAll = Hlp.Jobs;
                fm.SupplyChainID = SupplyChainID;
                fm.IsNew = false;
                openjob = true;

                this.Hide();

                fm.Show();
            }
        }

        /// <summary>
        /// Asks first with No as the default button; on Yes marks the job deleted, saves, and
        /// clears LastSelectJobID so it is not reselected.
        /// </summary>
        private void cmdJobDelete_Click(object sender, EventArgs e)
        {
            JobID = lstJobs.SelectedItems[0].Text;
            if (JobID != "")
            {
                if (MessageBox.Show("Delete Job?", "Delete Job", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    deleteJob(JobID);
                    Hlp.Jobs.Save(true);
                    JobID = "0";
                    Populate_lstJobs();
                    Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", "");
                }
            }
        }

        /// <summary>
        /// Marks the Mailmark and Mailsort entries of the job Deleted and removes each entry's
        /// result_files_folder; it does not save, so callers must.
        /// </summary>
        private void deleteJob(string jobID)
        {
            if (jobID != "")
            {
                Parameter ppmc = Hlp.Jobs.GetParameter("Mailmark", jobID);
                Hlp.DeleteFolder(ppmc.GetItemValue("result_files_folder"));
                ppmc.Status = ItemStatusCode.Deleted;

                Parameter ppms = Hlp.Jobs.GetParameter("Mailsort", jobID);
                Hlp.DeleteFolder(ppms.GetItemValue("result_files_folder"));
                ppms.Status = ItemStatusCode.Deleted;
            }
        }

        /// <summary>
        /// Handles lstJobsAllocated losing focus and takes no action.
        /// </summary>
        private void lstManifests_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After deleting, ManifestID returns to 0 and the linked list is asked to select the "0"
        /// row.
        /// </summary>
        private void cmdDeleteManifest_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete manifest and all its jobs/batches?", "Delete Manifest: " + ManifestID.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                deleteManifest(SupplyChainID, ManifestID);
                ManifestID = 0;
                Populate_lstJobs();
                Hlp.SetListViewValue(lstJobsAllocated, "0", false);
                lstJobsAllocated.Focus();
            }
        }

        /// <summary>
        /// Does nothing for a manifestID of 0 or less; otherwise deletes every job whose
        /// manifest_id matches, marks the manifest Deleted and saves both stores.
        /// </summary>
        private void deleteManifest(string supplyChainID, long manifestID)
        {
            if (manifestID > 0)
            {
                // Only Mailmark entries are scanned; deleteJob marks the Mailsort entry with the
                // same name as well.
                IEnumerable<Parameter> jobsToDelete = Hlp.Jobs.Where(x => x.Group == "Mailmark");
                foreach (Parameter pj in jobsToDelete)
                {
                    // A missing manifest_id reads as "0", which never equals the positive ID
                    // checked above.
                    if (pj.GetItemValue("manifest_id", "0") == manifestID.ToString())
                    {
                        // Delete this job or batch
                        deleteJob(pj.Name);
                    }
                }

                Parameter pm = Hlp.Mailmark.Manifests.GetParameter(supplyChainID, manifestID.ToString());
                pm.Status = ItemStatusCode.Deleted;
                Hlp.Mailmark.Manifests.Save(true);
                Hlp.Jobs.Save(true);
            }
        }

        /// <summary>
        /// Acts on JobID from the last row click; both lists are rebuilt so the job leaves the
        /// unlinked list and joins the linked one.
        /// </summary>
        private void cmdAllocateJob_Click(object sender, EventArgs e)
        {
            Hlp.Jobs.SetItemValue("Mailsort", JobID, "supply_chain_id", SupplyChainID);
            Hlp.Jobs.SetItemValue("Mailmark", JobID, "supply_chain_id", SupplyChainID);
            Hlp.Jobs.Save(true);
            Populate_lstJobs();
            Populate_lstJobsAllocated();
        }

        /// <summary>
        /// Writing "" matches the unlinked-list filter, so the job returns to that list after the
        /// rebuild.
        /// </summary>
        private void cmdRemoveAllocatedJob_Click(object sender, EventArgs e)
        {
            Hlp.Jobs.SetItemValue("Mailsort", JobID, "supply_chain_id", "");
            Hlp.Jobs.SetItemValue("Mailmark", JobID, "supply_chain_id", "");
            Hlp.Jobs.Save(true);
            Populate_lstJobsAllocated();
            Populate_lstJobs();
        }

        private void cmdJobAllocatedOpen_Click(object sender, EventArgs e)
        {
            JobID = lstJobsAllocated.SelectedItems[0].Text;
            if (JobID != "")
            {
                UKMail_Mailmark2 fm = new UKMail_Mailmark2();
                fm.JobID = JobID;
                fm.JobsAll = Hlp.Jobs;
                fm.SupplyChainID = SupplyChainID;
                fm.IsNew = false;
                openjob = true;

                this.Hide();

                fm.Show();
            }
        }

        /// <summary>
        /// Selecting an unlinked job enables only the link button and disables the linked-list
        /// buttons; Delete Job is always disabled here.
        /// </summary>
        private void lstJobs_Click(object sender, EventArgs e)
        {
            if (lstJobs.SelectedItems.Count > 0)
            {
                JobID = lstJobs.SelectedItems[0].Text;
                cmdJobAllocatedOpen.Enabled = false;
                cmdRemoveAllocatedJob.Enabled = false;
                cmdAllocateJob.Enabled = true;
            }
            else
            {
                JobID = "";
                cmdJobOpen.Enabled = false;
                cmdJobAllocatedOpen.Enabled = false;
                cmdRemoveAllocatedJob.Enabled = false;
                cmdAllocateJob.Enabled = false;
            }

            cmdJobDelete.Enabled = false;
        }

        /// <summary>
        /// Mirror of lstJobs_Click: a linked job enables Open Job and the unlink button and
        /// disables the link button.
        /// </summary>
        private void lstJobsAllocated_Click(object sender, EventArgs e)
        {
            if (lstJobsAllocated.SelectedItems.Count > 0)
            {
                JobID = lstJobsAllocated.SelectedItems[0].Text;
                cmdJobAllocatedOpen.Enabled = true;
                cmdJobAllocatedOpen.Enabled = true;
                cmdRemoveAllocatedJob.Enabled = true;
                cmdAllocateJob.Enabled = false;
            }
            else
            {
                JobID = "";
                cmdJobAllocatedOpen.Enabled = false;
                cmdJobAllocatedOpen.Enabled = false;
                cmdRemoveAllocatedJob.Enabled = false;
                cmdAllocateJob.Enabled = false;
            }

            cmdJobDelete.Enabled = false;
        }

        /// <summary>
        /// Releases the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers; Cancel, New Job, Open Job and both
        /// Delete Job buttons are hidden, the title bar has no control box, and Escape maps to the
        /// hidden cmdCancel, which closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmsSupplychainIDRefresh = new System.Windows.Forms.GroupBox();
            this.lblSupplyChainID = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblSapAccountNo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblMailProducer = new System.Windows.Forms.Label();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.lblBillPayer = new System.Windows.Forms.Label();
            this.lblMailOriginator = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdJobDelete = new System.Windows.Forms.Button();
            this.cmdJobNew = new System.Windows.Forms.Button();
            this.cmdJobOpen = new System.Windows.Forms.Button();
            this.lstJobs = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.cmdAllocateJob = new System.Windows.Forms.Button();
            this.cmdRemoveAllocatedJob = new System.Windows.Forms.Button();
            this.lstJobsAllocated = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cmdJobAllocatedOpen = new System.Windows.Forms.Button();
            this.cmsSupplychainIDRefresh.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsSupplychainIDRefresh
            // 
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblSupplyChainID);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblEndDate);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label9);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblSapAccountNo);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label8);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblMailProducer);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblCarrier);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblBillPayer);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblMailOriginator);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label6);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label5);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label4);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label2);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label1);
            this.cmsSupplychainIDRefresh.Location = new System.Drawing.Point(12, 9);
            this.cmsSupplychainIDRefresh.Name = "cmsSupplychainIDRefresh";
            this.cmsSupplychainIDRefresh.Size = new System.Drawing.Size(660, 85);
            this.cmsSupplychainIDRefresh.TabIndex = 40;
            this.cmsSupplychainIDRefresh.TabStop = false;
            this.cmsSupplychainIDRefresh.Text = "Supply Chain";
            // 
            // lblSupplyChainID
            // 
            this.lblSupplyChainID.AutoSize = true;
            this.lblSupplyChainID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplyChainID.Location = new System.Drawing.Point(108, 19);
            this.lblSupplyChainID.Name = "lblSupplyChainID";
            this.lblSupplyChainID.Size = new System.Drawing.Size(102, 13);
            this.lblSupplyChainID.TabIndex = 54;
            this.lblSupplyChainID.Text = "Supply Chain ID:";
            this.lblSupplyChainID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(108, 65);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(55, 13);
            this.lblEndDate.TabIndex = 53;
            this.lblEndDate.Text = "End Date:";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(47, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "End Date:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSapAccountNo
            // 
            this.lblSapAccountNo.AutoSize = true;
            this.lblSapAccountNo.Location = new System.Drawing.Point(108, 46);
            this.lblSapAccountNo.Name = "lblSapAccountNo";
            this.lblSapAccountNo.Size = new System.Drawing.Size(89, 13);
            this.lblSapAccountNo.TabIndex = 51;
            this.lblSapAccountNo.Text = "Sap Account No:";
            this.lblSapAccountNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 50;
            this.label8.Text = "SAP Account No:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMailProducer
            // 
            this.lblMailProducer.AutoSize = true;
            this.lblMailProducer.Location = new System.Drawing.Point(378, 31);
            this.lblMailProducer.Name = "lblMailProducer";
            this.lblMailProducer.Size = new System.Drawing.Size(75, 13);
            this.lblMailProducer.TabIndex = 49;
            this.lblMailProducer.Text = "Mail Producer:";
            this.lblMailProducer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCarrier
            // 
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.Location = new System.Drawing.Point(378, 46);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(40, 13);
            this.lblCarrier.TabIndex = 48;
            this.lblCarrier.Text = "Carrier:";
            this.lblCarrier.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBillPayer
            // 
            this.lblBillPayer.AutoSize = true;
            this.lblBillPayer.Location = new System.Drawing.Point(378, 62);
            this.lblBillPayer.Name = "lblBillPayer";
            this.lblBillPayer.Size = new System.Drawing.Size(53, 13);
            this.lblBillPayer.TabIndex = 47;
            this.lblBillPayer.Text = "Bill Payer:";
            this.lblBillPayer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMailOriginator
            // 
            this.lblMailOriginator.AutoSize = true;
            this.lblMailOriginator.Location = new System.Drawing.Point(378, 15);
            this.lblMailOriginator.Name = "lblMailOriginator";
            this.lblMailOriginator.Size = new System.Drawing.Size(77, 13);
            this.lblMailOriginator.TabIndex = 46;
            this.lblMailOriginator.Text = "Mail Originator:";
            this.lblMailOriginator.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(297, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 45;
            this.label6.Text = "Mail Producer:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(332, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "Carrier:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(319, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "Bill Payer:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(295, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "Mail Originator:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Supply Chain ID:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(12, 397);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(121, 23);
            this.cmdCancel.TabIndex = 42;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Visible = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdOK.Location = new System.Drawing.Point(553, 397);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 41;
            this.cmdOK.Text = "Close";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdJobDelete);
            this.groupBox2.Controls.Add(this.cmdJobNew);
            this.groupBox2.Controls.Add(this.cmdJobOpen);
            this.groupBox2.Controls.Add(this.lstJobs);
            this.groupBox2.Location = new System.Drawing.Point(14, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(658, 115);
            this.groupBox2.TabIndex = 57;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Jobs not linked to a supply chain";
            // 
            // cmdJobDelete
            // 
            this.cmdJobDelete.Location = new System.Drawing.Point(561, 38);
            this.cmdJobDelete.Name = "cmdJobDelete";
            this.cmdJobDelete.Size = new System.Drawing.Size(91, 23);
            this.cmdJobDelete.TabIndex = 59;
            this.cmdJobDelete.Text = "Delete Job";
            this.cmdJobDelete.UseVisualStyleBackColor = true;
            this.cmdJobDelete.Visible = false;
            this.cmdJobDelete.Click += new System.EventHandler(this.cmdJobDelete_Click);
            // 
            // cmdJobNew
            // 
            this.cmdJobNew.Location = new System.Drawing.Point(561, 79);
            this.cmdJobNew.Name = "cmdJobNew";
            this.cmdJobNew.Size = new System.Drawing.Size(91, 23);
            this.cmdJobNew.TabIndex = 58;
            this.cmdJobNew.Text = "New Job";
            this.cmdJobNew.UseVisualStyleBackColor = true;
            this.cmdJobNew.Visible = false;
            this.cmdJobNew.Click += new System.EventHandler(this.cmdJobNew_Click);
            // 
            // cmdJobOpen
            // 
            this.cmdJobOpen.Location = new System.Drawing.Point(561, 15);
            this.cmdJobOpen.Name = "cmdJobOpen";
            this.cmdJobOpen.Size = new System.Drawing.Size(91, 23);
            this.cmdJobOpen.TabIndex = 57;
            this.cmdJobOpen.Text = "Open Job";
            this.cmdJobOpen.UseVisualStyleBackColor = true;
            this.cmdJobOpen.Visible = false;
            this.cmdJobOpen.Click += new System.EventHandler(this.cmdJobOpen_Click);
            // 
            // lstJobs
            // 
            this.lstJobs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader10});
            this.lstJobs.FullRowSelect = true;
            this.lstJobs.HideSelection = false;
            this.lstJobs.Location = new System.Drawing.Point(12, 15);
            this.lstJobs.MultiSelect = false;
            this.lstJobs.Name = "lstJobs";
            this.lstJobs.Size = new System.Drawing.Size(543, 87);
            this.lstJobs.TabIndex = 0;
            this.lstJobs.UseCompatibleStateImageBehavior = false;
            this.lstJobs.View = System.Windows.Forms.View.Details;
            this.lstJobs.SelectedIndexChanged += new System.EventHandler(this.lstJobs_SelectedIndexChanged);
            this.lstJobs.Click += new System.EventHandler(this.lstJobs_Click);
            this.lstJobs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstJobs_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "JobID";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "BatchID";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Item Count";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Status";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Reference";
            this.columnHeader10.Width = 186;
            // 
            // cmdAllocateJob
            // 
            this.cmdAllocateJob.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAllocateJob.Location = new System.Drawing.Point(159, 397);
            this.cmdAllocateJob.Name = "cmdAllocateJob";
            this.cmdAllocateJob.Size = new System.Drawing.Size(174, 23);
            this.cmdAllocateJob.TabIndex = 58;
            this.cmdAllocateJob.Text = "Link Job to Supply Chain";
            this.cmdAllocateJob.UseVisualStyleBackColor = true;
            this.cmdAllocateJob.Click += new System.EventHandler(this.cmdAllocateJob_Click);
            // 
            // cmdRemoveAllocatedJob
            // 
            this.cmdRemoveAllocatedJob.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdRemoveAllocatedJob.Location = new System.Drawing.Point(339, 397);
            this.cmdRemoveAllocatedJob.Name = "cmdRemoveAllocatedJob";
            this.cmdRemoveAllocatedJob.Size = new System.Drawing.Size(174, 23);
            this.cmdRemoveAllocatedJob.TabIndex = 59;
            this.cmdRemoveAllocatedJob.Text = "Remove Supply Chain Link";
            this.cmdRemoveAllocatedJob.UseVisualStyleBackColor = true;
            this.cmdRemoveAllocatedJob.Click += new System.EventHandler(this.cmdRemoveAllocatedJob_Click);
            // 
            // lstJobsAllocated
            // 
            this.lstJobsAllocated.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lstJobsAllocated.FullRowSelect = true;
            this.lstJobsAllocated.HideSelection = false;
            this.lstJobsAllocated.Location = new System.Drawing.Point(13, 16);
            this.lstJobsAllocated.MultiSelect = false;
            this.lstJobsAllocated.Name = "lstJobsAllocated";
            this.lstJobsAllocated.Size = new System.Drawing.Size(544, 148);
            this.lstJobsAllocated.TabIndex = 21;
            this.lstJobsAllocated.UseCompatibleStateImageBehavior = false;
            this.lstJobsAllocated.View = System.Windows.Forms.View.Details;
            this.lstJobsAllocated.SelectedIndexChanged += new System.EventHandler(this.lstJobsAllocated_SelectedIndexChanged);
            this.lstJobsAllocated.Click += new System.EventHandler(this.lstJobsAllocated_Click);
            this.lstJobsAllocated.Leave += new System.EventHandler(this.lstManifests_Leave);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "JobID";
            this.columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Uploaded Date";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Upload/Spoils";
            this.columnHeader7.Width = 94;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Job Reference";
            this.columnHeader8.Width = 170;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Status";
            this.columnHeader9.Width = 95;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.cmdJobAllocatedOpen);
            this.groupBox1.Controls.Add(this.lstJobsAllocated);
            this.groupBox1.Location = new System.Drawing.Point(12, 221);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(660, 170);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Jobs linked to this supply chain";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(563, 91);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(91, 23);
            this.button1.TabIndex = 61;
            this.button1.Text = "Delete Job";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // cmdJobAllocatedOpen
            // 
            this.cmdJobAllocatedOpen.Location = new System.Drawing.Point(563, 19);
            this.cmdJobAllocatedOpen.Name = "cmdJobAllocatedOpen";
            this.cmdJobAllocatedOpen.Size = new System.Drawing.Size(91, 23);
            this.cmdJobAllocatedOpen.TabIndex = 60;
            this.cmdJobAllocatedOpen.Text = "Open Job";
            this.cmdJobAllocatedOpen.UseVisualStyleBackColor = true;
            this.cmdJobAllocatedOpen.Click += new System.EventHandler(this.cmdJobAllocatedOpen_Click);
            // 
            // UKMail_Mailmark1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(681, 429);
            this.ControlBox = false;
            this.Controls.Add(this.cmdRemoveAllocatedJob);
            this.Controls.Add(this.cmdAllocateJob);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmsSupplychainIDRefresh);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UKMail_Mailmark1";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "UK Mail - Mailmark";
            this.Activated += new System.EventHandler(this.UKMail_Mailmark1_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UKMail_Mailmark1_FormClosed);
            this.Load += new System.EventHandler(this.UKMail_Mailmark1_Load);
            this.cmsSupplychainIDRefresh.ResumeLayout(false);
            this.cmsSupplychainIDRefresh.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
