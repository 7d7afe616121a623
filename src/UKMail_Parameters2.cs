/*
 * Loads UK Mail and poster values from the current job into the text boxes, and moves stored past
 * dates to today. Next runs validationFailed, which checks the fields in a fixed order and stops
 * at the first failure. Only when every check passes are the values written back to the job and
 * the Mailsort_Datafile form shown while this one hides. Closing this form shows the form named by
 * PreviousFormName at this form's position. Besides checking, validationFailed looks up a
 * selection code from the poster postcode and stores it on the job.
 */
using System;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class UKMail_Parameters2 : Form
    {
        /// <summary>
        /// Name of the form to show again when this one closes.
        /// </summary>
        public string PreviousFormName = "";

        public UKMail_Parameters2()
        {
            InitializeComponent();
        }

        private void UKMail_Parameters2_Load(object sender, EventArgs e)
        {
            Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);

            lblJobNumber.Text = Hlp.JobID;
            lblService.Text = "UK Mail - " + Hlp.CurrentJob.GetItemValue("dsa_ukmail_service_name");

            ////////////////////////////////
            // Load existing form values
            ///////////////////////////////
            // The UK Mail defaults are the ones the UK Mail files fall back to.
            string jobReference = Hlp.CurrentJob.GetItemValue("job_reference", "");
            // The second argument of GetItemValue is the value shown when the job gives none for
            // that item.
            txtUKMailAccountNumber.Text = Hlp.CurrentJob.GetItemValue("dsa_ukmail_account_number", "0000000000");
            // The Mailing ID falls back to the job reference passed through Hlp.MaxLength with 20;
            // the customer reference below uses 13.
            txtMailingID.Text = Hlp.CurrentJob.GetItemValue("dsa_ukmail_mailing_id", Hlp.MaxLength(jobReference, 20));
            txtBatchCellID.Text = Hlp.CurrentJob.GetItemValue("dsa_ukmail_batch_cell_id", "");
            txtCollectionDate.Text = Hlp.Nz(Hlp.CurrentJob.GetItemValue("dsa_ukmail_collection_date"), Hlp.FormatDate(DateTime.Now));
            txtCustomerRef.Text = Hlp.CurrentJob.GetItemValue("dsa_ukmail_customer_ref", Hlp.MaxLength(jobReference, 13));
            txtAlternateRef.Text = Hlp.CurrentJob.GetItemValue("dsa_ukmail_alternate_ref", "");

            txtAccountNumber.Text = Hlp.CurrentJob.GetItemValue("account_number", "0123456789");
            txtAccountName.Text = Hlp.CurrentJob.GetItemValue("account_name", "");
            txtPosterName.Text = Hlp.CurrentJob.GetItemValue("poster_name", "");
            txtPosterAddressLine1.Text = Hlp.CurrentJob.GetItemValue("poster_address_line_1", "");
            txtPosterPostcode.Text = Hlp.CurrentJob.GetItemValue("poster_postcode", "");
            txtPostingDate.Text = Hlp.Nz(Hlp.CurrentJob.GetItemValue("posting_date"), Hlp.FormatDate(DateTime.Now));
            // A stored date that is already past is moved to today.
            if (Hlp.IsPast(txtPostingDate.Text))
                txtPostingDate.Text = Hlp.FormatDate(DateTime.Now);
            if (Hlp.IsPast(txtCollectionDate.Text))
                txtCollectionDate.Text = Hlp.FormatDate(DateTime.Now);

            // The error label starts empty, so no message shows until Next is pressed.
            lblErrorMsg.Text = "";
        }

        private void UKMail_Parameters2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // GetOpenForm finds the earlier form by its name; when it returns null, no form is
            // shown again.
            Form previousForm = Hlp.GetOpenForm(PreviousFormName);
            if (previousForm != null)
            {
                previousForm.Show();
                // Location is set after Show, so the earlier form reappears where this one was.
                previousForm.Location = this.Location;
            }
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which brings back the form this one came from. Going
            // forward with Next only hides this form, so FormClosed does not run then.
            Close();
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // Nothing is written to the job when a check fails, so a half-filled form never
            // reaches the job.
            if (validationFailed())
                return;

            ////////////////////////////////
            // Save the values
            ///////////////////////////////
            Hlp.CurrentJob.SetItemValue("dsa_ukmail_account_number", txtUKMailAccountNumber.Text);
            Hlp.CurrentJob.SetItemValue("dsa_ukmail_mailing_id", txtMailingID.Text);
            Hlp.CurrentJob.SetItemValue("dsa_ukmail_batch_cell_id", txtBatchCellID.Text);
            Hlp.CurrentJob.SetItemValue("dsa_ukmail_collection_date", txtCollectionDate.Text);
            Hlp.CurrentJob.SetItemValue("dsa_ukmail_customer_ref", txtCustomerRef.Text);
            Hlp.CurrentJob.SetItemValue("dsa_ukmail_alternate_ref", txtAlternateRef.Text);
            Hlp.CurrentJob.SetItemValue("account_number", txtAccountNumber.Text);
            Hlp.CurrentJob.SetItemValue("account_name", txtAccountName.Text);
            Hlp.CurrentJob.SetItemValue("poster_name", txtPosterName.Text);
            Hlp.CurrentJob.SetItemValue("poster_address_line_1", txtPosterAddressLine1.Text);
            // The postcode is upper-cased only when saved. Validation and the Sort1 lookup use the
            // text as typed.
            Hlp.CurrentJob.SetItemValue("poster_postcode", txtPosterPostcode.Text.ToUpper());
            Hlp.CurrentJob.SetItemValue("posting_date", txtPostingDate.Text);

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Mailsort_Datafile NextForm = new Mailsort_Datafile();
                // Passing this form's name lets the next form show this hidden form again when it
                // closes.
                NextForm.PreviousFormName = this.Name;
                NextForm.Icon = this.Icon;
                NextForm.Show();
                NextForm.Location = this.Location;
                // Hide rather than Close keeps this form open, so GetOpenForm can still find it by
                // name later.
                this.Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                // The cursor is reset here too, because an exception skips the reset at the end of
                // the try block.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when a check fails, after showing one message and focusing the field at
        /// fault. The account and posting checks are those of the Royal Mail account step; when
        /// they pass, geosort_selection_code is written to the job.
        /// </summary>
        private bool validationFailed()
        {
            // True means a check failed and the caller must stop. The else-if chain ends at the
            // first failing check, so only one message and one focused field are shown.
            bool returnValue = false;
            lblErrorMsg.Text = "";

            if (txtUKMailAccountNumber.Text.Length < 1)
            {
                lblErrorMsg.Text = "Error: UK Mail account number must be filled...";
                txtUKMailAccountNumber.Focus();
                returnValue = true;
            }
            else if (txtMailingID.Text.Length < 1)
            {
                lblErrorMsg.Text = "Error: Mailing ID must be filled...";
                txtMailingID.Focus();
                returnValue = true;
            }
            else if (txtCollectionDate.Text.Length != 10 || !Hlp.IsDate(txtCollectionDate.Text))
            {
                lblErrorMsg.Text = "Error: Collection date is not a proper date...";
                txtCollectionDate.SelectionStart = 0;
                txtCollectionDate.SelectionLength = txtCollectionDate.Text.Length;
                txtCollectionDate.Focus();
                returnValue = true;
            }
            else if (txtAccountNumber.Text.Length < 6)
            {
                // Fewer than 6 characters fails here, so "12345" fails on length. The numeric
                // check only runs on 6 or more characters.
                lblErrorMsg.Text = "Error: Account number is too short...";
                txtAccountNumber.SelectionStart = 0;
                txtAccountNumber.SelectionLength = txtAccountNumber.Text.Length;
                txtAccountNumber.Focus();
                returnValue = true;
            }
            else if (!Hlp.IsNumeric(txtAccountNumber.Text))
            {
                lblErrorMsg.Text = "Error: Account number must be a number...";
                txtAccountNumber.SelectionStart = 0;
                txtAccountNumber.SelectionLength = txtAccountNumber.Text.Length;
                txtAccountNumber.Focus();
                returnValue = true;
            }
            else if (txtAccountName.Text.Length < 1)
            {
                lblErrorMsg.Text = "Error: Account name must be filled...";
                txtAccountName.Focus();
                returnValue = true;
            }
            else if (txtPosterName.Text.Length < 1)
            {
                lblErrorMsg.Text = "Error: Poster name must be filled...";
                txtPosterName.Focus();
                returnValue = true;
            }
            else if (txtPosterAddressLine1.Text.Length < 1)
            {
                lblErrorMsg.Text = "Error: Poster address line 1 must be filled...";
                txtPosterAddressLine1.Focus();
                returnValue = true;
            }
            else if (txtPosterPostcode.Text.Length < 1)
            {
                lblErrorMsg.Text = "Error: Poster postcode must be filled...";
                txtPosterPostcode.Focus();
                returnValue = true;
            }
            else if (!Hlp.IsValidPostcodeFormat(txtPosterPostcode.Text))
            {
                lblErrorMsg.Text = "Error: Poster postcode is not formatted correctly...";
                txtPosterPostcode.SelectionStart = 0;
                txtPosterPostcode.SelectionLength = txtPosterPostcode.Text.Length;
                txtPosterPostcode.Focus();
                returnValue = true;
            }
            else if (txtPostingDate.Text.Length != 10 || !Hlp.IsDate(txtPostingDate.Text))
            {
                lblErrorMsg.Text = "Error: Posting date is not a proper date...";
                txtPostingDate.SelectionStart = 0;
                txtPostingDate.SelectionLength = txtPostingDate.Text.Length;
                txtPostingDate.Focus();
                returnValue = true;
            }
            else if (Hlp.IsPast(txtPostingDate.Text))
            {
                // The date is corrected, and the user presses the button again.
                lblErrorMsg.Text = "Error: Posting Date must be today or in the future \r\n date has been reset to today's date";
                // Today in dd/MM/yyyy is 10 characters, so the reset value passes the length and
                // past checks on the next press.
                txtPostingDate.Text = DateTime.Today.ToString("dd/MM/yyyy");
                txtPostingDate.SelectionStart = 0;
                txtPostingDate.SelectionLength = txtPostingDate.Text.Length;
                txtPostingDate.Focus();
                returnValue = true;
            }
            else
            {
                // discover sort1 from postcode...
                MailsortRecord thisMailsortRecord = new MailsortRecord();
                // SetOutwardInward fills the record's Outward and InwardSector from the postcode.
                // Those two parts are the lookup key for GetSort1.
                Hlp.SetOutwardInward(thisMailsortRecord, txtPosterPostcode.Text);
                long nSelectionCode = Hlp.Mailsort.SystemData.GetSort1(thisMailsortRecord.Outward, thisMailsortRecord.InwardSector).SelectionCode;
                // A code of zero or less means the lookup gave no usable code. The user sees the
                // same message as for a badly formatted postcode.
                if (nSelectionCode <= 0)
                {
                    lblErrorMsg.Text = "Error: Poster postcode is not formatted correctly...";
                    txtPosterPostcode.SelectionStart = 0;
                    txtPosterPostcode.SelectionLength = txtPosterPostcode.Text.Length;
                    txtPosterPostcode.Focus();
                    returnValue = true;
                }
                else
                {
                    // Only the first three digits of the selection code are stored.
                    Hlp.CurrentJob.SetItemValue("geosort_selection_code", nSelectionCode.ToString().Substring(0, 3));
                }
            }

            // When the value is false, geosort_selection_code has just been written, before the
            // caller saves the other fields.
            return returnValue;
        }
    }
}
