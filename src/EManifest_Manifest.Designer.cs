using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
  partial class EManifest_Manifest
  {
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioViewAll = new System.Windows.Forms.RadioButton();
			this.radioViewConfirmed = new System.Windows.Forms.RadioButton();
			this.radioViewOpen = new System.Windows.Forms.RadioButton();
			this.cmdDeleteManifest = new System.Windows.Forms.Button();
			this.cmdConfirmManifest = new System.Windows.Forms.Button();
			this.cmdReviewManifest = new System.Windows.Forms.Button();
			this.lstManifests = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.cmdCreateManifest = new System.Windows.Forms.Button();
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
			this.groupBox1.SuspendLayout();
			this.cmsSupplychainIDRefresh.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioViewAll);
			this.groupBox1.Controls.Add(this.radioViewConfirmed);
			this.groupBox1.Controls.Add(this.radioViewOpen);
			this.groupBox1.Controls.Add(this.cmdDeleteManifest);
			this.groupBox1.Controls.Add(this.cmdConfirmManifest);
			this.groupBox1.Controls.Add(this.cmdReviewManifest);
			this.groupBox1.Controls.Add(this.lstManifests);
			this.groupBox1.Controls.Add(this.cmdCreateManifest);
			this.groupBox1.Location = new System.Drawing.Point(9, 100);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(719, 189);
			this.groupBox1.TabIndex = 35;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "eManifest";
			// 
			// radioViewAll
			// 
			this.radioViewAll.AutoSize = true;
			this.radioViewAll.Location = new System.Drawing.Point(437, 15);
			this.radioViewAll.Name = "radioViewAll";
			this.radioViewAll.Size = new System.Drawing.Size(108, 17);
			this.radioViewAll.TabIndex = 27;
			this.radioViewAll.Text = "View all manifests";
			this.radioViewAll.UseVisualStyleBackColor = true;
			this.radioViewAll.CheckedChanged += new System.EventHandler(this.radioViewAll_CheckedChanged);
			// 
			// radioViewConfirmed
			// 
			this.radioViewConfirmed.AutoSize = true;
			this.radioViewConfirmed.Location = new System.Drawing.Point(261, 15);
			this.radioViewConfirmed.Name = "radioViewConfirmed";
			this.radioViewConfirmed.Size = new System.Drawing.Size(144, 17);
			this.radioViewConfirmed.TabIndex = 26;
			this.radioViewConfirmed.Text = "View confirmed manifests";
			this.radioViewConfirmed.UseVisualStyleBackColor = true;
			this.radioViewConfirmed.CheckedChanged += new System.EventHandler(this.radioViewConfirmed_CheckedChanged);
			// 
			// radioViewOpen
			// 
			this.radioViewOpen.AutoSize = true;
			this.radioViewOpen.Checked = true;
			this.radioViewOpen.Location = new System.Drawing.Point(105, 15);
			this.radioViewOpen.Name = "radioViewOpen";
			this.radioViewOpen.Size = new System.Drawing.Size(122, 17);
			this.radioViewOpen.TabIndex = 25;
			this.radioViewOpen.TabStop = true;
			this.radioViewOpen.Text = "View open manifests";
			this.radioViewOpen.UseVisualStyleBackColor = true;
			this.radioViewOpen.CheckedChanged += new System.EventHandler(this.radioViewOpen_CheckedChanged);
			// 
			// cmdDeleteManifest
			// 
			this.cmdDeleteManifest.Location = new System.Drawing.Point(592, 157);
			this.cmdDeleteManifest.Name = "cmdDeleteManifest";
			this.cmdDeleteManifest.Size = new System.Drawing.Size(120, 26);
			this.cmdDeleteManifest.TabIndex = 24;
			this.cmdDeleteManifest.Text = "Delete manifest";
			this.cmdDeleteManifest.UseVisualStyleBackColor = true;
			this.cmdDeleteManifest.Click += new System.EventHandler(this.cmdDeleteManifest_Click);
			// 
			// cmdConfirmManifest
			// 
			this.cmdConfirmManifest.Location = new System.Drawing.Point(592, 112);
			this.cmdConfirmManifest.Name = "cmdConfirmManifest";
			this.cmdConfirmManifest.Size = new System.Drawing.Size(120, 26);
			this.cmdConfirmManifest.TabIndex = 23;
			this.cmdConfirmManifest.Text = "Confirm manifest";
			this.cmdConfirmManifest.UseVisualStyleBackColor = true;
			this.cmdConfirmManifest.Click += new System.EventHandler(this.cmdConfirmManifest_Click);
			// 
			// cmdReviewManifest
			// 
			this.cmdReviewManifest.Location = new System.Drawing.Point(592, 80);
			this.cmdReviewManifest.Name = "cmdReviewManifest";
			this.cmdReviewManifest.Size = new System.Drawing.Size(120, 26);
			this.cmdReviewManifest.TabIndex = 22;
			this.cmdReviewManifest.Text = "Review";
			this.cmdReviewManifest.UseVisualStyleBackColor = true;
			this.cmdReviewManifest.Click += new System.EventHandler(this.cmdReviewManifest_Click);
			// 
			// lstManifests
			// 
			this.lstManifests.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader11});
			this.lstManifests.FullRowSelect = true;
			this.lstManifests.HideSelection = false;
			this.lstManifests.Location = new System.Drawing.Point(6, 38);
			this.lstManifests.MultiSelect = false;
			this.lstManifests.Name = "lstManifests";
			this.lstManifests.Size = new System.Drawing.Size(580, 145);
			this.lstManifests.TabIndex = 21;
			this.lstManifests.UseCompatibleStateImageBehavior = false;
			this.lstManifests.View = System.Windows.Forms.View.Details;
			this.lstManifests.SelectedIndexChanged += new System.EventHandler(this.lstManifests_SelectedIndexChanged);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "ManifestID";
			this.columnHeader5.Width = 70;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Handover Date";
			this.columnHeader6.Width = 97;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Submission Date";
			this.columnHeader7.Width = 97;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Submission Deadline";
			this.columnHeader8.Width = 122;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Status";
			this.columnHeader9.Width = 120;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Jobs";
			this.columnHeader11.Width = 50;
			// 
			// cmdCreateManifest
			// 
			this.cmdCreateManifest.Location = new System.Drawing.Point(592, 38);
			this.cmdCreateManifest.Name = "cmdCreateManifest";
			this.cmdCreateManifest.Size = new System.Drawing.Size(120, 26);
			this.cmdCreateManifest.TabIndex = 4;
			this.cmdCreateManifest.Text = "Create new manifest";
			this.cmdCreateManifest.UseVisualStyleBackColor = true;
			this.cmdCreateManifest.Click += new System.EventHandler(this.cmdCreateManifest_Click);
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
			this.cmsSupplychainIDRefresh.Location = new System.Drawing.Point(9, 9);
			this.cmsSupplychainIDRefresh.Name = "cmsSupplychainIDRefresh";
			this.cmsSupplychainIDRefresh.Size = new System.Drawing.Size(719, 85);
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
			this.cmdCancel.Location = new System.Drawing.Point(474, 459);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(121, 23);
			this.cmdCancel.TabIndex = 42;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Visible = false;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdOK.Location = new System.Drawing.Point(601, 459);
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
			this.groupBox2.Location = new System.Drawing.Point(9, 295);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(719, 158);
			this.groupBox2.TabIndex = 57;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Jobs/batches";
			// 
			// cmdJobDelete
			// 
			this.cmdJobDelete.Location = new System.Drawing.Point(592, 123);
			this.cmdJobDelete.Name = "cmdJobDelete";
			this.cmdJobDelete.Size = new System.Drawing.Size(120, 26);
			this.cmdJobDelete.TabIndex = 59;
			this.cmdJobDelete.Text = "Remove from manifest";
			this.cmdJobDelete.UseVisualStyleBackColor = true;
			this.cmdJobDelete.Click += new System.EventHandler(this.cmdJobDelete_Click);
			// 
			// cmdJobNew
			// 
			this.cmdJobNew.Location = new System.Drawing.Point(592, 15);
			this.cmdJobNew.Name = "cmdJobNew";
			this.cmdJobNew.Size = new System.Drawing.Size(120, 26);
			this.cmdJobNew.TabIndex = 58;
			this.cmdJobNew.Text = "Add job to manifest";
			this.cmdJobNew.UseVisualStyleBackColor = true;
			this.cmdJobNew.Click += new System.EventHandler(this.cmdJobNew_Click);
			// 
			// cmdJobOpen
			// 
			this.cmdJobOpen.Location = new System.Drawing.Point(592, 56);
			this.cmdJobOpen.Name = "cmdJobOpen";
			this.cmdJobOpen.Size = new System.Drawing.Size(120, 26);
			this.cmdJobOpen.TabIndex = 57;
			this.cmdJobOpen.Text = "Upload to manifest";
			this.cmdJobOpen.UseVisualStyleBackColor = true;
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
			this.lstJobs.Location = new System.Drawing.Point(6, 15);
			this.lstJobs.MultiSelect = false;
			this.lstJobs.Name = "lstJobs";
			this.lstJobs.Size = new System.Drawing.Size(580, 134);
			this.lstJobs.TabIndex = 0;
			this.lstJobs.UseCompatibleStateImageBehavior = false;
			this.lstJobs.View = System.Windows.Forms.View.Details;
			this.lstJobs.SelectedIndexChanged += new System.EventHandler(this.lstJobs_SelectedIndexChanged);
			this.lstJobs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstJobs_MouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "JobID";
			this.columnHeader1.Width = 66;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "BatchID";
			this.columnHeader2.Width = 70;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Item Count";
			this.columnHeader3.Width = 80;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Reference";
			this.columnHeader4.Width = 160;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Status";
			this.columnHeader10.Width = 180;
			// 
			// EManifest_Manifest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(718, 475);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmsSupplychainIDRefresh);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EManifest_Manifest";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Mailmark Manifest";
			this.Activated += new System.EventHandler(this.EManifest_Manifest_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EManifest_Manifest_FormClosed);
			this.Load += new System.EventHandler(this.EManifest_Manifest_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.cmsSupplychainIDRefresh.ResumeLayout(false);
			this.cmsSupplychainIDRefresh.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

    }

    #endregion
  }
}
