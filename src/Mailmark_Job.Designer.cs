namespace IxleLix
{
    partial class Mailmark_Job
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmdOpenFileDialog = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblInformationType = new System.Windows.Forms.Label();
            this.cboInformationType = new System.Windows.Forms.ComboBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.cboClass = new System.Windows.Forms.ComboBox();
            this.lblMailType = new System.Windows.Forms.Label();
            this.cboMailType = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cboFormat = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboBarcodeFormat = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtJobReference = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSupplyChainID = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtItemWeight = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblReturnToSenderPostcode = new System.Windows.Forms.Label();
            this.txtReturnToSenderPostcode = new System.Windows.Forms.TextBox();
            this.lblLicenceNumber = new System.Windows.Forms.Label();
            this.txtLicenceNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtItemCount = new System.Windows.Forms.TextBox();
            this.chkProduceBarcodeImages = new System.Windows.Forms.CheckBox();
            this.cboBarcodeFileType = new System.Windows.Forms.ComboBox();
            this.chkProduceLabels = new System.Windows.Forms.CheckBox();
            this.cboLabelType = new System.Windows.Forms.ComboBox();
            this.cmdOpenResultsFolder = new System.Windows.Forms.Button();
            this.cmdProcess = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerProcess = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtFileName);
            this.groupBox1.Controls.Add(this.cmdOpenFileDialog);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(710, 53);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import File";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cboProduct);
            this.groupBox2.Controls.Add(this.lblInformationType);
            this.groupBox2.Controls.Add(this.cboInformationType);
            this.groupBox2.Controls.Add(this.lblClass);
            this.groupBox2.Controls.Add(this.cboClass);
            this.groupBox2.Controls.Add(this.lblMailType);
            this.groupBox2.Controls.Add(this.cboMailType);
            this.groupBox2.Controls.Add(this.lblFormat);
            this.groupBox2.Controls.Add(this.cboFormat);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cboBarcodeFormat);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtJobReference);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.lblSupplyChainID);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtItemWeight);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.lblReturnToSenderPostcode);
            this.groupBox2.Controls.Add(this.txtReturnToSenderPostcode);
            this.groupBox2.Controls.Add(this.lblLicenceNumber);
            this.groupBox2.Controls.Add(this.txtLicenceNumber);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtItemCount);
            this.groupBox2.Controls.Add(this.chkProduceBarcodeImages);
            this.groupBox2.Controls.Add(this.cboBarcodeFileType);
            this.groupBox2.Controls.Add(this.chkProduceLabels);
            this.groupBox2.Controls.Add(this.cboLabelType);
            this.groupBox2.Controls.Add(this.cmdOpenResultsFolder);
            this.groupBox2.Controls.Add(this.cmdProcess);
            this.groupBox2.Location = new System.Drawing.Point(12, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(710, 296);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mailmark";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "File Name:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(71, 19);
            this.txtFileName.MaxLength = 250;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(590, 20);
            this.txtFileName.TabIndex = 2;
            // 
            // cmdOpenFileDialog
            // 
            this.cmdOpenFileDialog.Location = new System.Drawing.Point(667, 19);
            this.cmdOpenFileDialog.Name = "cmdOpenFileDialog";
            this.cmdOpenFileDialog.Size = new System.Drawing.Size(29, 20);
            this.cmdOpenFileDialog.TabIndex = 3;
            this.cmdOpenFileDialog.Text = "...";
            this.cmdOpenFileDialog.UseVisualStyleBackColor = true;
            this.cmdOpenFileDialog.Click += new System.EventHandler(this.cmdOpenFileDialog_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(80, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Product:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboProduct
            // 
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new System.Drawing.Point(133, 19);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(250, 21);
            this.cboProduct.TabIndex = 5;
            // 
            // lblInformationType
            // 
            this.lblInformationType.AutoSize = true;
            this.lblInformationType.Location = new System.Drawing.Point(26, 49);
            this.lblInformationType.Name = "lblInformationType";
            this.lblInformationType.Size = new System.Drawing.Size(102, 13);
            this.lblInformationType.TabIndex = 6;
            this.lblInformationType.Text = "Information Type:";
            this.lblInformationType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboInformationType
            // 
            this.cboInformationType.FormattingEnabled = true;
            this.cboInformationType.Location = new System.Drawing.Point(133, 46);
            this.cboInformationType.Name = "cboInformationType";
            this.cboInformationType.Size = new System.Drawing.Size(250, 21);
            this.cboInformationType.TabIndex = 7;
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Location = new System.Drawing.Point(92, 76);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(36, 13);
            this.lblClass.TabIndex = 8;
            this.lblClass.Text = "Class:";
            this.lblClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboClass
            // 
            this.cboClass.FormattingEnabled = true;
            this.cboClass.Location = new System.Drawing.Point(133, 73);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new System.Drawing.Size(250, 21);
            this.cboClass.TabIndex = 9;
            // 
            // lblMailType
            // 
            this.lblMailType.AutoSize = true;
            this.lblMailType.Location = new System.Drawing.Point(68, 103);
            this.lblMailType.Name = "lblMailType";
            this.lblMailType.Size = new System.Drawing.Size(60, 13);
            this.lblMailType.TabIndex = 10;
            this.lblMailType.Text = "Mail Type:";
            this.lblMailType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboMailType
            // 
            this.cboMailType.FormattingEnabled = true;
            this.cboMailType.Location = new System.Drawing.Point(133, 100);
            this.cboMailType.Name = "cboMailType";
            this.cboMailType.Size = new System.Drawing.Size(250, 21);
            this.cboMailType.TabIndex = 11;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(86, 130);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(42, 13);
            this.lblFormat.TabIndex = 12;
            this.lblFormat.Text = "Format:";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboFormat
            // 
            this.cboFormat.FormattingEnabled = true;
            this.cboFormat.Location = new System.Drawing.Point(133, 127);
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new System.Drawing.Size(250, 21);
            this.cboFormat.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(50, 157);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Barcode Type:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboBarcodeFormat
            // 
            this.cboBarcodeFormat.FormattingEnabled = true;
            this.cboBarcodeFormat.Location = new System.Drawing.Point(133, 154);
            this.cboBarcodeFormat.Name = "cboBarcodeFormat";
            this.cboBarcodeFormat.Size = new System.Drawing.Size(250, 21);
            this.cboBarcodeFormat.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(44, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Job Reference:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtJobReference
            // 
            this.txtJobReference.Location = new System.Drawing.Point(133, 181);
            this.txtJobReference.MaxLength = 40;
            this.txtJobReference.Name = "txtJobReference";
            this.txtJobReference.Size = new System.Drawing.Size(192, 20);
            this.txtJobReference.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(439, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Supply Chain ID:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSupplyChainID
            // 
            this.lblSupplyChainID.AutoSize = true;
            this.lblSupplyChainID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplyChainID.Location = new System.Drawing.Point(540, 22);
            this.lblSupplyChainID.Name = "lblSupplyChainID";
            this.lblSupplyChainID.Size = new System.Drawing.Size(90, 13);
            this.lblSupplyChainID.TabIndex = 19;
            this.lblSupplyChainID.Text = "Supply Chain ID";
            this.lblSupplyChainID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(463, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Item Weight:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtItemWeight
            // 
            this.txtItemWeight.Location = new System.Drawing.Point(540, 46);
            this.txtItemWeight.MaxLength = 4;
            this.txtItemWeight.Name = "txtItemWeight";
            this.txtItemWeight.Size = new System.Drawing.Size(35, 20);
            this.txtItemWeight.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(580, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(132, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "(rounded to nearest g)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblReturnToSenderPostcode
            // 
            this.lblReturnToSenderPostcode.AutoSize = true;
            this.lblReturnToSenderPostcode.Location = new System.Drawing.Point(379, 76);
            this.lblReturnToSenderPostcode.Name = "lblReturnToSenderPostcode";
            this.lblReturnToSenderPostcode.Size = new System.Drawing.Size(156, 13);
            this.lblReturnToSenderPostcode.TabIndex = 23;
            this.lblReturnToSenderPostcode.Text = "Return to sender postcode:";
            this.lblReturnToSenderPostcode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtReturnToSenderPostcode
            // 
            this.txtReturnToSenderPostcode.Location = new System.Drawing.Point(540, 73);
            this.txtReturnToSenderPostcode.MaxLength = 8;
            this.txtReturnToSenderPostcode.Name = "txtReturnToSenderPostcode";
            this.txtReturnToSenderPostcode.Size = new System.Drawing.Size(80, 20);
            this.txtReturnToSenderPostcode.TabIndex = 24;
            // 
            // lblLicenceNumber
            // 
            this.lblLicenceNumber.AutoSize = true;
            this.lblLicenceNumber.Location = new System.Drawing.Point(445, 103);
            this.lblLicenceNumber.Name = "lblLicenceNumber";
            this.lblLicenceNumber.Size = new System.Drawing.Size(90, 13);
            this.lblLicenceNumber.TabIndex = 25;
            this.lblLicenceNumber.Text = "Licence Number:";
            this.lblLicenceNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLicenceNumber
            // 
            this.txtLicenceNumber.Location = new System.Drawing.Point(540, 100);
            this.txtLicenceNumber.MaxLength = 20;
            this.txtLicenceNumber.Name = "txtLicenceNumber";
            this.txtLicenceNumber.Size = new System.Drawing.Size(100, 20);
            this.txtLicenceNumber.TabIndex = 26;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(469, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 27;
            this.label8.Text = "Item Count:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtItemCount
            // 
            this.txtItemCount.Enabled = false;
            this.txtItemCount.Location = new System.Drawing.Point(540, 127);
            this.txtItemCount.MaxLength = 10;
            this.txtItemCount.Name = "txtItemCount";
            this.txtItemCount.Size = new System.Drawing.Size(82, 20);
            this.txtItemCount.TabIndex = 28;
            // 
            // chkProduceBarcodeImages
            // 
            this.chkProduceBarcodeImages.AutoSize = true;
            this.chkProduceBarcodeImages.Location = new System.Drawing.Point(56, 215);
            this.chkProduceBarcodeImages.Name = "chkProduceBarcodeImages";
            this.chkProduceBarcodeImages.Size = new System.Drawing.Size(152, 17);
            this.chkProduceBarcodeImages.TabIndex = 29;
            this.chkProduceBarcodeImages.Text = "Produce Barcode Images";
            this.chkProduceBarcodeImages.UseVisualStyleBackColor = true;
            // 
            // cboBarcodeFileType
            // 
            this.cboBarcodeFileType.FormattingEnabled = true;
            this.cboBarcodeFileType.Items.AddRange(new object[] {
            "jpg",
            "png",
            "gif"});
            this.cboBarcodeFileType.Location = new System.Drawing.Point(206, 213);
            this.cboBarcodeFileType.Name = "cboBarcodeFileType";
            this.cboBarcodeFileType.Size = new System.Drawing.Size(61, 21);
            this.cboBarcodeFileType.TabIndex = 30;
            // 
            // chkProduceLabels
            // 
            this.chkProduceLabels.AutoSize = true;
            this.chkProduceLabels.Location = new System.Drawing.Point(56, 240);
            this.chkProduceLabels.Name = "chkProduceLabels";
            this.chkProduceLabels.Size = new System.Drawing.Size(104, 17);
            this.chkProduceLabels.TabIndex = 31;
            this.chkProduceLabels.Text = "Produce Labels";
            this.chkProduceLabels.UseVisualStyleBackColor = true;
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
            this.cboLabelType.Location = new System.Drawing.Point(159, 238);
            this.cboLabelType.Name = "cboLabelType";
            this.cboLabelType.Size = new System.Drawing.Size(158, 21);
            this.cboLabelType.TabIndex = 32;
            // 
            // cmdOpenResultsFolder
            // 
            this.cmdOpenResultsFolder.Location = new System.Drawing.Point(450, 262);
            this.cmdOpenResultsFolder.Name = "cmdOpenResultsFolder";
            this.cmdOpenResultsFolder.Size = new System.Drawing.Size(121, 23);
            this.cmdOpenResultsFolder.TabIndex = 33;
            this.cmdOpenResultsFolder.Text = "Open Results Folder";
            this.cmdOpenResultsFolder.UseVisualStyleBackColor = true;
            this.cmdOpenResultsFolder.Click += new System.EventHandler(this.cmdOpenResultsFolder_Click);
            // 
            // cmdProcess
            // 
            this.cmdProcess.Location = new System.Drawing.Point(577, 262);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(121, 23);
            this.cmdProcess.TabIndex = 34;
            this.cmdProcess.Text = "Process";
            this.cmdProcess.UseVisualStyleBackColor = true;
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblStatus.Location = new System.Drawing.Point(14, 441);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(42, 13);
            this.lblStatus.TabIndex = 35;
            this.lblStatus.Text = "Status:";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(601, 436);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(121, 23);
            this.cmdClose.TabIndex = 36;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerProcess
            // 
            this.timerProcess.Interval = 5000;
            this.timerProcess.Tick += new System.EventHandler(this.timerProcess_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 469);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(734, 22);
            this.statusStrip1.TabIndex = 37;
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
            // Mailmark_Job
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Mailmark_Job";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Mailmark Job";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailmark_Job_FormClosed);
            this.Load += new System.EventHandler(this.Mailmark_Job_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button cmdOpenFileDialog;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Label lblInformationType;
        private System.Windows.Forms.ComboBox cboInformationType;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.ComboBox cboClass;
        private System.Windows.Forms.Label lblMailType;
        private System.Windows.Forms.ComboBox cboMailType;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cboFormat;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboBarcodeFormat;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtJobReference;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSupplyChainID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtItemWeight;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblReturnToSenderPostcode;
        private System.Windows.Forms.TextBox txtReturnToSenderPostcode;
        private System.Windows.Forms.Label lblLicenceNumber;
        private System.Windows.Forms.TextBox txtLicenceNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtItemCount;
        private System.Windows.Forms.CheckBox chkProduceBarcodeImages;
        private System.Windows.Forms.ComboBox cboBarcodeFileType;
        private System.Windows.Forms.CheckBox chkProduceLabels;
        private System.Windows.Forms.ComboBox cboLabelType;
        private System.Windows.Forms.Button cmdOpenResultsFolder;
        private System.Windows.Forms.Button cmdProcess;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerProcess;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
