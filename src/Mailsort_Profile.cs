using System;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class Mailsort_Profile : Form
    {
        /// <summary>
        /// Name of the form to show again when this one closes. When it is empty the start form is
        /// shown.
        /// </summary>
        public string PreviousFormName = "";
        /// <summary>
        /// Service the next step offers when the new job has none yet.
        /// </summary>
        public long DefaultService = 243;

        public Mailsort_Profile()
        {
            InitializeComponent();
        }

        private void Mailsort_Profile_Load(object sender, EventArgs e)
        {
            Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);
            lblErrorMsg.Text = "";
            Populate_lstProfiles(Hlp.ProfileID);
        }

        private void Mailsort_Profile_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form previousForm = Hlp.GetOpenForm(PreviousFormName == "" ? "StartForm" : PreviousFormName);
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

        private void cmdNewProfile_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
            if (txtProfileName.Text.Trim() == "")
            {
                lblErrorMsg.Text = "Error: Profile name must be filled...";
                txtProfileName.Focus();
                return;
            }

            // Ids are never reused, including those of deleted profiles still held in the list.
            long profileID = 1;
            foreach (Parameter profile in Hlp.Profiles.Where(x => x.Group == "Mailsort"))
            {
                long id;
                if (long.TryParse(profile.Name, out id) && id >= profileID)
                    profileID = id + 1;
            }

            Hlp.Profiles.GetParameter("Mailsort", profileID.ToString()).SetItemValue("profile_name", txtProfileName.Text.Trim());
            Hlp.Profiles.Save(true);

            txtProfileName.Text = "";
            Populate_lstProfiles(profileID.ToString());
        }

        private void cmdDeleteProfile_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
            Item profile = (Item)lstProfiles.SelectedItem;
            if (profile == null)
                return;

            Hlp.Profiles.Delete("Mailsort", profile.Id);
            Hlp.Profiles.Save(true);
            Populate_lstProfiles("");
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
            Item profile = (Item)lstProfiles.SelectedItem;
            if (profile == null)
            {
                lblErrorMsg.Text = "Error: Please select or add a profile...";
                return;
            }

            Hlp.ProfileID = profile.Id;
            Hlp.CurrentProfile = Hlp.Profiles.GetParameter("Mailsort", Hlp.ProfileID);

            // The counter is only advanced when the job completes, so an abandoned job's number
            // is used again.
            long jobID = Hlp.Jobs.GetItemValueLong("AAA", "NextValues", "NextJobID");
            if (jobID == 0) { jobID = 1; }
            Hlp.JobID = jobID.ToString().PadLeft(7, '0');

            Hlp.CurrentJobs = new Parameters();
            Hlp.CurrentJobs.FileName = string.Format("{0}\\{1}\\job.xml", Hlp.ResultFilesFolder, Hlp.JobID);
            Hlp.CurrentJob = Hlp.CurrentJobs.GetParameter("Mailsort", Hlp.JobID);
            Hlp.CurrentJob.SetItemValue("profile_id", Hlp.ProfileID);

            // The job starts from the profile's values. Sorting settings the profile lacks get the
            // defaults, since processing cannot run without them.
            foreach (Item item in Hlp.CurrentProfile.Items)
            {
                if (item.Id != "profile_name")
                    Hlp.CurrentJob.SetItemValue(item.Id, item.Value);
            }
            Hlp.CurrentJob.SetItemValue("sorting_sequence", Hlp.CurrentJob.GetItemValue("sorting_sequence", "DirectsResidues"));
            Hlp.CurrentJob.SetItemValue("container", Hlp.CurrentJob.GetItemValue("container", "Bags"));
            Hlp.CurrentJob.SetItemValue("max_container_weight", Hlp.CurrentJob.GetItemValue("max_container_weight", "10800"));
            Hlp.CurrentJob.SetItemValue("max_container_size_auto", Hlp.CurrentJob.GetItemValue("max_container_size_auto", "Y"));
            Hlp.CurrentJob.SetItemValue("include_unmatched", Hlp.CurrentJob.GetItemValue("include_unmatched", "N"));
            Hlp.CurrentJob.SetItemValue("include_bag_stop_marker", Hlp.CurrentJob.GetItemValue("include_bag_stop_marker", "N"));
            Hlp.CurrentJob.SetItemValue("stop_marker", Hlp.CurrentJob.GetItemValue("stop_marker", "***"));
            Hlp.CurrentJob.SetItemValue("max_cage_bundle_count", Hlp.CurrentJob.GetItemValue("max_cage_bundle_count", "117"));

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Mailsort_Service NextForm = new Mailsort_Service();
                NextForm.PreviousFormName = this.Name;
                NextForm.DefaultService = this.DefaultService;
                NextForm.Icon = this.Icon;
                NextForm.Show();
                NextForm.Location = this.Location;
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
        /// Lists the Mailsort profiles by name and selects the one with the given id, or the first
        /// when it is not listed. Empty entries, such as the one a job without a profile looks
        /// up, are left out.
        /// </summary>
        private void Populate_lstProfiles(string selectID)
        {
            lstProfiles.Items.Clear();
            foreach (Parameter profile in Hlp.Profiles.Where(x => x.Group == "Mailsort" && x.Status != ItemStatusCode.Deleted && x.Items.Count > 0).OrderBy(x => x.GetItemValue("profile_name")))
            {
                Item item = new Item(profile.Name, profile.GetItemValue("profile_name", profile.Name));
                lstProfiles.Items.Add(item);
                if (item.Id == selectID)
                    lstProfiles.SelectedItem = item;
            }
            if (lstProfiles.SelectedIndex < 0 && lstProfiles.Items.Count > 0)
                lstProfiles.SelectedIndex = 0;
        }
    }
}
