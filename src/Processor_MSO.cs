/*
 * Runs one mailsort order from start to finish and then closes the form. A one-shot timer starts
 * the job, which downloads and unzips the order's uploaded data file, fills a Parameter set from
 * the order's items, runs MailsortProcessing, saves the result figures, and zips and uploads the
 * sample and full result files. While the job runs, a second timer copies Hlp's shared progress
 * values to the labels and forwards them to the website. resultFilesFolder and mailsortFolder are
 * set at the start of runJob_Mailsort and read by every zip and upload helper, so those helpers
 * only work after that point.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class Processor_MSO : Form
    {
        /// <summary>
        /// Base folder for the job's files. runJob_Mailsort appends "\\" and the seven-digit job id
        /// before anything uses it, and GetCSVFile_Mailsort deletes and recreates it, so stale
        /// files from an earlier run of the same order are removed.
        /// </summary>
        private string resultFilesFolder = "";
        /// <summary>
        /// The "mailsort" subfolder of the result folder. Every zip and upload helper does nothing
        /// when this folder does not exist.
        /// </summary>
        private string mailsortFolder = "";

        /// <summary>
        /// Order and Customer are only set by the second constructor, and startJob and timer2_Tick
        /// dereference them, so a form built with the parameterless constructor cannot run a job.
        /// </summary>
        public ProcessorOrder Order;
        public ProcessorCustomer Customer;
        /// <summary>
        /// Copy of Order.OrderID taken when the job starts, and used for every status and database
        /// call.
        /// </summary>
        private long orderID;

        public string ProcessorName = "";

        /// <summary>
        /// Highest raw Hlp.ProgressPercent already forwarded. A routine update goes out only when
        /// the current value is above it; runNow bypasses this check.
        /// </summary>
        private int progressPercent;
        private string progressMessage = "";
        private string progressProcessed = "";
        private string progressFinal = "";
        private int progresscountdown;
        /// <summary>
        /// Earliest time the next non-forced website update may be sent. It is pushed two seconds
        /// ahead after each update.
        /// </summary>
        private DateTime next_update_webstatus;
        /// <summary>
        /// These two flags record that the stage-1 summary and the final status have been sent.
        /// Once either is true, routine percentage updates stop.
        /// </summary>
        private bool progressProcessedSet;
        private bool progressFinalSet;

        /// <summary>
        /// Set when processing ends with a progress value of 0. After that, statusUpdateWebsite
        /// sends nothing further.
        /// </summary>
        private bool webupdate_stop;

        public Processor_MSO()
        {
            InitializeComponent();
        }

        public Processor_MSO(ProcessorOrder order, ProcessorCustomer customer, string processorName)
        {
            InitializeComponent();
            Order = order;
            Customer = customer;
            ProcessorName = processorName;
        }

        private void Processor_MMK_Load(object sender, EventArgs e)
        {
            // Replaces the designer's 1000 ms interval, so the job starts two seconds after the
            // form loads.
            timer1.Interval = 2000;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped before the job starts so that it runs only once. startJob does not return
            // until the whole job has finished.
            timer1.Stop();

            startJob();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Stopped while the handler runs and restarted at the end, so a slow status call
            // cannot overlap with the next tick.
            timer2.Stop();

            lblProgress.Text = progressPercent.ToString();
            lblProgressMessage.Text = progressMessage;

            this.Text = string.Format("MMK B: {0} - {1}%", Order.OrderID, progressPercent);
            Hlp.DoEvents();

            // This call is not forced, so it only reaches the website if the percent has risen and
            // the two-second gap has passed.
            statusUpdateWebsite(orderID, false);

            Hlp.DoEvents();

            timer2.Start();
        }

        /// <summary>
        /// Shows the customer, runs the whole job synchronously and then closes the form, so the
        /// form lasts exactly one job.
        /// </summary>
        private void startJob()
        {
            lblCustomerName.Text = Customer.CustomerName;

            Hlp.DoEvents();


            runJob_Mailsort(Order, Customer);


            Close();
            return;
        }


        /// <summary>
        /// Builds and runs a single job, then branches on Hlp.ProgressPercent. A value of 0 counts
        /// as failure and gets a forced status update. Any other value leads to stage 1 (save
        /// figures, upload sample files, send the summary) and then stage 2 (upload full results,
        /// send final status). Any exception turns into a progress message instead of propagating.
        /// </summary>
        private void runJob_Mailsort(ProcessorOrder order, ProcessorCustomer customer)
        {
            try
            {
                // Starts the progress refresh. It is stopped after the try/catch on every path.
                timer2.Start();

                // Seeded to 1 so that a value of 0 after Execute can be read as failure.
                Hlp.ProgressPercent = 1;

                orderID = order.OrderID;

                MailsortProcessing proc = new MailsortProcessing();
                // The order id is padded to seven digits; for example, 4521 becomes "0004521".
                // This string is reused in folder and upload names.
                proc.JobID = order.OrderID.ToString("0000000");


                // For example, the folder becomes the base followed by "\\0004521", and
                // mailsortFolder becomes that path followed by "\\mailsort".
                resultFilesFolder = resultFilesFolder + "\\" + proc.JobID;
                proc.ResultFilesFolder = resultFilesFolder;

                mailsortFolder = resultFilesFolder + "\\mailsort";
                proc.MailsortFilesFolder = mailsortFolder;

                // Define job.  Just one job for a single submission      

                Parameter job = new Parameter();



                Hlp.SetProgressMessage("Preparing process file");

                // Get Data File


                if (GetCSVFile_Mailsort(order, job))
                {
                    // Both test modes are turned off for processor runs before the job is
                    // configured.
                    Hlp.TestMode_Mailmark = false;
                    Hlp.TestMode_UKMail = false;


                    job.SetItemValue("aaa_processor_name", ProcessorName);

                    // API permissions
                    job.SetItemValue("AllowApi", order.Items.GetValueFromId("AllowApi"));
                    job.SetItemValue("AllowApi_MaxRecords", order.Items.GetValueFromId("AllowApi_MaxRecords"));

                    job.SetItemValue("AllowApi_Mailmark", order.Items.GetValueFromId("AllowApi_Mailmark"));
                    job.SetItemValue("AllowApi_MailmarkBarcodeImages", order.Items.GetValueFromId("AllowApi_MailmarkBarcodeImages"));
                    job.SetItemValue("AllowApi_MailmarkDPS", order.Items.GetValueFromId("AllowApi_MailmarkDPS"));

                    // job parameters
                    string itemFormat = order.Items.GetValueFromId("itemFormat");
                    // These are substring replacements that turn plural formats singular; for
                    // example, "Letters" becomes "Letter". They affect any occurrence inside the
                    // value.
                    itemFormat = itemFormat.Replace("Letters", "Letter");
                    itemFormat = itemFormat.Replace("Packets", "Packet");
                    itemFormat = itemFormat.Replace("Parcels", "Parcel");

                    job.SetItemValue("item_format", itemFormat);
                    job.SetItemValue("item_weight", order.Items.GetValueFromId("itemWeight"));
                    job.SetItemValue("minimum_selection_size", order.Items.GetValueFromId("minimumSelection"));
                    job.SetItemValue("job_reference", order.Items.GetValueFromId("orderRef"));
                    // This "N" is overwritten further down by useExistingDPS, which defaults to
                    // "N", so the later value is the one used.
                    job.SetItemValue("disable_pif_matching", "N");

                    job.SetItemValue("account_number", order.Items.GetValueFromId("accountNumber"));
                    job.SetItemValue("account_name", order.Items.GetValueFromId("accountName"));
                    job.SetItemValue("poster_name", order.Items.GetValueFromId("posterName"));
                    job.SetItemValue("poster_address_line_1", order.Items.GetValueFromId("posterAd1"));
                    job.SetItemValue("poster_postcode", order.Items.GetValueFromId("posterPostcode"));
                    job.SetItemValue("posting_date", order.Items.GetValueFromId("postingDate"));

                    job.SetItemValue("sorting_sequence", order.Items.GetValueFromId("sortingSequence"));
                    job.SetItemValue("cdd", order.Items.GetValueFromId("deferredDelivery"));
                    job.SetItemValue("container", order.Items.GetValueFromId("container"));
                    job.SetItemValue("max_container_weight", order.Items.GetValueFromId("maxContainerWeight"));

                    // A size of "0" means automatic container sizing, which sets
                    // max_container_size_auto to "Y". Any other value sets it to "N".
                    string hashSize = order.Items.GetValueFromId("maxContainerSize");

                    job.SetItemValue("max_container_size", hashSize);
                    job.SetItemValue("max_container_size_auto", hashSize == "0" ? "Y" : "N");

                    // The second argument to GetValueFromId serves as the default when the order
                    // lacks the item.
                    job.SetItemValue("include_bag_stop_marker", order.Items.GetValueFromId("includeStopMarker", "N"));
                    job.SetItemValue("include_unmatched", order.Items.GetValueFromId("includeUnmatched", "N"));
                    job.SetItemValue("stop_marker", order.Items.GetValueFromId("stopMarker", "***"));

                    job.SetItemValue("disable_pif_matching", order.Items.GetValueFromId("useExistingDPS", "N"));
                    string use48WaySorting = order.Items.GetValueFromId("use48WaySorting", "N");
                    job.SetItemValue("use_48_way_sorting", use48WaySorting);

                    job.SetItemValue("service_id", order.ServiceID.ToString());


                    // Set jobs

                    proc.Jobs = new Parameters();

                    // The same Parameter object is stored as Job and is the only entry in Jobs.
                    // That is why the code reads its result figures back through job after
                    // Execute.
                    proc.Job = job;


                    proc.Jobs.Add(proc.Job);

                    // Every output file type is requested. The sample, not-matched and post-town
                    // files are what the sample zip picks up later.
                    proc.WriteAddressesFile = true;
                    proc.WriteAddressesSampleFile = true;
                    proc.WriteAddressesNotMatchedFile = true;
                    proc.WriteAddressesPostTownsMatchedFile = true;
                    proc.WriteLineListing = true;
                    proc.WriteContainers = true;
                    proc.WriteReportXML = true;


                    proc.AllowMailsort = true;
                    proc.AllowBarcoding = true;
                    proc.AllowMailmark = true;
                    proc.AllowMailsortUKMail = true;
                    proc.AllowMailmarkUKMail = true;


                    // Only an exact "Y" enables 48-way sorting.
                    proc.Use48WaySorting = use48WaySorting == "Y" ? true : false;



                    // IsMailmark is set only when the barcode option is exactly "Mailmark". It
                    // later decides whether DPS figures are saved.
                    if (order.Service.BarcodeOption == "Mailmark") { proc.IsMailmark = true; }

                    proc.Execute();


                    // Failure branch. The forced update goes out first, and only then is
                    // webupdate_stop set, which blocks all later website updates.
                    if(Hlp.ProgressPercent == 0)
                    {
                        job.SetItemValue("aaa_processor_error1", "ProgressPercent == 0");
                        statusUpdateWebsite(orderID, true);

                        webupdate_stop = true;




                        Hlp.ProgressPercentWebsite = 8;
                        Hlp.ProgressMessageWebsite = "Finalising Mailmark Address File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                        

                        

                    }
                    else
                    { 
                        // Results
                        job.SetItemValue("barcode_option", order.Service.BarcodeOption);

                        // All three dates get the same timestamp, taken after processing has
                        // finished.
                        job.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
                        job.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
                        job.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));

                        job.SetItemValue("result_files_folder", proc.ResultFilesFolder);
                        job.SetItemValue("jobs_file_name", proc.JobsFileName);

                        // Reads back from proc.Job, which is the same object as job.
                        job.SetItemValue("job_reference", proc.Job.GetItemValue("job_reference"));

                        // Save Jobs File to Results folder
                        proc.Jobs.Save(true);



                        // Stores the eligibility counts and percents as items on the order record.
                        GeneralDB.Processor_Order_Item_Save(orderID, "full_postcode_eligible_items", job.GetItemValue("full_postcode_eligible_items"));
                        GeneralDB.Processor_Order_Item_Save(orderID, "full_postcode_eligible_percents", job.GetItemValue("full_postcode_eligible_percents"));

                        // The three DPS counts and their percents are saved only for Mailmark
                        // jobs.
                        if (proc.IsMailmark)
                        {
                            GeneralDB.Processor_Order_Item_Save(orderID, "dps_matched", job.GetItemValue("dps_matched"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "dps_default", job.GetItemValue("dps_default"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "no_dps", job.GetItemValue("no_dps"));

                            GeneralDB.Processor_Order_Item_Save(orderID, "dps_matched_percents", job.GetItemValue("dps_matched_percents"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "dps_default_percents", job.GetItemValue("dps_default_percents"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "no_dps_percents", job.GetItemValue("no_dps_percents"));
                        }



                        // ZIP sample results files
                        Hlp.SetProgressMessage("Preparing sample data");

                        // A forced update, so the website sees the new message before the sample
                        // zipping and upload begin.
                        statusUpdateWebsite(orderID, true);

                        // The sample zip must exist before UploadSampleFiles sends it.
                        ZipMailsortSampleFiles(true, true);
                        UploadSampleFiles(order);





                        Hlp.SetProgressMessage("Stage 1 complete");

                        // Sets 100 percent and marks the job processed. From now on, timer ticks
                        // send nothing until the summary below has set progressProcessedSet.
                        Hlp.ProgressPercent = 100;

                        progressProcessed = "Y";

                        // Sends the stage-1 totals. It sets progressProcessedSet even on the
                        // server it skips, which ends the routine percentage updates.
                        statusUpdateWebsite_Stage1_Complete(orderID, job);

                        // ZIP results files
                        ZipMailsortFiles();
                        // resultfiles.zip is built just above, because UploadFiles sends it.
                        UploadFiles(order);
                        UploadFiles_Mailmark(order);





                        Hlp.SetProgressMessage("Stage 2 complete");

                        // -1 together with progressFinal "Y" makes the next statusUpdateWebsite
                        // call send the final status once.
                        Hlp.ProgressPercent = -1;

                        progressProcessed = "Y";
                        progressFinal = "Y";

                        statusUpdateWebsite(orderID, true);

                    }
                }

            }
            catch (Exception err)
            {
                // The exception is not rethrown. startJob still closes the form, and any later
                // upload steps are skipped.
                Hlp.SetProgressMessage("Error: " + err.Message);
            }

                // Reached after success, failure or an exception. Hlp.ProgressPercent is left at
                // 100 in every case.
                timer2.Stop();
                Hlp.ProgressPercent = 100;

            
            return;
        }



        /// <summary>
        /// Returns true only when the zip downloaded, unzipped successfully, and the CSV exists; in
        /// that case it also stores the folder and data file path on job. A failed download returns
        /// false without setting any message.
        /// </summary>
        private bool GetCSVFile_Mailsort(ProcessorOrder order, Parameter job)
        {
            bool fileDownloaded = false;

            Hlp.DeleteFolder(resultFilesFolder);
            Hlp.CreateFolder(resultFilesFolder);

            string pickupFileDownload1 = "http://downloads.example/upload/";

            // For example, order 4521 with pickup 7 gives "0004521_7.zip".
            string fileName = string.Format("{0}_{1}.zip", order.OrderID.ToString("0000000"), order.PickupID);
            string pickupFilePath = resultFilesFolder + "\\" + fileName;


            Hlp.DownloadWebFile(pickupFileDownload1 + fileName, pickupFilePath, true);

            
            if (Hlp.FileExists(pickupFilePath))
            {
                // The CSV path sits beside the zip, for example "0004521_7.csv".
                string csvFilePath = pickupFilePath.Replace(".zip", ".csv");

                Response response = Hlp.ZipUnzipCSVFile(pickupFilePath, csvFilePath);

                if (response.Success)
                {
                    if (Hlp.FileExists(csvFilePath))
                    {
                        job.SetItemValue("result_files_folder", resultFilesFolder);
                        job.SetItemValue("data_file_name", csvFilePath);
                        fileDownloaded = true;
                    }
                }
                else
                {
                    // Shows the unzip error if one was given, otherwise a generic message.
                    if (response.Message != "")
                    {
                        Hlp.SetProgressMessage(response.Message);
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                    }

                    // Clears Hlp's error state after the message has been shown.
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }


            return fileDownloaded;
        }

        /// <summary>
        /// Decides which status call to make. When the job is finished and the final status is
        /// unsent, it sends the final status once, with -1. When the job is processed but the
        /// summary is unsent, it sends nothing. Otherwise it sends a reduced percent, and only if
        /// that percent has risen or the call is forced, two seconds have passed or the call is
        /// forced, and the reduced value is under 90. Nothing is sent after webupdate_stop.
        /// </summary>
        private void statusUpdateWebsite(long orderID, bool runNow)
        {
            // Snapshots the shared progress so that every check below sees the same values.
            int pp = Hlp.ProgressPercent;

            string pm = Hlp.StatusBarMessage;

            progresscountdown--;

            if (!webupdate_stop)
            {
                // This branch ignores runNow and the two-second gap. progressFinalSet ensures it
                // runs once.
                if (!progressFinalSet && progressFinal == "Y")
                {
                    // send final progress even if not quite finished

                    // RunNow variable is used during the preprocessing.  Used for when first 10% reached and also only time
                    // message will change.

                    Hlp.MsoWS.Processor_UpdateStatus(orderID, "Y", "Y", -1, pm);


                    progressFinalSet = true;


                }
                else if (!progressProcessedSet && progressProcessed == "Y")
                {

                }
                else
                {
                    // Only update if percentage is higher, or when forced

                    if ((!progressFinalSet && !progressProcessedSet && pp > progressPercent) || runNow)
                    {
                        // Stores the raw value, not the reduced pp, so later comparisons are made
                        // against raw values. A forced call can also lower it.
                        progressPercent = Hlp.ProgressPercent;

                        // dont jump straight to 99
                        
                        if (pp > 10) { pp = pp - 1; }
                        // One is subtracted for each threshold the running value still exceeds.
                        // For example, 55 becomes 50 and 97 becomes 89, while 98, 99 and 100 end
                        // at 90 or 91 and are not sent below.
                        if (pp > 20) { pp = pp - 1; }
                        if (pp > 30) { pp = pp - 1; }
                        if (pp > 40) { pp = pp - 1; }
                        if (pp > 50) { pp = pp - 1; }
                        if (pp > 60) { pp = pp - 1; }
                        if (pp > 70) { pp = pp - 1; }
                        if (pp > 80) { pp = pp - 1; }
                        if (pp > 90) { pp = pp - 1; }

                        // Only update if more than 2 seconds since the last update
                        if (Hlp.IsLater(DateTime.Now, next_update_webstatus) || runNow)
                        {
                            // Moves the two-second window forward even when the value under 90
                            // check below blocks the send.
                            next_update_webstatus = DateTime.Now.AddSeconds(2);

                            Debug.Print(next_update_webstatus.ToString() + "  " + pp.ToString());

                            // Percentage updates stop below 90. The rest of progress is reported
                            // through the summary and final calls.
                            if (pp < 90 && progressFinal != "Y")
                            {
                                Hlp.MsoWS.Processor_UpdateStatus(orderID, progressProcessed, progressFinal, pp, pm);

                                // Update Countdown
                                progresscountdown = 5;
                            }
                        }
                    }
                    
                }
            }
            Hlp.DoEvents();
        }

        private void statusUpdateWebsite_Stage1_Complete(long orderID, Parameter job)
        {
            // Update Status on Website 

            if (Hlp.MsoWS.ServerName != "FREJA")
            {


                // Set before the web call, so routine updates stop even if the call fails.
                progressProcessedSet = true;

                long totalItems = job.GetItemValueLong("total_items");
                long processorInvalidAddresses = job.GetItemValueLong("address_notmatched");
                double orderGrossCost = Convert.ToDouble(job.GetItemValue("total_net_cost"));
                double percentPostcodeEligible = Convert.ToDouble(job.GetItemValue("postcode_level_eligible_percents"));
                double percentDPSMatched = Convert.ToDouble(job.GetItemValue("dps_matched_percents"));

                long selectionItems = job.GetItemValueLong("selection_count");

                Hlp.MsoWS.Processor_UpdateStatus_PreprocessComplete(orderID, totalItems, processorInvalidAddresses, orderGrossCost,
                    percentPostcodeEligible, percentDPSMatched, selectionItems);

            }


            Hlp.DoEvents();
        }

        /// <summary>
        /// Adds each file directly in mailsortFolder to resultfiles.zip under its own name.
        /// Subfolders are not included.
        /// </summary>
        private void ZipMailsortFiles()
        {
            if (Hlp.FolderExists(mailsortFolder))
            {
                string[] files = System.IO.Directory.GetFiles(mailsortFolder);

                foreach (string filepath in files)
                {
                    string filename = System.IO.Path.GetFileName(filepath);
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles.zip", filepath, filename);
                }
            }
        }


        /// <summary>
        /// Picks files into resultfiles_sample.zip by exact name. The not-matched and post-town
        /// files are added only when their flags are true. Because the names differ, each file is
        /// added at most once even though the later checks are separate ifs.
        /// </summary>
        private void ZipMailsortSampleFiles(bool includeNotMatched, bool includePostTownsMatched)
        {
            if (Hlp.FolderExists(mailsortFolder))
            {
                string[] files = System.IO.Directory.GetFiles(mailsortFolder);

                foreach (string filepath in files)
                {
                    string filename = System.IO.Path.GetFileName(filepath);
                    if (filename == "addresses_sample.csv" || filename == "ukmail_addresses_sample.csv" || filename == "report_cpr.htm")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", filepath, filename);
                    }
                    else if (includeNotMatched && filename == "addresses_not_matched.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", filepath, filename);
                    }
                    else if (includePostTownsMatched && filename == "addresses_post_towns_matched.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", filepath, filename);
                    }

                    // Cage Counting
                    if (filename == "cages.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", filepath, filename);
                    }

                    // DPS Composition files
                    if (filename == "dps_allocated.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", filepath, filename);
                    }
                    if (filename == "dps_default.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", filepath, filename);
                    }
                    if (filename == "dps_none.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", filepath, filename);
                    }
                }
            }
        }


        /// <summary>
        /// Reports and job.xml go up to a folder named like "0004521_R_" followed by
        /// order.Download. The full zip is first copied locally, and is uploaded only if that copy
        /// returns false.
        /// </summary>
        private void UploadFiles(ProcessorOrder order)
        {
            if (Hlp.FolderExists(mailsortFolder))
            {
                string downloadPath = Hlp.MsoWS.Path_Download;
                string reportLocalPath = string.Format("{0}\\{1}_R_{2}", downloadPath, order.OrderID.ToString("0000000"), order.Download);

                Hlp.MsoWS.Processor_UploadFile(mailsortFolder + "\\report_cpr.htm", order.OrderID.ToString("0000000") + "_report_cpr.htm", reportLocalPath);
                Hlp.MsoWS.Processor_UploadFile(mailsortFolder + "\\report_line_listing.htm", order.OrderID.ToString("0000000") + "_report_line_listing.htm", reportLocalPath);

                Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\job.xml", order.OrderID.ToString("0000000") + "_job.xml", reportLocalPath);
                

                if (!Hlp.UploadFileLocal(resultFilesFolder + "\\resultfiles.zip", reportLocalPath + "\\" + order.OrderID.ToString("0000000") + "_resultfiles.zip"))
                {
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\resultfiles.zip", order.OrderID.ToString("0000000") + "_resultfiles.zip", reportLocalPath);
                }
            }
        }


        /// <summary>
        /// The preview folder uses the pickup id with "_P_", for example "0004521_P_7".
        /// </summary>
        private void UploadSampleFiles(ProcessorOrder order)
        {
            if (Hlp.FolderExists(mailsortFolder))
            {
                string downloadPath = Hlp.MsoWS.Path_Download;
                string previewLocalPath = string.Format("{0}\\{1}_P_{2}", downloadPath, order.OrderID.ToString("0000000"), order.PickupID);


                Hlp.MsoWS.Processor_UploadFile(mailsortFolder + "\\report_cpr.htm", "report_cpr.htm", previewLocalPath);
                Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\resultfiles_sample.zip", "resultfiles_sample.zip", previewLocalPath);
            }
        }



        /// <summary>
        /// Runs only for Mailmark orders. It uploads one sample zip, preferring
        /// addresses_sample.csv over the ukmail one, and one full addresses zip, trying a local
        /// copy first. Both go to a "_M_" folder.
        /// </summary>
        private void UploadFiles_Mailmark(ProcessorOrder order)
        {
            // Clean and Sorted Address Files
            if (Hlp.FolderExists(mailsortFolder) && order.Service.BarcodeOption == "Mailmark")
            {
                string downloadPath = Hlp.MsoWS.Path_Download;
                string reportLocalPath = string.Format("{0}\\{1}_M_{2}", downloadPath, order.OrderID.ToString("0000000"), order.Download);


                if (Hlp.FileExists(mailsortFolder + "\\addresses_sample.csv"))
                {
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\addresses_sample.zip", mailsortFolder + "\\addresses_sample.csv", "addresses_sample.csv");
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\addresses_sample.zip", "addresses_sample.zip", reportLocalPath);
                }
                else if (Hlp.FileExists(mailsortFolder + "\\ukmail_addresses_sample.csv"))
                {
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\ukmail_addresses_sample.zip", mailsortFolder + "\\ukmail_addresses_sample.csv", "ukmail_addresses_sample.csv");
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\ukmail_addresses_sample.zip", "ukmail_addresses_sample.zip", reportLocalPath);
                }

                if (Hlp.FileExists(mailsortFolder + "\\addresses.csv"))
                {
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\addresses.zip", mailsortFolder + "\\addresses.csv", "addresses.csv");
                    if (!Hlp.UploadFileLocal(resultFilesFolder + "\\addresses.zip", reportLocalPath + "\\addresses.zip"))
                    {
                        Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\addresses.zip", "addresses.zip", reportLocalPath);
                    }
                }
                else if (Hlp.FileExists(mailsortFolder + "\\ukmail_addresses.csv"))
                {
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\ukmail_addresses.zip", mailsortFolder + "\\ukmail_addresses.csv", "ukmail_addresses.csv");
                    if (!Hlp.UploadFileLocal(resultFilesFolder + "\\addresses.zip", reportLocalPath + "\\addresses.zip"))
                    {
                        Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\ukmail_addresses.zip", "ukmail_addresses.zip", reportLocalPath);
                    }
                }

                // job.xml is also sent to the Mailmark folder, in addition to the "_R_" report
                // folder.
                Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\job.xml", order.OrderID.ToString("0000000") + "_job.xml", reportLocalPath);
            }
        }

    }
}
