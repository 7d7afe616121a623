namespace IxleLix
{
    partial class Mailsort_Service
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cmdBack = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblJobNumber = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabRoyalMail = new System.Windows.Forms.TabPage();
            this.cmdNext = new System.Windows.Forms.Button();
            this.grp = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lstServiceClass = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lstBarcodeOption = new System.Windows.Forms.ListBox();
            this.lstServiceType = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lstSortOption = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabUKMail = new System.Windows.Forms.TabPage();
            this.lstSelectUKMail = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmdUKMail = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lstISortService = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdInternational = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabRoyalMail.SuspendLayout();
            this.grp.SuspendLayout();
            this.tabUKMail.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblJobNumber);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lblService);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(12, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 46);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Job";
            // 
            // lblJobNumber
            // 
            this.lblJobNumber.AutoSize = true;
            this.lblJobNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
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
            this.lblService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblService.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblService.Location = new System.Drawing.Point(220, 16);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(118, 13);
            this.lblService.TabIndex = 47;
            this.lblService.Text = "Service Description";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(177, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 46;
            this.label7.Text = "Service:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabRoyalMail);
            this.tabControl1.Controls.Add(this.tabUKMail);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(14, 70);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(657, 327);
            this.tabControl1.TabIndex = 54;
            // 
            // tabRoyalMail
            // 
            this.tabRoyalMail.Controls.Add(this.cmdNext);
            this.tabRoyalMail.Controls.Add(this.grp);
            this.tabRoyalMail.Location = new System.Drawing.Point(4, 22);
            this.tabRoyalMail.Name = "tabRoyalMail";
            this.tabRoyalMail.Padding = new System.Windows.Forms.Padding(3);
            this.tabRoyalMail.Size = new System.Drawing.Size(649, 301);
            this.tabRoyalMail.TabIndex = 0;
            this.tabRoyalMail.Text = "Royal Mail";
            this.tabRoyalMail.UseVisualStyleBackColor = true;
            // 
            // cmdNext
            // 
            this.cmdNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdNext.Location = new System.Drawing.Point(519, 172);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(121, 23);
            this.cmdNext.TabIndex = 49;
            this.cmdNext.Text = "Next --->";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // grp
            // 
            this.grp.Controls.Add(this.label6);
            this.grp.Controls.Add(this.lstServiceClass);
            this.grp.Controls.Add(this.label5);
            this.grp.Controls.Add(this.lstBarcodeOption);
            this.grp.Controls.Add(this.lstServiceType);
            this.grp.Controls.Add(this.label4);
            this.grp.Controls.Add(this.lstSortOption);
            this.grp.Controls.Add(this.label1);
            this.grp.Location = new System.Drawing.Point(9, 18);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(631, 148);
            this.grp.TabIndex = 48;
            this.grp.TabStop = false;
            this.grp.Text = "Select Mailsort Service";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(480, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "Class:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lstServiceClass
            // 
            this.lstServiceClass.FormattingEnabled = true;
            this.lstServiceClass.Location = new System.Drawing.Point(483, 40);
            this.lstServiceClass.Name = "lstServiceClass";
            this.lstServiceClass.Size = new System.Drawing.Size(139, 95);
            this.lstServiceClass.TabIndex = 51;
            this.lstServiceClass.SelectedIndexChanged += new System.EventHandler(this.lstServiceClass_SelectedIndexChanged);
            this.lstServiceClass.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstServiceClass_MouseDoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(323, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "Barcode Option:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lstBarcodeOption
            // 
            this.lstBarcodeOption.FormattingEnabled = true;
            this.lstBarcodeOption.Items.AddRange(new object[] {
            "Mailmark",
            "Manual"});
            this.lstBarcodeOption.Location = new System.Drawing.Point(326, 40);
            this.lstBarcodeOption.Name = "lstBarcodeOption";
            this.lstBarcodeOption.Size = new System.Drawing.Size(139, 95);
            this.lstBarcodeOption.TabIndex = 49;
            this.lstBarcodeOption.SelectedIndexChanged += new System.EventHandler(this.lstBarcodeOption_SelectedIndexChanged);
            // 
            // lstServiceType
            // 
            this.lstServiceType.FormattingEnabled = true;
            this.lstServiceType.Items.AddRange(new object[] {
            "Business Mail",
            "Advertising Mail",
            "Publishing Mail",
            "Subscription Mail",
            "Partially Addressed"});
            this.lstServiceType.Location = new System.Drawing.Point(12, 40);
            this.lstServiceType.Name = "lstServiceType";
            this.lstServiceType.Size = new System.Drawing.Size(139, 95);
            this.lstServiceType.TabIndex = 48;
            this.lstServiceType.SelectedIndexChanged += new System.EventHandler(this.lstServiceType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(166, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Sort Option:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lstSortOption
            // 
            this.lstSortOption.FormattingEnabled = true;
            this.lstSortOption.Items.AddRange(new object[] {
            "Low Sort",
            "Unsorted"});
            this.lstSortOption.Location = new System.Drawing.Point(169, 40);
            this.lstSortOption.Name = "lstSortOption";
            this.lstSortOption.Size = new System.Drawing.Size(139, 95);
            this.lstSortOption.TabIndex = 46;
            this.lstSortOption.SelectedIndexChanged += new System.EventHandler(this.lstSortOption_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Service Type:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabUKMail
            // 
            this.tabUKMail.Controls.Add(this.lstSelectUKMail);
            this.tabUKMail.Controls.Add(this.cmdUKMail);
            this.tabUKMail.Location = new System.Drawing.Point(4, 22);
            this.tabUKMail.Name = "tabUKMail";
            this.tabUKMail.Padding = new System.Windows.Forms.Padding(3);
            this.tabUKMail.Size = new System.Drawing.Size(649, 301);
            this.tabUKMail.TabIndex = 1;
            this.tabUKMail.Text = "UK Mail";
            this.tabUKMail.UseVisualStyleBackColor = true;
            // 
            // lstSelectUKMail
            // 
            this.lstSelectUKMail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstSelectUKMail.FullRowSelect = true;
            this.lstSelectUKMail.HideSelection = false;
            this.lstSelectUKMail.Location = new System.Drawing.Point(12, 19);
            this.lstSelectUKMail.MultiSelect = false;
            this.lstSelectUKMail.Name = "lstSelectUKMail";
            this.lstSelectUKMail.Size = new System.Drawing.Size(622, 247);
            this.lstSelectUKMail.TabIndex = 100;
            this.lstSelectUKMail.UseCompatibleStateImageBehavior = false;
            this.lstSelectUKMail.View = System.Windows.Forms.View.Details;
            this.lstSelectUKMail.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSelectUKMail_MouseDoubleClick);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "Code";
            this.columnHeader0.Width = 50;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Service";
            this.columnHeader1.Width = 320;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Format";
            this.columnHeader2.Width = 75;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Machinable";
            this.columnHeader3.Width = 75;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Container";
            this.columnHeader4.Width = 75;
            // 
            // cmdUKMail
            // 
            this.cmdUKMail.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdUKMail.Location = new System.Drawing.Point(513, 272);
            this.cmdUKMail.Name = "cmdUKMail";
            this.cmdUKMail.Size = new System.Drawing.Size(121, 23);
            this.cmdUKMail.TabIndex = 54;
            this.cmdUKMail.Text = "Use UK Mail";
            this.cmdUKMail.UseVisualStyleBackColor = true;
            this.cmdUKMail.Click += new System.EventHandler(this.cmdUKMail_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lstISortService);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cmdInternational);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(649, 301);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "International";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lstISortService
            // 
            this.lstISortService.FormattingEnabled = true;
            this.lstISortService.Items.AddRange(new object[] {
            "Country Sort Low Volume",
            "Country Sort High Volume",
            "Zone Sort",
            "Max Sort"});
            this.lstISortService.Location = new System.Drawing.Point(38, 45);
            this.lstISortService.Name = "lstISortService";
            this.lstISortService.Size = new System.Drawing.Size(319, 108);
            this.lstISortService.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = "Service Type:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdInternational
            // 
            this.cmdInternational.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdInternational.Location = new System.Drawing.Point(474, 207);
            this.cmdInternational.Name = "cmdInternational";
            this.cmdInternational.Size = new System.Drawing.Size(121, 23);
            this.cmdInternational.TabIndex = 50;
            this.cmdInternational.Text = "Next --->";
            this.cmdInternational.UseVisualStyleBackColor = true;
            this.cmdInternational.Click += new System.EventHandler(this.cmdInternational_Click);
            // 
            // Mailsort_Service
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdBack;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdBack);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mailsort_Service";
            this.ShowIcon = false;
            this.Text = "Mailsort - Select Service";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailsort_Service_FormClosed);
            this.Load += new System.EventHandler(this.Mailsort_Service_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabRoyalMail.ResumeLayout(false);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.tabUKMail.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblJobNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabRoyalMail;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListBox lstServiceClass;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox lstBarcodeOption;
        private System.Windows.Forms.ListBox lstServiceType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lstSortOption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabUKMail;
        private System.Windows.Forms.Button cmdUKMail;
        private System.Windows.Forms.ListView lstSelectUKMail;
        private System.Windows.Forms.ColumnHeader columnHeader0;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button cmdInternational;
        private System.Windows.Forms.ListBox lstISortService;
        private System.Windows.Forms.Label label2;
    }
}
