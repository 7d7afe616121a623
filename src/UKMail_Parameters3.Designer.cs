namespace IxleLix
{
    partial class UKMail_Parameters3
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
            this.label5 = new System.Windows.Forms.Label();
            this.txtSCID_Zonal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSCID_National = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboLabelType = new System.Windows.Forms.ComboBox();
            this.chkProduceLabels = new System.Windows.Forms.CheckBox();
            this.cboBarcodeFileType = new System.Windows.Forms.ComboBox();
            this.chkProduceBarcodeImages = new System.Windows.Forms.CheckBox();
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(421, 376);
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
            this.cmdOK.Location = new System.Drawing.Point(553, 376);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 20;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtSCID_Zonal);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtSCID_National);
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(662, 72);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Supply Chains";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(291, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 67;
            this.label5.Text = "Zonal:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSCID_Zonal
            // 
            this.txtSCID_Zonal.Location = new System.Drawing.Point(347, 28);
            this.txtSCID_Zonal.Margin = new System.Windows.Forms.Padding(2);
            this.txtSCID_Zonal.Name = "txtSCID_Zonal";
            this.txtSCID_Zonal.Size = new System.Drawing.Size(134, 20);
            this.txtSCID_Zonal.TabIndex = 66;
            this.txtSCID_Zonal.Text = "ZONAL_SUPPLY_CHAIN_ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(77, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 65;
            this.label2.Text = "National:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSCID_National
            // 
            this.txtSCID_National.Location = new System.Drawing.Point(133, 28);
            this.txtSCID_National.Margin = new System.Windows.Forms.Padding(2);
            this.txtSCID_National.Name = "txtSCID_National";
            this.txtSCID_National.Size = new System.Drawing.Size(134, 20);
            this.txtSCID_National.TabIndex = 64;
            this.txtSCID_National.Text = "NATIONAL_SUPPLY_CHAIN_ID";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboLabelType);
            this.groupBox2.Controls.Add(this.chkProduceLabels);
            this.groupBox2.Controls.Add(this.cboBarcodeFileType);
            this.groupBox2.Controls.Add(this.chkProduceBarcodeImages);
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
            this.groupBox2.Location = new System.Drawing.Point(12, 88);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(662, 283);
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
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(28, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 13);
            this.label10.TabIndex = 65;
            this.label10.Text = "OBA Product Code:";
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 396);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(694, 22);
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
            // UKMail_Parameters3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 418);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UKMail_Parameters3";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "UK Mail - Mailmark Job";
            this.Activated += new System.EventHandler(this.UKMail_Parameters3_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UKMail_Parameters3_FormClosed);
            this.Load += new System.EventHandler(this.UKMail_Parameters3_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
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
        private System.Windows.Forms.Button cmdOpenResultsFolder;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtJobReference;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.CheckBox chkProduceBarcodeImages;
        private System.Windows.Forms.ComboBox cboBarcodeFileType;
        private System.Windows.Forms.ComboBox cboLabelType;
        private System.Windows.Forms.CheckBox chkProduceLabels;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSCID_Zonal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSCID_National;
    }
}
