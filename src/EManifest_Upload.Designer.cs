namespace IxleLix
{
    partial class EManifest_Upload
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancelBatch = new System.Windows.Forms.Button();
            this.cmdRescheduleBatch = new System.Windows.Forms.Button();
            this.cmdRemoveItemsFromBatch = new System.Windows.Forms.Button();
            this.cmdSubmitBatch = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblNextStep = new System.Windows.Forms.Label();
            this.timerProcess = new System.Windows.Forms.Timer(this.components);
            this.cmsSupplychainIDRefresh = new System.Windows.Forms.GroupBox();
            this.lblSupplyChainID = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSapAccountNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMailProducer = new System.Windows.Forms.Label();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.lblBillPayer = new System.Windows.Forms.Label();
            this.lblMailOriginator = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmdUpload = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblManifestID = new System.Windows.Forms.Label();
            this.lblManifestStatus = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblSubmissionDate = new System.Windows.Forms.Label();
            this.lblSubmissionDeadline = new System.Windows.Forms.Label();
            this.lblHandoverDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblBatchID = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblJobReference = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblItemCountUploaded = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblJobService = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblItemCount = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblJobID = new System.Windows.Forms.Label();
            this.lblJobStatus = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblProcessingDate = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cmdSelectManifest = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.cmsSupplychainIDRefresh.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(421, 444);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(121, 23);
            this.cmdCancel.TabIndex = 21;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdOK.Location = new System.Drawing.Point(553, 444);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 20;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancelBatch
            // 
            this.cmdCancelBatch.Location = new System.Drawing.Point(475, 341);
            this.cmdCancelBatch.Name = "cmdCancelBatch";
            this.cmdCancelBatch.Size = new System.Drawing.Size(100, 23);
            this.cmdCancelBatch.TabIndex = 19;
            this.cmdCancelBatch.Text = "Cancel Batch";
            this.cmdCancelBatch.UseVisualStyleBackColor = true;
            this.cmdCancelBatch.Click += new System.EventHandler(this.cmdCancelBatch_Click);
            // 
            // cmdRescheduleBatch
            // 
            this.cmdRescheduleBatch.Location = new System.Drawing.Point(475, 312);
            this.cmdRescheduleBatch.Name = "cmdRescheduleBatch";
            this.cmdRescheduleBatch.Size = new System.Drawing.Size(100, 23);
            this.cmdRescheduleBatch.TabIndex = 18;
            this.cmdRescheduleBatch.Text = "Reschedule";
            this.cmdRescheduleBatch.UseVisualStyleBackColor = true;
            this.cmdRescheduleBatch.Click += new System.EventHandler(this.cmdRescheduleBatch_Click);
            // 
            // cmdRemoveItemsFromBatch
            // 
            this.cmdRemoveItemsFromBatch.Location = new System.Drawing.Point(345, 312);
            this.cmdRemoveItemsFromBatch.Name = "cmdRemoveItemsFromBatch";
            this.cmdRemoveItemsFromBatch.Size = new System.Drawing.Size(100, 23);
            this.cmdRemoveItemsFromBatch.TabIndex = 16;
            this.cmdRemoveItemsFromBatch.Text = "Remove Items";
            this.cmdRemoveItemsFromBatch.UseVisualStyleBackColor = true;
            this.cmdRemoveItemsFromBatch.Click += new System.EventHandler(this.cmdRemoveItemsFromBatch_Click);
            // 
            // cmdSubmitBatch
            // 
            this.cmdSubmitBatch.Location = new System.Drawing.Point(345, 341);
            this.cmdSubmitBatch.Name = "cmdSubmitBatch";
            this.cmdSubmitBatch.Size = new System.Drawing.Size(100, 23);
            this.cmdSubmitBatch.TabIndex = 17;
            this.cmdSubmitBatch.Text = "Submit Batch";
            this.cmdSubmitBatch.UseVisualStyleBackColor = true;
            this.cmdSubmitBatch.Click += new System.EventHandler(this.cmdSubmitBatch_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 505);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(762, 22);
            this.statusStrip1.TabIndex = 44;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(27, 430);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.TabIndex = 61;
            this.label13.Text = "Status:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 450);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 13);
            this.label14.TabIndex = 63;
            this.label14.Text = "Next step:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(80, 430);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(37, 13);
            this.lblStatus.TabIndex = 64;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNextStep
            // 
            this.lblNextStep.AutoSize = true;
            this.lblNextStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblNextStep.Location = new System.Drawing.Point(80, 450);
            this.lblNextStep.Name = "lblNextStep";
            this.lblNextStep.Size = new System.Drawing.Size(52, 13);
            this.lblNextStep.TabIndex = 65;
            this.lblNextStep.Text = "Next step";
            this.lblNextStep.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timerProcess
            // 
            this.timerProcess.Interval = 500;
            this.timerProcess.Tick += new System.EventHandler(this.timerProcess_Tick);
            // 
            // cmsSupplychainIDRefresh
            // 
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblSupplyChainID);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblEndDate);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label2);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblSapAccountNo);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label3);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblMailProducer);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblCarrier);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblBillPayer);
            this.cmsSupplychainIDRefresh.Controls.Add(this.lblMailOriginator);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label4);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label1);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label6);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label7);
            this.cmsSupplychainIDRefresh.Controls.Add(this.label16);
            this.cmsSupplychainIDRefresh.Location = new System.Drawing.Point(12, 12);
            this.cmsSupplychainIDRefresh.Name = "cmsSupplychainIDRefresh";
            this.cmsSupplychainIDRefresh.Size = new System.Drawing.Size(716, 85);
            this.cmsSupplychainIDRefresh.TabIndex = 66;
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "End Date:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "SAP Account No:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(297, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 45;
            this.label4.Text = "Mail Producer:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(332, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Carrier:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(319, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "Bill Payer:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(295, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Mail Originator:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 13);
            this.label16.TabIndex = 41;
            this.label16.Text = "Supply Chain ID:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdUpload
            // 
            this.cmdUpload.Location = new System.Drawing.Point(152, 312);
            this.cmdUpload.Name = "cmdUpload";
            this.cmdUpload.Size = new System.Drawing.Size(187, 52);
            this.cmdUpload.TabIndex = 67;
            this.cmdUpload.Text = "Start Upload";
            this.cmdUpload.UseVisualStyleBackColor = true;
            this.cmdUpload.Click += new System.EventHandler(this.cmdUpload_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblManifestID);
            this.groupBox1.Controls.Add(this.lblManifestStatus);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.lblSubmissionDate);
            this.groupBox1.Controls.Add(this.lblSubmissionDeadline);
            this.groupBox1.Controls.Add(this.lblHandoverDate);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Location = new System.Drawing.Point(12, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(716, 67);
            this.groupBox1.TabIndex = 68;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "eManifest";
            // 
            // lblManifestID
            // 
            this.lblManifestID.AutoSize = true;
            this.lblManifestID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManifestID.Location = new System.Drawing.Point(108, 19);
            this.lblManifestID.Name = "lblManifestID";
            this.lblManifestID.Size = new System.Drawing.Size(72, 13);
            this.lblManifestID.TabIndex = 54;
            this.lblManifestID.Text = "Manifest ID";
            this.lblManifestID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblManifestStatus
            // 
            this.lblManifestStatus.AutoSize = true;
            this.lblManifestStatus.Location = new System.Drawing.Point(108, 46);
            this.lblManifestStatus.Name = "lblManifestStatus";
            this.lblManifestStatus.Size = new System.Drawing.Size(40, 13);
            this.lblManifestStatus.TabIndex = 51;
            this.lblManifestStatus.Text = "Status:";
            this.lblManifestStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(62, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 50;
            this.label12.Text = "Status:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubmissionDate
            // 
            this.lblSubmissionDate.AutoSize = true;
            this.lblSubmissionDate.Location = new System.Drawing.Point(378, 31);
            this.lblSubmissionDate.Name = "lblSubmissionDate";
            this.lblSubmissionDate.Size = new System.Drawing.Size(86, 13);
            this.lblSubmissionDate.TabIndex = 49;
            this.lblSubmissionDate.Text = "Submission Date";
            this.lblSubmissionDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubmissionDeadline
            // 
            this.lblSubmissionDeadline.AutoSize = true;
            this.lblSubmissionDeadline.Location = new System.Drawing.Point(378, 48);
            this.lblSubmissionDeadline.Name = "lblSubmissionDeadline";
            this.lblSubmissionDeadline.Size = new System.Drawing.Size(105, 13);
            this.lblSubmissionDeadline.TabIndex = 48;
            this.lblSubmissionDeadline.Text = "Submission Deadline";
            this.lblSubmissionDeadline.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHandoverDate
            // 
            this.lblHandoverDate.AutoSize = true;
            this.lblHandoverDate.Location = new System.Drawing.Point(378, 15);
            this.lblHandoverDate.Name = "lblHandoverDate";
            this.lblHandoverDate.Size = new System.Drawing.Size(78, 13);
            this.lblHandoverDate.TabIndex = 46;
            this.lblHandoverDate.Text = "Handover date";
            this.lblHandoverDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(283, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 13);
            this.label11.TabIndex = 45;
            this.label11.Text = "Submission Date:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(265, 48);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(108, 13);
            this.label22.TabIndex = 44;
            this.label22.Text = "Submission Deadline:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(290, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(83, 13);
            this.label24.TabIndex = 42;
            this.label24.Text = "Handover Date:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(38, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(64, 13);
            this.label25.TabIndex = 41;
            this.label25.Text = "Manifest ID:";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblBatchID);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblJobReference);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.lblItemCountUploaded);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.lblJobService);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.lblItemCount);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lblJobID);
            this.groupBox2.Controls.Add(this.lblJobStatus);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.lblProcessingDate);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Location = new System.Drawing.Point(12, 175);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(716, 94);
            this.groupBox2.TabIndex = 69;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Job";
            // 
            // lblBatchID
            // 
            this.lblBatchID.AutoSize = true;
            this.lblBatchID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchID.Location = new System.Drawing.Point(378, 71);
            this.lblBatchID.Name = "lblBatchID";
            this.lblBatchID.Size = new System.Drawing.Size(57, 13);
            this.lblBatchID.TabIndex = 64;
            this.lblBatchID.Text = "Batch ID";
            this.lblBatchID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(331, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 63;
            this.label8.Text = "Batch ID:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblJobReference
            // 
            this.lblJobReference.AutoSize = true;
            this.lblJobReference.Location = new System.Drawing.Point(378, 36);
            this.lblJobReference.Name = "lblJobReference";
            this.lblJobReference.Size = new System.Drawing.Size(74, 13);
            this.lblJobReference.TabIndex = 62;
            this.lblJobReference.Text = "JobReference";
            this.lblJobReference.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(293, 36);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 13);
            this.label19.TabIndex = 61;
            this.label19.Text = "Job Reference:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblItemCountUploaded
            // 
            this.lblItemCountUploaded.AutoSize = true;
            this.lblItemCountUploaded.Location = new System.Drawing.Point(108, 54);
            this.lblItemCountUploaded.Name = "lblItemCountUploaded";
            this.lblItemCountUploaded.Size = new System.Drawing.Size(101, 13);
            this.lblItemCountUploaded.TabIndex = 60;
            this.lblItemCountUploaded.Text = "ItemCountUploaded";
            this.lblItemCountUploaded.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(87, 13);
            this.label17.TabIndex = 59;
            this.label17.Text = "Items  Uploaded:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblJobService
            // 
            this.lblJobService.AutoSize = true;
            this.lblJobService.Location = new System.Drawing.Point(378, 19);
            this.lblJobService.Name = "lblJobService";
            this.lblJobService.Size = new System.Drawing.Size(43, 13);
            this.lblJobService.TabIndex = 58;
            this.lblJobService.Text = "Service";
            this.lblJobService.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(327, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 13);
            this.label18.TabIndex = 57;
            this.label18.Text = "Service:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSize = true;
            this.lblItemCount.Location = new System.Drawing.Point(108, 36);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(55, 13);
            this.lblItemCount.TabIndex = 56;
            this.lblItemCount.Text = "ItemCount";
            this.lblItemCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(41, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 55;
            this.label9.Text = "Item Count:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblJobID
            // 
            this.lblJobID.AutoSize = true;
            this.lblJobID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobID.Location = new System.Drawing.Point(108, 19);
            this.lblJobID.Name = "lblJobID";
            this.lblJobID.Size = new System.Drawing.Size(44, 13);
            this.lblJobID.TabIndex = 54;
            this.lblJobID.Text = "Job ID";
            this.lblJobID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblJobStatus
            // 
            this.lblJobStatus.AutoSize = true;
            this.lblJobStatus.Location = new System.Drawing.Point(108, 71);
            this.lblJobStatus.Name = "lblJobStatus";
            this.lblJobStatus.Size = new System.Drawing.Size(37, 13);
            this.lblJobStatus.TabIndex = 51;
            this.lblJobStatus.Text = "Status";
            this.lblJobStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(62, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 50;
            this.label10.Text = "Status:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblProcessingDate
            // 
            this.lblProcessingDate.AutoSize = true;
            this.lblProcessingDate.Location = new System.Drawing.Point(378, 54);
            this.lblProcessingDate.Name = "lblProcessingDate";
            this.lblProcessingDate.Size = new System.Drawing.Size(83, 13);
            this.lblProcessingDate.TabIndex = 46;
            this.lblProcessingDate.Text = "Processing date";
            this.lblProcessingDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(285, 54);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(88, 13);
            this.label23.TabIndex = 42;
            this.label23.Text = "Processing Date:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(61, 19);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 13);
            this.label26.TabIndex = 41;
            this.label26.Text = "Job ID:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdSelectManifest
            // 
            this.cmdSelectManifest.Location = new System.Drawing.Point(600, 385);
            this.cmdSelectManifest.Name = "cmdSelectManifest";
            this.cmdSelectManifest.Size = new System.Drawing.Size(100, 23);
            this.cmdSelectManifest.TabIndex = 70;
            this.cmdSelectManifest.Text = "Select Manifest";
            this.cmdSelectManifest.UseVisualStyleBackColor = true;
            this.cmdSelectManifest.Visible = false;
            // 
            // EManifest_Upload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 527);
            this.ControlBox = false;
            this.Controls.Add(this.cmdSelectManifest);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdUpload);
            this.Controls.Add(this.cmsSupplychainIDRefresh);
            this.Controls.Add(this.lblNextStep);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cmdRescheduleBatch);
            this.Controls.Add(this.cmdCancelBatch);
            this.Controls.Add(this.cmdRemoveItemsFromBatch);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.cmdSubmitBatch);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "EManifest_Upload";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Mailmark Job";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EManifest_Upload_FormClosed);
            this.Load += new System.EventHandler(this.EManifest_Upload_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmsSupplychainIDRefresh.ResumeLayout(false);
            this.cmsSupplychainIDRefresh.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Button cmdSubmitBatch;
        private System.Windows.Forms.Button cmdRemoveItemsFromBatch;
        private System.Windows.Forms.Button cmdCancelBatch;
        private System.Windows.Forms.Button cmdRescheduleBatch;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblNextStep;
        private System.Windows.Forms.Timer timerProcess;
        private System.Windows.Forms.GroupBox cmsSupplychainIDRefresh;
        private System.Windows.Forms.Label lblSupplyChainID;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSapAccountNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMailProducer;
        private System.Windows.Forms.Label lblCarrier;
        private System.Windows.Forms.Label lblBillPayer;
        private System.Windows.Forms.Label lblMailOriginator;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button cmdUpload;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblManifestID;
        private System.Windows.Forms.Label lblManifestStatus;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblSubmissionDate;
        private System.Windows.Forms.Label lblSubmissionDeadline;
        private System.Windows.Forms.Label lblHandoverDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblJobID;
        private System.Windows.Forms.Label lblJobStatus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblProcessingDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblItemCountUploaded;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblJobService;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblItemCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblJobReference;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button cmdSelectManifest;
        private System.Windows.Forms.Label lblBatchID;
        private System.Windows.Forms.Label label8;
    }
}
