using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// Generates the Mailmark barcodes of one job for one supply chain: item data file for the
    /// eManifest upload, barcode data file, barcode images and labels. The job's values are kept in
    /// two stores, its entry in Hlp.Jobs and its entry in the job's own job.xml, and every value
    /// written here goes to both.
    /// </summary>
    public partial class Mailmark_Job : Form
    {
        /// <summary>
        /// Form shown again on close. When empty, Hlp.Mailmark_Manifest is shown instead.
        /// </summary>
        public string PreviousFormName = "";
        public string JobID = "";
        public string SupplyChainID = "";
        /// <summary>
        /// Taken from the Mailmark settings when the caller leaves it empty.
        /// </summary>
        public string UseEnvironment = "";
        public bool IsNew = false;

        MailmarkRecords mailmarkRecords;

        Parameters jobs;
        Parameter jobMailmark;
        Parameter jobMailsort;
        Parameter jobAllMailmark;

        // The job's mailmark output folder, for example "<ResultFilesFolder>\0000042\mailmark", and
        // its system subfolder that holds the item data file.
        string Folder = "";
        string FolderSystem = "";

        long orderIdBarcode = 0;
        bool run = false;

        public Mailmark_Job()
        {
            InitializeComponent();
        }

        private void Mailmark_Job_Load(object sender, EventArgs e)
        {
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);

            if (UseEnvironment == "")
            {
                UseEnvironment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");
            }

            // A job made on the manifest screen has no folder and no job.xml yet. It gets its own
            // folder under the results root, as a new UK Mail job does.
            jobAllMailmark = Hlp.Jobs.GetParameter("Mailmark", JobID);
            string resultFolder = jobAllMailmark.GetItemValue("result_files_folder");
            string jobsFileName = jobAllMailmark.GetItemValue("jobs_file_name");
            if (jobsFileName == "")
            {
                resultFolder = string.Format("{0}\\{1}", Hlp.ResultFilesFolder, JobID);
                jobsFileName = string.Format("{0}\\job.xml", resultFolder);
            }
            Hlp.CreateFolder(resultFolder);

            jobs = new Parameters();
            jobs.FileName = jobsFileName;
            jobs.Load();
            jobMailmark = jobs.GetParameter("Mailmark", JobID);
            jobMailsort = jobs.GetParameter("Mailsort", JobID);

            setJobValue("result_files_folder", resultFolder);
            setJobValue("jobs_file_name", jobsFileName);

            Folder = resultFolder + "\\mailmark";
            FolderSystem = Folder + "\\system";

            // The job is allocated to the supply chain here, on its Mailsort entries too. The
            // shared Mailsort entry is only updated when the job came from a Mailsort run, so no
            // empty Mailsort job is listed elsewhere.
            setJobValue("supply_chain_id", SupplyChainID);
            jobMailsort.SetItemValue("supply_chain_id", SupplyChainID);
            Parameter allMailsort = Hlp.Jobs.Find(x => x.Group == "Mailsort" && x.Name == JobID);
            if (allMailsort != null)
            {
                allMailsort.SetItemValue("supply_chain_id", SupplyChainID);
            }
            // A job further on (allocated to a manifest or uploaded) keeps its status.
            if (jobAllMailmark.GetItemValueLong("mmk_job_status_code") < 20)
            {
                setJobStatus(20);
            }
            jobs.Save(true);
            Hlp.Jobs.Save(true);

            this.Text = string.Format("Mailmark Job: {0} - SupplyChainID: {1} ", JobID, SupplyChainID);
            lblSupplyChainID.Text = SupplyChainID;

            // With no import file saved yet, the address file of the Mailsort run is offered, or
            // its sample when only the sample was written.
            string fileName = getJobValue("data_file_name", "");
            if (fileName == "")
            {
                fileName = resultFolder + "\\mailsort\\addresses.csv";
                if (!Hlp.FileExists(fileName) && Hlp.FileExists(resultFolder + "\\mailsort\\addresses_sample.csv"))
                {
                    fileName = resultFolder + "\\mailsort\\addresses_sample.csv";
                }
            }
            txtFileName.Text = fileName;

            populateComboBox(cboProduct, Hlp.Mailmark.ProductsNonRegulated.Concat(Hlp.Mailmark.ProductsNetworkAccess), getJobValue("product", ""));

            // Without a saved information type, the one of the product applies.
            string informationType = getJobValue("information_type_id", "");
            if (informationType == "")
            {
                Item product = Hlp.Mailmark.ProductsNonRegulated.GetItemFromId(Hlp.GetComboBoxValue(cboProduct));
                if (product == null)
                {
                    product = Hlp.Mailmark.ProductsNetworkAccess.GetItemFromId(Hlp.GetComboBoxValue(cboProduct));
                }
                if (product != null && product.Items != null)
                {
                    informationType = product.Items.GetValueFromId("information_type");
                }
            }
            populateComboBox(cboInformationType, Hlp.Mailmark.InformationTypeIDs, informationType);
            // Without a saved class, the class of the Mailsort run's service applies.
            populateComboBox(cboClass, Hlp.Mailmark.LetterClasses, getJobValue("class", Hlp.Mailsort.GetService(jobMailsort.GetItemValueLong("service_id")).ClassCode.ToString()));
            populateComboBox(cboMailType, Hlp.Mailmark.MailTypes, getJobValue("mail_type", ""));
            // Without a saved format, the item format of the Mailsort run applies.
            populateComboBox(cboFormat, Hlp.Mailmark.LetterFormats, getJobValue("format", Hlp.Mailmark.LetterFormats.GetIdFromValue(jobMailsort.GetItemValue("item_format"))));
            populateComboBox(cboBarcodeFormat, Hlp.Mailmark.BarcodeFormats, getJobValue("barcode_format", "9-2D"));

            txtItemWeight.Text = getJobValue("item_weight", jobMailsort.GetItemValue("item_weight"));
            txtJobReference.Text = getJobValue("job_reference", jobMailsort.GetItemValue("job_reference"));
            txtReturnToSenderPostcode.Text = getJobValue("return_to_sender_postcode", Hlp.Jobs.GetItemValue("AAA", "LastValues", "return_to_sender_postcode"));
            txtLicenceNumber.Text = getJobValue("licence_number", "");

            cboBarcodeFileType.Text = getJobValue("barcode_file_type", "png");
            cboLabelType.Text = getJobValue("label_type", "Avery L4772");
            // The job's own choice wins. Without it, the last choice on any job applies.
            chkProduceBarcodeImages.Checked = getJobValue("produce_barcode_images", Hlp.Jobs.GetItemValue("AAA", "LastValues", "ProduceBarcodeImages")) == "Y";
            chkProduceLabels.Checked = getJobValue("produce_labels", Hlp.Jobs.GetItemValue("AAA", "LastValues", "ProduceLabels")) == "Y";

            // Without the Mailmark licence of the sign-in, jobs run in test mode, which imports
            // at most 200 records.
            Hlp.TestMode_Mailmark = !Hlp.MsoWS.AllowMailmark;
            if (Hlp.TestMode_Mailmark)
            {
                this.Text += " - TEST MODE";
            }

            refreshControls();
        }

        private void Mailmark_Job_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form f = null;
            if (PreviousFormName != "")
            {
                f = Hlp.GetOpenForm(PreviousFormName);
            }
            else
            {
                f = Hlp.Mailmark_Manifest;
            }
            if (f != null)
            {
                f.Show();
                f.Location = this.Location;
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            saveJobData();
            jobs.Save(true);
            Hlp.Jobs.Save(true);
            Close();
        }

        private void cmdOpenFileDialog_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = openFileDialog1.FileName;
            }
        }

        private void cmdOpenResultsFolder_Click(object sender, EventArgs e)
        {
            Hlp.OpenFolder(Folder);
        }

        private void cmdProcess_Click(object sender, EventArgs e)
        {
            // Once a batch exists, new item numbers would no longer match it, so the batch has to
            // be cancelled first.
            if (getJobValue("batch_id", "0") != "0")
            {
                MessageBox.Show("You have already created a BatchID for this batch.\n\r You must cancel the batch before you can re-process the data", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (!Hlp.FileExists(txtFileName.Text))
            {
                MessageBox.Show("Please select a file to process", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (!setJobData())
            {
                return;
            }

            Hlp.ProgressMessage = "Starting Processing at: " + Hlp.FormatDateTime(DateTime.Now);
            statusBarUpdate();
            timer1.Start();
            run = true;
            Hlp.Errors = new Items();

            setJobValue("progress_status_desc", "Processing");
            setJobStatus(22);

            if (runImport() && exportData())
            {
                string barcodeFormat = Hlp.GetComboBoxValue(cboBarcodeFormat);
                if (!chkProduceBarcodeImages.Checked)
                {
                    // Outputs of an earlier run are removed, so the folder matches this run.
                    Hlp.DeleteFolder(Folder + "\\Barcodes");
                    exportLabels();
                }
                else if (barcodeFormat == "4-L" || barcodeFormat == "4-C")
                {
                    MessageBox.Show("4-state barcode generation is not currently supported.\r\nPlease use barcode font and encoder provided by the Royal Mail", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (Hlp.Parameters.GetValue("Mailmark", "RunBarcodeImagesOnline", "Y") == "Y")
                {
                    if (orderBarcodeImagesOnline())
                    {
                        // timerProcess waits for the order, fetches the images and finishes the
                        // job.
                        timerProcess.Start();
                        return;
                    }
                    MessageBox.Show("Error: The barcode images could not be ordered online", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    Response response = mailmarkRecords.ExportBarcodeImages(Folder + "\\Barcodes");
                    if (response.Success)
                    {
                        setJobStatus(26);
                        exportLabels();
                    }
                    else
                    {
                        MessageBox.Show("Error Barcode Generation: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }
                executeComplete();
            }
            finishRun();
        }

        /// <summary>
        /// Every check runs, so the user may see several messages. Values are saved only when all
        /// checks pass.
        /// </summary>
        private bool setJobData()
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

            // Labels are built from the barcode images, so labels alone are refused.
            if ((success == true) && (chkProduceLabels.Checked == true) && (chkProduceBarcodeImages.Checked == false))
            {
                success = false;
                MessageBox.Show("Error: If you want to produce labels you must also select to produce barcodes", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                chkProduceBarcodeImages.Focus();
            }

            if (success == true)
            {
                saveJobData();
            }
            return success;
        }

        /// <summary>
        /// Stores the screen values under the keys MailmarkRecords and Barcode read.
        /// </summary>
        private void saveJobData()
        {
            Hlp.Jobs.SetItemValue("AAA", "LastValues", "return_to_sender_postcode", txtReturnToSenderPostcode.Text);
            Hlp.Jobs.SetItemValue("AAA", "LastValues", "ProduceBarcodeImages", chkProduceBarcodeImages.Checked ? "Y" : "N");
            Hlp.Jobs.SetItemValue("AAA", "LastValues", "ProduceLabels", chkProduceLabels.Checked ? "Y" : "N");

            setJobValue("data_file_name", txtFileName.Text);
            setJobValue("product", Hlp.GetComboBoxValue(cboProduct));
            setJobValue("information_type_id", Hlp.GetComboBoxValue(cboInformationType));
            setJobValue("class", Hlp.GetComboBoxValue(cboClass));
            setJobValue("mail_type", Hlp.GetComboBoxValue(cboMailType));
            setJobValue("format", Hlp.GetComboBoxValue(cboFormat));
            setJobValue("barcode_format", Hlp.GetComboBoxValue(cboBarcodeFormat));
            setJobValue("item_weight", txtItemWeight.Text);
            setJobValue("job_reference", txtJobReference.Text);
            setJobValue("return_to_sender_postcode", txtReturnToSenderPostcode.Text);
            setJobValue("licence_number", txtLicenceNumber.Text);
            setJobValue("barcode_file_type", cboBarcodeFileType.Text);
            setJobValue("label_type", cboLabelType.Text);
            setJobValue("produce_barcode_images", chkProduceBarcodeImages.Checked ? "Y" : "N");
            setJobValue("produce_labels", chkProduceLabels.Checked ? "Y" : "N");
        }

        /// <summary>
        /// Items are numbered from the next free item ID of the supply chain in this environment.
        /// The counter is saved straight after the import, so a later failure cannot hand the same
        /// numbers to another job.
        /// </summary>
        private bool runImport()
        {
            Parameter supplyChain = Hlp.Mailmark.SupplyChainIDList.GetParameter(UseEnvironment, SupplyChainID);
            long nextItemID = supplyChain.GetItemValueLong("NextItemID");

            mailmarkRecords = new MailmarkRecords(jobMailmark);
            mailmarkRecords.BarcodeFileType = cboBarcodeFileType.Text;

            Hlp.ProgressMessage = "Importing Csv file";
            Hlp.ProgressPercent = 0;
            statusBarUpdate();

            Response response = mailmarkRecords.ImportCsv(txtFileName.Text, nextItemID, Hlp.TestMode_Mailmark);
            if (response.Success)
            {
                // The next free number moves past every record imported. Item numbers wrap once
                // it would pass 9999995.
                long newMaxItemId = nextItemID + mailmarkRecords.Count;
                if (newMaxItemId > 9999995)
                {
                    newMaxItemId = 1;
                }
                supplyChain.SetItemValue("NextItemID", newMaxItemId.ToString());
                Hlp.Mailmark.SupplyChainIDList.Save(true);
                setJobStatus(24);
                return true;
            }
            MessageBox.Show(response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// The item data file is the one EManifest_Upload sends, so its path must stay
        /// "mailmark\system\item_data_&lt;JobID&gt;.csv".
        /// </summary>
        private bool exportData()
        {
            Hlp.ProgressMessage = "Starting Data Export at: " + Hlp.FormatDateTime(DateTime.Now);
            statusBarUpdate();

            Hlp.CreateFolder(Folder);
            Hlp.CreateFolder(FolderSystem);

            Response response = mailmarkRecords.ExportItemDataCsv(string.Format("{0}\\item_data_{1}.csv", FolderSystem, JobID));
            if (!response.Success)
            {
                MessageBox.Show("Error: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            setJobStatus(25);

            response = mailmarkRecords.ExportBarcodeDataCsv(string.Format("{0}\\Barcode_Data_{1}.csv", Folder, JobID), Folder + "\\Barcodes", chkProduceBarcodeImages.Checked);
            if (!response.Success)
            {
                MessageBox.Show("Error: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            return true;
        }

        private void exportLabels()
        {
            if (chkProduceLabels.Checked)
            {
                Response response = mailmarkRecords.ExportPDF_Labels(Folder, "labels.pdf", cboLabelType.Text);
                if (!response.Success)
                {
                    MessageBox.Show("Error Label Generation: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                Hlp.DeleteFile(Folder + "\\labels.pdf");
            }
        }

        /// <summary>
        /// item_count is the number of records in the item data file, which the upload compares
        /// with the count the service accepts.
        /// </summary>
        private void executeComplete()
        {
            setJobValue("item_count", mailmarkRecords.ItemCount.ToString());
            setJobValue("manifest_id", "0");
            setJobValue("batch_id", "0");
            setJobValue("process_complete", Hlp.FormatDateTime(DateTime.Now));
            setJobValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
            setJobValue("progress_status_desc", "Ready to upload");
            setJobStatus(29);
            Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", JobID);

            jobs.Save(true);
            Hlp.Jobs.Save(true);
            refreshControls();

            Hlp.ProgressMessage = "Finished Processing at: " + Hlp.FormatDateTime(DateTime.Now);
            statusBarUpdate();
            MessageBox.Show("Processing complete...", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        private void finishRun()
        {
            foreach (Item i in Hlp.Errors)
            {
                MessageBox.Show("Error: " + i.Id + " - " + i.Value + " - " + i.Tag, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            run = false;
        }

        /// <summary>
        /// Orders the barcode images from the website: creates an order, uploads the zipped barcode
        /// strings and marks the file as uploaded. Returns false when any call fails.
        /// </summary>
        private bool orderBarcodeImagesOnline()
        {
            Hlp.ProgressMessage = "Generating barcodes online: " + Hlp.FormatDateTime(DateTime.Now);
            statusBarUpdate();

            ProcessorOrder o = new ProcessorOrder();
            o.CustomerID = Hlp.CustomerID;
            o.ProductID = 960;
            o.ProcessType = "Z";
            o.FileUploaded = "N";
            o.Processed = "N";
            o.Accepted = "N";
            o.FinalProcess = "N";
            o.Items = new Items();
            o.Items.Add(new Item() { Id = "barcode_format", Value = Hlp.GetComboBoxValue(cboBarcodeFormat) });
            o.Items.Add(new Item() { Id = "barcode_file_type", Value = mailmarkRecords.BarcodeFileType });
            o.Items.Add(new Item() { Id = "total_items", Value = mailmarkRecords.Count.ToString() });

            mailmarkRecords.ExportBarcodeStringsOnline(FolderSystem + "\\barcode_request.csv");

            ProcessorResponse r = Hlp.MsoWS.Desktop_NewJob(o);
            if (r.Success)
            {
                orderIdBarcode = r.OrderID;
                ProcessorResponse rfo = Hlp.MsoWS.Desktop_GetOrder(orderIdBarcode, false);
                if (rfo.Success && Hlp.ZipAddToZipFile(FolderSystem + "\\barcode_request.zip", FolderSystem + "\\barcode_request.csv", "barcode_request.csv"))
                {
                    Hlp.DeleteFile(FolderSystem + "\\barcode_request.csv");
                    string folderUpload = string.Format("{0}\\{1}_R_{2}", Hlp.MsoWS.Path_Download, orderIdBarcode.ToString("0000000"), rfo.Order.PickupID);
                    Hlp.MsoWS.Processor_UploadFile(FolderSystem + "\\barcode_request.zip", "barcode_request.zip", folderUpload);
                    Hlp.MsoWS.Processor_SetFileUploaded(orderIdBarcode);
                    Hlp.DeleteFile(FolderSystem + "\\barcode_request.zip");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Polls the online order every 5 s. From 90% the images are fetched into the Barcodes
        /// folder, the labels made from them and the job finished.
        /// </summary>
        private void timerProcess_Tick(object sender, EventArgs e)
        {
            timerProcess.Stop();
            ProcessorResponse r = Hlp.MsoWS.Desktop_GetOrder(orderIdBarcode, false);
            if (r.Success && r.Order.PercentComplete >= 90)
            {
                if (downloadBarcodeImages(r.Order.PickupID))
                {
                    setJobStatus(26);
                    exportLabels();
                }
                else
                {
                    MessageBox.Show("Error: The barcode images could not be downloaded", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                executeComplete();
                finishRun();
            }
            else
            {
                if (r.Success)
                {
                    Hlp.ProgressPercent = Convert.ToInt32(r.Order.PercentComplete);
                    Hlp.ProgressMessage = string.Format("{0}: {1}%", r.Order.ProcessingStatus, r.Order.PercentComplete.ToString("0"));
                }
                timerProcess.Start();
            }
        }

        /// <summary>
        /// For order 4521 and pickup ID "P9" the images come from
        /// "&lt;UrlIxleLix&gt;/download/0004521_R_P9/barcode_response.zip".
        /// </summary>
        private bool downloadBarcodeImages(string pickupID)
        {
            string folderBarcodes = Folder + "\\Barcodes";
            string fileName = FolderSystem + "\\barcode_response.zip";

            Hlp.ProgressMessage = "Downloading Barcode Images";
            statusBarUpdate();

            Hlp.DeleteFolder(folderBarcodes);
            Hlp.DownloadWebFile(string.Format("{0}/download/{1}_R_{2}/barcode_response.zip", Hlp.UrlIxleLix, orderIdBarcode.ToString("0000000"), pickupID), fileName, true);
            if (Hlp.FileExists(fileName))
            {
                Hlp.ZipUnzipFolder(fileName, folderBarcodes);
                if (Hlp.FolderExists(folderBarcodes))
                {
                    Hlp.DeleteFile(fileName);
                    return true;
                }
            }
            return false;
        }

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
        /// Close and Process stay disabled while a progress message shows, so a run cannot be
        /// left or started twice.
        /// </summary>
        private void statusBarUpdate()
        {
            toolStripStatusLabel1.Text = Hlp.ProgressMessage;
            toolStripProgressBar1.Value = Hlp.ProgressPercent;
            if (Hlp.ProgressMessage != "")
            {
                toolStripStatusLabel1.Visible = true;
                cmdClose.Enabled = false;
                cmdProcess.Enabled = false;
            }
            else
            {
                toolStripStatusLabel1.Visible = false;
                cmdClose.Enabled = true;
                cmdProcess.Enabled = true;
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

        private void refreshControls()
        {
            txtItemCount.Text = getJobValue("item_count", "0");
            lblStatus.Text = "Status: " + getJobValue("mmk_job_status_description", "N/A");
        }

        /// <summary>
        /// Fills a list from a Mailmark lookup and selects the entry with the given id. Without a
        /// match the first entry stays selected.
        /// </summary>
        private void populateComboBox(ComboBox control, IEnumerable<Item> items, string id)
        {
            List<Item> listOfItems = new List<Item>();
            foreach (Item i in items)
            {
                listOfItems.Add(new Item(i.Id, i.Value));
            }
            control.DataSource = listOfItems;
            Hlp.SetComboBoxValue(control, id, false);
        }

        private void setJobStatus(long code)
        {
            setJobValue("mmk_job_status_code", code.ToString());
            setJobValue("mmk_job_status_description", Hlp.GetMMKJobStatusDesc(code));
        }

        private void setJobValue(string id, string value)
        {
            jobMailmark.SetItemValue(id, value);
            jobAllMailmark.SetItemValue(id, value);
        }

        /// <summary>
        /// The job.xml value wins. Without it the value of the shared store applies, then the
        /// default.
        /// </summary>
        private string getJobValue(string id, string defaultValue)
        {
            return jobMailmark.GetItemValue(id, jobAllMailmark.GetItemValue(id, defaultValue));
        }
    }
}
