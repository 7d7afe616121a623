namespace IxleLix
{
    partial class PIF_Import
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PIF_Import));
            this.cmdStartImport = new System.Windows.Forms.Button();
            this.cmdOpenFileDialog = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmdClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.linkMSO = new System.Windows.Forms.LinkLabel();
            this.cmdSelectAlternativePifFolder = new System.Windows.Forms.Button();
            this.lblAlternativePifFolder = new System.Windows.Forms.Label();
            this.txtAlternativePifFolder = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.chkChangePifFolder = new System.Windows.Forms.CheckBox();
            this.chkRunDpsOnline = new System.Windows.Forms.CheckBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdStartImport
            // 
            this.cmdStartImport.Location = new System.Drawing.Point(540, 155);
            this.cmdStartImport.Name = "cmdStartImport";
            this.cmdStartImport.Size = new System.Drawing.Size(132, 23);
            this.cmdStartImport.TabIndex = 0;
            this.cmdStartImport.Text = "Start Import";
            this.cmdStartImport.UseVisualStyleBackColor = true;
            this.cmdStartImport.Click += new System.EventHandler(this.cmdStartImport_Click);
            // 
            // cmdOpenFileDialog
            // 
            this.cmdOpenFileDialog.Location = new System.Drawing.Point(497, 156);
            this.cmdOpenFileDialog.Name = "cmdOpenFileDialog";
            this.cmdOpenFileDialog.Size = new System.Drawing.Size(29, 20);
            this.cmdOpenFileDialog.TabIndex = 10;
            this.cmdOpenFileDialog.Text = "...";
            this.cmdOpenFileDialog.UseVisualStyleBackColor = true;
            this.cmdOpenFileDialog.Click += new System.EventHandler(this.cmdOpenFileDialog_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "PIF Import File:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(121, 156);
            this.txtFileName.MaxLength = 250;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(370, 20);
            this.txtFileName.TabIndex = 9;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "c01";
            this.openFileDialog1.Filter = "c01 (PIF Database) files|*.c01";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 405);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(680, 22);
            this.statusStrip1.TabIndex = 45;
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
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(544, 380);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(128, 26);
            this.cmdClose.TabIndex = 46;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(163, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(361, 91);
            this.label1.TabIndex = 47;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(207, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(337, 20);
            this.label3.TabIndex = 48;
            this.label3.Text = "PIF Data Setup/Import for DPS Matching";
            // 
            // linkMSO
            // 
            this.linkMSO.AutoSize = true;
            this.linkMSO.Location = new System.Drawing.Point(12, 387);
            this.linkMSO.Name = "linkMSO";
            this.linkMSO.Size = new System.Drawing.Size(291, 13);
            this.linkMSO.TabIndex = 58;
            this.linkMSO.TabStop = true;
            this.linkMSO.Text = "Royal Mail Datamanagement Unit (www.poweredbypaf.com)";
            this.linkMSO.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMSO_LinkClicked);
            // 
            // cmdSelectAlternativePifFolder
            // 
            this.cmdSelectAlternativePifFolder.Location = new System.Drawing.Point(497, 323);
            this.cmdSelectAlternativePifFolder.Name = "cmdSelectAlternativePifFolder";
            this.cmdSelectAlternativePifFolder.Size = new System.Drawing.Size(29, 20);
            this.cmdSelectAlternativePifFolder.TabIndex = 87;
            this.cmdSelectAlternativePifFolder.Text = "...";
            this.cmdSelectAlternativePifFolder.UseVisualStyleBackColor = true;
            this.cmdSelectAlternativePifFolder.Click += new System.EventHandler(this.cmdSelectAlternativePifFolder_Click);
            // 
            // lblAlternativePifFolder
            // 
            this.lblAlternativePifFolder.AutoSize = true;
            this.lblAlternativePifFolder.Location = new System.Drawing.Point(4, 327);
            this.lblAlternativePifFolder.Name = "lblAlternativePifFolder";
            this.lblAlternativePifFolder.Size = new System.Drawing.Size(111, 13);
            this.lblAlternativePifFolder.TabIndex = 88;
            this.lblAlternativePifFolder.Text = "Alternative PIF Folder:";
            this.lblAlternativePifFolder.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAlternativePifFolder
            // 
            this.txtAlternativePifFolder.Location = new System.Drawing.Point(121, 323);
            this.txtAlternativePifFolder.MaxLength = 250;
            this.txtAlternativePifFolder.Name = "txtAlternativePifFolder";
            this.txtAlternativePifFolder.Size = new System.Drawing.Size(370, 20);
            this.txtAlternativePifFolder.TabIndex = 86;
            // 
            // chkChangePifFolder
            // 
            this.chkChangePifFolder.AutoSize = true;
            this.chkChangePifFolder.Location = new System.Drawing.Point(124, 302);
            this.chkChangePifFolder.Name = "chkChangePifFolder";
            this.chkChangePifFolder.Size = new System.Drawing.Size(408, 17);
            this.chkChangePifFolder.TabIndex = 89;
            this.chkChangePifFolder.Text = "Check this box if you want to change the folder where the PIF data will be stored.";
            this.chkChangePifFolder.UseVisualStyleBackColor = true;
            this.chkChangePifFolder.CheckedChanged += new System.EventHandler(this.chkChangePifFolder_CheckedChanged);
            // 
            // chkRunDpsOnline
            // 
            this.chkRunDpsOnline.AutoSize = true;
            this.chkRunDpsOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRunDpsOnline.Location = new System.Drawing.Point(80, 99);
            this.chkRunDpsOnline.Name = "chkRunDpsOnline";
            this.chkRunDpsOnline.Size = new System.Drawing.Size(554, 17);
            this.chkRunDpsOnline.TabIndex = 90;
            this.chkRunDpsOnline.Text = "Check this box if you wish to run DPS Matching Online, rather than via your own PIF Licence";
            this.chkRunDpsOnline.UseVisualStyleBackColor = true;
            this.chkRunDpsOnline.CheckedChanged += new System.EventHandler(this.chkRunDpsOnline_CheckedChanged);
            // 
            // PIF_Import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 427);
            this.ControlBox = false;
            this.Controls.Add(this.chkRunDpsOnline);
            this.Controls.Add(this.chkChangePifFolder);
            this.Controls.Add(this.cmdSelectAlternativePifFolder);
            this.Controls.Add(this.lblAlternativePifFolder);
            this.Controls.Add(this.txtAlternativePifFolder);
            this.Controls.Add(this.linkMSO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.cmdOpenFileDialog);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.cmdStartImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "PIF_Import";
            this.ShowIcon = false;
            this.Text = "PIF Database Import";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PIF_Import_FormClosed);
            this.Load += new System.EventHandler(this.PIF_Import_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button cmdStartImport;
        private System.Windows.Forms.Button cmdOpenFileDialog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkMSO;
        private System.Windows.Forms.Button cmdSelectAlternativePifFolder;
        private System.Windows.Forms.Label lblAlternativePifFolder;
        private System.Windows.Forms.TextBox txtAlternativePifFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox chkChangePifFolder;
        private System.Windows.Forms.CheckBox chkRunDpsOnline;
    }
}
