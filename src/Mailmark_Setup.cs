/*
 * Opening fills each control from the Mailmark section of Hlp.Parameters, and OK writes each
 * control back under the same group and item keys, then saves. Keys are read and written in the
 * same order and with the same names, so a field left unchanged is stored back where it came from.
 * However the form closes, through OK, Cancel or the window's close box, FormClosed shows the form
 * named in PreviousFormName again at this form's position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// Settings read by the Mailmark jobs: the eMHS environment in use, the Royal Mail eMHS and UK
    /// Mail accounts of both environments, the barcode library licence and whether barcode images
    /// are made online. Nothing is stored until OK.
    /// </summary>
    public partial class Mailmark_Setup : Form
    {
        /// <summary>
        /// Name of the form that opened this one. It is shown again when this form closes.
        /// </summary>
        public string PreviousFormName = "";

        public Mailmark_Setup()
        {
            InitializeComponent();
        }

        private void Mailmark_Setup_Load(object sender, EventArgs e)
        {
            // Replaces the designer's client size with the width and height held in Hlp.
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);

            // Read with the same defaults as the jobs use, so the screen shows what they will do.
            cboUseEnvironment.Text = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");

            // Unlike the GetValue calls, these item reads pass no default, so a missing item shows
            // whatever GetItemValue returns for it.
            txtEMHSTestUrl.Text = Hlp.Parameters.GetItemValue("Mailmark", "eMHS_Test", "Url");
            txtEMHSTestUserName.Text = Hlp.Parameters.GetItemValue("Mailmark", "eMHS_Test", "UserName");
            txtEMHSTestPassword.Text = Hlp.Parameters.GetItemValue("Mailmark", "eMHS_Test", "Password");
            txtEMHSTestParticipantID.Text = Hlp.Parameters.GetItemValue("Mailmark", "eMHS_Test", "ParticipantID");

            txtEMHSProductionUrl.Text = Hlp.Parameters.GetItemValue("Mailmark", "eMHS_Production", "Url");
            txtEMHSProductionUserName.Text = Hlp.Parameters.GetItemValue("Mailmark", "eMHS_Production", "UserName");
            txtEMHSProductionPassword.Text = Hlp.Parameters.GetItemValue("Mailmark", "eMHS_Production", "Password");
            txtEMHSProductionParticipantID.Text = Hlp.Parameters.GetItemValue("Mailmark", "eMHS_Production", "ParticipantID");

            // The UK Mail groups hold no ParticipantID, so they have three items each against four
            // for the eMHS groups, here and in cmdOK_Click.
            txtUKMailTestUrl.Text = Hlp.Parameters.GetItemValue("Mailmark", "UKMail_eMHS_Test", "Url");
            txtUKMailTestUserName.Text = Hlp.Parameters.GetItemValue("Mailmark", "UKMail_eMHS_Test", "UserName");
            txtUKMailTestPassword.Text = Hlp.Parameters.GetItemValue("Mailmark", "UKMail_eMHS_Test", "Password");

            txtUKMailProductionUrl.Text = Hlp.Parameters.GetItemValue("Mailmark", "UKMail_eMHS_Production", "Url");
            txtUKMailProductionUserName.Text = Hlp.Parameters.GetItemValue("Mailmark", "UKMail_eMHS_Production", "UserName");
            txtUKMailProductionPassword.Text = Hlp.Parameters.GetItemValue("Mailmark", "UKMail_eMHS_Production", "Password");

            txtBarcodeLicencee.Text = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Licencee");
            cboBarcodeLicenceType.Text = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "LicenceType");
            txtBarcodeLicenceNumber.Text = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Number");
            txtBarcodeLicenceKey.Text = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Key");

            // Only the exact text "Y" ticks the box, so a stored "y" or "N" leaves it clear. A
            // missing value falls back to "Y", which ticks it.
            chkRunBarcodeImagesOnline.Checked = Hlp.Parameters.GetValue("Mailmark", "RunBarcodeImagesOnline", "Y") == "Y";
        }

        /// <summary>
        /// Runs on every close, so Cancel and the close box return to the previous form just as OK
        /// does. If no open form matches the name, nothing is shown.
        /// </summary>
        private void Mailmark_Setup_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form f = Hlp.GetOpenForm(PreviousFormName);
            if (f != null)
            {
                f.Show();
                // Moves the returning form to this form's last position, so the user's screen
                // position carries back.
                f.Location = this.Location;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The combo text is stored as typed. Nothing here checks it against the combo's list.
            Hlp.Parameters.SetValue("Mailmark", "UseEnvironment", cboUseEnvironment.Text);

            Hlp.Parameters.SetItemValue("Mailmark", "eMHS_Test", "Url", txtEMHSTestUrl.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "eMHS_Test", "UserName", txtEMHSTestUserName.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "eMHS_Test", "Password", txtEMHSTestPassword.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "eMHS_Test", "ParticipantID", txtEMHSTestParticipantID.Text);

            Hlp.Parameters.SetItemValue("Mailmark", "eMHS_Production", "Url", txtEMHSProductionUrl.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "eMHS_Production", "UserName", txtEMHSProductionUserName.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "eMHS_Production", "Password", txtEMHSProductionPassword.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "eMHS_Production", "ParticipantID", txtEMHSProductionParticipantID.Text);

            Hlp.Parameters.SetItemValue("Mailmark", "UKMail_eMHS_Test", "Url", txtUKMailTestUrl.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "UKMail_eMHS_Test", "UserName", txtUKMailTestUserName.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "UKMail_eMHS_Test", "Password", txtUKMailTestPassword.Text);

            Hlp.Parameters.SetItemValue("Mailmark", "UKMail_eMHS_Production", "Url", txtUKMailProductionUrl.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "UKMail_eMHS_Production", "UserName", txtUKMailProductionUserName.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "UKMail_eMHS_Production", "Password", txtUKMailProductionPassword.Text);

            Hlp.Parameters.SetItemValue("Mailmark", "TECIT", "Licencee", txtBarcodeLicencee.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "TECIT", "LicenceType", cboBarcodeLicenceType.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "TECIT", "Number", txtBarcodeLicenceNumber.Text);
            Hlp.Parameters.SetItemValue("Mailmark", "TECIT", "Key", txtBarcodeLicenceKey.Text);

            // Stores "Y" or "N", the pair that Mailmark_Setup_Load tests for.
            Hlp.Parameters.SetValue("Mailmark", "RunBarcodeImagesOnline", chkRunBarcodeImagesOnline.Checked ? "Y" : "N");

            // Save runs after all the Set calls and before Close. If it throws, Close is not
            // reached and the form stays open with the entered values.
            Hlp.Parameters.Save(true);
            Close();
        }

        /// <summary>
        /// Makes no Set or Save call, so edits made on this screen are dropped. FormClosed still
        /// brings back the previous form.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
