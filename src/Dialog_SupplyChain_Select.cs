using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// This dialog lists the supply chains of the eMHS environment in use. After OK it returns the
    /// chosen chain in SupplyChainID and in Hlp.DialogMessage, with the environment in
    /// UseEnvironment. After Cancel Hlp.DialogMessage is empty.
    /// </summary>
    public partial class Dialog_SupplyChain_Select : Form
    {
        public string SupplyChainID = "";
        public string UseEnvironment = "";
        public int X = 50;
        public int Y = 50;

        public Dialog_SupplyChain_Select()
        {
            InitializeComponent();
        }

        private void Dialog_SupplyChain_Select_Load(object sender, EventArgs e)
        {
            Location = new Point(X, Y);
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);

            // Cleared first, so a Cancel or a failed login check returns no supply chain.
            Hlp.DialogMessage = "";

            UseEnvironment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");
            grp.Text = "Select Supply Chain - " + UseEnvironment;

            Populate_lstSelect();
            Hlp.SetListViewValue(lstSelect, Hlp.Mailmark.SupplyChainIDList.GetValue("Main", "LastSupplyChainID", ""), false);
        }

        /// <summary>
        /// Shown fires once, after Load. Without the eMHS login of the environment the dialog
        /// closes; an empty list is offered a refresh from the portal.
        /// </summary>
        private void Dialog_SupplyChain_Select_Shown(object sender, EventArgs e)
        {
            // Any environment other than "Production" is checked against the eMHS_Test
            // credentials, as the supply chain hub does.
            Parameter param = null;
            if (UseEnvironment == "Production") param = Hlp.Parameters.GetParameter("Mailmark", "eMHS_Production");
            else param = Hlp.Parameters.GetParameter("Mailmark", "eMHS_Test");

            if (param.GetItemValue("Url") == "" || param.GetItemValue("UserName") == "" || param.GetItemValue("Password") == "" || param.GetItemValue("ParticipantID") == "")
            {
                MessageBox.Show("Error: The login credentials for your eMHS " + UseEnvironment + " account have not been entered properly. Please go to Setup - Mailmark Setup and do this... ", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Close();
                return;
            }

            if (lstSelect.Items.Count == 0)
            {
                if (MessageBox.Show("Refresh list of Supply Chain ID's from the Mailmark Portal?", "Refresh", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    RefreshSupplyChainList();
                }
            }
            lstSelect.Focus();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Hlp.DialogMessage = "";
            Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (lstSelect.SelectedItems.Count > 0)
            {
                SupplyChainID = lstSelect.SelectedItems[0].Text;
                Hlp.DialogMessage = SupplyChainID;
                Hlp.Mailmark.SupplyChainIDList.SetValue("Main", "LastSupplyChainID", SupplyChainID);
                Hlp.Mailmark.SupplyChainIDList.Save(true);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Error: Please select a supply chain", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Refresh list of Supply Chain ID's from the Mailmark Portal?", "Refresh", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                RefreshSupplyChainList();
            }
        }

        private void lstSelect_DoubleClick(object sender, EventArgs e)
        {
            cmdOK_Click(null, null);
        }

        private void Populate_lstSelect()
        {
            lstSelect.Items.Clear();
            // Only the chains of the environment in use are listed, so the "Main" entry holding
            // LastSupplyChainID never shows.
            foreach (Parameter param in Hlp.Mailmark.SupplyChainIDList.Where(x => x.Group == UseEnvironment))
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

        private void RefreshSupplyChainList()
        {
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
    }
}
