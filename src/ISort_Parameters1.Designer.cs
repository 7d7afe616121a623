namespace IxleLix
{
    partial class ISort_Parameters1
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
            this.lstServiceLevel = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lstItemFormat = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtItemWeight = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMinimumSelection = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtJobReference = new System.Windows.Forms.TextBox();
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
            this.grp.Controls.Add(this.lstServiceLevel);
            this.grp.Controls.Add(this.label3);
            this.grp.Controls.Add(this.lstItemFormat);
            this.grp.Controls.Add(this.label4);
            this.grp.Controls.Add(this.txtItemWeight);
            this.grp.Controls.Add(this.label5);
            this.grp.Controls.Add(this.label6);
            this.grp.Controls.Add(this.txtMinimumSelection);
            this.grp.Controls.Add(this.label7);
            this.grp.Controls.Add(this.label8);
            this.grp.Controls.Add(this.txtJobReference);
            this.grp.Location = new System.Drawing.Point(12, 79);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(660, 240);
            this.grp.TabIndex = 47;
            this.grp.TabStop = false;
            this.grp.Text = "International Sorting Parameters";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Service level:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lstServiceLevel
            // 
            this.lstServiceLevel.FormattingEnabled = true;
            this.lstServiceLevel.Items.AddRange(new object[] {
            "Economy",
            "Standard",
            "Priority"});
            this.lstServiceLevel.Location = new System.Drawing.Point(122, 24);
            this.lstServiceLevel.Name = "lstServiceLevel";
            this.lstServiceLevel.Size = new System.Drawing.Size(139, 43);
            this.lstServiceLevel.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 80;
            this.label3.Text = "Item format:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lstItemFormat
            // 
            this.lstItemFormat.FormattingEnabled = true;
            this.lstItemFormat.Items.AddRange(new object[] {
            "Letter",
            "Large Letter"});
            this.lstItemFormat.Location = new System.Drawing.Point(122, 76);
            this.lstItemFormat.Name = "lstItemFormat";
            this.lstItemFormat.Size = new System.Drawing.Size(139, 30);
            this.lstItemFormat.TabIndex = 1;
            this.lstItemFormat.SelectedIndexChanged += new System.EventHandler(this.lstItemFormat_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 81;
            this.label4.Text = "Item weight:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtItemWeight
            // 
            this.txtItemWeight.Location = new System.Drawing.Point(122, 115);
            this.txtItemWeight.MaxLength = 4;
            this.txtItemWeight.Name = "txtItemWeight";
            this.txtItemWeight.Size = new System.Drawing.Size(55, 20);
            this.txtItemWeight.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(183, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 82;
            this.label5.Text = "grams";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 13);
            this.label6.TabIndex = 83;
            this.label6.Text = "Minimum selection:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMinimumSelection
            // 
            this.txtMinimumSelection.Location = new System.Drawing.Point(122, 141);
            this.txtMinimumSelection.MaxLength = 4;
            this.txtMinimumSelection.Name = "txtMinimumSelection";
            this.txtMinimumSelection.Size = new System.Drawing.Size(55, 20);
            this.txtMinimumSelection.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(183, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 84;
            this.label7.Text = "items";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(40, 170);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 85;
            this.label8.Text = "Job reference:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtJobReference
            // 
            this.txtJobReference.Location = new System.Drawing.Point(122, 167);
            this.txtJobReference.MaxLength = 150;
            this.txtJobReference.Name = "txtJobReference";
            this.txtJobReference.Size = new System.Drawing.Size(532, 20);
            this.txtJobReference.TabIndex = 4;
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
            // ISort_Parameters1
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
            this.Name = "ISort_Parameters1";
            this.ShowIcon = false;
            this.Text = "International - Sorting parameters";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ISort_Parameters1_FormClosed);
            this.Load += new System.EventHandler(this.ISort_Parameters1_Load);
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
        private System.Windows.Forms.ListBox lstServiceLevel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lstItemFormat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtItemWeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMinimumSelection;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtJobReference;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdNext;
    }
}
