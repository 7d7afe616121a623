namespace IxleLix
{
    partial class Mailsort_Parameters1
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
            this.chkProduceBarcodeImages = new System.Windows.Forms.CheckBox();
            this.chkUse48WaySorting = new System.Windows.Forms.CheckBox();
            this.cboLabelType = new System.Windows.Forms.ComboBox();
            this.chkProduceLabels = new System.Windows.Forms.CheckBox();
            this.lblDisablePifMatching = new System.Windows.Forms.Label();
            this.chkDisablePifMatching = new System.Windows.Forms.CheckBox();
            this.lblAddressLine1 = new System.Windows.Forms.Label();
            this.txtAddressLine1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtJobReference = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMinimumSelection = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtItemWeight = new System.Windows.Forms.TextBox();
            this.lstItemFormat = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblJobNumber = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.chkProduceBarcodeImages);
            this.grp.Controls.Add(this.chkUse48WaySorting);
            this.grp.Controls.Add(this.cboLabelType);
            this.grp.Controls.Add(this.chkProduceLabels);
            this.grp.Controls.Add(this.lblDisablePifMatching);
            this.grp.Controls.Add(this.chkDisablePifMatching);
            this.grp.Controls.Add(this.lblAddressLine1);
            this.grp.Controls.Add(this.txtAddressLine1);
            this.grp.Controls.Add(this.label6);
            this.grp.Controls.Add(this.txtJobReference);
            this.grp.Controls.Add(this.label4);
            this.grp.Controls.Add(this.label5);
            this.grp.Controls.Add(this.txtMinimumSelection);
            this.grp.Controls.Add(this.label3);
            this.grp.Controls.Add(this.label14);
            this.grp.Controls.Add(this.txtItemWeight);
            this.grp.Controls.Add(this.lstItemFormat);
            this.grp.Controls.Add(this.label1);
            this.grp.Location = new System.Drawing.Point(12, 79);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(660, 240);
            this.grp.TabIndex = 47;
            this.grp.TabStop = false;
            this.grp.Text = "Sorting Parameters";
            // 
            // chkProduceBarcodeImages
            // 
            this.chkProduceBarcodeImages.AutoSize = true;
            this.chkProduceBarcodeImages.Location = new System.Drawing.Point(331, 114);
            this.chkProduceBarcodeImages.Name = "chkProduceBarcodeImages";
            this.chkProduceBarcodeImages.Size = new System.Drawing.Size(192, 17);
            this.chkProduceBarcodeImages.TabIndex = 97;
            this.chkProduceBarcodeImages.Text = "Produce barcode images (+ £5 .00)";
            this.chkProduceBarcodeImages.UseVisualStyleBackColor = true;
            // 
            // chkUse48WaySorting
            // 
            this.chkUse48WaySorting.AutoSize = true;
            this.chkUse48WaySorting.Location = new System.Drawing.Point(331, 45);
            this.chkUse48WaySorting.Name = "chkUse48WaySorting";
            this.chkUse48WaySorting.Size = new System.Drawing.Size(116, 17);
            this.chkUse48WaySorting.TabIndex = 96;
            this.chkUse48WaySorting.Text = "Use 48 way sorting";
            this.chkUse48WaySorting.UseVisualStyleBackColor = true;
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
            this.cboLabelType.Location = new System.Drawing.Point(434, 134);
            this.cboLabelType.Name = "cboLabelType";
            this.cboLabelType.Size = new System.Drawing.Size(220, 21);
            this.cboLabelType.TabIndex = 95;
            // 
            // chkProduceLabels
            // 
            this.chkProduceLabels.AutoSize = true;
            this.chkProduceLabels.Location = new System.Drawing.Point(331, 138);
            this.chkProduceLabels.Name = "chkProduceLabels";
            this.chkProduceLabels.Size = new System.Drawing.Size(100, 17);
            this.chkProduceLabels.TabIndex = 94;
            this.chkProduceLabels.Text = "Produce Labels";
            this.chkProduceLabels.UseVisualStyleBackColor = true;
            // 
            // lblDisablePifMatching
            // 
            this.lblDisablePifMatching.AutoSize = true;
            this.lblDisablePifMatching.Location = new System.Drawing.Point(445, 77);
            this.lblDisablePifMatching.Name = "lblDisablePifMatching";
            this.lblDisablePifMatching.Size = new System.Drawing.Size(184, 13);
            this.lblDisablePifMatching.TabIndex = 81;
            this.lblDisablePifMatching.Text = "(if data already contains DPS column)";
            this.lblDisablePifMatching.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkDisablePifMatching
            // 
            this.chkDisablePifMatching.AutoSize = true;
            this.chkDisablePifMatching.Location = new System.Drawing.Point(331, 76);
            this.chkDisablePifMatching.Name = "chkDisablePifMatching";
            this.chkDisablePifMatching.Size = new System.Drawing.Size(108, 17);
            this.chkDisablePifMatching.TabIndex = 80;
            this.chkDisablePifMatching.Text = "Use existing DPS";
            this.chkDisablePifMatching.UseVisualStyleBackColor = true;
            // 
            // lblAddressLine1
            // 
            this.lblAddressLine1.AutoSize = true;
            this.lblAddressLine1.Location = new System.Drawing.Point(379, 166);
            this.lblAddressLine1.Name = "lblAddressLine1";
            this.lblAddressLine1.Size = new System.Drawing.Size(80, 13);
            this.lblAddressLine1.TabIndex = 79;
            this.lblAddressLine1.Text = "Address Line 1:";
            this.lblAddressLine1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblAddressLine1.Visible = false;
            // 
            // txtAddressLine1
            // 
            this.txtAddressLine1.Location = new System.Drawing.Point(468, 163);
            this.txtAddressLine1.MaxLength = 4;
            this.txtAddressLine1.Name = "txtAddressLine1";
            this.txtAddressLine1.Size = new System.Drawing.Size(139, 20);
            this.txtAddressLine1.TabIndex = 78;
            this.txtAddressLine1.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(39, 207);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 77;
            this.label6.Text = "Job reference:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtJobReference
            // 
            this.txtJobReference.Location = new System.Drawing.Point(122, 204);
            this.txtJobReference.MaxLength = 150;
            this.txtJobReference.Name = "txtJobReference";
            this.txtJobReference.Size = new System.Drawing.Size(532, 20);
            this.txtJobReference.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(183, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 75;
            this.label4.Text = "items";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 74;
            this.label5.Text = "Minimum selection:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMinimumSelection
            // 
            this.txtMinimumSelection.Location = new System.Drawing.Point(122, 125);
            this.txtMinimumSelection.MaxLength = 4;
            this.txtMinimumSelection.Name = "txtMinimumSelection";
            this.txtMinimumSelection.Size = new System.Drawing.Size(55, 20);
            this.txtMinimumSelection.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(183, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 72;
            this.label3.Text = "grams";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(49, 102);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 13);
            this.label14.TabIndex = 71;
            this.label14.Text = "Item weight:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtItemWeight
            // 
            this.txtItemWeight.Location = new System.Drawing.Point(122, 99);
            this.txtItemWeight.MaxLength = 4;
            this.txtItemWeight.Name = "txtItemWeight";
            this.txtItemWeight.Size = new System.Drawing.Size(55, 20);
            this.txtItemWeight.TabIndex = 1;
            // 
            // lstItemFormat
            // 
            this.lstItemFormat.FormattingEnabled = true;
            this.lstItemFormat.Location = new System.Drawing.Point(122, 24);
            this.lstItemFormat.Name = "lstItemFormat";
            this.lstItemFormat.Size = new System.Drawing.Size(139, 69);
            this.lstItemFormat.TabIndex = 0;
            this.lstItemFormat.SelectedIndexChanged += new System.EventHandler(this.lstItemFormat_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Item format:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdBack
            // 
            this.cmdBack.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cmdBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBack.Location = new System.Drawing.Point(12, 400);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(121, 23);
            this.cmdBack.TabIndex = 100;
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
            this.cmdNext.TabIndex = 5;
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
            this.panel1.TabIndex = 49;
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
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(12, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 46);
            this.groupBox1.TabIndex = 101;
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
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(177, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "Service:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Mailsort_Parameters1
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
            this.Name = "Mailsort_Parameters1";
            this.ShowIcon = false;
            this.Text = "Mailsort - Sorting parameters";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailsort_Parameters1_FormClosed);
            this.Load += new System.EventHandler(this.Mailsort_Parameters1_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.ListBox lstItemFormat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtJobReference;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMinimumSelection;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtItemWeight;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblJobNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblAddressLine1;
        private System.Windows.Forms.TextBox txtAddressLine1;
        private System.Windows.Forms.Label lblDisablePifMatching;
        private System.Windows.Forms.CheckBox chkDisablePifMatching;
        private System.Windows.Forms.ComboBox cboLabelType;
        private System.Windows.Forms.CheckBox chkProduceLabels;
        private System.Windows.Forms.CheckBox chkUse48WaySorting;
        private System.Windows.Forms.CheckBox chkProduceBarcodeImages;
    }
}
