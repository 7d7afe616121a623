/*
 * Lets the user enter account credentials, check the licence and set an alternative results
 * folder, and acts as a hub that opens the PIF import, Mailmark setup and processor forms. On load
 * it reads stored settings from Hlp.Parameters, tries a login if a user name is stored, then fills
 * the licence labels through populateLicenceInfo. The login state kept in Hlp.MsoWS is shared by
 * the load handler, the verify handler and populateLicenceInfo. Child forms receive this form's
 * Name, and every form re-shows the one it came from when it closes. Settings are written back
 * only by the OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace IxleLix
{
    public partial class Setup : Form
    {
        /// <summary>
        /// Name of the form that opened this one; Setup_FormClosed looks it up with Hlp.GetOpenForm
        /// to show that form again.
        /// </summary>
        public string PreviousFormName = "";

        public Setup()
        {
            InitializeComponent();
        }

        private void Setup_Load(object sender, EventArgs e)
        {
            // Sets the window size from shared Hlp values, which replaces the client size given in
            // the designer.
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);

            // The parameter key is encrypted before the lookup, so stored credentials are keyed by
            // encrypted names and hold encrypted values. A missing entry yields the empty default,
            // which is passed to Decrypt.
            txtMsoUserName.Text = Encrypter.Decrypt(Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("UserName"), ""));
            txtMsoPassword.Text = Encrypter.Decrypt(Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("Password"), ""));

            // Unlike the credentials, the alternative results folder is stored and read as plain
            // text.
            txtAlternativeResultsFolder.Text = Hlp.Parameters.GetItemValue("Application", "Parameters", "AlternativeResultsFolder");

            // A login is tried only when a user name is stored; it sets the Hlp.MsoWS state that
            // populateLicenceInfo then reads.
            if (txtMsoUserName.Text != "")
            {
                if (Hlp.MsoWS.Login(txtMsoUserName.Text, txtMsoPassword.Text).Success)
                {
                    if (Hlp.MsoWS.AllowProcessor)
                    {
                        cmdProcessor.Visible = true;
                    }
                }
            }

            populateLicenceInfo();

            // Final processor visibility comes from AllowProcessor after the login attempt, so it
            // overrides whatever the block above set.
            cmdProcessor.Visible = Hlp.MsoWS.AllowProcessor;

            lblSystemUpdateLink.Visible = false;
            // The update notice stays hidden unless Hlp carries a non-empty message.
            if (Hlp.SystemUpdateMessage != "")
            {
                lblSystemUpdateLink.Text = Hlp.SystemUpdateMessage;
                lblSystemUpdateLink.Visible = true;
            }
        }

        private void Setup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shows the previous form at this form's position so the switch back happens in place;
            // nothing happens if no open form matches PreviousFormName.
            Form form2=Hlp.GetOpenForm(PreviousFormName);
            if (form2 != null)
            {
                form2.Show();
                form2.Location=this.Location;
            }
        }

        /// <summary>
        /// Saves the encrypted credentials and the plain folder path, writes the parameters out,
        /// then closes. Closing raises Setup_FormClosed, which brings back the previous form.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            Hlp.Parameters.SetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("UserName"), Encrypter.Encrypt(txtMsoUserName.Text));
            Hlp.Parameters.SetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("Password"), Encrypter.Encrypt(txtMsoPassword.Text));
            Hlp.Parameters.SetItemValue("Application", "Parameters", "AlternativeResultsFolder", txtAlternativeResultsFolder.Text);
            Hlp.Parameters.Save();
            Close();
        }

        /// <summary>
        /// Closes without saving, so edits in the text boxes are discarded.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdOpenWorkFolder_Click(object sender, EventArgs e)
        {
            Hlp.OpenFolder(Hlp.WorkFilesFolder);
        }

        private void cmdOpenResultsFolder_Click(object sender, EventArgs e)
        {
            // Uses the text box value even if it has not yet been saved with OK.
            string folder = Hlp.ResultFilesFolder;
            if (txtAlternativeResultsFolder.Text != "")
            {
                folder = txtAlternativeResultsFolder.Text;
            }
            Hlp.OpenFolder(folder);
        }

        /// <summary>
        /// Logs in with the values currently typed and redraws the licence labels. It then reports
        /// the outcome: success, a pay-as-you-go explanation for a logged-in user without a valid
        /// licence, or a credentials error. populateLicenceInfo sets LicenceIsValid to false when
        /// not logged in, so a failed login always reaches the credentials message.
        /// </summary>
        private void cmdMsoVerifyLicence_Click(object sender, EventArgs e)
        {
            Response resp = Hlp.MsoWS.Login(txtMsoUserName.Text, txtMsoPassword.Text);
            if (resp.Success)
            {
                lblMsoLicenceCompany.Text = Hlp.MsoWS.Customer.CustomerName;
            }
            else
            {
                MessageBox.Show(resp.Message);
            }
            populateLicenceInfo();

            // Hidden first and shown again only for a valid licence that allows the processor.
            cmdProcessor.Visible = false;

            if (Hlp.MsoWS.LicenceIsValid)
            {
                MessageBox.Show("Your licence has been verified successfully");

                if (Hlp.MsoWS.AllowProcessor)
                {
                    cmdProcessor.Visible = true;
                }
            }
            else
            {
                string mssg = "";

                if (Hlp.MsoWS.LoggedIn)
                {
                    // Expiry is checked before suspension, so an account that is both expired and
                    // suspended gets the expiry message.
                    if (Hlp.MsoWS.AccountExpired)
                    {
                        mssg += "You have successfully logged into the system, but it looks like your account expired on " + Hlp.MsoWS.ExpiryDate.ToLongDateString() + ". ";
                        mssg += " \n\n";
                        mssg += "You may carry on using the system, albeit in 'PAY-AS-YOU-GO' mode only. ";
                        mssg += " \n\n";
                        mssg += "This means that you can pre-process the data for free to check sorting statistics and price estimates, ";
                        mssg += "but the full set of processed files and reports for each job will only be made available after receipt of your payment.";
                        mssg += " \n\n";
                        mssg += "Payments can be made within the system, by transferring you to our website where the payment is processed via PayPal in a similar way to how our normal online mailsorting works.";
                        mssg += " \n\n";
                        mssg += "NB! We usually send out your renewal invoice about four weeks prior to the expiry date. If you have just settled the renewal invoice we may not have registered this fact just yet. If this is the case or perhaps you did not the receive a renewal invoice, please contact Qualevia Limited and we will sort it out asap. \n\n";
                    }
                    else if (Hlp.MsoWS.AccountSuspended)
                    {
                        mssg += "You have successfully logged into the system, but it looks like your account has been suspended. ";
                        mssg += " \n\n";
                        mssg += "You may carry on using the system, albeit in 'PAY-AS-YOU-GO' mode only. ";
                        mssg += " \n\n";
                        mssg += "This means that you can pre-process the data for free to check sorting statistics and price estimates, ";
                        mssg += "but the full set of processed files and reports for each job will only be made available after receipt of your payment.";
                        mssg += " \n\n";
                        mssg += "Payments can be made within the system, by transferring you to our website where the payment is processed via PayPal in a similar way to how our normal online mailsorting works.";
                        mssg += " \n\n";
                        mssg += "NB! An account suspension is usually the result of an invoiced amount not settled. If you have only just paid the outstanding amount we may not have registered this fact yet. If this is the case, or if indeed we have made an error, please contact Qualevia Limited and we will sort it out asap. \n\n";
                    }
                    else
                    {
                        mssg += "You have successfully logged into the system and you may now use it in 'PAY-AS-YOU-GO' mode. ";
                        mssg += " \n\n";
                        mssg += "This means that you can pre-process the data for free to check sorting statistics and price estimates, ";
                        mssg += "but the full set of processed files and reports for each job will only be made available after receipt of your payment.";
                        mssg += " \n\n";
                        mssg += "Payments can be made within the system, by transferring you to our website where the payment is processed via PayPal in a similar way to how our normal online mailsorting works.";
                        mssg += " \n\n";
                        mssg += "NB! If you do have a valid unlimited use licence or wish to sign up for one, please contact Qualevia Limited  \n\n";
                    }
                    MessageBox.Show(mssg, "Licence issue", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("We could not log you in with those credentials. Please check that you have entered them correctly, or click the link below to register or retrieve your password.", "Licence issue", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Fills the licence labels from one of two sources. When Hlp.MsoWS.Customer is set, the
        /// live login state is used. Otherwise the encrypted values cached in the parameters are
        /// used, and an absent customer name shows the form as unlicensed. It also shows the last
        /// verified date and updates the account link text.
        /// </summary>
        private void populateLicenceInfo()
        {
            string mssg = "";

            if (Hlp.MsoWS.Customer != null)
            {
                if (Hlp.MsoWS.LoggedIn)
                {
                    // When logged in with at least one entitlement, or with an expired or
                    // suspended account, each feature is listed. Otherwise the account is shown as
                    // pay-as-you-go only and the feature labels are blanked.
                    if (Hlp.MsoWS.AllowMailsort || Hlp.MsoWS.AllowMailmark || Hlp.MsoWS.AllowBarcoding || Hlp.MsoWS.AccountExpired || Hlp.MsoWS.AccountSuspended)
                    {
                        // The nested conditional adds at most one marker, and Expired wins over
                        // Suspended. Features without a licence read "Pay-as-you-go".
                        mssg = (Hlp.MsoWS.AccountExpired ? " (Expired)" : Hlp.MsoWS.AccountSuspended ? " (Suspended)" : "");
                        lblMsoLicenceExpiry.Text = Hlp.MsoWS.ExpiryDate.ToString("dd/MM/yyyy") + mssg;
                        lblMsoLicenceMailsort.Text = Hlp.MsoWS.AllowMailsort ? "Licenced" : "Pay-as-you-go";
                        lblMsoLicenceMailmark.Text = Hlp.MsoWS.AllowMailmark ? "Licenced" : "Pay-as-you-go";
                        lblMsoLicenceLocalBarcoding.Text = Hlp.MsoWS.AllowBarcoding ? "Licenced" : "Pay-as-you-go";
                    }
                    else
                    {
                        lblMsoLicenceExpiry.Text = "Pay-as-you-go Licence";
                        lblMsoLicenceMailsort.Text = "";
                        lblMsoLicenceMailmark.Text = "";
                        lblMsoLicenceLocalBarcoding.Text = "";
                    }
                }
                // The customer name is shown whenever a Customer object exists, even if LoggedIn
                // is false.
                lblMsoLicenceCompany.Text = Hlp.MsoWS.Customer.CustomerName;

                cmdMsoVerifyLicence.Text = "Refresh Licence Info";
            }
            else
            {
                // The default is the encrypted form of the same word the next test compares
                // against, so a missing cached name leads to the unlicensed branch.
                string verify = Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("CustomerName"), Encrypter.Encrypt("Unlicenced"));
                lblMsoLicenceCompany.Text = Encrypter.Decrypt(verify);

                if (lblMsoLicenceCompany.Text == "Unlicenced")
                {
                    lblMsoLicenceExpiry.Text = "";
                    lblMsoLicenceMailsort.Text = "";
                    lblMsoLicenceMailmark.Text = "";
                    lblMsoLicenceLocalBarcoding.Text = "";

                    cmdMsoVerifyLicence.Text = "Verify Licence Info";
                }
                else
                {
                    // If no expiry is cached, today's date formatted by Hlp.FormatDate is used as
                    // the default.
                    string l = Encrypter.Decrypt(Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("ExpiryDate"), Encrypter.Encrypt(Hlp.FormatDate(DateTime.Now))));
                    string sus = Encrypter.Decrypt(Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("Suspended"), Encrypter.Encrypt("no")));

                    // Unlike the live path, both markers can be appended here. Suspension is
                    // detected only when the decrypted value equals one fixed marker string.
                    mssg = (Hlp.IsPast(l) ? " (Expired)" : "")
                        + (sus == "hjkwyeI8" ? " (Suspended)" : "");

                    lblMsoLicenceExpiry.Text = l + mssg;

                    // These three values are read without decrypting, with the plain default "no".
                    // Each is compared with its own fixed marker, so a missing or different value
                    // shows "Not licenced".
                    string mailsort = Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("Desktop Mailsort"), "no");
                    string mailmark = Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("Desktop Mailmark"), "no");
                    string LocalBarcoding = Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("Desktop Barcode"), "no");

                    lblMsoLicenceMailsort.Text = (mailsort == "3hsywTsl" ? "Licenced" : "Not licenced");
                    lblMsoLicenceMailmark.Text = (mailmark == "ghjkWgvj" ? "Licenced" : "Not licenced");
                    lblMsoLicenceLocalBarcoding.Text = (LocalBarcoding == "dgIuycg9" ? "Licenced" : "Not licenced");

                    cmdMsoVerifyLicence.Text = "Refresh Licence Info";
                }
            }

            try
            {
                // Cleared first so the label stays empty if the read or Substring below throws.
                // Substring throws when the decrypted value has fewer than 10 characters, and the
                // empty catch swallows it.
                lblMsoLastVerified.Text = "";
                string parmdate = Encrypter.Decrypt(Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("Key"), Encrypter.Encrypt(Hlp.FormatDate(DateTime.Now))));
                lblMsoLastVerified.Text = parmdate.Substring(0, 10);
            }
            catch (Exception)
            {
            }

            // Being logged out resets LicenceIsValid. cmdMsoVerifyLicence_Click relies on this to
            // report failed credentials.
            if (Hlp.MsoWS.LoggedIn)
            {
                linkOpenAccountPage.Text = "View account details on www.ixlelix.example";
            }
            else
            {
                Hlp.MsoWS.LicenceIsValid=false;
            }
        }

        /// <summary>
        /// The same hand-off is used by the next two handlers. The child gets this form's Name so
        /// it can bring this form back on close. The child is shown at the same position and icon,
        /// and this form is hidden rather than closed. The cursor is reset on both the success and
        /// the error path.
        /// </summary>
        private void cmdOpenPIF_Import_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                PIF_Import frm = new PIF_Import();
                frm.PreviousFormName = this.Name;
                frm.Show();
                frm.Icon = this.Icon;
                frm.Location = this.Location;
                this.Hide();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdMailmarkSetup_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Mailmark_Setup frm = new Mailmark_Setup();
                frm.PreviousFormName = this.Name;
                frm.Show();
                frm.Icon = this.Icon;
                frm.Location = this.Location;
                this.Hide();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reachable only when the button was made visible after a login that allows the processor.
        /// </summary>
        private void cmdProcessor_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
 
                Processor frm = new Processor();
                frm.PreviousFormName = this.Name;
                frm.Show();
                frm.Icon = this.Icon;
                frm.Location = this.Location;
                this.Hide();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdSelectAlternativeResultsFolder_Click(object sender, EventArgs e)
        {
            // An existing path preselects the folder in the dialog. The queued keystrokes are sent
            // before ShowDialog so that the open dialog processes them.
            if (txtAlternativeResultsFolder.Text != "")
            {
                folderBrowserDialog1.SelectedPath = txtAlternativeResultsFolder.Text;
                SendKeys.Send("{TAB}{TAB}{RIGHT}");
            }

            // The text box changes only on OK; cancelling the dialog keeps the previous path.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtAlternativeResultsFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Opens an external search page in the browser through Hlp.OpenBrowser.
        /// </summary>
        private void linkOpenVideoTutorials_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Hlp.OpenBrowser("https://www.youtube.com/results?search_query=Mailsort+Online+Desktop+2016");
        }

        /// <summary>
        /// Opens the website's account page; the link text is switched to an account-details
        /// wording once logged in.
        /// </summary>
        private void linkOpenAccountPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Hlp.OpenBrowser("https://www.ixlelix.example/account.aspx");
        }

        private void cmdSelectAlternativeWorkFolder_Click(object sender, EventArgs e)
        {
            // Unlike the results folder handler, the text is passed even when empty, and no
            // keystrokes are queued. These controls are hidden in the layout.
            folderBrowserDialog1.SelectedPath = txtAlternativeWorkFolder.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtAlternativeWorkFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Opens the download page and closes the form without saving; the close handler then
        /// re-shows the previous form.
        /// </summary>
        private void lblSystemUpdateLink_Click(object sender, EventArgs e)
        {
            Hlp.OpenBrowser("https://www.ixlelix.example/desktop_application.aspx/");
            this.Close();
        }
    }

}
