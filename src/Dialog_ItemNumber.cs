/*
 * Lets the user see and change the stored next item number for one supply chain in one
 * environment. The caller sets SupplyChainID, UseEnvironment, X and Y before showing the form.
 * Load reads NextItemID from that chain's entry in SupplyChainIDList. OK writes a checked value
 * back, saves the list and returns DialogResult.OK, while Cancel closes without writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// Shows and edits the next Mailmark item number of a supply chain, kept per environment in
    /// SupplyChainIDList as NextItemID.
    /// </summary>
    public partial class Dialog_ItemNumber : Form
    {
        public string SupplyChainID = "";
        public string UseEnvironment = "";
        public int X = 50;
        public int Y = 50;

        public Dialog_ItemNumber()
        {
            InitializeComponent();
        }

        private void Dialog_ItemNumber_Load(object sender, EventArgs e)
        {
            // This runs in Load, not in the constructor, so X and Y set by the caller after
            // construction still take effect.
            Location = new Point(X, Y);
            lblSupplyChainID.Text = SupplyChainID;
            txtNextItemID.Text = Hlp.Mailmark.SupplyChainIDList.GetParameter(UseEnvironment, SupplyChainID).GetItemValue("NextItemID", "");
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Item numbers run from 1 to 9999995; the import wraps back to 1 past that.
            long nextItemID;
            // Spaces around the number are allowed. Text such as "12a", "0" or "10000000" fails
            // and leaves the stored value as it was. The box's MaxLength of 7 already limits input
            // to seven characters.
            if (long.TryParse(txtNextItemID.Text.Trim(), out nextItemID) && nextItemID >= 1 && nextItemID <= 9999995)
            {
                Hlp.Mailmark.SupplyChainIDList.GetParameter(UseEnvironment, SupplyChainID).SetItemValue("NextItemID", nextItemID.ToString());
                // The list is saved here, so the new number is stored on disk even if the caller
                // ignores the dialog result.
                Hlp.Mailmark.SupplyChainIDList.Save(true);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Error: The item number must be a whole number from 1 to 9999995", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The whole text is selected so that typing again replaces the rejected value.
                txtNextItemID.SelectionStart = 0;
                txtNextItemID.SelectionLength = txtNextItemID.Text.Length;
                txtNextItemID.Focus();
            }
        }
    }
}
