/*
 * Lets the user pick a postal service for the current job and records the choice before moving on
 * to the next parameter form. On load the job's saved service_id, or DefaultService if none, seeds
 * the ServiceType, SortOption, BarcodeOption and serviceClass fields. The list boxes then narrow
 * Hlp.Mailsort.Services step by step until enableNextButton finds the single service matching all
 * four values. Each confirm handler writes the choice both to Hlp.CurrentJob and to the job's
 * "Mailsort" parameter, deletes its "Mailmark" parameter, then opens the next form and hides this
 * one. That next form is Mailsort_Parameters1, UKMail_Parameters1 or ISort_Parameters1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace IxleLix
{
    public partial class Mailsort_Service : Form
    {
        /// <summary>
        /// Name of the form to bring back when this one closes; looked up with Hlp.GetOpenForm in
        /// Mailsort_Service_FormClosed.
        /// </summary>
        public string PreviousFormName = "";
        /// <summary>
        /// ID of the currently matched service; set by enableNextButton or cmdUKMail_Click and
        /// written to the job as service_id.
        /// </summary>
        private long serviceID = 0;
        private bool backToStartOnClose = true;
        /// <summary>
        /// While true, SetListBoxes does nothing, so list changes made during setup do not rebuild
        /// the class list early.
        /// </summary>
        private bool loading = true;
        /// <summary>
        /// Service ID used on load when the job has no saved service_id greater than zero.
        /// </summary>
        public long DefaultService = 243;
        public string ServiceType = "Advertising Mail";
        public string SortOption = "Low Sort";
        public string BarcodeOption = "Manual";
        private string serviceClass = "";
        /// <summary>
        /// Key prefix passed to Encrypter.Encrypt; the job ID is appended so each job uses a
        /// different key string.
        /// </summary>
        private string ekey = "ENCRYPTION_KEY_PLACEHOLDER";

        #region Initialise

        public Mailsort_Service()
        {
            InitializeComponent();
        }

        private void Mailsort_Service_Load(object sender, EventArgs e)
        {
            // Sizes the form from shared dimensions in Hlp instead of the designer size.
            Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);
            loading = true;
            // Meant to keep tabRoyalMail always, keep tabUKMail only when Hlp.CustomerID is 423,
            // and drop any other tab by its caption text.
            foreach (TabPage currentTab in tabControl1.TabPages)
            {
                if (currentTab.Text == "UK Mail")
                {
                    if (Hlp.CustomerID != 423)
                    {
                        tabControl1.TabPages.Remove(currentTab);
                    }
                }
                else if (currentTab.Text != "Royal Mail")
                {
                    tabControl1.TabPages.Remove(currentTab);
                }
            }
            // A value of zero or less means no service has been stored for this job yet.
            serviceID = Hlp.CurrentJob.GetItemValueLong("service_id");
            if (serviceID > 0)
            {
                Hlp.Mailsort.Service = Hlp.Mailsort.GetService(serviceID);
            }
            else
            {
                Hlp.Mailsort.Service = Hlp.Mailsort.GetService(this.DefaultService);
            }
            if (Hlp.Mailsort.Service.BarcodeOption == "Mailmark")
            {
                this.Text = "Mailmark - New Job";
            }
            // Copy the loaded service's four attributes into the fields that the list box handlers
            // and SetListBoxes filter on.
            ServiceType = Hlp.Mailsort.Service.ServiceType;
            SortOption = Hlp.Mailsort.Service.SortOption;
            BarcodeOption = Hlp.Mailsort.Service.BarcodeOption;
            serviceClass = Hlp.Mailsort.Service.ClassName;
            // Cleared before the list texts are set, so setting lstServiceType.Text fires its
            // SelectedIndexChanged handler and SetListBoxes really fills the class list.
            loading = false;
            lstServiceType.Text = ServiceType;
            lstSortOption.Text = SortOption;
            lstBarcodeOption.Text = BarcodeOption;
            // Called again so the class list is also rebuilt when none of the three texts above
            // changed the selection and no handler fired.
            SetListBoxes();
            lblJobNumber.Text = Hlp.JobID;
            lblService.Text = Hlp.Mailsort.Service.ServiceName;
            Populate_lstSelectUKMail();
            // Preselects the saved service code row in the list view, or code 813 when the job has
            // none.
            Hlp.SetListViewValue(lstSelectUKMail, Hlp.CurrentJob.GetItemValue("dsa_ukmail_service_code", "813"), false);
            // A job last saved with the alternative carrier opens straight on tabUKMail with its
            // saved code selected.
            if (Hlp.CurrentJob.GetItemValue("dsa_ukmail", "N") == "Y")
            {
                tabControl1.SelectTab("tabUKMail");
                lstSelectUKMail.Select();
                Hlp.SetListViewValue(lstSelectUKMail, Hlp.CurrentJob.GetItemValue("dsa_ukmail_service_code", ""), false);
            }
            lstISortService.Text = "Country Sort Low Volume";
        }

        /// <summary>
        /// Brings the previous form back at this form's position, so the wizard appears to stay in
        /// one place.
        /// </summary>
        private void Mailsort_Service_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form existingForm = Hlp.GetOpenForm(PreviousFormName);
            if (existingForm != null)
            {
                existingForm.Show();
                existingForm.Location = Location;
            }
        }
        #endregion

        #region "Events"

        private void cmdBack_Click(object sender, EventArgs e)
        {
            backToStartOnClose = false;
            this.Close();
        }

        /// <summary>
        /// Re-fetches the matched service and sets the job's licence flags. For each feature the
        /// licence lacks, the flag becomes "N", a " - PAY-AS-YOU-GO" label is set and useLink
        /// becomes "Y".
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            Hlp.Mailsort.Service = Hlp.Mailsort.GetService(serviceID);
            // Reset first so the label stays empty when every needed feature is licensed.
            Hlp.CurrentJob.SetItemValue("a_lbl", "");
            string useLink = "N";

            if (Hlp.MsoWS.AllowMailsort)
            {
                Hlp.CurrentJob.SetItemValue("a_mso", "Y");
            }
            else
            {
                Hlp.CurrentJob.SetItemValue("a_mso", "N");
                Hlp.CurrentJob.SetItemValue("a_lbl", " - PAY-AS-YOU-GO");
                useLink = "Y";
            }
            // Barcoding and the second feature flag are checked only for services whose barcode
            // option equals the string tested here; other services leave a_bcd and a_mmk
            // unchanged.
            if (Hlp.Mailsort.Service.BarcodeOption == "Mailmark")
            {
                if (Hlp.MsoWS.AllowBarcoding)
                {
                    Hlp.CurrentJob.SetItemValue("a_bcd", "Y");
                }
                else
                {
                    Hlp.CurrentJob.SetItemValue("a_bcd", "N");
                    Hlp.CurrentJob.SetItemValue("a_lbl", " - PAY-AS-YOU-GO");
                    useLink = "Y";
                }
                if (Hlp.MsoWS.AllowMailmark)
                {
                    Hlp.CurrentJob.SetItemValue("a_mmk", "Y");
                }
                else
                {
                    Hlp.CurrentJob.SetItemValue("a_mmk", "N");
                    Hlp.CurrentJob.SetItemValue("a_lbl", " - PAY-AS-YOU-GO");
                    useLink = "Y";
                }
            }
            // Both the key suffix and the value are encrypted with ekey plus the job ID, so the
            // stored pay-online flag is tied to this job.
            Hlp.CurrentJob.SetItemValue("a_p" + Encrypter.Encrypt("pay_online", this.ekey + Hlp.JobID), Encrypter.Encrypt(useLink, this.ekey + Hlp.JobID));
            Hlp.CurrentJob.SetItemValue("dsa_ukmail", "N");
            Hlp.CurrentJob.SetItemValue("service_id", serviceID.ToString());
            Hlp.CurrentJob.SetItemValue("service_description", Hlp.Mailsort.Service.ServiceType);
            Hlp.CurrentJob.SetItemValue("barcode_option", Hlp.Mailsort.Service.BarcodeOption);
            Hlp.CurrentJob.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
            Hlp.CurrentJob.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
            Hlp.CurrentJob.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
            Parameter M = Hlp.Jobs.GetParameter("Mailsort", Hlp.JobID);
            M.SetItemValue("dsa_ukmail", "N");
            M.SetItemValue("service_id", serviceID.ToString());
            M.SetItemValue("barcode_option", Hlp.Mailsort.Service.BarcodeOption);
            M.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
            M.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
            // Drops any "Mailmark" parameter set for the job, so only the "Mailsort" parameters
            // updated above remain.
            Hlp.Jobs.Delete("Mailmark", Hlp.JobID);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Mailsort_Parameters1 frm = new Mailsort_Parameters1();
                frm.PreviousFormName = Name;
                frm.Show();
                frm.Location = Location;
                Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A new service type re-applies the remembered sort and barcode options, then rebuilds the
        /// class list for the new combination.
        /// </summary>
        private void lstServiceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServiceType = lstServiceType.Text;
            // Setting Text can fire lstSortOption's own handler, which also calls SetListBoxes;
            // the later call here then rebuilds the class list again with the same values.
            lstSortOption.Text = SortOption;
            lstBarcodeOption.Text = BarcodeOption;
            SetListBoxes();
        }

        private void lstSortOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            SortOption = lstSortOption.Text;
            lstBarcodeOption.Text = BarcodeOption;
            SetListBoxes();
        }

        private void lstBarcodeOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            BarcodeOption = lstBarcodeOption.Text;
            SetListBoxes();
        }

        /// <summary>
        /// A class change does not alter which classes are listed, so only the match is re-checked.
        /// </summary>
        private void lstServiceClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            serviceClass = lstServiceClass.Text;
            enableNextButton();
        }
        #endregion

        #region "Functions"

        /// <summary>
        /// Disables Next and shows "Selection not valid" unless a service matches all four chosen
        /// values. The first match supplies serviceID and the label text.
        /// </summary>
        private void enableNextButton()
        {
            cmdNext.Enabled = false;
            this.lblService.Text = "Selection not valid";
            foreach (MailsortService Service in Hlp.Mailsort.Services)
            {
                // Uses the non-short-circuit & operator, so every comparison runs; the result
                // equals that of && for these bool values.
                if (Service.ServiceType == ServiceType & Service.SortOption == SortOption & Service.BarcodeOption == BarcodeOption & Service.ClassName == serviceClass)
                {
                    serviceID = Service.ServiceID;
                    this.lblService.Text = Service.ServiceName;
                    cmdNext.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Lists every class offered for the chosen type, sort option and barcode option. For
        /// example, a chosen type that only has services in two classes lists those two classes.
        /// </summary>
        private void SetListBoxes()
        {
            if (loading == false)
            {
                lstServiceClass.Items.Clear();
                foreach (MailsortService Service in Hlp.Mailsort.Services)
                {
                    if (Service.ServiceType == ServiceType & Service.SortOption == SortOption & Service.BarcodeOption == BarcodeOption)
                    {
                        lstServiceClass.Items.Add(Service.ClassName);
                        // The remembered class is kept even if it is not offered for the new
                        // combination; enableNextButton then reports the selection as invalid
                        // until a listed class is picked.
                        if (serviceClass == "")
                        {
                            serviceClass = Service.ClassName;
                        }
                    }
                }
                lstServiceClass.Text = serviceClass;
                enableNextButton();
            }
        }
        #endregion

        /// <summary>
        /// Double-clicking a class acts as pressing Next, but only when the current selection
        /// matched a service.
        /// </summary>
        private void lstServiceClass_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (cmdNext.Enabled) { cmdNext_Click(null, null); }
        }

        private void cmdUKMail_Click(object sender, EventArgs e)
        {
            // No row selected means no service code, so nothing is written.
            if (lstSelectUKMail.SelectedItems.Count == 0)
            {
                return;
            }
            // The first column holds the numeric service code put there by
            // Populate_lstSelectUKMail, so it parses as a long.
            long UKMailServiceCode = Convert.ToInt64(lstSelectUKMail.SelectedItems[0].Text);
            Dsa_UKMail.ServiceCode UKMailServiceCodeDetails = Hlp.Dsa_UK_Mail.GetServiceCode(UKMailServiceCode);
            serviceID = Hlp.Dsa_UK_Mail.GetServiceIDFromServiceCode(UKMailServiceCodeDetails);
            Hlp.Mailsort.ServiceID = serviceID;
            Hlp.Mailsort.Service = Hlp.Mailsort.GetService(serviceID);
            // Both test-mode flags start on and are cleared only for a service whose barcode
            // option equals the string tested here. Otherwise the flags stay on, and a warning
            // appears when the licence lacks this carrier.
            Hlp.TestMode_Mailmark = true;
            Hlp.TestMode_UKMail = true;
            if (Hlp.Mailsort.Service.BarcodeOption == "Mailmark")
            {
                Hlp.TestMode_Mailmark = false;
                Hlp.TestMode_UKMail = false;
            }
            else if (Hlp.MsoWS.AllowMailsortUKMail == false)
            {
                MessageBox.Show("'UK Mail' is not included in your licence.. You may proceed in test mode", "Lincence", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Hlp.CurrentJob.SetItemValue("dsa_ukmail", "Y");
            Hlp.CurrentJob.SetItemValue("dsa_ukmail_service_code", UKMailServiceCode.ToString());
            Hlp.CurrentJob.SetItemValue("dsa_ukmail_service_name", UKMailServiceCodeDetails.Service);
            Hlp.CurrentJob.SetItemValue("service_id", serviceID.ToString());
            Hlp.CurrentJob.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
            Hlp.CurrentJob.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
            Hlp.CurrentJob.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
            Parameter M = Hlp.Jobs.GetParameter("Mailsort", Hlp.JobID);
            M.SetItemValue("dsa_ukmail", "Y");
            M.SetItemValue("dsa_ukmail_service_code", UKMailServiceCode.ToString());
            M.SetItemValue("dsa_ukmail_service_name", UKMailServiceCodeDetails.Service);
            M.SetItemValue("service_id", serviceID.ToString());
            M.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
            M.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
            Hlp.Jobs.Delete("Mailmark", Hlp.JobID);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                UKMail_Parameters1 frm = new UKMail_Parameters1();
                frm.PreviousFormName = Name;
                frm.Show();
                frm.Location = Location;
                Hide();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates the shared Dsa_UKMail object and loads its service codes only on first use, then
        /// reuses them for later opens of this form.
        /// </summary>
        private void Populate_lstSelectUKMail()
        {
            if (Hlp.Dsa_UK_Mail == null)
            {
                Hlp.Dsa_UK_Mail = new Dsa_UKMail();
            }
            if (Hlp.Dsa_UK_Mail.ServiceCodes == null)
            {
                Hlp.Dsa_UK_Mail.LoadServiceCodes();
            }
            lstSelectUKMail.Items.Clear();
            // Rows are sorted by service name and kept only when the name contains one of the
            // three substrings tested below.
            foreach (var serviceCode in Hlp.Dsa_UK_Mail.ServiceCodes.OrderBy(x => x.Service))
            {
                if (serviceCode.Service.Contains("Access 1400") || serviceCode.Service.Contains("Access 70") || serviceCode.Service.Contains("STL 3 Day"))
                {
                    // Sub-items are added in the same order as the Code, Service, Format,
                    // Machinable and Container column headers.
                    ListViewItem row = new ListViewItem();
                    row.Text = serviceCode.Service_Code.ToString();
                    row.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = serviceCode.Service });
                    row.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = serviceCode.GetMailFormatName() });
                    row.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = serviceCode.Machineable });
                    row.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = serviceCode.PresentationType });
                    lstSelectUKMail.Items.Add(row);
                }
            }
        }

        /// <summary>
        /// Double-clicking a row confirms it, the same as pressing cmdUKMail.
        /// </summary>
        private void lstSelectUKMail_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            cmdUKMail_Click(null, null);
        }

        /// <summary>
        /// Saves the chosen sort service text, which the load handler defaults to "Country Sort Low
        /// Volume", to both the job and its "Mailsort" parameter. It writes no service_id and opens
        /// ISort_Parameters1 without setting PreviousFormName or Location.
        /// </summary>
        private void cmdInternational_Click(object sender, EventArgs e)
        {
            Hlp.CurrentJob.SetItemValue("dsa_ukmail", "N");
            Hlp.CurrentJob.SetItemValue("isort_service", lstISortService.Text);
            Hlp.CurrentJob.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
            Hlp.CurrentJob.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
            Hlp.CurrentJob.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
            Parameter M = Hlp.Jobs.GetParameter("Mailsort", Hlp.JobID);
            M.SetItemValue("dsa_ukmail", "N");
            M.SetItemValue("isort_service", lstISortService.Text);
            M.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
            M.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
            M.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
            ISort_Parameters1 frm = new ISort_Parameters1();
            this.Hide();
            frm.Show();
        }
    }
}
