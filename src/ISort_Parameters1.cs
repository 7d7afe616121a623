using System;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class ISort_Parameters1 : Form
    {
        private string itemFormat = "";
        private int itemWeight;
        /// <summary>
        /// Starting values only. setLimits sets the format-dependent minimum selection and maximum
        /// weight before any check uses them.
        /// </summary>
        private int itemWeightMin = 1;
        private int itemWeightMax = 2000;
        private int minimumSelection = 50;
        private int minimumSelectionMin = 50;
        private int minimumSelectionMax = 1000;

        private long serviceID;

        public ISort_Parameters1()
        {
            InitializeComponent();
        }

        private void ISort_Parameters1_Load(object sender, EventArgs e)
        {
            Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);
            lblErrorMsg.Text = "";

            // A job without a service takes the one the service step shows.
            serviceID = Hlp.CurrentJob.GetItemValueLong("service_id");
            if (serviceID <= 0 && Hlp.Mailsort.Service != null)
                serviceID = Hlp.Mailsort.Service.ServiceID;

            lblJobNumber.Text = Hlp.JobID;
            lblService.Text = Hlp.CurrentJob.GetItemValue("isort_service");

            // Service level
            setListValue(lstServiceLevel, Hlp.CurrentJob.GetItemValue("isort_service_level", ""));

            // Item format. Selecting it resets the minimum selection field to that format's
            // minimum, so the stored value is filled in after it.
            setListValue(lstItemFormat, Hlp.CurrentJob.GetItemValue("item_format", ""));
            setLimits();
            txtItemWeight.Text = Hlp.CurrentJob.GetItemValue("item_weight", "100");
            txtMinimumSelection.Text = Hlp.CurrentJob.GetItemValue("minimum_selection_size", minimumSelectionMin.ToString());

            // Job reference
            txtJobReference.Text = Hlp.CurrentJob.GetItemValue("job_reference", "");

            this.Text = this.Text + Hlp.CurrentJob.GetItemValue("a_lbl");
        }

        private void ISort_Parameters1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The service step hid itself without placing this form, so it is only shown again.
            Hlp.UnhideForm("Mailsort_Service");
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // Validate
            lblErrorMsg.Text = "";
            setLimits();

            if (serviceID <= 0)
            {
                lblErrorMsg.Text = "Error: No service has been selected...";
                return;
            }

            // Check item weight
            if (txtItemWeight.Text == "")
            {
                lblErrorMsg.Text = "Error: Item weight must be filled...";
                txtItemWeight.Focus();
                return;
            }
            if (!int.TryParse(txtItemWeight.Text, out itemWeight) || itemWeight < itemWeightMin || itemWeight > itemWeightMax)
            {
                lblErrorMsg.Text = "Error: Item weight must be a number between " + itemWeightMin.ToString() + " and " + itemWeightMax.ToString();
                txtItemWeight.SelectionStart = 0;
                txtItemWeight.SelectionLength = txtItemWeight.Text.Length;
                txtItemWeight.Focus();
                return;
            }

            // Check minimum selection
            if (txtMinimumSelection.Text == "")
            {
                lblErrorMsg.Text = "Error: Minimum Selection must be filled...";
                txtMinimumSelection.Focus();
                return;
            }
            if (!int.TryParse(txtMinimumSelection.Text, out minimumSelection) || minimumSelection < minimumSelectionMin || minimumSelection > minimumSelectionMax)
            {
                lblErrorMsg.Text = "Error: Minimum Selection must be a number between " + minimumSelectionMin.ToString() + " and " + minimumSelectionMax.ToString();
                txtMinimumSelection.SelectionStart = 0;
                txtMinimumSelection.SelectionLength = txtMinimumSelection.Text.Length;
                txtMinimumSelection.Focus();
                return;
            }

            // Job reference
            if (txtJobReference.Text == "")
            {
                lblErrorMsg.Text = "Error: Job reference must be filled...";
                txtJobReference.Focus();
                return;
            }

            Hlp.CurrentJob.SetItemValue("isort", "Y");
            Hlp.CurrentJob.SetItemValue("isort_service_level", lstServiceLevel.Text);
            Hlp.CurrentJob.SetItemValue("service_id", serviceID.ToString());
            Hlp.CurrentJob.SetItemValue("item_format", lstItemFormat.Text);
            Hlp.CurrentJob.SetItemValue("item_weight", txtItemWeight.Text);
            Hlp.CurrentJob.SetItemValue("minimum_selection_size", txtMinimumSelection.Text);
            Hlp.CurrentJob.SetItemValue("job_reference", txtJobReference.Text);
            // The job list shows only jobs with a service.
            Parameter M = Hlp.Jobs.GetParameter("Mailsort", Hlp.JobID);
            M.SetItemValue("isort", "Y");
            M.SetItemValue("service_id", serviceID.ToString());

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Mailsort_Parameters2 NextForm = new Mailsort_Parameters2();
                NextForm.PreviousFormName = this.Name;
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

        private void lstItemFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLimits();
            // An entered minimum selection is replaced with the new format's minimum.
            txtMinimumSelection.Text = minimumSelectionMin.ToString();
        }

        /// <summary>
        /// Sets the minimum selection and maximum weight from the selected format, as for domestic
        /// jobs.
        /// </summary>
        private void setLimits()
        {
            itemFormat = lstItemFormat.Text;
            if (itemFormat == "Letter")
            {
                minimumSelectionMin = 50;
                itemWeightMax = 100;
            }
            else if (itemFormat == "Large Letter")
            {
                minimumSelectionMin = 10;
                itemWeightMax = 1000;
            }
        }

        /// <summary>
        /// Selects the entry with this text, or the first entry when there is none.
        /// </summary>
        private void setListValue(ListBox list, string value)
        {
            int i = list.Items.IndexOf(value);
            list.SelectedIndex = (i < 0 ? 0 : i);
        }
    }
}
