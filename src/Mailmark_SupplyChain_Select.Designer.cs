namespace IxleLix
{
    partial class Mailmark_SupplyChain_Select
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
            this.cmdBack = new System.Windows.Forms.Button();
            this.grp = new System.Windows.Forms.GroupBox();
            this.lstSelect = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.cmdSetItemNumber = new System.Windows.Forms.Button();
            this.cmdUKMail = new System.Windows.Forms.Button();
            this.cmdManifestFile = new System.Windows.Forms.Button();
            this.cmdManifests = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdBack
            // 
            this.cmdBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBack.Location = new System.Drawing.Point(575, 456);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(147, 23);
            this.cmdBack.TabIndex = 43;
            this.cmdBack.Text = "Close";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // grp
            // 
            this.grp.Controls.Add(this.lstSelect);
            this.grp.Location = new System.Drawing.Point(12, 12);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(710, 396);
            this.grp.TabIndex = 44;
            this.grp.TabStop = false;
            this.grp.Text = "Select Supply Chain";
            // 
            // lstSelect
            // 
            this.lstSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstSelect.FullRowSelect = true;
            this.lstSelect.HideSelection = false;
            this.lstSelect.Location = new System.Drawing.Point(6, 19);
            this.lstSelect.MultiSelect = false;
            this.lstSelect.Name = "lstSelect";
            this.lstSelect.Size = new System.Drawing.Size(698, 371);
            this.lstSelect.TabIndex = 22;
            this.lstSelect.UseCompatibleStateImageBehavior = false;
            this.lstSelect.View = System.Windows.Forms.View.Details;
            this.lstSelect.SelectedIndexChanged += new System.EventHandler(this.lstSelect_SelectedIndexChanged);
            this.lstSelect.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSelect_MouseDoubleClick);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "ID";
            this.columnHeader0.Width = 65;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mail Originator";
            this.columnHeader1.Width = 165;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Mail Producer";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Carrier";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Bill Payer";
            this.columnHeader4.Width = 150;
            // 
            // cmdNext
            // 
            this.cmdNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdNext.Location = new System.Drawing.Point(575, 414);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(147, 23);
            this.cmdNext.TabIndex = 50;
            this.cmdNext.Text = "Royal Mail eMHS";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRefresh.Location = new System.Drawing.Point(139, 414);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(106, 23);
            this.cmdRefresh.TabIndex = 56;
            this.cmdRefresh.Text = "Refresh List";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmdSetItemNumber
            // 
            this.cmdSetItemNumber.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdSetItemNumber.Location = new System.Drawing.Point(12, 414);
            this.cmdSetItemNumber.Name = "cmdSetItemNumber";
            this.cmdSetItemNumber.Size = new System.Drawing.Size(121, 23);
            this.cmdSetItemNumber.TabIndex = 57;
            this.cmdSetItemNumber.Text = "Set next item number";
            this.cmdSetItemNumber.UseVisualStyleBackColor = true;
            this.cmdSetItemNumber.Click += new System.EventHandler(this.cmdSetItemNumber_Click);
            // 
            // cmdUKMail
            // 
            this.cmdUKMail.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdUKMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUKMail.Location = new System.Drawing.Point(12, 456);
            this.cmdUKMail.Name = "cmdUKMail";
            this.cmdUKMail.Size = new System.Drawing.Size(82, 23);
            this.cmdUKMail.TabIndex = 58;
            this.cmdUKMail.Text = "UK Mail";
            this.cmdUKMail.UseVisualStyleBackColor = true;
            this.cmdUKMail.Visible = false;
            this.cmdUKMail.Click += new System.EventHandler(this.cmdUKMail_Click);
            // 
            // cmdManifestFile
            // 
            this.cmdManifestFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdManifestFile.Location = new System.Drawing.Point(269, 414);
            this.cmdManifestFile.Name = "cmdManifestFile";
            this.cmdManifestFile.Size = new System.Drawing.Size(147, 23);
            this.cmdManifestFile.TabIndex = 61;
            this.cmdManifestFile.Text = "Manifest File";
            this.cmdManifestFile.UseVisualStyleBackColor = true;
            this.cmdManifestFile.Click += new System.EventHandler(this.cmdManifestFile_Click);
            // 
            // cmdManifests
            // 
            this.cmdManifests.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdManifests.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdManifests.Location = new System.Drawing.Point(422, 414);
            this.cmdManifests.Name = "cmdManifests";
            this.cmdManifests.Size = new System.Drawing.Size(147, 23);
            this.cmdManifests.TabIndex = 62;
            this.cmdManifests.Text = "Open Manifests";
            this.cmdManifests.UseVisualStyleBackColor = true;
            this.cmdManifests.Click += new System.EventHandler(this.cmdManifests_Click);
            // 
            // Mailmark_SupplyChain_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.Controls.Add(this.cmdManifests);
            this.Controls.Add(this.cmdManifestFile);
            this.Controls.Add(this.cmdUKMail);
            this.Controls.Add(this.cmdSetItemNumber);
            this.Controls.Add(this.cmdRefresh);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.cmdBack);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mailmark_SupplyChain_Select";
            this.Text = "Mailmark - Select Supply Chain";
            this.Activated += new System.EventHandler(this.Mailmark_SupplyChain_Select_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailmark_SupplyChain_Select_FormClosed);
            this.Load += new System.EventHandler(this.Mailmark_SupplyChain_Select_Load);
            this.grp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.ListView lstSelect;
        private System.Windows.Forms.ColumnHeader columnHeader0;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        public string PreviousFormName = "";
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button cmdRefresh;
        private System.Windows.Forms.Button cmdSetItemNumber;
        private System.Windows.Forms.Button cmdUKMail;
        private System.Windows.Forms.Button cmdManifestFile;
        private System.Windows.Forms.Button cmdManifests;
    }
}
