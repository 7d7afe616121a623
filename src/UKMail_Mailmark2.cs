/*
 * Runs one job's barcode workflow in a dialog. It loads the job's settings from a shared job list
 * and a per-job XML file and fills the option lists. It then imports an address CSV into records,
 * starting from the supply chain's next free item ID, and exports item and barcode data, with
 * optional images and a label PDF. Finally it sends the item file to a remote manifest service,
 * where the whole batch or listed items can later be withdrawn. Load must run first, because it
 * sets the job entries, the working folder and the item file name that every other handler uses.
 * Work runs synchronously on the UI thread; a 250 ms timer and explicit message pumping keep the
 * status strip current, and the run flag tells the timer when to clear it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Data;

namespace IxleLix
{
    public partial class UKMail_Mailmark2 : Form
    {
        /// <summary>
        /// Records built by RunProcess from the imported CSV; cmdProcess_Click exports from this
        /// same instance right after, so it is only meaningful after a successful import in the
        /// current session.
        /// </summary>
        MailmarkRecords mailmarkRecords;

        /// <summary>
        /// Shared job list, set by the opening form before the dialog is shown; Load reads this
        /// job's entries from it at once, so a null value fails there.
        /// </summary>
        public Parameters JobsAll;

        /// <summary>
        /// Entries for this JobID inside the shared list; they carry the path of the per-job file
        /// and the summary values (status, counts, reference) that OK copies back.
        /// </summary>
        Parameter jobAllMailsort;
        Parameter jobAllMailmark;

        /// <summary>
        /// Per-job settings file (job.xml in the job's result folder), loaded in Load; jobMailmark
        /// holds all of this dialog's own settings and jobMailsort supplies defaults from the
        /// sorting step.
        /// </summary>
        Parameters jobs;

        Parameter jobMailsort;
        Parameter jobMailmark;

        /// <summary>
        /// Read from the job's manifest_id; setActiveManifests keeps the manifest with this name
        /// listed even when its deadline has passed.
        /// </summary>
        public long ManifestID = 0;
        long previousManifestID = 0;
        /// <summary>
        /// Loaded from batch_id; any value above zero makes cmdProcess_Click refuse to run, so a
        /// batch cannot be rebuilt over an existing one.
        /// </summary>
        public long BatchID = 0;
        public long MSOBatchID = 0;

        public bool IsNew = false;
        /// <summary>
        /// JobID and SupplyChainID must be set by the caller before Load; JobID keys every entry
        /// lookup and names the result folder and item data file.
        /// </summary>
        public string JobID = "";
        public string SupplyChainID = "";

        /// <summary>
        /// Path of the per-job XML file, taken from the shared entries or built for a new job in
        /// Load.
        /// </summary>
        string jobsFileName = "";


        /// <summary>
        /// Service code chosen for the sorting step; Load uses it to select the default product and
        /// mail type, and SaveJobData replaces it with the product picked here.
        /// </summary>
        long serviceID = 0;
        MailsortService service;

        long serviceCodeID = 0;
        Dsa_UKMail.ServiceCode serviceCode;

        /// <summary>
        /// After Load this is the mailmark subfolder of the job's result folder; the stored
        /// result_files_folder value stays the parent, so each Load appends the subfolder once.
        /// </summary>
        string Folder = "";
        /// <summary>
        /// CSV written by the export and read back by every upload, withdrawal and spoil call, so
        /// all service calls work from the same item list.
        /// </summary>
        string itemDataFileName = "";
        string product = "";

        /// <summary>
        /// itemCount is set by processing, uploadCount by uploads and spoilsCount by withdrawals;
        /// refreshControls enables buttons from how these three compare.
        /// </summary>
        long itemCount = 0;
        long uploadCount = 0;
        long spoilsCount = 0;

        /// <summary>
        /// Set true when a long operation starts and false when it ends or fails; timer1_Tick stops
        /// and clears the status strip once it sees false, and RunProcess skips its work while it
        /// is false.
        /// </summary>
        bool run = true;



        public UKMail_Mailmark2()
        {
            InitializeComponent();
        }




        /// <summary>
        /// The order matters: the job entries, the service code lookups and the folder must exist
        /// before the combo boxes are filled and refreshControls runs.
        /// </summary>
        private void UKMail_Mailmark2_Load(object sender, EventArgs e)
        {

            // The sorting entry is only a fallback: its file name and folder are used when this
            // dialog has not yet stored its own.
            jobAllMailmark = JobsAll.GetParameter("Mailmark", JobID);
            jobAllMailsort = JobsAll.GetParameter("Mailsort", JobID);

            jobsFileName = jobAllMailmark.GetItemValue("jobs_file_name");
            Folder = jobAllMailmark.GetItemValue("result_files_folder");
            if (jobsFileName == "")
            {
                jobsFileName = jobAllMailsort.GetItemValue("jobs_file_name");
                Folder = jobAllMailsort.GetItemValue("result_files_folder");
            }

            // A new job gets its own folder and job.xml. For example, with a ResultFilesFolder of
            // C:\Results and JobID 123, Folder is C:\Results\123 and the file is
            // C:\Results\123\job.xml.
            if (jobsFileName == "")   // its a new job
            {
                Folder = string.Format("{0}\\{1}", Hlp.ResultFilesFolder, JobID);
                jobsFileName = string.Format("{0}\\job.xml", Folder);

                // Load on a file that does not exist yet is expected to leave an empty list; the
                // paths are then written into both the per-job and the shared entries, so the next
                // opening takes the old-job branch.
                jobs = new Parameters();
                jobs.FileName = jobsFileName;
                jobs.Load();

                jobMailmark = jobs.GetParameter("Mailmark", JobID);
                jobMailsort = jobs.GetParameter("Mailsort", JobID);

                jobMailmark.SetItemValue("result_files_folder", Folder);
                jobMailmark.SetItemValue("jobs_file_name", jobsFileName);

                jobAllMailmark.SetItemValue("result_files_folder", Folder);
                jobAllMailmark.SetItemValue("jobs_file_name", jobsFileName);
            }

            else // its an old job
            {
                jobs = new Parameters();
                jobs.FileName = jobsFileName;
                jobs.Load();

                jobMailmark = jobs.GetParameter("Mailmark", JobID);
                jobMailsort = jobs.GetParameter("Mailsort", JobID);
            }

            // Both files are saved right away, so the paths chosen for a new job persist even if
            // the dialog is closed with Cancel.
            jobs.Save(true);
            JobsAll.Save(true);

            // Shared helper objects are created on first use only, so other forms that already
            // built them keep their state.
            if (Hlp.Mailsort == null)
            {
                Hlp.Mailsort = new Mailsort();
                Hlp.Mailsort.SystemData = new SystemData();
            }

            serviceID = jobMailsort.GetItemValueLong("service_id");
            service = Hlp.Mailsort.GetService(serviceID);

            if (Hlp.Dsa_UK_Mail == null)
            {
                Hlp.Dsa_UK_Mail = new Dsa_UKMail();
            }

            if (Hlp.Dsa_UK_Mail.ServiceCodes == null)
            {
                Hlp.Dsa_UK_Mail.LoadServiceCodes();
            }

            // Converted after reading with a "0" default, so a job with no stored code looks up
            // code 0; serviceCode must be set before Populate_cboMailType, which reads its mail
            // type.
            serviceCodeID = Convert.ToInt64(jobMailsort.GetItemValue("dsa_ukmail_service_code", "0"));
            serviceCode = Hlp.Dsa_UK_Mail.GetServiceCode(serviceCodeID, true);

            Hlp.CreateFolder(Folder);

            // Following the earlier example, Folder becomes C:\Results\123\mailmark and the item
            // file becomes C:\Results\123\mailmark\UKMail_Item_Data_123.csv.
            Folder = string.Format("{0}\\mailmark", Folder);
            Hlp.CreateFolder(Folder);

            this.Text = string.Format("Mailmark Job: {0} - SupplyChainID: {1} ", JobID, SupplyChainID);

            string fileName = jobMailmark.GetItemValue("data_file_name_mailmark");
            // Without a stored input file, the address CSV from the sorting step's result folder
            // is suggested.
            if (fileName == "" && jobMailsort.GetItemValue("result_files_folder") != "")
            {
                fileName = string.Format("{0}\\mailsort\\ukmail_addresses.csv", jobMailsort.GetItemValue("result_files_folder"));
            }
            txtFileName.Text = fileName;

            // Each field falls back from this dialog's stored value to the sorting step's value
            // for the same key.
            txtJobReference.Text = jobMailmark.GetItemValue("job_reference", jobMailsort.GetItemValue("job_reference"));
            txtSpoilsList.Text = jobMailmark.GetItemValue("spoils_list");

            txtItemWeight.Text = jobMailmark.GetItemValue("item_weight", jobMailsort.GetItemValue("item_weight"));

            // Check boxes use "Y"/"N" strings; without a job value, the last value remembered in
            // the shared "AAA"/"LastValues" entry decides, and anything other than "Y" leaves the
            // box unchecked.
            chkProduceBarcodeImages.Checked = jobMailmark.GetItemValue("produce_barcode_images", JobsAll.GetItemValue("AAA", "LastValues", "produce_barcode_images")) == "Y" ? true : false;
            chkProduceLabels.Checked = jobMailmark.GetItemValue("produce_labels", JobsAll.GetItemValue("AAA", "LastValues", "ProduceLabels")) == "Y" ? true : false;

            ManifestID = jobMailmark.GetItemValueLong("manifest_id");
            previousManifestID = ManifestID;

            BatchID = jobMailmark.GetItemValueLong("batch_id");


            itemDataFileName = Folder + string.Format("\\UKMail_Item_Data_{0}.csv", JobID);


            // Filling the combos can raise cboBarcodeFormat_SelectedIndexChanged, which sets
            // cmdProcess.Enabled; refreshControls runs after them, so its rule decides the
            // button's state once loading ends.
            Populate_cboProduct();
            Populate_cboClass();
            Populate_cboMailType();
            Populate_cboFormat();
            Populate_cboBarcodeFormat();

            // A job opened for the first time gets progress status "10".
            if (jobMailmark.GetItemValue("progress_status") == "")
            {
                jobMailmark.SetItemValue("progress_status", "10");
            }

            cboBarcodeFileType.Text = jobMailmark.GetItemValue("barcode_file_type", "png");
            cboLabelType.Text = jobMailmark.GetItemValue("label_type", "Avery L4772");

            string returnToSenderPostcode = jobMailmark.GetItemValue("return_to_sender_postcode");
            if (returnToSenderPostcode == "" && jobMailsort.GetItemValue("poster_postcode") == "")
            {
                returnToSenderPostcode = JobsAll.GetItemValue("AAA", "LastValues", "return_to_sender_postcode");
            }


            itemCount = jobMailmark.GetItemValueLong("item_count");
            uploadCount = jobMailmark.GetItemValueLong("upload_count");
            spoilsCount = jobMailmark.GetItemValueLong("spoils_count");

            refreshControls();

            // The two checks run in this order: if AllowMailmarkUKMail is set, both test flags are
            // cleared first. If the test flag is still set afterwards, the title is marked and
            // import test mode is switched on as well.
            if (Hlp.MsoWS.AllowMailmarkUKMail == true)
            {
                Hlp.TestMode_Mailmark = false;
                Hlp.TestMode_UKMail = false;
            }

            if (Hlp.TestMode_UKMail == true)
            {
                this.Text += " - TEST MODE";
                Hlp.TestMode_Mailmark = true;
            }
        }

        private void UKMail_Mailmark2_Activated(object sender, EventArgs e)
        {
        }

        private void UKMail_Mailmark2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shows the list form again that this dialog was opened from.
            Hlp.UnhideForm("UKMail_Mailmark1");
        }

        /// <summary>
        /// Lists the services in name order whose name contains "Mailmark" and whose OBA code is
        /// not empty. Each Item carries the numeric service code as its Id, which SaveJobData later
        /// parses as a long.
        /// </summary>
        void Populate_cboProduct()
        {
            List<Item> listOfItems = new List<Item>();

            var sortedServiceCodes = Hlp.Dsa_UK_Mail.ServiceCodes.OrderBy(x => x.Service);

            foreach (Dsa_UKMail.ServiceCode sc in sortedServiceCodes)
            {
                if (sc.Service.Contains("Mailmark") && sc.OBACode != "")
                {
                    Item item = new Item(sc.Service_Code.ToString(), sc.Service);
                    listOfItems.Add(item);
                }
            }

            cboProduct.DataSource = listOfItems;

            // The sorting step's service code preselects the matching product; if no item matches,
            // the selection made by binding stays. The product field keeps the stored code either
            // way.
            string s = jobMailsort.GetItemValue("dsa_ukmail_service_code");
            if (s != "")
            {
                int index = 0;
                foreach (Item i in cboProduct.Items)
                {
                    if (i.Id == s)
                    {
                        cboProduct.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
            product = s;
        }

        /// <summary>
        /// Only classes with Id "8" or "9" are offered, and "9" is the default when the job has no
        /// class stored.
        /// </summary>
        void Populate_cboClass()
        {
            List<Item> listOfItems = new List<Item>();

            foreach (Item i in Hlp.Mailmark.LetterClasses)
            {
                if (i.Id == "8" || i.Id == "9")
                {
                    Item item = new Item(i.Id, i.Value);
                    listOfItems.Add(item);
                }
            }

            cboClass.DataSource = listOfItems;

            string s = jobMailmark.GetItemValue("class", "9");
            if (s != "")
            {
                int index = 0;
                foreach (Item i in cboClass.Items)
                {
                    if (i.Id == s)
                    {
                        cboClass.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Preselection order: stored mail type, then the service code's mail type mapped to its
        /// Id, then Id "0". If the mapping finds no Id, the binding's default selection stays.
        /// </summary>
        void Populate_cboMailType()
        {
            List<Item> listOfItems = new List<Item>();

            foreach (Item i in Hlp.Mailmark.MailTypes)
            {
                Item item = new Item(i.Id, i.Value);
                listOfItems.Add(item);
            }

            cboMailType.DataSource = listOfItems;

            string s = jobMailmark.GetItemValue("mail_type");

            if (s == "")
            {
                string mailType = serviceCode.GetMailTypeRoyalMail();
                if (mailType != "")
                {
                    s = Hlp.Mailmark.MailTypes.GetIdFromValue(mailType);
                }
                else
                {
                    s = "0";
                }
            }


            if (s != "")
            {
                int index = 0;
                foreach (Item i in cboMailType.Items)
                {
                    if (i.Id == s)
                    {
                        cboMailType.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Preselection order: stored format, then the sorting step's item_format mapped to an Id,
        /// then Id "1".
        /// </summary>
        void Populate_cboFormat()
        {
            List<Item> listOfItems = new List<Item>();

            foreach (Item i in Hlp.Mailmark.LetterFormats)
            {
                Item item = new Item(i.Id, i.Value);
                listOfItems.Add(item);
            }

            cboFormat.DataSource = listOfItems;

            string s = jobMailmark.GetItemValue("format", "");

            if (s == "")
            {
                s = jobMailsort.GetItemValue("item_format", "");
                if (s != "")
                {
                    s = Hlp.Mailmark.LetterFormats.GetIdFromValue(s);
                }
                else
                {
                    s = "1";
                }
            }
            if (s != "")
            {
                int index = 0;
                foreach (Item i in cboFormat.Items)
                {
                    if (i.Id == s)
                    {
                        cboFormat.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Barcode format Ids are strings such as "9-2D"; "9-2D" is the default for a job that has
        /// none stored.
        /// </summary>
        void Populate_cboBarcodeFormat()
        {
            List<Item> listOfItems = new List<Item>();

            foreach (Item i in Hlp.Mailmark.BarcodeFormats)
            {
                Item item = new Item(i.Id, i.Value);
                listOfItems.Add(item);
            }

            cboBarcodeFormat.DataSource = listOfItems;

            string s = jobMailmark.GetItemValue("barcode_format", "9-2D");

            if (s != "")
            {
                int index = 0;
                foreach (Item i in cboBarcodeFormat.Items)
                {
                    if (i.Id == s)
                    {
                        cboBarcodeFormat.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
        }


        /// <summary>
        /// Rebuilds Hlp.ActiveManifests from this supply chain's manifests, highest name first. A
        /// manifest is kept when it is not "Confirmed" and its submission deadline is later than
        /// one day before now, or when it is this job's manifest.
        /// </summary>
        void setActiveManifests()
        {
            List<Item> manifests1 = new List<Item>();

            var x1 = from x in Hlp.Mailmark.Manifests
                     where x.Group == SupplyChainID
                     select x;

            var x2 = from x in x1
                     orderby x.Name descending
                     select x;

            Item item = null;

            foreach(Parameter p in x2)
            {
                string manifestID = p.Name;
                if (p.GetItemValue("manifest_status_desc") != "Confirmed")
                {
                    if (Convert.ToDateTime(p.GetItemValue("submission_deadline", "")) > DateTime.Now.AddDays(-1) || p.Name == ManifestID.ToString())
                    {
                        item = new Item(manifestID);

                        manifests1.Add(item);
                    }
                }
            }

            Hlp.ActiveManifests = manifests1.ToList<Item>();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Completed and Cancelled jobs keep their status. Otherwise the job can be marked
        /// Completed only when every item is uploaded; for example, 500 of 500 asks, 200 of 500
        /// shows the current status. With 0 of 0 the question also appears.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // update status
            string status = jobMailmark.GetItemValue("job_status_desc");
            if (status == "Completed" || status == "Cancelled")
            {
                // keep same as before
            }
            else
            {
                if (uploadCount == itemCount)
                {
                    if (MessageBox.Show("Do you want to mark this job as completed?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        status = "Completed";
                        jobMailmark.SetItemValue("job_status_desc", status);
                    }
                }
                else
                {
                    MessageBox.Show("Job is not yet complete. Current status: " + status, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }

            // The job is saved and closed even when it is not complete; only the status choice
            // depends on the counts.
            SaveJobData();
            jobAllMailmark.SetItemValue("supply_chain_id", SupplyChainID);
            jobAllMailmark.SetItemValue("job_reference", txtJobReference.Text);
            jobAllMailmark.SetItemValue("job_status_desc", status);
            jobAllMailmark.SetItemValue("upload_count", uploadCount.ToString());
            jobAllMailmark.SetItemValue("spoils_count", spoilsCount.ToString());

            // The summary values are written into the shared entry before the list form's refresh
            // is called; the cast expects that form to be open.
            UKMail_Mailmark1 f1 = (UKMail_Mailmark1)Hlp.GetOpenForm("UKMail_Mailmark1");
            f1.RefreshListboxes();

            jobs.Save(true);
            JobsAll.Save(true);


            Close();
        }


        private void cmdOpenFileDialog_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = openFileDialog1.FileName;
                // The chosen path is also remembered in the shared last values.
                JobsAll.SetItemValue("AAA", "LastValues", "data_file_name_mailmark", txtFileName.Text);
            }

        }

        private void cboInformationTypeID_SelectedIndexChanged(object sender, EventArgs e)
        {
            showHideFields();
        }


        private void cboBarcodeFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            showHideFields();
        }



        /// <summary>
        /// Upload needs unsent items, e.g. 100 processed and 40 uploaded. Cancel All and Remove
        /// Spoils need uploaded items not yet all withdrawn. Process is allowed only while nothing
        /// is uploaded. The status label shows "N/A" for a job with no status.
        /// </summary>
        void refreshControls()
        {
            string s = jobMailmark.GetItemValue("process_complete", "");
            s = jobMailmark.GetItemValue("batch_submitted", "");

            txtItemCount.Text = this.itemCount.ToString();
            txtItemsAppended.Text = this.uploadCount.ToString();
            txtItemsCancelled.Text = this.spoilsCount.ToString();

            if (itemCount > 0 && uploadCount < itemCount)       // there are items to upload (and not all items are uploaded)
            {
                cmdUploadItems.Enabled = true;
            }
            else
            {
                cmdUploadItems.Enabled = false;
            }

            if (uploadCount > 0 && spoilsCount < uploadCount)
            {
                cmdCancelBatch.Enabled = true;
            }
            else
            {
                cmdCancelBatch.Enabled = false;
            }

            if (uploadCount > 0 && spoilsCount < uploadCount)
            {
                cmdRemoveSpoils.Enabled = true;
            }
            else
            {
                cmdRemoveSpoils.Enabled = false;
            }

            if (uploadCount > 0)
            {
                cmdProcess.Enabled = false;
            }
            else
            {
                cmdProcess.Enabled = true;
            }

            lblStatus.Text = "Status: " + jobMailmark.GetItemValue("job_status_desc", "N/A");
        }

        /// <summary>
        /// The lookup key is the barcode format Id joined to "0", e.g. "9-2D_0", so only the cases
        /// ending in "_0" can match. Any other format leaves Process disabled; this button state is
        /// set apart from the count rule in refreshControls, and the later call wins.
        /// </summary>
        void showHideFields()
        {
            string barcodeFormat = "";
            string product = "0";
            if (cboBarcodeFormat.Items.Count > 0)
            {
                // The cast expects a selected Item whenever the list has entries.
                barcodeFormat = ((Item)cboBarcodeFormat.SelectedItem).Id;
            }
            cmdProcess.Enabled = false;

            cboClass.Visible = true;
            lblClass.Visible = true;

            string barcodeFormatProduct = string.Format("{0}_{1}", barcodeFormat, product);
            switch (barcodeFormatProduct)
            {
                case "9-2D_0":
                case "9-2D_1":
                case "4-C_C":
                case "4-L_0":
                case "7-2D_0":
                case "7-2D_1":
                case "29-2D-H_0":
                case "29-2D-V_0":
                case "29-2D-H_1":
                case "29-2D-V_1":
                    cmdProcess.Enabled = true;
                    cboClass.Visible = true;
                    lblClass.Visible = true;
                    break;
                case "9-2D_2":
                case "7-2D_2":
                case "29-2D-H_2":
                case "29-2D-V_2":
                    cmdProcess.Enabled = true;
                    cboClass.Visible = true;
                    lblClass.Visible = true;
                    cboFormat.Visible = true;
                    lblFormat.Visible = true;
                    cboMailType.Visible = true;
                    lblMailType.Visible = true;
                    break;
                case "29-2D-H_B":
                case "29-2D-V_B":
                    cmdProcess.Enabled = true;
                    break;
            }
        }


        /// <summary>
        /// Copies the shared progress message and percent to the status strip. OK is disabled while
        /// a message is shown, so the dialog cannot be closed mid-operation. ProgressPercent must
        /// stay within the bar's range, 0 to 100 by default, or setting Value throws.
        /// </summary>
        void statusBarUpdate()
        {
            toolStripStatusLabel1.Text = Hlp.ProgressMessage;
            toolStripProgressBar1.Value = Hlp.ProgressPercent;
            if (Hlp.ProgressMessage != "")
            {
                toolStripStatusLabel1.Visible = true;
                cmdOK.Enabled = false;
            }
            else
            {
                toolStripStatusLabel1.Visible = false;
                cmdOK.Enabled = true;
            }
            if (Hlp.ProgressPercent > 0)
            {
                toolStripProgressBar1.Visible = true;
            }
            else
            {
                toolStripProgressBar1.Visible = false;
            }
            // Pumps pending messages so the strip repaints and timer ticks run during long
            // synchronous work.
            Hlp.DoEvents();
        }

        /// <summary>
        /// Steps in order: checks, progress start, validation and save, CSV import, item data
        /// export, barcode data and images, labels, count update, and then any errors collected in
        /// Hlp.Errors. The environment defaults to "Test" when no setting exists.
        /// </summary>
        private void cmdProcess_Click(object sender, EventArgs e)
        {
            string environment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");

            if (environment != "Production")
            {
                MessageBox.Show("Running process your UKMail Test account", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            if (!Hlp.FileExists(txtFileName.Text))
            {
                MessageBox.Show("Please select a file to process", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // BatchID is only read here; the dialog does not clear it.
            if (BatchID > 0)
            {
                MessageBox.Show("You have already created a BatchID for this batch.\n\r You must cancel the batch before you can re-process the data", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            Hlp.ProgressMessage = "Starting Process";
            statusBarUpdate();
            timer1.Start();
            run = true;
            // Errors are gathered in a fresh list by the steps below and are shown one by one at
            // the end, even when a step stopped the run.
            Hlp.Errors = new Items();



            if (SetJobData() == true)
            {
                Hlp.ProgressMessage = "Starting Processing at: " + Hlp.FormatDateTime(DateTime.Now);
                RunProcess();
                // RunProcess sets run to false when the import fails, which skips all exports.
                if (run == true)
                {
                    Hlp.ProgressMessage = "Starting Data Export at: " + Hlp.FormatDateTime(DateTime.Now);
                    statusBarUpdate();

                    mailmarkRecords.BatchReference = txtJobReference.Text;
                    mailmarkRecords.SupplyChainID = this.SupplyChainID;

                    // The result is kept separately because response is reused by the later
                    // barcode and label steps.
                    Response response = mailmarkRecords.ExportItemDataCsv_UKMail(itemDataFileName);
                    bool itemDataExported = response.Success;
                    if (response.Success)
                    {
                        // The file type comes from the job entry, which SetJobData has just saved
                        // from the combo box.
                        mailmarkRecords.BarcodeFileType = jobMailmark.GetItemValue("barcode_file_type", "png");
                        response = mailmarkRecords.ExportBarcodeDataCsv(Folder + string.Format("\\Barcode_Data_{0}.csv", JobID), Folder + "\\Barcodes", chkProduceBarcodeImages.Checked);
                        if (chkProduceBarcodeImages.Checked == true)
                        {
                            string barcodeFormat = jobMailmark.GetItemValue("barcode_format");
                            // Images are not produced for the 4-state formats "4-L" and "4-C"; the
                            // user is told to use an external font and encoder.
                            if ((barcodeFormat == "4-L") || (barcodeFormat == "4-C"))
                            {
                                MessageBox.Show("4-state barcode generation is not currently supported.\r\nPlease use barcode font and encoder provided by the Royal Mail", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                response = mailmarkRecords.ExportBarcodeImages(Folder + "\\Barcodes");
                                if (!response.Success)
                                {
                                    MessageBox.Show("Error Barcode Generation: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                        else
                        {
                            // When images are not wanted, the Barcodes folder is removed so images
                            // from an earlier run do not remain beside the new data.
                            Hlp.DeleteFolder(Folder + "\\Barcodes");
                        }

                        // SetJobData rejects labels without barcode images, so this branch runs
                        // only when images were also requested.
                        if (chkProduceLabels.Checked == true)
                        {
                            string barcodeFormat = jobMailmark.GetItemValue("barcode_format");
                            if ((barcodeFormat == "4-L") || (barcodeFormat == "4-C"))
                            {
                                MessageBox.Show("4-state barcode generation is not currently supported.\r\nPlease use barcode font and encoder provided by the Royal Mail", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                response = mailmarkRecords.ExportPDF_Labels(Folder, "labels.pdf", cboLabelType.Text);
                                if (!response.Success)
                                {
                                    MessageBox.Show("Error Label Generation: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }

                            }

                        }
                        else
                        {
                            // Likewise, an old labels.pdf is removed when labels are not wanted.
                            Hlp.DeleteFile(Folder + "\\labels.pdf");

                        }
                    }
                    else
                    {
                        MessageBox.Show("Error Item Data Export: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }

                    // The count and the Processed status are saved only when the item data file
                    // was written.
                    if (itemDataExported)
                    {
                        // Count is the number of records imported; the Process button then stays
                        // available until something is uploaded.
                        itemCount = mailmarkRecords.Count;
                        jobMailmark.SetItemValue("item_count", itemCount.ToString());
                        jobAllMailmark.SetItemValue("item_count", itemCount.ToString());
                        jobMailmark.SetItemValue("job_status_desc", "Processed");

                        jobs.Save(true);
                        JobsAll.Save(true);
                        refreshControls();
                    }

                    Hlp.ProgressMessage = "Finished Processing at: " + Hlp.FormatDateTime(DateTime.Now);
                    statusBarUpdate();
                    MessageBox.Show("Processing complete...", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                }
            }
            foreach (Item i in Hlp.Errors)
            {
                MessageBox.Show("Error: " + i.Id + " - " + i.Value + " - " + i.Tag, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Ending the run lets the next timer tick clear the status strip and enable OK again.
            run = false;
        }

        /// <summary>
        /// Each failed check shows its own message, so several messages can appear. For example, an
        /// empty reference and a weight of "abc" give two errors and leave focus on the weight. The
        /// labels check runs only when the earlier checks passed, and the settings are saved to the
        /// job entry only on success.
        /// </summary>
        bool SetJobData()
        {
            bool success = true;

            if (txtJobReference.Text.Trim().Length == 0)
            {
                success = false;
                MessageBox.Show("Error: Job Reference must be entered", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtJobReference.Focus();
            }

            if (txtItemWeight.Text.Length > 0)
            {
                if (Hlp.IsNumeric(txtItemWeight.Text) == false)
                {
                    success = false;
                    MessageBox.Show("Error: Invalid item weight", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtItemWeight.Focus();
                }
            }
            else
            {
                success = false;
                MessageBox.Show("Error: Item weight must be entered", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtItemWeight.Focus();
            }

            if ((success == true) && (chkProduceLabels.Checked == true) && (chkProduceBarcodeImages.Checked == false))
            {
                success = false;
                MessageBox.Show("Error: If you want to produce labels you must also select to produce barcodes", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                chkProduceBarcodeImages.Focus();
            }

            if (success == true)
            {
                SaveJobData();
            }
            return success;
        }


        /// <summary>
        /// Writes the form's values into the job entry in memory only; callers save the files. Each
        /// combo box must have a selected item, as Id is read from each without a null check.
        /// </summary>
        void SaveJobData()
        {
            JobsAll.SetItemValue("AAA", "LastValues", "produce_barcode_images", chkProduceBarcodeImages.Checked == true ? "Y" : "N");

            jobMailmark.SetItemValue("data_file_name", txtFileName.Text);
            jobMailmark.SetItemValue("supply_chain_id", SupplyChainID);
            jobMailmark.SetItemValue("item_weight", txtItemWeight.Text);

            Item item;
            item = (Item)cboProduct.SelectedItem;
            jobMailmark.SetItemValue("product", item.Id);
            item = (Item)cboClass.SelectedItem;
            jobMailmark.SetItemValue("class", item.Id);
            item = (Item)cboMailType.SelectedItem;
            jobMailmark.SetItemValue("mail_type", item.Id);
            item = (Item)cboFormat.SelectedItem;
            jobMailmark.SetItemValue("format", item.Id);
            item = (Item)cboBarcodeFormat.SelectedItem;
            jobMailmark.SetItemValue("barcode_format", item.Id);
            jobMailmark.SetItemValue("job_reference", txtJobReference.Text);
            jobMailmark.SetItemValue("produce_barcode_images", chkProduceBarcodeImages.Checked == true ? "Y" : "N");
            jobMailmark.SetItemValue("produce_labels", chkProduceLabels.Checked == true ? "Y" : "N");
            jobMailmark.SetItemValue("barcode_file_type", cboBarcodeFileType.Text);
            jobMailmark.SetItemValue("label_type", cboLabelType.Text);
            jobMailmark.SetItemValue("spoils_list", this.txtSpoilsList.Text);

            jobMailmark.SetItemValue("dsa_ukmail", "Y");

            // The service code is looked up again from the chosen product Id, so the stored OBA
            // code matches the product picked here rather than the one from the sorting step.
            serviceCodeID = Convert.ToInt64(jobMailmark.GetItemValue("product", "0"));
            serviceCode = Hlp.Dsa_UK_Mail.GetServiceCode(serviceCodeID, true);
            jobMailmark.SetItemValue("oba_code", serviceCode.OBACode);

            // Counts are written back so the job entry matches the fields after any save.
            jobMailmark.SetItemValue("item_count", itemCount.ToString());
            jobMailmark.SetItemValue("upload_count", uploadCount.ToString());
            jobMailmark.SetItemValue("spoils_count", spoilsCount.ToString());
        }


        /// <summary>
        /// Imports the CSV, numbering items from the supply chain's NextItemID for the current
        /// environment, and moves that counter past the imported items.
        /// </summary>
        void RunProcess()
        {
            if (run)
            {
                string environment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");


                Parameter supplyChainIDParam = Hlp.Mailmark.SupplyChainIDList.GetParameter(environment, this.SupplyChainID);

                long nextAvailableItemID = supplyChainIDParam.GetItemValueLong("NextItemID");


                // The records are bound to this job's settings entry, which holds the options
                // saved by SetJobData.
                mailmarkRecords = new MailmarkRecords(this.jobMailmark);

                Hlp.ProgressMessage = "Importing Csv file";
                Hlp.ProgressPercent = 0;
                statusBarUpdate();

                Response response = mailmarkRecords.ImportCsv(txtFileName.Text, nextAvailableItemID, Hlp.TestMode_Mailmark);

                if (response.Success)
                {
                    // For example, a next ID of 1000 with 250 imported items stores 1250. A next
                    // ID of 9999990 with 10 items gives 10000000, which is above 9999995, so the
                    // counter restarts at 1.
                    long newMaxItemId = nextAvailableItemID + response.AffectedCount;

                    if (newMaxItemId > 9999995)
                    {
                        newMaxItemId = 1;
                    }

                    supplyChainIDParam.SetItemValue("NextItemID", newMaxItemId.ToString());
                    // The counter is saved here, before any export runs, so a later export failure
                    // does not hand the same IDs out again.
                    Hlp.Mailmark.SupplyChainIDList.Save(true);

                }
                else
                {
                    run = false;
                    MessageBox.Show(response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void cmdOpenResultsFolder_Click(object sender, EventArgs e)
        {
            // Folder is the mailmark subfolder; nothing happens if it does not exist.
            if (Directory.Exists(Folder))
            {
                Process.Start(Folder);
            }
        }

        /// <summary>
        /// Sends the item data file to the upload service, starting after the items already sent,
        /// until every processed item is uploaded or the user stops.
        /// </summary>
        private void cmdAppendItemsToBatch_Click(object sender, EventArgs e)
        {
            string environment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");

            if (MessageBox.Show("Upload all items to your UK Mail " + environment + " account", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Disabling the button first keeps a second click during message pumping from
                // starting another upload.
                cmdUploadItems.Enabled = false;

                Hlp.ProgressMessage = "Uploading to UK Mail";
                Hlp.ProgressPercent = 1;
                Hlp.DoEvents();
                statusBarUpdate();
                timer1.Start();
                run = true;

                Dsa_UKMail.Mailmark_Upload ws = new Dsa_UKMail.Mailmark_Upload();

                Parameter p = null;


                if (environment == "Production")
                {
                    p = Hlp.Parameters.GetParameter("Mailmark", "UKMail_eMHS_Production");
                    ws.Url = "https://mailmark.ukmail.com/sst/item_manifest-1";
                }
                else
                {
                    p = Hlp.Parameters.GetParameter("Mailmark", "UKMail_eMHS_Test");
                    ws.Url = "https://sandbox.mailmark.ukmail.com/sst/item_manifest-1";
                }
                ws.Url = p.GetItemValue("Url", "");
                ws.Username = p.GetItemValue("UserName", "");
                ws.Password = p.GetItemValue("Password", "");

                // Each call starts at the 1-based position after the uploaded items, and
                // AffectedCount is taken as the new running total, not an increment. For example,
                // 500 items with 200 sent in a partial failure resume at item 201 when the user
                // chooses to retry.
                while (uploadCount < itemCount)
                {
                    Response response = ws.AppendToBatch(itemDataFileName, uploadCount + 1);
                    if (response.Success == true)
                    {
                        uploadCount = response.AffectedCount;
                        jobMailmark.SetItemValue("uploaded_date", DateTime.Now.ToString("yyyy-MM-dd"));
                        jobMailmark.SetItemValue("job_status_desc", "Upload completed");
                        refreshControls();
                        MessageBox.Show(string.Format("{0} items uploaded to UK Mail", response.AffectedCount.ToString()));
                    }
                    else
                    {
                        // A failure that reports no progress keeps the old count, so a retry
                        // resends from the same start.
                        if (response.AffectedCount > 0)
                        {
                            uploadCount = response.AffectedCount;
                        }
                        MessageBox.Show("Error: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        // Yes repeats the loop with the current count; No ends it, leaving the
                        // rest for a later click, since refreshControls keeps Upload enabled while
                        // items remain.
                        if (MessageBox.Show(string.Format("Only {0} out of {1} were successfully uploaded. Click Yes to try again now, or No to wait until later", uploadCount.ToString(), itemCount.ToString()), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            jobMailmark.SetItemValue("job_status_desc", "Upload error");
                        }
                        else
                        {
                            MessageBox.Show("The upload was halted, please try again later", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            jobMailmark.SetItemValue("job_status_desc", "Upload error");
                            break;
                        }
                    }
                }
                // The count is saved at once, so a form closed without OK still knows what was sent.
                jobMailmark.SetItemValue("upload_count", uploadCount.ToString());
                // The shared entry gets the same count, so the job list shows it as well.
                jobAllMailmark.SetItemValue("upload_count", uploadCount.ToString());
                jobs.Save(true);
                JobsAll.Save(true);
                run = false;
                refreshControls();
            }

        }

        /// <summary>
        /// Fires every 250 ms while started, but only when messages are pumped, as handlers run on
        /// the UI thread. Once run is false it stops itself and clears the shared progress, which
        /// hides the strip and enables OK on this same tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (run == false)
            {
                timer1.Stop();
                Hlp.ProgressMessage = "";
                Hlp.ProgressPercent = 0;
            }
            statusBarUpdate();
        }


        /// <summary>
        /// Withdraws every item in the batch through the spoil endpoint for the chosen environment.
        /// </summary>
        private void cmdCancelBatch_Click(object sender, EventArgs e)
        {

            string environment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");

            if (MessageBox.Show("Cancel whole batch ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Hlp.ProgressMessage = "Uploading to UK Mail";
                Hlp.ProgressPercent = 1;
                Hlp.DoEvents();
                statusBarUpdate();
                timer1.Start();
                run = true;

                Dsa_UKMail.Mailmark_Upload ws = new Dsa_UKMail.Mailmark_Upload();

                Parameter p = null;

                if (environment == "Production")
                {
                    p = Hlp.Parameters.GetParameter("Mailmark", "UKMail_eMHS_Production");
                    ws.Url = "https://mailmark.ukmail.com/sst/spoil-1";
                }
                else
                {
                    p = Hlp.Parameters.GetParameter("Mailmark", "UKMail_eMHS_Test");
                    ws.Url = "https://sandbox.mailmark.ukmail.com/sst/spoil-1";
                }

                ws.Username = p.GetItemValue("UserName", "");
                ws.Password = p.GetItemValue("Password", "");

                // The stored upload date is passed with the request; when none is stored, today's
                // date is formatted as yyyy-MM-dd and parsed back.
                ws.UploadDate = Convert.ToDateTime(jobMailmark.GetItemValue("uploaded_date", DateTime.Now.ToString("yyyy-MM-dd")));
                Response response = ws.CancelBatch(0, itemDataFileName);

                if (response.Success == true)
                {
                    // Withdrawn items are added to the existing count, so earlier spoil removals
                    // are kept in the total.
                    spoilsCount = spoilsCount + response.AffectedCount;
                    jobMailmark.DeleteItem("batch_submitted");
                    jobMailmark.SetItemValue("job_status_desc", "Cancelled");
                    jobMailmark.SetItemValue("spoils_count", spoilsCount.ToString());
                    // Only the per-job file is saved here; the shared entry gets the new counts
                    // when OK is pressed.
                    jobs.Save(true);
                    refreshControls();
                    MessageBox.Show("The batch has been cancelled", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("Error: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                run = false;
                refreshControls();
            }
        }

        /// <summary>
        /// Parses the spoils text box into item numbers, rejects the whole list if any entry is
        /// invalid, and sends the rest to the spoil endpoint.
        /// </summary>
        private void cmdRemoveItemsFromBatch_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Remove spoiled items from batch?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                string itemsCancelled = this.txtSpoilsList.Text.Trim();
                string notFound = "";
                int notFoundCount = 0;

                if (itemsCancelled.Length == 0)
                {
                    MessageBox.Show("Please enter the item numbers you wish to remove, separated by commas", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtSpoilsList.SelectionStart = 0;
                    this.txtSpoilsList.SelectionLength = this.txtSpoilsList.Text.Length;
                    this.txtSpoilsList.Focus();
                    return;
                }

                // Entries are comma separated; each is read as a whole number, a low-high range or
                // an invalid entry. For example, "5, 7-9, ,x" gives 5, 7, 8 and 9, ignores the
                // blank entry and lists "x" as invalid.
                string[] ids = itemsCancelled.Split(Convert.ToChar(","));

                // Repeated numbers are kept, so "5,5" adds 5 twice.
                List<long> distinctIds = new List<long>();
                foreach (string s1 in ids)
                {
                    // A whole number must pass the numeric check and contain no decimal point;
                    // "5.0" therefore goes on to the range check and ends up invalid.
                    if ((Hlp.IsNumeric(s1.Trim()) == true) && (s1.Contains(".") == false))
                    {
                        distinctIds.Add(Convert.ToInt64(s1.Trim()));
                    }
                    else
                    {
                        // first check for lists like 180801799-180801899
                        string[] x1 = s1.Split(Convert.ToChar('-'));
                        long lowID;
                        long highID;
                        if (x1.Length == 2 && long.TryParse(x1[0].Trim(), out lowID) && long.TryParse(x1[1].Trim(), out highID))
                        {
                            // A range is expanded in full on both ends. If the low value is above
                            // the high value, nothing is added. A range whose ends are not whole
                            // numbers is listed as invalid.
                            for (long i = lowID; i <= highID; i++)
                            {
                                distinctIds.Add(i);
                            }
                        }
                        else
                        {
                            if (s1.Trim() != "")
                            {
                                // Every invalid entry is counted, but only the first nine are
                                // added to the message.
                                notFoundCount++;
                                if (notFoundCount < 10)
                                {
                                    notFound += (notFound.Length > 0 ? "," : "") + s1;
                                }
                            }
                        }
                    }
                }

                // One invalid entry stops the whole request, so nothing is sent until the list is
                // corrected.
                if (notFound.Length > 0)
                {
                    MessageBox.Show("The list included invalid numbers: \n\r" + notFound, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtSpoilsList.SelectionStart = 0;
                    this.txtSpoilsList.SelectionLength = this.txtSpoilsList.Text.Length;
                    this.txtSpoilsList.Focus();
                    return;
                }

                if (distinctIds.Count > 0)
                {
                    // The button stays disabled until refreshControls runs at the end.
                    cmdRemoveSpoils.Enabled = false;

                    Hlp.ProgressMessage = "Uploading spoils list to UK Mail";
                    Hlp.ProgressPercent = 1;
                    Hlp.DoEvents();
                    statusBarUpdate();
                    timer1.Start();
                    run = true;

                    Dsa_UKMail.Mailmark_Upload ws = new Dsa_UKMail.Mailmark_Upload();

                    string environment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");
                    Parameter p = null;

                    if (environment == "Production")
                    {
                        p = Hlp.Parameters.GetParameter("Mailmark", "UKMail_eMHS_Production");
                        ws.Url = "https://mailmark.ukmail.com/sst/spoil-1";
                    }
                    else
                    {
                        p = Hlp.Parameters.GetParameter("Mailmark", "UKMail_eMHS_Test");
                        ws.Url = "https://sandbox.mailmark.ukmail.com/sst/spoil-1";
                    }

                    ws.Username = p.GetItemValue("UserName", "");
                    ws.Password = p.GetItemValue("Password", "");

                    ws.UploadDate = Convert.ToDateTime(jobMailmark.GetItemValue("uploaded_date", DateTime.Now.ToString("yyyy-MM-dd")));


                    Response response = ws.RemoveSpoils(itemDataFileName, distinctIds);
                    if (response.Success == true)
                    {
                        // The total grows by the count the service reports, which can differ from
                        // the number of IDs sent, and the message shows the running total, not
                        // this call's count.
                        spoilsCount = spoilsCount + response.AffectedCount;
                        jobMailmark.SetItemValue("job_status_desc", spoilsCount.ToString() + " spoils uploaded");
                        jobMailmark.SetItemValue("spoils_count", spoilsCount.ToString());
                        jobs.Save(true);
                        MessageBox.Show(string.Format("{0} spoils items were uploaded", spoilsCount), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show("Error: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    // Clearing run here lets the timer hide the progress strip after the message
                    // box closes.
                    run = false;
                }
                else
                {
                    MessageBox.Show("The list does not include any invalid numbers", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtSpoilsList.SelectionStart = 0;
                    this.txtSpoilsList.SelectionLength = this.txtSpoilsList.Text.Length;
                    this.txtSpoilsList.Focus();
                    return;
                }

                refreshControls();
            }
        }


    }
}
