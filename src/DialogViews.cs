/*
 * Defines two plain data holders and three modal dialogs for choosing or creating jobs and
 * manifests. The two job-select dialogs read the shared Hlp.Jobs collection, keep "Mailmark" jobs
 * that are not marked deleted, filter them by status code, supply chain and manifest ID, and fill
 * a five-column list with job name, service, reference, completion time and item count. OK or a
 * double-click hands back the first-column text of the selected row and sets DialogResult to OK.
 * Delete removes the job's result folders, marks its Mailmark and Mailsort parameters deleted,
 * saves Hlp.Jobs and rebuilds the list. The new-manifest dialog returns a handover date as text.
 * Callers set X, Y and SupplyChainID before the form loads, because Load reads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data;
using System.Linq;

namespace IxleLix
{
    /// <summary>
    /// Public-field data holder with no logic of its own; the constructor's only work is to create
    /// an empty MailsortRecords.
    /// </summary>
    public class Selection
    {
        public long SelectionCode;
        public long ItemCount;
        public long ContainerCount;
        public double AverageWeight;
        public double TotalWeight;
        public long ZoneA;
        public long ZoneB;
        public long ZoneC;
        public long ZoneD;
        public long ZoneZ;
        public long ItemCount100;
        public long AssumedWeight100;
        public long ActualWeight100;
        public long ItemCount250;
        public long AssumedWeight250;
        public long ActualWeight250;
        public long ItemCount2000;
        public long AssumedWeight2000;
        public long ActualWeight2000;
        public string SortOrder = "";
        public string SelectionType = "";
        public string LabelText = "";

        /// <summary>
        /// Created in the constructor, so it is never null on a new instance, while FLRecord below
        /// starts as null until something assigns it.
        /// </summary>
        public MailsortRecords MailsortRecords;
        public FLRecord FLRecord;
        public Selection()
        {
            this.MailsortRecords = new MailsortRecords();
        }
    }

    /// <summary>
    /// Public-field data holder with no logic: per-item costs are doubles, but the direct, residue
    /// and overall totals are longs.
    /// </summary>
    public class Weightband
    {
        public long ItemWeight;
        public long ItemsDirect;
        public long ItemsResidue;
        public double ItemCostDirect;
        public double ItemCostResidue;
        public long TotalCostDirect;
        public long TotalCostResidue;
        public long TotalCost;
        public Weightband() { }
    }


    /// <summary>
    /// Lets the user pick a Mailmark job, with a view switch between jobs of this supply chain,
    /// jobs of other supply chains, and older unsent jobs.
    /// </summary>
    public class Dialog_Barcode_Job_Select : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.ListView lstSelect;
        private System.Windows.Forms.ColumnHeader columnHeader0;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.RadioButton radioJobsAll;
        private System.Windows.Forms.RadioButton radioJobsSupplyChainID;
        /// <summary>
        /// Stays empty unless OK succeeds; it then holds the selected row's first-column text,
        /// which is the job's Name.
        /// </summary>
        public string DialogResultValue = "";
        /// <summary>
        /// Compared as a string against each job's supply_chain_id, which reads as "0" when
        /// missing, and shown in lblSupplyChainID on load.
        /// </summary>
        public string SupplyChainID = "";
        public string UseEnvironment = "";
        /// <summary>
        /// Screen position applied in the Load handler, so it must be set before the form is shown.
        /// </summary>
        public int X = 50;
        public int Y = 50;
        /// <summary>
        /// Filter mode read by Populate_lstSelect: "BySupplyChain", "All" or "Old". The default
        /// matches radioJobsSupplyChainID, which the designer checks initially.
        /// </summary>
        public string ViewType = "BySupplyChain";

        private Label lblSupplyChainID;
        private Label label16;
        private RadioButton radioJobsOld;

        public Dialog_Barcode_Job_Select()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            this.InitializeComponent();
        }

        private void Dialog_Barcode_Job_Select_Load(object sender, System.EventArgs e)
        {
            // Applied at Load so the caller's X and Y take effect; the size then replaces the
            // designer's client size with Hlp.FormWidth2 and Hlp.FormHeight2.
            Location = new Point(X, Y);
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);
        
            lblSupplyChainID.Text = SupplyChainID;
            // The list is built only after SupplyChainID is in place, since the filter compares
            // against it.
            Populate_lstSelect();
        
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            if (lstSelect.SelectedItems.Count > 0)
            {
                bool proceed = true;
                // Both "All" and "Old" list jobs not matched to this supply chain, so picking one
                // needs a Yes; the default button is No, so pressing Enter cancels.
                if (ViewType != "BySupplyChain")
                {
                    if (MessageBox.Show("This job is not allocated to the supply chain. Proceed?", "Allocate job to Supply Chain?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        proceed = true;
                    }
                    else
                    {
                        proceed = false;
                    }
                }

                if (proceed)
                {
                    DialogResultValue = lstSelect.SelectedItems[0].Text;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            else
            {
                MessageBox.Show("Error: Please select a job", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch on every call, walking Mailmark jobs in descending Name
        /// order as compared by string, so it is safe to call again after a view change or a
        /// delete.
        /// </summary>
        public void Populate_lstSelect()
        {
            lstSelect.Items.Clear();
            var jobs = Hlp.Jobs.Where(x => x.Group == "Mailmark").OrderByDescending(x => x.Name);
            foreach (Parameter p in jobs)
            {
                if (p.Status != ItemStatusCode.Deleted)
                {
                    string supplyChainID_param = p.GetItemValue("supply_chain_id", "0");
                    string manifestID = p.GetItemValue("manifest_id", "0");
                    string progress = p.GetItemValue("progress_status_desc");
                    string batchID = p.GetItemValue("batch_id", "0");

                    long mmkJobStatus = p.GetItemValueLong("mmk_job_status_code");

                    // Status 10 to 29 inclusive goes only to the supply-chain and "All" views;
                    // such a job never reaches the "Old" branch below, so the "Old" view skips it.
                    // Example: status 15 with supply_chain_id equal to SupplyChainID appears in
                    // "BySupplyChain" but not in "All".
                    if ((mmkJobStatus >= 10) && (mmkJobStatus <= 29))   
                    {
                        bool include = false;

                        // All jobs where supply_chain_id = SupplyChainID

                        if (supplyChainID_param == SupplyChainID && ViewType == "BySupplyChain")
                        {
                            include = true;
                        }
                        else if (supplyChainID_param != SupplyChainID && ViewType == "All")
                        {
                            include = true;
                        }

                        // serviceID keeps 0 when include is false; the service lookup below then
                        // never runs.
                        long serviceID = 0;
                        if (include)
                        {
                            serviceID = p.GetItemValueLong("service_id");

                            // Exclude SFB:s
                            if (serviceID == 811 || serviceID == 812)
                            {
                                include = false;
                            }
                        }

                        if (include)
                        {
                            string serviceShort = p.GetItemValue("service_name");
                            // The service catalogue is consulted only when the job stored no
                            // service_name and has a positive service ID.
                            if (serviceID > 0 && serviceShort == "")
                            {
                                serviceShort = Hlp.Mailsort.GetService(serviceID).ServiceNameShort;
                            }

                            string dateCompleted = p.GetItemValue("date_completed");
                            // Jobs with no date_completed get no row. The first 16 characters of
                            // the stored value are kept, so the value must have at least 16
                            // characters or Substring throws.
                            if (dateCompleted != "")
                            {
                                // A stored eligible count of 0, or none at all, falls back to
                                // item_count; with both at 0 the row shows 0.
                                long totalCount = p.GetItemValueLong("eligible_total_items");
                                if (totalCount == 0)
                                {
                                    totalCount = p.GetItemValueLong("item_count");
                                }

                                dateCompleted = dateCompleted.Substring(0,16);
                                ListViewItem lv = new ListViewItem();
                                lv.Text = p.Name;
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = serviceShort});
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("job_reference")});
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = dateCompleted});
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = totalCount.ToString()});
                                lstSelect.Items.Add(lv);
                            }
                        }
                    }

                    // 1-step process, these are un-sent files
                    else if (ViewType == "Old" && mmkJobStatus == 0 && batchID == "0")
                    {
                        bool include = true;
                        long serviceID = 0;
                        if (include)
                        {
                            // Services 811 and 812 are dropped here just as in the status-range
                            // branch.
                            serviceID = p.GetItemValueLong("service_id");

                            // Exclude SFB:s
                            if (serviceID == 811 || serviceID == 812)
                            {
                                include = false;
                            }
                        }

                        if (include)
                        {
                            string serviceShort = p.GetItemValue("service_name");
                            if (serviceID > 0 && serviceShort == "")
                            {
                                serviceShort = Hlp.Mailsort.GetService(serviceID).ServiceNameShort;
                            }

                            string dateCompleted = p.GetItemValue("date_completed");
                            if (dateCompleted != "")
                            {
                                dateCompleted = dateCompleted.Substring(0, 16);
                                ListViewItem lv = new ListViewItem();
                                lv.Text = p.Name;
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = serviceShort });
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("job_reference")});
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = dateCompleted});
                                // Unlike the other branch, the item count text comes from Hlp.Nz
                                // over the two raw strings rather than from the numeric fallback.
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = Hlp.Nz(p.GetItemValue("eligible_total_items"), p.GetItemValue("item_count"))});
                                lstSelect.Items.Add(lv);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: the job is marked deleted, then saved with Hlp.Jobs.Save(true), then the
        /// list is rebuilt, and the rebuild drops the row because deleted jobs are filtered out.
        /// </summary>
        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            if (lstSelect.SelectedItems.Count > 0)
            {
                string jobID = lstSelect.SelectedItems[0].Text;
                if (jobID != "")
                {
                    if (MessageBox.Show("Delete job and all associated files and folders?", "Delete job", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        deleteJob(jobID);
                        Hlp.Jobs.Save(true);
                        Populate_lstSelect();
                    }
                }
            }
            else
            {
                MessageBox.Show("Error: Please select a job", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Looks up the Mailmark and Mailsort parameters under the same job name, deletes each
        /// one's result_files_folder, then marks it deleted; the change is only persisted by the
        /// caller's Save.
        /// </summary>
        private void deleteJob(string jobID)
        {
            if (jobID != "")
            {
                Parameter p1 = Hlp.Jobs.GetParameter("Mailmark", jobID);
                Hlp.DeleteFolder(p1.GetItemValue("result_files_folder"));
                p1.Status = ItemStatusCode.Deleted;

                Parameter p2 = Hlp.Jobs.GetParameter("Mailsort", jobID);
                Hlp.DeleteFolder(p2.GetItemValue("result_files_folder"));
                p2.Status = ItemStatusCode.Deleted;
            }
        }

        /// <summary>
        /// Reuses the OK path; the null sender and args are fine because cmdOK_Click never reads
        /// them.
        /// </summary>
        private void lstSelect_DoubleClick(object sender, System.EventArgs e)
        {
            cmdOK_Click(null, null);
        }

        /// <summary>
        /// Each radio handler sets the view mode first and then rebuilds, because
        /// Populate_lstSelect reads ViewType.
        /// </summary>
        private void radioJobsSupplyChainID_CheckedChanged(object sender, EventArgs e)
        {
            ViewType = "BySupplyChain";
            Populate_lstSelect();
        }

        private void radioJobsAll_CheckedChanged(object sender, EventArgs e)
        {
            ViewType = "All";
            Populate_lstSelect();
        }

        private void radioJobsOld_CheckedChanged(object sender, EventArgs e)
        {
            ViewType = "Old";
            Populate_lstSelect();
        }

        /// <summary>
        /// Releases the designer container, if one was created, before the base form is disposed.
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
        /// Designer layout. cmdCancel is the form's CancelButton, so Escape closes the form, and
        /// ControlBox is false, so there is no title-bar close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.grp = new System.Windows.Forms.GroupBox();
            this.lblSupplyChainID = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.radioJobsAll = new System.Windows.Forms.RadioButton();
            this.radioJobsSupplyChainID = new System.Windows.Forms.RadioButton();
            this.lstSelect = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.radioJobsOld = new System.Windows.Forms.RadioButton();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(474, 456);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(121, 23);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(601, 456);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 22;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // grp
            // 
            this.grp.Controls.Add(this.radioJobsOld);
            this.grp.Controls.Add(this.lblSupplyChainID);
            this.grp.Controls.Add(this.label16);
            this.grp.Controls.Add(this.radioJobsAll);
            this.grp.Controls.Add(this.radioJobsSupplyChainID);
            this.grp.Controls.Add(this.lstSelect);
            this.grp.Location = new System.Drawing.Point(12, 12);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(710, 438);
            this.grp.TabIndex = 45;
            this.grp.TabStop = false;
            this.grp.Text = "Select Job";
            // 
            // lblSupplyChainID
            // 
            this.lblSupplyChainID.AutoSize = true;
            this.lblSupplyChainID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplyChainID.Location = new System.Drawing.Point(104, 19);
            this.lblSupplyChainID.Name = "lblSupplyChainID";
            this.lblSupplyChainID.Size = new System.Drawing.Size(98, 13);
            this.lblSupplyChainID.TabIndex = 62;
            this.lblSupplyChainID.Text = "Supply Chain ID";
            this.lblSupplyChainID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 13);
            this.label16.TabIndex = 61;
            this.label16.Text = "Supply Chain ID:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radioJobsAll
            // 
            this.radioJobsAll.AutoSize = true;
            this.radioJobsAll.Location = new System.Drawing.Point(435, 17);
            this.radioJobsAll.Name = "radioJobsAll";
            this.radioJobsAll.Size = new System.Drawing.Size(133, 17);
            this.radioJobsAll.TabIndex = 60;
            this.radioJobsAll.Text = "View all barcoding jobs";
            this.radioJobsAll.UseVisualStyleBackColor = true;
            this.radioJobsAll.CheckedChanged += new System.EventHandler(this.radioJobsAll_CheckedChanged);
            // 
            // radioJobsSupplyChainID
            // 
            this.radioJobsSupplyChainID.AutoSize = true;
            this.radioJobsSupplyChainID.Checked = true;
            this.radioJobsSupplyChainID.Location = new System.Drawing.Point(232, 17);
            this.radioJobsSupplyChainID.Name = "radioJobsSupplyChainID";
            this.radioJobsSupplyChainID.Size = new System.Drawing.Size(188, 17);
            this.radioJobsSupplyChainID.TabIndex = 59;
            this.radioJobsSupplyChainID.TabStop = true;
            this.radioJobsSupplyChainID.Text = "View jobs for this supply chain only";
            this.radioJobsSupplyChainID.UseVisualStyleBackColor = true;
            this.radioJobsSupplyChainID.CheckedChanged += new System.EventHandler(this.radioJobsSupplyChainID_CheckedChanged);
            // 
            // lstSelect
            // 
            this.lstSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstSelect.FullRowSelect = true;
            this.lstSelect.HideSelection = false;
            this.lstSelect.Location = new System.Drawing.Point(6, 44);
            this.lstSelect.MultiSelect = false;
            this.lstSelect.Name = "lstSelect";
            this.lstSelect.Size = new System.Drawing.Size(698, 388);
            this.lstSelect.TabIndex = 22;
            this.lstSelect.UseCompatibleStateImageBehavior = false;
            this.lstSelect.View = System.Windows.Forms.View.Details;
            this.lstSelect.DoubleClick += new System.EventHandler(this.lstSelect_DoubleClick);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "JobID";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Service";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Job Reference";
            this.columnHeader2.Width = 230;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Date";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Items";
            this.columnHeader4.Width = 80;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(18, 456);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(121, 23);
            this.cmdDelete.TabIndex = 46;
            this.cmdDelete.Text = "Delete Job";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // radioJobsOld
            // 
            this.radioJobsOld.AutoSize = true;
            this.radioJobsOld.Location = new System.Drawing.Point(586, 17);
            this.radioJobsOld.Name = "radioJobsOld";
            this.radioJobsOld.Size = new System.Drawing.Size(90, 17);
            this.radioJobsOld.TabIndex = 63;
            this.radioJobsOld.Text = "View old  jobs";
            this.radioJobsOld.UseVisualStyleBackColor = true;
            this.radioJobsOld.CheckedChanged += new System.EventHandler(this.radioJobsOld_CheckedChanged);
            // 
            // Dialog_Barcode_Job_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.ControlBox = false;
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Barcode_Job_Select";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Select Job for Manifest";
            this.Load += new System.EventHandler(this.Dialog_Barcode_Job_Select_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);

        }
    }


    /// <summary>
    /// Lets the user pick one job of the current supply chain that has no manifest yet, returning
    /// its name through the shared Hlp.DialogMessage.
    /// </summary>
    public class Dialog_Manifest_Job_Select : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.ListView lstSelect;
        private System.Windows.Forms.ColumnHeader columnHeader0;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button cmdDelete;

        /// <summary>
        /// Compared as a string with each job's supply_chain_id, which reads as "0" when missing.
        /// </summary>
        public string SupplyChainID = "";
        public string UseEnvironment = "";
        /// <summary>
        /// Screen position applied in the Load handler, so it must be set before the form is shown.
        /// </summary>
        public int X = 50;
        public int Y = 50;

        public Dialog_Manifest_Job_Select()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            this.InitializeComponent();
        }

        private void Dialog_Manifest_Job_Select_Load(object sender, System.EventArgs e)
        {
            Location = new Point(X, Y);
            // Replaces the designer's client size with Hlp.FormWidth2 and Hlp.FormHeight2 before
            // the list is filled.
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);
        
            Populate_lstSelect();
        
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The result goes into Hlp.DialogMessage rather than a field on the form, so the caller
        /// reads it there after ShowDialog returns OK.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            if (lstSelect.SelectedItems.Count > 0)
            {
                Hlp.DialogMessage = lstSelect.SelectedItems[0].Text;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Error: Please select a job", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists non-deleted Mailmark jobs whose supply chain matches, whose manifest_id is "0"
        /// (also its default when missing), and whose status is 29 or 0. Example: status 29 with
        /// manifest_id "0" is listed; the same job with another manifest_id is not.
        /// </summary>
        public void Populate_lstSelect()
        {
            lstSelect.Items.Clear();
            var jobs = Hlp.Jobs.Where(x=>x.Group == "Mailmark").OrderByDescending(x => x.Name);
            foreach (Parameter p in jobs)
            {
                if (p.Status != ItemStatusCode.Deleted)
                {
                    string supplyChainID = p.GetItemValue("supply_chain_id", "0");
                    string manifestID = p.GetItemValue("manifest_id", "0");
                    long mmkJobStatus = p.GetItemValueLong("mmk_job_status_code");

                    if (supplyChainID == SupplyChainID && manifestID == "0")
                    {
                        if (mmkJobStatus == 29 || mmkJobStatus == 0)
                        {
                            // No service ID exclusion applies here, unlike the barcode job dialog.
                            long serviceID = p.GetItemValueLong("service_id");

                            string serviceShort = p.GetItemValue("service_name");
                            if (serviceID > 0 && serviceShort == "")
                            {
                                serviceShort = Hlp.Mailsort.GetService(serviceID).ServiceNameShort;
                            }

                            string dateCompleted = p.GetItemValue("date_completed");
                            // Jobs without date_completed get no row, and the first 16 characters
                            // are kept, so the stored value must have at least 16 characters.
                            if (dateCompleted != "")
                            {
                                // A zero or missing eligible count falls back to item_count.
                                long totalCount = p.GetItemValueLong("eligible_total_items");
                                if (totalCount == 0)
                                {
                                    totalCount = p.GetItemValueLong("item_count");
                                }

                                dateCompleted = dateCompleted.Substring(0, 16);
                                ListViewItem lv = new ListViewItem();
                                lv.Text = p.Name;
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = serviceShort});
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("job_reference")});
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = dateCompleted});
                                lv.SubItems.Add(new ListViewItem.ListViewSubItem { Text = totalCount.ToString()});
                                lstSelect.Items.Add(lv);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Confirms, deletes, saves and then rebuilds, so the deleted job drops out of the
        /// refreshed list.
        /// </summary>
        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            if (lstSelect.SelectedItems.Count > 0)
            {
                string jobID = lstSelect.SelectedItems[0].Text;
                if (jobID != "")
                {
                    if (MessageBox.Show("Delete job and all associated files and folders?", "Delete job", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        deleteJob(jobID);
                        Hlp.Jobs.Save(true);
                        Populate_lstSelect();
                    }
                }
            }
            else
            {
                MessageBox.Show("Error: Please select a job", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Looks up both the Mailmark and the Mailsort parameter under the same job name, deletes
        /// each result folder, then marks the parameter deleted.
        /// </summary>
        private void deleteJob(string jobID)
        {
            if (jobID != "")
            {
                Parameter p1 = Hlp.Jobs.GetParameter("Mailmark", jobID);
                Hlp.DeleteFolder(p1.GetItemValue("result_files_folder"));
                p1.Status = ItemStatusCode.Deleted;

                Parameter p2 = Hlp.Jobs.GetParameter("Mailsort", jobID);
                Hlp.DeleteFolder(p2.GetItemValue("result_files_folder"));
                p2.Status = ItemStatusCode.Deleted;
            }
        }

        /// <summary>
        /// Routes a double-click through the OK logic, including the warning shown when nothing is
        /// selected.
        /// </summary>
        private void lstSelect_DoubleClick(object sender, System.EventArgs e)
        {
            cmdOK_Click(null, null);
        }

        /// <summary>
        /// Disposes the designer container, if there is one, then the base form.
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
        /// Designer layout. Escape closes the form through CancelButton, and ControlBox is false,
        /// so there is no title-bar close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.grp = new System.Windows.Forms.GroupBox();
            this.lstSelect = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(474, 456);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(121, 23);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(601, 456);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 22;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // grp
            // 
            this.grp.Controls.Add(this.lstSelect);
            this.grp.Location = new System.Drawing.Point(12, 12);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(710, 438);
            this.grp.TabIndex = 45;
            this.grp.TabStop = false;
            this.grp.Text = "Select Job";
            // 
            // lstSelect
            // 
            this.lstSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstSelect.FullRowSelect = true;
            this.lstSelect.HideSelection = false;
            this.lstSelect.Location = new System.Drawing.Point(6, 19);
            this.lstSelect.MultiSelect = false;
            this.lstSelect.Name = "lstSelect";
            this.lstSelect.Size = new System.Drawing.Size(698, 413);
            this.lstSelect.TabIndex = 22;
            this.lstSelect.UseCompatibleStateImageBehavior = false;
            this.lstSelect.View = System.Windows.Forms.View.Details;
            this.lstSelect.DoubleClick += new System.EventHandler(this.lstSelect_DoubleClick);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "JobID";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Service";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Job Reference";
            this.columnHeader2.Width = 230;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Date";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Items";
            this.columnHeader4.Width = 80;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(18, 456);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(121, 23);
            this.cmdDelete.TabIndex = 46;
            this.cmdDelete.Text = "Delete Job";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // Dialog_Manifest_Job_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.ControlBox = false;
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Manifest_Job_Select";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Select Job for Manifest";
            this.Load += new System.EventHandler(this.Dialog_Manifest_Job_Select_Load);
            this.grp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }


    /// <summary>
    /// Asks for a handover date and returns it as formatted text in Hlp.DialogMessage.
    /// </summary>
    public class Dialog_NewManifest : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        public string SupplyChainID = "";
        public string UseEnvironment = "";
        /// <summary>
        /// Screen position applied in the Load handler, so it must be set before the form is shown.
        /// </summary>
        public int X = 50;
        public int Y = 50;

        public Dialog_NewManifest()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            this.InitializeComponent();
        }

        private void Dialog_NewManifest_Load(object sender, System.EventArgs e)
        {
            Location = new Point(X, Y);
            // The picker is limited to the moment the form loads through 28 days later, and its
            // custom dd/MM/yyyy format fixes the form of the text the caller receives.
            this.dtpHandoverDate.MinDate = DateTime.Now;
            this.dtpHandoverDate.MaxDate = DateTime.Now.AddDays(28);
            this.dtpHandoverDate.CustomFormat = "dd/MM/yyyy";
            this.dtpHandoverDate.Format = DateTimePickerFormat.Custom;
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            // Text follows the custom format set in Load, so the caller gets a
            // day/month/four-digit-year string rather than a DateTime.
            Hlp.DialogMessage = this.dtpHandoverDate.Text;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Its range and format are set in the Load handler, not in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpHandoverDate;


        /// <summary>
        /// Designer layout of two buttons, a label and the date picker. cmdCancel is the
        /// CancelButton, so Escape closes the dialog without setting Hlp.DialogMessage.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpHandoverDate = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(34, 72);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(121, 23);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(161, 72);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 22;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 64;
            this.label5.Text = "Handover date:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtpHandoverDate
            // 
            this.dtpHandoverDate.Location = new System.Drawing.Point(118, 27);
            this.dtpHandoverDate.Name = "dtpHandoverDate";
            this.dtpHandoverDate.Size = new System.Drawing.Size(108, 20);
            this.dtpHandoverDate.TabIndex = 65;
            // 
            // Dialog_NewManifest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(310, 113);
            this.ControlBox = false;
            this.Controls.Add(this.dtpHandoverDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_NewManifest";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Create new Manifest";
            this.Load += new System.EventHandler(this.Dialog_NewManifest_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
