namespace IxleLix
{
    partial class Processor_MSO
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblJobNumber = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmdProcessorStop = new System.Windows.Forms.Button();
            this.cmdProcessorStart = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProgressMessage = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblCustomerName.Location = new System.Drawing.Point(80, 52);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(59, 13);
            this.lblCustomerName.TabIndex = 113;
            this.lblCustomerName.Text = "Customer";
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 112;
            this.label4.Text = "Customer:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblJobNumber
            // 
            this.lblJobNumber.AutoSize = true;
            this.lblJobNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobNumber.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblJobNumber.Location = new System.Drawing.Point(83, 18);
            this.lblJobNumber.Name = "lblJobNumber";
            this.lblJobNumber.Size = new System.Drawing.Size(56, 13);
            this.lblJobNumber.TabIndex = 109;
            this.lblJobNumber.Text = "0000000";
            this.lblJobNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 108;
            this.label10.Text = "Job Number:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdProcessorStop
            // 
            this.cmdProcessorStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdProcessorStop.Location = new System.Drawing.Point(221, 157);
            this.cmdProcessorStop.Name = "cmdProcessorStop";
            this.cmdProcessorStop.Size = new System.Drawing.Size(71, 23);
            this.cmdProcessorStop.TabIndex = 107;
            this.cmdProcessorStop.Text = "Stop";
            this.cmdProcessorStop.UseVisualStyleBackColor = true;
            // 
            // cmdProcessorStart
            // 
            this.cmdProcessorStart.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdProcessorStart.Location = new System.Drawing.Point(298, 157);
            this.cmdProcessorStart.Name = "cmdProcessorStart";
            this.cmdProcessorStart.Size = new System.Drawing.Size(71, 23);
            this.cmdProcessorStart.TabIndex = 106;
            this.cmdProcessorStart.Text = "Start";
            this.cmdProcessorStart.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 117;
            this.label2.Text = "Progress:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 116;
            this.label1.Text = "Message:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblProgressMessage
            // 
            this.lblProgressMessage.AutoSize = true;
            this.lblProgressMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressMessage.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblProgressMessage.Location = new System.Drawing.Point(80, 117);
            this.lblProgressMessage.Name = "lblProgressMessage";
            this.lblProgressMessage.Size = new System.Drawing.Size(110, 13);
            this.lblProgressMessage.TabIndex = 115;
            this.lblProgressMessage.Text = "Progress Message";
            this.lblProgressMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblProgress.Location = new System.Drawing.Point(80, 92);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(14, 13);
            this.lblProgress.TabIndex = 114;
            this.lblProgress.Text = "0";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Processor_MSO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 191);
            this.Controls.Add(this.lblCustomerName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblJobNumber);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmdProcessorStop);
            this.Controls.Add(this.cmdProcessorStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblProgressMessage);
            this.Controls.Add(this.lblProgress);
            this.Name = "Processor_MSO";
            this.Text = "Processor_MSO";
            this.Load += new System.EventHandler(this.Processor_MMK_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblJobNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button cmdProcessorStop;
        private System.Windows.Forms.Button cmdProcessorStart;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblProgressMessage;
        private System.Windows.Forms.Label lblProgress;
    }
}
