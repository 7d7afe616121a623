namespace IxleLix
{
    partial class Setup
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
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkOpenAccountPage = new System.Windows.Forms.LinkLabel();
            this.lblMsoLicenceMailmark = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMsoLicenceMailsort = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMsoLastVerified = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmdMsoVerifyLicence = new System.Windows.Forms.Button();
            this.lblMsoLicenceExpiry = new System.Windows.Forms.Label();
            this.lblMsoLicenceLocalBarcoding = new System.Windows.Forms.Label();
            this.lblMsoLicenceCompany = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLicenceKey = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtMsoPassword = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMsoUserName = new System.Windows.Forms.TextBox();
            this.cmdOpenPIF_Import = new System.Windows.Forms.Button();
            this.cmdMailmarkSetup = new System.Windows.Forms.Button();
            this.cmdOpenWorkFolder = new System.Windows.Forms.Button();
            this.cmdOpenResultsFolder = new System.Windows.Forms.Button();
            this.cmdProcessor = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdSelectAlternativeWorkFolder = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAlternativeWorkFolder = new System.Windows.Forms.TextBox();
            this.cmdSelectAlternativeResultsFolder = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAlternativeResultsFolder = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.linkOpenVideoTutorials = new System.Windows.Forms.LinkLabel();
            this.lblSystemUpdateLink = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdOK.Location = new System.Drawing.Point(551, 397);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 37;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(419, 397);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(121, 23);
            this.cmdCancel.TabIndex = 38;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Visible = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.linkOpenAccountPage);
            this.groupBox4.Controls.Add(this.lblMsoLicenceMailmark);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.lblMsoLicenceMailsort);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.lblMsoLastVerified);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.cmdMsoVerifyLicence);
            this.groupBox4.Controls.Add(this.lblMsoLicenceExpiry);
            this.groupBox4.Controls.Add(this.lblMsoLicenceLocalBarcoding);
            this.groupBox4.Controls.Add(this.lblMsoLicenceCompany);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.txtLicenceKey);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.txtMsoPassword);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.txtMsoUserName);
            this.groupBox4.Location = new System.Drawing.Point(14, 23);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(658, 135);
            this.groupBox4.TabIndex = 76;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "IxleLix Licence Information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(246, 13);
            this.label1.TabIndex = 94;
            this.label1.Text = "Please the same login details as from our website...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // linkOpenAccountPage
            // 
            this.linkOpenAccountPage.AutoSize = true;
            this.linkOpenAccountPage.Location = new System.Drawing.Point(34, 114);
            this.linkOpenAccountPage.Name = "linkOpenAccountPage";
            this.linkOpenAccountPage.Size = new System.Drawing.Size(254, 13);
            this.linkOpenAccountPage.TabIndex = 93;
            this.linkOpenAccountPage.TabStop = true;
            this.linkOpenAccountPage.Text = "...or click here to register on www.ixlelix.example";
            this.linkOpenAccountPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOpenAccountPage_LinkClicked);
            // 
            // lblMsoLicenceMailmark
            // 
            this.lblMsoLicenceMailmark.AutoSize = true;
            this.lblMsoLicenceMailmark.Location = new System.Drawing.Point(379, 87);
            this.lblMsoLicenceMailmark.Name = "lblMsoLicenceMailmark";
            this.lblMsoLicenceMailmark.Size = new System.Drawing.Size(49, 13);
            this.lblMsoLicenceMailmark.TabIndex = 92;
            this.lblMsoLicenceMailmark.Text = "Mailmark";
            this.lblMsoLicenceMailmark.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(319, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 91;
            this.label4.Text = "Mailmark:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMsoLicenceMailsort
            // 
            this.lblMsoLicenceMailsort.AutoSize = true;
            this.lblMsoLicenceMailsort.Location = new System.Drawing.Point(379, 53);
            this.lblMsoLicenceMailsort.Name = "lblMsoLicenceMailsort";
            this.lblMsoLicenceMailsort.Size = new System.Drawing.Size(43, 13);
            this.lblMsoLicenceMailsort.TabIndex = 90;
            this.lblMsoLicenceMailsort.Text = "Mailsort";
            this.lblMsoLicenceMailsort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(325, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 89;
            this.label2.Text = "Mailsort:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMsoLastVerified
            // 
            this.lblMsoLastVerified.AutoSize = true;
            this.lblMsoLastVerified.Location = new System.Drawing.Point(583, 94);
            this.lblMsoLastVerified.Name = "lblMsoLastVerified";
            this.lblMsoLastVerified.Size = new System.Drawing.Size(60, 13);
            this.lblMsoLastVerified.TabIndex = 88;
            this.lblMsoLastVerified.Text = "last verified";
            this.lblMsoLastVerified.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(514, 95);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(67, 13);
            this.label21.TabIndex = 87;
            this.label21.Text = "Last verified:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdMsoVerifyLicence
            // 
            this.cmdMsoVerifyLicence.Location = new System.Drawing.Point(90, 66);
            this.cmdMsoVerifyLicence.Name = "cmdMsoVerifyLicence";
            this.cmdMsoVerifyLicence.Size = new System.Drawing.Size(158, 23);
            this.cmdMsoVerifyLicence.TabIndex = 86;
            this.cmdMsoVerifyLicence.Text = "Verify Licence";
            this.cmdMsoVerifyLicence.UseVisualStyleBackColor = true;
            this.cmdMsoVerifyLicence.Click += new System.EventHandler(this.cmdMsoVerifyLicence_Click);
            // 
            // lblMsoLicenceExpiry
            // 
            this.lblMsoLicenceExpiry.AutoSize = true;
            this.lblMsoLicenceExpiry.Location = new System.Drawing.Point(379, 36);
            this.lblMsoLicenceExpiry.Name = "lblMsoLicenceExpiry";
            this.lblMsoLicenceExpiry.Size = new System.Drawing.Size(76, 13);
            this.lblMsoLicenceExpiry.TabIndex = 85;
            this.lblMsoLicenceExpiry.Text = "Licence Expiry";
            this.lblMsoLicenceExpiry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMsoLicenceLocalBarcoding
            // 
            this.lblMsoLicenceLocalBarcoding.AutoSize = true;
            this.lblMsoLicenceLocalBarcoding.Location = new System.Drawing.Point(379, 70);
            this.lblMsoLicenceLocalBarcoding.Name = "lblMsoLicenceLocalBarcoding";
            this.lblMsoLicenceLocalBarcoding.Size = new System.Drawing.Size(82, 13);
            this.lblMsoLicenceLocalBarcoding.TabIndex = 84;
            this.lblMsoLicenceLocalBarcoding.Text = "Barcoding/DPS";
            this.lblMsoLicenceLocalBarcoding.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMsoLicenceCompany
            // 
            this.lblMsoLicenceCompany.AutoSize = true;
            this.lblMsoLicenceCompany.Location = new System.Drawing.Point(379, 19);
            this.lblMsoLicenceCompany.Name = "lblMsoLicenceCompany";
            this.lblMsoLicenceCompany.Size = new System.Drawing.Size(62, 13);
            this.lblMsoLicenceCompany.TabIndex = 82;
            this.lblMsoLicenceCompany.Text = "Licensed to";
            this.lblMsoLicenceCompany.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(294, 36);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 13);
            this.label16.TabIndex = 81;
            this.label16.Text = "Licence Expiry:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(288, 70);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 13);
            this.label17.TabIndex = 80;
            this.label17.Text = "Barcoding/DPS:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(308, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 13);
            this.label19.TabIndex = 78;
            this.label19.Text = "Licensed to:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(538, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 77;
            this.label3.Text = "Licence Key:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Visible = false;
            // 
            // txtLicenceKey
            // 
            this.txtLicenceKey.Location = new System.Drawing.Point(613, 18);
            this.txtLicenceKey.MaxLength = 40;
            this.txtLicenceKey.Name = "txtLicenceKey";
            this.txtLicenceKey.Size = new System.Drawing.Size(39, 20);
            this.txtLicenceKey.TabIndex = 76;
            this.txtLicenceKey.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(28, 45);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 13);
            this.label15.TabIndex = 71;
            this.label15.Text = "Password:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMsoPassword
            // 
            this.txtMsoPassword.Location = new System.Drawing.Point(90, 42);
            this.txtMsoPassword.MaxLength = 40;
            this.txtMsoPassword.Name = "txtMsoPassword";
            this.txtMsoPassword.PasswordChar = '*';
            this.txtMsoPassword.Size = new System.Drawing.Size(158, 20);
            this.txtMsoPassword.TabIndex = 70;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(49, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 69;
            this.label14.Text = "Email:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMsoUserName
            // 
            this.txtMsoUserName.Location = new System.Drawing.Point(90, 20);
            this.txtMsoUserName.MaxLength = 40;
            this.txtMsoUserName.Name = "txtMsoUserName";
            this.txtMsoUserName.Size = new System.Drawing.Size(158, 20);
            this.txtMsoUserName.TabIndex = 68;
            // 
            // cmdOpenPIF_Import
            // 
            this.cmdOpenPIF_Import.Location = new System.Drawing.Point(342, 329);
            this.cmdOpenPIF_Import.Name = "cmdOpenPIF_Import";
            this.cmdOpenPIF_Import.Size = new System.Drawing.Size(158, 23);
            this.cmdOpenPIF_Import.TabIndex = 77;
            this.cmdOpenPIF_Import.Text = "PIF Data Setup (DPS)";
            this.cmdOpenPIF_Import.UseVisualStyleBackColor = true;
            this.cmdOpenPIF_Import.Click += new System.EventHandler(this.cmdOpenPIF_Import_Click);
            // 
            // cmdMailmarkSetup
            // 
            this.cmdMailmarkSetup.Location = new System.Drawing.Point(158, 329);
            this.cmdMailmarkSetup.Name = "cmdMailmarkSetup";
            this.cmdMailmarkSetup.Size = new System.Drawing.Size(158, 23);
            this.cmdMailmarkSetup.TabIndex = 78;
            this.cmdMailmarkSetup.Text = "Mailmark Setup";
            this.cmdMailmarkSetup.UseVisualStyleBackColor = true;
            this.cmdMailmarkSetup.Click += new System.EventHandler(this.cmdMailmarkSetup_Click);
            // 
            // cmdOpenWorkFolder
            // 
            this.cmdOpenWorkFolder.Location = new System.Drawing.Point(342, 358);
            this.cmdOpenWorkFolder.Name = "cmdOpenWorkFolder";
            this.cmdOpenWorkFolder.Size = new System.Drawing.Size(158, 23);
            this.cmdOpenWorkFolder.TabIndex = 49;
            this.cmdOpenWorkFolder.Text = "Open System Folder";
            this.cmdOpenWorkFolder.UseVisualStyleBackColor = true;
            this.cmdOpenWorkFolder.Click += new System.EventHandler(this.cmdOpenWorkFolder_Click);
            // 
            // cmdOpenResultsFolder
            // 
            this.cmdOpenResultsFolder.Location = new System.Drawing.Point(158, 358);
            this.cmdOpenResultsFolder.Name = "cmdOpenResultsFolder";
            this.cmdOpenResultsFolder.Size = new System.Drawing.Size(158, 23);
            this.cmdOpenResultsFolder.TabIndex = 50;
            this.cmdOpenResultsFolder.Text = "Open Results Folder";
            this.cmdOpenResultsFolder.UseVisualStyleBackColor = true;
            this.cmdOpenResultsFolder.Click += new System.EventHandler(this.cmdOpenResultsFolder_Click);
            // 
            // cmdProcessor
            // 
            this.cmdProcessor.Location = new System.Drawing.Point(16, 329);
            this.cmdProcessor.Name = "cmdProcessor";
            this.cmdProcessor.Size = new System.Drawing.Size(136, 23);
            this.cmdProcessor.TabIndex = 79;
            this.cmdProcessor.Text = "Start Processor";
            this.cmdProcessor.UseVisualStyleBackColor = true;
            this.cmdProcessor.Visible = false;
            this.cmdProcessor.Click += new System.EventHandler(this.cmdProcessor_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblSystemUpdateLink);
            this.groupBox1.Controls.Add(this.cmdSelectAlternativeWorkFolder);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtAlternativeWorkFolder);
            this.groupBox1.Controls.Add(this.cmdSelectAlternativeResultsFolder);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtAlternativeResultsFolder);
            this.groupBox1.Location = new System.Drawing.Point(14, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(655, 145);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters";
            // 
            // cmdSelectAlternativeWorkFolder
            // 
            this.cmdSelectAlternativeWorkFolder.Location = new System.Drawing.Point(532, 63);
            this.cmdSelectAlternativeWorkFolder.Name = "cmdSelectAlternativeWorkFolder";
            this.cmdSelectAlternativeWorkFolder.Size = new System.Drawing.Size(29, 20);
            this.cmdSelectAlternativeWorkFolder.TabIndex = 87;
            this.cmdSelectAlternativeWorkFolder.Text = "...";
            this.cmdSelectAlternativeWorkFolder.UseVisualStyleBackColor = true;
            this.cmdSelectAlternativeWorkFolder.Visible = false;
            this.cmdSelectAlternativeWorkFolder.Click += new System.EventHandler(this.cmdSelectAlternativeWorkFolder_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 13);
            this.label6.TabIndex = 88;
            this.label6.Text = "Alternative Work Folder:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label6.Visible = false;
            // 
            // txtAlternativeWorkFolder
            // 
            this.txtAlternativeWorkFolder.Location = new System.Drawing.Point(142, 63);
            this.txtAlternativeWorkFolder.MaxLength = 250;
            this.txtAlternativeWorkFolder.Name = "txtAlternativeWorkFolder";
            this.txtAlternativeWorkFolder.Size = new System.Drawing.Size(384, 20);
            this.txtAlternativeWorkFolder.TabIndex = 86;
            this.txtAlternativeWorkFolder.Visible = false;
            // 
            // cmdSelectAlternativeResultsFolder
            // 
            this.cmdSelectAlternativeResultsFolder.Location = new System.Drawing.Point(532, 26);
            this.cmdSelectAlternativeResultsFolder.Name = "cmdSelectAlternativeResultsFolder";
            this.cmdSelectAlternativeResultsFolder.Size = new System.Drawing.Size(29, 20);
            this.cmdSelectAlternativeResultsFolder.TabIndex = 84;
            this.cmdSelectAlternativeResultsFolder.Text = "...";
            this.cmdSelectAlternativeResultsFolder.UseVisualStyleBackColor = true;
            this.cmdSelectAlternativeResultsFolder.Click += new System.EventHandler(this.cmdSelectAlternativeResultsFolder_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 13);
            this.label5.TabIndex = 85;
            this.label5.Text = "Alternative Results Folder:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAlternativeResultsFolder
            // 
            this.txtAlternativeResultsFolder.Location = new System.Drawing.Point(142, 26);
            this.txtAlternativeResultsFolder.MaxLength = 250;
            this.txtAlternativeResultsFolder.Name = "txtAlternativeResultsFolder";
            this.txtAlternativeResultsFolder.Size = new System.Drawing.Size(384, 20);
            this.txtAlternativeResultsFolder.TabIndex = 83;
            // 
            // linkOpenVideoTutorials
            // 
            this.linkOpenVideoTutorials.AutoSize = true;
            this.linkOpenVideoTutorials.Location = new System.Drawing.Point(13, 405);
            this.linkOpenVideoTutorials.Name = "linkOpenVideoTutorials";
            this.linkOpenVideoTutorials.Size = new System.Drawing.Size(103, 13);
            this.linkOpenVideoTutorials.TabIndex = 84;
            this.linkOpenVideoTutorials.TabStop = true;
            this.linkOpenVideoTutorials.Text = "View Tutorial Videos";
            this.linkOpenVideoTutorials.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOpenVideoTutorials_LinkClicked);
            // 
            // lblSystemUpdateLink
            // 
            this.lblSystemUpdateLink.Location = new System.Drawing.Point(6, 86);
            this.lblSystemUpdateLink.Name = "lblSystemUpdateLink";
            this.lblSystemUpdateLink.Size = new System.Drawing.Size(637, 56);
            this.lblSystemUpdateLink.TabIndex = 89;
            this.lblSystemUpdateLink.Text = "Update Link";
            this.lblSystemUpdateLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSystemUpdateLink.Click += new System.EventHandler(this.lblSystemUpdateLink_Click);
            // 
            // Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(693, 434);
            this.ControlBox = false;
            this.Controls.Add(this.linkOpenVideoTutorials);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdProcessor);
            this.Controls.Add(this.cmdMailmarkSetup);
            this.Controls.Add(this.cmdOpenPIF_Import);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.cmdOpenResultsFolder);
            this.Controls.Add(this.cmdOpenWorkFolder);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Setup";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "IxleLix - General Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Setup_FormClosed);
            this.Load += new System.EventHandler(this.Setup_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button cmdMsoVerifyLicence;
        private System.Windows.Forms.Label lblMsoLicenceExpiry;
        private System.Windows.Forms.Label lblMsoLicenceLocalBarcoding;
        private System.Windows.Forms.Label lblMsoLicenceCompany;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLicenceKey;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtMsoPassword;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtMsoUserName;
        private System.Windows.Forms.Label lblMsoLastVerified;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button cmdOpenPIF_Import;
        private System.Windows.Forms.Button cmdMailmarkSetup;
        private System.Windows.Forms.Button cmdOpenWorkFolder;
        private System.Windows.Forms.Button cmdOpenResultsFolder;
        private System.Windows.Forms.Label lblMsoLicenceMailmark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblMsoLicenceMailsort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdProcessor;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cmdSelectAlternativeResultsFolder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAlternativeResultsFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.LinkLabel linkOpenVideoTutorials;
        private System.Windows.Forms.LinkLabel linkOpenAccountPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdSelectAlternativeWorkFolder;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAlternativeWorkFolder;
        private System.Windows.Forms.Label lblSystemUpdateLink;
    }
}
