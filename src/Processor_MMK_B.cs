/*
 * Runs one Mailmark B job for the order and customer passed to the constructor, then closes the
 * form. On load, timer1 fires once after two seconds, and checkforJob runs the whole job
 * synchronously on the UI thread through runJob_Mailmark_B. That method downloads and unzips the
 * order's CSV, builds a Parameter set from the order items, runs the two MailmarkProcessing
 * stages, uploads the result zips after each stage and reports the final status to the web
 * service. The progressPercent and progressMessage fields are shared with timer2, which copies
 * them to the labels, the title and the order record every half second for as long as the job
 * runs.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ServiceModel;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

using TECIT.TBarCode;

namespace IxleLix
{
    public partial class Processor_MMK_B : Form
    {
        private long orderID;
        /// <summary>
        /// The form reads Order and Customer when timer1 first ticks, so they must be set before
        /// the form loads.
        /// </summary>
        public ProcessorOrder Order;
        public ProcessorCustomer Customer;

        /// <summary>
        /// Set in runJob_Mailmark_B before GetCSVFile_Mailmark_B and the upload methods read it, so
        /// those methods rely on that order of calls.
        /// </summary>
        private string resultFilesFolder = "";
        private string mailsortFolder = "";

        /// <summary>
        /// A value of -1 marks a failed job. runJob_Mailmark_B treats any value of zero or more as
        /// success when it finishes.
        /// </summary>
        private int progressPercent;
        private string progressMessage = "";

        private bool run = false;

        /// <summary>
        /// Leaves Order and Customer null, so checkforJob will dereference null unless both are
        /// assigned before the form loads.
        /// </summary>
        public Processor_MMK_B()
        {
            InitializeComponent();
        }

        public Processor_MMK_B(ProcessorOrder order, ProcessorCustomer customer)
        {
            InitializeComponent();
            Order = order;
            Customer = customer;
        }

        private void Processor_MMK_B_Load(object sender, EventArgs e)
        {
            // Overrides the designer's 1000 ms interval, so the job starts two seconds after load.
            timer1.Interval = 2000;
            timer1.Start();
        }

        /// <summary>
        /// Restarts the same one-shot countdown as Load. Pressing Stop before the tick keeps the
        /// job from starting.
        /// </summary>
        private void cmdProcessorStart_Click(object sender, EventArgs e)
        {
            timer1.Interval = 2000;
            timer1.Start();
        }

        private void cmdProcessorStop_Click(object sender, EventArgs e)
        {
            timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first makes this a single shot. The job then runs inside this tick, and no
            // further tick can start another job.
            timer1.Stop();
            checkforJob();
            return;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // The timer is stopped for the whole tick so that a second tick cannot begin while
            // this one is still in its DoEvents calls or its database save. Because a Forms timer
            // ticks on the UI thread, it only fires while the running job lets messages be
            // processed.
            timer2.Stop();
            lblProgress.Text = progressPercent.ToString();
            lblProgressMessage.Text = progressMessage;
            Text = String.Format("MMK B: {0} - {1}%", Order.OrderID, progressPercent);
            Hlp.DoEvents();
            // Stored as "percent,message". For example, 2 and "Mailmark processing started" are
            // saved as "2,Mailmark processing started", and the title reads "MMK B: 42 - 2%".
            GeneralDB.Processor_Order_Item_Save(Order.OrderID, "status_mailmark_b", String.Format("{0},{1}", progressPercent, progressMessage));
            Hlp.DoEvents();
            timer2.Start();
            return;
        }

        private void checkforJob()
        {
            lblCustomerName.Text = Customer.CustomerName;
            Hlp.DoEvents();
            // runJob_Mailmark_B catches its own exceptions, so Close is reached after both success
            // and failure, which makes the form single-use.
            runJob_Mailmark_B(Order, Customer);
            Close();
        }

        private ProcessorOrder getJob()
        {
            // If the procedure returns no rows, the result is a new ProcessorOrder with default
            // values. If it returns several rows, each one overwrites the fields, so the last row
            // wins.
            ProcessorOrder job = new ProcessorOrder();
            using (SqlDataReader reader = GeneralDB.GetDataReader("spProcess_GetOrder_MMK_B"))
            {
                while (reader.Read())
                {
                    job.OrderID = Convert.ToInt64(reader["OrderID"]);
                    job.CustomerID = Convert.ToInt64(reader["CustomerID"]);
                    job.ProductID = Convert.ToInt64(reader["ProductID"]);
                    // Download stays at its default when the column is NULL.
                    if (reader["Download"] != DBNull.Value)
                        job.Download = (string)reader["Download"];
                }
                reader.Close();
            }
            return job;
        }


        private void runJob_Mailmark_B(ProcessorOrder order, ProcessorCustomer customer)
        {
            // Everything below runs on the UI thread. timer2 can update the display only when
            // messages are processed along the way.
            run = true;

            try
            {
                timer2.Start();
                Hlp.ProgressPercent = 1;

                DateTime dtStart = DateTime.Now;

                MailmarkProcessing mmk = new MailmarkProcessing();
                // Pads the order number to seven digits, for example 42 becomes "0000042". Longer
                // numbers are kept whole. This JobID names both the result folder and the
                // Parameter group entry.
                mmk.JobID = order.OrderID.ToString("0000000");
                lblJobNumber.Text = mmk.JobID;
                lblCustomerName.Text = customer.CustomerName;

                progressPercent = 0;
                progressMessage = "";

                progressPercent = 1;
                progressMessage = "Mailmark processing initiated";

                // The Processor's results folder, as the Processor form has it.
                resultFilesFolder = Hlp.Parameters.GetItemValue("Processor", "Processor", "ResultsFolder", Hlp.ResultFilesFolder + "\\Processor") + "\\" + mmk.JobID;
                mmk.ResultFilesFolder = resultFilesFolder;

                // For job 0000042 the Mailmark output goes to <results folder>\0000042\mailmark.
                mailsortFolder = resultFilesFolder + "\\mailmark";
                mmk.MailmarkFilesFolder = mailsortFolder;

                long finishItemID = 0;
                long supplyChainID = 0;


                Parameter job = new Parameter();
                job.Group = "Mailmark";
                job.Name = mmk.JobID;

                // A false result means the download, the unzip or the CSV check failed. The job
                // then goes straight to reporting -1.
                if (GetCSVFile_Mailmark_B(order, job))
                {
                    progressPercent = 2;
                    progressMessage = "Mailmark processing started";
                    Hlp.DoEvents();

                    foreach (Item item in order.Items)
                    {
                        // Replace removes every "mmk_" in the id, not only a leading one. For
                        // example, "mmk_produce_labels" becomes the key "produce_labels".
                        job.SetItemValue(item.Id.Replace("mmk_", ""), item.Value);
                    }

                    string containerType;
                    // Only the exact values "Bags" and "Trays" are mapped. Any other result leaves
                    // container_type as the order items set it, or unset.
                    containerType = GeneralDB.DLookup("ValueText", "Order_Items", String.Format("[OrderID] = {0} AND [OrderKey] = 'container'", order.OrderID));
                    if (containerType == "Bags")
                    {
                        job.SetItemValue("container_type", "BAG");
                    }
                    else if (containerType == "Trays")
                    {
                        job.SetItemValue("container_type", "TRAY");
                    }

                    mmk.Job = job;

                    Hlp.DoEvents();

                    // Both flags default to "N", and only an exact "Y" turns them on.
                    bool produceImages = job.GetItemValue("produce_barcode_images", "N") == "Y";
                    bool produceLabels = job.GetItemValue("produce_labels", "N") == "Y";

                    // Both stages update the shared progress fields by reference. Stage 2 and its
                    // upload run only when stage 1 returns true, and the stage 1 files are
                    // uploaded before stage 2 starts.
                    if (mmk.Execute_Mailmark_B_1(produceImages, ref progressPercent, ref progressMessage))
                    {
                        progressMessage = "Preparing images for download";
                        UploadFiles_Mailmark_B_1(order);
                        if (mmk.Execute_Mailmark_B_2(produceImages, produceLabels, ref progressPercent, ref progressMessage))
                        {
                            progressMessage = "Preparing labels for download";
                            UploadFiles_Mailmark_B_2(order);
                        }
                    }

                    finishItemID = mmk.FinishItemID;
                    // A SupplyChainID that is not numeric throws here. The catch below then reports
                    // the failure.
                    supplyChainID = Convert.ToInt64(mmk.SupplyChainID);
                }
                else
                {
                    progressPercent = -1;
                    progressMessage = "Error: something went wrong. please try again";
                }

                // The job is reported as complete unless an earlier step set -1. So a stage that
                // returns false without setting -1 still counts as complete here.
                if (progressPercent >= 0)
                {
                    progressPercent = 100;
                    progressMessage = "Mailmark B complete";
                }

                // Uses the Order field rather than the order parameter. checkforJob passes the
                // same object, so both give the same OrderID.
                Hlp.MsoWS.Processor_UpdateStatus_Mailmark_B(Order.OrderID, progressPercent, progressMessage, supplyChainID, finishItemID);

                double seconds = Hlp.GetSecondsBetweenTimes(dtStart, DateTime.Now);
            }
            catch (Exception ex)
            {
                // The failure is always reported with zero supply chain and finish item IDs. If
                // that report fails too, the inner catch swallows the error so the form can still
                // close.
                Hlp.SetProgressMessage("Error: " + ex.Message);
                progressPercent = -1;
                progressMessage = "Error: something went wrong. please try again";
                try
                {
                    Hlp.MsoWS.Processor_UpdateStatus_Mailmark_B(Order.OrderID, progressPercent, progressMessage, 0, 0);
                }
                catch (Exception)
                {
                }
            }

            // Stopped after the final status report, so the last timer2 save may show an earlier
            // percentage than the one reported to the service.
            timer2.Stop();

            progressPercent = 100;
            run = false;
        }

        private bool GetCSVFile_Mailmark_B(ProcessorOrder order, Parameter job)
        {
            // Returns true only when the zip is present locally, unzips successfully and yields
            // the expected CSV. That CSV path and the results folder are then stored in job.
            bool retVal = false;

            Hlp.CreateFolder(resultFilesFolder);

            // The Processor's website address.
            String WebsiteMSODownloadURL = Hlp.MsoWS.WebsiteUrl + "/download/";
            string DownloadFilesFolder = WebsiteMSODownloadURL;
            // For order 42 with Download "abc", files are fetched from
            // <WebsiteUrl>/download/0000042_M_abc/<Filename>.
            DownloadFilesFolder += String.Format("{0}_M_{1}/", order.OrderID.ToString("0000000"), order.Download);
            string filename = order.Filename;
            string downloadToFile = resultFilesFolder + "\\" + filename;

            // A zip already present from an earlier run is reused and not downloaded again.
            if (!Hlp.FileExists(downloadToFile))
            {
                Hlp.DownloadWebFile(DownloadFilesFolder + filename, downloadToFile, true);
            }

            if (Hlp.FileExists(downloadToFile))
            {
                // "orders.zip" becomes "orders.csv". A name without ".zip" gives the zip's own
                // path as the CSV path.
                string csvFileName = downloadToFile.Replace(".zip", ".csv");
                Response rsp = Hlp.ZipUnzipCSVFile(downloadToFile, csvFileName);
                if (rsp.Success)
                {
                    if (Hlp.FileExists(csvFileName))
                    {
                        job.SetItemValue("result_files_folder", resultFilesFolder);
                        job.SetItemValue("data_file_name", csvFileName);

                        retVal = true;
                    }
                }
                else
                {
                    // Failures are reported through the website progress fields rather than the
                    // form's own fields. The return value of false is what makes the caller set
                    // -1.
                    if (rsp.Message != "")
                    {
                        Hlp.SetProgressMessage(rsp.Message);
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                        Hlp.DoEvents();
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Problem opening the job file";
                        Hlp.DoEvents();
                    }

                    // Clears Hlp's error state after the failure has been reported.
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }

            return retVal;
        }

        /// <summary>
        /// This publishes the address CSV, a renamed e-manifest, and the item data CSV. Exceptions
        /// are passed to the caller, so a failure can leave some files uploaded and others not.
        /// </summary>
        private void UploadFiles_Mailmark_B_1(ProcessorOrder order)
        {
            // Does nothing if the results folder is missing.
            if (Hlp.FolderExists(resultFilesFolder))
            {
                try
                {
                    String strWebsiteMSOAppRoot = Hlp.MsoWS.Path_Download;

                    // The server path uses backslashes under Path_Download, while the upload URL
                    // below uses forward slashes. Both end in the same "0000042_M_<Download>"
                    // folder name.
                    String strWebsiteMSODownloadFolder = String.Format(@"{0}\{1}_M_{2}", strWebsiteMSOAppRoot, order.OrderID.ToString("0000000"), order.Download);

                    string addressDataFileName = string.Format("{0}_addresses_mailmark", order.OrderID.ToString("0000000"));
                    string fileName = string.Format("{0}_mailmark_files", order.OrderID.ToString("0000000"));
                    string uploadFilesFolder = Hlp.FolderIxleLix + "/download";

                    string strWebsiteURL = string.Format("{0}/{1}_M_{2}", uploadFilesFolder, order.OrderID.ToString("0000000"), order.Download);

                    Hlp.ProgressPercentWebsite = 8;
                    Hlp.ProgressMessageWebsite = "Finalising Mailmark Address File";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                    // Deleting the local zip first means ZipAddToZipFile starts a new archive and
                    // does not add to a zip left by an earlier run.
                    Hlp.DeleteFile(resultFilesFolder + @"\" + fileName + ".zip");
                    Hlp.ZipAddToZipFile(resultFilesFolder + @"\" + fileName + ".zip", resultFilesFolder + @"\" + addressDataFileName + ".csv", addressDataFileName + ".csv");

                    addressDataFileName = string.Format("emanifest_{0}", order.OrderID.ToString("0000000"));
                    string wordFileName = string.Format("{0}_emanifest", order.OrderID.ToString("0000000"));
                    // Copies emanifest_0000042.xml to 0000042_emanifest.xml and adds the copy. The
                    // mailmark_files zip then holds 0000042_addresses_mailmark.csv and
                    // 0000042_emanifest.xml.
                    Hlp.CopyFile(resultFilesFolder + @"\" + addressDataFileName + ".xml", resultFilesFolder + @"\" + wordFileName + ".xml");
                    addressDataFileName = wordFileName;
                    Hlp.ZipAddToZipFile(resultFilesFolder + @"\" + fileName + ".zip", resultFilesFolder + @"\" + addressDataFileName + ".xml", addressDataFileName + ".xml");

                    // Any earlier copy on the server is deleted before the new zip is uploaded.
                    if (Hlp.MsoWS.FileExists(strWebsiteMSODownloadFolder + @"\" + fileName + ".zip"))
                    {
                        Hlp.MsoWS.FileDelete(strWebsiteMSODownloadFolder + @"\" + fileName + ".zip");
                    }
                    Hlp.UploadFileLocal(resultFilesFolder + @"\" + fileName + ".zip", strWebsiteURL + @"/" + fileName + ".zip");

                    addressDataFileName = string.Format("{0}_item_data", order.OrderID.ToString("0000000"));

                    Hlp.DeleteFile(resultFilesFolder + @"\" + addressDataFileName + ".zip");
                    Hlp.ZipAddToZipFile(resultFilesFolder + @"\" + addressDataFileName + ".zip", resultFilesFolder + @"\" + addressDataFileName + ".csv", addressDataFileName + ".csv");

                    if (Hlp.MsoWS.FileExists(strWebsiteMSODownloadFolder + @"\" + addressDataFileName + ".zip"))
                    {
                        Hlp.MsoWS.FileDelete(strWebsiteMSODownloadFolder + @"\" + addressDataFileName + ".zip");
                    }
                    Hlp.UploadFileLocal(resultFilesFolder + @"\" + addressDataFileName + ".zip", strWebsiteURL + @"/" + addressDataFileName + ".zip");

                    Hlp.ProgressPercentWebsite = 10;
                    Hlp.ProgressMessageWebsite = "Finalised Mailmark Address File";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    // Rethrowing with a bare throw keeps the original stack trace for the catch in
                    // runJob_Mailmark_B.
                    throw;
                }
            }
        }

        private void UploadFiles_Mailmark_B_2(ProcessorOrder order)
        {
            if (Hlp.FolderExists(resultFilesFolder))
            {
                try
                {
                    String strWebsiteMSOAppRoot = Hlp.MsoWS.Path_Download;

                    String strWebsiteMSODownloadFolder = String.Format(@"{0}\{1}_M_{2}", strWebsiteMSOAppRoot, order.OrderID.ToString("0000000"), order.Download);

                    string addressDataFileName = string.Format("{0}_addresses_mailmark", order.OrderID.ToString("0000000"));
                    string uploadFilesFolder = Hlp.FolderIxleLix + "/download";

                    string strWebsiteURL = string.Format("{0}/{1}_M_{2}", uploadFilesFolder, order.OrderID.ToString("0000000"), order.Download);

                    // Labels and barcode images are packaged only when a Barcodes subfolder
                    // exists. Otherwise the method uploads nothing.
                    if (Hlp.FolderExists(resultFilesFolder + "\\Barcodes"))
                    {
                        Hlp.ProgressPercentWebsite = 92;
                        Hlp.ProgressMessageWebsite = "Preparing Mailmark Labels File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        addressDataFileName = string.Format("{0}_labels", order.OrderID.ToString("0000000"));

                        Hlp.DeleteFile(resultFilesFolder + @"\" + addressDataFileName + ".zip");
                        // labels.pdf is stored in the zip under the order-specific name, for
                        // example 0000042_labels.pdf inside 0000042_labels.zip.
                        Hlp.ZipAddToZipFile(resultFilesFolder + @"\" + addressDataFileName + ".zip", resultFilesFolder + @"\labels.pdf", addressDataFileName + ".pdf");

                        Hlp.ProgressPercentWebsite = 93;
                        Hlp.ProgressMessageWebsite = "Finalising Mailmark Labels File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        if (Hlp.MsoWS.FileExists(strWebsiteMSODownloadFolder + @"\" + addressDataFileName + ".zip"))
                        {
                            Hlp.MsoWS.FileDelete(strWebsiteMSODownloadFolder + @"\" + addressDataFileName + ".zip");
                        }
                        Hlp.UploadFileLocal(resultFilesFolder + @"\" + addressDataFileName + ".zip", strWebsiteURL + @"/" + addressDataFileName + ".zip");

                        Hlp.ProgressPercentWebsite = 95;
                        Hlp.ProgressMessageWebsite = "Preparing Mailmark Barcode Images File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        addressDataFileName = string.Format("{0}_barcode_images", order.OrderID.ToString("0000000"));

                        Hlp.DeleteFile(resultFilesFolder + @"\" + addressDataFileName + ".zip");
                        // Zips the whole Barcodes folder into 0000042_barcode_images.zip.
                        Hlp.ZipFolder(resultFilesFolder + @"\" + addressDataFileName + ".zip", resultFilesFolder + @"\Barcodes");

                        Hlp.ProgressPercentWebsite = 96;
                        Hlp.ProgressMessageWebsite = "Finalising Mailmark Barcode Images File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        if (Hlp.MsoWS.FileExists(strWebsiteMSODownloadFolder + @"\" + addressDataFileName + ".zip"))
                        {
                            Hlp.MsoWS.FileDelete(strWebsiteMSODownloadFolder + @"\" + addressDataFileName + ".zip");
                        }
                        Hlp.UploadFileLocal(resultFilesFolder + @"\" + addressDataFileName + ".zip", strWebsiteURL + @"/" + addressDataFileName + ".zip");

                        Hlp.ProgressPercentWebsite = 99;
                        Hlp.ProgressMessageWebsite = "Finalised Mailmark Job Files";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    }

                }
                catch (Exception ex)
                {
                    // As in stage 1, the error goes back to runJob_Mailmark_B, which reports the
                    // job as failed.
                    string s = ex.Message;
                    throw;
                }
            }
        }

    }
}
