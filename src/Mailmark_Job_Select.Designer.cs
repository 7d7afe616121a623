namespace IxleLix
{
    partial class Mailmark_Job_Select
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdBack = new System.Windows.Forms.Button();
            this.grp = new System.Windows.Forms.GroupBox();
            this.lstSelect = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmdSelectJob = new System.Windows.Forms.Button();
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
            this.cmdNewJob = new System.Windows.Forms.Button();
            this.cmdDeleteJob = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.cmsSupplychainIDRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdBack
            // 
            this.cmdBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBack.Location = new System.Drawing.Point(12, 400);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(121, 23);
            this.cmdBack.TabIndex = 43;
            this.cmdBack.Text = "<--- Back";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // grp
            // 
            this.grp.Controls.Add(this.lstSelect);
            this.grp.Location = new System.Drawing.Point(12, 100);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(660, 294);
            this.grp.TabIndex = 44;
            this.grp.TabStop = false;
            this.grp.Text = "Select Mailsort Job";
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
            this.lstSelect.Size = new System.Drawing.Size(648, 269);
            this.lstSelect.TabIndex = 22;
            this.lstSelect.UseCompatibleStateImageBehavior = false;
            this.lstSelect.View = System.Windows.Forms.View.Details;
            this.lstSelect.SelectedIndexChanged += new System.EventHandler(this.lstSelect_SelectedIndexChanged);
            this.lstSelect.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSelect_MouseDoubleClick);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "JobID";
            this.columnHeader0.Width = 50;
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
            this.columnHeader3.Width = 110;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Items";
            // 
            // cmdSelectJob
            // 
            this.cmdSelectJob.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdSelectJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSelectJob.Location = new System.Drawing.Point(551, 400);
            this.cmdSelectJob.Name = "cmdSelectJob";
            this.cmdSelectJob.Size = new System.Drawing.Size(121, 23);
            this.cmdSelectJob.TabIndex = 50;
            this.cmdSelectJob.Text = "Select Job";
            this.cmdSelectJob.UseVisualStyleBackColor = true;
            this.cmdSelectJob.Click += new System.EventHandler(this.cmdSelectJob_Click);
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
            this.cmsSupplychainIDRefresh.TabIndex = 51;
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
            // cmdNewJob
            // 
            this.cmdNewJob.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdNewJob.Location = new System.Drawing.Point(334, 396);
            this.cmdNewJob.Name = "cmdNewJob";
            this.cmdNewJob.Size = new System.Drawing.Size(87, 23);
            this.cmdNewJob.TabIndex = 57;
            this.cmdNewJob.Text = "Start New Job";
            this.cmdNewJob.UseVisualStyleBackColor = true;
            this.cmdNewJob.Visible = false;
            // 
            // cmdDeleteJob
            // 
            this.cmdDeleteJob.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdDeleteJob.Location = new System.Drawing.Point(231, 396);
            this.cmdDeleteJob.Name = "cmdDeleteJob";
            this.cmdDeleteJob.Size = new System.Drawing.Size(87, 23);
            this.cmdDeleteJob.TabIndex = 56;
            this.cmdDeleteJob.Text = "Delete Job";
            this.cmdDeleteJob.UseVisualStyleBackColor = true;
            this.cmdDeleteJob.Visible = false;
            // 
            // Mailmark_Job_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 431);
            this.Controls.Add(this.cmdNewJob);
            this.Controls.Add(this.cmdDeleteJob);
            this.Controls.Add(this.cmsSupplychainIDRefresh);
            this.Controls.Add(this.cmdSelectJob);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.cmdBack);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mailmark_Job_Select";
            this.ShowIcon = false;
            this.Text = "Mailmark - Select Job";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailmark_Job_Select_FormClosed);
            this.Load += new System.EventHandler(this.Mailmark_Job_Select_Load);
            this.grp.ResumeLayout(false);
            this.cmsSupplychainIDRefresh.ResumeLayout(false);
            this.cmsSupplychainIDRefresh.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.ListView lstSelect;
        private System.Windows.Forms.ColumnHeader columnHeader0;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button cmdSelectJob;
        private System.Windows.Forms.GroupBox cmsSupplychainIDRefresh;
        private System.Windows.Forms.Label lblSupplyChainID;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblSapAccountNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblMailProducer;
        private System.Windows.Forms.Label lblCarrier;
        private System.Windows.Forms.Label lblBillPayer;
        private System.Windows.Forms.Label lblMailOriginator;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button cmdNewJob;
        private System.Windows.Forms.Button cmdDeleteJob;
    }
}
