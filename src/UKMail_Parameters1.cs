/*
 * Collects the UK Mail sorting parameters for the current job: service, item format, item weight,
 * minimum selection, job reference, max container size and the use-existing-DPS flag. It validates
 * them and writes them into Hlp.CurrentJob, then opens UKMail_Parameters2. Load reads the shared
 * session objects (Hlp.Mailsort, Hlp.CurrentJob, Hlp.Dsa_UK_Mail) and fills the service combo. The
 * combo's SelectedIndexChanged handler, which can be raised when Populate_cboServiceID binds or
 * selects, updates Hlp.Mailsort.ServiceID and rebuilds the inputs through setControlls and
 * setLimits. cmdNext_Click re-derives the limits, checks each field in a fixed order and stores
 * nothing unless all checks pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Security.AccessControl;




namespace IxleLix
{
    public partial class UKMail_Parameters1 : Form
    {
        /// <summary>
        /// Name of the form to bring back when this one closes; FormClosed looks it up with
        /// Hlp.GetOpenForm and shows it at this form's position.
        /// </summary>
        public string PreviousFormName = "";

        /// <summary>
        /// Cleared by cmdBack_Click just before it closes the form.
        /// </summary>
        private bool backToStartOnClose = true;

        /// <summary>
        /// Last item format read from lstItemFormat by setLimits, or set from the service code by
        /// setControlls.
        /// </summary>
        private string itemFormat = "";
        /// <summary>
        /// Parsed from txtItemWeight in cmdNext_Click; the box's MaxLength of 4 keeps the text
        /// within Int16 range for Convert.ToInt16.
        /// </summary>
        private int itemWeight;

        /// <summary>
        /// Lower weight bound stays 1; the upper bound is replaced by setLimits according to the
        /// item format.
        /// </summary>
        private int itemWeightMin = 1;
        private int itemWeightMax = 2000;

        /// <summary>
        /// Both bounds are overwritten by setLimits; a Low Sort service narrows them to exactly
        /// 1..1.
        /// </summary>
        private int minimumSelection = 50;
        private int minimumSelectionMin = 50;
        private int minimumSelectionMax = 1000;

        /// <summary>
        /// Limit in grams for size × item weight, checked in cmdNext_Click; Load lowers it to 9000
        /// when the service code's presentation type is Tray.
        /// </summary>
        private int maxContainerWeight = 10800; // Letters and large letters are graded as Trays rather than Bags.

        /// <summary>
        /// Kept in step with Hlp.Mailsort.ServiceID by cboServiceID_SelectedIndexChanged, which
        /// also reloads service.
        /// </summary>
        private long serviceID;
        private MailsortService service;

        /// <summary>
        /// Read from the job item "dsa_ukmail_service_code" (default "0") and used to load
        /// serviceCode, which drives the format, container type and the service filter.
        /// </summary>
        private long serviceCodeID;
        private Dsa_UKMail.ServiceCode serviceCode;

        public UKMail_Parameters1()
        {
            InitializeComponent();
        }

        // ### LOAD #####################################################################################################
        private void UKMail_Parameters1_Load(object sender, EventArgs e)
        {
            // Get session parameters
            //////////////////////////////////////////////////////////
            if (Hlp.Mailsort == null)
            {
                // Creates a session Mailsort if none exists yet, so the ServiceID and GetService
                // calls below have an object to work on.
                Hlp.Mailsort = new Mailsort();
            }

            // Clears the designer's placeholder text so no error shows on open.
            lblErrorMsg.Text = "";

            serviceID = Hlp.Mailsort.ServiceID;
            service = Hlp.Mailsort.GetService(serviceID);

            // Convert.ToInt64 throws if the stored value is not numeric.
            serviceCodeID = Convert.ToInt64(Hlp.CurrentJob.GetItemValue("dsa_ukmail_service_code", "0"));
            serviceCode = Hlp.Dsa_UK_Mail.GetServiceCode(serviceCodeID, true);

            // Must run after serviceCode is loaded, because the combo list is filtered with
            // serviceCode.IsInServiceMatches.
            Populate_cboServiceID();

            // Tray presentation uses 9000 g; e.g. with 100 g items a tray then holds at most 90
            // items.
            if (serviceCode.PresentationType == "Tray")
            {
                maxContainerWeight = 9000;
            }

            // A stored auto flag of "Y" is shown as 0, which the form treats as "calculate
            // automatically".
            if (Hlp.CurrentJob.GetItemValue("max_container_size_auto", "Y") == "Y")
            {
                txtMaxContainerSize.Text = "0";
            }
            else
            {
                txtMaxContainerSize.Text = Hlp.CurrentJob.GetItemValue("max_container_size", "0");
            }

            // The Form ///////////////////////////////
            //////////////////////////////////////////////////////////
            lblJobNumber.Text = Hlp.JobID;
            lblService.Text = "UK Mail - " + serviceCode.Service;

            lblDPS_Testmode.Visible = false;
            // This block runs after Populate_cboServiceID, so for Barcode or Mailmark services its
            // visibility choice overrides what setControlls set during load. If barcoding is not
            // allowed, the box is forced on and locked; test mode locks it too and shows the
            // default-DPS notice.
            if ((service.BarcodeOption == "Barcode") || (service.BarcodeOption == "Mailmark"))
            {
                chkDisablePifMatching.Visible = true;
                lblDisablePifMatching.Visible = true;

                if (Hlp.MsoWS.AllowBarcoding == true)
                {
                    chkDisablePifMatching.Checked = Hlp.CurrentJob.GetItemValue("disable_pif_matching", "N") == "Y";
                    chkDisablePifMatching.Enabled = true;
                }
                else
                {
                    chkDisablePifMatching.Checked = true;
                    chkDisablePifMatching.Enabled = false;
                }

                if (Hlp.TestMode_UKMail == true)
                {
                    chkDisablePifMatching.Enabled = false;
                    lblDisablePifMatching.Enabled = false;
                    lblDPS_Testmode.Visible = true;
                }
            }
            else
            {
                chkDisablePifMatching.Visible = false;
                lblDisablePifMatching.Visible = false;
            }
        }

        private void UKMail_Parameters1_Activated(object sender, EventArgs e)
        {
        }

        // ### BUTTONS #####################################################################################################
        private void UKMail_Parameters1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shows the previous form again, placed where this form was.
            Form frm = Hlp.GetOpenForm(PreviousFormName);
            if (frm != null)
            {
                frm.Show();
                frm.Location = this.Location;
            }
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which brings the previous form back.
            backToStartOnClose = false;
            this.Close();
        }

        /// <summary>
        /// Checks run in a fixed order; the first failure shows a message in lblErrorMsg, focuses
        /// and selects the field, and returns before any job value is written.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
            // Refreshes the bounds first, so the messages and checks below use the current format
            // and sort option.
            setLimits();

            if (txtItemWeight.Text == "")
            {
                lblErrorMsg.Text = "Error: Item weight must be filled...";
                txtItemWeight.Focus();
                return;
            }
            // Next, ensure a valid integer value is retured
            if (!Hlp.IsNumeric(txtItemWeight.Text))
            {
                lblErrorMsg.Text = "Error: Item weight must be a number between " + itemWeightMin.ToString() + " and " + itemWeightMax.ToString();
                txtItemWeight.SelectionStart = 0;
                txtItemWeight.SelectionLength = txtItemWeight.Text.Length;
                txtItemWeight.Focus();
                return;
            }

            // Example: format "Letter" gives bounds 1..100, so "150" is rejected with the range
            // message.
            itemWeight = Convert.ToInt16(txtItemWeight.Text);
            if ((itemWeight < itemWeightMin) || (itemWeight > itemWeightMax))
            {
                lblErrorMsg.Text = "Error: Item weight must be a number between " + itemWeightMin.ToString() + " and " + itemWeightMax.ToString();
                txtItemWeight.SelectionStart = 0;
                txtItemWeight.SelectionLength = txtItemWeight.Text.Length;
                txtItemWeight.Focus();
                return;
            }

            if (txtMinimumSelection.Text == "")
            {
                lblErrorMsg.Text = "Error: Minimum Selection must be filled...";
                txtMinimumSelection.Focus();
                return;
            }
            // Next, ensure a valid integer value is retured
            if (!Hlp.IsNumeric(txtMinimumSelection.Text))
            {
                lblErrorMsg.Text = "Error: Minimum Selection must be a number between " + minimumSelectionMin.ToString() + " and " + minimumSelectionMax.ToString();
                txtMinimumSelection.SelectionStart = 0;
                txtMinimumSelection.SelectionLength = txtMinimumSelection.Text.Length;
                txtMinimumSelection.Focus();
                return;
            }

            // Example: for a Letter on a non-Low Sort service the bounds are 50..1000, so "30"
            // fails.
            minimumSelection = Convert.ToInt32(txtMinimumSelection.Text);
            if ((minimumSelection < minimumSelectionMin) || (minimumSelection > minimumSelectionMax))
            {
                lblErrorMsg.Text = "Error: Minimum Selection must be a number between " + minimumSelectionMin.ToString() + " and " + minimumSelectionMax.ToString();
                txtMinimumSelection.SelectionStart = 0;
                txtMinimumSelection.SelectionLength = txtMinimumSelection.Text.Length;
                txtMinimumSelection.Focus();
                return;
            }

            if (txtJobReference.Text == "")
            {
                lblErrorMsg.Text = "Error: Job reference must be filled...";
                txtJobReference.Focus();
                return;
            }

            // An empty box is reset to "0" (auto) as well as reported.
            if (txtMaxContainerSize.Text.Length < 1)
            {
                lblErrorMsg.Text = "Error: Max container size must be filled...";
                txtMaxContainerSize.Text = "0";
                txtMaxContainerSize.Focus();
                return;
            }

            // "0" means auto size, so the weight check is skipped.
            if (txtMaxContainerSize.Text != "0")
            {
                if (!Hlp.IsNumeric(txtMaxContainerSize.Text))
                {
                    lblErrorMsg.Text = "Error: Max container weight must be a number...";
                    txtMaxContainerSize.Text = "0";
                    txtMaxContainerSize.Focus();
                    return;
                }
                // Example: 200 items × 50 g = 10000 g, which exceeds a Tray limit of 9000, so the
                // message reports 10000g against 9000g for "Trays".
                long containerWeight = Convert.ToInt64(txtMaxContainerSize.Text) * Convert.ToInt64(txtItemWeight.Text);
                if (containerWeight > maxContainerWeight)
                {
                    lblErrorMsg.Text = string.Format("Error: With this container size the container weight will be {0}g. The max allowed for {1} is {2}g", containerWeight.ToString(), serviceCode.PresentationType + "s", maxContainerWeight.ToString());
                    txtMaxContainerSize.Focus();
                    txtMaxContainerSize.SelectionStart = 0;
                    txtMaxContainerSize.SelectionLength = txtMaxContainerSize.Text.Length;
                    return;
                }
            }

            // The combo is bound to Item objects, so SelectedItem is cast back to read its Id.
            Item item = (Item)cboServiceID.SelectedItem;
            Hlp.CurrentJob.SetItemValue("service_id", item.Id);
            Hlp.CurrentJob.SetItemValue("item_format", lstItemFormat.Text);
            Hlp.CurrentJob.SetItemValue("item_weight", txtItemWeight.Text);
            Hlp.CurrentJob.SetItemValue("minimum_selection_size", txtMinimumSelection.Text);

            // A null presentation type is stored as an empty string.
            Hlp.CurrentJob.SetItemValue("container", serviceCode.PresentationType ?? "");
            Hlp.CurrentJob.SetItemValue("minimum_selection_size", txtMinimumSelection.Text);
            Hlp.CurrentJob.SetItemValue("job_reference", txtJobReference.Text);
            // Fixed sorting settings written for every UK Mail job from this form.
            Hlp.CurrentJob.SetItemValue("include_bag_stop_marker", "Y");
            Hlp.CurrentJob.SetItemValue("include_unmatched", "N");
            Hlp.CurrentJob.SetItemValue("stop_marker", "***");
            Hlp.CurrentJob.SetItemValue("sorting_sequence", "DirectsResidues");
            Hlp.CurrentJob.SetItemValue("cdd", "");

            // The flag is only taken from the box when it is shown; otherwise "N" is stored.
            if (chkDisablePifMatching.Visible == true)
            {
                Hlp.CurrentJob.SetItemValue("disable_pif_matching", chkDisablePifMatching.Checked == true ? "Y" : "N");
            }
            else
            {
                Hlp.CurrentJob.SetItemValue("disable_pif_matching", "N");
            }

            Hlp.CurrentJob.SetItemValue("max_container_weight", maxContainerWeight.ToString());
            Hlp.CurrentJob.SetItemValue("max_container_size", txtMaxContainerSize.Text);
            // Keeps the auto flag in line with the stored size, which Load reads back to decide
            // what to show.
            if (txtMaxContainerSize.Text == "0")
            {
                Hlp.CurrentJob.SetItemValue("max_container_size_auto", "Y");
            }
            else
            {
                Hlp.CurrentJob.SetItemValue("max_container_size_auto", "N");
            }

            // Opens the next step at the same position and passes this form's Name as its
            // PreviousFormName. Hiding rather than closing keeps this form alive, so its
            // FormClosed does not run here.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                UKMail_Parameters2 frm = new UKMail_Parameters2();
                frm.PreviousFormName = this.Name;
                frm.Show();
                frm.Location = this.Location;

                this.Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On failure the cursor is restored and this form stays visible, because Hide was
                // not reached.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // ### FORM HELPERS #####################################################################################################
        private void enableNextButton()
        {
            cmdNext.Enabled = true;
        }

        /// <summary>
        /// Choosing a format resets the minimum selection to that format's lower bound, e.g. "Large
        /// Letter" gives 10.
        /// </summary>
        private void lstItemFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            enableNextButton();
            setLimits();

            txtMinimumSelection.Text = minimumSelectionMin.ToString();
        }

        /// <summary>
        /// Maps the format text to a minimum selection and maximum item weight; an unlisted format
        /// keeps the previous values. The Low Sort override is applied after the format mapping, so
        /// it always wins, e.g. Parcel on Low Sort gives 1..1 rather than 5..1000.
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
            else if (itemFormat == "Parcel")
            {
                minimumSelectionMin = 5;
                itemWeightMax = 2000;
            }
            else if (itemFormat == "A3 Parcel")
            {
                minimumSelectionMin = 5;
                itemWeightMax = 2000;
            }

            if (service.SortOption == "Low Sort")
            {
                minimumSelectionMin = 1;
                minimumSelectionMax = 1;
            }
            else
            {
                minimumSelectionMax = 1000;
            }
        }

        /// <summary>
        /// Rebuilds the inputs for the selected service; nothing happens while serviceID is 0. The
        /// format list gets one entry, derived from the service code, and the stored job values
        /// fill the boxes.
        /// </summary>
        private void setControlls()
        {
            if (serviceID > 0)
            {
                lstItemFormat.Items.Clear();

                itemFormat = serviceCode.GetMailFormatNameRoyalMail();

                lstItemFormat.Items.Add(itemFormat);
                lstItemFormat.Text = itemFormat;

                txtItemWeight.Text = Hlp.CurrentJob.GetItemValue("item_weight", "100");
                chkDisablePifMatching.Visible = false;
                lblDisablePifMatching.Visible = false;

                // Run after the format is set, so the Low Sort check below sees bounds for the
                // current format.
                setLimits();

                // Low Sort fixes the minimum selection at 1 and locks the box; only in this case
                // is the DPS checkbox shown again for barcoded services.
                if (service.SortOption == "Low Sort")
                {
                    txtMinimumSelection.Text = "1";
                    txtMinimumSelection.Enabled = false;

                    if ((service.BarcodeOption == "Barcode") || (service.BarcodeOption == "Mailmark"))
                    {
                        chkDisablePifMatching.Visible = true;
                        lblDisablePifMatching.Visible = true;

                        if (Hlp.MsoWS.AllowBarcoding == true)
                        {
                            string DisablePifMatching = Hlp.CurrentJob.GetItemValue("disable_pif_matching", "N");
                            chkDisablePifMatching.Checked = DisablePifMatching == "Y" ? true : false;
                            chkDisablePifMatching.Enabled = true;
                        }
                        else
                        {
                            chkDisablePifMatching.Checked = true;
                            chkDisablePifMatching.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Uses the stored value, or the format's lower bound when none is stored.
                    txtMinimumSelection.Text = Hlp.CurrentJob.GetItemValue("minimum_selection_size", minimumSelectionMin.ToString());
                }

                txtJobReference.Text = Hlp.CurrentJob.GetItemValue("job_reference", "");
            }
        }

        /// <summary>
        /// With a service ID, only services matching the service code are listed; with 0, all
        /// services are listed. The loop then finds the entry whose Id string equals serviceID and
        /// selects it by index; with no match the selection stays where data binding left it.
        /// </summary>
        private void Populate_cboServiceID()
        {
            List<Item> items = new List<Item>();

            foreach (MailsortService serviceItem1 in Hlp.Mailsort.Services)
            {
                if (serviceID > 0) // if we received an id parameter, we must only select valid service IDs
                {
                    if (serviceCode.IsInServiceMatches(serviceItem1.ServiceID))
                    { 
                        Item itemX = new Item(serviceItem1.ServiceID.ToString(), serviceItem1.ServiceName);
                        items.Add(itemX);
                    }
                }
                else
                {
                    Item item2 = new Item(serviceItem1.ServiceID.ToString(), serviceItem1.ServiceName);
                    items.Add(item2);
                }
            }

            cboServiceID.DataSource = items;

            // Force the combo to display its correct stored value after databinding
            string value = serviceID.ToString();
            if (value != "")
            {
                int i = 0;
                foreach (Item serviceItem2 in cboServiceID.Items)
                {
                    if (serviceItem2.Id == value)
                    {
                        cboServiceID.SelectedIndex = i;
                        break;
                    }
                    i = i + 1;
                }
            }
        }

        private void cboServiceID_SelectedIndexChanged(object sender, EventArgs e)
        {
            Item item2 = (Item)cboServiceID.SelectedItem;
            // Writes the choice back to the shared Mailsort so later steps read the same service,
            // then refreshes the local copy and the controls.
            Hlp.Mailsort.ServiceID = Convert.ToInt64(item2.Id);
            serviceID = Hlp.Mailsort.ServiceID;
            service = Hlp.Mailsort.GetService(serviceID);
            setControlls();
        }
    }
}
