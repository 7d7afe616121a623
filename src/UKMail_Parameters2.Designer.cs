namespace IxleLix
{
    partial class UKMail_Parameters2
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblJobNumber = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.grp = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUKMailAccountNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMailingID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBatchCellID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCollectionDate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCustomerRef = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAlternateRef = new System.Windows.Forms.TextBox();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAccountNumber = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPosterName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPosterAddressLine1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPosterPostcode = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPostingDate = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grp.SuspendLayout();
            this.grp2.SuspendLayout();
            this.SuspendLayout();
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
            // grp
            // 
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.txtUKMailAccountNumber);
            this.grp.Controls.Add(this.label3);
            this.grp.Controls.Add(this.txtMailingID);
            this.grp.Controls.Add(this.label4);
            this.grp.Controls.Add(this.txtBatchCellID);
            this.grp.Controls.Add(this.label5);
            this.grp.Controls.Add(this.txtCollectionDate);
            this.grp.Controls.Add(this.label6);
            this.grp.Controls.Add(this.label7);
            this.grp.Controls.Add(this.txtCustomerRef);
            this.grp.Controls.Add(this.label8);
            this.grp.Controls.Add(this.txtAlternateRef);
            this.grp.Location = new System.Drawing.Point(12, 79);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(325, 240);
            this.grp.TabIndex = 47;
            this.grp.TabStop = false;
            this.grp.Text = "UK Mail Details";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "UK Mail account no:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUKMailAccountNumber
            // 
            this.txtUKMailAccountNumber.Location = new System.Drawing.Point(122, 21);
            this.txtUKMailAccountNumber.MaxLength = 10;
            this.txtUKMailAccountNumber.Name = "txtUKMailAccountNumber";
            this.txtUKMailAccountNumber.Size = new System.Drawing.Size(86, 20);
            this.txtUKMailAccountNumber.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(55, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 80;
            this.label3.Text = "Mailing ID:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMailingID
            // 
            this.txtMailingID.Location = new System.Drawing.Point(122, 47);
            this.txtMailingID.MaxLength = 20;
            this.txtMailingID.Name = "txtMailingID";
            this.txtMailingID.Size = new System.Drawing.Size(180, 20);
            this.txtMailingID.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 81;
            this.label4.Text = "Batch cell ID:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtBatchCellID
            // 
            this.txtBatchCellID.Location = new System.Drawing.Point(122, 73);
            this.txtBatchCellID.MaxLength = 20;
            this.txtBatchCellID.Name = "txtBatchCellID";
            this.txtBatchCellID.Size = new System.Drawing.Size(180, 20);
            this.txtBatchCellID.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 82;
            this.label5.Text = "Collection date:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCollectionDate
            // 
            this.txtCollectionDate.Location = new System.Drawing.Point(122, 99);
            this.txtCollectionDate.MaxLength = 10;
            this.txtCollectionDate.Name = "txtCollectionDate";
            this.txtCollectionDate.Size = new System.Drawing.Size(86, 20);
            this.txtCollectionDate.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(214, 102);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 83;
            this.label6.Text = "(dd/mm/yyyy)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(45, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 13);
            this.label7.TabIndex = 84;
            this.label7.Text = "Customer ref:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCustomerRef
            // 
            this.txtCustomerRef.Location = new System.Drawing.Point(122, 125);
            this.txtCustomerRef.MaxLength = 13;
            this.txtCustomerRef.Name = "txtCustomerRef";
            this.txtCustomerRef.Size = new System.Drawing.Size(100, 20);
            this.txtCustomerRef.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(40, 154);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 85;
            this.label8.Text = "Alternate ref:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAlternateRef
            // 
            this.txtAlternateRef.Location = new System.Drawing.Point(122, 151);
            this.txtAlternateRef.MaxLength = 13;
            this.txtAlternateRef.Name = "txtAlternateRef";
            this.txtAlternateRef.Size = new System.Drawing.Size(100, 20);
            this.txtAlternateRef.TabIndex = 5;
            // 
            // grp2
            // 
            this.grp2.Controls.Add(this.label9);
            this.grp2.Controls.Add(this.txtAccountNumber);
            this.grp2.Controls.Add(this.label11);
            this.grp2.Controls.Add(this.txtAccountName);
            this.grp2.Controls.Add(this.label12);
            this.grp2.Controls.Add(this.txtPosterName);
            this.grp2.Controls.Add(this.label13);
            this.grp2.Controls.Add(this.txtPosterAddressLine1);
            this.grp2.Controls.Add(this.label14);
            this.grp2.Controls.Add(this.txtPosterPostcode);
            this.grp2.Controls.Add(this.label15);
            this.grp2.Controls.Add(this.txtPostingDate);
            this.grp2.Controls.Add(this.label16);
            this.grp2.Location = new System.Drawing.Point(347, 79);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(325, 240);
            this.grp2.TabIndex = 48;
            this.grp2.TabStop = false;
            this.grp2.Text = "Account && Posting Details";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 13);
            this.label9.TabIndex = 41;
            this.label9.Text = "Account number:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.Location = new System.Drawing.Point(120, 21);
            this.txtAccountNumber.MaxLength = 10;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new System.Drawing.Size(86, 20);
            this.txtAccountNumber.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(45, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 80;
            this.label11.Text = "Account name:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(120, 47);
            this.txtAccountName.MaxLength = 40;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(195, 20);
            this.txtAccountName.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(50, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 13);
            this.label12.TabIndex = 81;
            this.label12.Text = "Poster name:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPosterName
            // 
            this.txtPosterName.Location = new System.Drawing.Point(120, 73);
            this.txtPosterName.MaxLength = 40;
            this.txtPosterName.Name = "txtPosterName";
            this.txtPosterName.Size = new System.Drawing.Size(195, 20);
            this.txtPosterName.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 13);
            this.label13.TabIndex = 82;
            this.label13.Text = "Poster address line 1:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPosterAddressLine1
            // 
            this.txtPosterAddressLine1.Location = new System.Drawing.Point(120, 99);
            this.txtPosterAddressLine1.MaxLength = 40;
            this.txtPosterAddressLine1.Name = "txtPosterAddressLine1";
            this.txtPosterAddressLine1.Size = new System.Drawing.Size(195, 20);
            this.txtPosterAddressLine1.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(30, 128);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 13);
            this.label14.TabIndex = 83;
            this.label14.Text = "Poster postcode:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPosterPostcode
            // 
            this.txtPosterPostcode.Location = new System.Drawing.Point(120, 125);
            this.txtPosterPostcode.MaxLength = 8;
            this.txtPosterPostcode.Name = "txtPosterPostcode";
            this.txtPosterPostcode.Size = new System.Drawing.Size(86, 20);
            this.txtPosterPostcode.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(45, 154);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 13);
            this.label15.TabIndex = 84;
            this.label15.Text = "Posting date:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPostingDate
            // 
            this.txtPostingDate.Location = new System.Drawing.Point(120, 151);
            this.txtPostingDate.MaxLength = 10;
            this.txtPostingDate.Name = "txtPostingDate";
            this.txtPostingDate.Size = new System.Drawing.Size(86, 20);
            this.txtPostingDate.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(212, 154);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(64, 13);
            this.label16.TabIndex = 85;
            this.label16.Text = "(dd/mm/yyyy)";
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
            // UKMail_Parameters2
            // 
            this.AcceptButton = this.cmdNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdBack;
            this.ClientSize = new System.Drawing.Size(684, 431);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.grp2);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UKMail_Parameters2";
            this.ShowIcon = false;
            this.Text = "UK Mail - Account & posting details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UKMail_Parameters2_FormClosed);
            this.Load += new System.EventHandler(this.UKMail_Parameters2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.grp2.ResumeLayout(false);
            this.grp2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblJobNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUKMailAccountNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMailingID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBatchCellID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCollectionDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCustomerRef;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtAlternateRef;
        private System.Windows.Forms.GroupBox grp2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtAccountNumber;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPosterName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPosterAddressLine1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtPosterPostcode;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtPostingDate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdNext;
    }
}
