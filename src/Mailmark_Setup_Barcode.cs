/*
 * A licence setup dialog with fields for licencee name, licence number and licence type (Single,
 * Site, Developer or Web), plus Cancel and OK buttons. It wires no event handlers and exposes no
 * members for reading the entered values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using TECIT.TBarCode;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.ServiceModel;

namespace IxleLix
{
	public class Mailmark_Setup_Barcode : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
        private Label label1;
        private TextBox txtLicenceNumber;
        private Label label2;
        private TextBox txtLicencee;
        private Label lblClass;
        private ComboBox cboLicenceType;

		public Mailmark_Setup_Barcode()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer component container when it exists, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLicenceNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLicencee = new System.Windows.Forms.TextBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.cboLicenceType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(419, 397);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(121, 23);
            this.cmdCancel.TabIndex = 40;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdOK.Location = new System.Drawing.Point(551, 397);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 39;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Number:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLicenceNumber
            // 
            this.txtLicenceNumber.Location = new System.Drawing.Point(141, 143);
            this.txtLicenceNumber.MaxLength = 40;
            this.txtLicenceNumber.Name = "txtLicenceNumber";
            this.txtLicenceNumber.Size = new System.Drawing.Size(191, 20);
            this.txtLicenceNumber.TabIndex = 43;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Licencee:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLicencee
            // 
            this.txtLicencee.Location = new System.Drawing.Point(141, 117);
            this.txtLicencee.MaxLength = 40;
            this.txtLicencee.Name = "txtLicencee";
            this.txtLicencee.Size = new System.Drawing.Size(191, 20);
            this.txtLicencee.TabIndex = 45;
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Location = new System.Drawing.Point(45, 173);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(75, 13);
            this.lblClass.TabIndex = 62;
            this.lblClass.Text = "Licence Type:";
            this.lblClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboLicenceType
            // 
            this.cboLicenceType.FormattingEnabled = true;
            this.cboLicenceType.Items.AddRange(new object[] {
            "Single",
            "Site",
            "Developer",
            "Web"});
            this.cboLicenceType.Location = new System.Drawing.Point(141, 169);
            this.cboLicenceType.Name = "cboLicenceType";
            this.cboLicenceType.Size = new System.Drawing.Size(107, 21);
            this.cboLicenceType.TabIndex = 61;
            // 
            // Mailmark_Setup_Barcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 432);
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.cboLicenceType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLicencee);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLicenceNumber);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Name = "Mailmark_Setup_Barcode";
            this.Text = "IxleLix - Barcode Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
