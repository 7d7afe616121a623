namespace IxleLix
{
    partial class StartForm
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
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdSetup = new System.Windows.Forms.Button();
            this.linkMSO = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdOpenMailsortExistingJob = new System.Windows.Forms.Button();
            this.cmdOpenMailsort = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdOpenMailmarkExistingJob = new System.Windows.Forms.Button();
            this.cmdGenerateBarodes = new System.Windows.Forms.Button();
            this.cmdManageManifest = new System.Windows.Forms.Button();
            this.cmdExternalFileImport = new System.Windows.Forms.Button();
            this.cmdOpenMailmark = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdExit
            // 
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExit.Location = new System.Drawing.Point(550, 386);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(138, 30);
            this.cmdExit.TabIndex = 33;
            this.cmdExit.Text = "Exit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdSetup
            // 
            this.cmdSetup.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdSetup.Location = new System.Drawing.Point(442, 386);
            this.cmdSetup.Name = "cmdSetup";
            this.cmdSetup.Size = new System.Drawing.Size(85, 23);
            this.cmdSetup.TabIndex = 56;
            this.cmdSetup.Text = "Setup";
            this.cmdSetup.UseVisualStyleBackColor = true;
            this.cmdSetup.Click += new System.EventHandler(this.cmdSetup_Click);
            // 
            // linkMSO
            // 
            this.linkMSO.AutoSize = true;
            this.linkMSO.Location = new System.Drawing.Point(107, 469);
            this.linkMSO.Name = "linkMSO";
            this.linkMSO.Size = new System.Drawing.Size(120, 13);
            this.linkMSO.TabIndex = 57;
            this.linkMSO.TabStop = true;
            this.linkMSO.Text = "www.postsort-service.example";
            this.linkMSO.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMSO_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 469);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "Qualevia Limited\r\n";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(439, 469);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVersion.Size = new System.Drawing.Size(183, 13);
            this.lblVersion.TabIndex = 61;
            this.lblVersion.Text = "Version: 2016 Build date 23/02/2016";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(220, 57);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(238, 25);
            this.lblTitle.TabIndex = 62;
            this.lblTitle.Text = "IxleLix 2016-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(280, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(165, 20);
            this.label3.TabIndex = 63;
            this.label3.Text = "Mailsort && Mailmark";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdOpenMailsortExistingJob);
            this.groupBox1.Controls.Add(this.cmdOpenMailsort);
            this.groupBox1.Location = new System.Drawing.Point(51, 129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(638, 75);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mailsort";
            // 
            // cmdOpenMailsortExistingJob
            // 
            this.cmdOpenMailsortExistingJob.Location = new System.Drawing.Point(235, 33);
            this.cmdOpenMailsortExistingJob.Name = "cmdOpenMailsortExistingJob";
            this.cmdOpenMailsortExistingJob.Size = new System.Drawing.Size(174, 23);
            this.cmdOpenMailsortExistingJob.TabIndex = 62;
            this.cmdOpenMailsortExistingJob.Text = "Open existing Mailsort Job";
            this.cmdOpenMailsortExistingJob.UseVisualStyleBackColor = true;
            this.cmdOpenMailsortExistingJob.Click += new System.EventHandler(this.cmdOpenMailsortExistingJob_Click);
            // 
            // cmdOpenMailsort
            // 
            this.cmdOpenMailsort.Location = new System.Drawing.Point(29, 33);
            this.cmdOpenMailsort.Name = "cmdOpenMailsort";
            this.cmdOpenMailsort.Size = new System.Drawing.Size(174, 23);
            this.cmdOpenMailsort.TabIndex = 61;
            this.cmdOpenMailsort.Text = "Create a new Mailsort Job";
            this.cmdOpenMailsort.UseVisualStyleBackColor = true;
            this.cmdOpenMailsort.Click += new System.EventHandler(this.cmdOpenMailsort_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdOpenMailmarkExistingJob);
            this.groupBox2.Controls.Add(this.cmdGenerateBarodes);
            this.groupBox2.Controls.Add(this.cmdManageManifest);
            this.groupBox2.Controls.Add(this.cmdExternalFileImport);
            this.groupBox2.Controls.Add(this.cmdOpenMailmark);
            this.groupBox2.Location = new System.Drawing.Point(51, 239);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(638, 131);
            this.groupBox2.TabIndex = 46;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mailmark";
            // 
            // cmdOpenMailmarkExistingJob
            // 
            this.cmdOpenMailmarkExistingJob.Location = new System.Drawing.Point(29, 59);
            this.cmdOpenMailmarkExistingJob.Name = "cmdOpenMailmarkExistingJob";
            this.cmdOpenMailmarkExistingJob.Size = new System.Drawing.Size(174, 23);
            this.cmdOpenMailmarkExistingJob.TabIndex = 40;
            this.cmdOpenMailmarkExistingJob.Text = "Open existing Mailmark Job";
            this.cmdOpenMailmarkExistingJob.UseVisualStyleBackColor = true;
            this.cmdOpenMailmarkExistingJob.Click += new System.EventHandler(this.cmdOpenMailmarkExistingJob_Click);
            // 
            // cmdGenerateBarodes
            // 
            this.cmdGenerateBarodes.Location = new System.Drawing.Point(235, 30);
            this.cmdGenerateBarodes.Name = "cmdGenerateBarodes";
            this.cmdGenerateBarodes.Size = new System.Drawing.Size(174, 23);
            this.cmdGenerateBarodes.TabIndex = 39;
            this.cmdGenerateBarodes.Text = "Generate Barcodes";
            this.cmdGenerateBarodes.UseVisualStyleBackColor = true;
            this.cmdGenerateBarodes.Click += new System.EventHandler(this.cmdGenerateBarodes_Click);
            // 
            // cmdManageManifest
            // 
            this.cmdManageManifest.Location = new System.Drawing.Point(442, 30);
            this.cmdManageManifest.Name = "cmdManageManifest";
            this.cmdManageManifest.Size = new System.Drawing.Size(174, 23);
            this.cmdManageManifest.TabIndex = 38;
            this.cmdManageManifest.Text = "Manage eManifest";
            this.cmdManageManifest.UseVisualStyleBackColor = true;
            this.cmdManageManifest.Click += new System.EventHandler(this.cmdManageManifest_Click);
            // 
            // cmdExternalFileImport
            // 
            this.cmdExternalFileImport.Location = new System.Drawing.Point(29, 99);
            this.cmdExternalFileImport.Name = "cmdExternalFileImport";
            this.cmdExternalFileImport.Size = new System.Drawing.Size(174, 23);
            this.cmdExternalFileImport.TabIndex = 37;
            this.cmdExternalFileImport.Text = "Import manifest file";
            this.cmdExternalFileImport.UseVisualStyleBackColor = true;
            this.cmdExternalFileImport.Click += new System.EventHandler(this.cmdExternalFileImport_Click);
            // 
            // cmdOpenMailmark
            // 
            this.cmdOpenMailmark.Location = new System.Drawing.Point(29, 30);
            this.cmdOpenMailmark.Name = "cmdOpenMailmark";
            this.cmdOpenMailmark.Size = new System.Drawing.Size(174, 23);
            this.cmdOpenMailmark.TabIndex = 36;
            this.cmdOpenMailmark.Text = "Create a new Mailmark Job";
            this.cmdOpenMailmark.UseVisualStyleBackColor = true;
            this.cmdOpenMailmark.Click += new System.EventHandler(this.cmdOpenMailmark_Click);
            // 
            // StartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdExit;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkMSO);
            this.Controls.Add(this.cmdSetup);
            this.Controls.Add(this.cmdExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "IxleLix";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StartForm_FormClosed);
            this.Load += new System.EventHandler(this.StartForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdSetup;
        private System.Windows.Forms.LinkLabel linkMSO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cmdOpenMailsortExistingJob;
        private System.Windows.Forms.Button cmdOpenMailsort;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdGenerateBarodes;
        private System.Windows.Forms.Button cmdManageManifest;
        private System.Windows.Forms.Button cmdExternalFileImport;
        private System.Windows.Forms.Button cmdOpenMailmark;
        private System.Windows.Forms.Button cmdOpenMailmarkExistingJob;
    }
}
