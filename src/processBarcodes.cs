/*
 * Turns an uploaded CSV of barcode rows into PNG barcode images and sends them back as zip files.
 * RunImport downloads and unzips the order's CSV into FolderResult, sets FileName and fills
 * Records; ExportBarcodeImages then renders every record, or a small random sample, into
 * FolderResultBarcodes; UploadFiles zips the full and sample folders and uploads both. The calls
 * must run in that order, because Records is created by RunImport and FolderResultBarcodes is set
 * by ExportBarcodeImages. The caller must assign Job and Order first, and progress is reported
 * through shared Hlp state.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Drawing;

using System.IO.Compression;

namespace IxleLix
{
    class ProcessBarcodes
    {
        /// <summary>
        /// Job supplies the barcode settings (barcodeType, barcodeSize, barcodeLength) and receives
        /// the result folder and data file paths; Order supplies the ids used in every file name.
        /// </summary>
        public Parameter Job;
        public ProcessorOrder Order;
        public bool TestMode;

        public string JobID = "";

        public string FolderResult = "";
        public string FolderResultBarcodes = "";
        public string FolderUpload = "";
        public string FolderDownload = "";
        public string FileName = "";

        /// <summary>
        /// Holds entries with a type, a size and a third value; the size strings match the cases in
        /// ExportBarcodeImages, where Variable hits the default branch and gives an automatic size.
        /// </summary>
        public Items BarcodeFormats;
                
        /// <summary>
        /// Builds a new list on every call, so calling it twice does not duplicate entries.
        /// </summary>
        public void InitBarcodeFormats()
        {
            BarcodeFormats = new Items();

            BarcodeFormats.AddItem("Data Matrix", "8x18", "5");
            BarcodeFormats.AddItem("Data Matrix", "8x32", "13");
            
            BarcodeFormats.AddItem("Data Matrix", "10x10", "3");
            BarcodeFormats.AddItem("Data Matrix", "12x12", "5");
            BarcodeFormats.AddItem("Data Matrix", "14x14", "10");
            BarcodeFormats.AddItem("Data Matrix", "16x16", "16");
            BarcodeFormats.AddItem("Data Matrix", "16x36", "46");
            BarcodeFormats.AddItem("Data Matrix", "16x48", "72");
            BarcodeFormats.AddItem("Data Matrix", "20x20", "31");
            BarcodeFormats.AddItem("Data Matrix", "24x24", "52");
            BarcodeFormats.AddItem("Data Matrix", "36x36", "132");
            BarcodeFormats.AddItem("Data Matrix", "Variable", "258");

            BarcodeFormats.AddItem("QR Code", "25x25", "25");
            BarcodeFormats.AddItem("QR Code", "33x33", "50");
            BarcodeFormats.AddItem("QR Code", "45x45", "75");
            BarcodeFormats.AddItem("QR Code", "61x61", "100");
            BarcodeFormats.AddItem("QR Code", "69x69", "150");
            BarcodeFormats.AddItem("QR Code", "Variable", "300");
        }

        public Response RunProcess()
        {
            Response response = new Response();

            return response;
        }

        /// <summary>
        /// Checks run in order and the else-if chain stops at the first failure, so nothing is
        /// downloaded when Job is null, and FileName is checked only after getCsvFile has set it.
        /// Success needs importCsv to load at least one data row; Records is replaced on each run,
        /// so repeated imports do not accumulate.
        /// </summary>
        public Response RunImport()
        {
            bool ok = true;
            Response result = new Response();
            
            if (Job == null)
            {
                ok = false;
                result.Message = "Error: Job not defined";
            }
            else if (!getCsvFile())
            {
                ok = false;
                result.Message = "Error: Unable to download data file";
            }
            else if (!Hlp.FileExists(FileName))
            {
                ok = false;
                result.Message = "Error: Data file does not exist";
            }

            if (ok)
            {
                Records = new List<processBarcodeRecord>();

                Response response = importCsv(FileName);

                if (response.Success)
                {
                    result.Success = true;
                    result.AffectedCount = response.AffectedCount;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true only when the zip was downloaded and unpacked and the CSV exists.
        /// FolderResult is emptied first, so a file from an earlier job cannot pass the existence
        /// checks.
        /// </summary>
        private bool getCsvFile()
        {
            bool success = false;

            // set up download folder
            Hlp.CreateFolder(FolderResult);
            Hlp.DeleteFolderContents(FolderResult);

            string path = Hlp.UrlIxleLix + "/upload_wnshgeyk/";

            // download CSV file from the website
            string filename = string.Format("{0}_{1}.zip", Order.OrderID.ToString("0000000") ,Order.PickupID);
            string fileto = FolderResult + "\\" + filename;
            Hlp.DownloadWebFile(path + filename, fileto, true);

            if (Hlp.FileExists(fileto))
            {
                // unpack to import folder if zipped
                string uploadfilename = fileto.Replace(".zip", ".csv");
                Response response = Hlp.ZipUnzipCSVFile(fileto, uploadfilename);

                if (response.Success)
                {
                    if (Hlp.FileExists(uploadfilename))
                    {
                        // The folder and file paths are also recorded in Job's settings under
                        // these keys.
                        Job.SetItemValue("result_files_folder", FolderResult);
                        Job.SetItemValue("data_file_name", uploadfilename);

                        FileName = uploadfilename;
                        success = true;
                    }
                }
                else
                {
                    if (response.Message != "")
                    {
                        Hlp.SetProgressMessage(response.Message);
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                    }

                    // The progress message is the only report of the unzip failure; Hlp's error
                    // state is reset afterwards.
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }

            }
            return success;
        }

        /// <summary>
        /// Reads the file line by line; blank lines are skipped and not counted, and a byte order
        /// mark is removed from each line. The first non-blank line must read id,filename,barcode,
        /// ignoring case and double quotes, or reading stops with an error message and no records.
        /// Each later line yields a record from its first three fields as Hlp.SplitSpecial divides
        /// them; a line with fewer fields throws inside the inner try and is dropped silently.
        /// Success needs at least one record.
        /// </summary>
        private Response importCsv(string filename)
        {
            Response response = new Response();
            try
            {
                System.IO.StreamReader objStreamReader = new System.IO.StreamReader(filename);

                int linecount = 0;

                string[] sa = null;

                while (!objStreamReader.EndOfStream)
                {
                    string recordString = objStreamReader.ReadLine();

                    if (recordString.Length > 0)
                    {
                        // get rid of BOM
                        recordString = recordString.Replace("\uFEFF", "");

                        processBarcodeRecord record = new processBarcodeRecord();

                        sa = Hlp.SplitSpecial(recordString, ",");

                        if ((linecount == 0) && (recordString.ToLower().Replace("\"","") != "id,filename,barcode"))
                        {
                            // headerline;
                            response.Message = "Error: Header record is not formatted correctly.";
                            break;
                        }
                        else
                        {
                            if (linecount > 0)
                            {
                                try
                                {
                                    record.ID = sa[0];
                                    record.Filename = sa[1];                                    
                                    record.BarcodeString = sa[2];

                                    if (record.Filename.Contains("."))
                                    {
                                        // The name is cut at its first dot, so label.v2.png
                                        // becomes label; the .png extension is added on export.
                                        int pos = record.Filename.IndexOf(".");
                                        
                                        record.Filename = record.Filename.Substring(0, pos);
                                    }
                                                                       
                                    Records.Add(record);

                                }
                                catch { }


                            }
                        }

                        linecount = linecount + 1;
                    }
                }

                response.AffectedCount = Records.Count;
                if (response.AffectedCount > 0)
                {
                    response.Success = true;
                }

                objStreamReader.Close();
                objStreamReader.Dispose();
            }
            catch (System.Exception ex)
            {
                // Any other failure, such as an unreadable file, lands here with Success false and
                // the exception text in Message.
                response.Message = "Error: " + ex.ToString();
            }

            return response;
        }

        /// <summary>
        /// Null until RunImport passes its checks; ExportBarcodeImages reads Records.Count straight
        /// away, so it needs a successful RunImport first.
        /// </summary>
        public List<processBarcodeRecord> Records;

        /// <summary>
        /// Renders each record's BarcodeString as a PNG named after its Filename. With samples set,
        /// output goes to a _samples folder under the sample licence settings, and only a random
        /// subset of at most ten records is drawn. The output folder is emptied before drawing, and
        /// an empty Records returns an unsuccessful Response without doing anything.
        /// </summary>
        public Response ExportBarcodeImages(bool samples)
        {
            Response response = new Response();
            
            if (Records.Count < 1)
            {
                return response;
            }
                        
            int linecount = 0;

            int counter = 1;

            FolderResultBarcodes = FolderResult + "\\barcodes";
            string folderto = FolderResultBarcodes;

            string formatType = Job.GetItemValue("barcodeType");
            string formatSize = Job.GetItemValue("barcodeSize");

            string exportFormat = "png";

            // barcodeLength caps the encoded text; Convert.ToInt32 narrows the long and throws for
            // values outside the int range, and this line sits outside the try.
            int maximumCharactersPerLine = Convert.ToInt32(Job.GetItemValueLong("barcodeLength"));

            Random random = new Random();
            
            try
            {
                string encryptname = "Sample Licensee Ltd";

                string licenceType = "Single";
                string keycode = "1";
                string licencekey = "YOUR_LICENCE_KEY";

                if (samples)
                {
                    encryptname = "";
                    licencekey = "SAMPLE";
                    folderto += "_samples";
                }

                Hlp.CreateFolder(folderto);
                Hlp.DeleteFolderContents(folderto);

                TECIT.TBarCode.Barcode myBarcode = new TECIT.TBarCode.Barcode();

                // licenceType is fixed to Single above, so only the first branch runs.
                if (licencekey != "")
                {
                    if (licenceType == "Single")
                    {
                        myBarcode.License(
                          encryptname,
                          TECIT.TBarCode.LicenseType.Single,
                          Convert.ToInt32(keycode),
                          licencekey,
                          TECIT.TBarCode.TBarCodeProduct.TBCUE
                          );
                    }
                    else if (licenceType == "Site")
                    {
                        myBarcode.License(
                        encryptname,
                        TECIT.TBarCode.LicenseType.Site,
                        Convert.ToInt32(keycode),
                        licencekey,
                        TECIT.TBarCode.TBarCodeProduct.TBCUE
                        );
                    }
                    else if (licenceType == "Developer")
                    {
                        myBarcode.License(
                        encryptname,
                        TECIT.TBarCode.LicenseType.Web,
                        Convert.ToInt32(keycode),
                        licencekey,
                        TECIT.TBarCode.TBarCodeProduct.TBCUE
                        );
                    }
                    else if (licenceType == "Web")
                    {
                        myBarcode.License(
                        encryptname,
                        TECIT.TBarCode.LicenseType.Web,
                        Convert.ToInt32(keycode),
                        licencekey,
                        TECIT.TBarCode.TBarCodeProduct.TBCUE
                        );
                    }
                }

                // Unknown type strings leave the barcode object's defaults in place. Data Matrix
                // and QR Code take their size from formatSize, and any unlisted size falls back to
                // automatic; the numbered 2D mail types use fixed symbol sizes, and 29-2D-V shares
                // 29-2D-H's 16x48 size but is rotated after drawing.
                switch (formatType)
                {
                    case "Data Matrix":
                        myBarcode.BarcodeType = TECIT.TBarCode.BarcodeType.DataMatrix;
                        myBarcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.ECC200;
                        myBarcode.EncodingMode = TECIT.TBarCode.EncodingMode.Automatic;
                        
                        switch (formatSize)
                        {
                            case "8x18":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S8x18;
                                break;
                            case "8x32":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S8x32;
                                break;
                            case "10x10":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S10x10;
                                break;
                            case "12x12":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S12x12;
                                break;
                            case "14x14":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S14x14;
                                break;
                            case "16x16":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S16x16;
                                break;
                            case "16x36":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S16x36;
                                break;
                            case "16x48":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S16x48;
                                break;
                            case "20x20":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S20x20;
                                break;
                            case "24x24":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S24x24;
                                break;
                            case "36x36":
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S36x36;
                                break;
                            default:
                                myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.Automatic;
                                break;
                        }

                        // Escape-sequence translation is switched on only for Data Matrix and QR
                        // Code.
                        myBarcode.TranslateEscapeSequences = true;
                        break;
                    case "QR Code":
                        myBarcode.BarcodeType = TECIT.TBarCode.BarcodeType.QRCode;
                        myBarcode.QRCode.Format = TECIT.TBarCode.QRCodeFormat.Standard;
                        myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.Automatic;
                        myBarcode.EncodingMode = TECIT.TBarCode.EncodingMode.Automatic;

                        switch (formatSize)
                        {
                            case "25x25":
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.S25x25;
                                break;
                            case "33x33":
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.S33x33;
                                break;
                            case "45x45":
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.S45x45;
                                break;
                            case "57x57":
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.S57x57;
                                break;
                            case "61x61":
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.S61x61;
                                break;
                            case "69x69":
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.S69x69;
                                break;
                            case "101x101":
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.S105x105;
                                break;
                            case "125x125":
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.S125x125;
                                break;
                            case "153x153":
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.S153x153;
                                break;
                            default:
                                myBarcode.QRCode.Version = TECIT.TBarCode.QRCodeVersion.Automatic;
                                break;

                        }
                        
                        myBarcode.TranslateEscapeSequences = true;
                        
                        break;
                    case "7-2D":
                        myBarcode.BarcodeType = TECIT.TBarCode.BarcodeType.MailmarkCMDM;
                        myBarcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.ECC200;
                        myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S24x24;
                        break;
                    case "9-2D":
                        myBarcode.BarcodeType = TECIT.TBarCode.BarcodeType.MailmarkCMDM;
                        myBarcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.ECC200;
                        myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S32x32;
                        break;
                    case "29-2D-H":
                        myBarcode.BarcodeType = TECIT.TBarCode.BarcodeType.MailmarkCMDM;
                        myBarcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.ECC200;
                        myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S16x48;
                        break;
                    case "29-2D-V":
                        myBarcode.BarcodeType = TECIT.TBarCode.BarcodeType.MailmarkCMDM;
                        myBarcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.ECC200;
                        myBarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S16x48;
                        break;
                    case "4-L":
                        myBarcode.BarcodeType = TECIT.TBarCode.BarcodeType.RM4SCC;
                        break;
                    default:
                        break;
                }

                // The same 96 dpi is set on the barcode object and, below, on each bitmap, so the
                // image metadata matches the rendering resolution.
                float dpi = 96;
                myBarcode.Dpi = dpi;

                // the smaller the multiplier the smaller the image
                int multiplier = 2;

                foreach (processBarcodeRecord record in Records)
                {
                    linecount = linecount + 1;

                    bool process = true;

                    // Each record draws an interval from 3 to 8 (Next's upper bound is exclusive)
                    // and is kept when it is the first row or its row number divides evenly: row 6
                    // is kept with interval 3 and skipped with interval 4. counter starts at 1 and
                    // rises for each kept row, so the loop breaks after ten kept rows; the
                    // selection differs between runs.
                    if (samples)
                    {
                        int interval = random.Next(3, 9);

                        long remainder = linecount % interval;

                        if (counter > 10)
                        {
                            break;
                        }

                        if ((linecount == 1) || (remainder == 0))
                        {                                
                            counter = counter + 1;

                        }
                        else if (remainder > 0)
                        {
                            process = false;
                        }
                    }

                    if (process)
                    {
                        string padString = "";
                        
                        // Data longer than barcodeLength is cut to it, so a limit of 20 keeps the
                        // first 20 of 30 characters; shorter data is encoded unchanged. A limit of
                        // 0 turns every string into an empty one.
                        if (record.BarcodeString.Length > maximumCharactersPerLine)
                        {
                            myBarcode.Data = record.BarcodeString.Substring(0, maximumCharactersPerLine);
                        }
                        else if (padString == "")
                        {
                            myBarcode.Data = record.BarcodeString;
                        }
                        else
                        {
                            myBarcode.Data = record.BarcodeString.PadRight(Convert.ToInt32(maximumCharactersPerLine), Convert.ToChar(padString));
                        }

                        // The size is computed for each record after Data is set, and the drawing
                        // rectangle is sized to match.
                        Size barcodeSize = myBarcode.CalculateOptimalBitmapSize(null, multiplier, multiplier);
                        myBarcode.BoundingRectangle = new Rectangle(0, 0, barcodeSize.Width, barcodeSize.Height);

                        using (System.Drawing.Bitmap barcodeBitmap = myBarcode.DrawBitmap())
                        {
                            barcodeBitmap.SetResolution(dpi, dpi);

                            if (formatType == "29-2D-V")
                            {
                                barcodeBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }

                            if (exportFormat == "png")
                            {
                                if (samples)
                                {
                                    // Sample files take a _sample suffix and get no duplicate
                                    // check, so File.Create lets a repeated Filename overwrite the
                                    // earlier sample.
                                    using (Stream stream = File.Create(folderto + "\\" + record.Filename + "_sample.png")) { barcodeBitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png); }
                                }
                                else
                                {
                                    string fileto = folderto + "\\" + record.Filename + ".png";

                                    // The folder was emptied at the start, so a clash means two
                                    // rows share a Filename; the later one gets its row number
                                    // appended, giving label (7).png for row 7.
                                    if (Hlp.FileExists(fileto))
                                    {
                                        fileto = string.Format("{0}\\{1} ({2}).png", folderto, record.Filename, linecount);
                                    }
                                    using (Stream stream = File.Create(fileto)) { barcodeBitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png); }
                                }
                            }
                        }
                    }
                }
                
                // Success is set only after every record is written; an exception jumps past it,
                // leaving Success false and Message empty.
                response.Success = true;

            }
            catch (System.Exception ex)
            {
                string error = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Needs FolderResultBarcodes from ExportBarcodeImages; otherwise it returns an
        /// unsuccessful Response at once. It zips the samples folder and the full folder into
        /// FolderResult, replacing old zips, uploads both, and succeeds only when both uploads
        /// return true. Website progress moves through 75, 78 and then 88, or -1 on upload failure.
        /// </summary>
        public Response UploadFiles()
        {
            Response result = new Response();

            // upload complete report to VPS
            if (Hlp.FolderExists(FolderResultBarcodes))
            {
                try
                {
                    string path_download = Hlp.MsoWS.Path_Download;

                    // Upload targets: with OrderID 4521, the full set goes under 0004521_R_ plus
                    // Order.Download and the samples under 0004521_P_ plus Order.PickupID.
                    string currpathfile1 = string.Format("{0}_R_{1}", Order.OrderID.ToString("0000000"), Order.Download);
                    string currpathfile2 = string.Format("{0}_P_{1}", Order.OrderID.ToString("0000000"), Order.PickupID);
                    
                    string filename = string.Format("{0}_barcode_images.zip", Order.OrderID.ToString("0000000"));
                    string filename2 = string.Format("{0}_barcode_image_samples.zip", Order.OrderID.ToString("0000000"));

                    if (Hlp.FolderExists(FolderResultBarcodes))
                    {
                        Hlp.ProgressPercentWebsite = 75;
                        Hlp.ProgressMessageWebsite = "Preparing Barcode Images Files";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        // delete existing zips
                        Hlp.DeleteFile(FolderResult + "\\" + filename2);

                        // zip up the sample folder
                        Hlp.ZipFolder(FolderResult + "\\" + filename2, FolderResultBarcodes + "_samples");

                        // delete existing zips
                        Hlp.DeleteFile(FolderResult + "\\" + filename);

                        // zip up the files
                        Hlp.ZipFolder(FolderResult + "\\" + filename, FolderResultBarcodes);

                        Hlp.ProgressPercentWebsite = 78;
                        Hlp.ProgressMessageWebsite = "Finalising Barcode Images Files";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        // upload zips
                        bool result2 = Hlp.UploadFileLocal(FolderResult + "\\" + filename2, filename2, currpathfile2);
                        // Both uploads are attempted before either result is tested.
                        bool result1 = Hlp.UploadFileLocal(FolderResult + "\\" + filename, filename, currpathfile1);

                        if ((result1) && (result2))
                        {
                            result.Success = true;
                            
                            Hlp.ProgressPercentWebsite = 88;
                            Hlp.ProgressMessageWebsite = "Finalised Barcode Images Files";
                            Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                        }
                        else
                        {
                            Hlp.ProgressPercentWebsite = -1;
                            Hlp.ProgressMessageWebsite = "Error finalising Barcode Images Files";
                            Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    string error = ex.Message;
                }
            }
            
            return result;
        }
    }

    /// <summary>
    /// One CSV data row; after import, Filename holds the name without its extension.
    /// </summary>
    class processBarcodeRecord
    {        
        public string ID = "";
        public string Filename = "";
        public string BarcodeString = "";
    }

}
