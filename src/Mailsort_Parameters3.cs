/*
 * Edits a job's advanced sorting options as the step before Mailsort_Datafile. Load reads each
 * option from Hlp.CurrentJob, using a default when the option is missing. Next runs
 * validationFailed and writes the values back as strings, with check boxes stored as "Y" or "N".
 * When the profile save is offered and ticked, it copies the profileItems values into
 * Hlp.CurrentProfile and saves the profiles. It then opens Mailsort_Datafile and hides this form.
 * TextChangedFlag and PreviousFormName must be set before the form loads: Load reads the flag, and
 * closing shows the named form.
 */
using System;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class Mailsort_Parameters3 : Form
    {
        /// <summary>
        /// Name of the form to show again when this one closes.
        /// </summary>
        public string PreviousFormName = "";
        /// <summary>
        /// True when the account and posting details were edited on the previous step. Only then
        /// is saving the job's values to the current profile offered.
        /// </summary>
        public bool TextChangedFlag = false;

        /// <summary>
        /// The job items a profile keeps.
        /// </summary>
        private string[] profileItems = { "sorting_sequence", "container", "max_container_weight", "max_container_size_auto",
            "include_unmatched", "include_bag_stop_marker", "stop_marker", "max_cage_bundle_count",
            "account_number", "account_name", "poster_name", "poster_address_line_1", "poster_postcode", "accepting_office" };

        public Mailsort_Parameters3()
        {
            InitializeComponent();
        }

        private void Mailsort_Parameters3_Load(object sender, EventArgs e)
        {
            Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);

            long nService = Hlp.CurrentJob.GetItemValueLong("service_id");
            lblJobNumber.Text = Hlp.JobID;
            lblService.Text = Hlp.Mailsort.GetService(nService).ServiceName;

            ////////////////////////////////
            // Load existing form values
            ///////////////////////////////
            setListValue(cboSortingSequence, Hlp.CurrentJob.GetItemValue("sorting_sequence", "DirectsResidues"));
            // A stored value missing from the list selects the first entry. For example, a stored
            // "Cages" is not among Bags, Trays and Bundles, so "Bags" is selected.
            setListValue(cboContainer, Hlp.CurrentJob.GetItemValue("container", "Bags"));
            txtMaxContainerWeight.Text = Hlp.CurrentJob.GetItemValue("max_container_weight", "10800");
            txtMaxContainerSize.Text = Hlp.CurrentJob.GetItemValue("max_container_size", "0");
            chkMaxContainerSizeAuto.Checked = (Hlp.CurrentJob.GetItemValue("max_container_size_auto", "Y") == "Y");
            // Set here as well because assigning Checked raises CheckedChanged only when the state
            // actually changes.
            txtMaxContainerSize.Enabled = !chkMaxContainerSizeAuto.Checked;
            txtMaxCageBundleCount.Text = Hlp.CurrentJob.GetItemValue("max_cage_bundle_count", "117");
            chkIncludeUnmatched.Checked = (Hlp.CurrentJob.GetItemValue("include_unmatched", "N") == "Y");
            chkIncludeBagStopMarker.Checked = (Hlp.CurrentJob.GetItemValue("include_bag_stop_marker", "N") == "Y");
            txtStopMarker.Text = Hlp.CurrentJob.GetItemValue("stop_marker", "***");
            // An empty date is the default and passes validation.
            txtDeferredDelivery.Text = Hlp.CurrentJob.GetItemValue("cdd", "");
            chkMixedWeights.Checked = (Hlp.CurrentJob.GetItemValue("mixed_weights", "N") == "Y");

            // The offer names the profile that would be overwritten.
            chkSaveProfile.Visible = TextChangedFlag && Hlp.CurrentProfile != null;
            // The doubled ampersand shows as a single "&", because a check box otherwise treats
            // "&" as a mnemonic marker.
            if (chkSaveProfile.Visible)
                chkSaveProfile.Text = "Save these settings and the account && posting details to profile '" + Hlp.CurrentProfile.GetItemValue("profile_name", Hlp.ProfileID) + "'";

            // Clears the designer's placeholder text.
            lblErrorMsg.Text = "";
            this.Text = this.Text + Hlp.CurrentJob.GetItemValue("a_lbl");
        }

        private void Mailsort_Parameters3_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Nothing is shown when no form of that name is open.
            Form previousForm = Hlp.GetOpenForm(PreviousFormName);
            if (previousForm != null)
            {
                previousForm.Show();
                previousForm.Location = this.Location;
            }
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chkMaxContainerSizeAuto_CheckedChanged(object sender, EventArgs e)
        {
            // With auto sizing the size box is locked, and validationFailed skips its check.
            txtMaxContainerSize.Enabled = !chkMaxContainerSizeAuto.Checked;
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // On a failed check nothing is saved and the form stays open.
            if (validationFailed())
                return;

            ////////////////////////////////
            // Save the values
            ///////////////////////////////
            Hlp.CurrentJob.SetItemValue("sorting_sequence", cboSortingSequence.Text);
            // Both lists are drop-down only and Load always selects an entry, so Text is always
            // one of the listed names.
            Hlp.CurrentJob.SetItemValue("container", cboContainer.Text);
            Hlp.CurrentJob.SetItemValue("max_container_weight", txtMaxContainerWeight.Text);
            Hlp.CurrentJob.SetItemValue("max_container_size_auto", (chkMaxContainerSizeAuto.Checked ? "Y" : "N"));
            // With auto sizing, processing works the size out from the weights.
            if (!chkMaxContainerSizeAuto.Checked)
                Hlp.CurrentJob.SetItemValue("max_container_size", txtMaxContainerSize.Text);
            Hlp.CurrentJob.SetItemValue("max_cage_bundle_count", txtMaxCageBundleCount.Text);
            Hlp.CurrentJob.SetItemValue("include_unmatched", (chkIncludeUnmatched.Checked ? "Y" : "N"));
            Hlp.CurrentJob.SetItemValue("include_bag_stop_marker", (chkIncludeBagStopMarker.Checked ? "Y" : "N"));
            Hlp.CurrentJob.SetItemValue("stop_marker", txtStopMarker.Text);
            Hlp.CurrentJob.SetItemValue("cdd", txtDeferredDelivery.Text);
            Hlp.CurrentJob.SetItemValue("mixed_weights", (chkMixedWeights.Checked ? "Y" : "N"));

            // Visible is only true when CurrentProfile is not null, which makes the profile access
            // below safe to reach. The box starts ticked, so saving happens unless the user
            // unticks it. The account and poster items are not edited here; they come from the job
            // as the previous step left them, while mixed_weights, cdd and max_container_size stay
            // with the job only.
            if (chkSaveProfile.Visible && chkSaveProfile.Checked)
            {
                // Only the kept items are replaced, so the profile keeps its name.
                foreach (string id in profileItems)
                    Hlp.CurrentProfile.SetItemValue(id, Hlp.CurrentJob.GetItemValue(id));
                // The profiles are saved once, after every item has been copied.
                Hlp.Profiles.Save(true);
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Mailsort_Datafile NextForm = new Mailsort_Datafile();
                NextForm.PreviousFormName = this.Name;
                NextForm.Icon = this.Icon;
                NextForm.Show();
                NextForm.Location = this.Location;
                // Hidden rather than closed, so Mailsort_Datafile can find this form by its Name
                // and show it again when it closes.
                this.Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                // The cursor is reset before the message, so the error does not show under a wait
                // cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when a check fails, after showing one message and focusing the field at
        /// fault.
        /// </summary>
        private bool validationFailed()
        {
            // Stays false unless a check fails. The checks are chained with else-if, so only the
            // first failure is reported. For example, "0" fails the weight check because it is
            // below 1, and "1.5" fails because it does not parse as a whole number.
            bool returnValue = false;
            long n;
            lblErrorMsg.Text = "";

            // The values are read back as whole numbers. A weight of 0 gives containers of no
            // size, and processing stops.
            if (!long.TryParse(txtMaxContainerWeight.Text, out n) || n < 1)
            {
                lblErrorMsg.Text = "Error: Max container weight must be a number of grams...";
                txtMaxContainerWeight.SelectionStart = 0;
                txtMaxContainerWeight.SelectionLength = txtMaxContainerWeight.Text.Length;
                txtMaxContainerWeight.Focus();
                returnValue = true;
            }
            else if (!chkMaxContainerSizeAuto.Checked && (!long.TryParse(txtMaxContainerSize.Text, out n) || n < 1))
            {
                lblErrorMsg.Text = "Error: Max container size must be a number of items...";
                txtMaxContainerSize.SelectionStart = 0;
                txtMaxContainerSize.SelectionLength = txtMaxContainerSize.Text.Length;
                txtMaxContainerSize.Focus();
                returnValue = true;
            }
            else if (!long.TryParse(txtMaxCageBundleCount.Text, out n) || n < 1)
            {
                lblErrorMsg.Text = "Error: Max bundles per cage must be a number...";
                txtMaxCageBundleCount.SelectionStart = 0;
                txtMaxCageBundleCount.SelectionLength = txtMaxCageBundleCount.Text.Length;
                txtMaxCageBundleCount.Focus();
                returnValue = true;
            }
            else if (txtDeferredDelivery.Text.Length > 0 && (txtDeferredDelivery.Text.Length != 10 || !Hlp.IsDate(txtDeferredDelivery.Text)))
            {
                lblErrorMsg.Text = "Error: Deferred delivery date is not a proper date...";
                txtDeferredDelivery.SelectionStart = 0;
                txtDeferredDelivery.SelectionLength = txtDeferredDelivery.Text.Length;
                txtDeferredDelivery.Focus();
                returnValue = true;
            }

            // True sends cmdNext_Click back without saving anything.
            return returnValue;
        }

        /// <summary>
        /// Selects the entry with this text, or the first entry when there is none.
        /// </summary>
        private void setListValue(ComboBox list, string value)
        {
            // Matching is exact and case-sensitive, so "mixed" does not match "Mixed" and gives
            // -1.
            int i = list.Items.IndexOf(value);
            // A result of -1 falls back to index 0.
            list.SelectedIndex = (i < 0 ? 0 : i);
        }
    }
}
