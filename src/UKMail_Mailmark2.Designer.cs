namespace IxleLix
{
    partial class UKMail_Mailmark2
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
            this.components = new System.ComponentModel.Container();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdOpenFileDialog = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboLabelType = new System.Windows.Forms.ComboBox();
            this.chkProduceLabels = new System.Windows.Forms.CheckBox();
            this.cboBarcodeFileType = new System.Windows.Forms.ComboBox();
            this.chkProduceBarcodeImages = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtItemWeight = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtJobReference = new System.Windows.Forms.TextBox();
            this.cmdOpenResultsFolder = new System.Windows.Forms.Button();
            this.cmdProcess = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cboBarcodeFormat = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cboFormat = new System.Windows.Forms.ComboBox();
            this.lblMailType = new System.Windows.Forms.Label();
            this.cboMailType = new System.Windows.Forms.ComboBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.cboClass = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSpoilsList = new System.Windows.Forms.TextBox();
            this.txtItemCount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtItemsCancelled = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtItemsAppended = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdCancelBatch = new System.Windows.Forms.Button();
            this.cmdRemoveSpoils = new System.Windows.Forms.Button();
            this.cmdUploadItems = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblStatus = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(421, 386);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(121, 23);
            this.cmdCancel.TabIndex = 21;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Visible = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdOK.Location = new System.Drawing.Point(553, 386);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 20;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdOpenFileDialog);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtFileName);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(662, 53);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import File";
            // 
            // cmdOpenFileDialog
            // 
            this.cmdOpenFileDialog.Location = new System.Drawing.Point(627, 19);
            this.cmdOpenFileDialog.Name = "cmdOpenFileDialog";
            this.cmdOpenFileDialog.Size = new System.Drawing.Size(29, 20);
            this.cmdOpenFileDialog.TabIndex = 1;
            this.cmdOpenFileDialog.Text = "...";
            this.cmdOpenFileDialog.UseVisualStyleBackColor = true;
            this.cmdOpenFileDialog.Click += new System.EventHandler(this.cmdOpenFileDialog_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "File Name:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(71, 19);
            this.txtFileName.MaxLength = 250;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(550, 20);
            this.txtFileName.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboLabelType);
            this.groupBox2.Controls.Add(this.chkProduceLabels);
            this.groupBox2.Controls.Add(this.cboBarcodeFileType);
            this.groupBox2.Controls.Add(this.chkProduceBarcodeImages);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtItemWeight);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cboProduct);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtJobReference);
            this.groupBox2.Controls.Add(this.cmdOpenResultsFolder);
            this.groupBox2.Controls.Add(this.cmdProcess);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cboBarcodeFormat);
            this.groupBox2.Controls.Add(this.lblFormat);
            this.groupBox2.Controls.Add(this.cboFormat);
            this.groupBox2.Controls.Add(this.lblMailType);
            this.groupBox2.Controls.Add(this.cboMailType);
            this.groupBox2.Controls.Add(this.lblClass);
            this.groupBox2.Controls.Add(this.cboClass);
            this.groupBox2.Location = new System.Drawing.Point(12, 61);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(662, 228);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            // 
            // cboLabelType
            // 
            this.cboLabelType.FormattingEnabled = true;
            this.cboLabelType.Items.AddRange(new object[] {
            "Avery L4772",
            "Avery L6054",
            "Avery L7992",
            "Letter A4 for C5 win envelope",
            "Letter A5 for C5 win envelope"});
            this.cboLabelType.Location = new System.Drawing.Point(159, 196);
            this.cboLabelType.Name = "cboLabelType";
            this.cboLabelType.Size = new System.Drawing.Size(158, 21);
            this.cboLabelType.TabIndex = 13;
            // 
            // chkProduceLabels
            // 
            this.chkProduceLabels.AutoSize = true;
            this.chkProduceLabels.Location = new System.Drawing.Point(56, 200);
            this.chkProduceLabels.Name = "chkProduceLabels";
            this.chkProduceLabels.Size = new System.Drawing.Size(100, 17);
            this.chkProduceLabels.TabIndex = 12;
            this.chkProduceLabels.Text = "Produce Labels";
            this.chkProduceLabels.UseVisualStyleBackColor = true;
            // 
            // cboBarcodeFileType
            // 
            this.cboBarcodeFileType.FormattingEnabled = true;
            this.cboBarcodeFileType.Items.AddRange(new object[] {
            "jpg",
            "png",
            "gif"});
            this.cboBarcodeFileType.Location = new System.Drawing.Point(206, 173);
            this.cboBarcodeFileType.Name = "cboBarcodeFileType";
            this.cboBarcodeFileType.Size = new System.Drawing.Size(61, 21);
            this.cboBarcodeFileType.TabIndex = 10;
            // 
            // chkProduceBarcodeImages
            // 
            this.chkProduceBarcodeImages.AutoSize = true;
            this.chkProduceBarcodeImages.Location = new System.Drawing.Point(56, 177);
            this.chkProduceBarcodeImages.Name = "chkProduceBarcodeImages";
            this.chkProduceBarcodeImages.Size = new System.Drawing.Size(146, 17);
            this.chkProduceBarcodeImages.TabIndex = 9;
            this.chkProduceBarcodeImages.Text = "Produce Barcode Images";
            this.chkProduceBarcodeImages.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(526, 135);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 13);
            this.label11.TabIndex = 68;
            this.label11.Text = "(rounded to nearest g)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(412, 135);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 13);
            this.label12.TabIndex = 67;
            this.label12.Text = "Item Weight:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtItemWeight
            // 
            this.txtItemWeight.Location = new System.Drawing.Point(485, 132);
            this.txtItemWeight.MaxLength = 4;
            this.txtItemWeight.Name = "txtItemWeight";
            this.txtItemWeight.Size = new System.Drawing.Size(35, 20);
            this.txtItemWeight.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(79, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 65;
            this.label10.Text = "Product:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboProduct
            // 
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new System.Drawing.Point(133, 15);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(258, 21);
            this.cboProduct.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 63;
            this.label9.Text = "Job Reference:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtJobReference
            // 
            this.txtJobReference.Location = new System.Drawing.Point(133, 132);
            this.txtJobReference.Margin = new System.Windows.Forms.Padding(2);
            this.txtJobReference.Name = "txtJobReference";
            this.txtJobReference.Size = new System.Drawing.Size(192, 20);
            this.txtJobReference.TabIndex = 7;
            // 
            // cmdOpenResultsFolder
            // 
            this.cmdOpenResultsFolder.Location = new System.Drawing.Point(408, 197);
            this.cmdOpenResultsFolder.Name = "cmdOpenResultsFolder";
            this.cmdOpenResultsFolder.Size = new System.Drawing.Size(121, 23);
            this.cmdOpenResultsFolder.TabIndex = 61;
            this.cmdOpenResultsFolder.Text = "Open Results Folder";
            this.cmdOpenResultsFolder.UseVisualStyleBackColor = true;
            this.cmdOpenResultsFolder.Click += new System.EventHandler(this.cmdOpenResultsFolder_Click);
            // 
            // cmdProcess
            // 
            this.cmdProcess.Location = new System.Drawing.Point(535, 197);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(121, 23);
            this.cmdProcess.TabIndex = 15;
            this.cmdProcess.Text = "Process";
            this.cmdProcess.UseVisualStyleBackColor = true;
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(50, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 40;
            this.label7.Text = "Barcode Type:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboBarcodeFormat
            // 
            this.cboBarcodeFormat.FormattingEnabled = true;
            this.cboBarcodeFormat.Location = new System.Drawing.Point(133, 40);
            this.cboBarcodeFormat.Name = "cboBarcodeFormat";
            this.cboBarcodeFormat.Size = new System.Drawing.Size(192, 21);
            this.cboBarcodeFormat.TabIndex = 3;
            this.cboBarcodeFormat.SelectedIndexChanged += new System.EventHandler(this.cboBarcodeFormat_SelectedIndexChanged);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(84, 115);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(42, 13);
            this.lblFormat.TabIndex = 36;
            this.lblFormat.Text = "Format:";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboFormat
            // 
            this.cboFormat.FormattingEnabled = true;
            this.cboFormat.Location = new System.Drawing.Point(133, 109);
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new System.Drawing.Size(192, 21);
            this.cboFormat.TabIndex = 6;
            // 
            // lblMailType
            // 
            this.lblMailType.AutoSize = true;
            this.lblMailType.Location = new System.Drawing.Point(70, 92);
            this.lblMailType.Name = "lblMailType";
            this.lblMailType.Size = new System.Drawing.Size(56, 13);
            this.lblMailType.TabIndex = 34;
            this.lblMailType.Text = "Mail Type:";
            this.lblMailType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboMailType
            // 
            this.cboMailType.FormattingEnabled = true;
            this.cboMailType.Location = new System.Drawing.Point(133, 86);
            this.cboMailType.Name = "cboMailType";
            this.cboMailType.Size = new System.Drawing.Size(192, 21);
            this.cboMailType.TabIndex = 5;
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Location = new System.Drawing.Point(92, 66);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(35, 13);
            this.lblClass.TabIndex = 32;
            this.lblClass.Text = "Class:";
            this.lblClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboClass
            // 
            this.cboClass.FormattingEnabled = true;
            this.cboClass.Location = new System.Drawing.Point(133, 63);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new System.Drawing.Size(192, 21);
            this.cboClass.TabIndex = 4;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtSpoilsList);
            this.groupBox3.Controls.Add(this.txtItemCount);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtItemsCancelled);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtItemsAppended);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmdCancelBatch);
            this.groupBox3.Controls.Add(this.cmdRemoveSpoils);
            this.groupBox3.Controls.Add(this.cmdUploadItems);
            this.groupBox3.Location = new System.Drawing.Point(12, 291);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(662, 89);
            this.groupBox3.TabIndex = 43;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "UK Mail Upload";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(290, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 71;
            this.label4.Text = "Spoils List:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSpoilsList
            // 
            this.txtSpoilsList.Location = new System.Drawing.Point(347, 63);
            this.txtSpoilsList.Margin = new System.Windows.Forms.Padding(2);
            this.txtSpoilsList.Name = "txtSpoilsList";
            this.txtSpoilsList.Size = new System.Drawing.Size(284, 20);
            this.txtSpoilsList.TabIndex = 17;
            // 
            // txtItemCount
            // 
            this.txtItemCount.Enabled = false;
            this.txtItemCount.Location = new System.Drawing.Point(95, 18);
            this.txtItemCount.MaxLength = 10;
            this.txtItemCount.Name = "txtItemCount";
            this.txtItemCount.Size = new System.Drawing.Size(82, 20);
            this.txtItemCount.TabIndex = 66;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(28, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 65;
            this.label8.Text = "Item Count:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtItemsCancelled
            // 
            this.txtItemsCancelled.Enabled = false;
            this.txtItemsCancelled.Location = new System.Drawing.Point(95, 63);
            this.txtItemsCancelled.MaxLength = 10;
            this.txtItemsCancelled.Name = "txtItemsCancelled";
            this.txtItemsCancelled.Size = new System.Drawing.Size(82, 20);
            this.txtItemsCancelled.TabIndex = 64;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 63;
            this.label3.Text = "Spoils Count:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtItemsAppended
            // 
            this.txtItemsAppended.Enabled = false;
            this.txtItemsAppended.Location = new System.Drawing.Point(95, 39);
            this.txtItemsAppended.MaxLength = 10;
            this.txtItemsAppended.Name = "txtItemsAppended";
            this.txtItemsAppended.Size = new System.Drawing.Size(82, 20);
            this.txtItemsAppended.TabIndex = 62;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "Uploaded Count:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdCancelBatch
            // 
            this.cmdCancelBatch.Location = new System.Drawing.Point(556, 15);
            this.cmdCancelBatch.Name = "cmdCancelBatch";
            this.cmdCancelBatch.Size = new System.Drawing.Size(100, 23);
            this.cmdCancelBatch.TabIndex = 17;
            this.cmdCancelBatch.TabStop = false;
            this.cmdCancelBatch.Text = "Cancel All";
            this.cmdCancelBatch.UseVisualStyleBackColor = true;
            this.cmdCancelBatch.Click += new System.EventHandler(this.cmdCancelBatch_Click);
            // 
            // cmdRemoveSpoils
            // 
            this.cmdRemoveSpoils.Location = new System.Drawing.Point(183, 61);
            this.cmdRemoveSpoils.Name = "cmdRemoveSpoils";
            this.cmdRemoveSpoils.Size = new System.Drawing.Size(100, 23);
            this.cmdRemoveSpoils.TabIndex = 16;
            this.cmdRemoveSpoils.TabStop = false;
            this.cmdRemoveSpoils.Text = "Remove Spoils";
            this.cmdRemoveSpoils.UseVisualStyleBackColor = true;
            this.cmdRemoveSpoils.Click += new System.EventHandler(this.cmdRemoveItemsFromBatch_Click);
            // 
            // cmdUploadItems
            // 
            this.cmdUploadItems.Location = new System.Drawing.Point(183, 36);
            this.cmdUploadItems.Name = "cmdUploadItems";
            this.cmdUploadItems.Size = new System.Drawing.Size(100, 23);
            this.cmdUploadItems.TabIndex = 16;
            this.cmdUploadItems.Text = "Upload Items";
            this.cmdUploadItems.UseVisualStyleBackColor = true;
            this.cmdUploadItems.Click += new System.EventHandler(this.cmdAppendItemsToBatch_Click);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 400);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(698, 22);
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
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "csv";
            this.openFileDialog1.Filter = "CSV (Comma Separated) files|*.csv";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblStatus.Location = new System.Drawing.Point(14, 391);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(47, 13);
            this.lblStatus.TabIndex = 69;
            this.lblStatus.Text = "Status:";
            // 
            // UKMail_Mailmark2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 422);
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UKMail_Mailmark2";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "UK Mail - Mailmark Job";
            this.Activated += new System.EventHandler(this.UKMail_Mailmark2_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UKMail_Mailmark2_FormClosed);
            this.Load += new System.EventHandler(this.UKMail_Mailmark2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button cmdOpenFileDialog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboBarcodeFormat;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cboFormat;
        private System.Windows.Forms.Label lblMailType;
        private System.Windows.Forms.ComboBox cboMailType;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.ComboBox cboClass;
        private System.Windows.Forms.Button cmdProcess;
        private System.Windows.Forms.Button cmdUploadItems;
        private System.Windows.Forms.Button cmdRemoveSpoils;
        private System.Windows.Forms.Button cmdOpenResultsFolder;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtJobReference;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtItemWeight;
        private System.Windows.Forms.CheckBox chkProduceBarcodeImages;
        private System.Windows.Forms.ComboBox cboBarcodeFileType;
        private System.Windows.Forms.ComboBox cboLabelType;
        private System.Windows.Forms.CheckBox chkProduceLabels;
        private System.Windows.Forms.Button cmdCancelBatch;
        private System.Windows.Forms.TextBox txtItemsCancelled;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtItemsAppended;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtItemCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSpoilsList;
        private System.Windows.Forms.Label lblStatus;
    }
}
