namespace IxleLix
{
    partial class Mailsort_Parameters2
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
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAcceptingOffice = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPostingDate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPosterPostcode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPosterAddressLine1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPosterName = new System.Windows.Forms.TextBox();
            this.txtAccountNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdAdvancedOptions = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblJobNumber = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.label12);
            this.grp.Controls.Add(this.label11);
            this.grp.Controls.Add(this.label9);
            this.grp.Controls.Add(this.txtAcceptingOffice);
            this.grp.Controls.Add(this.label8);
            this.grp.Controls.Add(this.label7);
            this.grp.Controls.Add(this.txtPostingDate);
            this.grp.Controls.Add(this.label5);
            this.grp.Controls.Add(this.txtPosterPostcode);
            this.grp.Controls.Add(this.label4);
            this.grp.Controls.Add(this.txtPosterAddressLine1);
            this.grp.Controls.Add(this.label3);
            this.grp.Controls.Add(this.txtPosterName);
            this.grp.Controls.Add(this.txtAccountNumber);
            this.grp.Controls.Add(this.label6);
            this.grp.Controls.Add(this.txtAccountName);
            this.grp.Controls.Add(this.label1);
            this.grp.Location = new System.Drawing.Point(12, 79);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(660, 224);
            this.grp.TabIndex = 47;
            this.grp.TabStop = false;
            this.grp.Text = "Account && Posting Details";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(241, 201);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(279, 13);
            this.label12.TabIndex = 91;
            this.label12.Text = "(only relevant if you are printing your own container labels)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(221, 187);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(334, 13);
            this.label11.TabIndex = 90;
            this.label11.Text = "Abbreviated reference to destribution centre you are posting through. ";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 187);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 13);
            this.label9.TabIndex = 89;
            this.label9.Text = "Accepting Office:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAcceptingOffice
            // 
            this.txtAcceptingOffice.Location = new System.Drawing.Point(120, 184);
            this.txtAcceptingOffice.MaxLength = 40;
            this.txtAcceptingOffice.Name = "txtAcceptingOffice";
            this.txtAcceptingOffice.Size = new System.Drawing.Size(86, 20);
            this.txtAcceptingOffice.TabIndex = 88;
            this.txtAcceptingOffice.TextChanged += new System.EventHandler(this.txtAcceptingOffice_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(221, 161);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 87;
            this.label8.Text = "(dd/mm/yyyy)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(43, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 13);
            this.label7.TabIndex = 86;
            this.label7.Text = "Posting date:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPostingDate
            // 
            this.txtPostingDate.Location = new System.Drawing.Point(120, 158);
            this.txtPostingDate.MaxLength = 40;
            this.txtPostingDate.Name = "txtPostingDate";
            this.txtPostingDate.Size = new System.Drawing.Size(86, 20);
            this.txtPostingDate.TabIndex = 6;
            this.txtPostingDate.TextChanged += new System.EventHandler(this.txtPostingDate_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 84;
            this.label5.Text = "Poster postcode:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPosterPostcode
            // 
            this.txtPosterPostcode.Location = new System.Drawing.Point(120, 132);
            this.txtPosterPostcode.MaxLength = 8;
            this.txtPosterPostcode.Name = "txtPosterPostcode";
            this.txtPosterPostcode.Size = new System.Drawing.Size(86, 20);
            this.txtPosterPostcode.TabIndex = 5;
            this.txtPosterPostcode.TextChanged += new System.EventHandler(this.txtPosterPostcode_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 82;
            this.label4.Text = "Poster address line 1:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPosterAddressLine1
            // 
            this.txtPosterAddressLine1.Location = new System.Drawing.Point(120, 106);
            this.txtPosterAddressLine1.MaxLength = 40;
            this.txtPosterAddressLine1.Name = "txtPosterAddressLine1";
            this.txtPosterAddressLine1.Size = new System.Drawing.Size(195, 20);
            this.txtPosterAddressLine1.TabIndex = 4;
            this.txtPosterAddressLine1.TextChanged += new System.EventHandler(this.txtPosterAddressLine1_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 80;
            this.label3.Text = "Poster name:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPosterName
            // 
            this.txtPosterName.Location = new System.Drawing.Point(120, 80);
            this.txtPosterName.MaxLength = 40;
            this.txtPosterName.Name = "txtPosterName";
            this.txtPosterName.Size = new System.Drawing.Size(195, 20);
            this.txtPosterName.TabIndex = 3;
            this.txtPosterName.TextChanged += new System.EventHandler(this.txtPosterName_TextChanged);
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.Location = new System.Drawing.Point(120, 28);
            this.txtAccountNumber.MaxLength = 10;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new System.Drawing.Size(86, 20);
            this.txtAccountNumber.TabIndex = 0;
            this.txtAccountNumber.TextChanged += new System.EventHandler(this.txtAccountNumber_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(35, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 77;
            this.label6.Text = "Account name:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(120, 54);
            this.txtAccountName.MaxLength = 40;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(195, 20);
            this.txtAccountName.TabIndex = 2;
            this.txtAccountName.TextChanged += new System.EventHandler(this.txtAccountName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Account number:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            this.cmdNext.Location = new System.Drawing.Point(424, 400);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(121, 23);
            this.cmdNext.TabIndex = 45;
            this.cmdNext.Text = "Finish";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdAdvancedOptions
            // 
            this.cmdAdvancedOptions.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAdvancedOptions.Location = new System.Drawing.Point(551, 400);
            this.cmdAdvancedOptions.Name = "cmdAdvancedOptions";
            this.cmdAdvancedOptions.Size = new System.Drawing.Size(121, 23);
            this.cmdAdvancedOptions.TabIndex = 48;
            this.cmdAdvancedOptions.Text = "Advanced Options";
            this.cmdAdvancedOptions.UseVisualStyleBackColor = true;
            this.cmdAdvancedOptions.Click += new System.EventHandler(this.cmdAdvancedOptions_Click);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblJobNumber);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lblService);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 46);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Job";
            // 
            // lblJobNumber
            // 
            this.lblJobNumber.AutoSize = true;
            this.lblJobNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobNumber.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblJobNumber.Location = new System.Drawing.Point(88, 16);
            this.lblJobNumber.Name = "lblJobNumber";
            this.lblJobNumber.Size = new System.Drawing.Size(56, 13);
            this.lblJobNumber.TabIndex = 91;
            this.lblJobNumber.Text = "0000000";
            this.lblJobNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 90;
            this.label10.Text = "Job Number:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblService.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblService.Location = new System.Drawing.Point(220, 16);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(118, 13);
            this.lblService.TabIndex = 47;
            this.lblService.Text = "Service Description";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Service:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Mailsort_Parameters2
            // 
            this.AcceptButton = this.cmdNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdBack;
            this.ClientSize = new System.Drawing.Size(684, 432);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmdAdvancedOptions);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mailsort_Parameters2";
            this.ShowIcon = false;
            this.Text = "Mailsort - Account & posting details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailsort_Parameters2_FormClosed);
            this.Load += new System.EventHandler(this.Mailsort_Parameters2_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.TextBox txtAccountNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPostingDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPosterPostcode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPosterAddressLine1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPosterName;
        private System.Windows.Forms.Button cmdAdvancedOptions;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblJobNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtAcceptingOffice;
    }
}
