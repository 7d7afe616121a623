/*
 * Shows the details of one Mailmark job in read-only fields and lets the user run its processing.
 * On load it reads the supply chain parties from a lookup and the class, mail type, format and
 * counts from MailmarkRecords. It also writes the job's result folder and job file name into both
 * JobMailmark and a second job entry taken from Hlp.Jobs. Process starts two timers. timer1 copies
 * the shared Hlp progress values to the status bar, and timerProcess runs one named step per tick,
 * chosen by processStep. A successful item export leads to a completion step that sets
 * progress_status to 20, which enables Next. Back resets the job entry and deletes its result
 * folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace IxleLix
{
	public class EManifest_DSA2 : System.Windows.Forms.Form
	{
		System.ComponentModel.IContainer components;
		
		#region Variables

		/// <summary>
		/// Source of class, mail type, format, counts and batch reference; when null, Load leaves
		/// the detail boxes empty and runProcess exports nothing.
		/// </summary>
		public MailmarkRecords MailmarkRecords;
		/// <summary>
		/// Job entry fetched from Hlp.Jobs under "Mailmark" and JobID during Load; deleteJobFiles
		/// and runProcess write status fields to it, so Load must have run first.
		/// </summary>
		Parameter jobAllMailmark;
		public Parameters Jobs;
		/// <summary>
		/// Set by the caller before the form loads; Load and refreshControls use it without a null
		/// check.
		/// </summary>
		public Parameter JobMailmark;
		public long  ManifestID;
		long previousManifestID;
		public long  BatchID;
		public long MSOBatchID;
		public bool IsNew;
		/// <summary>
		/// Form name passed to Hlp.GetOpenForm when this form closes, so that form can be shown
		/// again.
		/// </summary>
		public string PreviousFormName = "";
        /// <summary>
        /// Gives the product id, its display text and the "information_type" sub-item; Load reads
        /// it only when MailmarkRecords is not null.
        /// </summary>
        public Item ProductItem;
		
		/// <summary>
		/// Load sets this to the job folder; runProcess reassigns it step by step to the nested
		/// mailmark\system folder, so its value depends on whether processing has run.
		/// </summary>
		string Folder = "";		
		/// <summary>
		/// Working folder for the barcode request and response files used by the online barcode
		/// steps.
		/// </summary>
		string FolderSystem = "";
		
		string itemDataFileName = "";

        string product = "";
        /// <summary>
        /// Order id returned by the web service for the barcode request; execute_processing resets
        /// it to 0, and the wait step polls with it.
        /// </summary>
        long orderIdBarcode = 0;
        long serviceID = 0;
        bool allowMailmark;
        bool allowMailmarkUKMail;
        bool testMode;

        /// <summary>
        /// Cleared when processing finishes or there are no records; timer1 stops on the first tick
        /// that sees it false.
        /// </summary>
        bool run = true;
        bool loading = true;
        /// <summary>
        /// Path of job.xml inside the job folder, built in Load.
        /// </summary>
        string jobsFileName = "";
        public string JobID = "";
        public string SupplyChainID = "";
        public string UseEnvironment = "";
        /// <summary>
        /// Name of the step the next timerProcess tick runs; an empty string stops that timer.
        /// </summary>
        private string processStep = "";
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblReturnToSenderPostcode;
        private System.Windows.Forms.TextBox txtReturnToSenderPostcode;
        private System.Windows.Forms.Label lblPostalValue2;
        private System.Windows.Forms.Label lblPostalValue1;
        private System.Windows.Forms.TextBox txtPostalValue;
        private System.Windows.Forms.Label lblDieNumber;
        private System.Windows.Forms.TextBox txtDieNumber;
        private System.Windows.Forms.Label lblProductGroupCode;
        private System.Windows.Forms.TextBox txtProductGroupCode;
        private System.Windows.Forms.Label lblLicenceNumber;
        private System.Windows.Forms.TextBox txtLicenceNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblMailType;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.TextBox txtItemCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtJobReference;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtItemWeight;
        private System.Windows.Forms.Timer timerProcess;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdProcess;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.GroupBox cmsSupplychainIDRefresh;
        private System.Windows.Forms.Label lblSupplyChainID;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSapAccountNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMailProducer;
        private System.Windows.Forms.Label lblCarrier;
        private System.Windows.Forms.Label lblBillPayer;
        private System.Windows.Forms.Label lblMailOriginator;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.TextBox txtFormat;
        private System.Windows.Forms.TextBox txtContainerType;
        private System.Windows.Forms.TextBox txtMailType;
        private System.Windows.Forms.TextBox txtClass;
        private System.Windows.Forms.TextBox txtInformationTypeID;
        private System.Windows.Forms.Button cmdNext;
		#endregion Variables
		
		#region Entry
		

		
		/// <summary>
		/// Callers must set JobMailmark, JobID, SupplyChainID, UseEnvironment and the record and
		/// product fields after construction and before the form is shown, because Load reads them.
		/// </summary>
		public EManifest_DSA2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Entry

		#region Windows Form Designer generated code
		/// <summary>
		/// All process text boxes are disabled, so the user views values and cannot edit them. The
		/// postage value controls start hidden. Both timers are created on the components
		/// container, so Dispose releases them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmdOK = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtFormat = new System.Windows.Forms.TextBox();
			this.txtContainerType = new System.Windows.Forms.TextBox();
			this.txtMailType = new System.Windows.Forms.TextBox();
			this.txtClass = new System.Windows.Forms.TextBox();
			this.txtInformationTypeID = new System.Windows.Forms.TextBox();
			this.txtProduct = new System.Windows.Forms.TextBox();
			this.cmdProcess = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.txtItemWeight = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtJobReference = new System.Windows.Forms.TextBox();
			this.txtItemCount = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.lblReturnToSenderPostcode = new System.Windows.Forms.Label();
			this.txtReturnToSenderPostcode = new System.Windows.Forms.TextBox();
			this.lblPostalValue2 = new System.Windows.Forms.Label();
			this.lblPostalValue1 = new System.Windows.Forms.Label();
			this.txtPostalValue = new System.Windows.Forms.TextBox();
			this.lblDieNumber = new System.Windows.Forms.Label();
			this.txtDieNumber = new System.Windows.Forms.TextBox();
			this.lblProductGroupCode = new System.Windows.Forms.Label();
			this.txtProductGroupCode = new System.Windows.Forms.TextBox();
			this.lblLicenceNumber = new System.Windows.Forms.Label();
			this.txtLicenceNumber = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lblFormat = new System.Windows.Forms.Label();
			this.lblMailType = new System.Windows.Forms.Label();
			this.lblClass = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.timerProcess = new System.Windows.Forms.Timer(this.components);
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmsSupplychainIDRefresh = new System.Windows.Forms.GroupBox();
			this.lblSupplyChainID = new System.Windows.Forms.Label();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblSapAccountNo = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblMailProducer = new System.Windows.Forms.Label();
			this.lblCarrier = new System.Windows.Forms.Label();
			this.lblBillPayer = new System.Windows.Forms.Label();
			this.lblMailOriginator = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblMsg = new System.Windows.Forms.Label();
			this.cmdNext = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.cmsSupplychainIDRefresh.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdOK.Location = new System.Drawing.Point(536, 0);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(121, 23);
			this.cmdOK.TabIndex = 20;
			this.cmdOK.Text = "OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtFormat);
			this.groupBox2.Controls.Add(this.txtContainerType);
			this.groupBox2.Controls.Add(this.txtMailType);
			this.groupBox2.Controls.Add(this.txtClass);
			this.groupBox2.Controls.Add(this.txtInformationTypeID);
			this.groupBox2.Controls.Add(this.txtProduct);
			this.groupBox2.Controls.Add(this.cmdProcess);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.txtItemWeight);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txtJobReference);
			this.groupBox2.Controls.Add(this.txtItemCount);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.lblReturnToSenderPostcode);
			this.groupBox2.Controls.Add(this.txtReturnToSenderPostcode);
			this.groupBox2.Controls.Add(this.lblPostalValue2);
			this.groupBox2.Controls.Add(this.lblPostalValue1);
			this.groupBox2.Controls.Add(this.txtPostalValue);
			this.groupBox2.Controls.Add(this.lblDieNumber);
			this.groupBox2.Controls.Add(this.txtDieNumber);
			this.groupBox2.Controls.Add(this.lblProductGroupCode);
			this.groupBox2.Controls.Add(this.txtProductGroupCode);
			this.groupBox2.Controls.Add(this.lblLicenceNumber);
			this.groupBox2.Controls.Add(this.txtLicenceNumber);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.lblFormat);
			this.groupBox2.Controls.Add(this.lblMailType);
			this.groupBox2.Controls.Add(this.lblClass);
			this.groupBox2.Location = new System.Drawing.Point(8, 109);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(668, 251);
			this.groupBox2.TabIndex = 42;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Process";
			// 
			// txtFormat
			// 
			this.txtFormat.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFormat.Enabled = false;
			this.txtFormat.Location = new System.Drawing.Point(119, 140);
			this.txtFormat.MaxLength = 10;
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.Size = new System.Drawing.Size(197, 13);
			this.txtFormat.TabIndex = 104;
			// 
			// txtContainerType
			// 
			this.txtContainerType.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtContainerType.Enabled = false;
			this.txtContainerType.Location = new System.Drawing.Point(119, 116);
			this.txtContainerType.MaxLength = 10;
			this.txtContainerType.Name = "txtContainerType";
			this.txtContainerType.Size = new System.Drawing.Size(197, 13);
			this.txtContainerType.TabIndex = 103;
			// 
			// txtMailType
			// 
			this.txtMailType.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMailType.Enabled = false;
			this.txtMailType.Location = new System.Drawing.Point(119, 93);
			this.txtMailType.MaxLength = 10;
			this.txtMailType.Name = "txtMailType";
			this.txtMailType.Size = new System.Drawing.Size(197, 13);
			this.txtMailType.TabIndex = 102;
			// 
			// txtClass
			// 
			this.txtClass.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtClass.Enabled = false;
			this.txtClass.Location = new System.Drawing.Point(119, 70);
			this.txtClass.MaxLength = 10;
			this.txtClass.Name = "txtClass";
			this.txtClass.Size = new System.Drawing.Size(197, 13);
			this.txtClass.TabIndex = 101;
			// 
			// txtInformationTypeID
			// 
			this.txtInformationTypeID.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtInformationTypeID.Enabled = false;
			this.txtInformationTypeID.Location = new System.Drawing.Point(119, 47);
			this.txtInformationTypeID.MaxLength = 10;
			this.txtInformationTypeID.Name = "txtInformationTypeID";
			this.txtInformationTypeID.Size = new System.Drawing.Size(197, 13);
			this.txtInformationTypeID.TabIndex = 100;
			// 
			// txtProduct
			// 
			this.txtProduct.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtProduct.Enabled = false;
			this.txtProduct.Location = new System.Drawing.Point(119, 25);
			this.txtProduct.MaxLength = 10;
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.Size = new System.Drawing.Size(292, 13);
			this.txtProduct.TabIndex = 99;
			// 
			// cmdProcess
			// 
			this.cmdProcess.Location = new System.Drawing.Point(271, 208);
			this.cmdProcess.Name = "cmdProcess";
			this.cmdProcess.Size = new System.Drawing.Size(121, 23);
			this.cmdProcess.TabIndex = 98;
			this.cmdProcess.Text = "Process";
			this.cmdProcess.UseVisualStyleBackColor = true;
			this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(34, 116);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 13);
			this.label1.TabIndex = 95;
			this.label1.Text = "Container Type:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(530, 47);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(111, 13);
			this.label11.TabIndex = 68;
			this.label11.Text = "(rounded to nearest g)";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(416, 48);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(67, 13);
			this.label12.TabIndex = 67;
			this.label12.Text = "Item Weight:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtItemWeight
			// 
			this.txtItemWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtItemWeight.Enabled = false;
			this.txtItemWeight.Location = new System.Drawing.Point(484, 47);
			this.txtItemWeight.MaxLength = 4;
			this.txtItemWeight.Name = "txtItemWeight";
			this.txtItemWeight.Size = new System.Drawing.Size(35, 13);
			this.txtItemWeight.TabIndex = 15;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(70, 25);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(47, 13);
			this.label10.TabIndex = 65;
			this.label10.Text = "Product:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(36, 163);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 13);
			this.label9.TabIndex = 63;
			this.label9.Text = "Job Reference:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtJobReference
			// 
			this.txtJobReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtJobReference.Enabled = false;
			this.txtJobReference.Location = new System.Drawing.Point(119, 163);
			this.txtJobReference.Margin = new System.Windows.Forms.Padding(2);
			this.txtJobReference.Name = "txtJobReference";
			this.txtJobReference.Size = new System.Drawing.Size(192, 13);
			this.txtJobReference.TabIndex = 8;
			// 
			// txtItemCount
			// 
			this.txtItemCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtItemCount.Enabled = false;
			this.txtItemCount.Location = new System.Drawing.Point(484, 26);
			this.txtItemCount.MaxLength = 10;
			this.txtItemCount.Name = "txtItemCount";
			this.txtItemCount.Size = new System.Drawing.Size(95, 13);
			this.txtItemCount.TabIndex = 9;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(422, 25);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(61, 13);
			this.label8.TabIndex = 58;
			this.label8.Text = "Item Count:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblReturnToSenderPostcode
			// 
			this.lblReturnToSenderPostcode.AutoSize = true;
			this.lblReturnToSenderPostcode.Location = new System.Drawing.Point(347, 71);
			this.lblReturnToSenderPostcode.Name = "lblReturnToSenderPostcode";
			this.lblReturnToSenderPostcode.Size = new System.Drawing.Size(136, 13);
			this.lblReturnToSenderPostcode.TabIndex = 51;
			this.lblReturnToSenderPostcode.Text = "Return to sender postcode:";
			this.lblReturnToSenderPostcode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtReturnToSenderPostcode
			// 
			this.txtReturnToSenderPostcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtReturnToSenderPostcode.Enabled = false;
			this.txtReturnToSenderPostcode.Location = new System.Drawing.Point(484, 71);
			this.txtReturnToSenderPostcode.MaxLength = 10;
			this.txtReturnToSenderPostcode.Name = "txtReturnToSenderPostcode";
			this.txtReturnToSenderPostcode.Size = new System.Drawing.Size(142, 13);
			this.txtReturnToSenderPostcode.TabIndex = 10;
			// 
			// lblPostalValue2
			// 
			this.lblPostalValue2.AutoSize = true;
			this.lblPostalValue2.Location = new System.Drawing.Point(523, 167);
			this.lblPostalValue2.Name = "lblPostalValue2";
			this.lblPostalValue2.Size = new System.Drawing.Size(103, 13);
			this.lblPostalValue2.TabIndex = 49;
			this.lblPostalValue2.Text = "(price paid in pence)";
			this.lblPostalValue2.Visible = false;
			// 
			// lblPostalValue1
			// 
			this.lblPostalValue1.AutoSize = true;
			this.lblPostalValue1.Location = new System.Drawing.Point(397, 164);
			this.lblPostalValue1.Name = "lblPostalValue1";
			this.lblPostalValue1.Size = new System.Drawing.Size(79, 13);
			this.lblPostalValue1.TabIndex = 48;
			this.lblPostalValue1.Text = "Postage Value:";
			this.lblPostalValue1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblPostalValue1.Visible = false;
			// 
			// txtPostalValue
			// 
			this.txtPostalValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtPostalValue.Enabled = false;
			this.txtPostalValue.Location = new System.Drawing.Point(477, 161);
			this.txtPostalValue.MaxLength = 5;
			this.txtPostalValue.Name = "txtPostalValue";
			this.txtPostalValue.Size = new System.Drawing.Size(35, 13);
			this.txtPostalValue.TabIndex = 14;
			this.txtPostalValue.Visible = false;
			// 
			// lblDieNumber
			// 
			this.lblDieNumber.AutoSize = true;
			this.lblDieNumber.Location = new System.Drawing.Point(417, 137);
			this.lblDieNumber.Name = "lblDieNumber";
			this.lblDieNumber.Size = new System.Drawing.Size(66, 13);
			this.lblDieNumber.TabIndex = 46;
			this.lblDieNumber.Text = "Die Number:";
			this.lblDieNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtDieNumber
			// 
			this.txtDieNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDieNumber.Enabled = false;
			this.txtDieNumber.Location = new System.Drawing.Point(484, 137);
			this.txtDieNumber.MaxLength = 9;
			this.txtDieNumber.Name = "txtDieNumber";
			this.txtDieNumber.Size = new System.Drawing.Size(142, 13);
			this.txtDieNumber.TabIndex = 13;
			// 
			// lblProductGroupCode
			// 
			this.lblProductGroupCode.AutoSize = true;
			this.lblProductGroupCode.Location = new System.Drawing.Point(376, 114);
			this.lblProductGroupCode.Name = "lblProductGroupCode";
			this.lblProductGroupCode.Size = new System.Drawing.Size(107, 13);
			this.lblProductGroupCode.TabIndex = 44;
			this.lblProductGroupCode.Text = "Product Group Code:";
			this.lblProductGroupCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtProductGroupCode
			// 
			this.txtProductGroupCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtProductGroupCode.Enabled = false;
			this.txtProductGroupCode.Location = new System.Drawing.Point(484, 114);
			this.txtProductGroupCode.MaxLength = 6;
			this.txtProductGroupCode.Name = "txtProductGroupCode";
			this.txtProductGroupCode.Size = new System.Drawing.Size(142, 13);
			this.txtProductGroupCode.TabIndex = 12;
			// 
			// lblLicenceNumber
			// 
			this.lblLicenceNumber.AutoSize = true;
			this.lblLicenceNumber.Location = new System.Drawing.Point(395, 93);
			this.lblLicenceNumber.Name = "lblLicenceNumber";
			this.lblLicenceNumber.Size = new System.Drawing.Size(88, 13);
			this.lblLicenceNumber.TabIndex = 42;
			this.lblLicenceNumber.Text = "Licence Number:";
			this.lblLicenceNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtLicenceNumber
			// 
			this.txtLicenceNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtLicenceNumber.Enabled = false;
			this.txtLicenceNumber.Location = new System.Drawing.Point(484, 93);
			this.txtLicenceNumber.MaxLength = 6;
			this.txtLicenceNumber.Name = "txtLicenceNumber";
			this.txtLicenceNumber.Size = new System.Drawing.Size(142, 13);
			this.txtLicenceNumber.TabIndex = 11;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(15, 47);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(103, 13);
			this.label6.TabIndex = 38;
			this.label6.Text = "Information Type ID:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblFormat
			// 
			this.lblFormat.AutoSize = true;
			this.lblFormat.Location = new System.Drawing.Point(75, 140);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(42, 13);
			this.lblFormat.TabIndex = 36;
			this.lblFormat.Text = "Format:";
			this.lblFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMailType
			// 
			this.lblMailType.AutoSize = true;
			this.lblMailType.Location = new System.Drawing.Point(61, 93);
			this.lblMailType.Name = "lblMailType";
			this.lblMailType.Size = new System.Drawing.Size(56, 13);
			this.lblMailType.TabIndex = 34;
			this.lblMailType.Text = "Mail Type:";
			this.lblMailType.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblClass
			// 
			this.lblClass.AutoSize = true;
			this.lblClass.Location = new System.Drawing.Point(83, 70);
			this.lblClass.Name = "lblClass";
			this.lblClass.Size = new System.Drawing.Size(35, 13);
			this.lblClass.TabIndex = 32;
			this.lblClass.Text = "Class:";
			this.lblClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// timer1
			// 
			this.timer1.Interval = 250;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripProgressBar1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 439);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(664, 22);
			this.statusStrip1.TabIndex = 44;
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
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "csv";
			// 
			// timerProcess
			// 
			this.timerProcess.Interval = 500;
			this.timerProcess.Tick += new System.EventHandler(this.timerProcess_Tick);
			// 
			// cmdBack
			// 
			this.cmdBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdBack.Location = new System.Drawing.Point(7, 436);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(121, 23);
			this.cmdBack.TabIndex = 52;
			this.cmdBack.Text = "<--- Back";
			this.cmdBack.UseVisualStyleBackColor = true;
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// cmsSupplychainIDRefresh
			// 
			this.cmsSupplychainIDRefresh.Controls.Add(this.lblSupplyChainID);
			this.cmsSupplychainIDRefresh.Controls.Add(this.lblEndDate);
			this.cmsSupplychainIDRefresh.Controls.Add(this.label2);
			this.cmsSupplychainIDRefresh.Controls.Add(this.lblSapAccountNo);
			this.cmsSupplychainIDRefresh.Controls.Add(this.label3);
			this.cmsSupplychainIDRefresh.Controls.Add(this.lblMailProducer);
			this.cmsSupplychainIDRefresh.Controls.Add(this.lblCarrier);
			this.cmsSupplychainIDRefresh.Controls.Add(this.lblBillPayer);
			this.cmsSupplychainIDRefresh.Controls.Add(this.lblMailOriginator);
			this.cmsSupplychainIDRefresh.Controls.Add(this.label4);
			this.cmsSupplychainIDRefresh.Controls.Add(this.label13);
			this.cmsSupplychainIDRefresh.Controls.Add(this.label14);
			this.cmsSupplychainIDRefresh.Controls.Add(this.label15);
			this.cmsSupplychainIDRefresh.Controls.Add(this.label16);
			this.cmsSupplychainIDRefresh.Location = new System.Drawing.Point(8, 12);
			this.cmsSupplychainIDRefresh.Name = "cmsSupplychainIDRefresh";
			this.cmsSupplychainIDRefresh.Size = new System.Drawing.Size(668, 85);
			this.cmsSupplychainIDRefresh.TabIndex = 54;
			this.cmsSupplychainIDRefresh.TabStop = false;
			this.cmsSupplychainIDRefresh.Text = "Supply Chain";
			// 
			// lblSupplyChainID
			// 
			this.lblSupplyChainID.AutoSize = true;
			this.lblSupplyChainID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSupplyChainID.Location = new System.Drawing.Point(108, 19);
			this.lblSupplyChainID.Name = "lblSupplyChainID";
			this.lblSupplyChainID.Size = new System.Drawing.Size(102, 13);
			this.lblSupplyChainID.TabIndex = 54;
			this.lblSupplyChainID.Text = "Supply Chain ID:";
			this.lblSupplyChainID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = true;
			this.lblEndDate.Location = new System.Drawing.Point(108, 65);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(55, 13);
			this.lblEndDate.TabIndex = 53;
			this.lblEndDate.Text = "End Date:";
			this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(47, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 52;
			this.label2.Text = "End Date:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSapAccountNo
			// 
			this.lblSapAccountNo.AutoSize = true;
			this.lblSapAccountNo.Location = new System.Drawing.Point(108, 46);
			this.lblSapAccountNo.Name = "lblSapAccountNo";
			this.lblSapAccountNo.Size = new System.Drawing.Size(89, 13);
			this.lblSapAccountNo.TabIndex = 51;
			this.lblSapAccountNo.Text = "Sap Account No:";
			this.lblSapAccountNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 13);
			this.label3.TabIndex = 50;
			this.label3.Text = "SAP Account No:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMailProducer
			// 
			this.lblMailProducer.AutoSize = true;
			this.lblMailProducer.Location = new System.Drawing.Point(378, 31);
			this.lblMailProducer.Name = "lblMailProducer";
			this.lblMailProducer.Size = new System.Drawing.Size(75, 13);
			this.lblMailProducer.TabIndex = 49;
			this.lblMailProducer.Text = "Mail Producer:";
			this.lblMailProducer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCarrier
			// 
			this.lblCarrier.AutoSize = true;
			this.lblCarrier.Location = new System.Drawing.Point(378, 46);
			this.lblCarrier.Name = "lblCarrier";
			this.lblCarrier.Size = new System.Drawing.Size(40, 13);
			this.lblCarrier.TabIndex = 48;
			this.lblCarrier.Text = "Carrier:";
			this.lblCarrier.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblBillPayer
			// 
			this.lblBillPayer.AutoSize = true;
			this.lblBillPayer.Location = new System.Drawing.Point(378, 62);
			this.lblBillPayer.Name = "lblBillPayer";
			this.lblBillPayer.Size = new System.Drawing.Size(53, 13);
			this.lblBillPayer.TabIndex = 47;
			this.lblBillPayer.Text = "Bill Payer:";
			this.lblBillPayer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMailOriginator
			// 
			this.lblMailOriginator.AutoSize = true;
			this.lblMailOriginator.Location = new System.Drawing.Point(378, 15);
			this.lblMailOriginator.Name = "lblMailOriginator";
			this.lblMailOriginator.Size = new System.Drawing.Size(77, 13);
			this.lblMailOriginator.TabIndex = 46;
			this.lblMailOriginator.Text = "Mail Originator:";
			this.lblMailOriginator.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(297, 31);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 13);
			this.label4.TabIndex = 45;
			this.label4.Text = "Mail Producer:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(332, 46);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(40, 13);
			this.label13.TabIndex = 44;
			this.label13.Text = "Carrier:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(319, 62);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 13);
			this.label14.TabIndex = 43;
			this.label14.Text = "Bill Payer:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(295, 15);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(77, 13);
			this.label15.TabIndex = 42;
			this.label15.Text = "Mail Originator:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(16, 19);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(86, 13);
			this.label16.TabIndex = 41;
			this.label16.Text = "Supply Chain ID:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblMsg);
			this.panel1.Controls.Add(this.cmdOK);
			this.panel1.Location = new System.Drawing.Point(13, 382);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(660, 42);
			this.panel1.TabIndex = 55;
			// 
			// lblMsg
			// 
			this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMsg.ForeColor = System.Drawing.Color.OrangeRed;
			this.lblMsg.Location = new System.Drawing.Point(0, 0);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblMsg.Size = new System.Drawing.Size(660, 42);
			this.lblMsg.TabIndex = 49;
			this.lblMsg.Text = "Error Message";
			this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmdNext
			// 
			this.cmdNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdNext.Location = new System.Drawing.Point(555, 436);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(121, 23);
			this.cmdNext.TabIndex = 56;
			this.cmdNext.Text = "Next --->";
			this.cmdNext.UseVisualStyleBackColor = true;
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// EManifest_DSA2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(664, 461);
			this.ControlBox = false;
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.cmsSupplychainIDRefresh);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "EManifest_DSA2";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Mailmark Job";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EManifest_DSA2_FormClosed);
			this.Load += new System.EventHandler(this.EManifest_DSA2_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.cmsSupplychainIDRefresh.ResumeLayout(false);
			this.cmsSupplychainIDRefresh.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		#region GUI

		private void EManifest_DSA2_Load(object sender, System.EventArgs e)
		{
            // Hlp supplies a shared size, which replaces the designer's client size.
            Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);
			this.Text = string.Format("DSA Manifest file import - SupplyChainID: {0} - Job: {1} ",SupplyChainID, JobID);
            lblMsg.Text = ""; 
			loading = true;

            lblSupplyChainID.Text = SupplyChainID;
            // The supply chain entry is looked up by environment and id, and its fields are read
            // without a null check.
            Parameter d = Hlp.Mailmark.SupplyChainIDList.GetParameter(UseEnvironment, SupplyChainID);
            lblMailOriginator.Text = d.GetItemValue("MailOriginatorName");
            lblMailProducer.Text = d.GetItemValue("MailingAgentName");
            lblCarrier.Text = d.GetItemValue("CarrierName");
            lblBillPayer.Text = d.GetItemValue("PayerName");
            lblSapAccountNo.Text = d.GetItemValue("SAPAccountNo");
            lblEndDate.Text = d.GetItemValue("EndDate");  

			// For JobID 17 this gives "<ResultFilesFolder>\17", and jobsFileName becomes
			// "<ResultFilesFolder>\17\job.xml".
			Folder = string.Format ("{0}\\{1}", Hlp.ResultFilesFolder, JobID);	
			jobsFileName = string.Format("{0}\\job.xml",Folder);
			// The same folder and file name go into both parameter objects, so either one can
			// locate the job's files.
			JobMailmark.SetItemValue("result_files_folder", Folder);
			JobMailmark.SetItemValue("jobs_file_name", jobsFileName);
            jobAllMailmark = Hlp.Jobs.GetParameter("Mailmark", JobID); 
			jobAllMailmark.SetItemValue("result_files_folder", Folder);
			jobAllMailmark.SetItemValue("jobs_file_name", jobsFileName);
            if (MailmarkRecords != null)
            {
                jobAllMailmark.SetItemValue("item_count", MailmarkRecords.ItemCount.ToString());

                product = ProductItem.Id;
                txtProduct.Text = ProductItem.Value;

                // Each box shows the lookup description followed by the raw code in brackets.
                txtClass.Text = string.Format("{0} ({1})", Hlp.Mailmark.LetterClasses.GetValueFromId(MailmarkRecords.Class), MailmarkRecords.Class);
                txtMailType.Text = string.Format("{0} ({1})", Hlp.Mailmark.MailTypes.GetValueFromId(MailmarkRecords.MailType), MailmarkRecords.MailType);
                txtFormat.Text = string.Format("{0} ({1})", Hlp.Mailmark.LetterFormats.GetValueFromId(MailmarkRecords.Format), MailmarkRecords.Format);
                // The information type comes from the product item's sub-items, not from the
                // records.
                string s = ProductItem.Items.GetValueFromId("information_type");
                txtInformationTypeID.Text = string.Format("{0} ({1})", Hlp.Mailmark.InformationTypeIDs.GetValueFromId(s), s);
                txtContainerType.Text = MailmarkRecords.ContainerType;

                txtItemCount.Text = MailmarkRecords.ItemCount.ToString();
                txtJobReference.Text = MailmarkRecords.BatchReference;
                txtItemWeight.Text = MailmarkRecords.Weight.ToString();
            }
            // A job reopened with progress_status already at 20 gets Next enabled without being
            // processed again.
            refreshControls();
			loading = false;
		}

		private void EManifest_DSA2_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Next hides this form rather than closing it, so this handler runs only when the form
			// is closed, as Back does.
			Form frm = Hlp.GetOpenForm(PreviousFormName);
			if (frm != null)
			{
				frm.Show();
				frm.Location = this.Location;
			}
		}

		private void cmdBack_Click(object sender, System.EventArgs e)
		{
            // The job entry is reset and its folder deleted first; Close then raises FormClosed,
            // which brings back the previous form.
            deleteJobFiles();
            this.Close();
		}

        /// <summary>
        /// Clears the batch, status text, reference and completion date, sets progress_status to 0
        /// and deletes the result folder recorded at Load.
        /// </summary>
        private void deleteJobFiles()
        {
            if (JobMailmark != null)
            {
                jobAllMailmark.SetItemValue("batch_id", "0");
                jobAllMailmark.SetItemValue("progress_status_desc", "");
                jobAllMailmark.SetItemValue("job_reference", "");
                jobAllMailmark.SetItemValue("date_completed", "");
                JobMailmark.SetItemValue("progress_status", "0");
                Hlp.DeleteFolder(JobMailmark.GetItemValue("result_files_folder"));
            }

        }
        #endregion GUI
        #region Supporting Logic

        private void cboInformationTypeID_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void cboBarcodeFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            
        }

        private void refreshControls()
        {
            // Next is enabled only for status 20, the value execute_complete writes.
            cmdNext.Enabled = false;

            if (JobMailmark.GetItemValueLong("progress_status") == 20)
            {
                cmdNext.Enabled = true;
            }
        }
        private void showHideFields()
        {
        }

        /// <summary>
        /// Copies the shared Hlp progress message and percent to the strip. The label is hidden
        /// when the message is empty and the bar is hidden at 0. Hlp.DoEvents lets the form repaint
        /// between long steps.
        /// </summary>
        private void statusBarUpdate()
		{
			toolStripStatusLabel1.Text = Hlp.ProgressMessage;

			toolStripProgressBar1.Value = Hlp.ProgressPercent;
			if (Hlp.ProgressMessage != "")
			{
				toolStripStatusLabel1.Visible = true;
			}
			else
			{
				toolStripStatusLabel1.Visible = false;
			}
			if (Hlp.ProgressPercent > 0)
			{
				toolStripProgressBar1.Visible = true;
			}
			else
			{
				toolStripProgressBar1.Visible = false;
			}
			Hlp.DoEvents();
		}
        #endregion Supporting Logic 
        #region Events
		private void cmdProcess_Click(object sender, System.EventArgs e)
		{
			// Hlp.Errors is replaced so that execute_complete reports only errors from this run.
			Hlp.ProgressMessage = "Starting Process";
			this.statusBarUpdate();
			timer1.Start();
			this.run = true;
			Hlp.Errors = new Items();

            // setJobData returns true, so Process always queues execute_processing and starts the
            // step timer.
            if (setJobData())
            {
                processStep = "execute_processing";
                timerProcess.Start();
            }
		}
		

        /// <summary>
        /// Always returns true; cmdProcess_Click uses it as the gate before processing starts.
        /// </summary>
        private bool setJobData()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Copies the form's values into JobMailmark and keeps the return-to-sender postcode under
        /// "AAA"/"LastValues" in Hlp.Jobs.
        /// </summary>
        private void saveJobData()
        {
            Hlp.Jobs.SetItemValue("AAA", "LastValues", "return_to_sender_postcode", this.txtReturnToSenderPostcode.Text);

            JobMailmark.SetItemValue("supply_chain_id", SupplyChainID);
            JobMailmark.SetItemValue("item_weight", txtItemWeight.Text);
            JobMailmark.SetItemValue("job_reference", txtJobReference.Text);
            JobMailmark.SetItemValue("licence_number", txtLicenceNumber.Text);
            JobMailmark.SetItemValue("return_to_sender_postcode", txtReturnToSenderPostcode.Text);
            JobMailmark.SetItemValue("container_type", txtContainerType.Text);
        }

        /// <summary>
        /// Creates &lt;ResultFilesFolder&gt;\&lt;JobID&gt;, then its mailmark subfolder, then
        /// system inside that, one level at a time, and exports the items there. For JobID 17 the
        /// export file is item_data_17.csv.
        /// </summary>
        private void runProcess()
        {
            if (run)
            {
                Folder = string.Format ("{0}\\{1}", Hlp.ResultFilesFolder, JobID);
                Hlp.CreateFolder(Folder);
                Folder = string.Format("{0}\\mailmark", Folder);
                Hlp.CreateFolder(Folder);
                Folder = string.Format("{0}\\system", Folder);
                Hlp.CreateFolder(Folder);

                Hlp.ProgressMessage = "Exporting item file";
                Hlp.ProgressPercent = 0;
                this.statusBarUpdate();
                if (MailmarkRecords != null)
                {
                    Response r = MailmarkRecords.ExportItemDataCsv(string.Format("{0}\\item_data_{1}.csv", Folder, JobID));
                    if (r.Success)
                    {
                        // Only a successful export updates the job entry and queues
                        // execute_complete. progress_status_desc is written twice, and "Ready to
                        // upload" is the value that remains.
                        jobAllMailmark.SetItemValue("batch_id", "0");
                        jobAllMailmark.SetItemValue("item_count", MailmarkRecords.ItemCount.ToString());
                        jobAllMailmark.SetItemValue("progress_status_desc", "Processing complete");
                        jobAllMailmark.SetItemValue("job_reference", MailmarkRecords.BatchReference);
                        JobMailmark.SetItemValue("job_reference", MailmarkRecords.BatchReference);
                        jobAllMailmark.SetItemValue("supply_chain_id", SupplyChainID);
                        jobAllMailmark.SetItemValue("date_completed", Hlp.FormatDateTime(System.DateTime.Now));
                        jobAllMailmark.SetItemValue("progress_status_desc", "Ready to upload");
                        jobAllMailmark.SetItemValue("mmk_job_status_code", "29");
                        processStep = "execute_complete";
                    }
                }
                else
                {
                    // Clearing run makes timer1 stop and reset the shared progress on its next
                    // tick.
                    run = false;
                }
            }
        }
		#region Buttons
		/// <summary>
		/// Opens the current Folder in the shell if it exists; after processing, Folder is the
		/// mailmark\system subfolder.
		/// </summary>
		private void cmdOpenResultsFolder_Click(object sender, EventArgs e)
		{
			if (Directory.Exists(Folder))
			{
				System.Diagnostics.Process.Start(Folder);
			}
		}


        #endregion Buttons

        /// <summary>
        /// Runs every 250 ms. Once run is false it stops, zeroes the shared progress, and the final
        /// update hides the label and the bar.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
		{
			if (run == false)
			{
				timer1.Stop();
				Hlp.ProgressMessage = "";
				Hlp.ProgressPercent = 0;
			}
			statusBarUpdate();
		}

        #region Process Timer
        private void timerProcess_Tick(object sender, EventArgs e)
        {
            // Stopping before the step runs keeps slow steps, such as web calls or modal message
            // boxes, from being re-entered by the next tick.
            timerProcess.Stop();
            // A step name with no case leaves processStep unchanged, so the timer restarts and the
            // same name is checked on the next tick.
            switch (processStep)
            {
                case "execute_processing":
                    execute_processing();
                    break;
                case "execute_export_data":
                    execute_export_data();
                    break;
                case "execute_complete":
                    execute_complete();
                    break;
                case "execute_barcode_images_online":
                    execute_barcode_images_online();
                    break;
                case "execute_barcode_images_online_wait":
                    execute_barcode_images_online_wait();
                    break;
            }
            if (processStep == "")
            {
                timerProcess.Stop();
            }
            else
            {
                timerProcess.Start();
            }
        }
        /// <summary>
        /// Clears any earlier barcode order id, then runs the export; runProcess sets the next
        /// step.
        /// </summary>
        private void execute_processing()
        {
            Hlp.ProgressMessage = "Starting Processing at: " + Hlp.FormatDateTime(DateTime.Now);
            orderIdBarcode = 0;
            runProcess();
        }
        /// <summary>
        /// Copies job_reference and container_type back into the records before exporting to
        /// itemDataFileName. It moves on to "execute_barcode_images" whether or not the export
        /// succeeded.
        /// </summary>
        private void execute_export_data()
		{
            Hlp.ProgressMessage = "Starting Data Export at: " + Hlp.FormatDateTime(DateTime.Now);
            statusBarUpdate();

            MailmarkRecords.BatchReference = JobMailmark.GetItemValue("job_reference");
            MailmarkRecords.ContainerType = JobMailmark.GetItemValue("container_type");
            Response r = MailmarkRecords.ExportItemDataCsv(itemDataFileName);
			if (r.Success)
			{
				Hlp.ProgressMessage = "Completed Data Export at: " + Hlp.FormatDateTime(DateTime.Now);
			}

            processStep = "execute_barcode_images";
        }
        private void execute_complete()
        {
            // Writes status 20, which refreshControls then uses to enable Next.
            JobMailmark.SetItemValue("process_complete", Hlp.FormatDateTime(System.DateTime.Now));
            JobMailmark.SetItemValue("item_count", MailmarkRecords.ItemCount.ToString());
            JobMailmark.SetItemValue("progress_status", "20");

            jobAllMailmark.SetItemValue("item_count", MailmarkRecords.Count.ToString());

            refreshControls();

            Hlp.ProgressMessage = "Finished Processing at: " + Hlp.FormatDateTime(DateTime.Now);
            statusBarUpdate();
            // These boxes are modal, and the step timer stays stopped until they are dismissed.
            // Each collected error gets its own box after the summary.
            MessageBox.Show("Processing complete...", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            foreach (Item item in Hlp.Errors)
            {
                MessageBox.Show("Error: " + item.Id + " - " + item.Value + " - " + item.Tag, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // Clearing run stops timer1, and the empty step stops timerProcess.
            run = false;
            processStep = "";
        }
        /// <summary>
        /// Removes old barcode files and writes a fresh request CSV. It then creates a web order,
        /// reads it back for its pickup id, zips and uploads the CSV, marks the file uploaded, and
        /// switches to polling every 5 s. If any check fails, processStep stays unchanged, so this
        /// whole step runs again on the next tick.
        /// </summary>
        private void execute_barcode_images_online()
        {
            Hlp.ProgressMessage = "Generating barcodes online: " + Hlp.FormatDateTime(DateTime.Now);
            Hlp.DoEvents();

            ProcessorOrder o = new ProcessorOrder();
            o.CustomerID = Hlp.CustomerID;
            o.ProductID = 960;
            o.ProcessType = "Z";
            o.FileUploaded = "N";
            o.Processed = "N";
            o.Accepted = "N";
            o.FinalProcess = "N";
            o.Items = new Items();
            string d = JobMailmark.GetItemValue("barcode_format");
            o.Items.Add(new Item() { Id = "barcode_format", Value = d });
            o.Items.Add(new Item() { Id = "barcode_file_type", Value = MailmarkRecords.BarcodeFileType });
            o.Items.Add(new Item() { Id = "total_items", Value = MailmarkRecords.Count.ToString() });

            Hlp.DeleteFile(FolderSystem + "\\barcode_request.zip");
            Hlp.DeleteFile(FolderSystem + "\\barcode_return.csv");
            Hlp.DeleteFile(FolderSystem + "\\barcode_return.zip");
            MailmarkRecords.ExportBarcodeStringsOnline(FolderSystem + "\\barcode_request.csv");

            ProcessorResponse r = Hlp.MsoWS.Desktop_NewJob(o);
            if (r.Success)
            {
                orderIdBarcode = r.OrderID;
                ProcessorResponse rfo = Hlp.MsoWS.Desktop_GetOrder(orderIdBarcode, false);
                if (rfo.Success)
                {
                    if (Hlp.FileExists(FolderSystem + "\\barcode_request.csv"))
                    {
                        //Zip up the request file
                        Hlp.ZipAddToZipFile(FolderSystem + "\\barcode_request.zip", FolderSystem + "\\barcode_request.csv", "barcode_request.csv");
                        Hlp.DeleteFile(FolderSystem + "\\barcode_request.csv");
                        //upload file and tell server we're done.

                        string FolderUpload = string.Format("{0}\\{1}_R_{2}", Hlp.MsoWS.Path_Download, orderIdBarcode.ToString("0000000"), rfo.Order.PickupID);
                        Hlp.MsoWS.Processor_UploadFile(FolderSystem + "\\barcode_request.zip", "barcode_request.zip", FolderUpload);
                        Hlp.MsoWS.Processor_SetFileUploaded(orderIdBarcode);

                        Hlp.DeleteFile(FolderSystem + "\\barcode_request.zip");
                        Hlp.DeleteFile(FolderSystem + "\\barcode_return.csv");
                        Hlp.DeleteFile(FolderSystem + "\\barcode_return.zip");

                        this.timerProcess.Interval = 5000;
                        processStep = "execute_barcode_images_online_wait";
                    }
                }
            }
        }
        /// <summary>
        /// Polls the order once per tick. At 90% or more it downloads the barcodes, queues
        /// "execute_labels" and restores the 500 ms interval. Below 90% it stays on this step every
        /// 5 s. A failed poll leaves the step and interval as they are.
        /// </summary>
        private void execute_barcode_images_online_wait()
        {
            long PercentComplete = 0;
            ProcessorResponse r = Hlp.MsoWS.Desktop_GetOrder(orderIdBarcode, false);
            if (r.Success)
            {
                PercentComplete = r.Order.PercentComplete;

                if (PercentComplete >= 90)
                {
                    Hlp.ProgressMessage = string.Format("{0}: {1}%", r.Order.ProcessingStatus, PercentComplete.ToString("0")).PadRight(35, ' ');
                    Hlp.DoEvents();
                    execute_barcode_images_online_download(r.OrderID, r.Order.PickupID);
                    processStep = "execute_labels";
                    timerProcess.Interval = 500;
                }
                else
                {
                    // For 40% complete the bar shows 5 + 40 × 1.10 = 49.
                    Hlp.ProgressPercent = Convert.ToInt16(5 + (PercentComplete * 1.10));
                    Hlp.ProgressMessage = string.Format("{0}: {1}%", r.Order.ProcessingStatus, PercentComplete.ToString("0")).PadRight(35, ' ');
                    Hlp.DoEvents();
                    processStep = "execute_barcode_images_online_wait";
                    timerProcess.Interval = 5000;
                }
            }
        }
        /// <summary>
        /// Returns true only when the zip was downloaded and unzipped into Folder\Barcodes. The zip
        /// is deleted only in that case, and any older Barcodes folder is removed first.
        /// </summary>
        private bool execute_barcode_images_online_download(long orderID, string downloadID)
        {
            bool result = false;
            if (Hlp.FolderExists(FolderSystem))
            {
                string fu = Folder + "\\Barcodes";
                Hlp.DeleteFolder(fu);
                long PercentComplete = 95;
                Hlp.ProgressMessage = string.Format("Downloading Barcode Images: {0}%", PercentComplete.ToString("0")).PadRight(35, ' ');
                Hlp.DoEvents();
                // For order 4521 and download ID "P9", the file is fetched from
                // "<UrlIxleLix>/download/0004521_R_P9/barcode_response.zip".
                string FolderDownload = string.Format("{0}/download/{1}_R_{2}", Hlp.UrlIxleLix, orderID.ToString("0000000"), downloadID);
                string FileName = "barcode_response" + ".zip";
                string FileNameEx = FolderSystem + "\\" + FileName;
                Hlp.DeleteFile(FileNameEx);
                Hlp.DownloadWebFile(FolderDownload + "/" + FileName, FileNameEx, true);
                if (Hlp.FileExists(FileNameEx))
                {
                    PercentComplete = 98;
                    Hlp.ProgressMessage = string.Format("Unzipping Barcode Images: {0}%", PercentComplete.ToString("0")).PadRight(35, ' ');
                    Hlp.DoEvents();
                    // The downloaded zip is kept unless unzipping produced the Barcodes folder.
                    Hlp.ZipUnzipFolder(FileNameEx, fu);
                    if (Hlp.FolderExists(fu))
                    {
                        Hlp.DeleteFile(FileNameEx);
                        result = true;
                    }
                }
            }
            return result;
        }

        #endregion Process Timer

        private void cmdNext_Click(object sender, EventArgs e)
        {
            Hlp.Jobs.SetItemValue("AAA", "LastValues", "manifest_id","");
            Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", this.JobID);

            // JobID "17" stores "18" as NextJobID. This conversion is outside the try block, so a
            // non-numeric JobID throws before the job lists are saved.
            long x = Convert.ToInt64(this.JobID);
            Hlp.Jobs.SetItemValue("AAA", "NextValues", "NextJobID", (x+1).ToString());

            // Both job lists are saved before the next form opens, so it reads the updated values.
            Jobs.Save(true);
            Hlp.Jobs.Save(true);

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                EManifest_Manifest frm = new EManifest_Manifest();
                // The next form returns to "StartForm" when closed, not to this form, which is
                // only hidden.
                frm.PreviousFormName = "StartForm";
                frm.JobID = JobID;
                frm.SupplyChainID = SupplyChainID;
                frm.UseEnvironment = UseEnvironment;
                frm.Show();
                frm.Icon = this.Icon;
                frm.Location = this.Location;
                this.Hide();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show( "Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion Events
    }
}
