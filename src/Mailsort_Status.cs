/*
 * Runs one Mailsort job from start to finish, as a chain of steps driven by timers. On each tick,
 * timerProcess runs the step named in processStep. Each step clears that field and names the next
 * step only when it succeeds, so a failed step leaves the job idle. The chain goes from import and
 * matching, through DPS (matched locally, or by an online order that is polled), to selections,
 * stats and part 2. Permission flags from Hlp.MsoWS decide whether full or sample files are
 * written. When Mailsort is not allowed, an order is created online; once payment is detected, the
 * flags are raised and part 2 runs again with full output.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class Mailsort_Status : System.Windows.Forms.Form
    {
        public string PreviousFormName = "";
        /// <summary>
        /// True by default, so closing the form returns to StartForm. cmdBack sets it false, and
        /// closing then goes back to the parameters form instead.
        /// </summary>
        bool backToStartOnClose = true;
        long serviceID;
        MailsortService service;
        bool run = true;
        /// <summary>
        /// Filled from Hlp.MsoWS by CheckAllowed. These flags are copied into process before each
        /// run, and paymentReceived sets every one of them to true.
        /// </summary>
        bool allowMailsort = false;
        bool allowMailmark = false;
        bool allowBarcoding = false;
        bool allowMailsortUKMail = false;
        bool allowMailmarkUKMail = false;
        /// <summary>
        /// Order number of the processing order created online. It stays 0 until Desktop_NewJob
        /// succeeds, and Back and Finish cancel the order only when it is above 0 and unpaid.
        /// </summary>
        long orderID = 0;
        /// <summary>
        /// Order number of the separate online DPS matching order, polled by waitForDPS.
        /// </summary>
        long orderIdDps = 0;
        /// <summary>
        /// Set by waitForPayment once the online order reports a qualifying accepted state.
        /// executePart2 reads it to decide whether the order keys stay in the Mailmark section.
        /// </summary>
        bool paid = false;
        bool payment_needed = false;
        /// <summary>
        /// The last progress text copied into txtStatus, so timerStatus rewrites the box only when
        /// Hlp.ProgressMessage has changed.
        /// </summary>
        string progressMessage = "";

        string transactionID = "";
        string sessionToken = "";
        string feePaypal = "";
        string ekey = "";
        /// <summary>
        /// Name of the next step for timerProcess_Tick. An empty string or "status" makes a tick do
        /// nothing.
        /// </summary>
        string processStep = "";
        /// <summary>
        /// Created on first use by execute_Init and kept across steps, so state from import and
        /// matching is still there for DPS, selections and part 2.
        /// </summary>
        MailsortProcessing process;

        public Mailsort_Status()
        {
            InitializeComponent();
        }

        private void Mailsort_Status_Load(object sender, EventArgs e)
        {
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);

            ekey = Hlp.ekey;
            // The service ID is read from the current job and converted to long. Convert.ToInt64
            // throws if the stored text is not numeric.
            serviceID = Convert.ToInt64(Hlp.CurrentJob.GetItemValue("service_id"));
            service = Hlp.Mailsort.GetService(serviceID);

            lblJobNumber.Text = Hlp.JobID;
            lblService.Text = service.ServiceName;
            lblErrorMsg.Text = "";

            // The permission flags must be loaded before execute_Init copies them into process on
            // the first tick.
            CheckAllowed();

            // Writes "Y" to RunDpsOnline when it is empty, so execute_Init sees DPS matching as
            // online unless the parameter was explicitly set to another value.
            if (Hlp.Parameters.GetItemValue("Application", "Parameters", "RunDpsOnline") == "") { Hlp.Parameters.SetItemValue("Application", "Parameters", "RunDpsOnline", "Y"); }

            Text += Hlp.CurrentJob.GetItemValue("a_lbl");

            // Clears the shared progress text before the first message, so txtStatus shows only
            // this run's messages.
            Hlp.ProgressMessage = "";
            Hlp.SetProgressMessage("Processing started");
            txtStatus.Text = Hlp.ProgressMessage;
            // Polls Hlp.ProgressMessage and the status bar every 500 ms while the steps run.
            timerStatus.Start();

            run = true;
            // The first tick, 500 ms from now, runs execute1. Processing is not started inside
            // Load, so the form is shown before the long work begins.
            processStep = "execute1";
            timerProcess.Interval = 500;
            timerProcess.Start();

            // All buttons stay disabled until a step finishes or fails and enables them again, so
            // the user cannot leave mid-run.
            cmdNext.Enabled = false;
            cmdBack.Enabled = false;
            cmdMailmark.Enabled = false;
            cmdPayOnline.Enabled = false;
            cmdOpenResultsFolder.Enabled = false;

            // this is where we start processing  
            Hlp.ProgressPercent = 1;
            // A value of 1 makes the progress bar visible at once, because statusBarUpdate hides
            // the bar at 0.
            statusBarUpdate();
        }

        /// <summary>
        /// Closing goes back to StartForm at this form's position, or to the hidden
        /// Mailsort_Parameters1 form after Back.
        /// </summary>
        private void Mailsort_Status_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (backToStartOnClose)
            {
                Form startForm = Hlp.GetOpenForm("StartForm");
                if (startForm != null)
                {
                    startForm.Show();
                    startForm.Location = Location;
                }
            }
            else
            {
                Hlp.UnhideForm("Mailsort_Parameters1");
            }
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            backToStartOnClose = false;

            // Marks an unpaid online order as CANCELLED before leaving. When no order was created,
            // orderID is 0 and no call is made.
            if (orderID > 0 && !paid) { Hlp.MsoWS.Processor_UpdateStatus(orderID, "Y", "Y", 0, "CANCELLED"); }

            this.Close();
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            if (validationFailed()) { return; }

            // Finish cancels an unpaid online order in the same way as Back, but keeps
            // backToStartOnClose true, so closing returns to StartForm.
            if (orderID > 0 && !paid) { Hlp.MsoWS.Processor_UpdateStatus(orderID, "Y", "Y", 0, "CANCELLED"); }

            this.Close();
        }

        private void cmdOpenResultsFolder_Click(object sender, EventArgs e)
        {
            // The results folder is the job's result_files_folder with the mailsort subfolder
            // added.
            Hlp.OpenFolder(Hlp.CurrentJob.GetItemValue("result_files_folder") + @"\mailsort");
        }

        private void cmdPayOnline_Click(object sender, EventArgs e)
        {
            // Checks the order once straight away. If payment has already arrived, waitForPayment
            // sets paid and the step, and the else branch below moves to paymentReceived at once.
            waitForPayment();
            if (!paid)
            {
                // Opens the order status page in a browser, passing sessionToken from
                // create_order_on_website and the orderID anchor, so the user can pay there.
                Hlp.OpenBrowser("https://www.ixlelix.com/status.aspx?session=" + sessionToken + "&tab=1#" + orderID.ToString());
                txtStatus.Text = "Waiting for payment";
                // Each later tick runs waitForPayment again every 5000 ms until the order
                // qualifies and the step switches to paymentReceived.
                processStep = "waitForPayment";
                timerProcess.Interval = 5000;
            }
            else
            {
                processStep = "paymentReceived";
                timerProcess.Interval = 500;
            }
            // Restarts the process timer, which checkIfPaymentNeeded may have left stopped.
            timerProcess.Start();
        }

        private Boolean validationFailed()
        {
            Boolean done = false;
            lblErrorMsg.Text = "";
            return done;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void timerStatus_Tick(object sender, EventArgs e)
        {
            timerStatus.Stop();
            // Copies the text only when it changed since the last tick, then caches it in
            // progressMessage.
            if (progressMessage != Hlp.ProgressMessage) { txtStatus.Text = Hlp.ProgressMessage; progressMessage = Hlp.ProgressMessage; }
            statusBarUpdate();
            // The timer is stopped while a tick runs and then restarted, so each 500 ms wait
            // begins after the previous update has finished.
            timerStatus.Start();
        }

        private void timerPayment_Tick(object sender, EventArgs e)
        {
            timerPayment.Stop();
            // Once paid, this timer stays stopped and all permission flags are raised. Until then,
            // it polls waitForPayment every 5000 ms.
            if (paid)
            {
                Hlp.SetProgressMessage("Payment received...");
                txtStatus.Text = Hlp.ProgressMessage;

                allowMailsort = true;
                allowMailmark = true;
                allowBarcoding = true;
                allowMailsortUKMail = true;
                allowMailmarkUKMail = true;
            }
            else
            {
                waitForPayment();
                timerPayment.Start();
            }
        }

        private void timerProcess_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps a further tick from starting the same step while one is still
            // running. The restart at the end then waits a full interval, which the step may have
            // changed.
            timerProcess.Stop();

            // The usual sequence is execute1, runDPS, an optional waitForDPS, execute2, then
            // execute3. The payment path adds waitForPayment and paymentReceived.
            switch (processStep)
            {
                case "execute1": { execute1(); break; }
                case "execute2": { execute2(); break; }
                case "execute3": { execute3(); break; }
                case "runDPS": { runDPS(); break; }
                case "waitForDPS": { waitForDPS(); break; }
                case "waitForPayment": { waitForPayment(); break; }
                case "paymentReceived": { paymentReceived(); break; }
                case "status": { break; }
                default: break;
            }
            // The timer is always restarted, even after the final step. With processStep empty,
            // later ticks just return.
            timerProcess.Start();
        }

        // MAILSORT_Mailsort
        private void execute_Init()
        {
            try
            {
                // Reuses the existing instance, so a second init keeps the imported records and
                // only resets the settings below.
                if (process == null) { process = new MailsortProcessing(); }

                process.Service = service;
                // Mailmark services force include_unmatched to "N" in the job before the settings
                // are read.
                if (service.BarcodeOption == "Mailmark") { process.IsMailmark = true; Hlp.CurrentJob.SetItemValue("include_unmatched", "N"); }
                process.Jobs = Hlp.CurrentJobs;
                process.Job = Hlp.CurrentJob;
                process.JobID = Hlp.JobID;
                process.InitValues();

                // process.AllowMailsort here is the value that InitValues produced. The switches
                // are set again by setProcessPermissions once the form's flags have been copied
                // in.
                if (process.AllowMailsort)
                {
                    process.WriteAddressesPostTownsMatchedFile = true;
                    process.WriteAddressesNotMatchedFile = true;
                    process.WriteAddressesSampleFile = false;
                    process.WriteAddressesFile = true;
                    process.WriteLineListing = true;
                    process.WriteContainers = true;
                    process.WriteReportXML = true;
                }
                else
                {
                    process.WriteAddressesSampleFile = true;
                    process.WriteAddressesFile = false;
                    process.WriteLineListing = false;
                    process.WriteContainers = false;
                    process.WriteReportXML = false;
                }

                // A Mailmark job without Mailmark permission also loses Mailsort permission, so
                // only sample output is produced.
                if (process.IsMailmark && !allowMailmark) { allowMailsort = false; }

                process.AllowMailsort = allowMailsort;
                process.AllowBarcoding = allowBarcoding;
                process.AllowMailmark = allowMailmark;
                process.AllowMailsortUKMail = allowMailsortUKMail;
                process.AllowMailmarkUKMail = allowMailmarkUKMail;


                // When dsa_ukmail is "Y", the shared SystemData switches to the "wholesale"
                // selection type and rebuilds its sort lists.
                string ukmailCompResult = process.Job.GetItemValue("dsa_ukmail", "N");
                if (ukmailCompResult == "Y")
                {
                    process.WriteUKMailData = true;
                    Hlp.Mailsort.SystemData.Selectiontype = "wholesale";
                    Hlp.Mailsort.SystemData.ResetSortLists();
                }
                else
                {
                    // Clears "wholesale" left over from an earlier job, resetting the sort lists
                    // only when that value was actually set.
                    if (Hlp.Mailsort.SystemData.Selectiontype == "wholesale") { Hlp.Mailsort.SystemData.Selectiontype = ""; Hlp.Mailsort.SystemData.ResetSortLists(); }
                }
                // Writes the value just read back into the job.
                process.Job.SetItemValue("dsa_ukmail", ukmailCompResult);

                string use48 = Hlp.CurrentJob.GetItemValue("use_48_way_sorting", "N");
                process.Use48WaySorting = use48 == "Y" ? true : false;

                if (process.Job.GetItemValue("isort", "N") == "Y") { process.runISort = true; }
                if (process.Job.GetItemValue("mixed_weights", "N") == "Y") { process.runMixedWeights = true; }
                if (process.Job.GetItemValue("onlineDPS", "N") == "Y") { process.runDpsOnline = true; }
                if (process.Job.GetItemValue("disable_pif_matching", "N") == "Y") { process.DisablePifMatching = true; }
                // The application-wide RunDpsOnline parameter is applied last, so it decides
                // process.runDpsOnline whatever the job's onlineDPS value set just above.
                process.runDpsOnline = Hlp.Parameters.GetItemValue("Application", "Parameters", "RunDpsOnline") == "Y" ? true : false;
            }
            catch (Exception e)
            {
                string err = e.Message;
            }
        }

        // MAILSORT_Mailsort
        private void execute_complete()
        {
            try
            {
                //update the mailsort jobs
                Parameter p = null;
                // Updates the job's Mailsort section in the shared Hlp.Jobs store. The started,
                // updated and completed dates all receive the current time.
                p = Hlp.Jobs.GetParameter("Mailsort", Hlp.JobID);
                p.SetItemValue("service_id", serviceID.ToString());
                p.SetItemValue("barcode_option", Hlp.Mailsort.Service.BarcodeOption);
                p.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
                p.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
                p.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
                p.SetItemValue("result_files_folder", process.ResultFilesFolder);
                p.SetItemValue("jobs_file_name", process.JobsFileName);
                p.SetItemValue("job_reference", process.Job.GetItemValue("job_reference"));
                p.SetItemValue("status", "");
                Hlp.Jobs.Save(true);

                // if mailmark service then create a new record in mailmark jobs
                if (process.IsMailmark)
                {
                    //update the mailmark section
                    Parameter p1 = null;
                    p1 = Hlp.Jobs.GetParameter("Mailmark", Hlp.JobID);
                    p1.SetItemValue("service_id", serviceID.ToString());
                    p1.SetItemValue("mailmark_sap_code", service.MailmarkSAPCode);
                    p1.SetItemValue("result_files_folder", process.ResultFilesFolder);
                    p1.SetItemValue("jobs_file_name", process.JobsFileName);
                    p1.SetItemValue("eligible_total_items", process.Eligible_total_items.ToString());
                    p1.SetItemValue("item_count", process.Eligible_total_items.ToString());
                    p1.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
                    p1.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
                    p1.SetItemValue("job_reference", process.Job.GetItemValue("job_reference"));
                    p1.SetItemValue("produce_barcode_images", process.Job.GetItemValue("produce_barcode_images"));
                    p1.SetItemValue("mmk_job_status_code", "10"); // base status code to indicate that a job has been started
                    p1.SetItemValue("mmk_job_status_description", "Mailmark stage 1 complete");
                    Hlp.Jobs.Save(true);
                    // The Open Mailmark button is enabled only after the Mailmark section has been
                    // written.
                    cmdMailmark.Enabled = true;
                }
                else
                {
                    // For services other than Mailmark, any Mailmark section for this job is
                    // removed from both stores, so no stale Mailmark entry is left.
                    process.Jobs.Delete("Mailmark", Hlp.JobID);
                    Hlp.Jobs.Delete("Mailmark", Hlp.JobID);
                }

                process.Jobs.Save(true);

                //increment the NextJobID
                Int64 currentJobID = Convert.ToInt64(Hlp.JobID);
                // A stored value of 0 is treated as 1. The counter moves on only when this job
                // used it. For example, with JobID "42" and NextJobID 42, 43 is stored; with
                // NextJobID 50, nothing changes.
                Int64 nextJobID = Hlp.Jobs.GetItemValueLong("AAA", "NextValues", "NextJobID");
                if (nextJobID == 0) { nextJobID += 1; }
                if (currentJobID == nextJobID) { nextJobID += 1; Hlp.Jobs.SetItemValue("AAA", "NextValues", "NextJobID", nextJobID.ToString()); }
                //update the LastSelectJobID
                Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", Hlp.JobID);

                Hlp.Jobs.Save(true);
            }
            catch (Exception e)
            {
                string err = e.Message;
            }
        }
        
        // MAILSORT_Mailsort
        private void checkIfPaymentNeeded()
        {
            // Runs after part 2 and only when Mailsort is not allowed. It leaves the job at the
            // sample stage and waits for the user to pay.
            if (!allowMailsort)
            {
                // timerProcess_Tick restarts the timer after this step returns, but processStep is
                // already empty, so ticks stay idle until Pay Online sets a step.
                timerProcess.Stop();
                run = false;
                payment_needed = true;
                // Creates the online order and sets feePaypal, which the message below shows.
                create_order_on_website();

                Hlp.SetProgressMessage("Pre-process complete. Click 'Pay Online' button if you want to order the full data set.");
                txtStatus.Text = Hlp.ProgressMessage;
                // Pulls the bar back to 50 after executePart2 set it to 100, marking only the
                // pre-processing as done.
                Hlp.ProgressPercent = 50;
                statusBarUpdate();

                // In both branches, the Pay Online button is enabled and the pay-as-you-go notice
                // with the fee is shown.
                if (process.IsMailmark)
                {
                    cmdPayOnline.Enabled = true;
                    MessageBox.Show("The system is currently in PAY-AS-YOU-GO mode and therefore you will need to make a payment of £" + feePaypal + " + VAT before the full set of files is produced." + "\n\nYou may explore the computer planning report and sample files free of charge." + "\n\nIf you wish to make the above payment please click the \n'Pay Online' button. This will open our website (in a browser window) from where you can make your payment." + "\n\nIf you are a frequent user, you may wish to open a desktop processing account with us. Please see our website (www.ixlelix.com) for further details.", "PAY-AS-YOU-GO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    cmdPayOnline.Enabled = true;
                    MessageBox.Show("The system is currently in PAY-AS-YOU-GO mode and therefore you will need to make a payment of £" + feePaypal + " + VAT before the full set of files is produced." + "\n\nYou may explore the computer planning report and sample files free of charge." + "\n\nIf you wish to make the above payment please click the \n'Pay Online' button. This will open our website (in a browser window) from where you can make your payment." + "\n\nIf you are a frequent user, you may wish to open a desktop processing account with us. Please see our website (www.ixlelix.com) for further details.", "PAY-AS-YOU-GO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Opens the results folder so the user can look at the sample files and the
                // planning report.
                cmdOpenResultsFolder_Click(null, null);
                cmdNext.Enabled = true;
                cmdBack.Enabled = true;
                cmdOpenResultsFolder.Enabled = true;
            }
        }


        // MAILSORT_Mailsort
        private void setProcessPermissions()
        {
            // Copies the form's current flags into process and sets the output switches to match:
            // full address files, line listing, containers and XML report when Mailsort is
            // allowed, otherwise only the sample address file.
            process.AllowMailsort = allowMailsort;
            process.AllowBarcoding = allowBarcoding;
            process.AllowMailmark = allowMailmark;
            process.AllowMailsortUKMail = allowMailsortUKMail;
            process.AllowMailmarkUKMail = allowMailmarkUKMail;

            if (process.AllowMailsort)
            {
                process.WriteAddressesPostTownsMatchedFile = true;
                process.WriteAddressesNotMatchedFile = true;
                process.WriteAddressesSampleFile = false;
                process.WriteAddressesFile = true;
                process.WriteLineListing = true;
                process.WriteContainers = true;
                process.WriteReportXML = true;
            }
            else
            {
                process.WriteAddressesSampleFile = true;
                process.WriteAddressesFile = false;
                process.WriteLineListing = false;
                process.WriteContainers = false;
                process.WriteReportXML = false;
            }

        }


        // MAILSORT_Mailsort
        private void executePart1XXX()
        {
            try
            {
                execute_Init();

                if (!process.runDpsOnline)
                {
                    process.Execute();
                    //update the job file
                    execute_complete();
                }

            }
            catch (Exception e)
            {
                string err = e.Message;
            }

            if (!allowMailsort)
            {
                timerStatus.Stop();
                create_order_on_website();

                Hlp.SetProgressMessage("Pre-process complete. Click 'Pay Online' button if you want to order the full data set.");
                txtStatus.Text = Hlp.ProgressMessage;
                Hlp.ProgressPercent = 50;
                statusBarUpdate();

                run = false;

                if (MessageBox.Show("Mailsort pre-processing is now complete. Do you want to open the results folder?", "Open results folder", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) { cmdOpenResultsFolder_Click(null, null); }
                if (process.IsMailmark)
                {
                    cmdPayOnline.Enabled = false;
                    MessageBox.Show("Unfortunately Mailmark is currently not supported in PAY-AS-YOU-GO mode, but it will be included in the near future." + "\n\nYou may explore the computer planning report and sample files free of charge and also continue to the Mailmark section, albeit in TEST mode.", "PAY-AS-YOU-GO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    cmdPayOnline.Enabled = true;
                    MessageBox.Show("The system is currently in PAY-AS-YOU-GO mode and therefore you will need to make a payment of £" + feePaypal + " + VAT before the full set of files is produced." + "\n\nYou may explore the computer planning report and sample files free of charge." + "\n\nIf you wish to make the above payment please click the \n'Pay Online' button. This will open our website (in a browser window) from where you can make your payment." + "\n\nIf you are a frequent user, you may wish to open a desktop processing account with us. Please see our website (www.ixlelix.com) for further details." + "\n\nNB! This process is GDPR safe. None of the data from your mailing file has left your PC during this process.", "PAY-AS-YOU-GO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                cmdNext.Enabled = true;
                cmdBack.Enabled = true;
                cmdOpenResultsFolder.Enabled = true;
            }
        }



        private void executePart2()
        {
            // Cleared first so the tick loop idles after part 2, whatever its outcome.
            processStep = "";

            // Needed before Execute_Part2, because after payment the raised flags must switch
            // process from sample output to full output.
            setProcessPermissions();

            if (process.Execute_Part2())
            {
                if (process.IsMailmark)
                {
                    // Updates the job's Mailmark section in process.Jobs with the completion date,
                    // item count and barcode image option from part 2.
                    Parameter p1 = process.Jobs.GetParameter("Mailmark", process.Job.Name);
                    p1.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
                    p1.SetItemValue("eligible_total_items", process.Job.GetItemValue("eligible_total_items"));
                    p1.SetItemValue("produce_barcode_images", process.Job.GetItemValue("produce_barcode_images"));

                    // Keys are "a_p" followed by the encrypted field name, and the values are
                    // encrypted with ekey. Only paid runs keep the order and job numbers; unpaid
                    // runs blank them.
                    if (paid) // basic paid processing offering
                    {
                        p1.SetItemValue("a_p" + Encrypter.Encrypt("orderid", ekey), Encrypter.Encrypt(orderID.ToString(), ekey));
                        p1.SetItemValue("a_p" + Encrypter.Encrypt("jobid", ekey), Encrypter.Encrypt(process.JobID, ekey));
                        // The product ID was stored in the job already encrypted by
                        // create_order_on_website, so it is copied as it is, without encrypting it
                        // again.
                        string productID = process.Job.GetItemValue("a_p" + Encrypter.Encrypt("product_id", ekey));
                        p1.SetItemValue("a_p" + Encrypter.Encrypt("product_id", ekey), productID);
                    }
                    else // it's just a processing offering
                    {
                        p1.SetItemValue("a_p" + Encrypter.Encrypt("orderid", ekey), "");
                        p1.SetItemValue("a_p" + Encrypter.Encrypt("jobid", ekey), "");
                    }
                }
                // Records result paths and dates in Hlp.Jobs and moves the job counter on. The
                // Save that follows writes the Mailmark changes made to process.Jobs.
                execute_complete();
                process.Jobs.Save(true);
                if (allowMailsort) { Hlp.SetProgressMessage("Processing complete"); }
            }

            // Status polling ends here, so the final progress text is copied into txtStatus
            // directly.
            timerStatus.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;

            // The completion prompts appear only for full runs. For sample runs,
            // checkIfPaymentNeeded shows the payment notice after this method returns.
            if (allowMailsort)
            {
                if (paid)
                {
                    MessageBox.Show("Payment has been received. Please find your VAT receipt/invoice in the results folder along with the other data", "Payment", MessageBoxButtons.OK);
                }
                // For Mailmark, going straight to Mailmark is offered first, and the results
                // folder only if that is declined.
                if (process.IsMailmark)
                {
                    if (MessageBox.Show("Mailsort processing is now complete. Do you want to go straight to the mailmark system?", "Go to Mailmark", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) { cmdMailmark_Click(null, null); }
                    else if (MessageBox.Show("Do you want to open the results folder?", "Open results folder", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) { cmdOpenResultsFolder_Click(null, null); }
                }
                else
                {
                    if (MessageBox.Show("Mailsort processing is now complete. Do you want to open the results folder?", "Open results folder", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) { cmdOpenResultsFolder_Click(null, null); }
                }
            }

            Hlp.Jobs.Save(true);
            cmdNext.Enabled = true;
            cmdBack.Enabled = true;
            cmdPayOnline.Enabled = false;
            cmdOpenResultsFolder.Enabled = true;
        }

        private void execute1()
        {
            try
            {
                // Cleared first, so an exception or a false result from any stage leaves the chain
                // idle.
                processStep = "";

                execute_Init();
                setProcessPermissions();

                // Stages run in order: CSV import, optional ISort pass, then matching. A false
                // result from any of them stops the chain here.
                if (process.ImportCsv())
                {
                    if (process.runISort) { process.Execute_ISort1(); }
                    // Matching runs only with more than two records loaded. For example, with 2
                    // records it is skipped and the step stays empty.
                    if (process.MailsortRecords.Count > 2)
                    {
                        if (process.Execute_Matching()) { processStep = "runDPS"; }
                    }
                }
            }
            catch (Exception e)
            {
                // On error the message is shown and Back and Finish are enabled again, so the user
                // is not stuck on a disabled form.
                string err = e.Message;
                MessageBox.Show("Error: " + err, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmdNext.Enabled = true;
                cmdBack.Enabled = true;
            }
        }

        private void execute2()
        {
            processStep = "";
            Hlp.SetProgressMessage("Processing selections");
            // Stats run only if selections succeed, and execute3 is scheduled only if both
            // succeed.
            if (process.Execute_Selections()) { if (process.Execute_Stats()) { processStep = "execute3"; } }
        }

        private void execute3()
        {
            executePart2();
            // Runs after part 2, so sample output already exists when the payment notice asks the
            // user to pay.
            checkIfPaymentNeeded();
        }

        private void paymentReceived()
        {
            Hlp.SetProgressMessage("Payment received...");
            txtStatus.Text = Hlp.ProgressMessage;

            // Full permission follows the payment check. executePart2 re-applies these flags to
            // process and produces the full output over the sample run.
            allowMailsort = true;
            allowMailmark = true;
            allowBarcoding = true;
            allowMailsortUKMail = true;
            allowMailmarkUKMail = true;
            cmdPayOnline.Enabled = false;
            executePart2();
        }

        private void runDPS()
        {
            try
            {
                processStep = "";
                // When PIF matching is disabled, the DPS codes already in the data are kept and
                // DPS matching is skipped.
                if (process.DisablePifMatching == true)
                {
                    Hlp.SetProgressMessage("Using existing DPS codes");
                    process.runDps = false;
                }
                if (process.runDps)
                {
                    if (process.runDpsOnline)
                    {
                        Hlp.SetProgressMessage("Online DPS matching started");
                        // Writes the request file, creates the DPS order that uploads it, and then
                        // hands over to waitForDPS polling.
                        process.WriteOnlineDPSRequest();
                        create_order_on_website_dps();
                        processStep = "waitForDPS";
                    }
                    else
                    {
                        // Local matching has to succeed; otherwise the thrown exception reaches
                        // the catch below, which reports it and re-enables the buttons.
                        if (!process.Execute_DPS()) { throw new Exception("DPS matching failed"); }
                        processStep = "execute2";
                    }
                }
                else
                {
                    processStep = "execute2";
                }
            }
            catch (Exception e)
            {
                string err = e.Message;
                MessageBox.Show("Error: " + err, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmdNext.Enabled = true;
                cmdBack.Enabled = true;
            }
        }

        private void statusBarUpdate()
        {
            toolStripStatusLabel1.Text = Hlp.StatusBarMessage;
            // ToolStripProgressBar.Value must lie between Minimum and Maximum, 0 to 100 by
            // default. Values set in this form are 1, 50, 100 and the DPS-progress values up to
            // about 81.
            toolStripProgressBar1.Value = Hlp.ProgressPercent;

            // The label and the bar are hidden while they have nothing to show: an empty message
            // or a percentage of 0.
            if (Hlp.StatusBarMessage != "") { toolStripStatusLabel1.Visible = true; } else { toolStripStatusLabel1.Visible = false; }
            if (Hlp.ProgressPercent > 0) { toolStripProgressBar1.Visible = true; } else { toolStripProgressBar1.Visible = false; }

            Hlp.DoEvents();
        }

        private void cmdMailmark_Click(object sender, EventArgs e)
        {
            bool goOn = true;
            // Without Mailmark permission, the user must confirm with OK to continue in test mode.
            // Cancel stops here.
            if (!allowMailmark)
            {
                if (MessageBox.Show("The system is currently in PAY-AS-YOU-GO mode and therefore you will need to make a payment of £" + feePaypal + " + VAT before the full set of files is produced." + "\n\nYou may explore the computer planning report and sample data files free of charge. You may also proceed to the Mailmark section, albeit in test mode only. In this mode the Mailmark section is fully functional, but can it can only process a maximum of 200 records. Click 'OK' to do this." + "\n\nIf you wish to make the above payment please click 'Cancel' followed by the 'Pay Online' button. This will open our website (in a browser window) from where you can make your payment." + "\n\nNB! Please note that once you have moved away from this screen, you cannot return and pay later. If you wish to do this, you will need to run a new job with the same data.", "PAY-AS-YOU-GO", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.OK) { goOn = false; }
            }
            if (goOn)
            {
                Dialog_SupplyChain_Select f2 = new Dialog_SupplyChain_Select();
                // Centres the dialog over this form using integer division. For example, X at 100,
                // Width 750 and dialog width 400 give 100 + 175 = 275.
                f2.X = Location.X + Convert.ToInt32(((Width - f2.Width) / 2));
                f2.Y = Location.Y + Convert.ToInt32(((Height - f2.Height) / 2));

                // The form is hidden while the dialog is modal and shown again if the dialog is
                // not confirmed or the setup below fails.
                this.Hide();
                if (f2.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // An OK result with an empty Hlp.DialogMessage changes nothing.
                    if (Hlp.DialogMessage != "")
                    {
                        try
                        {
                            Parameter p = process.Jobs.GetParameter("Mailmark", process.Job.Name);
                            // If the full addresses.csv is missing but the sample file exists, as
                            // after an unpaid run, the Mailmark job is pointed at the sample file.
                            if (!Hlp.FileExists(process.ResultFilesFolder + @"\mailsort\addresses.csv") && Hlp.FileExists(process.ResultFilesFolder + @"\mailsort\addresses_sample.csv"))
                            {
                                p.SetItemValue("data_file_name", process.ResultFilesFolder + @"\mailsort\addresses_sample.csv");
                            }
                            // The supply chain, a manifest ID of "0" and the item count are
                            // written to both stores, process.Jobs and Hlp.Jobs, and each is
                            // saved.
                            p.SetItemValue("supply_chain_id", f2.SupplyChainID);
                            p.SetItemValue("manifest_id", "0");
                            p.SetItemValue("item_count", process.Eligible_total_items.ToString());
                            process.Jobs.Save(true);
                            Parameter p1 = Hlp.Jobs.GetParameter("Mailmark", process.Job.Name);
                            p1.SetItemValue("supply_chain_id", f2.SupplyChainID);
                            p1.SetItemValue("manifest_id", "0");
                            p1.SetItemValue("progress_status_desc", "Ready to process");
                            p1.SetItemValue("item_count", process.Eligible_total_items.ToString());
                            Hlp.Jobs.Save(true);
                            Cursor.Current = Cursors.WaitCursor;
                            // Mailmark_Job opens without blocking, and this form is hidden rather
                            // than closed, so FormClosed does not run here.
                            Mailmark_Job f3 = new Mailmark_Job();
                            f3.PreviousFormName = Name;
                            f3.JobID = process.JobID;
                            f3.SupplyChainID = f2.SupplyChainID;
                            f3.UseEnvironment = f2.UseEnvironment;
                            f3.Show();
                            f3.Icon = Icon;
                            f3.Location = Location;
                            Hide();
                            Cursor.Current = Cursors.Default;
                        }
                        catch (Exception err)
                        {
                            // Shows this form again, so a failure does not leave the user with no
                            // visible window.
                            Show();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Error: " + err.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else { Show(); }
            }
        }

        private void CheckAllowed()
        {
            // Permissions come from the web service client at load time. Only payment changes them
            // later.
            allowMailsort = Hlp.MsoWS.AllowMailsort;
            allowMailmark = Hlp.MsoWS.AllowMailmark;
            allowBarcoding = Hlp.MsoWS.AllowBarcoding;
            allowMailsortUKMail = Hlp.MsoWS.AllowMailsortUKMail;
            allowMailmarkUKMail = Hlp.MsoWS.AllowMailmarkUKMail;
        }

        private void waitForPayment()
        {
            toolStripStatusLabel1.Text = "Checking for payment...";
            Hlp.DoEvents();

            // Fetches the processing order without prices. A failed call leaves every field and
            // the step unchanged, so polling goes on.
            ProcessorResponse r = Hlp.MsoWS.Desktop_GetOrder(orderID, false);
            if (r.Success)
            {
                // The order counts as settled only when it is final, 100 percent complete, and its
                // Accepted code is "P", "A" or "I".
                if (r.Order.FinalProcess == "Y" && r.Order.PercentComplete == 100)
                {
                    if (r.Order.Accepted == "P" || r.Order.Accepted == "A" || r.Order.Accepted == "I")
                    {
                        // The key and value are encrypted with ekey with the order number
                        // appended, so they differ from the entries encrypted with ekey alone.
                        process.Job.SetItemValue("a_p" + Encrypter.Encrypt("order_accepted", ekey + orderID.ToString()), Encrypter.Encrypt(r.Order.Accepted, ekey + orderID.ToString()));
                        process.Job.SetItemValue("a_p" + Encrypter.Encrypt("transaction_id", ekey + orderID.ToString()), Encrypter.Encrypt(r.Order.ProcessingStatus, ekey + orderID.ToString()));

                        // Saves the invoice PDF into the results folder. paid is then set true
                        // below whatever this returns.
                        paid = download_invoice(orderID, r.Order.Download);

                        // record the resulting status in the jobs file
                        Hlp.Jobs.GetParameter("Mailsort", Hlp.JobID).SetItemValue("status", "Paid");
                        process.Jobs.Save(true);

                        // A 500 ms interval with the step set to paymentReceived makes the next
                        // tick run the full processing.
                        paid = true;
                        processStep = "paymentReceived";
                        timerProcess.Interval = 500;
                    }
                }
            }
            // Puts back the waiting text and lets the status bar repaint before returning.
            toolStripStatusLabel1.Text = "Waiting for payment...";
            Hlp.DoEvents();
        }

        private void create_order_on_website()
        {
            ProcessorOrder order = new ProcessorOrder();
            order.CustomerID = Hlp.CustomerID;
            // The product ID depends on three things: whether the service is Mailmark, the
            // produce_barcode_images setting, and the service's SortOption. This gives four
            // Mailmark values and two others.
            if (process.IsMailmark)
            {
                if (process.Job.GetItemValue("produce_barcode_images") == "Y") { if (service.SortOption == "Unsorted") { order.ProductID = 906; } else { order.ProductID = 904; } } else { if (service.SortOption == "Unsorted") { order.ProductID = 905; } else { order.ProductID = 903; } }

            }
            else
            {
                if (service.SortOption == "Low Sort") { order.ProductID = 902; } else { order.ProductID = 901; }
            }

            // Sends the pre-processing results from the job to the website as ID/value items.
            // These include eligible items, unmatched addresses, net cost and the job reference.
            order.Items = new Items();
            order.Items.Add(new Item { Id = "eligible_total_items", Value = process.Job.GetItemValue("eligible_total_items") });
            order.Items.Add(new Item { Id = "address_notmatched", Value = process.Job.GetItemValue("address_notmatched") });
            order.Items.Add(new Item { Id = "total_net_cost", Value = process.Job.GetItemValue("total_net_cost") });
            order.Items.Add(new Item { Id = "postcode_level_eligible_items", Value = process.Job.GetItemValue("postcode_level_eligible_items") });
            order.Items.Add(new Item { Id = "dps_matched", Value = process.Job.GetItemValue("dps_matched") });
            order.Items.Add(new Item { Id = "selection_count", Value = process.Job.GetItemValue("selection_count") });
            order.Items.Add(new Item { Id = "orderRef", Value = process.Job.GetItemValue("job_reference") });
            // The order is created already marked as uploaded, processed, final and not accepted,
            // at 90 percent.
            order.ProcessType = "P";
            order.FileUploaded = "Y";
            order.Processed = "Y";
            order.Accepted = "N";
            order.FinalProcess = "Y";
            order.PercentComplete = 90;

            // If this call fails, orderID stays 0 and feePaypal stays empty, so the fee in the
            // later notice is blank.
            ProcessorResponse r1 = Hlp.MsoWS.Desktop_NewJob(order);
            if (r1.Success)
            {
                orderID = r1.OrderID;
                sessionToken = r1.SessionToken;
                // Stores the job, order, customer and product IDs and the accepted flag in the
                // job, each encrypted with ekey, then saves the jobs file.
                process.Job.SetItemValue("a_p" + Encrypter.Encrypt("job_id", ekey), Encrypter.Encrypt(Hlp.JobID, ekey));
                process.Job.SetItemValue("a_p" + Encrypter.Encrypt("order_id", ekey), Encrypter.Encrypt(orderID.ToString(), ekey));
                process.Job.SetItemValue("a_p" + Encrypter.Encrypt("customer_id", ekey), Encrypter.Encrypt(r1.CustomerID.ToString(), ekey));
                process.Job.SetItemValue("a_p" + Encrypter.Encrypt("product_id", ekey), Encrypter.Encrypt(order.ProductID.ToString(), ekey));
                process.Job.SetItemValue("a_p" + Encrypter.Encrypt("order_accepted", ekey), Encrypter.Encrypt(order.Accepted, ekey));
                process.Jobs.Save();


                Int64 total_items = process.Job.GetItemValueLong("total_items");
                Int64 address_notmatched = process.Job.GetItemValueLong("address_notmatched");
                Double total_net_cost = Convert.ToDouble(process.Job.GetItemValue("total_net_cost"));
                Double postcode_level_eligible_percents = Convert.ToDouble(process.Job.GetItemValue("postcode_level_eligible_percents"));
                Double dps_matched_percents = Convert.ToDouble(process.Job.GetItemValue("dps_matched_percents"));
                Int64 selection_count = process.Job.GetItemValueLong("selection_count");
                Hlp.MsoWS.Processor_UpdateStatus_PreprocessComplete(orderID, total_items, address_notmatched, total_net_cost, postcode_level_eligible_percents, dps_matched_percents, selection_count);

                // Marks the order at 90 percent, "Stage 1 complete", after the summary figures
                // have been sent.
                Hlp.MsoWS.Processor_UpdateStatus(orderID, "Y", "Y", 90, "Stage 1 complete");


                //--- get order prices
                ProcessorResponse rp = Hlp.MsoWS.Desktop_GetOrder(orderID, true);
                // The order is fetched again with prices, so the fee item can be read.
                if (rp.Success)
                {
                    feePaypal = rp.Order.Items.GetValueFromId("feePaypal");

                    //--- upload the planning report to the order
                    string processingFolder = Hlp.CurrentJob.GetItemValue("result_files_folder") + @"\mailsort";
                    if (Hlp.FolderExists(processingFolder))
                    {
                        string fileServer = Hlp.MsoWS.Path_Download;
                        // The target is the download path, a backslash and the seven-digit order
                        // number, then "_P_" and the pickup ID. For example, order 1234 gives
                        // 0001234_P_ followed by the pickup ID.
                        string targetId = String.Format("{0}\\{1}_P_{2}", fileServer, rp.OrderID.ToString("0000000"), rp.Order.PickupID);
                        Hlp.MsoWS.Processor_UploadFile(processingFolder + @"\report_cpr.htm", "report_cpr.htm", targetId);
                    }
                }
            }
        }

        private void create_order_on_website_dps()
        {
            ProcessorOrder order = new ProcessorOrder();
            order.CustomerID = Hlp.CustomerID;
            // A separate order is created only for DPS matching, with its own number held in
            // orderIdDps.
            order.ProductID = 950;
            order.ProcessType = "Z";
            order.FileUploaded = "N";
            order.Processed = "N";
            order.Accepted = "N";
            order.FinalProcess = "N";

            string processingFolder = Hlp.CurrentJob.GetItemValue("result_files_folder") + @"\mailsort";
            // Removes request and return files left from an earlier run, so stale files are not
            // uploaded or applied.
            Hlp.DeleteFile(processingFolder + @"\dps_request.zip");
            Hlp.DeleteFile(processingFolder + @"\dps_return.csv");
            Hlp.DeleteFile(processingFolder + @"\dps_return.zip");

            ProcessorResponse r1 = Hlp.MsoWS.Desktop_NewJob(order);
            if (r1.Success)
            {
                orderIdDps = r1.OrderID;

                //--- load dps request file into an order
                ProcessorResponse rp = Hlp.MsoWS.Desktop_GetOrder(orderIdDps, false);
                if (rp.Success)
                {
                    string folder = Hlp.CurrentJob.GetItemValue("result_files_folder") + @"\mailsort";
                    // The request CSV written by WriteOnlineDPSRequest is zipped, uploaded under
                    // the order's "_R_" target and marked as uploaded.
                    if (Hlp.FileExists(folder + @"\dps_request.csv"))
                    {
                        Hlp.ZipAddToZipFile(folder + @"\dps_request.zip", folder + @"\dps_request.csv", "dps_request.csv");
                        string fileServer = Hlp.MsoWS.Path_Download;
                        string targetId = String.Format("{0}\\{1}_R_{2}", fileServer, orderIdDps.ToString("0000000"), rp.Order.PickupID);
                        Hlp.MsoWS.Processor_UploadFile(folder + @"\dps_request.zip", "dps_request.zip", targetId);
                        Hlp.MsoWS.Processor_SetFileUploaded(orderIdDps);
                    }
                }
            }
            // The local request and return files are deleted whether or not the upload happened.
            Hlp.DeleteFile(processingFolder + @"\dps_request.csv");
            Hlp.DeleteFile(processingFolder + @"\dps_request.zip");
            Hlp.DeleteFile(processingFolder + @"\dps_return.csv");
            Hlp.DeleteFile(processingFolder + @"\dps_return.zip");

            // The first DPS status poll comes 3 seconds after this step.
            timerProcess.Interval = 3000;
        }

        private void waitForDPS()
        {
            long percentComplete = 0;

            // Polls the DPS order. At 90 percent or more, the return file is downloaded and
            // applied; otherwise progress is shown and the next poll is set for 5 seconds.
            ProcessorResponse r = Hlp.MsoWS.Desktop_GetOrder(orderIdDps, false);
            if (r.Success)
            {
                percentComplete = r.Order.PercentComplete;
                if (percentComplete >= 90)
                {
                    // Set before downloading, so if applying fails the chain stays on "status" and
                    // does nothing while the timer keeps ticking.
                    processStep = "status";
                    download_dps_return(r.OrderID, r.Order.PickupID);
                    if (apply_website_dps())
                    {
                        processStep = "execute2";
                        timerProcess.Interval = 500;
                        Hlp.SetProgressMessage("Online DPS matching completed");
                    }
                }
                else
                {
                    // Maps remote progress into the range from 5 upward, and Convert.ToInt16
                    // rounds the result. For example, 40 percent gives 5 + 34 = 39, and 89 percent
                    // gives 80.65, which rounds to 81.
                    Hlp.ProgressPercent = Convert.ToInt16(5 + (percentComplete * 0.85));
                    // Example: 42 gives "Matching DPS: 42%", padded with spaces to 35 characters.
                    Hlp.StatusBarMessage = String.Format("Matching DPS: {0}%", percentComplete.ToString("0")).PadRight(35, ' ');
                    Hlp.DoEvents();

                    timerProcess.Interval = 5000;
                }
            }
        }


        private bool apply_website_dps()
        {
            bool returnValue = false;
            try
            {
                // Prefers the v2 return file and falls back to dps_return.csv. If neither exists,
                // nothing is applied and false is returned.
                string fileName = Hlp.CurrentJob.GetItemValue("result_files_folder") + @"\mailsort\dps_return_v2.csv";
                if (!Hlp.FileExists(fileName)) { fileName = Hlp.CurrentJob.GetItemValue("result_files_folder") + @"\mailsort\dps_return.csv"; }
                if (Hlp.FileExists(fileName))
                {
                    long count = 0;
                    long processedRec = 1;
                    string[] fields = null;

                    StreamReader sr = new StreamReader(fileName);

                    // In the v2 format, the file's first line is paired with the first record and
                    // skipped. Each later line must start with that record's index, and its second
                    // field becomes the DPS code.
                    if (fileName.Contains("dps_return_v2"))
                    {
                        foreach (MailsortRecord m in process.MailsortRecords)
                        {
                            // because the original MailsortRecord does not include Id, we need to extract it here
                            string datarow = sr.ReadLine().Trim();
                            if (count > 0)
                            {
                                fields = Hlp.SplitSpecial(datarow, ",");
                                // Example: the third record, with count 2, needs a line starting
                                // with 2. Any other number throws, naming that record.
                                if (Convert.ToInt64(fields[0]) == count)
                                {
                                    m.DPS = fields[1];
                                    processedRec++;
                                }
                                else
                                {
                                    throw new Exception("Something went wrong with the online DPS matching at record no " + count.ToString());
                                }
                            }
                            count++;
                        }
                        // For N records, count ends at N, and processedRec ends at N only if every
                        // line after the first matched.
                        if (count != processedRec)
                        {
                            throw new Exception(String.Format("Something went wrong with the online DPS matching at record no. Only {0} of {1} records were returned ", processedRec.ToString(), count.ToString()));
                        }
                    }
                    else
                    {
                        // The older format has no ID column: each line holds one DPS code, given
                        // to the records in order, starting with the first.
                        foreach (MailsortRecord m in process.MailsortRecords)
                        {
                            string dps = sr.ReadLine().Trim();
                            m.DPS = dps;
                        }
                    }
                    // The reader is closed before the deletes below, so the return files are not
                    // held open while they are deleted.
                    sr.Close();
                    sr.Dispose();

                    string folder = Hlp.CurrentJob.GetItemValue("result_files_folder") + @"\mailsort";
                    Hlp.DeleteFile(folder + @"\dps_request.csv");
                    Hlp.DeleteFile(folder + @"\dps_request.zip");
                    Hlp.DeleteFile(folder + @"\dps_return.csv");
                    Hlp.DeleteFile(folder + @"\dps_return.zip");
                    Hlp.DeleteFile(folder + @"\dps_return_v2.csv");
                    Hlp.DeleteFile(folder + @"\dps_return_v2.zip");
                    // True only after every record was assigned and the files were removed. Any
                    // exception is shown in the catch, and false is returned.
                    returnValue = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Online DPS Matching", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return returnValue;
        }

        private Boolean download_dps_return(long orderID, string downloadID)
        {
            Boolean returnValue = false;
            string processingFolder = process.Job.GetItemValue("result_files_folder") + @"\mailsort";
            if (Hlp.FolderExists(processingFolder))
            {
                string fileServer = Hlp.MsoWS.Path_Download;
                // The download path is the base URL from Hlp, then /download/, the seven-digit
                // order number, _R_ and the pickup ID. For example, order 5678 gives 0005678_R_
                // followed by the pickup ID.
                string url = String.Format("{0}/download/{1}_R_{2}", Hlp.UrlIxleLix, orderID.ToString("0000000"), downloadID);

                // The v2 return zip is tried first, and the older dps_return.zip only when the
                // first attempt leaves returnValue false.
                string fileName = @"dps_return_v2.zip";
                string zipFile = processingFolder + @"\" + fileName;
                Hlp.DownloadWebFile(url + @"/" + fileName, zipFile, true);
                if (Hlp.FileExists(zipFile))
                {
                    // dps_return_v2.zip is unpacked to dps_return_v2.csv, the file name
                    // apply_website_dps looks for first.
                    string csvFile = zipFile.Replace(".zip", ".csv");
                    Response zipClass = Hlp.ZipUnzipCSVFile(zipFile, csvFile);
                    if (zipClass.Success && Hlp.FileExists(csvFile)) { returnValue = true; }
                    returnValue = true;
                }
                if (!returnValue)
                {
                    fileName = @"dps_return.zip";
                    zipFile = processingFolder + @"\" + fileName;
                    Hlp.DownloadWebFile(url + @"/" + fileName, zipFile, true);
                    if (Hlp.FileExists(zipFile))
                    {
                        string csvFile = zipFile.Replace(".zip", ".csv");
                        Response zipClass = Hlp.ZipUnzipCSVFile(zipFile, csvFile);
                        if (zipClass.Success && Hlp.FileExists(csvFile)) { returnValue = true; }
                        returnValue = true;
                    }
                }
            }
            return returnValue;
        }

        private Boolean download_invoice(long orderID, string downloadID)
        {
            Boolean returnValue = false;
            string processingFolder = process.Job.GetItemValue("result_files_folder") + @"\mailsort";
            if (Hlp.FolderExists(processingFolder))
            {
                string fileServer = Hlp.MsoWS.Path_Download;
                // Uses the same "_R_" download path format as the DPS return, with the order's
                // Download value as the ID.
                string url = String.Format("{0}/download/{1}_R_{2}", Hlp.UrlIxleLix, orderID.ToString("0000000"), downloadID);

                // The invoice is named after the zero-padded order number. For example, order 1234
                // gives 0001234_invoice.pdf in the mailsort results folder.
                string fileName = String.Format(@"{0}_invoice.pdf", orderID.ToString("0000000"));
                string pdfFile = processingFolder + @"\" + fileName;
                Hlp.DownloadWebFile(url + @"/" + fileName, pdfFile, true);
                // Success here only means the file exists after the download attempt.
                if (Hlp.FileExists(pdfFile)) { returnValue = true; }
            }
            return returnValue;
        }
    }
}
