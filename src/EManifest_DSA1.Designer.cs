namespace IxleLix
{
    partial class EManifest_DSA1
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
            this.grpSupplyChain = new System.Windows.Forms.GroupBox();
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
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.grpManifestFile = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmdOpenFileDialog = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.radioCSV = new System.Windows.Forms.RadioButton();
            this.radioXML = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.grpSupplyChain.SuspendLayout();
            this.grpManifestFile.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSupplyChain
            // 
            this.grpSupplyChain.Controls.Add(this.lblSupplyChainID);
            this.grpSupplyChain.Controls.Add(this.lblEndDate);
            this.grpSupplyChain.Controls.Add(this.label2);
            this.grpSupplyChain.Controls.Add(this.lblSapAccountNo);
            this.grpSupplyChain.Controls.Add(this.label3);
            this.grpSupplyChain.Controls.Add(this.lblMailProducer);
            this.grpSupplyChain.Controls.Add(this.lblCarrier);
            this.grpSupplyChain.Controls.Add(this.lblBillPayer);
            this.grpSupplyChain.Controls.Add(this.lblMailOriginator);
            this.grpSupplyChain.Controls.Add(this.label4);
            this.grpSupplyChain.Controls.Add(this.label13);
            this.grpSupplyChain.Controls.Add(this.label14);
            this.grpSupplyChain.Controls.Add(this.label15);
            this.grpSupplyChain.Controls.Add(this.label16);
            this.grpSupplyChain.Location = new System.Drawing.Point(12, 12);
            this.grpSupplyChain.Name = "grpSupplyChain";
            this.grpSupplyChain.Size = new System.Drawing.Size(710, 105);
            this.grpSupplyChain.TabIndex = 0;
            this.grpSupplyChain.TabStop = false;
            this.grpSupplyChain.Text = "Supply Chain";
            // 
            // lblSupplyChainID
            // 
            this.lblSupplyChainID.AutoSize = true;
            this.lblSupplyChainID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplyChainID.Location = new System.Drawing.Point(110, 20);
            this.lblSupplyChainID.Name = "lblSupplyChainID";
            this.lblSupplyChainID.Size = new System.Drawing.Size(99, 13);
            this.lblSupplyChainID.TabIndex = 1;
            this.lblSupplyChainID.Text = "Supply Chain ID:";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(110, 40);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(55, 13);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "End Date:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "End Date:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSapAccountNo
            // 
            this.lblSapAccountNo.AutoSize = true;
            this.lblSapAccountNo.Location = new System.Drawing.Point(110, 60);
            this.lblSapAccountNo.Name = "lblSapAccountNo";
            this.lblSapAccountNo.Size = new System.Drawing.Size(87, 13);
            this.lblSapAccountNo.TabIndex = 4;
            this.lblSapAccountNo.Text = "Sap Account No:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "SAP Account No:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMailProducer
            // 
            this.lblMailProducer.AutoSize = true;
            this.lblMailProducer.Location = new System.Drawing.Point(460, 40);
            this.lblMailProducer.Name = "lblMailProducer";
            this.lblMailProducer.Size = new System.Drawing.Size(74, 13);
            this.lblMailProducer.TabIndex = 6;
            this.lblMailProducer.Text = "Mail Producer:";
            // 
            // lblCarrier
            // 
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.Location = new System.Drawing.Point(460, 60);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(40, 13);
            this.lblCarrier.TabIndex = 7;
            this.lblCarrier.Text = "Carrier:";
            // 
            // lblBillPayer
            // 
            this.lblBillPayer.AutoSize = true;
            this.lblBillPayer.Location = new System.Drawing.Point(460, 80);
            this.lblBillPayer.Name = "lblBillPayer";
            this.lblBillPayer.Size = new System.Drawing.Size(53, 13);
            this.lblBillPayer.TabIndex = 8;
            this.lblBillPayer.Text = "Bill Payer:";
            // 
            // lblMailOriginator
            // 
            this.lblMailOriginator.AutoSize = true;
            this.lblMailOriginator.Location = new System.Drawing.Point(460, 20);
            this.lblMailOriginator.Name = "lblMailOriginator";
            this.lblMailOriginator.Size = new System.Drawing.Size(79, 13);
            this.lblMailOriginator.TabIndex = 9;
            this.lblMailOriginator.Text = "Mail Originator:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(379, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Mail Producer:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(413, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "Carrier:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(400, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "Bill Payer:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(374, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 13);
            this.label15.TabIndex = 13;
            this.label15.Text = "Mail Originator:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "Supply Chain ID:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grpManifestFile
            // 
            this.grpManifestFile.Controls.Add(this.label1);
            this.grpManifestFile.Controls.Add(this.txtFileName);
            this.grpManifestFile.Controls.Add(this.cmdOpenFileDialog);
            this.grpManifestFile.Controls.Add(this.label5);
            this.grpManifestFile.Controls.Add(this.radioCSV);
            this.grpManifestFile.Controls.Add(this.radioXML);
            this.grpManifestFile.Location = new System.Drawing.Point(12, 125);
            this.grpManifestFile.Name = "grpManifestFile";
            this.grpManifestFile.Size = new System.Drawing.Size(710, 110);
            this.grpManifestFile.TabIndex = 1;
            this.grpManifestFile.TabStop = false;
            this.grpManifestFile.Text = "Manifest File";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Manifest File:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(110, 29);
            this.txtFileName.MaxLength = 250;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(540, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // cmdOpenFileDialog
            // 
            this.cmdOpenFileDialog.Location = new System.Drawing.Point(656, 29);
            this.cmdOpenFileDialog.Name = "cmdOpenFileDialog";
            this.cmdOpenFileDialog.Size = new System.Drawing.Size(29, 20);
            this.cmdOpenFileDialog.TabIndex = 2;
            this.cmdOpenFileDialog.Text = "...";
            this.cmdOpenFileDialog.UseVisualStyleBackColor = true;
            this.cmdOpenFileDialog.Click += new System.EventHandler(this.cmdOpenFileDialog_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(50, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "File Type:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radioCSV
            // 
            this.radioCSV.AutoSize = true;
            this.radioCSV.Location = new System.Drawing.Point(110, 66);
            this.radioCSV.Name = "radioCSV";
            this.radioCSV.Size = new System.Drawing.Size(140, 17);
            this.radioCSV.TabIndex = 4;
            this.radioCSV.TabStop = true;
            this.radioCSV.Text = "CSV (item data layout)";
            this.radioCSV.UseVisualStyleBackColor = true;
            this.radioCSV.CheckedChanged += new System.EventHandler(this.radioFileType_CheckedChanged);
            // 
            // radioXML
            // 
            this.radioXML.AutoSize = true;
            this.radioXML.Location = new System.Drawing.Point(280, 66);
            this.radioXML.Name = "radioXML";
            this.radioXML.Size = new System.Drawing.Size(47, 17);
            this.radioXML.TabIndex = 5;
            this.radioXML.Text = "XML";
            this.radioXML.UseVisualStyleBackColor = true;
            this.radioXML.CheckedChanged += new System.EventHandler(this.radioFileType_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "csv";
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
            this.statusStrip1.TabIndex = 4;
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
            // cmdBack
            // 
            this.cmdBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBack.Location = new System.Drawing.Point(12, 436);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(121, 23);
            this.cmdBack.TabIndex = 2;
            this.cmdBack.Text = "<--- Back";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Location = new System.Drawing.Point(601, 436);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(121, 23);
            this.cmdNext.TabIndex = 3;
            this.cmdNext.Text = "Next --->";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // EManifest_DSA1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.ControlBox = false;
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.grpManifestFile);
            this.Controls.Add(this.grpSupplyChain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "EManifest_DSA1";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "DSA Manifest file import";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EManifest_DSA1_FormClosed);
            this.Load += new System.EventHandler(this.EManifest_DSA1_Load);
            this.grpSupplyChain.ResumeLayout(false);
            this.grpSupplyChain.PerformLayout();
            this.grpManifestFile.ResumeLayout(false);
            this.grpManifestFile.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpSupplyChain;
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
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox grpManifestFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button cmdOpenFileDialog;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioCSV;
        private System.Windows.Forms.RadioButton radioXML;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdNext;
    }
}
