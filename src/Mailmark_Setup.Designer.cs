namespace IxleLix
{
    partial class Mailmark_Setup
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
            this.grpEMHSTest = new System.Windows.Forms.GroupBox();
            this.grpEMHSProduction = new System.Windows.Forms.GroupBox();
            this.grpUKMailTest = new System.Windows.Forms.GroupBox();
            this.grpUKMailProduction = new System.Windows.Forms.GroupBox();
            this.grpBarcodeLicence = new System.Windows.Forms.GroupBox();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEMHSTestUrl = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEMHSTestUserName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEMHSTestPassword = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEMHSTestParticipantID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEMHSProductionUrl = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEMHSProductionUserName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEMHSProductionPassword = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtEMHSProductionParticipantID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtUKMailTestUrl = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUKMailTestUserName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtUKMailTestPassword = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtUKMailProductionUrl = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtUKMailProductionUserName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtUKMailProductionPassword = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBarcodeLicencee = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboBarcodeLicenceType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtBarcodeLicenceNumber = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtBarcodeLicenceKey = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cboUseEnvironment = new System.Windows.Forms.ComboBox();
            this.chkRunBarcodeImagesOnline = new System.Windows.Forms.CheckBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.grpEMHSTest.SuspendLayout();
            this.grpEMHSProduction.SuspendLayout();
            this.grpUKMailTest.SuspendLayout();
            this.grpUKMailProduction.SuspendLayout();
            this.grpBarcodeLicence.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpEMHSTest
            // 
            this.grpEMHSTest.Controls.Add(this.label1);
            this.grpEMHSTest.Controls.Add(this.txtEMHSTestUrl);
            this.grpEMHSTest.Controls.Add(this.label2);
            this.grpEMHSTest.Controls.Add(this.txtEMHSTestUserName);
            this.grpEMHSTest.Controls.Add(this.label3);
            this.grpEMHSTest.Controls.Add(this.txtEMHSTestPassword);
            this.grpEMHSTest.Controls.Add(this.label4);
            this.grpEMHSTest.Controls.Add(this.txtEMHSTestParticipantID);
            this.grpEMHSTest.Location = new System.Drawing.Point(12, 12);
            this.grpEMHSTest.Name = "grpEMHSTest";
            this.grpEMHSTest.Size = new System.Drawing.Size(350, 128);
            this.grpEMHSTest.TabIndex = 42;
            this.grpEMHSTest.TabStop = false;
            this.grpEMHSTest.Text = "Royal Mail eMHS - Test";
            // 
            // grpEMHSProduction
            // 
            this.grpEMHSProduction.Controls.Add(this.label5);
            this.grpEMHSProduction.Controls.Add(this.txtEMHSProductionUrl);
            this.grpEMHSProduction.Controls.Add(this.label6);
            this.grpEMHSProduction.Controls.Add(this.txtEMHSProductionUserName);
            this.grpEMHSProduction.Controls.Add(this.label7);
            this.grpEMHSProduction.Controls.Add(this.txtEMHSProductionPassword);
            this.grpEMHSProduction.Controls.Add(this.label8);
            this.grpEMHSProduction.Controls.Add(this.txtEMHSProductionParticipantID);
            this.grpEMHSProduction.Location = new System.Drawing.Point(372, 12);
            this.grpEMHSProduction.Name = "grpEMHSProduction";
            this.grpEMHSProduction.Size = new System.Drawing.Size(350, 128);
            this.grpEMHSProduction.TabIndex = 43;
            this.grpEMHSProduction.TabStop = false;
            this.grpEMHSProduction.Text = "Royal Mail eMHS - Production";
            // 
            // grpUKMailTest
            // 
            this.grpUKMailTest.Controls.Add(this.label9);
            this.grpUKMailTest.Controls.Add(this.txtUKMailTestUrl);
            this.grpUKMailTest.Controls.Add(this.label10);
            this.grpUKMailTest.Controls.Add(this.txtUKMailTestUserName);
            this.grpUKMailTest.Controls.Add(this.label11);
            this.grpUKMailTest.Controls.Add(this.txtUKMailTestPassword);
            this.grpUKMailTest.Location = new System.Drawing.Point(12, 146);
            this.grpUKMailTest.Name = "grpUKMailTest";
            this.grpUKMailTest.Size = new System.Drawing.Size(350, 102);
            this.grpUKMailTest.TabIndex = 44;
            this.grpUKMailTest.TabStop = false;
            this.grpUKMailTest.Text = "UK Mail - Test";
            // 
            // grpUKMailProduction
            // 
            this.grpUKMailProduction.Controls.Add(this.label12);
            this.grpUKMailProduction.Controls.Add(this.txtUKMailProductionUrl);
            this.grpUKMailProduction.Controls.Add(this.label13);
            this.grpUKMailProduction.Controls.Add(this.txtUKMailProductionUserName);
            this.grpUKMailProduction.Controls.Add(this.label14);
            this.grpUKMailProduction.Controls.Add(this.txtUKMailProductionPassword);
            this.grpUKMailProduction.Location = new System.Drawing.Point(372, 146);
            this.grpUKMailProduction.Name = "grpUKMailProduction";
            this.grpUKMailProduction.Size = new System.Drawing.Size(350, 102);
            this.grpUKMailProduction.TabIndex = 45;
            this.grpUKMailProduction.TabStop = false;
            this.grpUKMailProduction.Text = "UK Mail - Production";
            // 
            // grpBarcodeLicence
            // 
            this.grpBarcodeLicence.Controls.Add(this.label15);
            this.grpBarcodeLicence.Controls.Add(this.txtBarcodeLicencee);
            this.grpBarcodeLicence.Controls.Add(this.label16);
            this.grpBarcodeLicence.Controls.Add(this.cboBarcodeLicenceType);
            this.grpBarcodeLicence.Controls.Add(this.label17);
            this.grpBarcodeLicence.Controls.Add(this.txtBarcodeLicenceNumber);
            this.grpBarcodeLicence.Controls.Add(this.label18);
            this.grpBarcodeLicence.Controls.Add(this.txtBarcodeLicenceKey);
            this.grpBarcodeLicence.Location = new System.Drawing.Point(12, 254);
            this.grpBarcodeLicence.Name = "grpBarcodeLicence";
            this.grpBarcodeLicence.Size = new System.Drawing.Size(350, 128);
            this.grpBarcodeLicence.TabIndex = 46;
            this.grpBarcodeLicence.TabStop = false;
            this.grpBarcodeLicence.Text = "Barcode Library Licence";
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.label19);
            this.grpOptions.Controls.Add(this.cboUseEnvironment);
            this.grpOptions.Controls.Add(this.chkRunBarcodeImagesOnline);
            this.grpOptions.Location = new System.Drawing.Point(372, 254);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(350, 128);
            this.grpOptions.TabIndex = 47;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Url:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEMHSTestUrl
            // 
            this.txtEMHSTestUrl.Location = new System.Drawing.Point(100, 22);
            this.txtEMHSTestUrl.MaxLength = 250;
            this.txtEMHSTestUrl.Name = "txtEMHSTestUrl";
            this.txtEMHSTestUrl.Size = new System.Drawing.Size(240, 20);
            this.txtEMHSTestUrl.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "User Name:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEMHSTestUserName
            // 
            this.txtEMHSTestUserName.Location = new System.Drawing.Point(100, 48);
            this.txtEMHSTestUserName.MaxLength = 100;
            this.txtEMHSTestUserName.Name = "txtEMHSTestUserName";
            this.txtEMHSTestUserName.Size = new System.Drawing.Size(240, 20);
            this.txtEMHSTestUserName.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Password:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEMHSTestPassword
            // 
            this.txtEMHSTestPassword.Location = new System.Drawing.Point(100, 74);
            this.txtEMHSTestPassword.MaxLength = 100;
            this.txtEMHSTestPassword.Name = "txtEMHSTestPassword";
            this.txtEMHSTestPassword.PasswordChar = '*';
            this.txtEMHSTestPassword.Size = new System.Drawing.Size(240, 20);
            this.txtEMHSTestPassword.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Participant ID:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEMHSTestParticipantID
            // 
            this.txtEMHSTestParticipantID.Location = new System.Drawing.Point(100, 100);
            this.txtEMHSTestParticipantID.MaxLength = 20;
            this.txtEMHSTestParticipantID.Name = "txtEMHSTestParticipantID";
            this.txtEMHSTestParticipantID.Size = new System.Drawing.Size(240, 20);
            this.txtEMHSTestParticipantID.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Url:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEMHSProductionUrl
            // 
            this.txtEMHSProductionUrl.Location = new System.Drawing.Point(100, 22);
            this.txtEMHSProductionUrl.MaxLength = 250;
            this.txtEMHSProductionUrl.Name = "txtEMHSProductionUrl";
            this.txtEMHSProductionUrl.Size = new System.Drawing.Size(240, 20);
            this.txtEMHSProductionUrl.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "User Name:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEMHSProductionUserName
            // 
            this.txtEMHSProductionUserName.Location = new System.Drawing.Point(100, 48);
            this.txtEMHSProductionUserName.MaxLength = 100;
            this.txtEMHSProductionUserName.Name = "txtEMHSProductionUserName";
            this.txtEMHSProductionUserName.Size = new System.Drawing.Size(240, 20);
            this.txtEMHSProductionUserName.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Password:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEMHSProductionPassword
            // 
            this.txtEMHSProductionPassword.Location = new System.Drawing.Point(100, 74);
            this.txtEMHSProductionPassword.MaxLength = 100;
            this.txtEMHSProductionPassword.Name = "txtEMHSProductionPassword";
            this.txtEMHSProductionPassword.PasswordChar = '*';
            this.txtEMHSProductionPassword.Size = new System.Drawing.Size(240, 20);
            this.txtEMHSProductionPassword.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Participant ID:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEMHSProductionParticipantID
            // 
            this.txtEMHSProductionParticipantID.Location = new System.Drawing.Point(100, 100);
            this.txtEMHSProductionParticipantID.MaxLength = 20;
            this.txtEMHSProductionParticipantID.Name = "txtEMHSProductionParticipantID";
            this.txtEMHSProductionParticipantID.Size = new System.Drawing.Size(240, 20);
            this.txtEMHSProductionParticipantID.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Url:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUKMailTestUrl
            // 
            this.txtUKMailTestUrl.Location = new System.Drawing.Point(100, 22);
            this.txtUKMailTestUrl.MaxLength = 250;
            this.txtUKMailTestUrl.Name = "txtUKMailTestUrl";
            this.txtUKMailTestUrl.Size = new System.Drawing.Size(240, 20);
            this.txtUKMailTestUrl.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "User Name:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUKMailTestUserName
            // 
            this.txtUKMailTestUserName.Location = new System.Drawing.Point(100, 48);
            this.txtUKMailTestUserName.MaxLength = 100;
            this.txtUKMailTestUserName.Name = "txtUKMailTestUserName";
            this.txtUKMailTestUserName.Size = new System.Drawing.Size(240, 20);
            this.txtUKMailTestUserName.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Password:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUKMailTestPassword
            // 
            this.txtUKMailTestPassword.Location = new System.Drawing.Point(100, 74);
            this.txtUKMailTestPassword.MaxLength = 100;
            this.txtUKMailTestPassword.Name = "txtUKMailTestPassword";
            this.txtUKMailTestPassword.PasswordChar = '*';
            this.txtUKMailTestPassword.Size = new System.Drawing.Size(240, 20);
            this.txtUKMailTestPassword.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Url:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUKMailProductionUrl
            // 
            this.txtUKMailProductionUrl.Location = new System.Drawing.Point(100, 22);
            this.txtUKMailProductionUrl.MaxLength = 250;
            this.txtUKMailProductionUrl.Name = "txtUKMailProductionUrl";
            this.txtUKMailProductionUrl.Size = new System.Drawing.Size(240, 20);
            this.txtUKMailProductionUrl.TabIndex = 24;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "User Name:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUKMailProductionUserName
            // 
            this.txtUKMailProductionUserName.Location = new System.Drawing.Point(100, 48);
            this.txtUKMailProductionUserName.MaxLength = 100;
            this.txtUKMailProductionUserName.Name = "txtUKMailProductionUserName";
            this.txtUKMailProductionUserName.Size = new System.Drawing.Size(240, 20);
            this.txtUKMailProductionUserName.TabIndex = 26;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 77);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Password:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUKMailProductionPassword
            // 
            this.txtUKMailProductionPassword.Location = new System.Drawing.Point(100, 74);
            this.txtUKMailProductionPassword.MaxLength = 100;
            this.txtUKMailProductionPassword.Name = "txtUKMailProductionPassword";
            this.txtUKMailProductionPassword.PasswordChar = '*';
            this.txtUKMailProductionPassword.Size = new System.Drawing.Size(240, 20);
            this.txtUKMailProductionPassword.TabIndex = 28;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 13);
            this.label15.TabIndex = 29;
            this.label15.Text = "Licencee:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtBarcodeLicencee
            // 
            this.txtBarcodeLicencee.Location = new System.Drawing.Point(100, 22);
            this.txtBarcodeLicencee.MaxLength = 40;
            this.txtBarcodeLicencee.Name = "txtBarcodeLicencee";
            this.txtBarcodeLicencee.Size = new System.Drawing.Size(240, 20);
            this.txtBarcodeLicencee.TabIndex = 30;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 51);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(78, 13);
            this.label16.TabIndex = 31;
            this.label16.Text = "Licence Type:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboBarcodeLicenceType
            // 
            this.cboBarcodeLicenceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarcodeLicenceType.FormattingEnabled = true;
            this.cboBarcodeLicenceType.Items.AddRange(new object[] {
            "Single",
            "Site",
            "Developer",
            "Web"});
            this.cboBarcodeLicenceType.Location = new System.Drawing.Point(100, 48);
            this.cboBarcodeLicenceType.Name = "cboBarcodeLicenceType";
            this.cboBarcodeLicenceType.Size = new System.Drawing.Size(107, 21);
            this.cboBarcodeLicenceType.TabIndex = 32;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 77);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 13);
            this.label17.TabIndex = 33;
            this.label17.Text = "Number:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtBarcodeLicenceNumber
            // 
            this.txtBarcodeLicenceNumber.Location = new System.Drawing.Point(100, 74);
            this.txtBarcodeLicenceNumber.MaxLength = 40;
            this.txtBarcodeLicenceNumber.Name = "txtBarcodeLicenceNumber";
            this.txtBarcodeLicenceNumber.Size = new System.Drawing.Size(240, 20);
            this.txtBarcodeLicenceNumber.TabIndex = 34;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 103);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 13);
            this.label18.TabIndex = 35;
            this.label18.Text = "Key:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtBarcodeLicenceKey
            // 
            this.txtBarcodeLicenceKey.Location = new System.Drawing.Point(100, 100);
            this.txtBarcodeLicenceKey.MaxLength = 100;
            this.txtBarcodeLicenceKey.Name = "txtBarcodeLicenceKey";
            this.txtBarcodeLicenceKey.Size = new System.Drawing.Size(240, 20);
            this.txtBarcodeLicenceKey.TabIndex = 36;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 13);
            this.label19.TabIndex = 37;
            this.label19.Text = "Environment:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboUseEnvironment
            // 
            this.cboUseEnvironment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseEnvironment.FormattingEnabled = true;
            this.cboUseEnvironment.Items.AddRange(new object[] {
            "Test",
            "Production"});
            this.cboUseEnvironment.Location = new System.Drawing.Point(100, 22);
            this.cboUseEnvironment.Name = "cboUseEnvironment";
            this.cboUseEnvironment.Size = new System.Drawing.Size(107, 21);
            this.cboUseEnvironment.TabIndex = 38;
            // 
            // chkRunBarcodeImagesOnline
            // 
            this.chkRunBarcodeImagesOnline.AutoSize = true;
            this.chkRunBarcodeImagesOnline.Location = new System.Drawing.Point(13, 50);
            this.chkRunBarcodeImagesOnline.Name = "chkRunBarcodeImagesOnline";
            this.chkRunBarcodeImagesOnline.Size = new System.Drawing.Size(200, 17);
            this.chkRunBarcodeImagesOnline.TabIndex = 39;
            this.chkRunBarcodeImagesOnline.Text = "Generate barcode images online";
            this.chkRunBarcodeImagesOnline.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(474, 456);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(121, 23);
            this.cmdCancel.TabIndex = 40;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(601, 456);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(121, 23);
            this.cmdOK.TabIndex = 41;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // Mailmark_Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.ControlBox = false;
            this.Controls.Add(this.grpEMHSTest);
            this.Controls.Add(this.grpEMHSProduction);
            this.Controls.Add(this.grpUKMailTest);
            this.Controls.Add(this.grpUKMailProduction);
            this.Controls.Add(this.grpBarcodeLicence);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Mailmark_Setup";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "IxleLix - Mailmark Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailmark_Setup_FormClosed);
            this.Load += new System.EventHandler(this.Mailmark_Setup_Load);
            this.grpEMHSTest.ResumeLayout(false);
            this.grpEMHSTest.PerformLayout();
            this.grpEMHSProduction.ResumeLayout(false);
            this.grpEMHSProduction.PerformLayout();
            this.grpUKMailTest.ResumeLayout(false);
            this.grpUKMailTest.PerformLayout();
            this.grpUKMailProduction.ResumeLayout(false);
            this.grpUKMailProduction.PerformLayout();
            this.grpBarcodeLicence.ResumeLayout(false);
            this.grpBarcodeLicence.PerformLayout();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpEMHSTest;
        private System.Windows.Forms.GroupBox grpEMHSProduction;
        private System.Windows.Forms.GroupBox grpUKMailTest;
        private System.Windows.Forms.GroupBox grpUKMailProduction;
        private System.Windows.Forms.GroupBox grpBarcodeLicence;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEMHSTestUrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEMHSTestUserName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEMHSTestPassword;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEMHSTestParticipantID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEMHSProductionUrl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtEMHSProductionUserName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtEMHSProductionPassword;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtEMHSProductionParticipantID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtUKMailTestUrl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtUKMailTestUserName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtUKMailTestPassword;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtUKMailProductionUrl;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtUKMailProductionUserName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtUKMailProductionPassword;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtBarcodeLicencee;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cboBarcodeLicenceType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtBarcodeLicenceNumber;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtBarcodeLicenceKey;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cboUseEnvironment;
        private System.Windows.Forms.CheckBox chkRunBarcodeImagesOnline;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
    }
}
