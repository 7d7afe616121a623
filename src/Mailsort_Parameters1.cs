/*
 * Collects the sorting parameters of a Mailsort job (item format, weight, minimum selection, job
 * reference and barcode, 48-way and label options) and saves them to Hlp.CurrentJob before opening
 * the next parameters form. Load reads the job's service, fills the allowed formats for its
 * service type and sort option, and restores saved values, showing or hiding controls for Low
 * Sort, Unsorted and other services. Selecting a format runs setLimits, which sets the weight and
 * minimum-selection bounds that cmdNext_Click checks. On success the values are written back as
 * strings, with flags stored as "Y" or "N", and this form is hidden while Mailsort_Parameters2 is
 * shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows;
using TECIT.TBarCode;

namespace IxleLix
{
    public partial class Mailsort_Parameters1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Name of the form to show again when this one closes; FormClosed finds it with
        /// Hlp.GetOpenForm.
        /// </summary>
        public string PreviousFormName = "";
        private bool backToStartOnClose = true;

        /// <summary>
        /// Item format chosen in the list; setLimits refreshes it from the list text before
        /// choosing bounds.
        /// </summary>
        private string itemFormat = "";
        private int itemWeight;
        /// <summary>
        /// Weight bounds in grams. The minimum stays 1, while setLimits sets the maximum by format.
        /// </summary>
        private int itemWeightMin = 1;
        private int itemWeightMax = 2000;
        /// <summary>
        /// Minimum selection bounds in items. setLimits lowers the minimum by format and sets both
        /// bounds to 1 for Low Sort.
        /// </summary>
        private int minimumSelection = 50;
        private int minimumSelectionMin = 50;
        private int minimumSelectionMax = 1000;

        private long serviceID;
        /// <summary>
        /// Service record loaded for the job's service_id. Load, cmdNext_Click and setLimits all
        /// read its SortOption, so it must be set before any of them runs.
        /// </summary>
        private MailsortService service;

        public Mailsort_Parameters1()
        {
            InitializeComponent();
        }

        private void Mailsort_Parameters1_Load(object sender, System.EventArgs e)
        {
            // Hlp.Mailsort is created on first use so that GetService below can be called.
            this.Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);
            if (Hlp.Mailsort == null)
                Hlp.Mailsort = new Mailsort();

            this.lblErrorMsg.Text = "";

            // Get service details
            serviceID = System.Convert.ToInt64(Hlp.CurrentJob.GetItemValue("service_id"));
            // The service is looked up before the serviceID check. Every control setup below runs
            // only when the job has a positive service id.
            service = Hlp.Mailsort.GetService(serviceID);
            if (serviceID > 0)
            {
                // Set allowable formats
                if (service.ServiceType == "Business Mail")
                {
                    // Allowed formats depend on the service type, and Parcel formats are added
                    // only for High Sort. For example, Publishing Mail with High Sort lists Large
                    // Letter, Parcel and A3 Parcel.
                    lstItemFormat.Items.Add("Letter");
                    lstItemFormat.Items.Add("Large Letter");
                }
                else if (service.ServiceType == "Advertising Mail")
                {
                    lstItemFormat.Items.Add("Letter");
                    lstItemFormat.Items.Add("Large Letter");
                    if (service.SortOption == "High Sort")
                        lstItemFormat.Items.Add("Parcel");
                }
                else if (service.ServiceType == "Partially Addressed")
                {
                    lstItemFormat.Items.Add("Letter");
                    lstItemFormat.Items.Add("Large Letter");
                }
                else if (service.ServiceType == "Publishing Mail")
                {
                    lstItemFormat.Items.Add("Large Letter");
                    if (service.SortOption == "High Sort")
                    {
                        lstItemFormat.Items.Add("Parcel");
                        lstItemFormat.Items.Add("A3 Parcel");
                    }
                }
                else if (service.ServiceType == "Subscription Mail")
                {
                    lstItemFormat.Items.Add("Large Letter");
                }

                // Item format
                itemFormat = Hlp.CurrentJob.GetItemValue("item_format", "");
                // Setting the list text selects that item and raises SelectedIndexChanged, which
                // runs setLimits and resets the minimum selection text. The sort-option branches
                // below therefore run after this step, so their values overwrite that reset.
                if (itemFormat == "")
                {
                    this.lstItemFormat.Text = this.lstItemFormat.Items[0].ToString();
                }
                else
                {
                    // A saved format is restored only if it is offered for this service; otherwise
                    // the first allowed format is selected.
                    bool f = false;
                    foreach (object o in this.lstItemFormat.Items)
                    {
                        if (o.ToString() == itemFormat)
                        {
                            f = true;
                            this.lstItemFormat.Text = itemFormat;
                            break;
                        }
                    }

                    if (!f)
                    {
                        this.lstItemFormat.Text = this.lstItemFormat.Items[0].ToString();
                    }
                }

                // Item weight
                this.txtItemWeight.Text = Hlp.CurrentJob.GetItemValue("item_weight", "100");

                // These controls start hidden, and each sort-option branch below shows the ones it
                // needs.
                chkDisablePifMatching.Visible = false;
                lblDisablePifMatching.Visible = false;
                chkProduceBarcodeImages.Visible = false;

                // set limits before validation checks are made
                setLimits();

                // Low Sort fixes the minimum selection at 1 and disables its box, matching the
                // 1..1 bounds that setLimits uses for Low Sort. It also offers 48-way sorting,
                // restored from the saved "Y" or "N" value.
                if (service.SortOption == "Low Sort")
                {
                    this.txtMinimumSelection.Text = "1";
                    this.txtMinimumSelection.Enabled = false;
                    chkUse48WaySorting.Visible = true;
                    string v = Hlp.CurrentJob.GetItemValue("use_48_way_sorting", "N");
                    chkUse48WaySorting.Checked = (v == "Y");
                    // For Barcode or Mailmark services, labels are hidden and disabled. The
                    // PIF-matching option is enabled only when barcoding is allowed; otherwise the
                    // barcode-image option appears when the Mailmark RunBarcodeImagesOnline
                    // parameter is "Y", which is its default.
                    if (service.BarcodeOption == "Barcode" || service.BarcodeOption == "Mailmark")
                    {
                        chkDisablePifMatching.Visible = true;
                        lblDisablePifMatching.Visible = true;
                        chkProduceLabels.Visible = false;
                        chkProduceLabels.Enabled = false;
                        cboLabelType.Visible = false;

                        // If the user is registered to use the full barcoding service at MSO level then
                        // enable PIF matching checkbox.
                        // If they aren't, but RunBarcodeImagesOnline is set for Mailmark, then show
                        // the chkProduceBarcodeImages checkbox
                        if (Hlp.MsoWS.AllowBarcoding)
                        {
                            string p = Hlp.CurrentJob.GetItemValue("disable_pif_matching", "N");
                            chkDisablePifMatching.Checked = (p == "Y");
                            chkDisablePifMatching.Enabled = true;
                        }
                        else if (Hlp.Parameters.GetValue("Mailmark", "RunBarcodeImagesOnline", "Y") == "Y")
                        {
                            chkProduceBarcodeImages.Visible = true;
                            chkProduceBarcodeImages.Checked = (Hlp.CurrentJob.GetItemValue("produce_barcode_images", "N") == "Y");
                        }
                        else
                        {
                            chkProduceBarcodeImages.Visible = false;
                            chkProduceBarcodeImages.Checked = false;
                        }
                    }
                }
                else if (service.SortOption == "Unsorted")
                {
                    // Unsorted also fixes the minimum selection at 1 and always shows the
                    // PIF-matching option. cmdNext_Click skips the minimum selection check for
                    // this sort option.
                    chkUse48WaySorting.Visible = false;
                    chkUse48WaySorting.Checked = false;
                    chkDisablePifMatching.Visible = true;
                    lblDisablePifMatching.Visible = true;
                    this.txtMinimumSelection.Text = "1";
                    Hlp.DoEvents(); // give control to event driven functions (2014-05-15)
                    this.txtMinimumSelection.Enabled = false;
                    chkProduceLabels.Visible = false;
                    chkProduceLabels.Enabled = false;
                    cboLabelType.Visible = false;

                    // If the user is registered to use the full barcoding service at MSO level then
                    if (Hlp.MsoWS.AllowBarcoding)
                    {
                        string p = Hlp.CurrentJob.GetItemValue("disable_pif_matching", "N");
                        chkDisablePifMatching.Checked = (p == "Y");
                        chkDisablePifMatching.Enabled = true;
                    }
                    else if (Hlp.Parameters.GetValue("Mailmark", "RunBarcodeImagesOnline", "Y") == "Y")
                    {
                        chkProduceBarcodeImages.Visible = true;
                        chkProduceBarcodeImages.Checked = (Hlp.CurrentJob.GetItemValue("produce_barcode_images", "N") == "Y");
                    }
                    else
                    {
                        chkProduceBarcodeImages.Visible = false;
                        chkProduceBarcodeImages.Checked = false;
                    }
                }
                else
                {
                    // Other sort options restore the saved minimum selection. Its default is the
                    // minimum for the selected format, for example 50 for Letter.
                    chkUse48WaySorting.Visible = false;
                    chkUse48WaySorting.Checked = false;
                    // Minimum selection
                    this.txtMinimumSelection.Text = Hlp.CurrentJob.GetItemValue("minimum_selection_size", minimumSelectionMin.ToString());
                }

                // Job reference
                this.txtJobReference.Text = Hlp.CurrentJob.GetItemValue("job_reference", "");

                // Produce Labels
                chkProduceLabels.Checked = (Hlp.CurrentJob.GetItemValue("produce_labels", "N") == "Y");
                // The label type defaults to the first label entry when the job has none saved.
                cboLabelType.Text = Hlp.CurrentJob.GetItemValue("label_type", "Avery L4772");

                // Job details
                this.lblJobNumber.Text = Hlp.JobID;
                this.lblService.Text = service.ServiceName;
            }

            // The job's a_lbl value is added to the window title.
            this.Text = this.Text + Hlp.CurrentJob.GetItemValue("a_lbl");
        }

        /// <summary>
        /// The previous form is shown again at this form's position, so the wizard appears to step
        /// back in place.
        /// </summary>
        private void Mailsort_Parameters1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            System.Windows.Forms.Form frm = Hlp.GetOpenForm(PreviousFormName);
            if (frm != null)
            {
                frm.Show();
                frm.Location = Location;
            }
        }

        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            backToStartOnClose = false;
            this.Close();
        }

        /// <summary>
        /// Checks run in order: item weight, then minimum selection (skipped for Unsorted), then
        /// job reference. The first failure shows a message, focuses or selects the field and
        /// returns without saving anything.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            // Validate
            this.lblErrorMsg.Text = "";
            // The limits are recomputed from the current format so that the checks use its bounds.
            setLimits(); // set limits based on items etc

            // Check item weight
            if (this.txtItemWeight.Text == "")
            {
                this.lblErrorMsg.Text = "Error: Item weight must be filled...";
                this.txtItemWeight.Focus();
                return;
            }
            if (Hlp.IsNumeric(this.txtItemWeight.Text) == false)
            {
                this.lblErrorMsg.Text = "Error: Item weight must be a number between " + itemWeightMin.ToString() + " and " + itemWeightMax.ToString();

                this.txtItemWeight.SelectionStart = 0;
                this.txtItemWeight.SelectionLength = this.txtItemWeight.Text.Length;
                this.txtItemWeight.Focus();
                return;
            }
            // For example, a Letter weighing 150 is rejected because setLimits sets the Letter
            // maximum to 100, giving the message "between 1 and 100".
            itemWeight = System.Convert.ToInt16(this.txtItemWeight.Text);
            if (itemWeight < itemWeightMin || itemWeight > itemWeightMax)
            {
                this.lblErrorMsg.Text = "Error: Item weight must be a number between " + itemWeightMin.ToString() + " and " + itemWeightMax.ToString();

                this.txtItemWeight.SelectionStart = 0;
                this.txtItemWeight.SelectionLength = this.txtItemWeight.Text.Length;
                this.txtItemWeight.Focus();
                return;
            }

            if (service.SortOption != "Unsorted")
            {
                // Check minimum selection
                if (this.txtMinimumSelection.Text == "")
                {
                    this.lblErrorMsg.Text = "Error: Minimum Selection must be filled...";
                    this.txtMinimumSelection.Focus();
                    return;
                }
                if (Hlp.IsNumeric(this.txtMinimumSelection.Text) == false)
                {
                    this.lblErrorMsg.Text = "Error: Minimum Selection must be a number between " + minimumSelectionMin.ToString() + " and " + minimumSelectionMax.ToString();

                    this.txtMinimumSelection.SelectionStart = 0;
                    this.txtMinimumSelection.SelectionLength = this.txtMinimumSelection.Text.Length;
                    this.txtMinimumSelection.Focus();
                    return;
                }
                // For example, a Large Letter with a minimum selection of 5 outside Low Sort is
                // rejected, because the minimum for that format is 10.
                minimumSelection = System.Convert.ToInt32(this.txtMinimumSelection.Text);
                if (minimumSelection < minimumSelectionMin || minimumSelection > minimumSelectionMax)
                {
                    this.lblErrorMsg.Text = "Error: Minimum Selection must be a number between " + minimumSelectionMin.ToString() + " and " + minimumSelectionMax.ToString();

                    this.txtMinimumSelection.SelectionStart = 0;
                    this.txtMinimumSelection.SelectionLength = this.txtMinimumSelection.Text.Length;
                    this.txtMinimumSelection.Focus();
                    return;
                }
            }

            // Job reference
            if (this.txtJobReference.Text == "")
            {
                this.lblErrorMsg.Text = "Error: Job reference must be filled...";
                this.txtJobReference.Focus();
                return;
            }

            Hlp.CurrentJob.SetItemValue("item_format", this.lstItemFormat.Text);
            Hlp.CurrentJob.SetItemValue("item_weight", this.txtItemWeight.Text);
            Hlp.CurrentJob.SetItemValue("minimum_selection_size", this.txtMinimumSelection.Text);
            Hlp.CurrentJob.SetItemValue("job_reference", this.txtJobReference.Text);
            // PIF matching is stored from the checkbox only when it is visible for this service;
            // otherwise "N" is stored.
            if (chkDisablePifMatching.Visible)
            {
                Hlp.CurrentJob.SetItemValue("disable_pif_matching", (chkDisablePifMatching.Checked ? "Y" : "N"));
            }
            else
            {
                Hlp.CurrentJob.SetItemValue("disable_pif_matching", "N");
            }

            // The 48-way flag is saved only for Letters. Choosing it for any other format stops
            // with an error before the remaining values are saved and the next form opens.
            if (chkUse48WaySorting.Visible)
            {
                if (lstItemFormat.Text == "Letter")
                {
                    Hlp.CurrentJob.SetItemValue("use_48_way_sorting", (chkUse48WaySorting.Checked ? "Y" : "N"));
                }
                else if (chkUse48WaySorting.Checked)
                {
                    this.lblErrorMsg.Text = "Error: 48 way sorting is currently only available for Low Sort Letters";
                    return;
                }
            }
            else
            {
                Hlp.CurrentJob.SetItemValue("use_48_way_sorting", "N");
            }

            // "Y" is stored only when the checkbox is both shown and ticked, so a checked but
            // hidden box still stores "N".
            if (chkProduceBarcodeImages.Visible && chkProduceBarcodeImages.Checked)
            {
                Hlp.CurrentJob.SetItemValue("produce_barcode_images", "Y");
            }
            else
            {
                Hlp.CurrentJob.SetItemValue("produce_barcode_images", "N");
            }

            // Produce Labels
            Hlp.CurrentJob.SetItemValue("produce_labels", (chkProduceLabels.Checked ? "Y" : "N"));
            Hlp.CurrentJob.SetItemValue("label_type", cboLabelType.Text);

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // The next form gets this form's Name so that it can find and show this form
                // again. This form is hidden rather than closed so that it stays open for that
                // lookup.
                Mailsort_Parameters2 form2 = new Mailsort_Parameters2();
                form2.PreviousFormName = this.Name;
                form2.Icon = this.Icon;
                form2.Show();
                form2.Location = this.Location;

                this.Hide();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                // If the next form fails to open, the cursor is restored and the error is shown,
                // and this form stays visible.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void enableNextButton()
        {
            this.cmdNext.Enabled = true;
        }

        /// <summary>
        /// Changing the format resets the minimum selection to the new format's minimum. For
        /// example, switching to Large Letter sets it to 10, or to 1 under Low Sort.
        /// </summary>
        private void lstItemFormat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            enableNextButton();
            setLimits();
            this.txtMinimumSelection.Text = minimumSelectionMin.ToString();
        }

        /// <summary>
        /// Derives the bounds from the selected format and the service's sort option. A format not
        /// listed here leaves the previous bounds unchanged.
        /// </summary>
        private void setLimits()
        {

            itemFormat = this.lstItemFormat.Text;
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
            // Low Sort overrides the format minimum and sets both selection bounds to 1, so only 1
            // passes validation.
            if (service.SortOption == "Low Sort")
            {
                minimumSelectionMin = 1;
                minimumSelectionMax = 1;
            }
        }
    }
}
