/*
 * Drives one job's Mailmark batch through a chain of remote calls: create a batch on the chosen
 * manifest, append the item data file, review upload activity, optionally remove spoils, and
 * submit. It also shows the supply chain, manifest and job details. The job is held as two
 * records, jobMailmark from the per-job file loaded into jobs and jobAllMailmark from the shared
 * Hlp.Jobs list, and each step writes its outcome to one or both and saves them.
 * mmk_job_status_code on jobAllMailmark records progress (30 ready, 31 data found, 32 created, 33
 * appended, 35 reviewed, 36 submitted), and enableControls maps it to enabled buttons. Calls run
 * on the UI thread; OK writes ids back and returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class EManifest_Upload : Form
    {

        /// <summary>
        /// Its Count is what execute_complete writes as item_count on both job records.
        /// </summary>
        private MailmarkRecords mailmarkRecords;

        private Parameter jobAllMailsort;
        private Parameter jobAllMailmark;
        /// <summary>
        /// Per-job parameter file, whose path comes from jobs_file_name on the shared record;
        /// jobMailmark lives in it, so saving it persists jobMailmark's changes.
        /// </summary>
        private Parameters jobs;
        private Parameter jobMailsort;
        /// <summary>
        /// Per-job copy of the Mailmark job; batch progress, status counts and submission times are
        /// written here, while the numeric status code goes on jobAllMailmark.
        /// </summary>
        private Parameter jobMailmark;

        public long ManifestID;

        private Parameter manifest;
        /// <summary>
        /// Set to the manifest a batch was created against in runCreateBatch.
        /// </summary>
        private long previousManifestID = 0;

        /// <summary>
        /// Zero means no batch exists yet; runCreateBatch runs only at zero, and runCancelBatch
        /// sets it back to zero on success.
        /// </summary>
        public long BatchID;
        public long MSOBatchID;
        /// <summary>
        /// Taken from item_count at load; runAppendToBatch requires the service to report exactly
        /// this many appended items, and runSubmitBatch sends it with the submission.
        /// </summary>
        public long ItemCount = 0;
        public long ItemCountUploaded = 0;

        public bool IsNew = false;

        private Item productItem;
        private long orderIdBarcode = 0;
        private bool allowMailmark;
        private bool allowMailmarkUKMail;
        private bool testMode;

        /// <summary>
        /// Progress code driving enableControls; each successful step overwrites it and copies it
        /// into jobAllMailmark.
        /// </summary>
        private long mmk_job_status_code;

        /// <summary>
        /// Screen position applied in the Load handler.
        /// </summary>
        public int X = 50;
        public int Y = 50;

        /// <summary>
        /// Name of the form re-shown at this form's location when this one closes.
        /// </summary>
        public string PreviousFormName = "";

        /// <summary>
        /// timer1 keeps refreshing the status strip while this is true and stops and clears
        /// progress once it is false.
        /// </summary>
        private bool run = true;

        private string jobsFileName = "";
        public string JobID = "";

        public string SupplyChainID = "";
        public string UseEnvironment = "";

        private string Folder = "";
        private string FolderSystem = "";

        private string itemDataFileName = "";
        private string product = "";
        /// <summary>
        /// Step name read by timerProcess_Tick; an empty string stops the timer after the current
        /// tick.
        /// </summary>
        private string processStep = "";

        public EManifest_Upload()
        {
            InitializeComponent();
        }

        private void EManifest_Upload_Load(object sender, EventArgs e)
        {

            // Position and size are set here rather than in the designer, so callers control
            // placement through X and Y before showing the form.
            this.Location = new Point(this.X, this.Y);
            this.Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);

            lblSupplyChainID.Text = SupplyChainID;

            // Supply chain details are looked up by environment and id; the label texts are read
            // by item name from that parameter.
            Parameter supplychain = Hlp.Mailmark.SupplyChainIDList.GetParameter(UseEnvironment, SupplyChainID);
            lblMailOriginator.Text = supplychain.GetItemValue("MailOriginatorName");
            lblMailProducer.Text = supplychain.GetItemValue("MailingAgentName");
            lblCarrier.Text = supplychain.GetItemValue("CarrierName");
            lblBillPayer.Text = supplychain.GetItemValue("PayerName");
            lblSapAccountNo.Text = supplychain.GetItemValue("SAPAccountNo");
            lblEndDate.Text = supplychain.GetItemValue("EndDate");

            lblManifestID.Text = this.ManifestID.ToString();
            // The manifest is keyed by supply chain id and the manifest id as text, so ManifestID
            // must be set by the caller before the form loads.
            this.manifest = Hlp.Mailmark.Manifests.GetParameter(this.SupplyChainID, this.ManifestID.ToString());
            lblHandoverDate.Text = manifest.GetItemValue("handover_date");
            lblSubmissionDate.Text = manifest.GetItemValue("submission_date");
            lblSubmissionDeadline.Text = manifest.GetItemValue("submission_deadline");
            lblManifestStatus.Text = manifest.GetItemValue("manifest_status_desc");


            // The shared job record supplies the result folder, the per-job file name, job
            // reference, processing date and the status code.
            jobAllMailmark = Hlp.Jobs.GetParameter("Mailmark", this.JobID);

            Folder = jobAllMailmark.GetItemValue("result_files_folder");

            // Loads the per-job file so the per-job record below reflects what is on disk when the
            // form opens.
            jobs = new Parameters();
            jobs.FileName = jobAllMailmark.GetItemValue("jobs_file_name");
            jobs.Load();

            jobMailmark = jobs.GetParameter("Mailmark", this.JobID);

            // status_item_count holds the uploaded count from earlier reviews; it is shown here
            // and refreshed after a successful submit.
            ItemCount = jobMailmark.GetItemValueLong("item_count");
            ItemCountUploaded = jobMailmark.GetItemValueLong("status_item_count");

            lblJobID.Text = this.JobID;
            lblItemCount.Text = ItemCount.ToString();
            lblItemCountUploaded.Text = ItemCountUploaded.ToString(); 
            lblJobService.Text = Hlp.Mailsort.GetService(jobMailmark.GetItemValueLong("service_id")).ServiceName;
            lblJobReference.Text = jobAllMailmark.GetItemValue("job_reference");
            lblProcessingDate.Text = jobAllMailmark.GetItemValue("process_complete");

            // The stored status code decides which buttons enableControls enables when the form
            // opens.
            mmk_job_status_code = jobAllMailmark.GetItemValueLong("mmk_job_status_code");
    
            // The per-job batch id wins; the shared record is used only when the per-job value is
            // 0, e.g. per-job 0 and shared 812 gives BatchID 812.
            BatchID = jobMailmark.GetItemValueLong("batch_id");
            if (BatchID == 0) BatchID = jobAllMailmark.GetItemValueLong("batch_id");

            this.enableControls();
        }

        private void EManifest_Upload_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The previous form is found by name and moved to this form's current location, so the
            // user sees it where this one was.
            Form frm = Hlp.GetOpenForm(this.PreviousFormName);
            if (frm != null)
            {
                frm.Show();
                frm.Location = this.Location;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Writes the final manifest and batch ids to the per-job record and the batch id to
            // the shared record; a manifest changed by Reschedule reaches the job record only
            // through this line.
            jobMailmark.SetItemValue("manifest_id", this.ManifestID.ToString());
            jobMailmark.SetItemValue("batch_id", this.BatchID.ToString());
            jobAllMailmark.SetItemValue("batch_id", this.BatchID.ToString());

            // Copies the per-job progress description to the shared record so both show the same
            // state.
            string progress_status_desc = jobMailmark.GetItemValue("progress_status_desc", "");
            jobAllMailmark.SetItemValue("progress_status_desc", progress_status_desc);
            
            // Saves the per-job file first and then the shared job list.
            jobs.Save(true);
            Hlp.Jobs.Save(true);

            // The designer gives this button DialogResult.Cancel, so setting OK here is what tells
            // the caller the job was saved.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void statusBarUpdate()
        {
            // Mirrors the shared progress message and percent into the status strip; the percent
            // must stay within the bar's default 0 to 100 range.
            toolStripStatusLabel1.Text = Hlp.ProgressMessage;
            toolStripProgressBar1.Value = Hlp.ProgressPercent;

            // The text label is shown only while a message is set, and the bar only while the
            // percent is above 0.
            if (Hlp.ProgressMessage != "")
            {
                toolStripStatusLabel1.Visible = true;
            }
            else
            {
                toolStripStatusLabel1.Visible = false;
            }

            if (Hlp.ProgressPercent > 0)
            {
                toolStripProgressBar1.Visible = true;
            }
            else
            {
                toolStripProgressBar1.Visible = false;
            }
            // Lets the strip repaint between synchronous remote calls that would otherwise block
            // the UI thread.
            Hlp.DoEvents();
        }

        private void cmdProcess_Click(object sender, EventArgs e)
        {
            // An account allowed Mailmark always clears test mode; otherwise the licence notice
            // appears only if test mode is already on.
            if (Hlp.MsoWS.AllowMailmark)
            {
                this.testMode = false;
            }
            else if (this.testMode){
                bool dsaUKMail = jobMailsort.GetItemValue("dsa_ukmail") == "Y" ? true : false;
                this.allowMailmark = false;
                System.Windows.Forms.MessageBox.Show("You must have a Mailmark account with us to use this service." + 
                    "\n\nYou may proceed in test mode which is limited to 200 records." +
                    "\n\nThis means that you can use the system free of charge for the purpose of your own evaluation as well as for obtaining your Royal Mail Mailmark Accreditation." +
                    "\n\nIf you wish to open a Mailmark account with us please see our website (www.bulkmail-service.example) for further details.", "Lincence", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // Status updates start now and continue every 250 ms via timer1 until run becomes
            // false.
            Hlp.ProgressMessage = "Starting Process";
            this.statusBarUpdate();          
            this.timer1.Start();

            this.run = true;

            // Errors are collected fresh for each run and shown one per message box by
            // execute_complete.
            Hlp.Errors = new Items();
            // setJobData returns true, so the processing step is always scheduled and picked up on
            // the next timerProcess tick.
            if (setJobData() == true)
            {
                this.processStep = "execute_processing";
                this.timerProcess.Start();
            }
        }

        private bool setJobData()
        {
            return true;
        }

        private void enableControls()
        {
            // Every action button is first disabled and then enabled per status code, so a code
            // with no branch, such as 31 during a run, leaves all five disabled; Reschedule is not
            // touched here.
            cmdOK.Enabled = false;
            cmdUpload.Enabled  = false;
            cmdSubmitBatch.Enabled = false;
            cmdRemoveItemsFromBatch.Enabled = false;
            cmdCancelBatch.Enabled = false;

            

            // Code mapping: 30 enables Start Upload; 32 Cancel Batch; 33 and 34 Remove Items and
            // Submit Batch; 35 Remove Items, Cancel Batch and Submit Batch; 36 OK and Cancel
            // Batch.
            if (this.mmk_job_status_code == 30)
            {
                // Start Upload 
                cmdUpload.Enabled = true;

            }
            else if (this.mmk_job_status_code == 32)
            {
                // Batch Created
                cmdCancelBatch.Enabled = true;
            }
            else if (this.mmk_job_status_code == 33)
            {
                // Batch Appended
                cmdRemoveItemsFromBatch.Enabled = true;
                cmdSubmitBatch.Enabled = true;
            }
            else if (this.mmk_job_status_code >= 33 && mmk_job_status_code < 35)
            {
                // Batch Appended
                cmdRemoveItemsFromBatch.Enabled = true;
                // Code 34 reaches this range branch, which enables the same two buttons as 33.
                cmdSubmitBatch.Enabled = true;
            }
            else if (this.mmk_job_status_code == 34)
            {
                // Remove Items From Batch
                cmdRemoveItemsFromBatch.Enabled = true;
                cmdSubmitBatch.Enabled = true;
            }
            else if (this.mmk_job_status_code == 35)
            {
                // Upload Reviewed
                cmdRemoveItemsFromBatch.Enabled = true;
                cmdCancelBatch.Enabled = true;  
                cmdSubmitBatch.Enabled = true;
            }
            else if (this.mmk_job_status_code == 36)
            {
                // Batch Submitted
                cmdOK.Enabled = true;
                // Nothing in this method enables Cancel again, and the form has no control box, so
                // after submission OK is the way to leave.
                cmdCancel.Enabled = false;
                cmdCancelBatch.Enabled = true;
            }

            // Batch id and status description are refreshed on every call so labels track the last
            // step.
            lblBatchID.Text = this.BatchID.ToString();
            lblJobStatus.Text = Hlp.GetMMKJobStatusDesc(this.mmk_job_status_code);
            Hlp.DoEvents();
        }


        private void runProcess()
        {


            // Runs only with a manifest chosen; run is also cleared at the end, so a second call
            // needs cmdUpload_Click to set it again.
            if (this.run == true && ManifestID > 0)
            {              

                bool result = false;

                // A percent of 1 makes the progress bar visible during the run.
                Hlp.ProgressPercent = 1;
                Hlp.DoEvents();
                this.statusBarUpdate();
                this.timer1.Start();

                this.run = true;

                cmdOK.Enabled = false;

                bool exitProcess = false;

                // The item data file is expected at
                // result_files_folder\mailmark\system\item_data_JobID.csv, e.g. folder C:\res and
                // job 17 give C:\res\mailmark\system\item_data_17.csv.
                if (Hlp.FileExists(jobAllMailmark.GetItemValue("result_files_folder") + String.Format("\\{0}\\{1}\\{2}", "mailmark", "system", "item_data_" + JobID + ".csv")))
                {
                    result = true;   
                    // Code 31 is set only in memory and on the shared record; it is saved by the
                    // next step's save.
                    mmk_job_status_code = 31;                       
                    jobAllMailmark.SetItemValue("mmk_job_status_code", mmk_job_status_code.ToString());
                }
                else
                {
                    result = false;
                    System.Windows.Forms.MessageBox.Show("Error: This job cannot be uploaded as it doesn't appear to have been properly processed for Mailmark", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                // With code 31 no branch matches, so all action buttons stay disabled while the
                // chain runs.
                this.enableControls();

                if (result)
                {
                    // runCreateBatch works only when BatchID is 0; if a batch id was already
                    // loaded it returns false and no later step in this chain runs.
                    result = runCreateBatch(); 
                    lblBatchID.Text = BatchID.ToString();                   
                }

                if (result)
                {
                    // Each step runs only if the one before succeeded, so a failure leaves the
                    // status code at the last completed step.
                    result = runAppendToBatch();                                       
                }

                if (result)
                {
                    // The review is what makes the status counts read below current for this
                    // batch.
                    result = runReviewUploadActivity();    

                }
                else
                {
                    exitProcess = true;
                }

                if (result)
                {
                    // Yes here cancels automatic submission; the user then continues with Remove
                    // Items, which reviews again and can submit from there.
                    string count_uploaded = this.jobMailmark.GetItemValue("status_item_count");  
                    string count_removed = this.jobMailmark.GetItemValue("status_removed_item_count");
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show(String.Format("Upload status: \nItems uploaded {0} \nSpoils removed: {1} \n\nDo you want to remove any spoils?", count_uploaded, count_removed), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dialogResult == DialogResult.Yes)
                    {
                        result = false;
                        this.cmdRemoveItemsFromBatch.Enabled = true;              
                        System.Windows.Forms.MessageBox.Show("Click the [Remove items] button to continue" , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }

                if (result)
                {
                    // Submission follows straight after a successful review when no spoils are to
                    // be removed.
                    result = runSubmitBatch();                     
                    if (result)
                    {
                        jobs.Save(true);
                        Hlp.Jobs.Save(true);
                        // The labels are refreshed from the per-job record that runSubmitBatch
                        // just updated.
                        ItemCountUploaded = jobMailmark.GetItemValueLong("status_item_count");
                        lblItemCountUploaded.Text = ItemCountUploaded.ToString();
                        lblJobStatus.Text = jobMailmark.GetItemValue("progress_status_desc");
                        lblProcessingDate.Text = jobMailmark.GetItemValue("batch_submitted"); 
                        cmdOK.Enabled = true;   
                        System.Windows.Forms.MessageBox.Show("The batch was submitted successfully", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);                                             
                    }
                }
                
                // Clearing run lets the next timer1 tick clear the progress message and hide the
                // bar.
                this.run = false;
                this.timer1.Stop();
                Hlp.DoEvents();
            }
        }

        private bool runCreateBatch()
        {
            bool result = false;
            // A batch is created only once per job; with BatchID already set the method returns
            // false without calling the service.
            if (this.ManifestID > 0 && this.BatchID == 0)
            {
                try
                {
                    Hlp.ProgressMessage = "Creating batch";
                    Hlp.DoEvents();
                    this.statusBarUpdate();

                    // The supply chain id is stored as text and converted here, so a non-numeric
                    // value throws and is reported by the catch below.
                    Response response = Hlp.Mailmark.CreateBatch(System.Convert.ToInt64(this.SupplyChainID), this.ManifestID, this.jobMailmark);

                    // On success the per-job file is saved with the created time and description
                    // before the batch id is recorded.
                    if (response.Success)
                    {
                        jobMailmark.SetItemValue("batch_created", Hlp.FormatDateTime(DateTime.Now));
                        jobMailmark.SetItemValue("progress_status_desc", "Created");
                        jobs.Save(true);
                        // The new batch id is stored with status 32, so a form closed before OK
                        // still finds its batch.
                        BatchID = response.ReturnedID;
                        jobMailmark.SetItemValue("batch_id", BatchID.ToString());
                        jobAllMailmark.SetItemValue("batch_id", BatchID.ToString());
                        // Stores which manifest the new batch was created against.
                        previousManifestID = ManifestID;

                        mmk_job_status_code = 32;

                        jobAllMailmark.SetItemValue("mmk_job_status_code", mmk_job_status_code.ToString());
                        Hlp.Jobs.Save(true);

                        result = true;
                    }
                    else
                    {
                        // A failed response is turned into an exception so one catch shows both
                        // service failures and thrown errors.
                        throw new Exception("Unable to create batch - " + response.Message);
                    }


                }
                catch (Exception ex)
                {
                    // Errors are reported to the user and swallowed; the caller sees only the
                    // false result.
                    System.Windows.Forms.MessageBox.Show(String.Format("CreateBatch error: {0}", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                    
            }

            // Controls are refreshed whether or not the batch was created, so the buttons match
            // the current status code.
            this.enableControls();

            return result;
        }

        private bool runAppendToBatch()
        {
            bool result = false;
            // Appending needs both a manifest and a batch; otherwise the method returns false
            // without a message.
            if (this.ManifestID > 0 && this.BatchID > 0)
            {
                try
                {
                    // Same path rule as in runProcess; this local hides the field of the same
                    // name.
                    string itemDataFileName = jobAllMailmark.GetItemValue("result_files_folder") + String.Format("\\{0}\\{1}\\{2}", "mailmark", "system", "item_data_" + JobID + ".csv");

                    // If the file is missing the method returns false silently, since the check in
                    // runProcess already reported that case.
                    if (Hlp.FileExists(itemDataFileName))
                    {

                        Hlp.ProgressMessage = "Appending item data to batch";
                        Hlp.ProgressPercent = 1;
                        Hlp.DoEvents();
                        this.statusBarUpdate();


                        // The service call reports how many items it appended as AffectedCount.
                        Response response = Hlp.Mailmark.AppendToBatch(this.BatchID, itemDataFileName);

                        if (response.Success)
                        {
                            // Only an exact match counts as success, e.g. ItemCount 500 with 498
                            // appended raises the count error and the code stays at 32.
                            if (response.AffectedCount == this.ItemCount)
                            {

                                jobAllMailmark.SetItemValue("mmk_items_appended_count", response.AffectedCount.ToString());

                                mmk_job_status_code = 33;

                                jobAllMailmark.SetItemValue("mmk_job_status_code", mmk_job_status_code.ToString());
                                jobs.Save(true);
                                Hlp.Jobs.Save(true);

                                result = true;
                            }
                            else
                            {
                                // The message shows appended against expected counts, e.g. Only
                                // 498 of 500 were uploaded.
                                throw new Exception(String.Format("Item count error. Only {0} of {1} were uploaded", response.AffectedCount.ToString(), this.ItemCount.ToString()));
                            }
                        }
                        else
                        {
                            throw new Exception("Unable to append records - " + response.Message);

                        }
                    }

                }
                catch (Exception ex)
                {
                    // As in runCreateBatch, the error is shown and the method returns false.
                    System.Windows.Forms.MessageBox.Show(String.Format("AppendToBatch error: {0}", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                
            }
            this.enableControls();
            return result;
        }

        private bool runReviewUploadActivity()
        {
            bool result = false;
            // Review needs only a batch id; the per-job record is handed to the service call along
            // with it.
            if (this.BatchID > 0)
            {
                try
                {
                    Hlp.ProgressMessage = "Reviewing upload";
                    Hlp.DoEvents();
                    this.statusBarUpdate();

                    // The status values read afterwards, such as status_item_count and
                    // status_removed_item_count, are read from jobMailmark.
                    Response response = Hlp.Mailmark.ReviewUploadActivity(this.BatchID, this.jobMailmark);

                    if (response.Success)
                    {

                        // Code 34 is never set here; a successful review always moves the job to
                        // 35.
                        mmk_job_status_code = 35;

                        jobAllMailmark.SetItemValue("mmk_job_status_code", mmk_job_status_code.ToString());
                        Hlp.Jobs.Save(true);

                        result = true;
                    }
                    else
                    {
                        throw new Exception("Unable to review upload ativity - " + response.Message);
                    }


                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format("ReviewUploadActivity error: {0}", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                    
            }
            // The per-job file is saved even when the review fails, keeping whatever was written
            // to jobMailmark.
            jobs.Save(true);
            this.enableControls();

            return result;
        }

        private bool runSubmitBatch()
        {
            bool result = false;
            // Only the manifest id is checked; BatchID is sent as it stands.
            if (this.ManifestID > 0)
            {
                try
                {
                    Hlp.ProgressMessage = "Submitting batch";
                    Hlp.DoEvents();
                    this.statusBarUpdate();

                    // The expected item count sent with the submission is ItemCount from load, not
                    // the uploaded count.
                    Response response = Hlp.Mailmark.SubmitBatch(this.BatchID, this.ItemCount);

                    if (response.Success)
                    {

                        jobMailmark.SetItemValue("progress_status", "60");
                        // The service's completion time is stored as dd/MM/yyyy HH:mm:ss, and the
                        // local time separately through Hlp.FormatDateTime.
                        jobMailmark.SetItemValue("batch_submitted", response.TimeCompleted.ToString("dd/MM/yyyy HH:mm:ss"));
                        jobMailmark.SetItemValue("batch_submitted_local", Hlp.FormatDateTime(DateTime.Now));
                        jobMailmark.SetItemValue("progress_status_desc", "Submitted");

                        // The per-job file is saved before the shared record gets the same values
                        // and code 36, then the shared list is saved.
                        jobs.Save(true);

                        jobAllMailmark.SetItemValue("progress_status", "60");
                        jobAllMailmark.SetItemValue("batch_submitted", response.TimeCompleted.ToString("dd/MM/yyyy HH:mm:ss"));
                        jobAllMailmark.SetItemValue("batch_submitted_local", Hlp.FormatDateTime(DateTime.Now));
                        jobAllMailmark.SetItemValue("progress_status_desc", "Submitted");

                        mmk_job_status_code = 36;
                        jobAllMailmark.SetItemValue("mmk_job_status_code", mmk_job_status_code.ToString());
                        Hlp.Jobs.Save(true);

                        result = true;

                    }
                    else
                    {
                        throw new Exception("Unable to create batch - " + response.Message);
                    }

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format("CreateBatch error: {0}", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }

            this.enableControls();

            return result;
        }

        private bool runCancelBatch()
        {
            bool result = false;
            // Cancelling needs an existing batch; with BatchID 0 nothing is sent.
            if (this.BatchID > 0)
            {
                try
                {
                    Hlp.ProgressMessage = "Cancelling batch";
                    Hlp.DoEvents();
                    this.statusBarUpdate();

                    Response response = Hlp.Mailmark.CancelBatch(this.BatchID);

                    if (response.Success)
                    {

                        // A zero batch id lets runCreateBatch run again on the next upload.
                        BatchID = 0;

                        // Both appended counts are reset and progress returns to 30 so the job can
                        // be uploaded afresh.
                        jobMailmark.SetItemValue("batch_id", "0");
                        jobMailmark.SetItemValue("items_appended_count", "0");

                        jobAllMailmark.SetItemValue("mmk_items_appended_count", "0");

                        jobMailmark.SetItemValue("progress_status", "30");
                        // The submission time is removed so the job no longer shows as submitted.
                        jobMailmark.DeleteItem("batch_submitted");
                        jobMailmark.SetItemValue("progress_status_desc", "Cancelled");

                        mmk_job_status_code = 30;
                        jobAllMailmark.SetItemValue("mmk_job_status_code", mmk_job_status_code.ToString());

                        System.Windows.Forms.MessageBox.Show("The batch has been cancelled", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        // The shared list is saved here and the per-job file after the try block.
                        Hlp.Jobs.Save(true);

                    }
                    else
                    {
                        throw new Exception("Unable to cancel batch - " + response.Message);
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format("CreateBatch error: {0}", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }


            }

            jobs.Save(true);
            this.enableControls();
            // The return value stays false in every path; cmdCancelBatch_Click detects success by
            // BatchID being 0.
            return result;
        }

        private void cmdSubmitBatch_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter does not submit.
            DialogResult dialogResult = MessageBox.Show("Submit batch?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.Yes)
            {
                cmdSubmitBatch.Enabled = false;
                // Submission is attempted regardless of the review result, and each call shows its
                // own errors.
                runReviewUploadActivity();
                runSubmitBatch();
                this.enableControls();
            }
            
        }

        private void cmdReviewUploadActivity_Click(object sender, EventArgs e)
        {
            // Refresh proceeds unless the last one was recent and the user declines.
            bool perform_process = true;

            // The age check applies only once a status count above 0 has been recorded.
            if (jobMailmark.GetItemValueLong("status_item_count") > 0)
            {
                DateTime last_refresh = Convert.ToDateTime(jobMailmark.GetItemValue("status_date_time"));
                TimeSpan ts = DateTime.Now.Subtract(last_refresh);
                // Convert.ToInt32 rounds the minutes to nearest, so 4.6 minutes becomes 5 and
                // skips the prompt, while 4.4 becomes 4 and asks.
                if (Convert.ToInt32(ts.TotalMinutes) < 5)
                {
                    if (MessageBox.Show("You refreshed the status less than 5 minutes ago.\r\nDo you want to do it again?", "Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
                    {
                        perform_process = false;
                    }
                }
            }

            if (perform_process)
            {
                // On success the per-job description is copied into the shared job list by job id.
                if (Hlp.Mailmark.ReviewUploadActivity(BatchID, jobMailmark).Success)
                {
                    string progress_status_desc = jobMailmark.GetItemValue("progress_status_desc", "");
                    Hlp.Jobs.SetItemValue("Mailmark", this.JobID, "progress_status_desc", progress_status_desc);
                }
            }

            // Every per-job item whose id starts with status is listed as id = value, one per
            // line.
            string rt = "";
            foreach (Item i in jobMailmark.Items)
            {
                if (i.Id.StartsWith("status"))
                {
                    rt += i.Id + " = " + i.Value + "\r\n";
                }
            }

            MessageBox.Show(rt, "Batch Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);


        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Progress is cleared only once run is false; otherwise each 250 ms tick just repaints
            // the strip.
            if (this.run == false)
            {
                this.timer1.Stop();
                Hlp.ProgressMessage = "";
                Hlp.ProgressPercent = 0;
            }
            this.statusBarUpdate();
        }

        private void cmdCancelBatch_Click(object sender, EventArgs e)
        {

            // The prompt names the batch id so the user confirms which batch is cancelled; No is
            // the default.
            DialogResult dialogResult = MessageBox.Show("Cancel batch id: " + BatchID.ToString() + " ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.Yes)
            {
                cmdCancelBatch.Enabled = false;
                runCancelBatch();
                this.enableControls();
                // BatchID is 0 only after a successful cancel, and then OK's save-and-close path
                // runs with null arguments.
                if (BatchID == 0)
                {
                    this.cmdOK_Click(null, null);
                }
            }
        }

        private void cmdRemoveItemsFromBatch_Click(object sender, EventArgs e)
        {
            // Same path rule as in runProcess, passed to the spoils dialog along with the batch,
            // per-job record and jobs file.
            string itemDataFileName = jobAllMailmark.GetItemValue("result_files_folder") + String.Format("\\{0}\\{1}\\{2}", "mailmark", "system", "item_data_" + JobID + ".csv");

            Dialog_RemoveMailmarkSpoils dlg = new Dialog_RemoveMailmarkSpoils();
            dlg.BatchID = this.BatchID;
            dlg.ItemDataFileName = itemDataFileName;
            dlg.jobMailmark = this.jobMailmark;
            dlg.jobs = this.jobs;
            // Centres the dialog over this form using the difference of widths and heights halved.
            dlg.X = this.Location.X + Convert.ToInt32((this.Width - dlg.Width) / 2);
            dlg.Y = this.Location.Y + Convert.ToInt32((this.Height - dlg.Height) / 2);
            // Only an OK from the spoils dialog leads to a new review; any other result just
            // refreshes controls.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                
                bool result;

                // The review refreshes the counts shown in the next prompt.
                result = runReviewUploadActivity();
                if (result)
                {
                    string count_uploaded = jobMailmark.GetItemValue("status_item_count");                 
                    string count_removed = jobMailmark.GetItemValue("status_removed_item_count");
                    DialogResult dialogResult;
                    // Yes submits now; No leaves the batch open so Remove Items can be used again.
                    dialogResult = MessageBox.Show(String.Format("Upload status: \nItems uploaded {0} \nSpoils removed: {1} \n\nClick Yes if you want to submit the job or No if you want to remove any further spoils?", count_uploaded, count_removed), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dialogResult == DialogResult.Yes)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }

                }


                                
                // This mirrors the submission tail of runProcess, including saving both files and
                // refreshing the labels.
                if (result)
                {
                    result = runSubmitBatch();                     
                    if (result)
                    {
                        jobs.Save(true);
                        Hlp.Jobs.Save(true);
                        ItemCountUploaded = jobMailmark.GetItemValueLong("status_item_count");
                        lblItemCountUploaded.Text = ItemCountUploaded.ToString();
                        lblJobStatus.Text = jobMailmark.GetItemValue("progress_status_desc");
                        lblProcessingDate.Text = jobMailmark.GetItemValue("batch_submitted"); 
                        cmdOK.Enabled = true;   
                        System.Windows.Forms.MessageBox.Show("The batch was submitted successfully", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);                                             
                    }
                }
            }

            this.enableControls();
        }

        private void cmdRescheduleBatch_Click(object sender, EventArgs e)
        {
            cmdRescheduleBatch.Enabled = false;

            // Rescheduling needs at least one active manifest with a different id.
            bool otherManifestExists = false;

            // The scan stops at the first active manifest whose value differs from the current id
            // as text.
            if (Hlp.ActiveManifests.Count > 0)
            {
                foreach (Item i in Hlp.ActiveManifests)
                {
                    string s = i.Value;
                    if (i.Value != ManifestID.ToString())
                    {
                        otherManifestExists = true;
                        break;
                    }
                }
            }

            if (otherManifestExists)
            {
                Mailmark_Reschedule dlg = new Mailmark_Reschedule();
                dlg.SupplyChainID = Convert.ToInt64(SupplyChainID);
                dlg.ManifestID = this.ManifestID;
                dlg.BatchID = this.BatchID;
                dlg.Text = "Re-schedule Batch";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Choosing the current manifest is refused without calling the service.
                    if (dlg.ManifestID != this.ManifestID)
                    {
                        Response response = Hlp.Mailmark.RescheduleBatch(this.BatchID, dlg.ManifestID);
                        if (response.Success)
                        {
                            // Only the in-memory id changes here; the job record gets it when OK
                            // writes manifest_id.
                            this.ManifestID = dlg.ManifestID;
                            jobs.Save(true);
                            System.Windows.Forms.MessageBox.Show("The batch has been re-scheduled", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Error: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
  
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Error: Unable to re-schedule as you have chosen\r\nthe same manifest as the current one.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Error: Unable to re-schedule as there are no active\r\nmanifests, other than the current one.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

            cmdRescheduleBatch.Enabled = true;
        }

        private void cmdSelectManifest_Click(object sender, EventArgs e)
        {
            // Unlike Reschedule, any active manifest is enough, including the current one.
            if (Hlp.ActiveManifests.Count > 0)
            {
                Mailmark_Reschedule dlg = new Mailmark_Reschedule();
                dlg.SupplyChainID = Convert.ToInt64(SupplyChainID);
                dlg.Text = "Select Manifest";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.ManifestID = dlg.ManifestID;
                    // A chosen manifest sets progress 30; a result of 0 or less sets 20.
                    if (this.ManifestID > 0)
                    {
                        jobMailmark.SetItemValue("progress_status", "30");
                    }
                    else
                    {
                        jobMailmark.SetItemValue("progress_status", "20");

                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Error: There are no active manifests.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void timerProcess_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from ticking again while a long step runs; it
            // restarts only if processStep is still set.
            timerProcess.Stop();
            switch (processStep)
            {
                case "execute_processing": execute_processing(); break;
                case "execute_complete": execute_complete(); break;
            }
            if (processStep == "")
            {
                timerProcess.Stop();
            }
            else
            {
                timerProcess.Start();
            }
        }

        private void execute_processing()
        {
            Hlp.ProgressMessage = "Starting Processing at: " + Hlp.FormatDateTime(DateTime.Now);

            // The barcode counter is reset before each run.
            this.orderIdBarcode = 0;
            runProcess();
            // runProcess runs the whole upload chain, so the step ends here and the timer stops.
            this.processStep = "";
        }

        private void execute_complete()
        {

            jobMailmark.SetItemValue("process_complete", Hlp.FormatDateTime(DateTime.Now));
            // The item count is taken from mailmarkRecords and written to both records, with
            // progress reset to 20.
            jobMailmark.SetItemValue("item_count", mailmarkRecords.Count.ToString());
            jobMailmark.SetItemValue("progress_status", "20");

            jobAllMailmark.SetItemValue("item_count", mailmarkRecords.Count.ToString());

            jobs.Save(true);
            Hlp.Jobs.Save(true);
            Hlp.ProgressMessage = "Finished Processing at: " +  Hlp.FormatDateTime(DateTime.Now);

            statusBarUpdate();

            if (testMode)
            {
                System.Windows.Forms.MessageBox.Show("The data was processed in test mode, which supports a maximum of 200 records.", "Lincence", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // Each collected error is shown in its own message box as id, value and tag.
            foreach (Item err in (Hlp.Errors))
            {
                System.Windows.Forms.MessageBox.Show("Error: " + err.Id + " - "  + err.Value + " - " + err.Tag, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            this.run = false;
            this.processStep = "";
        }

        private void cmdUpload_Click(object sender, EventArgs e)
        {
            // Runs the chain directly on the click rather than through timerProcess; run is set
            // because runProcess clears it when done.
            this.run = true;
            this.runProcess();
        }

    }
}
