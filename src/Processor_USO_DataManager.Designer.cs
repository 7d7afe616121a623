namespace IxleLix
{
    partial class Processor_USO_DataManager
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
            this.components = new System.ComponentModel.Container();
            this.grpImport = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmdOpenFileDialog = new System.Windows.Forms.Button();
            this.cmdImportAccess = new System.Windows.Forms.Button();
            this.cmdImportJson = new System.Windows.Forms.Button();
            this.cmdImportOptimised = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRecordCount = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmdClose = new System.Windows.Forms.Button();
            this.grpImport.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpImport
            // 
            this.grpImport.Controls.Add(this.label2);
            this.grpImport.Controls.Add(this.txtFileName);
            this.grpImport.Controls.Add(this.cmdOpenFileDialog);
            this.grpImport.Controls.Add(this.cmdImportAccess);
            this.grpImport.Controls.Add(this.cmdImportJson);
            this.grpImport.Controls.Add(this.cmdImportOptimised);
            this.grpImport.Controls.Add(this.label1);
            this.grpImport.Controls.Add(this.lblRecordCount);
            this.grpImport.Location = new System.Drawing.Point(12, 12);
            this.grpImport.Name = "grpImport";
            this.grpImport.Size = new System.Drawing.Size(710, 150);
            this.grpImport.TabIndex = 0;
            this.grpImport.TabStop = false;
            this.grpImport.Text = "USO Forward Calendar";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "USO Import File:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(110, 29);
            this.txtFileName.MaxLength = 250;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(540, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // cmdOpenFileDialog
            // 
            this.cmdOpenFileDialog.Location = new System.Drawing.Point(656, 29);
            this.cmdOpenFileDialog.Name = "cmdOpenFileDialog";
            this.cmdOpenFileDialog.Size = new System.Drawing.Size(29, 20);
            this.cmdOpenFileDialog.TabIndex = 2;
            this.cmdOpenFileDialog.Text = "...";
            this.cmdOpenFileDialog.UseVisualStyleBackColor = true;
            this.cmdOpenFileDialog.Click += new System.EventHandler(this.cmdOpenFileDialog_Click);
            // 
            // cmdImportAccess
            // 
            this.cmdImportAccess.Location = new System.Drawing.Point(110, 66);
            this.cmdImportAccess.Name = "cmdImportAccess";
            this.cmdImportAccess.Size = new System.Drawing.Size(132, 23);
            this.cmdImportAccess.TabIndex = 3;
            this.cmdImportAccess.Text = "Import to Access";
            this.cmdImportAccess.UseVisualStyleBackColor = true;
            this.cmdImportAccess.Click += new System.EventHandler(this.cmdImportAccess_Click);
            // 
            // cmdImportJson
            // 
            this.cmdImportJson.Location = new System.Drawing.Point(248, 66);
            this.cmdImportJson.Name = "cmdImportJson";
            this.cmdImportJson.Size = new System.Drawing.Size(132, 23);
            this.cmdImportJson.TabIndex = 4;
            this.cmdImportJson.Text = "Import Json";
            this.cmdImportJson.UseVisualStyleBackColor = true;
            this.cmdImportJson.Click += new System.EventHandler(this.cmdImportJson_Click);
            // 
            // cmdImportOptimised
            // 
            this.cmdImportOptimised.Location = new System.Drawing.Point(386, 66);
            this.cmdImportOptimised.Name = "cmdImportOptimised";
            this.cmdImportOptimised.Size = new System.Drawing.Size(132, 23);
            this.cmdImportOptimised.TabIndex = 5;
            this.cmdImportOptimised.Text = "Import Optimised";
            this.cmdImportOptimised.UseVisualStyleBackColor = true;
            this.cmdImportOptimised.Click += new System.EventHandler(this.cmdImportOptimised_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Records read:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.AutoSize = true;
            this.lblRecordCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordCount.Location = new System.Drawing.Point(110, 110);
            this.lblRecordCount.Name = "lblRecordCount";
            this.lblRecordCount.Size = new System.Drawing.Size(14, 13);
            this.lblRecordCount.TabIndex = 7;
            this.lblRecordCount.Text = "0";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "csv";
            this.openFileDialog1.Filter = "CSV files|*.csv|All files|*.*";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 469);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(734, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(594, 436);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(128, 26);
            this.cmdClose.TabIndex = 1;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // Processor_USO_DataManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.ControlBox = false;
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.grpImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Processor_USO_DataManager";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "USO Manager";
            this.Load += new System.EventHandler(this.Processor_USO_DataManager_Load);
            this.grpImport.ResumeLayout(false);
            this.grpImport.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpImport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button cmdOpenFileDialog;
        private System.Windows.Forms.Button cmdImportAccess;
        private System.Windows.Forms.Button cmdImportJson;
        private System.Windows.Forms.Button cmdImportOptimised;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRecordCount;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button cmdClose;
    }
}
