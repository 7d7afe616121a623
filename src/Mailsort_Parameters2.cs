/*
 * Collects account and poster details for the current Mailsort job, saves them to Hlp.CurrentJob
 * and moves on to either Mailsort_Datafile (Finish) or Mailsort_Parameters3 (Advanced Options). On
 * load, blank job items are first filled from Hlp.CurrentProfile, then the text boxes are filled
 * from the job. Editing any box sets textChanged, and EnableControls then hides Finish and
 * relabels the advanced button "Next ->", so edited details can only go forward through the
 * advanced form. Both forward buttons run validationFailed before saving; validation also stores a
 * geosort selection code derived from the poster postcode. Forward moves hide this form, while
 * closing it re-shows the form named by PreviousFormName.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class Mailsort_Parameters2 : Form
    {
        /// <summary>
        /// Set by every text box's TextChanged handler; Load resets it after filling the boxes, so
        /// only edits made by the user, or by validation itself, leave it true.
        /// </summary>
        private bool textChanged = false;

        public Mailsort_Parameters2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Name of the form that opened this one, looked up through Hlp.GetOpenForm when this form
        /// closes; the opener must assign it before showing this form.
        /// </summary>
        public String PreviousFormName = "";
        private bool backToStartOnClose = true;

        private void Mailsort_Parameters2_Load(object sender, EventArgs e)
        {
            // Replaces the designer's client size with the shared second-stage size from Hlp.
            Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);
            // Must run before the job values are read below, so that job items still blank take
            // the profile defaults.
            loadProfileDefaults();

            // The stored service id is converted to a long; a non-numeric stored value makes
            // Convert.ToInt64 throw, and Load then stops here.
            long nService = System.Convert.ToInt64(Hlp.CurrentJob.GetItemValue("service_id"));
            MailsortService thisMailsortService = Hlp.Mailsort.GetService(nService);

            lblJobNumber.Text = Hlp.JobID;
            lblService.Text = thisMailsortService.ServiceName;

            ////////////////////////////////
            // Load existing form values
            ///////////////////////////////
            txtAccountNumber.Text = Hlp.CurrentJob.GetItemValue("account_number", "0123456789");
            // The second argument is the text used when the job holds no value for that item;
            // account_number falls back to ten digits, which is exactly the box's MaxLength.
            txtAccountName.Text = Hlp.CurrentJob.GetItemValue("account_name", "");
            txtPosterName.Text = Hlp.CurrentJob.GetItemValue("poster_name", "");
            txtPosterAddressLine1.Text = Hlp.CurrentJob.GetItemValue("poster_address_line_1", "");
            txtPosterPostcode.Text = Hlp.CurrentJob.GetItemValue("poster_postcode", "");
            // Today's date, formatted by Hlp.FormatDate, is passed as the alternative to the
            // stored posting date.
            txtPostingDate.Text = Hlp.Nz(Hlp.CurrentJob.GetItemValue("posting_date"), Hlp.FormatDate(DateTime.Now));
            txtAcceptingOffice.Text = Hlp.CurrentJob.GetItemValue("accepting_office", "");
            // if the date is now past, increment it to today on the assumption it was a populated date from beginning of week
            if (Hlp.IsPast(txtPostingDate.Text))
                txtPostingDate.Text = Hlp.FormatDate(DateTime.Now);

            // For jobs with isort set to "Y", Finish is disabled; EnableControls only changes its
            // Visible state, so it stays disabled while this form is open.
            if (Hlp.CurrentJob.GetItemValue("isort","N") == "Y")
                cmdNext.Enabled = false;
            else 
                cmdNext.Enabled = true;

            lblErrorMsg.Text = "";
            // Assigning Text to each box above raised its TextChanged handler and set the flag, so
            // it is cleared here before EnableControls restores the Finish layout.
            textChanged = false;
            EnableControls();
            // The job's a_lbl value is appended to the designer caption.
            this.Text = this.Text + Hlp.CurrentJob.GetItemValue("a_lbl");
        }

        /// <summary>
        /// Runs for the Back button and for closing the window directly; the forward buttons hide
        /// this form instead, so it stays open and can be found by name from the next form.
        /// </summary>
        private void Mailsort_Parameters2_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form previousForm = Hlp.GetOpenForm(PreviousFormName);
            if (previousForm != null)
            {
                previousForm.Show();
                // Location is set after Show so the previous form appears exactly where this one
                // was.
                previousForm.Location = this.Location;
            }
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            backToStartOnClose = false;
            // cmdBack is also the CancelButton, so Esc takes this same path; Close raises
            // FormClosed, which re-shows the previous form.
            Close();
        }


        private void cmdNext_Click(object sender, EventArgs e)
        {
            // On failure lblErrorMsg already holds the reason and focus is on the offending box,
            // so nothing is saved to the job.
            if (validationFailed())
                return;

            ////////////////////////////////
            // Save the values
            ///////////////////////////////
            Hlp.CurrentJob.SetItemValue("account_number", txtAccountNumber.Text);
            Hlp.CurrentJob.SetItemValue("account_name", txtAccountName.Text);
            Hlp.CurrentJob.SetItemValue("poster_name", txtPosterName.Text);
            Hlp.CurrentJob.SetItemValue("poster_address_line_1", txtPosterAddressLine1.Text);
            // The postcode is stored upper-cased, whatever case was typed.
            Hlp.CurrentJob.SetItemValue("poster_postcode", txtPosterPostcode.Text.ToUpper());
            Hlp.CurrentJob.SetItemValue("posting_date", txtPostingDate.Text);
            Hlp.CurrentJob.SetItemValue("accepting_office", txtAcceptingOffice.Text);
            // Only the Finish path writes these two container items; cmdAdvancedOptions_Click does
            // not set them.
            Hlp.CurrentJob.SetItemValue("max_container_size_auto", "Y");
            Hlp.CurrentJob.SetItemValue("max_cage_bundle_count", "39");

            try
            {
                // The default cursor is restored both after a successful switch and in the catch
                // block.
                Cursor.Current = Cursors.WaitCursor;
                Mailsort_Datafile NextForm = new Mailsort_Datafile();
                // Passing this form's Name lets the next form find and re-show this hidden form
                // when it closes.
                NextForm.PreviousFormName = this.Name;
                NextForm.Show();
                NextForm.Location = this.Location;
                this.Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Returns true at the first failing check; the else-if chain means only one message is
        /// shown at a time and later checks do not run.
        /// </summary>
        private bool validationFailed()
        {
            bool returnValue = false;
            lblErrorMsg.Text = "";

            // Length is checked before digits: "12345" fails here, while "12345a" passes this
            // check and fails the numeric one below.
            if (txtAccountNumber.Text.Length < 6)
            {
                lblErrorMsg.Text = "Error: Account number is too short...";
                txtAccountNumber.SelectionStart = 0;
                txtAccountNumber.SelectionLength = txtAccountNumber.Text.Length;
                txtAccountNumber.Focus();
                returnValue = true;

            }
            else if (!Hlp.IsNumeric(txtAccountNumber.Text))
            {
                lblErrorMsg.Text = "Error: Minimum Selection must be a number...";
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
            else if (txtPostingDate.Text.Length < 1)
            {
                lblErrorMsg.Text = "Error: Posting date must be filled...";
                txtPostingDate.Focus();
                returnValue = true;
            }
            else if (txtPostingDate.Text.Length != 10)
            {
                lblErrorMsg.Text = "Error: Posting date is not formatted correctly...";
                txtPostingDate.Focus();
                returnValue = true;
            }
            else if (!Hlp.IsDate(txtPostingDate.Text))
            {
                lblErrorMsg.Text = "Error: Posting date is not a proper date...";
                txtPostingDate.SelectionStart = 0;
                txtPostingDate.SelectionLength = txtPostingDate.Text.Length;
                txtPostingDate.Focus();
                returnValue = true;
            }
            else if (txtPostingDate.Text.Length > 0)
            {
                if (Hlp.IsPast(txtPostingDate.Text))
                {
                    lblErrorMsg.Text = "Error: Posting Date must be today or in the future \r\n date has been reset to today's date";
                    // Writing the reset date raises TextChanged, so textChanged becomes true and
                    // Finish is hidden; the method still reports failure, so the user must press
                    // the button again.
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
                    // Splits the poster postcode into the outward code and inward sector that the
                    // sort1 lookup needs.
                    Hlp.SetOutwardInward(thisMailsortRecord, txtPosterPostcode.Text);

                    long nSelectionCode = Hlp.Mailsort.SystemData.GetSort1(thisMailsortRecord.Outward, thisMailsortRecord.InwardSector).SelectionCode;
                    // A selection code of zero or less is treated as a postcode unknown to the
                    // Mailsort system data and is reported as a formatting error.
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
                        // Keeps the leading three digits of the selection code; for example 40512
                        // gives "405".
                        string strSelectionCode = nSelectionCode.ToString().Substring(0, 3);
                        // This is written to the job during validation, before the button handler
                        // saves the other fields.
                        Hlp.CurrentJob.SetItemValue("geosort_selection_code", strSelectionCode);
                    }
                }
            }


            return returnValue;
        }

        /// <summary>
        /// Swaps the forward path: with edits, the advanced button becomes "Next -&gt;" and the
        /// Enter key target, and Finish is hidden; without edits the designer layout is restored.
        /// </summary>
        private void EnableControls()
        {
            if (textChanged)
            {
                cmdAdvancedOptions.Text = "Next ->";
                this.AcceptButton = cmdAdvancedOptions;
                cmdNext.Visible = false;
            }
            else
            {
                cmdAdvancedOptions.Text = "Advanced Options";
                this.AcceptButton = cmdNext;
                cmdNext.Visible = true;
            }
        }
        private void saveProfile()
        {
            // Runs when the profile has no sorting_sequence value; the values read into locals
            // here are not used later in this method, and only accepting_office is written to the
            // profile.
            if (Hlp.CurrentProfile.GetItemValue("sorting_sequence", "") == "")
            {
                // profile data must have been explicitly cleared or wasn't loaded at program start...
                // make sure we have all the items in the profile in case the user posted a file and then decided to change his/her mind and select different 
                // option...   
                string strSortingSequence = Hlp.CurrentProfile.GetItemValue("sorting_sequence", "DirectsResidues");
                string strContainer = Hlp.CurrentProfile.GetItemValue("container", "Bags");
                string strMaxContainerWeight = Hlp.CurrentProfile.GetItemValue("max_container_weight", "10800");
                string strMaxContainerSizeAuto = Hlp.CurrentProfile.GetItemValue("max_container_size_auto", "Y");
                string strIncludeUnmatched = Hlp.CurrentProfile.GetItemValue("include_unmatched", "N");
                string strIncludeBagStopMarker = Hlp.CurrentProfile.GetItemValue("include_bag_stop_marker", "N");
                string strStopMarker = Hlp.CurrentProfile.GetItemValue("stop_marker", "***");
                string strEmptyLines = Hlp.CurrentProfile.GetItemValue("empty_lines", "0");
                string strMaxCageBundleCount = Hlp.CurrentProfile.GetItemValue("max_cage_bundle_count", "117");
                string strAccountNumber = Hlp.CurrentProfile.GetItemValue("account_number", txtAccountNumber.Text);
                string strAccountName = Hlp.CurrentProfile.GetItemValue("account_name", txtAccountName.Text);
                string strPosterName = Hlp.CurrentProfile.GetItemValue("poster_name", txtPosterName.Text);
                string strPosterAddressLine1 = Hlp.CurrentProfile.GetItemValue("poster_address_line_1", txtPosterAddressLine1.Text);
                string strPosterPostcode = Hlp.CurrentProfile.GetItemValue("poster_postcode", txtPosterPostcode.Text.ToUpper());
                Hlp.CurrentProfile.SetItemValue("accepting_office", txtAcceptingOffice.Text);
            }

            // With edits, ChangedProfile becomes a new unnamed Mailsort parameter copied from
            // every current profile item except profile_name, plus the typed accepting office;
            // without edits it is set to null.
            if (textChanged)
            {
                Hlp.ChangedProfile = new Parameter();
                Hlp.ChangedProfile.Group = "Mailsort";
                Hlp.ChangedProfile.Name = "";

                foreach (Item item in Hlp.CurrentProfile.Items)
                {
                    if (item.Id != "profile_name")
                        Hlp.ChangedProfile.SetItemValue(item.Id, item.Value);
                }

                string strAccountNumber = Hlp.ChangedProfile.GetItemValue("account_number", txtAccountNumber.Text);
                string strAccountName = Hlp.ChangedProfile.GetItemValue("account_name", txtAccountName.Text);
                string strPosterName = Hlp.ChangedProfile.GetItemValue("poster_name", txtPosterName.Text);
                string strPosterAddressLine1 = Hlp.ChangedProfile.GetItemValue("poster_address_line_1", txtPosterAddressLine1.Text);
                string strPosterPostcode = Hlp.ChangedProfile.GetItemValue("poster_postcode", txtPosterPostcode.Text.ToUpper());
                Hlp.ChangedProfile.SetItemValue("accepting_office", txtAcceptingOffice.Text);
            }
            else
                Hlp.ChangedProfile = null;

        }
        /// <summary>
        /// Copies a profile item into the job only where the job's value for that id is empty, so
        /// values already on the job take priority over profile defaults.
        /// </summary>
        private void loadProfileDefaults()
        {
            ////////////////////////////////
            // Load Profile Default Values
            ///////////////////////////////
            if (Hlp.CurrentProfile != null)
            {
                foreach (Item item in Hlp.CurrentProfile.Items)
                {
                    if (Hlp.CurrentJob.Items.GetValueFromId(item.Id) == "")
                        Hlp.CurrentJob.Items.SetValue(item.Id, item.Value);
                }
            }
        }

        /// <summary>
        /// This handler and the six below it are identical: any edit to a detail box marks the form
        /// as changed and switches the buttons through EnableControls.
        /// </summary>
        private void txtAccountNumber_TextChanged(object sender, EventArgs e)
        {
            textChanged = true;
            EnableControls();
        }

        private void txtAccountName_TextChanged(object sender, EventArgs e)
        {
            textChanged = true;
            EnableControls();
        }

        private void txtPosterName_TextChanged(object sender, EventArgs e)
        {
            textChanged = true;
            EnableControls();
        }

        private void txtPosterAddressLine1_TextChanged(object sender, EventArgs e)
        {
            textChanged = true;
            EnableControls();
        }

        private void txtPosterPostcode_TextChanged(object sender, EventArgs e)
        {
            textChanged = true;
            EnableControls();
        }
        private void txtPostingDate_TextChanged(object sender, EventArgs e)
        {
            textChanged = true;
            EnableControls();
        }

        private void txtAcceptingOffice_TextChanged(object sender, EventArgs e)
        {
            textChanged = true;
            EnableControls();
        }
        
        /// <summary>
        /// Validates and saves the same fields as Finish except the two container items, then opens
        /// the advanced parameter form instead of the data file form.
        /// </summary>
        private void cmdAdvancedOptions_Click(object sender, EventArgs e)
        {
            if (validationFailed())
                return;

            ////////////////////////////////
            // Save the values
            ///////////////////////////////
            Hlp.CurrentJob.SetItemValue("account_number", txtAccountNumber.Text);
            Hlp.CurrentJob.SetItemValue("account_name", txtAccountName.Text);
            Hlp.CurrentJob.SetItemValue("poster_name", txtPosterName.Text);
            Hlp.CurrentJob.SetItemValue("poster_address_line_1", txtPosterAddressLine1.Text);
            Hlp.CurrentJob.SetItemValue("poster_postcode", txtPosterPostcode.Text.ToUpper());
            Hlp.CurrentJob.SetItemValue("posting_date", txtPostingDate.Text);
            Hlp.CurrentJob.SetItemValue("accepting_office", txtAcceptingOffice.Text);

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Mailsort_Parameters3 NextForm = new Mailsort_Parameters3();
                NextForm.PreviousFormName = this.Name;
                NextForm.Icon = this.Icon;
                // Tells the next form whether any detail here was edited, including the posting
                // date reset made during validation.
                NextForm.TextChangedFlag = this.textChanged;
                NextForm.Show();
                NextForm.Location = this.Location;
                this.Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
