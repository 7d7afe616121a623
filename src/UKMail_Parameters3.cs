/*
 * Drives one job through a dialog: it loads the job's settings into the controls, imports its
 * records, writes item and barcode CSV files (plus optional barcode images and a label PDF), and
 * uploads items in batches. Two parameter stores are used: Hlp.CurrentJobs holds the per-job
 * record, and the caller-supplied JobsAll holds the shared record plus remembered "LastValues".
 * The shared `run` flag and a 250 ms timer together drive the status strip, and the timer stops
 * itself once `run` goes false. The caller must set JobsAll, JobID and SupplyChainID before
 * showing the form, because Load reads all three at once.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class UKMail_Parameters3 : Form
    {
        /// <summary>
        /// Created fresh by RunProcess on each Process click and then read by the export steps in
        /// cmdProcess_Click, so it is only valid after a successful import.
        /// </summary>
        MailmarkRecords mailmarkRecords;
        /// <summary>
        /// Must be assigned by the caller before Load runs; Load looks up this job's "Mailmark" and
        /// "Mailsort" entries in it by JobID.
        /// </summary>
        public Parameters JobsAll;
        public string PreviousFormName = "";

        /// <summary>
        /// The jobAll* pair comes from JobsAll. jobMailsort comes from Hlp.CurrentJob. jobMailmark
        /// is set to the same object as jobAllMailmark, so writes through either name change the
        /// one entry saved by JobsAll.Save.
        /// </summary>
        private Parameter jobAllMailsort;
        private Parameter jobAllMailmark;
        private Parameters jobs;
        private Parameter jobMailsort;
        private Parameter jobMailmark;
        /// <summary>
        /// Loaded from the job's "manifest_id"; setActiveManifests keeps a manifest with this name
        /// in the active list even when its deadline has passed.
        /// </summary>
        public long ManifestID;
        private long previousManifestID;
        public long BatchID;
        public long MSOBatchID;
        public bool IsNew;
        /// <summary>
        /// Shared with timer1_Tick: while true the timer keeps refreshing the status strip; once
        /// false, the next tick stops the timer and clears the progress state. RunProcess also
        /// returns at once when it is false.
        /// </summary>
        private bool run = true;
        private long serviceID;
        private MailsortService service;
        private long serviceCodeID;
        private Dsa_UKMail.ServiceCode serviceCode;
        private string jobsFileName = "";
        public string JobID = "";
        public string SupplyChainID = "";
        private string Folder = "";
        private string itemDataFileName = "";
        /// <summary>
        /// itemCount is the number of exported records and uploadCount is the number already sent.
        /// cmdOK_Click compares the two to decide whether to offer completion, and the upload loop
        /// runs until they are equal.
        /// </summary>
        private long itemCount;
        private long uploadCount;
        private long spoilsCount;
        private string product = "";

        public UKMail_Parameters3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Steps run in a fixed order. The job entries must be resolved before Folder is read, the
        /// service codes must be loaded before the combo boxes are filled, and the counts must be
        /// read before refreshControls, which enables Process from uploadCount.
        /// </summary>
        private void UKMail_Parameters3_Load(object sender, EventArgs e)
        {
            jobs = Hlp.CurrentJobs;
            jobMailsort = Hlp.CurrentJob;

            jobAllMailmark = JobsAll.GetParameter("Mailmark", JobID);
            jobAllMailsort = JobsAll.GetParameter("Mailsort", JobID);
            jobMailsort = Hlp.CurrentJob;
            jobMailmark = jobAllMailmark;
            Folder = jobMailsort.GetItemValue("result_files_folder");

            // Saving both stores right after lookup persists the entries that GetParameter
            // resolved before any field is edited.
            jobs.Save(true);
            JobsAll.Save(true);

            // Lazily creates the shared helper objects the first time any such form loads; later
            // loads reuse them.
            if (Hlp.Mailsort == null)
            {
                Hlp.Mailsort = new Mailsort();
                Hlp.Mailsort.SystemData = new SystemData();
            }

            if (Hlp.Dsa_UK_Mail == null)
            {
                Hlp.Dsa_UK_Mail = new Dsa_UKMail();
            }

            if (Hlp.Dsa_UK_Mail.ServiceCodes == null)
            {
                Hlp.Dsa_UK_Mail.LoadServiceCodes();
            }

            // A missing service code defaults to "0". The resolved serviceCode is needed by
            // Populate_cboMailType, which reads its mail type when the job has none stored.
            serviceCodeID = Convert.ToInt64(jobMailsort.GetItemValue("dsa_ukmail_service_code", "0"));
            serviceCode = Hlp.Dsa_UK_Mail.GetServiceCode(serviceCodeID, true);

            // The parent result folder is created first, then its "mailmark" subfolder; every
            // output path below is built on the subfolder.
            Hlp.CreateFolder(Folder);
            Folder = Folder + "\\mailmark";
            Hlp.CreateFolder(Folder);
            this.Text = "Mailmark Job: " + JobID + " - SupplyChainID: " + SupplyChainID + " ";

            txtJobReference.Text = jobMailsort.GetItemValue("job_reference", jobMailsort.GetItemValue("job_reference"));
            // A checkbox is ticked only when its value is exactly "Y". A job with no stored value
            // falls back to the remembered "LastValues" entry under "AAA" in JobsAll.
            chkProduceBarcodeImages.Checked = jobMailmark.GetItemValue("produce_barcode_images", JobsAll.GetItemValue("AAA", "LastValues", "produce_barcode_images")) == "Y" ? true : false;
            chkProduceLabels.Checked = jobMailmark.GetItemValue("produce_labels", JobsAll.GetItemValue("AAA", "LastValues", "ProduceLabels")) == "Y" ? true : false;
            ManifestID = jobMailmark.GetItemValueLong("manifest_id");
            previousManifestID = ManifestID;
            BatchID = jobMailmark.GetItemValueLong("batch_id");
            // For example, JobID "123" gives "<Folder>\mailmark\UKMail_Item_Data_123.csv". The
            // same file is both written by the export and read by the batch upload.
            itemDataFileName = Folder + "\\" + string.Format("UKMail_Item_Data_{0}.csv", JobID);

            Populate_cboProduct();
            Populate_cboClass();
            Populate_cboMailType();
            Populate_cboFormat();
            Populate_cboBarcodeFormat();

            // A job that has never been opened starts at progress status "10".
            if (jobMailmark.GetItemValue("progress_status") == "")
            {
                jobMailmark.SetItemValue("progress_status", "10");
            }

            cboBarcodeFileType.Text = jobMailmark.GetItemValue("barcode_file_type", "png");
            cboLabelType.Text = jobMailmark.GetItemValue("label_type", "Avery L4772");

            if (jobMailmark.GetItemValue("return_to_sender_postcode") == "" && jobMailsort.GetItemValue("poster_postcode") == "")
            {
                string x = JobsAll.GetItemValue("AAA", "LastValues", "return_to_sender_postcode");
            }

            itemCount = jobMailmark.GetItemValueLong("item_count");
            uploadCount = jobMailmark.GetItemValueLong("upload_count");
            spoilsCount = jobMailmark.GetItemValueLong("spoils_count");

            // This runs after the combo boxes are filled, so it has the final say on the Process
            // button: enabled only while uploadCount is 0.
            refreshControls();

            // When uploads are allowed, both test flags are cleared first, so the " - TEST MODE"
            // suffix below cannot be added. Otherwise an existing UK test flag also switches
            // Mailmark to test mode.
            if (Hlp.MsoWS.AllowMailmarkUKMail)
            {
                Hlp.TestMode_Mailmark = false;
                Hlp.TestMode_UKMail = false;
            }

            if (Hlp.TestMode_UKMail)
            {
                this.Text = this.Text + " - TEST MODE";
                Hlp.TestMode_Mailmark = true;
            }
        }

        private void UKMail_Parameters3_Activated(object sender, EventArgs e)
        {
        }

        private void UKMail_Parameters3_FormClosed(object sender, FormClosedEventArgs e)
        {
           // Asks Hlp to unhide the form registered as "UKMail_Mailmark1" once this dialog closes.
           Hlp.UnhideForm("UKMail_Mailmark1");
        }

        /// <summary>
        /// Offers only service codes whose Service text contains "Mailmark" and whose OBA code is
        /// non-empty, sorted by Service, with the numeric service code as the item Id. The stored
        /// code is selected when found; otherwise the selection stays where data binding put it.
        /// </summary>
        private void Populate_cboProduct()
        {
            List<Item> itemsA = new List<Item>();

            foreach (Dsa_UKMail.ServiceCode serviceCode in Hlp.Dsa_UK_Mail.ServiceCodes.OrderBy(x => x.Service))
            {
                if (serviceCode.Service.Contains("Mailmark") && serviceCode.OBACode != "")
                {
                    Item item = new Item(serviceCode.Service_Code.ToString(), serviceCode.Service);
                    itemsA.Add(item);
                }
            }

            cboProduct.DataSource = itemsA;

            string itemID = jobMailsort.GetItemValue("dsa_ukmail_service_code");

            if (itemID != "")
            {
                int index = 0;

                foreach (Item item in cboProduct.Items)
                {
                if (item.Id == itemID)
                {
                cboProduct.SelectedIndex = index;
                break;
                }

                index++;
                }
            }

            // The stored code is kept even when no list entry matched it.
            product = itemID;
        }

        /// <summary>
        /// Restricts the class list to Ids "8" and "9". A job with no stored class is given "9".
        /// </summary>
        private void Populate_cboClass()
        {
            List<Item> itemsA = new List<Item>();

            foreach (Item item in Hlp.Mailmark.LetterClasses)
            {
                if (item.Id == "8" || item.Id == "9")
                {
                    Item item_ = new Item(item.Id, item.Value);
                    itemsA.Add(item_);
                }
            }

            cboClass.DataSource = itemsA;

            string classID = jobMailmark.GetItemValue("class", "9");

            if (classID != "")
            {
                int index = 0;

                foreach (Item item in cboClass.Items)
                {
                    if (item.Id == classID)
                    {
                        cboClass.SelectedIndex = index;
                        break;
                    }

                    index++;
                }
            }
        }

        /// <summary>
        /// The mail type is chosen in this order: the job's stored value; else the service code's
        /// mail type text mapped to its Id; else "0". If the mapping returns an empty Id, no
        /// selection is made.
        /// </summary>
        private void Populate_cboMailType()
        {
            List<Item> itemsA = new List<Item>();

            foreach (Item item in Hlp.Mailmark.MailTypes)
            {
                Item item_ = new Item(item.Id, item.Value);
                itemsA.Add(item_);
            }

            cboMailType.DataSource = itemsA;

            string mtID = jobMailmark.GetItemValue("mail_type");

            if (mtID == "")
            {
                string mtValue = serviceCode.GetMailTypeRoyalMail();

                if (mtValue != "")
                {
                    mtID = Hlp.Mailmark.MailTypes.GetIdFromValue(mtValue);
                }
                else
                {
                    mtID = "0";
                }
            }

            if (mtID != "")
            {
                int index = 0;

                foreach (Item item in cboMailType.Items)
                {
                    if (item.Id == mtID)
                    {
                        cboMailType.SelectedIndex = index;
                        break;
                    }

                    index++;
                }
            }
        }

        /// <summary>
        /// The format is chosen in this order: the Mailmark job's stored Id; else the Mailsort
        /// job's "item_format" text mapped to an Id; else "1".
        /// </summary>
        private void Populate_cboFormat()
        {
            List<Item> itemsA = new List<Item>();

            foreach (Item item in Hlp.Mailmark.LetterFormats)
            {
                Item item_ = new Item(item.Id, item.Value);
                itemsA.Add(item_);
            }

            cboFormat.DataSource = itemsA;

            string formatID = jobMailmark.GetItemValue("format", "");

            if (formatID == "")
            {
                formatID = jobMailsort.GetItemValue("item_format", "");

                if (formatID != "")
                {
                    formatID = Hlp.Mailmark.LetterFormats.GetIdFromValue(formatID);
                }
                else
                {
                    formatID = "1";
                }
            }

            if (formatID != "")
            {
                int index = 0;

                foreach (Item item in cboFormat.Items)
                {
                    if (item.Id == formatID)
                    {
                        cboFormat.SelectedIndex = index;
                        break;
                    }

                    index++;
                }
            }
        }

        /// <summary>
        /// A job with no stored barcode format is given "9-2D". Binding and selecting here can
        /// raise SelectedIndexChanged, which routes to showHideFields.
        /// </summary>
        private void Populate_cboBarcodeFormat()
        {
            List<Item> itemsA = new List<Item>();

            foreach (Item item in Hlp.Mailmark.BarcodeFormats)
            {
                Item item_ = new Item(item.Id, item.Value);
                itemsA.Add(item_);
            }

            cboBarcodeFormat.DataSource = itemsA;

            string itemID = jobMailmark.GetItemValue("barcode_format", "9-2D");

            if (itemID != "")
            {
                int index = 0;

                foreach (Item item in cboBarcodeFormat.Items)
                {
                    if (item.Id == itemID)
                    {
                        cboBarcodeFormat.SelectedIndex = index;
                        break;
                    }

                    index++;
                }
            }
        }

        /// <summary>
        /// Builds Hlp.ActiveManifests from this supply chain's manifests, newest name first,
        /// leaving out any whose status is "Confirmed". A manifest is kept if its submission
        /// deadline is later than 24 hours ago, or if it is the current ManifestID. Example: a
        /// deadline of yesterday 12:00, checked today at 10:00, is later than yesterday 10:00, so
        /// it is kept.
        /// </summary>
        private void setActiveManifests()
        {
            List<Item> itemsA = new List<Item>();
            Item itemSelected = null;

            foreach (Parameter parameter in Hlp.Mailmark.Manifests.Where(x => x.Group == SupplyChainID).OrderByDescending(x => x.Name))
            {
                string itemID = parameter.Name;

                if (parameter.GetItemValue("manifest_status_desc") != "Confirmed")
                {
                    // The deadline must parse as a date, since Convert.ToDateTime throws
                    // FormatException on text it cannot read. Confirmed manifests skip this parse
                    // because the status check runs first.
                    if ((Convert.ToDateTime(parameter.GetItemValue("submission_deadline", "")) > DateTime.Now.AddDays(-1)) || (parameter.Name == ManifestID.ToString()))
                    {
                        itemSelected = new Item(itemID);
                        itemsA.Add(itemSelected);
                    }
                }
            }

            Hlp.ActiveManifests = itemsA.ToList();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Offers completion only when the job is not already Completed or Cancelled and every
        /// exported item has been uploaded. A never-processed job has both counts at 0, so it also
        /// gets the prompt. Settings are then saved and summary fields copied to the shared entry,
        /// and the list form is refreshed before both stores are saved.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            string statusDesc = jobMailmark.GetItemValue("job_status_desc");

            if (statusDesc != "Completed" && statusDesc != "Cancelled")
            {
                if (uploadCount == itemCount)
                {
                    DialogResult dres = MessageBox.Show("Do you want to mark this job as completed?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (dres == DialogResult.Yes)
                    {
                        statusDesc = "Completed";
                        jobMailmark.SetItemValue("job_status_desc", statusDesc);
                    }
                }
                else
                {
                    MessageBox.Show("Job is not yet complete. Current status: " + statusDesc, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }

            SaveJobData();

            jobAllMailmark.SetItemValue("supply_chain_id", SupplyChainID);
            jobAllMailmark.SetItemValue("job_reference", txtJobReference.Text);
            jobAllMailmark.SetItemValue("job_status_desc", statusDesc);
            jobAllMailmark.SetItemValue("upload_count", uploadCount.ToString());
            jobAllMailmark.SetItemValue("spoils_count", spoilsCount.ToString());

            // Assumes the list form is open, because the result is cast and used directly.
            UKMail_Mailmark1 mailmarkForm1 = (UKMail_Mailmark1)Hlp.GetOpenForm("UKMail_Mailmark1");
            mailmarkForm1.RefreshListboxes();

            jobs.Save(true);
            JobsAll.Save(true);

            this.Close();
        }

        private void cmdOpenFileDialog_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        private void cboInformationTypeID_SelectedIndexChanged(object sender, EventArgs e)
        {
            showHideFields();
        }

        private void cboBarcodeFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            showHideFields();
        }

        private void refreshControls()
        {
            string processComplete = jobMailmark.GetItemValue("process_complete", "");
            string batchSubmitted = jobMailmark.GetItemValue("batch_submitted", "");
            cmdProcess.Enabled = uploadCount > 0 ? false : true;
        }

        /// <summary>
        /// Builds a key from the selected barcode format Id plus "_" and barcodeType, which is
        /// fixed at "0" here. For example, "9-2D" gives "9-2D_0" and enables Process. "4-C" gives
        /// "4-C_0", which matches no case, so Process stays disabled. Whatever the case, any upload
        /// already made disables Process at the end.
        /// </summary>
        private void showHideFields()
        {
            string barcodeFormat = "";
            string barcodeType = "0";

            if (cboBarcodeFormat.Items.Count > 0)
            {
                barcodeFormat = ((Item)(cboBarcodeFormat.SelectedItem)).Id;
            }

            cmdProcess.Enabled = false;
            cboClass.Visible = true;
            lblClass.Visible = true;

            string selectedFormat = barcodeFormat + "_" + barcodeType;

            switch (selectedFormat)
            {
                case "9-2D_0":
                case "9-2D_1":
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

                case "4-C_C":
                    cmdProcess.Enabled = true;
                    break;

                case "4-L_0":
                    cmdProcess.Enabled = true;
                    break;
            }

            if (uploadCount > 0)
            {
                cmdProcess.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the shared progress message and percent into the status strip. OK is disabled
        /// while a message is showing, so the dialog cannot be closed mid-run. The progress bar is
        /// shown only for a percent above 0.
        /// </summary>
        private void statusBarUpdate()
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

            Hlp.DoEvents();
        }

        /// <summary>
        /// Flow: validate and save settings, import records, export the item CSV and then the
        /// barcode CSV, create images and labels if asked, and record the count. Every error
        /// gathered in Hlp.Errors is shown afterwards. Setting `run` false at the end lets the next
        /// timer tick stop the timer and clear the status.
        /// </summary>
        private void cmdProcess_Click(object sender, EventArgs e)
        {
            // An environment setting that is missing or anything other than "Production" counts as
            // test, and the user is told so.
            if (Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test") != "Production")
            {
               MessageBox.Show("Running process your UKMail Test account", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            Hlp.ProgressMessage = "Starting Process";
            statusBarUpdate();
            timer1.Start();

            run = true;

            // Errors are cleared per run, so the loop at the end shows only this run's errors.
            Hlp.Errors = new Items();
            var ok = SetJobData();

            if (ok)
            {
                Hlp.ProgressMessage = "Starting Processing at: " + Hlp.FormatDateTime(DateTime.Now);

                RunProcess();

                // RunProcess sets `run` false when the import fails, which skips every export
                // step.
                if (run)
                {
                    Hlp.ProgressMessage = "Starting Data Export at: " + Hlp.FormatDateTime(DateTime.Now);
                    statusBarUpdate();

                    mailmarkRecords.BatchReference = txtJobReference.Text;
                    mailmarkRecords.SupplyChainID = SupplyChainID;
                    Response result = mailmarkRecords.ExportItemDataCsv_UKMail(itemDataFileName);

                    if (result.Success)
                    {
                        mailmarkRecords.BarcodeFileType = jobMailmark.GetItemValue("barcode_file_type", "png");
                        Response result1 = mailmarkRecords.ExportBarcodeDataCsv(Folder + "\\" + string.Format("Barcode_Data_{0}.csv", JobID), Folder + "\\Barcodes", chkProduceBarcodeImages.Checked);

                        if (chkProduceBarcodeImages.Checked)
                        {
                            // The check reads the stored format that SetJobData has just saved
                            // from the combo box. For the two 4-state formats, images and labels
                            // are refused with a warning instead of being generated.
                            string format = jobMailmark.GetItemValue("barcode_format");

                            if (format == "4-L" || format == "4-C")
                            {
                                MessageBox.Show("4-state barcode generation is not currently supported.\r\nPlease use barcode font and encoder provided by the Royal Mail", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                Response response = mailmarkRecords.ExportBarcodeImages(Folder + "\\Barcodes");

                                if (!response.Success)
                                {
                                    MessageBox.Show("Error Barcode Generation: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                        else
                        {
                            // When images are not wanted, any Barcodes folder left by an earlier
                            // run is removed. Likewise, an old labels.pdf is deleted further down.
                            Hlp.DeleteFolder(Folder + "\\Barcodes");
                        }

                        if (chkProduceLabels.Checked)
                        {
                            string format = jobMailmark.GetItemValue("barcode_format");

                            if (format == "4-L" || format == "4-C")
                            {
                                MessageBox.Show("4-state barcode generation is not currently supported.\r\nPlease use barcode font and encoder provided by the Royal Mail", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                Response response = mailmarkRecords.ExportPDF_Labels(Folder, "labels.pdf", cboLabelType.Text);

                                if (!response.Success)
                                {
                                    MessageBox.Show("Error Label Generation: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                        else
                        {
                            Hlp.DeleteFile(Folder + "\\labels.pdf");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Error Item Data Export: " + result.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }

                    // The count and the Processed status are saved only when the item CSV export
                    // succeeded.
                    if (result.Success)
                    {
                        // The item count is taken from the imported records and written to both
                        // the job and the shared entry. refreshControls then reads uploadCount, so
                        // Process stays enabled until an upload happens.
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
                    MessageBox.Show("Processing complete...", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }

            foreach (Item item in Hlp.Errors)
            {
                MessageBox.Show("Error: " + item.Id + " - " + item.Value + " - " + item.Tag, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            run = false;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, moving focus to the control at fault.
        /// The job reference must hold more than whitespace, and labels require barcode images.
        /// Settings are saved only when both checks pass.
        /// </summary>
        private bool SetJobData()
        {
            bool allOk = true;

            if (txtJobReference.Text.Trim().Length == 0)
            {
                allOk = false;
                MessageBox.Show("Error: Job Reference must be entered", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                txtJobReference.Focus();
            }

            if (allOk)
            {
                if (chkProduceLabels.Checked && !chkProduceBarcodeImages.Checked)
                {
                    allOk = false;
                    MessageBox.Show("Error: If you want to produce labels you must also select to produce barcodes", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    chkProduceBarcodeImages.Focus();
                }
            }

            if (allOk)
            {
                SaveJobData();
            }

            return allOk;
        }

        /// <summary>
        /// Each of the five combo boxes must have a selected item here, because its Id is read
        /// straight from the cast. The barcode-images choice is also remembered under "LastValues",
        /// which Load uses as the default for the next job.
        /// </summary>
        private void SaveJobData()
        {
            JobsAll.SetItemValue("AAA", "LastValues", "produce_barcode_images", chkProduceBarcodeImages.Checked ? "Y" : "N");

            jobMailmark.SetItemValue("supply_chain_id", SupplyChainID);

            Item item = (Item)(cboProduct.SelectedItem);
            jobMailmark.SetItemValue("product", item.Id);

            item = (Item)(cboClass.SelectedItem);
            jobMailmark.SetItemValue("class", item.Id);

            item = (Item)(cboMailType.SelectedItem);
            jobMailmark.SetItemValue("mail_type", item.Id);

            item = (Item)(cboFormat.SelectedItem);
            jobMailmark.SetItemValue("format", item.Id);

            item = (Item)(cboBarcodeFormat.SelectedItem);
            jobMailmark.SetItemValue("barcode_format", item.Id);

            jobMailmark.SetItemValue("job_reference", txtJobReference.Text);
            jobMailmark.SetItemValue("produce_barcode_images", chkProduceBarcodeImages.Checked ? "Y" : "N");
            jobMailmark.SetItemValue("produce_labels", chkProduceLabels.Checked ? "Y" : "N");
            jobMailmark.SetItemValue("barcode_file_type", cboBarcodeFileType.Text);
            jobMailmark.SetItemValue("label_type", cboLabelType.Text);
            jobMailmark.SetItemValue("dsa_ukmail", "Y");

            // The service code is resolved again from the product just saved, so the stored OBA
            // code always follows the current product selection.
            serviceCodeID = Convert.ToInt64(jobMailmark.GetItemValue("product", "0"));
            serviceCode = Hlp.Dsa_UK_Mail.GetServiceCode(serviceCodeID, true);
            jobMailmark.SetItemValue("oba_code", serviceCode.OBACode);

            jobMailmark.SetItemValue("item_count", itemCount.ToString());
            jobMailmark.SetItemValue("upload_count", uploadCount.ToString());
            jobMailmark.SetItemValue("spoils_count", spoilsCount.ToString());
        }

        /// <summary>
        /// Item numbers come from a per-environment, per-supply-chain "NextItemID" counter. After a
        /// successful import the counter moves ahead by the number of imported records and is saved
        /// at once.
        /// </summary>
        private void RunProcess()
        {
            if (run == false)
            {
                return;
            }

            string test_environment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");
            Parameter p_supply_chain = Hlp.Mailmark.SupplyChainIDList.GetParameter(test_environment, SupplyChainID);

            long next_item_id = p_supply_chain.GetItemValueLong("NextItemID");

            mailmarkRecords = new MailmarkRecords(jobMailmark);

            Hlp.ProgressMessage = "Importing Csv file";
            Hlp.ProgressPercent = 0;
            statusBarUpdate();
            Response response = mailmarkRecords.ImportCsv("", next_item_id, Hlp.TestMode_Mailmark);

            if (response.Success)
            {
                long new_next_item_id = next_item_id + response.AffectedCount;

                // Wrap-around example: a counter of 9999990 plus 10 imported records gives
                // 10000000, which is above 9999995, so the next run starts again at 1.
                if (new_next_item_id > 9999995)
                {
                    new_next_item_id = 1;
                }

                p_supply_chain.SetItemValue("NextItemID", new_next_item_id.ToString());
                Hlp.Mailmark.SupplyChainIDList.Save(true);
            }
            else
            {
                run = false;
                MessageBox.Show(response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        private void cmdOpenResultsFolder_Click(object sender, EventArgs e)
        {
            if (System.IO.Directory.Exists(Folder))
            {
                System.Diagnostics.Process.Start(Folder);
            }
        }

        /// <summary>
        /// Uploads the item CSV in batches until uploadCount reaches itemCount. Each call starts at
        /// position uploadCount + 1; on success the count becomes the returned AffectedCount.
        /// Example: with 500 items, a first reply of 300 makes the next call start at 301.
        /// </summary>
        private void cmdAppendItemsToBatch_Click(object sender, EventArgs e)
        {
            string test_environment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");

            DialogResult dres = MessageBox.Show("Upload all items to your UK Mail " + test_environment + " account", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);

            if (dres == DialogResult.Yes)
            {
                Hlp.ProgressMessage = "Uploading to UK Mail";
                Hlp.ProgressPercent = 1;
                Hlp.DoEvents();
                statusBarUpdate();
                timer1.Start();
                run = true;

                Dsa_UKMail.Mailmark_Upload client = new Dsa_UKMail.Mailmark_Upload();
                Parameter parameter = null;

                if (test_environment == "Production")
                {
                    parameter = Hlp.Parameters.GetParameter("Mailmark", "UKMail_eMHS_Production");
                    client.Url = "https://mailmark.ukmail.com/sst/item_manifest-1";
                }
                else
                {
                    parameter = Hlp.Parameters.GetParameter("Mailmark", "UKMail_eMHS_Test");
                    client.Url = "https://sandbox.mailmark.ukmail.com/sst/item_manifest-1";
                }

                // The URL read from the stored parameter replaces the one set just above, together
                // with its user name and password.
                client.Url = parameter.GetItemValue("Url", "");
                client.Username = parameter.GetItemValue("UserName", "");
                client.Password = parameter.GetItemValue("Password", "");

                while (uploadCount < itemCount)
                {
                    Response response = client.AppendToBatch(itemDataFileName, uploadCount + 1);

                    if (response.Success)
                    {
                        uploadCount = response.AffectedCount;
                        jobMailmark.SetItemValue("uploaded_date", DateTime.Now.ToString("yyyy-MM-dd"));
                        jobMailmark.SetItemValue("job_status_desc", "Upload completed");
                        refreshControls();
                        MessageBox.Show(string.Format("{0} items uploaded to UK Mail", response.AffectedCount.ToString())); 
                    }
                    else
                    {
                        // A failed call that still reports some uploaded items moves the count
                        // forward. With a count of 0, a retry restarts from the same position.
                        if (response.AffectedCount > 0)
                        {
                            uploadCount = response.AffectedCount;
                        }

                        MessageBox.Show("Error: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                        dres = MessageBox.Show(string.Format("Only {0} out of {1} were successfully uploaded. Click Yes to try again now, or No to wait until later", uploadCount.ToString(), itemCount.ToString()), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        // Answering No stops the loop and leaves the "Upload error" status.
                        // Answering Yes retries at once from the current count.
                        if (dres != DialogResult.Yes)
                        {
                            MessageBox.Show("The upload was halted, please try again later", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                            jobMailmark.SetItemValue("job_status_desc", "Upload error");

                            break;
                        }
                        else
                        {
                            jobMailmark.SetItemValue("job_status_desc", "Upload error");
                        }
                    }
                }

                // Whether the loop finished or was stopped, the reached count is stored in both
                // the job and the shared entry and then saved.
                jobMailmark.SetItemValue("upload_count", uploadCount.ToString());
                jobAllMailmark.SetItemValue("upload_count", uploadCount.ToString());
                jobs.Save(true);
                JobsAll.Save(true);

                run = false;
                refreshControls();
            }
        }

        /// <summary>
        /// Fires every 250 ms while started. Once `run` is false, the tick stops the timer and
        /// resets the shared progress state, so this last status update hides the label and the
        /// progress bar.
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
    }
}
