/*
 * Acts as the application's start menu: on load it initialises the shared Hlp state (parameters,
 * the Mailsort and Mailmark objects, the version text), and on close it saves Hlp.Parameters. Each
 * job button first calls CheckLogin, which may log in with stored credentials and warn about
 * licence expiry. If Hlp.MsoWS.LoggedIn is then true, the handler opens the next form, sometimes
 * after one or two selection dialogs, places it at this form's location and hides this form.
 * Values that later forms need reach them as properties set before Show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class StartForm : Form
    {
        public StartForm()
        {
            InitializeComponent();
        }

        private bool starting = true;
        /// <summary>
        /// Set once the expiry notice has been shown, so this form instance shows it at most once
        /// however many buttons are clicked.
        /// </summary>
        private bool expiryMsgShown = false;

        /// <summary>
        /// Runs before the form is first shown; the build date drives the version label, and the
        /// Hlp objects created here are used by every button handler below.
        /// </summary>
        private void StartForm_Load(object sender, EventArgs e)
        {
            this.Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);

            // Hlp.Init is called outside the try block, so an exception it throws is not turned
            // into the "Unable to initialise system" message.
            Hlp.Init();

            try
            {
                // The year part comes from the current clock, not the build, so the title reads
                // "IxleLix 2016-2025" when run in 2025; the title label and window caption use the
                // same string.
                Hlp.SystemVersion = "IxleLix 2016-" + DateTime.Now.Year;
                Hlp.SystemBuildDate = Hlp.FormatDate(Hlp.GetBuildDate());

                lblTitle.Text = "IxleLix 2016-" + DateTime.Now.Year;
                this.Text = lblTitle.Text;
                lblVersion.Text = "Version: " + Hlp.SystemVersion + " Build date: " + Hlp.GetBuildDate().ToString("dd/MM/yyyy");

                string PCName = Environment.MachineName;

                // Parameters are initialised before the Mailsort data is loaded, and CheckLogin
                // and the FormClosed handler later read and save them.
                Hlp.InitParameters();

                Hlp.Mailsort = new Mailsort();
                Hlp.Mailsort.SystemData = new SystemData();
                Hlp.Mailsort.SystemData.LoadData();

                Hlp.Mailmark = new Mailmark();

                // When Hlp.GetLatestVersion returns true the start form closes at once, still
                // inside Load.
                if (Hlp.GetLatestVersion())
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above shows one generic message and closes the form;
                // the exception text itself is not shown.
                MessageBox.Show("Unable to initialise system",
                    "Critical error", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                this.Close();
            }
        }

        private void StartForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the parameters whenever this form closes, whether from the Exit button or the
            // window's close box; hiding the form does not raise this event.
            Hlp.Parameters.Save(true);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Close all open forms except the current form
        /// </summary>
        public void CloseAllForms()
        {
            // Names are collected first and the forms closed in a second loop, because closing a
            // form while enumerating Application.OpenForms changes that collection.
            List<string> openForms = new List<string>();

            foreach (Form openForm in Application.OpenForms)
            {
                // Matching is by Name, so any other open form whose Name equals this form's Name
                // is also left open.
                if (openForm.Name != this.Name)
                {
                    openForms.Add(openForm.Name);
                }
            }

            foreach (string openForm in openForms)
            {
                // Each name is looked up again through Hlp.GetOpenForm, and only a non-null result
                // is closed.
                Form form = Hlp.GetOpenForm(openForm);
                if (form != null)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Tries to make Hlp.MsoWS usable before a job form opens, then shows an advance licence
        /// warning if one is due; callers check LoggedIn afterwards, not a return value.
        /// </summary>
        private void CheckLogin()
        {
            // Credentials are only read and a login only attempted while AllowMailsort is false.
            if (!Hlp.MsoWS.AllowMailsort)
            {
                // The item key is the encrypted word "UserName" and the stored value is decrypted;
                // an empty default is passed in, and an empty username skips the login entirely.
                string username = Encrypter.Decrypt(Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName,
                    Encrypter.Encrypt("UserName"), ""));
                string password = Encrypter.Decrypt(Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName,
                    Encrypter.Encrypt("Password"), ""));

                if (username != "")
                {
                    Hlp.MsoWS.Login(username, password);
                }
            }

            if (Hlp.MsoWS.AllowMailsort && !expiryMsgShown)
            {
                // The date ten days before expiry is formatted as dd/MM/yyyy and passed to
                // Hlp.IsPast; for an expiry of 20/03/2026 the string "10/03/2026" is checked.
                if (Hlp.IsPast(Hlp.MsoWS.ExpiryDate.AddDays(-10).ToString("dd/MM/yyyy")))
                {
                    expiryMsgShown = true;
                    MessageBox.Show("Your licence is set to expire on " + Hlp.MsoWS.ExpiryDate.ToString("dd/MM/yyyy") +
                        "\r\nPlease contact Qualevia Limited if you wish to renew it",
                    "Advance Licence Expiry Notice", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void linkMSO_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Hlp.OpenBrowser("http://www.postsort-service.example");
        }

        /// <summary>
        /// Setup can be opened without being logged in, since it is where login details are
        /// entered.
        /// </summary>
        private void cmdSetup_Click(object sender, EventArgs e)
        {
            try
            {
                // Other open forms are closed first, so Setup is the only window showing besides
                // this hidden one.
                CloseAllForms();

                Cursor.Current = Cursors.WaitCursor;

                Setup frmChild = new Setup();
                // The child records this form's Name, and this form is then hidden rather than
                // closed, so it stays alive and can be shown again.
                frmChild.PreviousFormName = this.Name;
                frmChild.Show();
                frmChild.Icon = this.Icon;
                frmChild.Location = this.Location;

                this.Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every job button below follows the same pattern: CheckLogin, then open the next form
        /// only if LoggedIn, otherwise point the user to Setup.
        /// </summary>
        private void cmdOpenMailsort_Click(object sender, EventArgs e)
        {
            CheckLogin();

            if (Hlp.MsoWS.LoggedIn)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    Mailsort_Profile frmChild = new Mailsort_Profile();
                    frmChild.PreviousFormName = this.Name;
                    // Mailsort_Profile serves both the Mailsort and Mailmark buttons; only
                    // DefaultService differs between them (243 here, 122 in
                    // cmdOpenMailmark_Click).
                    frmChild.DefaultService = 243;
                    frmChild.Show();
                    frmChild.Icon = this.Icon;
                    // The child is placed at the same screen location as this form before this
                    // form is hidden.
                    frmChild.Location = this.Location;

                    this.Hide();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK,
                      MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please click Setup to register or enter your login details",
                "Login issue", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }
        }

        private void cmdOpenMailsortExistingJob_Click(object sender, EventArgs e)
        {
            CheckLogin();

            if (Hlp.MsoWS.LoggedIn)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    Mailsort_Job_Select frmChild = new Mailsort_Job_Select();
                    frmChild.PreviousFormName = this.Name;
                    // Mailsort_Job_Select also serves the Mailmark button; the ViewType string is
                    // the only difference.
                    frmChild.ViewType = "Mailsort";
                    frmChild.Show();
                    frmChild.Icon = this.Icon;
                    frmChild.Location = this.Location;

                    this.Hide();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK,
                      MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please click Setup to register or enter your login details",
                "Login issue", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }
        }

        private void cmdOpenMailmark_Click(object sender, EventArgs e)
        {
            CheckLogin();

            if (Hlp.MsoWS.LoggedIn)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    Mailsort_Profile frmChild = new Mailsort_Profile();
                    frmChild.PreviousFormName = this.Name;
                    // Same form as the new Mailsort button, with DefaultService 122 instead of
                    // 243.
                    frmChild.DefaultService = 122;
                    frmChild.Show();
                    frmChild.Icon = this.Icon;
                    frmChild.Location = this.Location;

                    this.Hide();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK,
                      MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please click Setup to register or enter your login details",
                "Login issue", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }
        }

        private void cmdOpenMailmarkExistingJob_Click(object sender, EventArgs e)
        {
            CheckLogin();

            if (Hlp.MsoWS.LoggedIn)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    Mailsort_Job_Select frmChild = new Mailsort_Job_Select();
                    frmChild.PreviousFormName = this.Name;
                    // Mailmark counterpart of cmdOpenMailsortExistingJob_Click, differing only in
                    // ViewType.
                    frmChild.ViewType = "Mailmark";
                    frmChild.Show();
                    frmChild.Icon = this.Icon;
                    frmChild.Location = this.Location;

                    this.Hide();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK,
                      MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please click Setup to register or enter your login details",
                "Login issue", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Hides this form and closes every other open form before the supply chain dialog, so each
        /// path that does not open EManifest_DSA1 has to call Show again.
        /// </summary>
        private void cmdExternalFileImport_Click(object sender, EventArgs e)
        {
            CheckLogin();

            if (Hlp.MsoWS.LoggedIn)
            {
                Dialog_SupplyChain_Select frmChild = new Dialog_SupplyChain_Select();
                // Centres the dialog over this form with integer division; for a width of 750 and
                // a dialog width of 400 the offset is (750 - 400) / 2 = 175 pixels.
                frmChild.X = this.Location.X + Convert.ToInt32((this.Width - frmChild.Width) / 2);
                frmChild.Y = this.Location.Y + Convert.ToInt32((this.Height - frmChild.Height) / 2);
                this.Hide();
                CloseAllForms();

                // Without AllowMailmark the dialog is never shown; the user gets a message, the
                // form is restored and the import page opens in the browser.
                if (Hlp.MsoWS.AllowMailmark)
                {
                    if (frmChild.ShowDialog() == DialogResult.OK)
                    {
                        // An OK result alone is not enough; Hlp.DialogMessage must also be
                        // non-empty before the import form opens.
                        if (Hlp.DialogMessage != "")
                        {
                            try
                            {
                                Cursor.Current = Cursors.WaitCursor;

                                EManifest_DSA1 frmDSA = new EManifest_DSA1();
                                frmDSA.PreviousFormName = this.Name;
                                // The supply chain and environment come from the dialog's own
                                // properties, not from Hlp.DialogMessage.
                                frmDSA.SupplyChainID = frmChild.SupplyChainID;
                                frmDSA.UseEnvironment = frmChild.UseEnvironment;
                                // IsNew is false on this import path.
                                frmDSA.IsNew = false;
                                frmDSA.Show();
                                frmDSA.Location = this.Location;

                                this.Hide();
                                Cursor.Current = Cursors.Default;
                            }
                            catch (Exception ex)
                            {
                                // The form was hidden before the dialog, so it is shown again here
                                // to keep a window on screen after the error.
                                this.Show();
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            this.Show();
                        }
                    }
                    else
                    {
                        this.Show();
                    }
                }
                else
                {
                    MessageBox.Show("You must have a valid Mailmark processing account with us "
                        + "to use this feature. You may use the facility on our website for this purpose.",
                    "Permissions issue", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                    this.Show();
                    Hlp.OpenBrowser("https://www.postsort-service.example/emanifest_import.aspx/");
                }
            }
            else
            {
                MessageBox.Show("Please click Setup to register or enter your login details",
                "Login issue", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
                this.Show();
            }
        }

        /// <summary>
        /// Runs two dialogs in turn, supply chain then barcode job, and only opens Mailmark_Job
        /// when both return OK with a non-empty value; unlike the import and manifest buttons, this
        /// form is not hidden before the dialogs.
        /// </summary>
        private void cmdGenerateBarodes_Click(object sender, EventArgs e)
        {
            CheckLogin();

            if (Hlp.MsoWS.LoggedIn)
            {
                Dialog_SupplyChain_Select frmChild = new Dialog_SupplyChain_Select();
                frmChild.X = this.Location.X + Convert.ToInt32((this.Width - frmChild.Width) / 2);
                frmChild.Y = this.Location.Y + Convert.ToInt32((this.Height - frmChild.Height) / 2);

                // Stays empty unless the first dialog returns OK and sets a non-empty
                // Hlp.DialogMessage, in which case the second dialog is skipped.
                string supplyChainID = "";

                if (frmChild.ShowDialog() == DialogResult.OK)
                {
                    if (Hlp.DialogMessage != "")
                    {
                        supplyChainID = Hlp.DialogMessage;
                    }
                }

                if (supplyChainID != "")
                {
                    Dialog_Barcode_Job_Select frmChild2 = new Dialog_Barcode_Job_Select();
                    frmChild2.X = this.Location.X + Convert.ToInt32((this.Width - frmChild2.Width) / 2);
                    frmChild2.Y = this.Location.Y + Convert.ToInt32((this.Height - frmChild2.Height) / 2);
                    // The second dialog gets the chain ID taken from Hlp.DialogMessage, while the
                    // job form below reads frmChild.SupplyChainID.
                    frmChild2.SupplyChainID = supplyChainID;

                    if (frmChild2.ShowDialog() == DialogResult.OK)
                    {
                        if (frmChild2.DialogResultValue != "")
                        {
                            try
                            {
                                Cursor.Current = Cursors.WaitCursor;

                                Mailmark_Job frmChild3 = new Mailmark_Job();
                                frmChild3.PreviousFormName = this.Name;
                                frmChild3.SupplyChainID = frmChild.SupplyChainID;
                                frmChild3.UseEnvironment = frmChild.UseEnvironment;
                                // The job ID is the value the barcode job dialog returned in
                                // DialogResultValue.
                                frmChild3.JobID = frmChild2.DialogResultValue;
                                frmChild3.Show();
                                frmChild3.Icon = this.Icon;
                                frmChild3.Location = this.Location;

                                this.Hide();
                                Cursor.Current = Cursors.Default;
                            }
                            catch (Exception ex)
                            {
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Please click Setup to register or enter your login details",
                "Login issue", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }
        }


        /// <summary>
        /// Follows the same steps as the import button: hide this form, close every other form,
        /// show the supply chain dialog, and call Show again on every path that does not open
        /// EManifest_Manifest.
        /// </summary>
        private void cmdManageManifest_Click(object sender, EventArgs e)
        {
            CheckLogin();

            if (Hlp.MsoWS.LoggedIn)
            {
                Dialog_SupplyChain_Select frmChild = new Dialog_SupplyChain_Select();
                frmChild.X = this.Location.X + Convert.ToInt32((this.Width - frmChild.Width) / 2);
                frmChild.Y = this.Location.Y + Convert.ToInt32((this.Height - frmChild.Height) / 2);
                this.Hide();
                CloseAllForms();

                // Unlike the import button, no AllowMailmark check is made before this dialog is
                // shown.
                if (frmChild.ShowDialog() == DialogResult.OK)
                {
                    if (Hlp.DialogMessage != "")
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            EManifest_Manifest frmChild2 = new EManifest_Manifest();
                            frmChild2.PreviousFormName = this.Name;
                            // The manifest form gets its supply chain and environment from the
                            // dialog, as the import form does.
                            frmChild2.SupplyChainID = frmChild.SupplyChainID;
                            frmChild2.UseEnvironment = frmChild.UseEnvironment;
                            frmChild2.Show();
                            frmChild2.Icon = this.Icon;
                            frmChild2.Location = this.Location;

                            this.Hide();
                            Cursor.Current = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            this.Show();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK,
                              MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        this.Show();
                    }
                }
                else
                {
                    this.Show();
                }
            }
            else
            {
                // On this path the form was never hidden, so it needs no Show call.
                MessageBox.Show("Please click Setup to register or enter your login details",
                "Login issue", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }
        }
    }
}
