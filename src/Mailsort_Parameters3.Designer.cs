namespace IxleLix
{
    partial class Mailsort_Parameters3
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
            this.cboSortingSequence = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboContainer = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMaxContainerWeight = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMaxContainerSize = new System.Windows.Forms.TextBox();
            this.chkMaxContainerSizeAuto = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMaxCageBundleCount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDeferredDelivery = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkIncludeUnmatched = new System.Windows.Forms.CheckBox();
            this.chkIncludeBagStopMarker = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtStopMarker = new System.Windows.Forms.TextBox();
            this.chkMixedWeights = new System.Windows.Forms.CheckBox();
            this.chkSaveProfile = new System.Windows.Forms.CheckBox();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grp.SuspendLayout();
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
            this.grp.Controls.Add(this.cboSortingSequence);
            this.grp.Controls.Add(this.label3);
            this.grp.Controls.Add(this.cboContainer);
            this.grp.Controls.Add(this.label4);
            this.grp.Controls.Add(this.txtMaxContainerWeight);
            this.grp.Controls.Add(this.label5);
            this.grp.Controls.Add(this.label6);
            this.grp.Controls.Add(this.txtMaxContainerSize);
            this.grp.Controls.Add(this.chkMaxContainerSizeAuto);
            this.grp.Controls.Add(this.label7);
            this.grp.Controls.Add(this.txtMaxCageBundleCount);
            this.grp.Controls.Add(this.label8);
            this.grp.Controls.Add(this.txtDeferredDelivery);
            this.grp.Controls.Add(this.label9);
            this.grp.Controls.Add(this.chkIncludeUnmatched);
            this.grp.Controls.Add(this.chkIncludeBagStopMarker);
            this.grp.Controls.Add(this.label11);
            this.grp.Controls.Add(this.txtStopMarker);
            this.grp.Controls.Add(this.chkMixedWeights);
            this.grp.Controls.Add(this.chkSaveProfile);
            this.grp.Location = new System.Drawing.Point(12, 79);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(660, 240);
            this.grp.TabIndex = 47;
            this.grp.TabStop = false;
            this.grp.Text = "Advanced Options";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Sorting sequence:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboSortingSequence
            // 
            this.cboSortingSequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSortingSequence.FormattingEnabled = true;
            this.cboSortingSequence.Items.AddRange(new object[] {
            "DirectsResidues",
            "Mixed",
            "Geographical",
            "Cages"});
            this.cboSortingSequence.Location = new System.Drawing.Point(150, 21);
            this.cboSortingSequence.Name = "cboSortingSequence";
            this.cboSortingSequence.Size = new System.Drawing.Size(139, 21);
            this.cboSortingSequence.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(91, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 80;
            this.label3.Text = "Container:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboContainer
            // 
            this.cboContainer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContainer.FormattingEnabled = true;
            this.cboContainer.Items.AddRange(new object[] {
            "Bags",
            "Trays",
            "Bundles"});
            this.cboContainer.Location = new System.Drawing.Point(150, 47);
            this.cboContainer.Name = "cboContainer";
            this.cboContainer.Size = new System.Drawing.Size(139, 21);
            this.cboContainer.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 81;
            this.label4.Text = "Max container weight:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMaxContainerWeight
            // 
            this.txtMaxContainerWeight.Location = new System.Drawing.Point(150, 73);
            this.txtMaxContainerWeight.MaxLength = 6;
            this.txtMaxContainerWeight.Name = "txtMaxContainerWeight";
            this.txtMaxContainerWeight.Size = new System.Drawing.Size(70, 20);
            this.txtMaxContainerWeight.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(226, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 82;
            this.label5.Text = "grams";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(46, 102);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 83;
            this.label6.Text = "Max container size:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMaxContainerSize
            // 
            this.txtMaxContainerSize.Location = new System.Drawing.Point(150, 99);
            this.txtMaxContainerSize.MaxLength = 6;
            this.txtMaxContainerSize.Name = "txtMaxContainerSize";
            this.txtMaxContainerSize.Size = new System.Drawing.Size(70, 20);
            this.txtMaxContainerSize.TabIndex = 3;
            // 
            // chkMaxContainerSizeAuto
            // 
            this.chkMaxContainerSizeAuto.AutoSize = true;
            this.chkMaxContainerSizeAuto.Location = new System.Drawing.Point(226, 101);
            this.chkMaxContainerSizeAuto.Name = "chkMaxContainerSizeAuto";
            this.chkMaxContainerSizeAuto.Size = new System.Drawing.Size(124, 17);
            this.chkMaxContainerSizeAuto.TabIndex = 4;
            this.chkMaxContainerSizeAuto.Text = "Auto (from weight)";
            this.chkMaxContainerSizeAuto.UseVisualStyleBackColor = true;
            this.chkMaxContainerSizeAuto.CheckedChanged += new System.EventHandler(this.chkMaxContainerSizeAuto_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(36, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 13);
            this.label7.TabIndex = 84;
            this.label7.Text = "Max bundles per cage:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMaxCageBundleCount
            // 
            this.txtMaxCageBundleCount.Location = new System.Drawing.Point(150, 125);
            this.txtMaxCageBundleCount.MaxLength = 4;
            this.txtMaxCageBundleCount.Name = "txtMaxCageBundleCount";
            this.txtMaxCageBundleCount.Size = new System.Drawing.Size(70, 20);
            this.txtMaxCageBundleCount.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 154);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 13);
            this.label8.TabIndex = 85;
            this.label8.Text = "Deferred delivery date:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDeferredDelivery
            // 
            this.txtDeferredDelivery.Location = new System.Drawing.Point(150, 151);
            this.txtDeferredDelivery.MaxLength = 10;
            this.txtDeferredDelivery.Name = "txtDeferredDelivery";
            this.txtDeferredDelivery.Size = new System.Drawing.Size(86, 20);
            this.txtDeferredDelivery.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(242, 154);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 86;
            this.label9.Text = "(dd/mm/yyyy)";
            // 
            // chkIncludeUnmatched
            // 
            this.chkIncludeUnmatched.AutoSize = true;
            this.chkIncludeUnmatched.Location = new System.Drawing.Point(400, 23);
            this.chkIncludeUnmatched.Name = "chkIncludeUnmatched";
            this.chkIncludeUnmatched.Size = new System.Drawing.Size(175, 17);
            this.chkIncludeUnmatched.TabIndex = 7;
            this.chkIncludeUnmatched.Text = "Include unmatched addresses";
            this.chkIncludeUnmatched.UseVisualStyleBackColor = true;
            // 
            // chkIncludeBagStopMarker
            // 
            this.chkIncludeBagStopMarker.AutoSize = true;
            this.chkIncludeBagStopMarker.Location = new System.Drawing.Point(400, 49);
            this.chkIncludeBagStopMarker.Name = "chkIncludeBagStopMarker";
            this.chkIncludeBagStopMarker.Size = new System.Drawing.Size(186, 17);
            this.chkIncludeBagStopMarker.TabIndex = 8;
            this.chkIncludeBagStopMarker.Text = "Include container stop marker";
            this.chkIncludeBagStopMarker.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(406, 76);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 13);
            this.label11.TabIndex = 87;
            this.label11.Text = "Stop marker:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtStopMarker
            // 
            this.txtStopMarker.Location = new System.Drawing.Point(475, 73);
            this.txtStopMarker.MaxLength = 20;
            this.txtStopMarker.Name = "txtStopMarker";
            this.txtStopMarker.Size = new System.Drawing.Size(70, 20);
            this.txtStopMarker.TabIndex = 9;
            // 
            // chkMixedWeights
            // 
            this.chkMixedWeights.AutoSize = true;
            this.chkMixedWeights.Location = new System.Drawing.Point(400, 101);
            this.chkMixedWeights.Name = "chkMixedWeights";
            this.chkMixedWeights.Size = new System.Drawing.Size(96, 17);
            this.chkMixedWeights.TabIndex = 10;
            this.chkMixedWeights.Text = "Mixed weights";
            this.chkMixedWeights.UseVisualStyleBackColor = true;
            // 
            // chkSaveProfile
            // 
            this.chkSaveProfile.AutoSize = true;
            this.chkSaveProfile.Checked = true;
            this.chkSaveProfile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveProfile.Location = new System.Drawing.Point(18, 205);
            this.chkSaveProfile.Name = "chkSaveProfile";
            this.chkSaveProfile.Size = new System.Drawing.Size(108, 17);
            this.chkSaveProfile.TabIndex = 11;
            this.chkSaveProfile.Text = "Save to profile";
            this.chkSaveProfile.UseVisualStyleBackColor = true;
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
            // Mailsort_Parameters3
            // 
            this.AcceptButton = this.cmdNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdBack;
            this.ClientSize = new System.Drawing.Size(684, 431);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mailsort_Parameters3";
            this.ShowIcon = false;
            this.Text = "Mailsort - Advanced options";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailsort_Parameters3_FormClosed);
            this.Load += new System.EventHandler(this.Mailsort_Parameters3_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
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
        private System.Windows.Forms.ComboBox cboSortingSequence;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboContainer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMaxContainerWeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMaxContainerSize;
        private System.Windows.Forms.CheckBox chkMaxContainerSizeAuto;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMaxCageBundleCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDeferredDelivery;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkIncludeUnmatched;
        private System.Windows.Forms.CheckBox chkIncludeBagStopMarker;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtStopMarker;
        private System.Windows.Forms.CheckBox chkMixedWeights;
        private System.Windows.Forms.CheckBox chkSaveProfile;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdNext;
    }
}
