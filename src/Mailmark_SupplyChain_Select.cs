/*
 * Lets the user pick a Mailmark supply chain for the current environment from
 * Hlp.Mailmark.SupplyChainIDList, then passes the chosen ID and environment to one of several
 * follow-on forms and hides itself. Load checks the eMHS credentials for the environment, fills
 * the list and preselects the last-used ID. Activated, on its first run only, offers a portal
 * refresh when the list is empty. The chosen ID is held in supplyChainID, which list selection
 * updates and the navigation buttons read. On close, the form named in PreviousFormName is shown
 * again at this form's position.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TECIT.TBarCode;

namespace IxleLix
{
    public partial class Mailmark_SupplyChain_Select : Form
    {
        /// <summary>
        /// Stays true until the first Activated, so selection changes raised while Load preselects
        /// a row leave supplyChainID untouched.
        /// </summary>
        private bool loading = true;
        /// <summary>
        /// Starts as the last-used ID from the list's "Main" group and is then replaced by each
        /// selected row; clearing the selection does not reset it.
        /// </summary>
        private string supplyChainID = "";
        // Initial environment setting, using value from parameters
        private string useEnvironment = "";
        /// <summary>
        /// When non-empty, the Next and UK Mail buttons stamp the chosen supply chain onto this job
        /// and set allocatejob on the form they open.
        /// </summary>
        public string MailsortJobID = "";

        public Mailmark_SupplyChain_Select()
        {
            InitializeComponent();
        }

        private void Mailmark_SupplyChain_Select_Load(object sender, EventArgs e)
        {
            // Initialise parameters just in case user navigates here directly
            if (Hlp.Mailsort == null)
            {
                Hlp.InitParameters();
                Hlp.Mailsort = new Mailsort();
                Hlp.Mailsort.SystemData = new SystemData();
            }

            // Read before the list is filled, so it can be used to preselect the matching row.
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);

            useEnvironment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");

            // Check login credentials exist...
            Parameter param = null;
            if (useEnvironment == "Production") param = Hlp.Parameters.GetParameter("Mailmark", "eMHS_Production");
            else param = Hlp.Parameters.GetParameter("Mailmark", "eMHS_Test");
            string url1 = param.GetItemValue("Url", "");
            string username1 = param.GetItemValue("UserName", "");
            string password1 = param.GetItemValue("Password", "");
            string participantID1 = param.GetItemValue("ParticipantID", "");

            // Any blank credential shows the error and closes the form, but the rest of this
            // handler still runs after Close returns.
            if (url1 == "" || username1 == "" || password1 == "" || participantID1 == "")
            {
                MessageBox.Show("Error: The login credentials for your eMHS " + useEnvironment + " account have not been entered properly. Please go back to the Setup screen and do this... ", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Close();
            }

            supplyChainID = Hlp.Mailmark.SupplyChainIDList.GetValue("Main", "LastSupplyChainID", "");

            // Disabled first because the preselection below runs while loading is true, and the
            // selection handler then leaves Next disabled. It is re-enabled only when the list has
            // entries and a saved ID exists. The count covers every entry, including other
            // environments and deleted ones.
            cmdNext.Enabled = false;
            if (Hlp.Mailmark.SupplyChainIDList.Count > 0)
            {
                Populate_lstSelect();
                Hlp.SetListViewValue(lstSelect, supplyChainID, false);
                if (supplyChainID != "")
                {
                    cmdNext.Enabled = true;
                }
            }
            else
            {
                supplyChainID = "";
            }

            cmdSetItemNumber.Enabled = cmdNext.Enabled;
        }

        private void Mailmark_SupplyChain_Select_Activated(object sender, EventArgs e)
        {
            if (loading)
            {
                loading = false;
                // Offered once per form instance; Next stays disabled because no row has been
                // selected yet.
                if (Hlp.Mailmark.SupplyChainIDList.Count == 0)
                {
                    if (MessageBox.Show("Refresh list of Supply Chain ID's from the Mailmark Portal?", "Refresh", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        RefreshSupplyChainList();
                    }
                    cmdNext.Enabled = false;
                }
            }
            lstSelect.Focus();
            // The item-number button always mirrors Next, so both need a selected ID.
            cmdSetItemNumber.Enabled = cmdNext.Enabled;
        }

        private void Mailmark_SupplyChain_Select_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A null result means the previous form is no longer open, and nothing is shown.
            System.Windows.Forms.Form f = Hlp.GetOpenForm(PreviousFormName);
            if (f != null)
            {
                f.Show();
                f.Location = Location;
            }
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            saveDetails();
            // Remembering the ID here lets the next Load preselect the same row.
            Hlp.Mailmark.SupplyChainIDList.SetValue("Main", "LastSupplyChainID", supplyChainID);

            Mailmark_Manifest f = new Mailmark_Manifest();
            f.SupplyChainID = supplyChainID;
            f.UseEnvironment = useEnvironment;
            if (MailsortJobID != "")
            {
                // Writes the ID under both the "Mailsort" and "Mailmark" groups for the job,
                // records the job as the last one selected, and saves before the manifest form
                // opens.
                Hlp.Jobs.SetItemValue("Mailsort", MailsortJobID, "supply_chain_id", supplyChainID);
                Hlp.Jobs.SetItemValue("Mailmark", MailsortJobID, "supply_chain_id", supplyChainID);
                Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", MailsortJobID);
                Hlp.Jobs.Save(true);
                f.allocatejob = true;
            }
            // Hidden rather than closed, so FormClosed does not fire; Hlp.FormPrevious lets the
            // next form return here.
            this.Hide();
            Hlp.FormPrevious = this;
            f.Show();
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void saveDetails()
        {
        }

        /// <summary>
        /// Rebuilds from scratch, keeping only rows for the current environment that are not marked
        /// Deleted. The Mail Producer column is filled from MailingAgentName.
        /// </summary>
        public void Populate_lstSelect()
        {
            lstSelect.Items.Clear();
            foreach (Parameter param in Hlp.Mailmark.SupplyChainIDList.Where(x => x.Group == useEnvironment))
            {
                if (param.Status != ItemStatusCode.Deleted)
                {
                    ListViewItem lstItem = new ListViewItem();
                    lstItem.Text = param.Name;
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = param.GetItemValue("MailOriginatorName") });
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = param.GetItemValue("MailingAgentName") });
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = param.GetItemValue("CarrierName") });
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = param.GetItemValue("PayerName") });

                    lstSelect.Items.Add(lstItem);
                }
            }
        }

        private void lstSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Next is enabled only for a selected row with non-empty text after loading;
            // MultiSelect is off, so only the first selected item is checked.
            cmdNext.Enabled = false;
            if (!loading && lstSelect.SelectedItems.Count > 0)
            {
                supplyChainID = lstSelect.SelectedItems[0].Text;
                if (supplyChainID != "")
                {
                    cmdNext.Enabled = true;
                }
            }

            cmdSetItemNumber.Enabled = cmdNext.Enabled;
        }

        /// <summary>
        /// Double-click acts as Next, and only when Next is enabled.
        /// </summary>
        private void lstSelect_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (cmdNext.Enabled)
            {
                cmdNext_Click(null, null);
            }
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Refresh list of Supply Chain ID's from the Mailmark Portal?", "Refresh", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                RefreshSupplyChainList();
            }
            // Disabled because a successful refresh clears the list and its selection;
            // supplyChainID keeps its previous value.
            cmdNext.Enabled = false;
        }

        private void RefreshSupplyChainList()
        {
            // On failure the list is left as it was and only the error message is shown.
            Response r = Hlp.Mailmark.RefreshSupplyChainIDList();
            if (r.Success)
            {
                Populate_lstSelect();
                MessageBox.Show("Refresh successful...", "Refresh");
            }
            else
            {
                MessageBox.Show("Error: " + r.Message, this.Text,
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void cmdSetItemNumber_Click(object sender, EventArgs e)
        {
            Dialog_ItemNumber f = new Dialog_ItemNumber();
            f.SupplyChainID = supplyChainID;
            f.UseEnvironment = useEnvironment;
            // Centres the dialog on this form; for example, a width of 734 and a dialog width of
            // 300 give an offset of (734 - 300) / 2 = 217 pixels from the left edge.
            f.X = Location.X + Convert.ToInt32((this.Width - f.Width) / 2);
            f.Y = Location.Y + Convert.ToInt32((this.Height - f.Height) / 2);
            f.ShowDialog();
        }

        /// <summary>
        /// Follows the same path as Next, but opens the UK Mail form; the designer creates this
        /// button hidden.
        /// </summary>
        private void cmdUKMail_Click(object sender, EventArgs e)
        {
            Hlp.Mailmark.SupplyChainIDList.SetValue("Main", "LastSupplyChainID", supplyChainID);

            UKMail_Mailmark1 f = new UKMail_Mailmark1();
            f.SupplyChainID = supplyChainID;
            f.UseEnvironment = useEnvironment;
            if (MailsortJobID != "")
            {
                Hlp.Jobs.SetItemValue("Mailsort", MailsortJobID, "supply_chain_id", supplyChainID);
                Hlp.Jobs.SetItemValue("Mailmark", MailsortJobID, "supply_chain_id", supplyChainID);
                Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", MailsortJobID);
                Hlp.Jobs.Save(true);
                f.allocatejob = true;
            }
            this.Hide();
            Hlp.FormPrevious = this;
            f.Show();
        }

        private void cmdManifestFile_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Not gated on Next being enabled, so it passes whatever supplyChainID holds,
                // possibly empty. It also does not store the last-used ID.
                EManifest_DSA1 f = new EManifest_DSA1();
                f.PreviousFormName = this.Name;
                f.SupplyChainID = supplyChainID;
                f.UseEnvironment = useEnvironment;
                f.IsNew = false;
                f.Show();
                // Icon and Location are applied after Show.
                f.Icon = Icon;
                f.Location = Location;
                this.Hide();

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdManifests_Click(object sender, EventArgs e)
        {
            saveDetails();
            // Stores the last-used ID like Next, but leaves any Mailsort job untouched.
            Hlp.Mailmark.SupplyChainIDList.SetValue("Main", "LastSupplyChainID", supplyChainID);

            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                EManifest_Manifest f = new EManifest_Manifest();
                f.PreviousFormName = this.Name;
                f.SupplyChainID = supplyChainID;
                f.UseEnvironment = useEnvironment;
                f.Show();
                f.Icon = Icon;
                f.Location = Location;
                this.Hide();

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
