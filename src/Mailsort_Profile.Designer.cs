namespace IxleLix
{
    partial class Mailsort_Profile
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
            this.grp = new System.Windows.Forms.GroupBox();
            this.cmdDeleteProfile = new System.Windows.Forms.Button();
            this.cmdNewProfile = new System.Windows.Forms.Button();
            this.txtProfileName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lstProfiles = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.cmdDeleteProfile);
            this.grp.Controls.Add(this.cmdNewProfile);
            this.grp.Controls.Add(this.txtProfileName);
            this.grp.Controls.Add(this.label2);
            this.grp.Controls.Add(this.lstProfiles);
            this.grp.Controls.Add(this.label1);
            this.grp.Location = new System.Drawing.Point(12, 18);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(660, 285);
            this.grp.TabIndex = 47;
            this.grp.TabStop = false;
            this.grp.Text = "Profile";
            // 
            // cmdDeleteProfile
            // 
            this.cmdDeleteProfile.Location = new System.Drawing.Point(458, 247);
            this.cmdDeleteProfile.Name = "cmdDeleteProfile";
            this.cmdDeleteProfile.Size = new System.Drawing.Size(121, 23);
            this.cmdDeleteProfile.TabIndex = 4;
            this.cmdDeleteProfile.Text = "Delete Profile";
            this.cmdDeleteProfile.UseVisualStyleBackColor = true;
            this.cmdDeleteProfile.Click += new System.EventHandler(this.cmdDeleteProfile_Click);
            // 
            // cmdNewProfile
            // 
            this.cmdNewProfile.Location = new System.Drawing.Point(458, 86);
            this.cmdNewProfile.Name = "cmdNewProfile";
            this.cmdNewProfile.Size = new System.Drawing.Size(121, 23);
            this.cmdNewProfile.TabIndex = 3;
            this.cmdNewProfile.Text = "Add Profile";
            this.cmdNewProfile.UseVisualStyleBackColor = true;
            this.cmdNewProfile.Click += new System.EventHandler(this.cmdNewProfile_Click);
            // 
            // txtProfileName
            // 
            this.txtProfileName.Location = new System.Drawing.Point(458, 60);
            this.txtProfileName.MaxLength = 40;
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.Size = new System.Drawing.Size(185, 20);
            this.txtProfileName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(455, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 78;
            this.label2.Text = "New profile name:";
            // 
            // lstProfiles
            // 
            this.lstProfiles.FormattingEnabled = true;
            this.lstProfiles.Location = new System.Drawing.Point(18, 42);
            this.lstProfiles.Name = "lstProfiles";
            this.lstProfiles.Size = new System.Drawing.Size(420, 225);
            this.lstProfiles.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Select a profile:";
            // 
            // cmdBack
            // 
            this.cmdBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBack.Location = new System.Drawing.Point(12, 400);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(121, 23);
            this.cmdBack.TabIndex = 46;
            this.cmdBack.Text = "<--- Back";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdNext.Location = new System.Drawing.Point(551, 400);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(121, 23);
            this.cmdNext.TabIndex = 45;
            this.cmdNext.Text = "Next --->";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblErrorMsg);
            this.panel1.Location = new System.Drawing.Point(12, 332);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 42);
            this.panel1.TabIndex = 50;
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblErrorMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblErrorMsg.Location = new System.Drawing.Point(0, 0);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblErrorMsg.Size = new System.Drawing.Size(660, 42);
            this.lblErrorMsg.TabIndex = 49;
            this.lblErrorMsg.Text = "Error Message";
            this.lblErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Mailsort_Profile
            // 
            this.AcceptButton = this.cmdNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdBack;
            this.ClientSize = new System.Drawing.Size(684, 431);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mailsort_Profile";
            this.ShowIcon = false;
            this.Text = "Mailsort - Profile";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailsort_Profile_FormClosed);
            this.Load += new System.EventHandler(this.Mailsort_Profile_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstProfiles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProfileName;
        private System.Windows.Forms.Button cmdNewProfile;
        private System.Windows.Forms.Button cmdDeleteProfile;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblErrorMsg;
    }
}
