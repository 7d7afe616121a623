/*
 * Collects the address data file for the current job as one step in a chain of forms. Load fills
 * the job number, the service name and any saved file name from Hlp.CurrentJob. Next checks the
 * path, writes the file name and the results folder into the job and into the job's "Mailsort"
 * parameter, then opens Mailsort_Status and hides this form. Closing this form shows the form
 * named by PreviousFormName, so the caller must set that name before showing it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class Mailsort_Datafile : Form
    {
        /// <summary>
        /// Name of the form to show again when this one closes.
        /// </summary>
        public string PreviousFormName = "";

        public Mailsort_Datafile()
        {
            InitializeComponent();
        }

        private void Mailsort_Datafile_Load(object sender, EventArgs e)
        {
            // Replaces the designer size with the shared width and height from Hlp.
            Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);

            long nService = Hlp.CurrentJob.GetItemValueLong("service_id");
            lblJobNumber.Text = Hlp.JobID;
            // Only a flag of exactly "Y" uses the stored UK Mail service name; any other value,
            // including a missing item that defaults to "N", looks the service up by service_id.
            if (Hlp.CurrentJob.GetItemValue("dsa_ukmail", "N") == "Y")
                lblService.Text = "UK Mail - " + Hlp.CurrentJob.GetItemValue("dsa_ukmail_service_name");
            else
                lblService.Text = Hlp.Mailsort.GetService(nService).ServiceName;

            // With no saved file the box stays empty, and cmdOpenFileDialog_Click then leaves the
            // dialog's starting folder alone.
            txtFileName.Text = Hlp.CurrentJob.GetItemValue("data_file_name", "");
            lblErrorMsg.Text = "";
            this.Text = this.Text + Hlp.CurrentJob.GetItemValue("a_lbl");
        }

        private void Mailsort_Datafile_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When no form of that name is open, the lookup gives null and nothing is shown.
            Form previousForm = Hlp.GetOpenForm(PreviousFormName);
            if (previousForm != null)
            {
                previousForm.Show();
                // The location is set after Show, so the earlier form reappears where this one
                // stood.
                previousForm.Location = this.Location;
            }
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which brings the previous form back.
            Close();
        }

        private void cmdOpenFileDialog_Click(object sender, EventArgs e)
        {
            if (txtFileName.Text != "")
                openFileDialog1.InitialDirectory = Path.GetDirectoryName(txtFileName.Text);
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = openFileDialog1.FileName;
            }
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
            // The checks run in order and stop at the first failure, so only one message is shown.
            if (txtFileName.Text == "")
            {
                lblErrorMsg.Text = "Error: Address file must be selected...";
                txtFileName.Focus();
                return;
            }
            if (!Hlp.FileExists(txtFileName.Text))
            {
                lblErrorMsg.Text = "Error: Address file does not exist...";
                // Selecting the whole path lets the next keystrokes replace it.
                txtFileName.SelectionStart = 0;
                txtFileName.SelectionLength = txtFileName.Text.Length;
                txtFileName.Focus();
                return;
            }

            ////////////////////////////////
            // Save the values
            ///////////////////////////////
            Hlp.CurrentJob.SetItemValue("data_file_name", txtFileName.Text);
            // Each job keeps its results, and its job.xml, in its own folder under the results
            // folder.
            if (Hlp.CurrentJob.GetItemValue("result_files_folder") == "")
                Hlp.CurrentJob.SetItemValue("result_files_folder", string.Format("{0}\\{1}", Hlp.ResultFilesFolder, Hlp.JobID));
            // Both values are read back from the job after they are set, so the job and the
            // parameter hold the same text.
            Parameter M = Hlp.Jobs.GetParameter("Mailsort", Hlp.JobID);
            M.SetItemValue("data_file_name", Hlp.CurrentJob.GetItemValue("data_file_name"));
            M.SetItemValue("result_files_folder", Hlp.CurrentJob.GetItemValue("result_files_folder"));

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The status form starts processing the file when it loads.
                Mailsort_Status NextForm = new Mailsort_Status();
                NextForm.PreviousFormName = this.Name;
                NextForm.Icon = this.Icon;
                NextForm.Show();
                NextForm.Location = this.Location;
                // The form is hidden, not closed. Closing would raise FormClosed and reopen the
                // previous form, and GetOpenForm can only find this form by name while it stays
                // open.
                this.Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                // If the next form fails to open, the cursor is reset and the error is shown.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
