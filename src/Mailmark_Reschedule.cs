/*
 * Before showing the form, the caller sets SupplyChainID, BatchID and ManifestID. Load displays
 * the two ids, fills the list, then preselects the row whose text equals ManifestID. The OK button
 * and a double-click share one path, which parses the selected row's text back into ManifestID;
 * Cancel leaves it as passed in.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// Lists the open manifests of the supply chain and returns the chosen one in ManifestID
    /// with DialogResult.OK. The caller sets the title and does the rescheduling itself.
    /// </summary>
    public partial class Mailmark_Reschedule : Form
    {
        /// <summary>
        /// Compared as text with each manifest's Group, so it must be set before Load runs.
        /// </summary>
        public long SupplyChainID;
        public long ManifestID;
        public long BatchID;

        public Mailmark_Reschedule()
        {
            InitializeComponent();
        }

        private void Mailmark_Reschedule_Load(object sender, EventArgs e)
        {
            lblSupplyChainID.Text = SupplyChainID.ToString();
            lblBatchID.Text = BatchID.ToString();
            Populate_lstManifests();
            // Must follow Populate_lstManifests, because until then the list has no row to select.
            Hlp.SetListViewValue(lstManifests, ManifestID.ToString(), false);
        }

        private void Populate_lstManifests()
        {
            lstManifests.Items.Clear();

            // Manifests are grouped by supply chain id; only the Open ones can take a batch.
            foreach (Parameter manifest in Hlp.Mailmark.Manifests.Where(x => x.Group == SupplyChainID.ToString()).OrderByDescending(x => x.Name))
            {
                if (manifest.Status != ItemStatusCode.Deleted && manifest.GetItemValue("manifest_status_desc") == "Open")
                {
                    ListViewItem item = new ListViewItem();
                    // The row text is the manifest name, which cmdOK_Click converts back with
                    // Convert.ToInt64. Sorting is by string, so "900" is listed above "1000".
                    item.Text = manifest.Name;
                    item.SubItems.Add(manifest.GetItemValue("handover_date", ""));
                    item.SubItems.Add(manifest.GetItemValue("submission_deadline", ""));
                    item.SubItems.Add(manifest.GetItemValue("manifest_status_desc", ""));
                    lstManifests.Items.Add(item);
                }
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (lstManifests.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so at most one row is selected. Row text that is not a whole
                // number makes this conversion throw.
                ManifestID = Convert.ToInt64(lstManifests.SelectedItems[0].Text);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Error: Please select a manifest", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lstManifests_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Passes nulls because cmdOK_Click reads neither argument.
            cmdOK_Click(null, null);
        }
    }
}
