/*
 * Loads a job's mailing data into Mailmark records, writes item, address, barcode, label and
 * manifest files from them, and uploads a manifest to the eMHS service as a batch. Every method
 * reads its settings by key from the shared Job parameter, so Job (and JobID, plus the eMHS fields
 * for uploads) must be set before any call. The import methods (ImportCsv, ImportManifestFile,
 * ImportFromContainers) fill the shared MailmarkRecords that the export steps then read;
 * Execute_Mailmark_B_2 and B_3 do no import of their own and rely on an earlier one. Progress is
 * reported either through the static Hlp progress fields or, in the overloads that take them,
 * through ref parameters. Execute_Manifest_Upload runs its remote steps in a fixed order, using
 * the progress percentage as a running success flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxleLix
{
    /// <summary>
    /// Holds one job's settings and working state; the public fields are set by the caller and read
    /// or overwritten by the Execute_ and Import methods.
    /// </summary>
    public class MailmarkProcessing
    {
        /// <summary>
        /// First item ID handed to the CSV import; ImportCsv and ImportManifestFile reset it from
        /// the job's next_item_id counters on every call.
        /// </summary>
        public long StartItemID = 0;
        /// <summary>
        /// One past the last item ID used by the last import (StartItemID plus the imported count),
        /// wrapped back to 1 past a fixed limit.
        /// </summary>
        public long FinishItemID = 0;
        /// <summary>
        /// Set from the ID returned when Execute_Manifest_Upload creates a batch; a value of 0
        /// makes every later batch step and the cancel step skip.
        /// </summary>
        public System.Int64 BatchID = 0;
        /// <summary>
        /// Used as the prefix of every output file name and as Job.Name for manifests;
        /// ImportFromContainers also parses it as a number, so it must be numeric there.
        /// </summary>
        public string JobID = "";
        public string ResultFilesFolder = "";
        /// <summary>
        /// Passed to Dsa_UKMail as its MailsortFilesFolder in the zonal report.
        /// </summary>
        public string MailmarkFilesFolder = "";
        public string FileName = "";
        /// <summary>
        /// These eMHS connection values are copied one by one into the Mailmark client that
        /// Execute_Manifest_Upload creates, so they must be set before that call.
        /// </summary>
        public string eMHS_UseEnvironment = "";
        public string eMHS_Url = "";
        public string eMHS_Username = "";
        public string eMHS_Password = "";
        public string eMHS_ParticipantID = "";
        public string eMHS_SAPAccountNo = "";
        public string SupplyChainID = "";
        public string Product = "";
        public string InformationTypeID = "";
        public string BarcodeFormat = "";
        public string Format = "";
        public string Class = "";
        public string MailType = "";
        public string SenderPostcode = "";
        public string ItemWeight = "";
        public string JobReference = "";
        /// <summary>
        /// Order and Customer are handed on unchanged to Dsa_UKMail for the zonal manifests.
        /// </summary>
        public ProcessorOrder Order;
        public ProcessorCustomer Customer;
        /// <summary>
        /// Source of every setting read here; also written to (Group, Name and several mmk_ items)
        /// by the manifest and upload steps.
        /// </summary>
        public Parameter Job;
        /// <summary>
        /// Replaced with a new instance by each import method, so earlier records are discarded
        /// when a new import runs.
        /// </summary>
        public MailmarkRecords MailmarkRecords;
        /// <summary>
        /// Must be non-null before Execute_Mailmark_B_1_UKMail_Zonal, which reads its Count and
        /// converts each container's rows.
        /// </summary>
        public Containers ProcessContainers;
        public MailmarkProcessing()
        {
        }

        /// <summary>
        /// Imports the CSV named by data_file_name, numbering items from StartItemID; returns true
        /// only when the import succeeds with at least one record.
        /// </summary>
        public bool ImportCsv()
        {
            bool result = false;

            Hlp.SetProgressMessage("Data import started");
            Hlp.ProgressMessageWebsite = "Data import started";
            Hlp.ProgressPercentWebsite = 5;

            // A fresh record set is built on each call, so a second import does not append to the
            // first.
            MailmarkRecords = new MailmarkRecords(Job);
            string file_name = Job.GetItemValue("data_file_name");
            StartItemID = Job.GetItemValueLong("next_item_id");

            // For UKMail jobs the start ID is the larger of the national and zonal counters, e.g.
            // national 1200 and zonal 950 give 1200, so neither counter's range is reused.
            if (Job.GetItemValue("dsa_ukmail") == "Y")
            {
                long nextItemIdNational = Job.GetItemValueLong("next_item_id_national");
                long nextItemIdZonal = Job.GetItemValueLong("next_item_id_zonal");
                StartItemID = nextItemIdNational;
                if (nextItemIdNational < nextItemIdZonal)
                {
                    StartItemID = nextItemIdZonal;
                }
            }

            var done = MailmarkRecords.ImportCsv(file_name, StartItemID, Hlp.TestMode_Mailmark);
            if (done.Success)
            {
                // A successful import of zero records still returns false; an error message is
                // shown only when the record set reports an ErrorNumber above 0.
                if (done.AffectedCount > 0)
                {
                    Hlp.ProgressPercentWebsite = 10;
                    Hlp.ProgressMessageWebsite = string.Format("Data import complete: {0} records", done.AffectedCount.ToString());
                    Hlp.SetProgressMessage(string.Format("Data import complete: {0} records", done.AffectedCount.ToString()));
                    result = true;
                }
                else
                {
                    if (MailmarkRecords.ErrorNumber > 0)
                    {
                        Hlp.ProgressPercentWebsite = 0;
                        Hlp.SetProgressMessage(String.Format("Error: {0} - {1}", MailmarkRecords.ErrorNumber, MailmarkRecords.ErrorMessage));
                    }
                }
                // Computed even when no records were imported; e.g. StartItemID 9999990 plus 10
                // records gives 10000000, which is above 9999995 and so becomes 1.
                FinishItemID = StartItemID + done.AffectedCount;
                if (FinishItemID > 9999995)
                {
                    FinishItemID = 1;
                }
            }
            return result;
        }

        /// <summary>
        /// Imports a manifest XML instead of a CSV, retrying once on a repaired copy if the first
        /// parse fails; result and FinishItemID follow the same rules as ImportCsv.
        /// </summary>
        public bool ImportManifestFile()
        {
            bool result = false;

            Hlp.SetProgressMessage("Data import started");
            Hlp.ProgressMessageWebsite = "Data import started";
            Hlp.ProgressPercentWebsite = 5;

            MailmarkRecords = new MailmarkRecords(Job);
            string file_name = Job.GetItemValue("data_file_name");
            StartItemID = Job.GetItemValueLong("next_item_id");

            // StartItemID is not passed to the XML import; it is only used below to work out
            // FinishItemID.
            var done = MailmarkRecords.ImportManifestXML(file_name, Hlp.TestMode_Mailmark, Job);
            if (done.Success == false)
            {
                // The temporary name is built by swapping the extension for "_fix.xml", so it
                // always differs from the source name.
                string tempFile = System.IO.Path.ChangeExtension(file_name, null) + "_fix.xml";
                // If the repair itself fails, done now holds the repair's failure and the import
                // is not retried.
                done = MailmarkRecords.FixXMLData(file_name, tempFile);
                if (done.Success)
                {
                    done = MailmarkRecords.ImportManifestXML(tempFile, Hlp.TestMode_Mailmark, Job);
                }
                // The repaired copy is deleted whether or not the repair and the second import
                // succeeded.
                Hlp.DeleteFile(tempFile);
            }

            if (done.Success)
            {
                if (done.AffectedCount > 0)
                {
                    Hlp.ProgressPercentWebsite = 10;
                    Hlp.ProgressMessageWebsite = string.Format("Data import complete: {0} records", done.AffectedCount.ToString());
                    Hlp.SetProgressMessage(string.Format("Data import complete: {0} records", done.AffectedCount.ToString()));
                    result = true;
                }
                else
                {
                    if (MailmarkRecords.ErrorNumber > 0)
                    {
                        Hlp.ProgressPercentWebsite = 0;
                        Hlp.SetProgressMessage(string.Format("Error: {0} - {1}", MailmarkRecords.ErrorNumber, MailmarkRecords.ErrorMessage));
                    }
                }
                FinishItemID = StartItemID + done.AffectedCount;
                if (FinishItemID > 9999995)
                {
                    FinishItemID = 1;
                }
            }
            return result;
        }

        /// <summary>
        /// Imports the CSV, writes the item data and Mailmark address files, then either renders
        /// barcode images or removes the Barcodes folder, depending on produce_barcode_images.
        /// </summary>
        public bool Execute_Mailmark_B() // Bespoke
        {
            bool result = false;

            SupplyChainID = Job.GetItemValue("supply_chain_id", "00000000");
            string resultFolderName = Job.GetItemValue("result_files_folder");
            string file_name = Job.GetItemValue("data_file_name");
            // Only an exact "Y" turns images on; the default "N" and any other value leave them
            // off.
            bool produceBarcodeImages = (Job.GetItemValue("produce_barcode_images", "N") == "Y" ? true : false);

            if (ImportCsv())
            {
                Hlp.ProgressPercentWebsite = 3;
                Hlp.ProgressMessageWebsite = "Started Data Export";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                // Output names follow resultFolder\{JobID}_Item_Data.csv; the address file and
                // barcode export run only if this file was written.
                var done1 = MailmarkRecords.ExportItemDataCsv(resultFolderName + string.Format(@"\{0}_Item_Data.csv", JobID));
                if (done1.Success)
                {

                    MailmarkRecords.BarcodeFileType = Job.GetItemValue("barcode_file_type", "gif");
                    // The Barcodes folder path is passed even when images are off; the folder is
                    // then deleted below.
                    var done = MailmarkRecords.ExportBarcodeDataCsv(resultFolderName + string.Format(@"\{0}_Addresses_Mailmark.csv", JobID), resultFolderName + @"\Barcodes", produceBarcodeImages);
                    if (done.Success)
                    {
                        Hlp.ProgressPercentWebsite = 6;
                        Hlp.ProgressMessageWebsite = "Completed Data Export" ;
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    }

                    if (produceBarcodeImages)
                    {
                        Hlp.ProgressPercentWebsite = 10;
                        Hlp.ProgressMessageWebsite = "Started barcode image generation";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        string barcodeFormat = Job.GetItemValue("barcode_format");

                        // Formats "4-L" and "4-C" skip the image render, but the progress still
                        // moves to 90 afterwards.
                        if (barcodeFormat != "4-L" && barcodeFormat != "4-C")
                        {
                            Response done2 = MailmarkRecords.ExportBarcodeImages(resultFolderName + @"\Barcodes");
                            if (done2.Success == false)
                            {
                                Hlp.ProgressPercentWebsite = -1;
                                Hlp.ProgressMessageWebsite = "Error generating barcode images";
                                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                            }
                        }
                        Hlp.ProgressPercentWebsite = 90;
                        Hlp.ProgressMessageWebsite = "Completing barcode image generation";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    }
                    else
                    {
                        // Removes the Barcodes folder when images are off, so no folder is left in
                        // the result.
                        Hlp.DeleteFolder(resultFolderName + @"\Barcodes");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Imports the CSV and writes the item data, address and eManifest XML files; returns true
        /// only when the address file export succeeds.
        /// </summary>
        public bool Execute_Mailmark_B_1(bool produceBarcodeImages) // Bespoke
        {
            bool result = false;

            SupplyChainID = Job.GetItemValue("supply_chain_id", "00000000");
            string resultFolderName = Job.GetItemValue("result_files_folder");
            string file_name = Job.GetItemValue("data_file_name");

            if (ImportCsv())
            {
                Hlp.ProgressPercentWebsite = 3;
                Hlp.ProgressMessageWebsite = "Generating Mailmark Address File";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                var done1 = MailmarkRecords.ExportItemDataCsv(resultFolderName + string.Format(@"\{0}_item_data.csv", JobID));
                if (done1.Success)
                {
                    MailmarkRecords.BarcodeFileType = Job.GetItemValue("barcode_file_type", "gif");
                    var done = MailmarkRecords.ExportBarcodeDataCsv(resultFolderName + string.Format(@"\{0}_addresses_mailmark.csv", JobID), resultFolderName + @"\Barcodes", produceBarcodeImages);
                    if (done.Success)
                    {
                        Hlp.ProgressPercentWebsite = 6;
                        Hlp.ProgressMessageWebsite = "Generated Mailmark Address File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        result = true;
                    }

                    // Here the images are not rendered at all; the flag is passed into the address
                    // export and only decides whether the Barcodes folder is kept.
                    if (produceBarcodeImages == false)
                    {
                        Hlp.DeleteFolder(resultFolderName + @"\Barcodes");
                    }

                    string product = Job.GetItemValue("product");
                    // The product is looked up first among the non-regulated products and then
                    // among the network-access ones; if neither has it, ps stays null and is
                    // passed on as such.
                    Item ps = Hlp.Mailmark.ProductsNonRegulated.GetItemFromId(product);
                    if (ps == null)
                    {
                        ps = Hlp.Mailmark.ProductsNetworkAccess.GetItemFromId(product);
                    }

                    // Group and Name are written onto the shared Job before the manifest export;
                    // that export's outcome is discarded, so the method's result reflects only the
                    // address file.
                    Job.Group = "Mailmark";
                    Job.Name = JobID;
                    { var x = MailmarkRecords.Export_ManifestFileXML(resultFolderName + string.Format(@"\emanifest_{0}.xml", JobID), Job, ps).Success; }
                }
            }
            return result;
        }

        /// <summary>
        /// Same steps as the overload above, but reports progress through the ref parameters;
        /// ImportCsv still writes its own progress to the Hlp fields.
        /// </summary>
        public bool Execute_Mailmark_B_1(bool produceBarcodeImages, ref int progressPercent, ref string progressMessage) // Bespoke
        {
            bool result = false;

            SupplyChainID = Job.GetItemValue("supply_chain_id", "00000000");
            string resultFolderName = Job.GetItemValue("result_files_folder");
            string file_name = Job.GetItemValue("data_file_name");

            if (ImportCsv())
            {
                progressPercent = 3;
                progressMessage = "GeneratingMailmark Address File";

                var done1 = MailmarkRecords.ExportItemDataCsv(resultFolderName + string.Format(@"\{0}_item_data.csv", JobID));
                if (done1.Success)
                {
                    MailmarkRecords.BarcodeFileType = Job.GetItemValue("barcode_file_type", "gif");
                    // The ref progress values are passed on into the address export, which may
                    // change them before they are set to 6 below.
                    var done = MailmarkRecords.ExportBarcodeDataCsv(resultFolderName + string.Format(@"\{0}_addresses_mailmark.csv", JobID), resultFolderName + @"\Barcodes", produceBarcodeImages, ref progressPercent, ref progressMessage);
                    if (done.Success)
                    {
                        progressPercent = 6;
                        progressMessage = "Generated Mailmark Address File";

                        result = true;
                    }

                    if (produceBarcodeImages == false)
                    {
                        Hlp.DeleteFolder(resultFolderName + @"\Barcodes");
                    }

                    string product = Job.GetItemValue("product");
                    Item ps = Hlp.Mailmark.ProductsNonRegulated.GetItemFromId(product);
                    if (ps == null)
                    {
                        ps = Hlp.Mailmark.ProductsNetworkAccess.GetItemFromId(product);
                    }

                    Job.Group = "Mailmark";
                    Job.Name = JobID;
                    { var x = MailmarkRecords.Export_ManifestFileXML(resultFolderName + string.Format(@"\emanifest_{0}.xml", JobID), Job, ps).Success;  }
                }
            }
            return result;
        }

        /// <summary>
        /// UKMail variant: writes separate national and zonal item data files plus one address
        /// file; no eManifest is written.
        /// </summary>
        public bool Execute_Mailmark_B_1_UKMail(bool produceBarcodeImages) // Bespoke - UKMail
        {
            bool result = false;
            string resultFolderName = Job.GetItemValue("result_files_folder");
            string file_name = Job.GetItemValue("data_file_name");

            if (ImportCsv())
            {
                Hlp.ProgressPercentWebsite = 3;
                Hlp.ProgressMessageWebsite = "Generating Mailmark Address File";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                // BatchReference and SupplyChainID are set on the shared record set before each
                // export, so each of the two item files is written with its own _National or
                // _Zonal suffix.
                MailmarkRecords.BatchReference = JobID + "_National";
                SupplyChainID = Job.GetItemValue("supply_chain_id", "00000000");
                MailmarkRecords.SupplyChainID = SupplyChainID;
                // The results of both UKMail item exports are not checked; result depends only on
                // the address file export below.
                MailmarkRecords.ExportItemDataCsv_UKMail(resultFolderName + string.Format(@"\{0}_Item_Data_national.csv", JobID));
                MailmarkRecords.BatchReference = JobID + "_Zonal";
                MailmarkRecords.ExportItemDataCsv_UKMail(resultFolderName + string.Format(@"\{0}_Item_Data_zonal.csv", JobID));
                // The barcode file type defaults to png here, whereas the other methods default to
                // gif.
                MailmarkRecords.BarcodeFileType = Job.GetItemValue("barcode_file_type", "png");

                var done = MailmarkRecords.ExportBarcodeDataCsv(resultFolderName + string.Format(@"\{0}_Addresses_Mailmark.csv", JobID), resultFolderName + @"\Barcodes", produceBarcodeImages);
                if (done.Success)
                {
                    Hlp.ProgressPercentWebsite = 6;
                    Hlp.ProgressMessageWebsite = "Generated Mailmark Address File";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    result = true;
                }

                if (produceBarcodeImages == false)
                {
                    Hlp.DeleteFolder(resultFolderName + @"\Barcodes");
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the prepared ProcessContainers into Mailmark records and writes two UKMail
        /// manifests from them, one for national and one for zonal containers.
        /// </summary>
        public bool Execute_Mailmark_B_1_UKMail_Zonal(bool produceBarcodeImages) // Bespoke - UKMail Zonal Report
        {
            bool result = false;

            string resultFolderName = Job.GetItemValue("result_files_folder");
            string file_name = Job.GetItemValue("data_file_name");

            // With no containers nothing is written and the method returns false.
            if (ProcessContainers.Count > 0)
            {
                Hlp.ProgressPercentWebsite = 3;
                Hlp.ProgressMessageWebsite = "Generating Mailmark Address File";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                // Fills each container's MailmarkRecords with newly numbered items; the manifests
                // are written only if this conversion succeeded.
                var done1 = ImportFromContainers(ProcessContainers);
                if (done1.Success)
                {
                    // ukmail_service_code defaults to "0"; a non-numeric value makes
                    // Convert.ToInt64 throw here.
                    Dsa_UKMail dsa = new Dsa_UKMail(Convert.ToInt64(Job.GetItemValue("ukmail_service_code","0")))
                    {
                        MailsortFilesFolder = MailmarkFilesFolder,
                        Job = Job
                    };
                    // The service is looked up by the job's ukmail_product_id and attached
                    // together with the order and customer before either manifest is written.
                    long service_id = Job.GetItemValueLong("ukmail_product_id");
                    MailsortService service = Hlp.Mailsort.GetService(service_id);
                    dsa.Order = Order;
                    dsa.Customer = Customer;
                    dsa.Service = service;
                    string product = Job.GetItemValue("mmk_product_national");
                    Item ps = Hlp.Mailmark.ProductsNetworkAccess.GetItemFromId(product);
                    // The last argument picks which containers go in: "N" for national, "Z" for
                    // zonal, matching each container's ZonalOptimasationReference.
                    dsa.Write_ManifestFileXML(resultFolderName + @"\ukmail_manifest_national.xml", Job, ps, ProcessContainers, "N");

                    // The zonal manifest uses its own product key, mmk_product_zonal, looked up
                    // only among the network-access products.
                    product = Job.GetItemValue("mmk_product_zonal");
                    ps = Hlp.Mailmark.ProductsNetworkAccess.GetItemFromId(product);
                    dsa.Write_ManifestFileXML(resultFolderName + @"\ukmail_manifest_zonal.xml", Job, ps, ProcessContainers, "Z");
                }
            }
            return result;
        }

        /// <summary>
        /// Renders barcode images and optionally a labels PDF from records that are already loaded;
        /// it does no import, so an import must have run first.
        /// </summary>
        public bool Execute_Mailmark_B_2(bool produceBarcodeImages, bool produceLabels) // Mailmark Style
        {
            bool result = false;
            string resultFolderName = Job.GetItemValue("result_files_folder");

            if (produceBarcodeImages)
            {
                Hlp.ProgressPercentWebsite = 10;
                Hlp.ProgressMessageWebsite = "Generating Mailmark Barcode Images";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                MailmarkRecords.BarcodeFileType = Job.GetItemValue("barcode_file_type", "gif");
                SupplyChainID = Job.GetItemValue("supply_chain_id", "00000000");
                string file_name = Job.GetItemValue("data_file_name");
                string barcodeFormat = Job.GetItemValue("barcode_format");
                // Images are rendered only for formats other than "4-L" and "4-C"; for those two,
                // result stays false even when images were requested.
                if (barcodeFormat != "4-L" && barcodeFormat != "4-C")
                {
                    Response done1 = MailmarkRecords.ExportBarcodeImages(resultFolderName + @"\Barcodes");
                    if (done1.Success == false)
                    {
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error generating barcode images";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    }
                    else
                    {
                        // Only a successful image render returns true; turning images off, or only
                        // producing labels, returns false.
                        result = true;
                    }
                }
                Hlp.ProgressPercentWebsite = 90;
                Hlp.ProgressMessageWebsite = "Generated Mailmark Barcode Images";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
            }
            else
            {
                // Removes the Barcodes folder when images are off.
                Hlp.DeleteFolder(resultFolderName + @"\Barcodes");
            }
            if (produceLabels)
            {
                // The labels PDF is written as labels.pdf in the result folder using the job's
                // label_type; its outcome does not affect the result.
                _ = MailmarkRecords.ExportPDF_Labels(resultFolderName, "labels.pdf", Job.GetItemValue("label_type")).Success;
            }
            return result;
        }

        /// <summary>
        /// Same as the overload above, but reports progress through the ref parameters, which the
        /// image render may also update.
        /// </summary>
        public bool Execute_Mailmark_B_2(bool produceBarcodeImages, bool produceLabels, ref int progressPercent, ref string progressMessage) // Mailmark Style
        {
            bool result = false;
            string resultFolderName = Job.GetItemValue("result_files_folder");

            if (produceBarcodeImages)
            {
                progressPercent = 10;
                progressMessage = "Generating Mailmark Barcode Images";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                MailmarkRecords.BarcodeFileType = Job.GetItemValue("barcode_file_type", "gif");
                SupplyChainID = Job.GetItemValue("supply_chain_id", "00000000");
                string file_name = Job.GetItemValue("data_file_name");
                string barcodeFormat = Job.GetItemValue("barcode_format");
                if (barcodeFormat != "4-L" && barcodeFormat != "4-C")
                {
                    // The ref progress values travel into the render, so on success they reflect
                    // the render's last update until they are set to 90 below.
                    Response done1 = MailmarkRecords.ExportBarcodeImages(resultFolderName + @"\Barcodes", ref progressPercent, ref progressMessage);
                    if (done1.Success == false)
                    {
                        progressPercent = -1;
                        progressMessage = "Error generating barcode images";
                    }
                    else
                    {
                        result = true;
                    }
                }
                progressPercent = 90;
                progressMessage = "Generated Mailmark Barcode Images";
            }
            else
            {
                Hlp.DeleteFolder(resultFolderName + @"\Barcodes");
            }
            if (produceLabels)
            {
                _ = MailmarkRecords.ExportPDF_Labels(resultFolderName, "labels.pdf", Job.GetItemValue("label_type")).Success;
            }
            return result;
        }

        /// <summary>
        /// Same as Execute_Mailmark_B_2 without the labels option: renders images from loaded
        /// records or deletes the Barcodes folder.
        /// </summary>
        public bool Execute_Mailmark_B_3(bool produceBarcodeImages) // Mailmark Style
        {
            bool result = false;
            string resultFolderName = Job.GetItemValue("result_files_folder");

            if (produceBarcodeImages)
            {
                Hlp.ProgressPercentWebsite = 10;
                Hlp.ProgressMessageWebsite = "Generating Mailmark Barcode Images";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                MailmarkRecords.BarcodeFileType = Job.GetItemValue("barcode_file_type", "gif");
                SupplyChainID = Job.GetItemValue("supply_chain_id", "00000000");
                string file_name = Job.GetItemValue("data_file_name");
                string barcodeFormat = Job.GetItemValue("barcode_format");
                if (barcodeFormat != "4-L" && barcodeFormat != "4-C")
                {
                    Response done1 = MailmarkRecords.ExportBarcodeImages(resultFolderName + @"\Barcodes");
                    if (done1.Success == false)
                    {
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error generating barcode images";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    }
                    else
                    {
                        result = true;
                    }
                }
                Hlp.ProgressPercentWebsite = 90;
                Hlp.ProgressMessageWebsite = "Generated Mailmark Barcode Images";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
            }
            else
            {
                Hlp.DeleteFolder(resultFolderName + @"\Barcodes");
            }
            return result;
        }

        /// <summary>
        /// Uploads the job's item data to the eMHS service as a batch in fixed stages: check the
        /// manifest, create a batch, upload items, remove spoils, review, submit, and cancel on
        /// failure. Hlp.ProgressPercentWebsite is the shared status: each stage runs only while it
        /// is positive, and any failure sets it to -1. Returns true only when submission reached
        /// 98, which is then raised to 100.
        /// </summary>
        public bool Execute_Manifest_Upload()
        {
            bool finishedOK = false;
            // When the job's web_processor item is "Y", each stage's status is also saved to the
            // order item status_mailmark_j.
            bool webProcessor = false;

            long Order_ID = Job.GetItemValueLong("order_id");
            long manifest_id = Job.GetItemValueLong("manifest_id");
            long supply_chain_id = Job.GetItemValueLong("supply_chain_id");
            long count_ = 0;
            string resultFolderName = Job.GetItemValue("result_files_folder");
            string file_name = Job.GetItemValue("data_file_name");

            if (Job.GetItemValue("web_processor") == "Y")
            {
                webProcessor = true;
            }

            // The client is given the eMHS settings from this object's fields and the order ID
            // before any remote call.
            Mailmark mmk = new Mailmark();
            mmk.eMHS_UseEnvironment = eMHS_UseEnvironment;
            mmk.eMHS_Url = eMHS_Url;
            mmk.eMHS_Username = eMHS_Username;
            mmk.eMHS_Password = eMHS_Password;
            mmk.eMHS_ParticipantID = eMHS_ParticipantID;
            mmk.eMHS_SAPAccountNo = eMHS_SAPAccountNo;
            mmk.OrderID = Order_ID;

            // Have we to check the Manifest is open?
            var doneM = mmk.ReviewManifest2(manifest_id);
            // The manifest must come back as "Open"; any other state, or a failed call, sets -1 so
            // no batch is created.
            if (doneM.Success)
            {
                if (doneM.ReturnedString == "Open")
                {
                    Hlp.ProgressPercentWebsite = 2;
                    Hlp.ProgressMessageWebsite = "Getting ready to create a batch";
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: Manifest is not open";
                }
            }
            else
            {
                Hlp.ProgressPercentWebsite = -1;
                Hlp.ProgressMessageWebsite = "Error: Unable to contact the Royal Mail eMHS system";
            }
            // Status is stored as "percent,message", e.g. "3,BatchID [12345] created" or
            // "-1,Error: Manifest is not open".
            if (webProcessor)
            {
                GeneralDB.Processor_Order_Item_Save(Order_ID, "status_mailmark_j", String.Format("{0},{1}", Hlp.ProgressPercentWebsite.ToString(), Hlp.ProgressMessageWebsite));
            }
            // The console message gets the website message plus the current time, and DoEvents
            // lets the UI refresh between stages.
            Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
            Hlp.DoEvents();


            // Create the Batch
            if (Hlp.ProgressPercentWebsite > 0)
            {
                // A batch is created only after the manifest check left the percentage positive;
                // the optional job_reference is sent with it.
                string jobReference = Job.GetItemValue("job_reference","");
                var done1 = mmk.CreateBatch2(supply_chain_id, manifest_id, jobReference);
                if (done1.Success)
                {
                    // A successful call that returns an ID of 0 or less is still treated as a
                    // failure.
                    if (done1.ReturnedID > 0)
                    {
                        BatchID = done1.ReturnedID;
                        // The batch ID is stored in the job as mmk_batch_id, and BatchID becomes
                        // the guard for every later batch step and for the cancel step.
                        Job.SetItemValue("mmk_batch_id", BatchID.ToString());
                        Hlp.ProgressPercentWebsite = 3;
                        Hlp.ProgressMessageWebsite = "BatchID [" + done1.ReturnedID.ToString() + "] created";
                    }
                    else
                    {
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Unable to create Manifest";
                    }
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: Unable to contact the Royal Mail eMHS system";
                }
                
                if (webProcessor)
                {
                    GeneralDB.Processor_Order_Item_Save(Order_ID, "status_mailmark_j", String.Format("{0},{1}", Hlp.ProgressPercentWebsite.ToString(), Hlp.ProgressMessageWebsite));
                }
                Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                Hlp.DoEvents();
            }

            // UPLOAD ITEM DATA
            if (Hlp.ProgressPercentWebsite > 0 && BatchID > 0)
            {
                // Upload item data into a new batch
                Hlp.ProgressPercentWebsite = 4;
                // Item upload needs both a positive percentage and a batch ID.
                Hlp.ProgressMessageWebsite = "Preparing for data upload for BatchID: " + BatchID.ToString();
                if (webProcessor)
                {
                    GeneralDB.Processor_Order_Item_Save(Order_ID, "status_mailmark_j", String.Format("{0},{1}", Hlp.ProgressPercentWebsite.ToString(), Hlp.ProgressMessageWebsite));
                }
                Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                Hlp.DoEvents();

                mmk.AddItemsNumber = 500;
                string fileName = Job.GetItemValue("data_file_name");
                // The items are read from the same data_file_name the other stages use.
                var done1 = mmk.AppendToBatch2(BatchID, fileName);
                if (done1.Success)
                {
                    // count_ keeps the number uploaded; the review stage later requires the
                    // service to report exactly this count.
                    if (done1.AffectedCount > 0)
                    {
                        count_ = done1.AffectedCount;
                        Job.SetItemValue("mmk_item_count_uploaded", done1.AffectedCount.ToString());
                        Hlp.ProgressPercentWebsite = 90;
                        Hlp.ProgressMessageWebsite = done1.AffectedCount.ToString() + " records uploaded";
                    }
                    else
                    {
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Unable to upload item data - " + done1.Message;
                    }
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    // On a failed call the service's own message is shown when it gave one,
                    // otherwise a generic contact error.
                    if (done1.Message != "")
                    {
                        Hlp.ProgressMessageWebsite = done1.Message;
                    }
                    else
                    {
                        Hlp.ProgressMessageWebsite = "Error: Unable to contact the Royal Mail eMHS system";
                    }
                }
                if (webProcessor)
                {
                    GeneralDB.Processor_Order_Item_Save(Order_ID, "status_mailmark_j", String.Format("{0},{1}", Hlp.ProgressPercentWebsite.ToString(), Hlp.ProgressMessageWebsite));
                }
                Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                Hlp.DoEvents();
            }

            // UPLOAD ITEM SPOILS DATA IF REQUIRED
            if (Hlp.ProgressPercentWebsite > 0 && BatchID > 0)
            {
                // mmk_spoils_list is a comma-separated list of item numbers to take out of the
                // batch; an empty value skips this stage.
                string spoilsList = Job.GetItemValue("mmk_spoils_list");
                if (spoilsList.Length > 0)
                {
                    // For example "12, 15,3.5" keeps 12 and 15; "3.5" is rejected by the dot check
                    // and each kept entry is trimmed before conversion.
                    string[] v1 = spoilsList.Split(',');
                    List<long> spoils = new List<long>();
                    foreach (var v in v1)
                    {
                        // An entry is kept only when Hlp.IsNumeric accepts it trimmed and it
                        // contains no dot.
                        if (Hlp.IsNumeric(v.Trim()) && (v.Contains(".") == false))
                        {
                            spoils.Add(Convert.ToInt64(v.Trim()));
                        }
                    }
                    // If no entry survived the parsing, nothing is removed and the stage leaves
                    // progress unchanged.
                    if (spoils.Count > 0)
                    {
                        // Remove spoiled items from the batch
                        Hlp.ProgressPercentWebsite = 91;
                        Hlp.ProgressMessageWebsite = "Preparing for spoils upload for BatchID: " + BatchID.ToString();
                        if (webProcessor)
                        {
                            GeneralDB.Processor_Order_Item_Save(Order_ID, "status_mailmark_j", String.Format("{0},{1}", Hlp.ProgressPercentWebsite.ToString(), Hlp.ProgressMessageWebsite));
                        }
                        Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                        Hlp.DoEvents();

                        mmk.AddItemsNumber = 500;
                        string fileName = Job.GetItemValue("data_file_name");
                        // The spoils are removed from the batch using the same data file and the
                        // same AddItemsNumber of 500 as the upload.
                        var done1 = mmk.RemoveItemsFromBatch_List(BatchID, fileName, spoils);
                        if (done1.Success)
                        {
                            // The removed count is stored in the job under both mmk_spoils_count
                            // and mmk_item_count_removed.
                            Job.SetItemValue("mmk_spoils_count", done1.AffectedCount.ToString());
                            Job.SetItemValue("mmk_item_count_removed", done1.AffectedCount.ToString());
                            Hlp.ProgressPercentWebsite = 92;
                            Hlp.ProgressMessageWebsite = done1.AffectedCount.ToString() + " spoils uploaded";
                        }
                        else
                        {
                            Hlp.ProgressPercentWebsite = -1;
                            if (done1.Message != "")
                            {
                                Hlp.ProgressMessageWebsite = done1.Message;
                            }
                            else
                            {
                                Hlp.ProgressMessageWebsite = "Error: Unable to contact the Royal Mail eMHS system";
                            }
                        }
                        if (webProcessor)
                        {
                            GeneralDB.Processor_Order_Item_Save(Order_ID, "status_mailmark_j", String.Format("{0},{1}", Hlp.ProgressPercentWebsite.ToString(), Hlp.ProgressMessageWebsite));
                        }
                        Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                        Hlp.DoEvents();
                    }
                }
            }

            // REVIEW THE BATCH
            if (Hlp.ProgressPercentWebsite > 0)
            {
                // Review runs whenever the percentage is positive; the job is passed so the review
                // can work with its items.
                var done1 = mmk.ReviewUploadActivity(BatchID, Job);
                if (done1.Success)
                {
                    if (done1.AffectedCount > 0)
                    {
                        // The review counts as passed only when it reports exactly count_ items;
                        // e.g. 500 uploaded but 498 reported gives -1 and skips submission.
                        if (done1.AffectedCount == count_)
                        {
                            Hlp.ProgressPercentWebsite = 95;
                            Hlp.ProgressMessageWebsite = "BatchID " + done1.ReturnedID.ToString() + " reviewed";
                            Hlp.DoEvents();
                        }
                        else
                        {
                            Hlp.ProgressPercentWebsite = -1;
                            Hlp.ProgressMessageWebsite = "Error: Unable to Review Batch";
                            Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                            Hlp.DoEvents();
                        }
                    }
                    else
                    {
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Unable to Review Batch";
                        Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                        Hlp.DoEvents();
                    }
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: Unable to contact the Royal Mail eMHS system";
                    Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                    Hlp.DoEvents();
                }
            }

            // SUBMIT THE BATCH
            if (Hlp.ProgressPercentWebsite > 0)
            {
                // Submission sends the uploaded count; it counts as done only when the returned
                // state is "Submitted", which sets 98.
                var done1 = mmk.SubmitBatch(BatchID, count_);
                if (done1.Success)
                {
                    if (done1.ReturnedString == "Submitted")
                    {
                        Hlp.ProgressPercentWebsite = 98;
                        Hlp.ProgressMessageWebsite = "BatchID " + done1.ReturnedID.ToString() + " submitted";
                        Hlp.DoEvents();
                    }
                    else
                    {
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Unable to Submit Batch";
                        Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                        Hlp.DoEvents();
                    }
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: Unable to contact the Royal Mail eMHS system";
                    Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                    Hlp.DoEvents();
                }
            }

            // CANCEL BATCH IF ANYTHING HAS GONE WRONG
            if (Hlp.ProgressPercentWebsite < 0 && BatchID > 0)
            {
                // Any failure after a batch was created cancels that batch; the cancel result does
                // not change the status, which stays -1.
                var done1 = mmk.CancelBatch(BatchID);
                if (done1.Success)
                {
                    Hlp.DoEvents();
                }
            }

            // FINISH BATCH
            if (Hlp.ProgressPercentWebsite >= 98 && BatchID > 0)
            {
                #region Batch Completed
                // Reached only after submission; the final message takes its counts from the job's
                // status_item_count and status_removed_item_count items, not from count_.
                finishedOK = true;
                long item_count = Job.GetItemValueLong("status_item_count");
                long spoils_count = Job.GetItemValueLong("status_removed_item_count");
                Hlp.ProgressPercentWebsite = 100;
                Hlp.ProgressMessageWebsite = string.Format("eManifest upload complete - {0} records uploaded - {1} spoils removed", item_count.ToString(), spoils_count.ToString());
                #endregion
            }

            // The final status is saved and shown whether the upload finished or failed.
            if (webProcessor)
            {
                GeneralDB.Processor_Order_Item_Save(Order_ID, "status_mailmark_j", String.Format("{0},{1}", Hlp.ProgressPercentWebsite.ToString(), Hlp.ProgressMessageWebsite));
            }
            Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
            Hlp.DoEvents();
            return finishedOK;
        }

        /// <summary>
        /// Imports a manifest file in CSV or XML form, then writes the item data CSV; returns true
        /// only when both steps succeed.
        /// </summary>
        public bool Execute_ManifestImportFile()
        {
            bool result = false;

            SupplyChainID = Job.GetItemValue("supply_chain_id", "00000000");
            string import_file_type = Job.GetItemValue("import_file_type");
            string resultFolderName = Job.GetItemValue("result_files_folder");
            string file_name = Job.GetItemValue("data_file_name");
            MailmarkRecords = new MailmarkRecords(Job);
            Response done = new Response();

            // import_file_type must be exactly "csv" or "xml"; any other value leaves done as a
            // freshly made Response and no file is imported.
            if (import_file_type == "csv")
            {
                done = MailmarkRecords.ImportManifestCSV(file_name, false, this.Job);
            }
            else if (import_file_type == "xml")
            {
                // XML gets the same repair-and-retry as ImportManifestFile, with test mode always
                // off here.
                done = MailmarkRecords.ImportManifestXML(file_name, false, Job);
                if (done.Success == false)
                {
                    string tempFile = System.IO.Path.ChangeExtension(file_name, null) + "_fix.xml";
                    done = MailmarkRecords.FixXMLData(file_name, tempFile);
                    if (done.Success)
                    {
                        done = MailmarkRecords.ImportManifestXML(tempFile, false, Job);
                    }
                    Hlp.DeleteFile(tempFile);
                }
            }
            
            // The item data file is written only after a successful import, named
            // {JobID}_item_data.csv in the result folder.
            if (done.Success)
            {
                Hlp.ProgressPercentWebsite = 3;
                Hlp.ProgressMessageWebsite = "Generating Mailmark item data";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                var done1 = MailmarkRecords.ExportItemDataCsv(resultFolderName + string.Format(@"\{0}_item_data.csv", JobID));
                if (done1.Success)
                {
                    Hlp.ProgressPercentWebsite = 6;
                    Hlp.ProgressMessageWebsite = "Generated Mailmark item data";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    result = true;
                }
            }
            else
            {
                // On a failed import the import's message is kept in Hlp.ErrorMessage for the
                // caller.
                Hlp.ErrorMessage = done.Message;
            }

            return result;
        }

        /// <summary>
        /// Turns each container's sorted records into Mailmark records with barcodes, giving
        /// national and zonal containers separate ID sequences. Each container's MailsortRecords is
        /// set to null afterwards, so a set of containers is converted only once.
        /// </summary>
        public Response ImportFromContainers(Containers containers)
        {
            Response result = new Response();
            long i = 0;
            long Nid = 0;
            long Zid = 0;

            // National and zonal items count up from their own starting IDs; e.g. starts 100 and
            // 500 give national items 100, 101, ... and zonal items 500, 501, ...
            Nid = containers.StartItemIdNational;
            Zid = containers.StartItemIdZonal;

            string top_row_data = Job.GetItemValue("top_row_data");
            if (top_row_data == "")
            {
                // When the job has no top_row_data, the header row is read from the order item
                // keyed by JobID; this conversion is outside the try, so a non-numeric JobID
                // throws to the caller.
                top_row_data = GeneralDB.Processor_Order_Item_Get(Convert.ToInt64(JobID), "mmk_top_row_data");
            }

            try
            {
                // values starts as the header row and is replaced by each data row below.
                string[] values = Hlp.SplitSpecial(top_row_data, ",");

                foreach (Container container in containers)
                {
                    #region Load data
                    // Each container gets its own record set, and its column positions come from
                    // the header row.
                    MailmarkRecords MailmarkTempItems = new MailmarkRecords(Job);
                    MailmarkRecord mr = new MailmarkRecord();
                    mr.RowData = top_row_data;
                    // Column positions for the optional fields are found from the header row once
                    // for each container.
                    MailmarkTempItems.FindOtherColumns(Hlp.SplitSpecial(top_row_data, ","));

                    foreach (MailsortRecord item in container.MailsortRecords)
                    {
                        // Rows with empty RowData are skipped and use no item ID.
                        if (item.RowData.Length > 0)
                        {
                            try
                            {
                                values = Hlp.SplitSpecial(item.RowData, ",");
                                mr = new MailmarkRecord();
                                mr.ImportID = i;
                                // Only the reference "N" uses the national sequence; any other
                                // value draws from the zonal one.
                                if (container.ZonalOptimasationReference == "N")
                                {
                                    mr.ItemID = Nid;
                                    Nid = Nid + 1;
                                }
                                else
                                {
                                    mr.ItemID = Zid;
                                    Zid = Zid + 1;
                                }
                                mr.AddressLine1 = item.AddressLine1;
                                mr.AddressLine2 = item.AddressLine2;
                                mr.AddressLine3 = item.AddressLine3;
                                mr.AddressLine4 = item.AddressLine4;
                                mr.AddressLine5 = item.AddressLine5;
                                mr.AddressLine6 = item.AddressLine6;
                                mr.AddressLine7 = item.AddressLine7;
                                mr.AddressLine8 = item.AddressLine8;
                                mr.AddressLine9 = item.AddressLine9;
                                mr.Postcode = item.Postcode;
                                mr.DPS = item.DPS;
                                mr.CheckDigit = item.CheckDigit;
                                mr.CustomerContent = item.CustomerContent;
                                #region import data into other fields
                                // Each optional column is copied only when found in the header and
                                // is trimmed and cut to a width: 1 for Spare1 to 3, 6 for Spare4
                                // and 5, 10 for Spare6 and 7, 30 for Spare8 and 9, 50 for Spare10;
                                // e.g. a 40-character Spare8 keeps its first 30.
                                if (MailmarkTempItems.Spare1Column > -1)
                                {
                                    mr.Spare1 = values[MailmarkTempItems.Spare1Column].Trim();
                                    if (mr.Spare1.Length > 1)
                                    {
                                        mr.Spare1 = mr.Spare1.Substring(0, 1);
                                    }
                                }
                                if (MailmarkTempItems.Spare2Column > -1)
                                {
                                    mr.Spare2 = values[MailmarkTempItems.Spare2Column].Trim();
                                    if (mr.Spare2.Length > 1)
                                    {
                                        mr.Spare2 = mr.Spare2.Substring(0, 1);
                                    }
                                }
                                if (MailmarkTempItems.Spare3Column > -1)
                                {
                                    mr.Spare3 = values[MailmarkTempItems.Spare3Column].Trim();
                                    if (mr.Spare3.Length > 1)
                                    {
                                        mr.Spare3 = mr.Spare3.Substring(0, 1);
                                    }
                                }
                                if (MailmarkTempItems.Spare4Column > -1)
                                {
                                    mr.Spare4 = values[MailmarkTempItems.Spare4Column].Trim();
                                    if (mr.Spare4.Length > 6)
                                    {
                                        mr.Spare4 = mr.Spare4.Substring(0, 6);
                                    }
                                }
                                if (MailmarkTempItems.Spare5Column > -1)
                                {
                                    mr.Spare5 = values[MailmarkTempItems.Spare5Column].Trim();
                                    if (mr.Spare5.Length > 6)
                                    {
                                        mr.Spare5 = mr.Spare5.Substring(0, 6);
                                    }
                                }
                                if (MailmarkTempItems.Spare6Column > -1)
                                {
                                    mr.Spare6 = values[MailmarkTempItems.Spare6Column].Trim();
                                    if (mr.Spare6.Length > 10)
                                    {
                                        mr.Spare6 = mr.Spare6.Substring(0, 10);
                                    }
                                }
                                if (MailmarkTempItems.Spare7Column > -1)
                                {
                                    mr.Spare7 = values[MailmarkTempItems.Spare7Column].Trim();
                                    if (mr.Spare7.Length > 10)
                                    {
                                        mr.Spare7 = mr.Spare7.Substring(0, 10);
                                    }
                                }
                                if (MailmarkTempItems.Spare8Column > -1)
                                {
                                    mr.Spare8 = values[MailmarkTempItems.Spare8Column].Trim();
                                    if (mr.Spare8.Length > 30)
                                    {
                                        mr.Spare8 = mr.Spare8.Substring(0, 30);
                                    }
                                }
                                if (MailmarkTempItems.Spare9Column > -1)
                                {
                                    mr.Spare9 = values[MailmarkTempItems.Spare9Column].Trim();
                                    if (mr.Spare9.Length > 30)
                                    {
                                        mr.Spare9 = mr.Spare9.Substring(0, 30);
                                    }
                                }
                                if (MailmarkTempItems.Spare10Column > -1)
                                {
                                    mr.Spare10 = values[MailmarkTempItems.Spare10Column].Trim();
                                    if (mr.Spare10.Length > 50)
                                    {
                                        mr.Spare10 = mr.Spare10.Substring(0, 50);
                                    }
                                }
                                // The SSC column must hold a whole number, since Convert.ToInt64
                                // throws on anything else.
                                if (MailmarkTempItems.SscColumn > -1)
                                {
                                    mr.SSC = Convert.ToInt64(values[MailmarkTempItems.SscColumn]);
                                }
                                #endregion
                                mr.Zone = item.Zone;

                                mr.ZonalOptimisationRef = container.ZonalOptimasationReference;
                                mr.AltRef = container.AltReference;
                            }
                            catch (Exception)
                            {
                            }
                            // The check digit copied from the sorted record is cleared before the
                            // barcode is built.
                            mr.CheckDigit = "";
                            // The item ID is padded to eight digits for the barcode, e.g. 42
                            // becomes "00000042".
                            MailmarkTempItems.barcode.ItemID = mr.ItemID.ToString().PadLeft(8, '0');

                            MailmarkTempItems.barcode.Postcode = mr.Postcode;
                            // Each pass shortens every run of spaces to about half its length, so
                            // three passes reduce runs of up to eight spaces to one; e.g. five
                            // spaces become 3, then 2, then 1.
                            MailmarkTempItems.barcode.Postcode = MailmarkTempItems.barcode.Postcode.Replace("  ", " ");
                            MailmarkTempItems.barcode.Postcode = MailmarkTempItems.barcode.Postcode.Replace("  ", " ");
                            MailmarkTempItems.barcode.Postcode = MailmarkTempItems.barcode.Postcode.Replace("  ", " ");
                            // A DPS holding the literal text "NULL" is treated as empty.
                            if (mr.DPS == "NULL") { mr.DPS = ""; }
                            MailmarkTempItems.barcode.DPS = mr.DPS;
                            MailmarkTempItems.barcode.CustomerContent = mr.CustomerContent;
                            // The same barcode object is reused for every record in the container,
                            // so each field is overwritten before GetBarcode and the default flags
                            // are read back right after it.
                            mr.Barcode = MailmarkTempItems.barcode.GetBarcode();
                            mr.PostcodeDefault = MailmarkTempItems.barcode.PostcodeDefault;
                            mr.DpsDefault = MailmarkTempItems.barcode.DpsDefault;
                            // The record keeps the sorted row's raw data in place of the header
                            // row it was given when it was created.
                            mr.RowData = item.RowData;
                            mr.ShuntAddressLinesUp();
                            MailmarkTempItems.Add(mr);
                            i = i + 1;
                        }
                    }

                    // assign details to a container
                    container.MailmarkRecords = MailmarkTempItems;
                    // The sorted records are dropped once converted; the container now holds only
                    // its Mailmark records.
                    container.MailsortRecords = null;

                    #endregion
                }
                result.AffectedCount = i - 1;
                result.Success = true;
            }
            catch (Exception ex)
            {
                // Any exception from the conversion loop leaves Success unset and returns its
                // message tagged "(Data Import)".
                result.Message = "Error: " + ex.Message + " (Data Import)";
            }
            return result;
        }


    }
}
