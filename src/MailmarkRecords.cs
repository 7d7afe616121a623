/*
 * Loads mail items into a list of MailmarkRecord objects and writes them out again. The sources
 * are a comma-separated address file, fixed-layout manifest CSV files, XML manifests, or
 * pre-sorted containers. The outputs are item CSVs, XML manifests, barcode images and label PDFs.
 * Batch-level values such as product, format, class, supply chain ID, container type and average
 * weight sit in the collection's own fields and are shared by every item, while per-item data sits
 * in each MailmarkRecord. SetParameters must run before ImportCsv: it builds the shared barcode
 * helper every imported line uses and sets the isUKMail flag that column detection reads. Each
 * import and export method catches its own exceptions and reports them through a Response, or a
 * false result, instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Web;
using System.Xml.Linq;
using TECIT.TBarCode;

namespace IxleLix
{
    /// <summary>
    /// Add, Count and enumeration come from List&lt;MailmarkRecord&gt;, so the list itself holds
    /// the items. The public fields alongside it describe the whole batch and are written once per
    /// output row or once per manifest header. Column-position fields use -1 for "not found". The
    /// postcode, DPS and address 1 searches only run while their field is still -1, so once found
    /// those positions stay fixed for the life of the instance. FindOtherColumns overwrites its
    /// fields whenever a header matches.
    /// </summary>
    public class MailmarkRecords : List<MailmarkRecord>
    {
        /// <summary>
        /// Static, so one value is shared by every instance in the process rather than set per
        /// batch.
        /// </summary>
        public static int LabelFontSize = 9;
        /// <summary>
        /// Average per-item weight for the batch. SetParameters loads it from the job's
        /// item_weight, and each manifest import replaces it with the rounded mean of the imported
        /// item weights. ExportItemDataCsv falls back to it only when an item's own weight is zero
        /// or less. The manifest and UK CSV exports write it for every item, and the manifests add
        /// a "g" suffix in the weight description.
        /// </summary>
        public long Weight = 0;
        /// <summary>
        /// Set by the manifest imports to the number of counted items, and to this.Count at the end
        /// of ExportItemDataCsv and ExportItemDataCsv_UKMail. The manifest headers and the XML
        /// order key read it, so it must be current before those exports run.
        /// </summary>
        public long ItemCount = 0;
        /// <summary>
        /// Filled by the manifest imports. The XML imports pass the value through Convert.ToInt16,
        /// so a mailer ID above 32767 raises an OverflowException that ends the whole import.
        /// </summary>
        public int MailerId = 0;
        /// <summary>
        /// Shared barcode helper created and configured by SetParameters. ImportCsv reuses it for
        /// every line, changing only item ID, postcode, DPS and customer content, so the job-level
        /// settings apply to every barcode string it produces. It stays null when the parameterless
        /// constructor is used and SetParameters is never called.
        /// </summary>
        public Barcode barcode = null;
        /// <summary>
        /// Taken from the job's dsa_ukmail setting. When true, FindOtherColumns maps the altref,
        /// zone and zonaloptimisationref headers, and ImportCsv and ImportFromContainers read the
        /// Zone and ZonalOptimisationRef columns. It must be set before column detection runs, or
        /// those headers are treated as unknown.
        /// </summary>
        bool isUKMail = false;
        public int ErrorNumber = 0;
        /// <summary>
        /// The raw header line of the last file read by ImportCsv. ExportBarcodeDataCsv appends it
        /// after its own column titles, so the trailing titles line up with each record's RowData
        /// only when both come from the same import.
        /// </summary>
        public string ColumnNames = "";
        /// <summary>
        /// Zero-based index into the split header. ImportCsv refuses the file when this is still -1
        /// after detection. FindAddress1Column also uses it as the right edge of its search window.
        /// </summary>
        public int PostcodeColumn = -1;
        public int AddressSalutationColumn = -1;
        /// <summary>
        /// Optional name, company and salutation positions filled by FindOtherColumns. While an
        /// index is -1 the matching record field is left as MailmarkRecord creates it.
        /// </summary>
        public int AddressNameColumn = -1;
        public int AddressCompanyColumn = -1;
        /// <summary>
        /// Address1Column is found by header name within the columns just before the postcode.
        /// Address2Column to Address9Column are never looked up by name; ImportCsv assigns them by
        /// position to the columns between address 1 and the postcode.
        /// </summary>
        public int Address1Column = -1;
        public int Address2Column = -1;
        public int Address3Column = -1;
        public int Address4Column = -1;
        public int Address5Column = -1;
        public int Address6Column = -1;
        public int Address7Column = -1;
        public int Address8Column = -1;
        public int Address9Column = -1;
        /// <summary>
        /// ImportCsv refuses a file when no DPS header is found, so a valid import always has this
        /// set.
        /// </summary>
        public int DpsColumn = -1;
        /// <summary>
        /// When found, each line's value becomes the record's CustomerContent and is passed into
        /// the barcode helper before GetBarcode runs.
        /// </summary>
        public int CustomerContentColumn = -1;
        /// <summary>
        /// The spare columns are optional, and the imports cut their values to fixed lengths.
        /// Spares 1 to 3 keep 1 character, 4 and 5 keep 6, 6 and 7 keep 10, 8 and 9 keep 30, and
        /// spare 10 keeps 50.
        /// </summary>
        public int Spare1Column = -1;
        public int Spare2Column = -1;
        public int Spare3Column = -1;
        public int Spare4Column = -1;
        public int Spare5Column = -1;
        public int Spare6Column = -1;
        public int Spare7Column = -1;
        /// <summary>
        /// For isUKMail jobs this index is filled from an "altref" header, and a "spare8" header is
        /// not mapped at all.
        /// </summary>
        public int Spare8Column = -1;
        public int Spare9Column = -1;
        public int Spare10Column = -1;
        /// <summary>
        /// The cell is converted with Convert.ToInt64. Empty or non-numeric text throws inside the
        /// line's shared try block, which skips every field read after it for that line.
        /// </summary>
        public int SscColumn = -1;
        /// <summary>
        /// Filled only when isUKMail is true, and only read for such jobs.
        /// </summary>
        public int ZoneColumn = -1;
        public int ZonalOptimisationRefColumn = -1;
        public int AltRefColumn = -1;
        /// <summary>
        /// Holds the encrypted key text read from an XML manifest's general section. OrderKey1 to
        /// OrderKey4 are the plain parts that Export_ManifestFileXML joins with '|' and encrypts,
        /// and that ImportManifestXML rebuilds from a file's contents.
        /// </summary>
        public string OrderKey = "";
        public string OrderKey1 = "";
        public string OrderKey2 = "";
        public string OrderKey3 = "";
        public string OrderKey4 = "";
        /// <summary>
        /// Batch reference, supply chain ID and product apply to the whole collection and are
        /// repeated on every exported row. The imports overwrite them from job settings or file
        /// contents.
        /// </summary>
        public string BatchReference = "";
        public string SupplyChainID = "";
        public string Product = "";
        public string OBACode = "";
        /// <summary>
        /// Format, Class and MailType stay "0" until a job or manifest supplies them. Format also
        /// drives ServiceType through setServiceType.
        /// </summary>
        public string Format = "0";
        public string Class = "0";
        public string MailType = "0";
        public string ServiceType = "0";
        /// <summary>
        /// Starts as "BAG", but SetParameters replaces it with the job's container_type. The
        /// manifest imports normalise it to "BAG", "TRAY" or an upper-cased description. The XML
        /// exports describe "TRAY" as "Trays" and any other value as "Bags".
        /// </summary>
        public string ContainerType = "BAG";
        public string MailSubType1 = "0";
        public string MailSubType2 = "0";
        public string MailSubType3 = "0";
        public string MailSubType4 = "0";
        public string AdvertisingAttribute1 = "0";
        public string AdvertisingAttribute2 = "0";
        public string AdvertisingAttribute3 = "0";
        public string AdvertisingAttribute4 = "0";
        /// <summary>
        /// "E" is also the value the XML imports fall back to when the machinable element is empty
        /// or missing.
        /// </summary>
        public string Machinable = "E";
        public string CampaignName = "";
        public string Department = "";
        public string MailOriginatorSubDivisionName = "";
        public string ResellerUsed = "";
        public string PAFResellerProduct = "";
        public string PAFResellerProductVersion = "";
        public string PAFVersion = "";
        public string ResponseLicenceNo = "";
        public string ResponsePostcode = "";
        public string ResponseDPS = "";
        public string ResponseEIBSupplyChainID = "";
        public string ResponseFormat = "";
        /// <summary>
        /// Chooses the symbology and size in the image exports and is passed on to the label
        /// layouts. SetParameters fills it from the job's barcode_format. The image exports
        /// recognise "7-2D", "9-2D", "29-2D-H", "29-2D-V" and "4-L"; any other value leaves the
        /// TECIT barcode type as the object was created.
        /// </summary>
        string barcodeFormat = "";
        /// <summary>
        /// Chooses the image extension and encoder: "jpg" and "png" select those encoders, and any
        /// other value is saved as GIF with a ".gif" name. The CSV exports build image file names
        /// from the same value, so it must not change between writing images and writing the CSV.
        /// </summary>
        public string BarcodeFileType = "gif";
        public string ErrorMessage = "";
        /// <summary>
        /// Leaves barcode null and isUKMail false. SetParameters must be called before ImportCsv;
        /// otherwise the first data line throws a NullReferenceException, which the import's outer
        /// catch turns into a failed Response.
        /// </summary>
        public MailmarkRecords()
        {
        }
        /// <summary>
        /// Equivalent to creating an empty collection and then calling SetParameters with the job.
        /// </summary>
        public MailmarkRecords(Parameter job)
        {
            SetParameters(job);
        }
        /// <summary>
        /// Copies the job's settings into the batch fields and builds a new shared barcode helper
        /// from them. Calling it again replaces the helper, so ImportCsv lines read afterwards use
        /// the new settings. The order at the end matters: setServiceType derives ServiceType from
        /// Format first, the result is copied into the helper, and FixReturnToSenderPostcode runs
        /// on the fully configured helper.
        /// </summary>
        public void SetParameters(Parameter job)
        {
            // Only an exact "Y" turns the flag on; "y", "Yes" or an empty value leave it false.
            isUKMail = job.GetItemValue("dsa_ukmail", "N") == "Y" ? true : false;
            Product = job.GetItemValue("product", "");
            OBACode = job.GetItemValue("oba_code", "");
            Format = job.GetItemValue("format", "0");
            Class = job.GetItemValue("class", "0");
            MailType = job.GetItemValue("mail_type", "0");
            ContainerType = job.GetItemValue("container_type", "");
            Weight = job.GetItemValueLong("item_weight");
            barcodeFormat = job.GetItemValue("barcode_format", "9-2D_0");
            // The batch's own SupplyChainID is read without a fallback argument, while the
            // helper's copy below is read with "00000000" as its fallback. The two can therefore
            // differ when the job has no supply_chain_id.
            SupplyChainID = job.GetItemValue("supply_chain_id");
            BatchReference = job.GetItemValue("job_reference");

            // A new helper on every call, so nothing from an earlier helper carries over.
            barcode = new Barcode();
            barcode.UPUCountryID = job.GetItemValue("upu_country_id", "JGB ");
            barcode.InformationTypeID = job.GetItemValue("information_type_id", "0");
            barcode.VersionID = job.GetItemValue("version_id", "1");
            // The strings are copied into the helper now. Later assignments to the batch's Format,
            // Class or MailType fields, for example by a manifest import, do not reach this
            // helper.
            barcode.Format = Format;
            barcode.Class = Class;
            barcode.MailType = MailType;
            barcode.SupplyChainID = job.GetItemValue("supply_chain_id", "00000000");
            barcode.ReturnToSenderPostcode = job.GetItemValue("return_to_sender_postcode", "");
            barcode.BarcodeFormat = barcodeFormat;
            barcode.LicenceNumber = job.GetItemValue("licence_number", "");
            // For a Format of "1", "2" or "4" this sets ServiceType. For any other Format,
            // ServiceType keeps its previous value, which is "0" on a new instance.
            setServiceType();
            barcode.ServiceType = ServiceType;
            barcode.FixReturnToSenderPostcode();
        }
        /// <summary>
        /// Reads a comma-separated file whose first non-empty line is a header, finds the columns
        /// it needs, and turns every later non-empty line into a MailmarkRecord with a generated
        /// barcode string. Item IDs start at startItemID and rise by one per data line; ImportID
        /// counts data lines from 1. Errors reading individual fields are swallowed block by block,
        /// but an error while building the barcode, or a missing postcode or DPS header, ends the
        /// whole import with Success false.
        /// </summary>
        public Response ImportCsv(string filename, long startItemID, bool testMode)
        {
            Response response = new Response();
            long recordCounter = 0;
            // With startItemID 1000 the first data line gets ItemID 1000 and barcode item ID
            // "00001000", the second 1001, and so on.
            long itemCounter = startItemID;
            try
            {
                System.IO.StreamReader srFile = new System.IO.StreamReader(filename);
                string[] columns = null;
                while (!srFile.EndOfStream)
                {
                    // Lines are trimmed before the empty check, so blank and whitespace-only lines
                    // are skipped and do not advance recordCounter or the item IDs.
                    string line = srFile.ReadLine().Trim();
                    if (line.Length > 0)
                    {
                        // Removes every occurrence of the literal in the first argument before
                        // splitting. RowData later stores the line without it.
                        line = line.Replace("�", "");
                        // Hlp.SplitSpecial splits the line on commas. The same columns array holds
                        // the header cells here and then each data line's cells.
                        columns = Hlp.SplitSpecial(line, ",");
                        // recordCounter is still 0 only for the first non-empty line, so exactly
                        // that line is treated as the header.
                        if (recordCounter == 0)
                        {
                            // This is the column names records
                            // We need to find the position of the following columns:
                            // Postcode
                            // Address1
                            // DPS
                            FindPostcodeColumn(columns);
                            // FindAddress1Column only accepts matches inside a window that ends at
                            // PostcodeColumn, so it must run after FindPostcodeColumn. When no
                            // postcode column exists, no address 1 column can be found either.
                            FindAddress1Column(columns);
                            FindDPSColumn(columns);
                            // FindOtherColumns reads isUKMail, which SetParameters sets. With the
                            // parameterless constructor the zone and altref headers are never
                            // mapped.
                            FindOtherColumns(columns);
                            // ColumnNames is stored only when a postcode column exists. Without
                            // one the import fails just below, so no export can run with stale
                            // column names from this file.
                            if (PostcodeColumn >= 0)
                            {
                                ColumnNames = line;
                                if (Address1Column >= 0)
                                {
                                    // If the position or the Address1 is known
                                    // then address 2-9 come immediately after address1 but before postcode
                                    for (int n = Address1Column + 1; n < PostcodeColumn; n++)
                                    {
                                        // Worked example: Address1Column 3 and PostcodeColumn 7
                                        // give Address2Column 4, Address3Column 5 and
                                        // Address4Column 6, and Address5 to Address9 keep their
                                        // earlier value, -1 on a new instance. At most eight
                                        // columns are assigned; any further columns before the
                                        // postcode are not used.
                                        if (n == Address1Column + 1)
                                        {
                                            Address2Column = n;
                                        }
                                        else if (n == Address1Column + 2)
                                        {
                                            Address3Column = n;
                                        }
                                        else if (n == Address1Column + 3)
                                        {
                                            Address4Column = n;
                                        }
                                        else if (n == Address1Column + 4)
                                        {
                                            Address5Column = n;
                                        }
                                        else if (n == Address1Column + 5)
                                        {
                                            Address6Column = n;
                                        }
                                        else if (n == Address1Column + 6)
                                        {
                                            Address7Column = n;
                                        }
                                        else if (n == Address1Column + 7)
                                        {
                                            Address8Column = n;
                                        }
                                        else if (n == Address1Column + 8)
                                        {
                                            Address9Column = n;
                                        }

                                    }
                                }
                            }
                            // Both checks throw out of the header branch into the outer catch. The
                            // Response then fails with "Error: ... (Data Import)" and no rows are
                            // added.
                            if (PostcodeColumn == -1)
                            {
                                throw new Exception("Postcode column not found");
                            }
                            if (DpsColumn == -1)
                            {
                                throw new Exception("Dps column not found");
                            }
                        }
                        else
                        {
                            // One record per data line, built even if some of its fields fail to
                            // read below.
                            MailmarkRecord mailmarkRecord = new MailmarkRecord();
                            // recordCounter was 0 for the header, so the first data line gets
                            // ImportID 1.
                            mailmarkRecord.ImportID = recordCounter;
                            mailmarkRecord.ItemID = itemCounter;
                            try
                            {
                                // Postcode is upper-cased and trimmed. If the line has too few
                                // cells, the exception is ignored and Postcode keeps whatever
                                // MailmarkRecord starts with.
                                mailmarkRecord.Postcode = columns[PostcodeColumn].ToUpper().Trim();
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                if (DpsColumn > -1)
                                {
                                    mailmarkRecord.DPS = columns[DpsColumn].ToUpper().Trim();
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // All optional fields share this one try block. The first failure,
                            // such as a line with too few cells or a non-numeric SSC, skips every
                            // field after it for this line, but the record is still built and
                            // added below.
                            try
                            {
                                // Get address lines
                                if (AddressNameColumn > -1)
                                {
                                    // Name, company and salutation are trimmed but keep their
                                    // case. Postcode and DPS above are upper-cased.
                                    mailmarkRecord.AddressName = columns[AddressNameColumn].Trim();
                                }
                                if (AddressCompanyColumn > -1)
                                {
                                    mailmarkRecord.AddressCompany = columns[AddressCompanyColumn].Trim();
                                }
                                if (AddressSalutationColumn > -1)
                                {
                                    mailmarkRecord.AddressSalutation = columns[AddressSalutationColumn].Trim();
                                }
                                if (Address1Column > -1)
                                {
                                    mailmarkRecord.AddressLine1 = columns[Address1Column].Trim();
                                }
                                if (Address2Column > -1)
                                {
                                    mailmarkRecord.AddressLine2 = columns[Address2Column].Trim();
                                }
                                if (Address3Column > -1)
                                {
                                    mailmarkRecord.AddressLine3 = columns[Address3Column].Trim();
                                }
                                if (Address4Column > -1)
                                {
                                    mailmarkRecord.AddressLine4 = columns[Address4Column].Trim();
                                }
                                if (Address5Column > -1)
                                {
                                    mailmarkRecord.AddressLine5 = columns[Address5Column].Trim();
                                }
                                if (Address6Column > -1)
                                {
                                    mailmarkRecord.AddressLine6 = columns[Address6Column].Trim();
                                }
                                if (Address7Column > -1)
                                {
                                    mailmarkRecord.AddressLine7 = columns[Address7Column].Trim();
                                }
                                if (Address8Column > -1)
                                {
                                    mailmarkRecord.AddressLine8 = columns[Address8Column].Trim();
                                }
                                if (Address9Column > -1)
                                {
                                    mailmarkRecord.AddressLine9 = columns[Address9Column].Trim();
                                }
                                if (CustomerContentColumn > -1)
                                {
                                    mailmarkRecord.CustomerContent = columns[CustomerContentColumn].Trim();
                                }
                                if (Spare1Column > -1)
                                {
                                    mailmarkRecord.Spare1 = columns[Spare1Column].Trim();
                                    // Worked example: a Spare1 cell of "YES" is stored as "Y". A
                                    // value that is already short is kept whole.
                                    if (mailmarkRecord.Spare1.Length > 1)
                                    {
                                        mailmarkRecord.Spare1 = mailmarkRecord.Spare1.Substring(0, 1);
                                    }
                                }
                                if (Spare2Column > -1)
                                {
                                    mailmarkRecord.Spare2 = columns[Spare2Column].Trim();
                                    if (mailmarkRecord.Spare2.Length > 1)
                                    {
                                        mailmarkRecord.Spare2 = mailmarkRecord.Spare2.Substring(0, 1);
                                    }
                                }
                                if (Spare3Column > -1)
                                {
                                    mailmarkRecord.Spare3 = columns[Spare3Column].Trim();
                                    if (mailmarkRecord.Spare3.Length > 1)
                                    {
                                        mailmarkRecord.Spare3 = mailmarkRecord.Spare3.Substring(0, 1);
                                    }
                                }
                                if (Spare4Column > -1)
                                {
                                    mailmarkRecord.Spare4 = columns[Spare4Column].Trim();
                                    // Worked example: "ABCDEFGH" in the spare 4 column becomes
                                    // "ABCDEF"; spare 5 uses the same 6-character limit.
                                    if (mailmarkRecord.Spare4.Length > 6)
                                    {
                                        mailmarkRecord.Spare4 = mailmarkRecord.Spare4.Substring(0, 6);
                                    }
                                }
                                if (Spare5Column > -1)
                                {
                                    mailmarkRecord.Spare5 = columns[Spare5Column].Trim();
                                    if (mailmarkRecord.Spare5.Length > 6)
                                    {
                                        mailmarkRecord.Spare5 = mailmarkRecord.Spare5.Substring(0, 6);
                                    }
                                }
                                if (Spare6Column > -1)
                                {
                                    mailmarkRecord.Spare6 = columns[Spare6Column].Trim();
                                    // Spares 6 and 7 keep 10 characters, spares 8 and 9 keep 30,
                                    // and spare 10 keeps 50. Longer cells are cut from the right.
                                    if (mailmarkRecord.Spare6.Length > 10)
                                    {
                                        mailmarkRecord.Spare6 = mailmarkRecord.Spare6.Substring(0, 10);
                                    }
                                }
                                if (Spare7Column > -1)
                                {
                                    mailmarkRecord.Spare7 = columns[Spare7Column].Trim();
                                    if (mailmarkRecord.Spare7.Length > 10)
                                    {
                                        mailmarkRecord.Spare7 = mailmarkRecord.Spare7.Substring(0, 10);
                                    }
                                }
                                if (Spare8Column > -1)
                                {
                                    mailmarkRecord.Spare8 = columns[Spare8Column].Trim();
                                    if (mailmarkRecord.Spare8.Length > 30)
                                    {
                                        mailmarkRecord.Spare8 = mailmarkRecord.Spare8.Substring(0, 30);
                                    }
                                }
                                if (Spare9Column > -1)
                                {
                                    mailmarkRecord.Spare9 = columns[Spare9Column].Trim();
                                    if (mailmarkRecord.Spare9.Length > 30)
                                    {
                                        mailmarkRecord.Spare9 = mailmarkRecord.Spare9.Substring(0, 30);
                                    }
                                }
                                if (Spare10Column > -1)
                                {
                                    mailmarkRecord.Spare10 = columns[Spare10Column].Trim();
                                    if (mailmarkRecord.Spare10.Length > 50)
                                    {
                                        mailmarkRecord.Spare10 = mailmarkRecord.Spare10.Substring(0, 50);
                                    }
                                }
                                if (SscColumn > -1)
                                {
                                    // Convert.ToInt64 accepts surrounding spaces but throws on an
                                    // empty cell or text. When it throws, the zone fields below
                                    // are skipped for this line.
                                    mailmarkRecord.SSC = Convert.ToInt64(columns[SscColumn]);
                                }
                                // Zone fields are read only for isUKMail jobs. Without the flag
                                // FindOtherColumns never sets their indexes either, so both
                                // conditions would be false anyway.
                                if (isUKMail)
                                {
                                    if (ZoneColumn > -1)
                                    {
                                        mailmarkRecord.Zone = columns[ZoneColumn].Trim();
                                    }
                                    if (ZonalOptimisationRefColumn > -1)
                                    {
                                        mailmarkRecord.ZonalOptimisationRef = columns[ZonalOptimisationRefColumn].Trim();
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            mailmarkRecord.CheckDigit = "";
                            // Item IDs are left-padded with zeros to eight characters, for example
                            // 1234 becomes "00001234". Longer IDs pass through unchanged.
                            barcode.ItemID = mailmarkRecord.ItemID.ToString().PadLeft(8, '0');
                            barcode.Postcode = mailmarkRecord.Postcode;
                            // Three passes that each replace double spaces with one. Each pass
                            // turns a run of n spaces into ceil(n/2), so runs of up to eight
                            // spaces collapse to one (8 → 4 → 2 → 1), while nine leave two (9 → 5
                            // → 3 → 2). The record's own Postcode keeps its original spacing.
                            barcode.Postcode = barcode.Postcode.Replace("  ", " ");
                            barcode.Postcode = barcode.Postcode.Replace("  ", " ");
                            barcode.Postcode = barcode.Postcode.Replace("  ", " ");
                            // A DPS cell holding the text "NULL" is treated as empty, both on the
                            // record and in the barcode.
                            if (mailmarkRecord.DPS == "NULL")
                            {
                                mailmarkRecord.DPS = "";
                            }
                            barcode.DPS = mailmarkRecord.DPS;
                            barcode.CustomerContent = mailmarkRecord.CustomerContent;
                            // The shared helper already holds the job settings from SetParameters.
                            // PostcodeDefault and DpsDefault are copied straight after GetBarcode,
                            // before the next line overwrites the helper's inputs.
                            mailmarkRecord.Barcode = barcode.GetBarcode();
                            mailmarkRecord.PostcodeDefault = barcode.PostcodeDefault;
                            mailmarkRecord.DpsDefault = barcode.DpsDefault;
                            // RowData keeps the whole cleaned line so ExportBarcodeDataCsv can
                            // write the original columns back out after its own.
                            mailmarkRecord.RowData = line;
                            // ShuntAddressLinesUp works on the record's address lines after the
                            // barcode and RowData are already set, so it cannot affect the barcode
                            // string.
                            mailmarkRecord.ShuntAddressLinesUp();
                            Add(mailmarkRecord);

                            // Increase the item
                            itemCounter++;
                        }
                        // The test-mode check runs before recordCounter is incremented. Once a
                        // line is handled while the counter is above 200, the loop ends, capping a
                        // test import at about two hundred data lines.
                        if (testMode == true && recordCounter > 200)
                        {
                            break;
                        }
                        recordCounter++;
                    }
                }
                // The header line is excluded from the count. A header plus 150 data lines leaves
                // recordCounter at 151 and reports 150.
                response.AffectedCount = recordCounter - 1;
                srFile.Close();
                srFile.Dispose();
                response.Success = true;
            }
            catch (Exception ex)
            {
                // Any failure, including the missing-column errors above, ends the import with
                // Success false. Records added before the failure stay in the list.
                response.Message = "Error: " + ex.Message + " (Data Import)";
            }
            return response;
        }
        /// <summary>
        /// Reads a fixed-layout manifest CSV in which every data line has the same columns at the
        /// same positions. Each line becomes one record, batch fields are taken from the line
        /// values, and summary values are written back into the job. Batch fields such as Product,
        /// Format, Class and CampaignName are overwritten by every line, so the last line's values
        /// stand.
        /// </summary>
        public Response ImportManifestCSV(string filename, bool testMode, Parameter job)
        {
            Response response = new Response();
            long totalWeight = 0;
            try
            {
                // A missing file throws ArgumentException, which the catch below turns into a
                // failed Response with the message "Import file not found".
                if (File.Exists(filename))
                {
                    System.IO.StreamReader srFile = new System.IO.StreamReader(filename);
                    int colCount = 0;
                    string[] columns = null;
                    while (!srFile.EndOfStream)
                    {

                        string row = srFile.ReadLine().Trim();
                        if (row.Length > 0)
                        {
                            // colCount counts non-empty lines and is 0 only for the title line,
                            // which is skipped.
                            if (colCount != 0)
                            {
                                columns = Hlp.SplitSpecial(row, ",");
                                // We are not interested in the first line (titles only)
                                MailmarkRecord item = new MailmarkRecord();
                                item.ImportID++;
                                // ItemID, weight and the address-line count go through
                                // Convert.ToInt32. Empty or non-numeric text throws
                                // FormatException and ends the import. A line with fewer than 41
                                // cells fails on the column reads before this branch.
                                item.ItemID = Convert.ToInt32(columns[0]);                                
                                Product = columns[1];
                                Format = columns[2];
                                Class = columns[3];
                                item.Weight = Convert.ToInt32(columns[4]);
                                MailType = columns[5];
                                MailSubType1 = columns[6];
                                MailSubType2 = columns[7];
                                MailSubType3 = columns[8];
                                MailSubType4 = columns[9];
                                AdvertisingAttribute1 = columns[10];
                                AdvertisingAttribute2 = columns[11];
                                AdvertisingAttribute3 = columns[12];
                                AdvertisingAttribute4 = columns[13];
                                Machinable = columns[14];
                                item.AddressLine1 = columns[15];
                                item.AddressLine2 = columns[16];
                                item.AddressLine3 = columns[17];
                                item.AddressLine4 = columns[18];
                                item.AddressLine5 = columns[19];
                                item.AddressLine6 = columns[20];
                                item.AddressLine7 = columns[21];
                                item.AddressLine8 = columns[22];
                                item.AddressLine9 = columns[23];
                                item.NumberOfAddressLines = Convert.ToInt32(columns[24]);
                                item.Postcode = columns[25];
                                item.DPS = columns[26];
                                CampaignName = columns[27];
                                MailerId = Convert.ToInt32(columns[28]);
                                MailOriginatorSubDivisionName = columns[29];
                                ResellerUsed = columns[30];
                                PAFResellerProduct = columns[31];
                                PAFResellerProductVersion = columns[32];
                                PAFVersion = columns[33];
                                ResponseLicenceNo = columns[34];
                                ResponsePostcode = columns[35];
                                ResponseDPS = columns[36];
                                ResponseEIBSupplyChainID = columns[37];
                                item.ResponseEIBItemID = columns[38];
                                ResponseFormat = columns[39];
                                // Two layouts are accepted. With fewer than 49 cells only index 40
                                // is read, as Spare9. With 49 or more, indexes 40 to 53 supply the
                                // spares, barcode, batch reference, container type and supply
                                // chain ID, so such a line needs 54 cells.
                                if (columns.Length < 49)
                                {
                                    item.Spare9 = columns[40];
                                }
                                else
                                {
                                    item.Spare1 = columns[40];
                                    item.Spare2 = columns[41];
                                    item.Spare3 = columns[42];
                                    item.Spare4 = columns[43];
                                    item.Spare5 = columns[44];
                                    item.Spare6 = columns[45];
                                    item.Spare7 = columns[46];
                                    item.Spare8 = columns[47];
                                    item.Spare9 = columns[48];
                                    item.Spare10 = columns[49];
                                    item.Barcode = columns[50];
                                    BatchReference = columns[51];
                                    ContainerType = columns[52];
                                    // The supply chain ID is taken only from the first full-layout
                                    // row. It must equal the job's supply_chain_id whenever the
                                    // job has one set.
                                    if (response.AffectedCount == 0)
                                    {
                                        SupplyChainID = columns[53];
                                        string jobSupplyChainID = job.GetItemValue("supply_chain_id");
                                        if (jobSupplyChainID != "" && SupplyChainID != jobSupplyChainID)
                                        {
                                            // Thrown from inside the loop. Records read before it
                                            // stay in the list, but the Response fails with this
                                            // message and the job's mmk_ values are not written.
                                            throw new ArgumentException(String.Format("The supply chain in the import file ({0}) must match the one above", SupplyChainID));
                                        }
                                    }
                                }
                                // Weight and count are only added for lines that reach this point.
                                // A line that throws above adds nothing and ends the import.
                                totalWeight = totalWeight + item.Weight;
                                response.AffectedCount++;
                                Add(item);
                            }
                            colCount++;
                        }
                    }
                    srFile.Close();
                    srFile.Dispose();
                    // A file that has only the title line, or only blank lines after it, fails
                    // here instead of producing an empty batch.
                    if (response.AffectedCount == 0)
                    {
                        throw new ArgumentException("Import file did not include any mail items");
                    }
                    ItemCount = response.AffectedCount;
                    // Average weight rounded to a whole number using Math.Round's default
                    // round-half-to-even. Weights 100, 100 and 101 give 301 / 3 = 100.33, which
                    // rounds to 100. A mean of exactly 2.5 rounds to 2.
                    Weight = Convert.ToInt64(Math.Round(Convert.ToDouble(totalWeight) / Convert.ToDouble(response.AffectedCount), 0));
                    // These mmk_ values are written into the job only after a complete, non-empty
                    // read, so other code reading the job sees the totals of this file.
                    job.SetItemValue("mmk_item_count", ItemCount.ToString());
                    job.SetItemValue("mmk_item_weight", Weight.ToString());
                    job.SetItemValue("mmk_product", Product);
                    // The product code is looked up in the non-regulated list and the
                    // network-access list, combined through Hlp.Nz. An empty result is stored as
                    // "Product not supported".
                    string productName = Hlp.Nz(Hlp.Mailmark.ProductsNonRegulated.GetValueFromId(Product), Hlp.Mailmark.ProductsNetworkAccess.GetValueFromId(Product));
                    if (productName == "")
                    {
                        productName = "Product not supported";
                    }
                    job.SetItemValue("mmk_product_name", productName);
                    job.SetItemValue("mmk_format", Format);
                    // The format name is stored exactly as the lookup returns it, even when empty.
                    string formatName = Hlp.Mailmark.LetterFormats.GetValueFromId(Format);
                    job.SetItemValue("mmk_format_name", formatName);
                    response.Success = true;
                }
                else
                {
                    throw new ArgumentException("Import file not found");
                }
            }
            catch (Exception ex)
            {
                // On failure the exception itself is kept on the Response next to its message, so
                // callers can inspect the type.
                response.Exception = ex;
                response.Message = ex.Message;
            }
            return response;
        }
        /// <summary>
        /// Reads an XML manifest. For each mailmark element it copies general and header values
        /// into the job under xml_import_ keys, takes batch fields from the header and
        /// item-detail-repeat elements, and adds one record per item-detail. Elements are found
        /// with Descendants, so nesting depth does not matter. Missing child elements read as "" or
        /// 0 through the get helpers.
        /// </summary>
        public Response ImportManifestMSO(string filename, bool testMode, Parameter job)
        {
            Response response = new Response();
            long totalWeight = 0;
            try
            {
                if (File.Exists(filename))
                {
                    // XDocument.Load throws on malformed XML, such as a bare '&', and that failure
                    // ends the import through the catch. FixXMLData can escape such ampersands
                    // beforehand.
                    XDocument xdoc = XDocument.Load(filename);
                    var jobs = from j in xdoc.Descendants("mailmark")
                               select j;
                    foreach (var e in jobs)
                    {
                        // Mailmark elements without child elements are skipped entirely.
                        if (e.HasElements)
                        {
                            // General Section
                            var generals = from v in e.Descendants("general")
                                           select v;
                            foreach (var g in generals)
                            {
                                if (g.HasElements)
                                {
                                    // General values are only copied into the job for reference;
                                    // no batch field here depends on them.
                                    job.SetItemValue("xml_import_supplier", getElementValueString(g.Element("supplier")));
                                    job.SetItemValue("xml_import_time", getElementValueString(g.Element("time")));
                                    job.SetItemValue("xml_import_file-format-version", getElementValueString(g.Element("file-format-version")));
                                    job.SetItemValue("xml_import_product", getElementValueString(g.Element("product")));
                                }
                            }
                            // Header Section
                            var headers = from v in e.Descendants("header")
                                          select v;
                            foreach (var h in headers)
                            {
                                if (h.HasElements)
                                {
                                    // Checked for each header element. When the job has a
                                    // supply_chain_id, every header in the file must carry the
                                    // same value.
                                    SupplyChainID = getElementValueString(h.Element("supply-chain-id"));
                                    string jobSupplyChainID = job.GetItemValue("supply_chain_id");
                                    if (jobSupplyChainID != "" && SupplyChainID != jobSupplyChainID)
                                    {
                                        throw new ArgumentException(String.Format("The supply chain in the import file ({0}) must match the one above", SupplyChainID));
                                    }
                                    CampaignName = getElementValueString(h.Element("campaign-name"));
                                    BatchReference = getElementValueString(h.Element("batch-reference"));
                                    ContainerType = getElementValueString(h.Element("container-desc"));
                                    // Container descriptions are normalised by substring: "Large
                                    // Bags" becomes "BAG", "Plastic Trays" becomes "TRAY", and
                                    // "Pallet" becomes "PALLET". "bag" is tested first, so a
                                    // description containing both words becomes "BAG".
                                    if (ContainerType.ToLower().Contains("bag"))
                                    {
                                        ContainerType = "BAG";
                                    }
                                    else if (ContainerType.ToLower().Contains("tray"))
                                    {
                                        ContainerType = "TRAY";
                                    }
                                    else
                                    {
                                        ContainerType = ContainerType.ToUpper();
                                    }
                                    job.SetItemValue("xml_import_owner-name", getElementValueString(h.Element("owner-name")));
                                    job.SetItemValue("xml_import_carrier-name", getElementValueString(h.Element("carrier-name")));
                                    job.SetItemValue("xml_import_payer-name", getElementValueString(h.Element("payer-name")));
                                    job.SetItemValue("xml_import_producer-name", getElementValueString(h.Element("producer-name")));
                                    job.SetItemValue("xml_import_mail-cell-desc", getElementValueString(h.Element("mail-cell-desc")));
                                    job.SetItemValue("xml_import_item-count", getElementValueString(h.Element("item-count")));
                                    job.SetItemValue("xml_import_start-seq", getElementValueString(h.Element("start-seq")));
                                    job.SetItemValue("xml_import_end-seq", getElementValueString(h.Element("end-seq")));
                                    job.SetItemValue("xml_import_start-bag-no", getElementValueString(h.Element("start-bag-no")));
                                    job.SetItemValue("xml_import_end-bag-no", getElementValueString(h.Element("end-bag-no")));
                                    job.SetItemValue("xml_import_client", getElementValueString(h.Element("client")));
                                    job.SetItemValue("xml_import_job-desc", getElementValueString(h.Element("job-desc")));
                                    job.SetItemValue("xml_import_job-id", getElementValueString(h.Element("job-id")));
                                    job.SetItemValue("xml_import_format-desc", getElementValueString(h.Element("format-desc")));
                                    job.SetItemValue("xml_import_mail-type-desc", getElementValueString(h.Element("mail-type-desc")));
                                    job.SetItemValue("xml_import_service-level-desc", getElementValueString(h.Element("service-level-desc")));
                                    job.SetItemValue("xml_import_weight-desc", getElementValueString(h.Element("weight-desc")));
                                    job.SetItemValue("xml_import_sort-type", getElementValueString(h.Element("sort-type")));
                                    job.SetItemValue("xml_import_bags", getElementValueString(h.Element("bags")));
                                }
                            }
                            var itemDetailRepeats = from i in e.Descendants("item-detail-repeat")
                                                    select i;
                            foreach (var i in itemDetailRepeats)
                            {
                                if (i.HasElements)
                                {
                                    // These values replace the Format, Class and MailType set by
                                    // SetParameters. ServiceType is not recomputed in this method,
                                    // so it still reflects the earlier Format.
                                    Format = getElementValueString(i.Element("format"));
                                    Class = getElementValueString(i.Element("class"));
                                    MailType = getElementValueString(i.Element("mail-type"));
                                    Machinable = getElementValueString(i.Element("machinable"));
                                    // An empty or missing machinable element falls back to "E",
                                    // the field's initial value.
                                    if (Machinable == "")
                                    {
                                        Machinable = "E";
                                    }
                                }
                            }
                            var itemDetails = from v in e.Descendants("item-detail")
                                              select v;
                            foreach (var i in itemDetails)
                            {
                                MailmarkRecord item = new MailmarkRecord();
                                item.ImportID++;
                                // An item-detail with no child elements is still added to the
                                // list, but it is not counted in AffectedCount or the total
                                // weight, so it does not change the average.
                                if (i.HasElements)
                                {
                                    item.ItemID = getElementValueLong(i.Element("itemid"));
                                    item.Weight = getElementValueLong(i.Element("weight"));
                                    item.NumberOfAddressLines = getElementValueLong(i.Element("address-lines"));
                                    item.AddressLine1 = getElementValueString(i.Element("address1"));
                                    item.AddressLine2 = getElementValueString(i.Element("address2"));
                                    item.AddressLine3 = getElementValueString(i.Element("address3"));
                                    item.AddressLine4 = getElementValueString(i.Element("address4"));
                                    item.AddressLine5 = getElementValueString(i.Element("address5"));
                                    item.AddressLine6 = getElementValueString(i.Element("address6"));
                                    item.AddressLine7 = getElementValueString(i.Element("address7"));
                                    item.AddressLine8 = getElementValueString(i.Element("address8"));
                                    item.AddressLine9 = getElementValueString(i.Element("address9"));
                                    item.Spare1 = getElementValueString(i.Element("spare1"));
                                    item.Spare2 = getElementValueString(i.Element("spare2"));
                                    item.Spare3 = getElementValueString(i.Element("spare3"));
                                    item.Spare4 = getElementValueString(i.Element("spare4"));
                                    item.Spare5 = getElementValueString(i.Element("spare5"));
                                    item.Spare6 = getElementValueString(i.Element("spare6"));
                                    item.Spare7 = getElementValueString(i.Element("spare7"));
                                    item.Spare8 = getElementValueString(i.Element("spare8"));
                                    item.Spare9 = getElementValueString(i.Element("spare9"));
                                    item.Spare10 = getElementValueString(i.Element("spare10"));
                                    item.Postcode = getElementValueString(i.Element("postcode"));
                                    item.DPS = getElementValueString(i.Element("dps"));
                                    item.Barcode = getElementValueString(i.Element("barcode"));
                                    // The product and response fields are read only while Product
                                    // is empty, which normally means from the first item only. If
                                    // SetParameters already set a product from the job, they are
                                    // never read from the file.
                                    if (Product == "")
                                    {
                                        Product = getElementValueString(i.Element("product"));
                                        OBACode = Product;
                                        ResponseLicenceNo = getElementValueString(i.Element("response-licenceno"));
                                        ResponsePostcode = getElementValueString(i.Element("response-postcode"));
                                        ResponseDPS = getElementValueString(i.Element("response-dps"));
                                        ResponseFormat = getElementValueString(i.Element("response-format"));
                                        // Convert.ToInt16 throws OverflowException above 32767,
                                        // which ends the import. A missing mailerid reads as 0.
                                        MailerId = Convert.ToInt16(getElementValueLong(i.Element("mailerid")));
                                    }
                                    totalWeight += item.Weight;
                                    response.AffectedCount++;
                                }
                                Add(item);
                            }
                        }
                    }
                    // Fails when no item-detail had child elements, even if empty items were added
                    // to the list.
                    if (response.AffectedCount == 0)
                    {
                        throw new ArgumentException("Import file did not include any mail items");
                    }
                    ItemCount = response.AffectedCount;
                    // The same rounded average as the CSV manifest import, for example 250 g over
                    // 3 items is 83.33, rounded to 83.
                    Weight = Convert.ToInt64(Math.Round(Convert.ToDouble(totalWeight) / Convert.ToDouble(response.AffectedCount), 0));
                    response.Success = true;
                }
                else
                {
                    throw new ArgumentException("Import file not found");
                }
            }
            catch (Exception ex)
            {
                response.Exception = ex;
                response.Message = ex.Message;
            }
            return response;
        }
        /// <summary>
        /// Reads an XML manifest in the same layout as ImportManifestMSO, with four differences. It
        /// takes only the items inside the optional range set by the job's import_from and
        /// import_to. It keeps the time and key values as order keys. It recomputes ServiceType
        /// from the file's format. It reads product and response fields from every counted item, so
        /// the last one wins. At the end it rebuilds OrderKey2 to OrderKey4 from the imported
        /// values.
        /// </summary>
        public Response ImportManifestXML(string filename, bool testMode, Parameter job)
        {
            Response response = new Response();
            long totalWeight = 0;
            string JobID = "";
            long startXml = job.GetItemValueLong("import_from");
            long endXml = job.GetItemValueLong("import_to");
            long itemCounter = 0;
            bool validItem = false;
            // Limits of 0 or less are replaced, the start by 1 and the end by 9999999999, so with
            // neither set every item in the file is taken.
            startXml = (startXml > 0)?startXml:1;
            endXml = (endXml > 0)?endXml:9999999999;
            try
            {
                if (File.Exists(filename))
                {
                    XDocument xdoc = XDocument.Load(filename);
                    var jobs = from j in xdoc.Descendants("mailmark")
                               select j;
                    foreach (var jobsItem in jobs)
                    {
                        if (jobsItem.HasElements)
                        {
                            // General Section
                            var generals = from v in jobsItem.Descendants("general")
                                           select v;
                            foreach (var g in generals)
                            {
                                if (g.HasElements)
                                {
                                    job.SetItemValue("xml_import_supplier", getElementValueString(g.Element("supplier")));
                                    // The time element is kept as OrderKey1 and the key element as
                                    // OrderKey, matching what Export_ManifestFileXML writes into
                                    // these two elements.
                                    OrderKey1 = getElementValueString(g.Element("time"));
                                    job.SetItemValue("xml_import_time", OrderKey1);
                                    job.SetItemValue("xml_import_file-format-version", getElementValueString(g.Element("file-format-version")));
                                    job.SetItemValue("xml_import_product", getElementValueString(g.Element("product")));
                                    OrderKey = getElementValueString(g.Element("key"));
                                }
                            }
                            // Header Section
                            var headers = from v in jobsItem.Descendants("header")
                                          select v;
                            foreach (var h in headers)
                            {
                                if (h.HasElements)
                                {
                                    SupplyChainID = getElementValueString(h.Element("supply-chain-id"));
                                    string jobSupplyChainID = job.GetItemValue("supply_chain_id");
                                    if (jobSupplyChainID != "" && SupplyChainID != jobSupplyChainID)
                                    {
                                        // The same supply chain check as ImportManifestMSO, but
                                        // with its own message text.
                                        throw new ArgumentException(string.Format("Supply chain ({0}) in import file is incorrect", SupplyChainID));
                                    }
                                    CampaignName = getElementValueString(h.Element("campaign-name"));
                                    BatchReference = getElementValueString(h.Element("batch-reference"));
                                    ContainerType = getElementValueString(h.Element("container-desc"));
                                    if (ContainerType.ToLower().Contains("bag"))
                                    {
                                        ContainerType = "BAG";
                                    }
                                    else if (ContainerType.ToLower().Contains("tray"))
                                    {
                                        ContainerType = "TRAY";
                                    }
                                    else
                                    {
                                        ContainerType = ContainerType.ToUpper();
                                    }
                                    job.SetItemValue("xml_import_owner-name", getElementValueString(h.Element("owner-name")));
                                    job.SetItemValue("xml_import_carrier-name", getElementValueString(h.Element("carrier-name")));
                                    job.SetItemValue("xml_import_payer-name", getElementValueString(h.Element("payer-name")));
                                    job.SetItemValue("xml_import_producer-name", getElementValueString(h.Element("producer-name")));
                                    job.SetItemValue("xml_import_mail-cell-desc", getElementValueString(h.Element("mail-cell-desc")));
                                    job.SetItemValue("xml_import_item-count", getElementValueString(h.Element("item-count")));
                                    job.SetItemValue("xml_import_start-seq", getElementValueString(h.Element("start-seq")));
                                    job.SetItemValue("xml_import_end-seq", getElementValueString(h.Element("end-seq")));
                                    job.SetItemValue("xml_import_start-bag-no", getElementValueString(h.Element("start-bag-no")));
                                    job.SetItemValue("xml_import_end-bag-no", getElementValueString(h.Element("end-bag-no")));
                                    job.SetItemValue("xml_import_client", getElementValueString(h.Element("client")));
                                    job.SetItemValue("xml_import_job-desc", getElementValueString(h.Element("job-desc")));
                                    // JobID is kept because OrderKey2 is built from it once all
                                    // items are read.
                                    JobID = getElementValueString(h.Element("job-id"));
                                    job.SetItemValue("xml_import_job-id", JobID);
                                    job.SetItemValue("xml_import_format-desc", getElementValueString(h.Element("format-desc")));
                                    job.SetItemValue("xml_import_mail-type-desc", getElementValueString(h.Element("mail-type-desc")));
                                    job.SetItemValue("xml_import_service-level-desc", getElementValueString(h.Element("service-level-desc")));
                                    job.SetItemValue("xml_import_weight-desc", getElementValueString(h.Element("weight-desc")));
                                    job.SetItemValue("xml_import_sort-type", getElementValueString(h.Element("sort-type")));
                                    job.SetItemValue("xml_import_bags", getElementValueString(h.Element("bags")));
                                }
                            }
                            var itemDetailRepeats = from i in jobsItem.Descendants("item-detail-repeat")
                                                    select i;
                            foreach (var i in itemDetailRepeats)
                            {
                                if (i.HasElements)
                                {
                                    Format = getElementValueString(i.Element("format"));
                                    // setServiceType runs right after Format is read, so
                                    // ServiceType follows the file's format instead of the job's.
                                    setServiceType();
                                    Class = getElementValueString(i.Element("class"));
                                    MailType = getElementValueString(i.Element("mail-type"));
                                    Machinable = getElementValueString(i.Element("machinable"));
                                    if (Machinable == "")
                                    {
                                        Machinable = "E";
                                    }
                                }
                            }
                            var itemDetails = from v in jobsItem.Descendants("item-detail")
                                              select v;
                            foreach (var i in itemDetails)
                            {
                                // Range example: with import_from 3 and import_to 5, items 1 and 2
                                // are skipped and 3 to 5 are added. The sixth sets
                                // xml_import_item-count_partial to 5 + 1 − 3 = 3 and breaks. The
                                // break only leaves this mailmark element's item loop; itemCounter
                                // carries on across mailmark elements.
                                validItem = false;
                                itemCounter++;
                                if (itemCounter >= startXml)
                                {
                                    if (itemCounter > endXml)
                                    {
                                        job.SetItemValue("xml_import_item-count_partial", (endXml + 1 - startXml).ToString());
                                        break;
                                    }
                                    validItem = true;
                                }
                                if (validItem == true)
                                {
                                    MailmarkRecord item = new MailmarkRecord();
                                    item.ImportID++;
                                    // As in ImportManifestMSO, an in-range item without child
                                    // elements is added but neither counted nor weighed.
                                    if (i.HasElements)
                                    {
                                        item.ItemID = getElementValueLong(i.Element("itemid"));
                                        item.Weight = getElementValueLong(i.Element("weight"));
                                        item.NumberOfAddressLines = getElementValueLong(i.Element("address-lines"));
                                        item.AddressLine1 = getElementValueString(i.Element("address1"));
                                        item.AddressLine2 = getElementValueString(i.Element("address2"));
                                        item.AddressLine3 = getElementValueString(i.Element("address3"));
                                        item.AddressLine4 = getElementValueString(i.Element("address4"));
                                        item.AddressLine5 = getElementValueString(i.Element("address5"));
                                        item.AddressLine6 = getElementValueString(i.Element("address6"));
                                        item.AddressLine7 = getElementValueString(i.Element("address7"));
                                        item.AddressLine8 = getElementValueString(i.Element("address8"));
                                        item.AddressLine9 = getElementValueString(i.Element("address9"));
                                        item.Spare1 = getElementValueString(i.Element("spare1"));
                                        item.Spare2 = getElementValueString(i.Element("spare2"));
                                        item.Spare3 = getElementValueString(i.Element("spare3"));
                                        item.Spare4 = getElementValueString(i.Element("spare4"));
                                        item.Spare5 = getElementValueString(i.Element("spare5"));
                                        item.Spare6 = getElementValueString(i.Element("spare6"));
                                        item.Spare7 = getElementValueString(i.Element("spare7"));
                                        item.Spare8 = getElementValueString(i.Element("spare8"));
                                        item.Spare9 = getElementValueString(i.Element("spare9"));
                                        item.Spare10 = getElementValueString(i.Element("spare10"));
                                        item.Postcode = getElementValueString(i.Element("postcode"));
                                        item.DPS = getElementValueString(i.Element("dps"));
                                        item.Barcode = getElementValueString(i.Element("barcode"));
                                        // Product and the response fields are read from every
                                        // counted item, so the batch ends up with the values of
                                        // the last one.
                                        Product = getElementValueString(i.Element("product"));
                                        OBACode = Product;
                                        ResponseLicenceNo = getElementValueString(i.Element("response-licenceno"));
                                        ResponsePostcode = getElementValueString(i.Element("response-postcode"));
                                        ResponseDPS = getElementValueString(i.Element("response-dps"));
                                        ResponseFormat = getElementValueString(i.Element("response-format"));
                                        MailerId = Convert.ToInt16(getElementValueLong(i.Element("mailerid")));
                                        totalWeight += item.Weight;
                                        response.AffectedCount++;
                                    }
                                    Add(item);
                                }
                            }
                        }
                    }
                    if (response.AffectedCount == 0)
                    {
                        throw new ArgumentException("Import file did not include any mail items");
                    }
                    ItemCount = response.AffectedCount;
                    Weight = Convert.ToInt64(Math.Round(Convert.ToDouble(totalWeight) / Convert.ToDouble(response.AffectedCount), 0));
                    // The order keys are rebuilt the same way Export_ManifestFileXML builds them,
                    // using the header's job-id where the export uses the job name it wrote into
                    // job-id. For example, job-id "J1" with batch reference "B7" gives "J1B7", and
                    // Weight 85 with ItemCount 1200 gives OrderKey4 "851200".
                    OrderKey2 = JobID + BatchReference;
                    OrderKey3 = SupplyChainID + Product + Format + Class + MailType;
                    OrderKey4 = Weight.ToString() + ItemCount.ToString();
                    response.Success = true;
                }
                else
                {
                    throw new ArgumentException("Import file not found");
                }
            }
            catch (Exception ex)
            {
                response.Exception = ex;
                response.Message = ex.Message;
            }
            return response;
        }
        /// <summary>
        /// Copies a text file line by line into newfilename, trimming each line, dropping empty
        /// ones and escaping ampersands, so that XDocument can load a file whose source text had
        /// bare ampersands. The whole output is built in a single string and written at the end by
        /// Hlp.WriteFile, so nothing is written if reading fails.
        /// </summary>
        public Response FixXMLData(string filename, string newfilename)
        {
            Response response = new Response();
            long recordCounter = 0;
            string buffer = "";
            try
            {
                if (File.Exists(filename))
                {
                    System.IO.StreamReader srFile = new System.IO.StreamReader(filename);
                    while (!srFile.EndOfStream)
                    {
                        string line = srFile.ReadLine().Trim();
                        if (line.Length > 0)
                        {
                            // Every "&" is replaced, so a file that already contains entity
                            // references gets them escaped a second time. For example, "&amp;"
                            // becomes "&amp;amp;".
                            line = line.Replace("&", "&amp;");
                            // Lines are rejoined with Hlp.CrLf, and the trimming loses any
                            // indentation from the source.
                            buffer = buffer + line + Hlp.CrLf;
                            recordCounter++;
                        }
                    }
                    // Reports one less than the number of non-empty lines kept: 10 kept lines give
                    // 9.
                    response.AffectedCount = recordCounter - 1;
                    srFile.Close();
                    srFile.Dispose();
                    Hlp.WriteFile(buffer, newfilename);
                    response.Success = true;
                }
                else
                {
                    throw new ArgumentException("XML file not found");
                }
            }
            catch (Exception ex)
            {
                response.Exception = ex;
                response.Message = ex.Message;
            }
            return response;
        }
        /// <summary>
        /// Builds a MailmarkRecords list for each container from its MailsortRecords. Address data
        /// is copied from each sorted record, optional spare, SSC and zone values are read from the
        /// row's raw text using the header in containers.TopRowData, and a barcode is generated per
        /// row. Item IDs run in two sequences, national and zonal, and both carry on across
        /// containers.
        /// </summary>
        public Response ImportFromContainers(Parameter job, Containers containers)
        {
            Response response = new Response();
            long recordCounter = 0;
            long itemCounter_Standard = 0;
            long itemCounter_Zonal = 0;
            string jobNationalSCID = job.GetItemValue("scid_national");
            // Each counter starts at the job's start value and is incremented before use, so a
            // national start of 5000 gives the first national item ID 5001.
            itemCounter_Standard = job.GetItemValueLong("item_id_start_national");
            string jobZoneSCID = job.GetItemValue("scid_national");
            itemCounter_Zonal = job.GetItemValueLong("item_id_start_zonal");
            try
            {
                // This one header record is added as the first element of every container's list.
                // Because it is the same object in each list, a change to it shows in all of them.
                MailmarkRecord mailmarkRecordHeaders = new MailmarkRecord();
                mailmarkRecordHeaders.RowData = containers.TopRowData;
                string[] columns = Hlp.SplitSpecial(mailmarkRecordHeaders.RowData, ",");
                // The column indexes are found on this instance, and the row loop below reads them
                // from here. The zone headers are mapped only when this instance's isUKMail is
                // true.
                FindOtherColumns(columns);
                foreach (Container container in containers)
                {
                    // Each container gets a new MailmarkRecords built from the job, so each list
                    // has its own barcode helper and batch fields, and only its BatchReference is
                    // changed afterwards.
                    container.MailmarkRecords = new MailmarkRecords(job);
                    container.MailmarkRecords.Add(mailmarkRecordHeaders);
                    container.MailmarkRecords.BatchReference = job.GetItemValue("mmk_job_reference") + "_National";
                    foreach (MailsortRecord msItem in container.MailsortRecords)
                    {
                        // Rows with empty RowData are skipped without using an item ID.
                        if (msItem.RowData.Length > 0)
                        {
                            columns = Hlp.SplitSpecial(msItem.RowData, ",");
                            MailmarkRecord rowItem = new MailmarkRecord();
                            rowItem.ImportID = recordCounter;
                            // For National and Zonal we use different ItemIDs
                            if (container.ZonalOptimasationReference == "N")
                            {
                                // Only the reference "N" uses the national counter; any other
                                // value, including "Z" or empty, takes the next zonal ID.
                                itemCounter_Standard++;
                                rowItem.ItemID = itemCounter_Standard;
                            }
                            else
                            {
                                itemCounter_Zonal++;
                                rowItem.ItemID = itemCounter_Zonal;
                            }
                            // One try block covers every field copy, so a failure such as a short
                            // raw row skips the fields after it, while the row is still built and
                            // added.
                            try
                            {
                                // Get address lines              
                                rowItem.AddressLine1 = msItem.AddressLine1;
                                rowItem.AddressLine2 = msItem.AddressLine2;
                                rowItem.AddressLine3 = msItem.AddressLine3;
                                rowItem.AddressLine4 = msItem.AddressLine4;
                                rowItem.AddressLine5 = msItem.AddressLine5;
                                rowItem.AddressLine6 = msItem.AddressLine6;
                                rowItem.AddressLine7 = msItem.AddressLine7;
                                rowItem.AddressLine8 = msItem.AddressLine8;
                                rowItem.AddressLine9 = msItem.AddressLine9;
                                rowItem.Postcode = msItem.Postcode;
                                rowItem.DPS = msItem.DPS;
                                rowItem.CheckDigit = msItem.CheckDigit;
                                rowItem.CustomerContent = msItem.CustomerContent;
                                if (Spare1Column > -1)
                                {
                                    rowItem.Spare1 = columns[Spare1Column].Trim();
                                    if (rowItem.Spare1.Length > 1)
                                    {
                                        rowItem.Spare1 = rowItem.Spare1.Substring(0, 1);
                                    }
                                }
                                if (Spare2Column > -1)
                                {
                                    rowItem.Spare2 = columns[Spare2Column].Trim();
                                    if (rowItem.Spare2.Length > 1)
                                    {
                                        rowItem.Spare2 = rowItem.Spare2.Substring(0, 1);
                                    }
                                }
                                if (Spare3Column > -1)
                                {
                                    rowItem.Spare3 = columns[Spare3Column].Trim();
                                    if (rowItem.Spare3.Length > 1)
                                    {
                                        rowItem.Spare3 = rowItem.Spare3.Substring(0, 1);
                                    }
                                }
                                if (Spare4Column > -1)
                                {
                                    rowItem.Spare4 = columns[Spare4Column].Trim();
                                    if (rowItem.Spare4.Length > 6)
                                    {
                                        rowItem.Spare4 = rowItem.Spare4.Substring(0, 6);
                                    }
                                }
                                if (Spare5Column > -1)
                                {
                                    rowItem.Spare5 = columns[Spare5Column].Trim();
                                    if (rowItem.Spare5.Length > 6)
                                    {
                                        rowItem.Spare5 = rowItem.Spare5.Substring(0, 6);
                                    }
                                }
                                if (Spare6Column > -1)
                                {
                                    rowItem.Spare6 = columns[Spare6Column].Trim();
                                    if (rowItem.Spare6.Length > 10)
                                    {
                                        rowItem.Spare6 = rowItem.Spare6.Substring(0, 10);
                                    }
                                }
                                if (Spare7Column > -1)
                                {
                                    rowItem.Spare7 = columns[Spare7Column].Trim();
                                    if (rowItem.Spare7.Length > 10)
                                    {
                                        rowItem.Spare7 = rowItem.Spare7.Substring(0, 10);
                                    }
                                }
                                if (Spare8Column > -1)
                                {
                                    rowItem.Spare8 = columns[Spare8Column].Trim();
                                    if (rowItem.Spare8.Length > 30)
                                    {
                                        rowItem.Spare8 = rowItem.Spare8.Substring(0, 30);
                                    }
                                }
                                if (Spare9Column > -1)
                                {
                                    rowItem.Spare9 = columns[Spare9Column].Trim();
                                    if (rowItem.Spare9.Length > 30)
                                    {
                                        rowItem.Spare9 = rowItem.Spare9.Substring(0, 30);
                                    }
                                }
                                if (Spare10Column > -1)
                                {
                                    rowItem.Spare10 = columns[Spare10Column].Trim();
                                    if (rowItem.Spare10.Length > 50)
                                    {
                                        rowItem.Spare10 = rowItem.Spare10.Substring(0, 50);
                                    }
                                }
                                if (SscColumn > -1)
                                {
                                    rowItem.SSC = Convert.ToInt64(columns[SscColumn]);
                                }
                                // Zone and ZonalOptimisationRef come first from the sorted record
                                // and the container. For isUKMail jobs with those columns in the
                                // raw row, the raw values replace them.
                                rowItem.Zone = msItem.Zone;
                                rowItem.ZonalOptimisationRef = container.ZonalOptimasationReference;
                                rowItem.AltRef = container.AltReference;
                                if (isUKMail)
                                {
                                    if (ZoneColumn > -1)
                                    {
                                        rowItem.Zone = columns[ZoneColumn].Trim();
                                    }
                                    if (ZonalOptimisationRefColumn > -1)
                                    {
                                        rowItem.ZonalOptimisationRef = columns[ZonalOptimisationRefColumn].Trim();
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            rowItem.CheckDigit = "";
                            // A new barcode object per row, given only item ID, postcode, DPS and
                            // customer content here. ImportCsv instead reuses the helper
                            // configured by SetParameters.
                            Barcode rowBarcode = new Barcode();
                            rowBarcode.ItemID = rowItem.ItemID.ToString().PadLeft(8, '0');
                            rowBarcode.Postcode = rowItem.Postcode;
                            // The same three-pass collapse of double spaces as in ImportCsv: runs
                            // of up to eight spaces become one.
                            rowBarcode.Postcode = rowBarcode.Postcode.Replace("  ", " ");
                            rowBarcode.Postcode = rowBarcode.Postcode.Replace("  ", " ");
                            rowBarcode.Postcode = rowBarcode.Postcode.Replace("  ", " ");
                            if (rowItem.DPS == "NULL")
                            {
                                rowItem.DPS = "";
                            }
                            rowBarcode.DPS = rowItem.DPS;
                            rowBarcode.CustomerContent = rowItem.CustomerContent;
                            rowItem.Barcode = rowBarcode.GetBarcode();
                            rowItem.PostcodeDefault = rowBarcode.PostcodeDefault;
                            rowItem.DpsDefault = rowBarcode.DpsDefault;
                            // RowData keeps the sorted record's raw line, so exports of this
                            // container write the original columns back out.
                            rowItem.RowData = msItem.RowData;
                            rowItem.ShuntAddressLinesUp();
                            // The row goes into the container's own list, not into this instance.
                            container.MailmarkRecords.Add(rowItem);
                            // Increase the item
                            recordCounter++;
                        }
                    }
                }
                response.AffectedCount = recordCounter - 1;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = "Error: " + ex.Message + " (Data Import)";
            }
            return response;
        }
        /// <summary>
        /// Returns "" for a missing element. For an element with children, Value is all the
        /// descendant text joined together.
        /// </summary>
        private string getElementValueString(XElement element)
        {
            string value = "";
            if (element != null)
            {
                value = element.Value.ToString();
            }
            return value;
        }
        /// <summary>
        /// Returns 0 for a missing element and for any value Convert.ToInt64 rejects, including
        /// text and numbers out of range. An absent weight therefore counts as 0 in totals and
        /// averages.
        /// </summary>
        private long getElementValueLong(XElement element)
        {
            long value = 0;
            if (element != null)
            {
                try
                {
                    value = Convert.ToInt64(element.Value);
                }
                catch (Exception)
                {
                }
            }
            return value;
        }
        /// <summary>
        /// Tries five passes, each only while no column has been found yet. The passes look for an
        /// exact "postcode", the exact variants "post code" and "post_code", any header containing
        /// a postcode spelling, any header containing a postal-code spelling, and short forms such
        /// as "pcode" or "zip". Header cells are lower-cased but not trimmed, so " Postcode" only
        /// matches in the third, substring pass.
        /// </summary>
        private void FindPostcodeColumn(string[] columns)
        {
            string column = "";
            int n = columns.Length - 1;

            // Find the postcode column
            if (PostcodeColumn == -1)
            {
                n = columns.Length - 1;
                // Reverse walks the header from last cell to first while n counts down in step.
                // Every match overwrites the previous one, so the leftmost matching column wins:
                // for "Delivery Postcode,Return Postcode" the third pass settles on index 0.
                foreach (string col in columns.Reverse())
                {
                    column = col.ToLower();
                    if (column == "postcode")
                    {
                        PostcodeColumn = n;
                    }
                    n--;
                }
            }
            if (PostcodeColumn == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    column = col.ToLower();
                    // The second pass still needs an exact match, so "post code 1" only matches in
                    // the substring pass.
                    if (column == "post code"
                        || column == "post_code")
                    {
                        PostcodeColumn = n;
                    }
                    n--;
                }
            }
            if (PostcodeColumn == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    column = col.ToLower();
                    // Substring matching also accepts headers such as "Return Postcode", so this
                    // pass only runs when neither exact pass found anything.
                    if (column.Contains("postcode")
                        || column.Contains("post code")
                        || column.Contains("post_code"))
                    {
                        PostcodeColumn = n;
                    }
                    n--;
                }
            }
            if (PostcodeColumn == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    column = col.ToLower();
                    if (column.Contains("postalcode")
                        || column.Contains("postal code")
                        || column.Contains("postal_code"))
                    {
                        PostcodeColumn = n;
                    }
                    n--;
                }
            }
            if (PostcodeColumn == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    column = col.ToLower();
                    // The short forms must match exactly; "zip code 2" or "pcode_1" do not match
                    // here.
                    if (column == "pcode"
                        || column == "p code"
                        || column == "p_code"
                        || column == "zip"
                        || column == "zipcode"
                        || column == "zip code"
                        || column == "zip_code"
                        || column == "postcd"
                        || column == "post cd"
                        || column == "post_cd"
                        || column == "pcd"
                        || column == "p_cd"
                        )
                    {
                        PostcodeColumn = n;
                    }
                    n--;
                }
            }
        }

        /// <summary>
        /// Looks for the DPS column in two passes, with cells trimmed and lower-cased. Only exact
        /// names are accepted, with no substring pass: "DPS Code" matches the second pass, while
        /// "DPS_Code" matches neither and ImportCsv then rejects the file. The leftmost match wins,
        /// as in the postcode search.
        /// </summary>
        private void FindDPSColumn(string[] columns)
        {
            string column = "";
            int n = columns.Length - 1;
            int found = 0;
            // Find the DPS column
            if (DpsColumn == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    column = col.Trim().ToLower();
                    if (column == "dps")
                    {
                        DpsColumn = n;
                        found++;
                    }
                    n--;
                }
            }
            if (DpsColumn == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    column = col.Trim().ToLower();
                    if (column == "d p s"
                        || column == "dpscode"
                        || column == "dps code"
                        || column == "deliverypointsuffix"
                        || column == "delivery point suffix"
                        )
                    {
                        DpsColumn = n;
                        found++;
                    }
                    n--;
                }
            }
        }
        private void FindAddress1Column(string[] columns)
        {
            string column = "";
            int n = columns.Length - 1;

            // Find the address1 column
            if (Address1Column == -1)
            {
                foreach (string col in columns.Reverse())
                {
                    column = col.ToLower();
                    // Window example: with PostcodeColumn 10, the first four passes accept indexes
                    // 1 to 9, the nine columns before the postcode. With PostcodeColumn -1 no
                    // index qualifies.
                    if (column == "address1" && n < PostcodeColumn && n > PostcodeColumn - 10)
                    {
                        Address1Column = n;
                    }
                    n--;
                }
            }
            if (Address1Column == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    column = col.ToLower();
                    if (column == "address 1"
                        || column == "address line 1")
                    {
                        if (n < PostcodeColumn && n > PostcodeColumn - 10)
                        {
                            Address1Column = n;
                        }
                    }
                    n--;
                }
            }
            if (Address1Column == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    column = col.ToLower();
                    if (column == "a1" ||
                        column == "add1" ||
                        column == "add 1" ||
                        column == "add_1" ||
                        column == "addr1" ||
                        column == "addr 1" ||
                        column == "addr_1" ||
                        column == "addr[1]" ||
                        column == "addr(1)" ||
                        column == "address1" ||
                        column == "address 1" ||
                        column == "address_1" ||
                        column == "addr[1]" ||
                        column == "addr(1)" ||
                        column == "addressline1" ||
                        column == "addressline 1" ||
                        column == "addressline_1" ||
                        column == "addressline[1]" ||
                        column == "addressline(1)" ||
                        column == "address line1" ||
                        column == "address line 1" ||
                        column == "address_line_1" ||
                        column == "address line[1]" ||
                        column == "address line(1)")
                    {
                        if (n < PostcodeColumn && n > PostcodeColumn - 10)
                        {
                            Address1Column = n;
                        }
                    }
                    n--;
                }
            }
            if (Address1Column == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    column = col.ToLower();
                    // The short forms "a1", "add1", "add 1" and "add_1" stay exact even in this
                    // substring pass, so a header like "lead1" is not matched by them.
                    if (column == "a1" ||
                        column == "add1" ||
                        column == "add 1" ||
                        column == "add_1" ||
                        column.Contains("addr1") ||
                        column.Contains("addr 1") ||
                        column.Contains("addr_1") ||
                        column.Contains("addr[1]") ||
                        column.Contains("addr(1)") ||
                        column.Contains("address1") ||
                        column.Contains("address 1") ||
                        column.Contains("address_1") ||
                        column.Contains("addr[1]") ||
                        column.Contains("addr(1)") ||
                        column.Contains("addressline1") ||
                        column.Contains("addressline 1") ||
                        column.Contains("addressline_1") ||
                        column.Contains("addressline[1]") ||
                        column.Contains("addressline(1)") ||
                        column.Contains("address line1") ||
                        column.Contains("address line 1") ||
                        column.Contains("address_line_1") ||
                        column.Contains("address line[1]") ||
                        column.Contains("address line(1)"))
                    {
                        if (n < PostcodeColumn && n > PostcodeColumn - 10)
                        {
                            Address1Column = n;
                        }
                    }
                    n--;
                }
            }
            if (Address1Column == -1)
            {
                n = columns.Length - 1;
                foreach (string col in columns.Reverse())
                {
                    // The last pass uses a window one column narrower: with PostcodeColumn 10 it
                    // accepts indexes 2 to 9. It checks the position before looking at the header
                    // text.
                    if (n < PostcodeColumn && n > PostcodeColumn - 9)
                    {
                        column = col.ToLower();
                        if (column.Contains("house")
                            || column.Contains("building")
                            || column.Contains("unit"))
                        {
                            Address1Column = n;
                        }
                    }
                    n--;
                }
            }

        }
        /// <summary>
        /// Maps the optional headers in a single right-to-left pass. Each recognised header sets
        /// its index, so when a name or alias appears more than once the leftmost one wins. Indexes
        /// for headers that are absent are not reset, so on a reused instance they keep earlier
        /// values. ImportFromContainers calls it with the container header as well as ImportCsv.
        /// </summary>
        public void FindOtherColumns(string[] columns)
        {
            string column = "";
            int n = columns.Length - 1;

            foreach (string col in columns.Reverse())
            {
                // Unlike the postcode search, cells are trimmed here, so " Spare1 " still matches.
                column = col.Trim().ToLower();
                if (column == "customercontent"
                    || column == "customer content")
                {
                    CustomerContentColumn = n;
                }
                if (column == "spare1" || column == "spare 1")
                {
                    Spare1Column = n;
                }
                if (column == "spare2" || column == "spare 2")
                {
                    Spare2Column = n;
                }
                if (column == "spare3" || column == "spare 3")
                {
                    Spare3Column = n;
                }
                if (column == "spare4" || column == "spare 4")
                {
                    Spare4Column = n;
                }
                if (column == "spare5" || column == "spare 5")
                {
                    Spare5Column = n;
                }
                if (column == "spare6" || column == "spare 6")
                {
                    Spare6Column = n;
                }
                if (column == "spare7" || column == "spare 7")
                {
                    Spare7Column = n;
                }
                // With isUKMail, "altref" feeds Spare8Column and "spare8" is not mapped. Without
                // it, the altref, zone and zonaloptimisationref headers are ignored.
                if (isUKMail)
                {
                    if (column == "altref")
                    {
                        Spare8Column = n;
                    }
                    if (column == "zone")
                    {
                        ZoneColumn = n;
                    }
                    if (column == "zonaloptimisationref")
                    {
                        ZonalOptimisationRefColumn = n;
                    }
                }
                else
                {
                    if (column == "spare8" || column == "spare 8")
                    {
                        Spare8Column = n;
                    }
                }
                if (column == "spare9" || column == "spare 9")
                {
                    Spare9Column = n;
                }
                if (column == "spare10" || column == "spare 10")
                {
                    Spare10Column = n;
                }
                // Several aliases all feed AddressNameColumn. Across them the leftmost matching
                // header wins, for example "Name,Full Name" uses index 0.
                if (column == "name" || column == "addressee")
                {
                    AddressNameColumn = n;
                }
                // "salutation" sets both AddressNameColumn here and AddressSalutationColumn below,
                // while "contact" only sets the name column.
                if (column == "contact" || column == "salutation")
                {
                    AddressNameColumn = n;
                }
                if (column == "contactname" || column == "contact name")
                {
                    AddressNameColumn = n;
                }
                if (column == "fullname" || column == "full name")
                {
                    AddressNameColumn = n;
                }
                if (column == "addressname" || column == "address name")
                {
                    AddressNameColumn = n;
                }
                if (column == "mailingname" || column == "mailing name")
                {
                    AddressNameColumn = n;
                }
                if (column == "labelname" || column == "label name")
                {
                    AddressNameColumn = n;
                }
                if (column == "company" || column == "business")
                {
                    AddressCompanyColumn = n;
                }
                if (column == "companyname" || column == "company name")
                {
                    AddressCompanyColumn = n;
                }
                if (column == "businessname" || column == "business name")
                {
                    AddressCompanyColumn = n;
                }
                if (column == "salutation")
                {
                    AddressSalutationColumn = n;
                }
                // Six aliases share SscColumn, and the leftmost matching header wins.
                if (column == "ssc" || column == "sscode")
                {
                    SscColumn = n;
                }
                if (column == "selectioncode" || column == "selection code")
                {
                    SscColumn = n;
                }
                if (column == "standard selection code" || column == "std selection code")
                {
                    SscColumn = n;
                }
                n--;
            }
        }
        /// <summary>
        /// Writes a CSV with fixed Mailmark_ columns for each record, followed by the record's raw
        /// RowData, under a header that ends with ColumnNames. Progress goes to Hlp.ProgressPercent
        /// every 50 items and is reset to 0 at the end, whether or not the export succeeded.
        /// </summary>
        public Response ExportBarcodeDataCsv(string filename, string foldername, bool includeBarcodeImageLinks)
        {
            Response response = new Response();
            int itemCounter = 0;
            int recordCount = this.Count;
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            try
            {
                // Deleting first means AppendText starts a new file instead of appending to an old
                // one. A .zip with the same base name is deleted too.
                Hlp.DeleteFile(filename);
                Hlp.DeleteFile(filename.Replace(".csv", ".zip"));
                using (System.IO.StreamWriter file = System.IO.File.AppendText(filename))
                {
                    string record = "\"Mailmark_ItemID\"";
                    record = record + ",\"Mailmark_AddressLine1\"";
                    record = record + ",\"Mailmark_AddressLine2\"";
                    record = record + ",\"Mailmark_AddressLine3\"";
                    record = record + ",\"Mailmark_AddressLine4\"";
                    record = record + ",\"Mailmark_AddressLine5\"";
                    record = record + ",\"Mailmark_AddressLine6\"";
                    record = record + ",\"Mailmark_AddressLine7\"";
                    record = record + ",\"Mailmark_AddressLine8\"";
                    record = record + ",\"Mailmark_AddressLine9\"";
                    record = record + ",\"Mailmark_NumberOfAddressLines\"";
                    record = record + ",\"Mailmark_Postcode\"";
                    record = record + ",\"Mailmark_DPS\"";
                    record = record + ",\"Mailmark_Barcode\"";
                    record = record + ",\"Mailmark_Barcode_Image\"";
                    // The original header follows the fixed titles unchanged, so the column count
                    // matches only when each RowData has as many cells as ColumnNames.
                    record = record + "," + ColumnNames;
                    file.WriteLine(record);
                    foreach (MailmarkRecord item in this)
                    {
                        itemCounter++;
                        // Progress example: with 200 records the percentage becomes 25 at item 50
                        // and 50 at item 100, using integer division. An empty list never enters
                        // the loop, so recordCount is never 0 here.
                        if (itemCounter % 50 == 0)
                        {
                            Hlp.ProgressPercent = Convert.ToInt16(itemCounter * 100 / recordCount);
                            Hlp.DoEvents();
                        }
                        // The name matches the files ExportBarcodeImages writes, for example
                        // "mailmark_1234.gif" when BarcodeFileType is "gif".
                        string imageFile = ("mailmark_" + item.ItemID.ToString() + "." + BarcodeFileType);
                        if (includeBarcodeImageLinks == true)
                        {
                            // With links the name is written with backslashes doubled. Without
                            // them the column is still written but left empty, so every row keeps
                            // the same column count.
                            imageFile = imageFile.Replace(@"\", @"\\");
                        }
                        else
                        {
                            imageFile = "";
                        }
                        record = "\"" + item.ItemID.ToString() + "\"";
                        record = record + ",\"" + item.AddressLine1 + "\"";
                        record = record + ",\"" + item.AddressLine2 + "\"";
                        record = record + ",\"" + item.AddressLine3 + "\"";
                        record = record + ",\"" + item.AddressLine4 + "\"";
                        record = record + ",\"" + item.AddressLine5 + "\"";
                        record = record + ",\"" + item.AddressLine6 + "\"";
                        record = record + ",\"" + item.AddressLine7 + "\"";
                        record = record + ",\"" + item.AddressLine8 + "\"";
                        record = record + ",\"" + item.AddressLine9 + "\"";
                        record = record + ",\"" + item.NumberOfAddressLines.ToString() + "\"";
                        record = record + ",\"" + item.Postcode + "\"";
                        record = record + ",\"" + item.DPS + "\"";
                        record = record + ",\"" + item.Barcode + "\"";
                        record = record + ",\"" + imageFile + "\"";
                        // RowData is appended as it is, unquoted, because it is already a
                        // comma-separated line.
                        record = record + "," + item.RowData;
                        file.WriteLine(record);
                    }
                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            response.TimeCompleted = DateTime.Now;
            return response;
        }
        /// <summary>
        /// Produces the same file as the overload above, but reports progress through the ref
        /// progressPercent and leaves Hlp.ProgressPercent alone.
        /// </summary>
        public Response ExportBarcodeDataCsv(string filename, string foldername, bool includeBarcodeImageLinks, ref int progressPercent, ref string progressMessage)
        {
            Response response = new Response();
            int itemCounter = 0;
            int recordCount = this.Count;
            progressPercent = 0;
            Hlp.DoEvents();
            try
            {
                Hlp.DeleteFile(filename);
                Hlp.DeleteFile(filename.Replace(".csv", ".zip"));
                using (System.IO.StreamWriter file = System.IO.File.AppendText(filename))
                {
                    string record = "\"Mailmark_ItemID\"";
                    record = record + ",\"Mailmark_AddressLine1\"";
                    record = record + ",\"Mailmark_AddressLine2\"";
                    record = record + ",\"Mailmark_AddressLine3\"";
                    record = record + ",\"Mailmark_AddressLine4\"";
                    record = record + ",\"Mailmark_AddressLine5\"";
                    record = record + ",\"Mailmark_AddressLine6\"";
                    record = record + ",\"Mailmark_AddressLine7\"";
                    record = record + ",\"Mailmark_AddressLine8\"";
                    record = record + ",\"Mailmark_AddressLine9\"";
                    record = record + ",\"Mailmark_NumberOfAddressLines\"";
                    record = record + ",\"Mailmark_Postcode\"";
                    record = record + ",\"Mailmark_DPS\"";
                    record = record + ",\"Mailmark_Barcode\"";
                    record = record + ",\"Mailmark_Barcode_Image\"";
                    record = record + "," + ColumnNames;
                    file.WriteLine(record);
                    foreach (MailmarkRecord item in this)
                    {
                        itemCounter++;
                        if (itemCounter % 50 == 0)
                        {
                            progressPercent = Convert.ToInt16(itemCounter * 100 / recordCount);
                            Hlp.DoEvents();
                        }
                        string imageFile = ("mailmark_" + item.ItemID.ToString() + "." + BarcodeFileType);
                        if (includeBarcodeImageLinks == true)
                        {
                            imageFile = imageFile.Replace(@"\", @"\\");
                        }
                        else
                        {
                            imageFile = "";
                        }
                        record = "\"" + item.ItemID.ToString() + "\"";
                        record = record + ",\"" + item.AddressLine1 + "\"";
                        record = record + ",\"" + item.AddressLine2 + "\"";
                        record = record + ",\"" + item.AddressLine3 + "\"";
                        record = record + ",\"" + item.AddressLine4 + "\"";
                        record = record + ",\"" + item.AddressLine5 + "\"";
                        record = record + ",\"" + item.AddressLine6 + "\"";
                        record = record + ",\"" + item.AddressLine7 + "\"";
                        record = record + ",\"" + item.AddressLine8 + "\"";
                        record = record + ",\"" + item.AddressLine9 + "\"";
                        record = record + ",\"" + item.NumberOfAddressLines.ToString() + "\"";
                        record = record + ",\"" + item.Postcode + "\"";
                        record = record + ",\"" + item.DPS + "\"";
                        record = record + ",\"" + item.Barcode + "\"";
                        record = record + ",\"" + imageFile + "\"";
                        record = record + "," + item.RowData;
                        file.WriteLine(record);
                    }
                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            progressPercent = 0;
            Hlp.DoEvents();
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        /// <summary>
        /// Writes one row per record, with batch-level values repeated on every row and item-level
        /// values taken from each record. setServiceType runs first so the ServiceType column
        /// follows the current Format. ItemCount is reset to the list size at the end, even if
        /// writing failed.
        /// </summary>
        public Response ExportItemDataCsv(string filename)
        {
            Response response = new Response();
            int itemCounter = 0;
            int recordCount = this.Count;
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            try
            {
                setServiceType();
                Hlp.DeleteFile(filename);
                Hlp.DeleteFile(filename.Replace(".csv", ".zip"));
                using (System.IO.StreamWriter file = System.IO.File.AppendText(filename))
                {
                    string record = "\"ItemID\"";
                    record = record + ",\"Product\"";
                    record = record + ",\"Format\"";
                    record = record + ",\"Class\"";
                    record = record + ",\"Weight\"";
                    record = record + ",\"MailType\"";
                    record = record + ",\"MailSubType1\"";
                    record = record + ",\"MailSubType2\"";
                    record = record + ",\"MailSubType3\"";
                    record = record + ",\"MailSubType4\"";
                    record = record + ",\"AdvertisingAttribute1\"";
                    record = record + ",\"AdvertisingAttribute2\"";
                    record = record + ",\"AdvertisingAttribute3\"";
                    record = record + ",\"AdvertisingAttribute4\"";
                    record = record + ",\"Machinable\"";
                    record = record + ",\"AddressLine1\"";
                    record = record + ",\"AddressLine2\"";
                    record = record + ",\"AddressLine3\"";
                    record = record + ",\"AddressLine4\"";
                    record = record + ",\"AddressLine5\"";
                    record = record + ",\"AddressLine6\"";
                    record = record + ",\"AddressLine7\"";
                    record = record + ",\"AddressLine8\"";
                    record = record + ",\"AddressLine9\"";
                    record = record + ",\"NumberOfAddressLines\"";
                    record = record + ",\"Postcode\"";
                    record = record + ",\"DPS\"";
                    record = record + ",\"CampaignName\"";
                    record = record + ",\"MailerId\"";
                    record = record + ",\"MailOriginatorSubDivisionName\"";
                    record = record + ",\"ResellerUsed\"";
                    record = record + ",\"PAFResellerProduct\"";
                    record = record + ",\"PAFResellerProductVersion\"";
                    record = record + ",\"PAFVersion\"";
                    record = record + ",\"ResponseLicenceNo\"";
                    record = record + ",\"ResponsePostcode\"";
                    record = record + ",\"ResponseDPS\"";
                    record = record + ",\"ResponseEIBSupplyChainID\"";
                    record = record + ",\"ResponseEIBItemID\"";
                    record = record + ",\"ResponseFormat\"";
                    record = record + ",\"Spare1\"";
                    record = record + ",\"Spare2\"";
                    record = record + ",\"Spare3\"";
                    record = record + ",\"Spare4\"";
                    record = record + ",\"Spare5\"";
                    record = record + ",\"Spare6\"";
                    record = record + ",\"Spare7\"";
                    record = record + ",\"Spare8\"";
                    record = record + ",\"Spare9\"";
                    record = record + ",\"Spare10\"";
                    record = record + ",\"Barcode\"";
                    record = record + ",\"BatchReference\"";
                    record = record + ",\"ContainerType\"";
                    record = record + ",\"SupplyChainID\"";
                    record = record + ",\"ServiceType\"";
                    file.WriteLine(record);
                    foreach (MailmarkRecord item in this)
                    {
                        itemCounter++;
                        if (itemCounter % 50 == 0)
                        {
                            Hlp.ProgressPercent = Convert.ToInt16(itemCounter * 100 / recordCount);
                            Hlp.DoEvents();
                        }
                        record = "\"" + item.ItemID.ToString() + "\"";
                        record = record + ",\"" + Product + "\"";
                        record = record + ",\"" + Format + "\"";
                        record = record + ",\"" + Class + "\"";
                        // An item weight of 0 or less falls back to the batch average: an item
                        // with weight 0 in a batch averaging 85 is written as "85".
                        record = record + ",\"" + (item.Weight > 0 ? item.Weight : Weight).ToString() + "\"";
                        record = record + ",\"" + MailType + "\"";
                        record = record + ",\"" + MailSubType1 + "\"";
                        record = record + ",\"" + MailSubType2 + "\"";
                        record = record + ",\"" + MailSubType3 + "\"";
                        record = record + ",\"" + MailSubType4 + "\"";
                        record = record + ",\"" + AdvertisingAttribute1 + "\"";
                        record = record + ",\"" + AdvertisingAttribute2 + "\"";
                        record = record + ",\"" + AdvertisingAttribute3 + "\"";
                        record = record + ",\"" + AdvertisingAttribute4 + "\"";
                        record = record + ",\"" + Machinable + "\"";
                        record = record + ",\"" + item.AddressLine1 + "\"";
                        record = record + ",\"" + item.AddressLine2 + "\"";
                        record = record + ",\"" + item.AddressLine3 + "\"";
                        record = record + ",\"" + item.AddressLine4 + "\"";
                        record = record + ",\"" + item.AddressLine5 + "\"";
                        record = record + ",\"" + item.AddressLine6 + "\"";
                        record = record + ",\"" + item.AddressLine7 + "\"";
                        record = record + ",\"" + item.AddressLine8 + "\"";
                        record = record + ",\"" + item.AddressLine9 + "\"";
                        record = record + ",\"" + item.NumberOfAddressLines.ToString() + "\"";
                        // PostcodeDefault and DpsDefault, captured from the barcode helper at
                        // import, are preferred when present; otherwise the record's own postcode
                        // and DPS are used. Postcodes are right-padded to seven characters, so "A1
                        // 1AA" becomes "A1 1AA ". The DPS goes through Hlp.Nz with two spaces as
                        // the alternative.
                        if (item.PostcodeDefault != "")
                        {
                            record = record + ",\"" + item.PostcodeDefault.PadRight(7, ' ') + "\"";
                            record = record + ",\"" + Hlp.Nz(item.DpsDefault, "  ") + "\"";
                        }
                        else
                        {
                            record = record + ",\"" + item.Postcode.PadRight(7, ' ') + "\"";
                            record = record + ",\"" + Hlp.Nz(item.DPS, "  ") + "\"";
                        }
                        record = record + ",\"" + CampaignName + "\"";
                        record = record + ",\"" + MailerId.ToString() + "\"";
                        record = record + ",\"" + MailOriginatorSubDivisionName + "\"";
                        record = record + ",\"" + ResellerUsed + "\"";
                        record = record + ",\"" + PAFResellerProduct + "\"";
                        record = record + ",\"" + PAFResellerProductVersion + "\"";
                        record = record + ",\"" + PAFVersion + "\"";
                        record = record + ",\"" + ResponseLicenceNo + "\"";
                        record = record + ",\"" + ResponsePostcode + "\"";
                        record = record + ",\"" + ResponseDPS + "\"";
                        record = record + ",\"" + ResponseEIBSupplyChainID + "\"";
                        record = record + ",\"" + item.ResponseEIBItemID + "\"";
                        record = record + ",\"" + ResponseFormat + "\"";
                        record = record + ",\"" + item.Spare1 + "\"";
                        record = record + ",\"" + item.Spare2 + "\"";
                        record = record + ",\"" + item.Spare3 + "\"";
                        record = record + ",\"" + item.Spare4 + "\"";
                        record = record + ",\"" + item.Spare5 + "\"";
                        record = record + ",\"" + item.Spare6 + "\"";
                        record = record + ",\"" + item.Spare7 + "\"";
                        record = record + ",\"" + item.Spare8 + "\"";
                        record = record + ",\"" + item.Spare9 + "\"";
                        record = record + ",\"" + item.Spare10 + "\"";
                        record = record + ",\"" + item.Barcode + "\"";
                        record = record + ",\"" + BatchReference + "\"";
                        record = record + ",\"" + ContainerType + "\"";
                        record = record + ",\"" + SupplyChainID + "\"";
                        record = record + ",\"" + ServiceType + "\"";
                        file.WriteLine(record);
                    }
                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            ItemCount = this.Count;
            response.TimeCompleted = DateTime.Now;
            return response;
        }
        /// <summary>
        /// Writes the UK-format item CSV for one zonal group only. Rows are kept when the record's
        /// ZonalOptimisationRef equals "N", or "Z" when the file name ends with "_zonal". The
        /// header order matters: each row writes exactly one value per title in the same order,
        /// with literal "0" and "" filling the columns this export does not source from the
        /// records.
        /// </summary>
        public Response ExportItemDataCsv_UKMail(string filename)
        {
            Response response = new Response();
            int itemCounter = 0;
            int recordCount = this.Count;
            string optRef = "N";
            // The test uses the end of the full name, so "batch_zonal" selects zonal items while
            // "batch_zonal.csv" selects national ones.
            if (filename.EndsWith("_zonal"))
            {
                optRef = "Z";
            }
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            try
            {
                Hlp.DeleteFile(filename);
                Hlp.DeleteFile(filename.Replace(".csv", ".zip"));
                using (System.IO.StreamWriter file = System.IO.File.AppendText(filename))
                {
                    string record = "\"BatchReference\"";
                    record = record + ",\"SCID\"";
                    record = record + ",\"AddressLine1\"";
                    record = record + ",\"AddressLine2\"";
                    record = record + ",\"AddressLine3\"";
                    record = record + ",\"AddressLine4\"";
                    record = record + ",\"AddressLine5\"";
                    record = record + ",\"AddressLine6\"";
                    record = record + ",\"AddressLine7\"";
                    record = record + ",\"AddressLine8\"";
                    record = record + ",\"AddressLine9\"";
                    record = record + ",\"AdvertisingAttribute1\"";
                    record = record + ",\"AdvertisingAttribute2\"";
                    record = record + ",\"AdvertisingAttribute3\"";
                    record = record + ",\"AdvertisingAttribute4\"";
                    record = record + ",\"CampaignName\"";
                    record = record + ",\"Class\"";
                    record = record + ",\"DPS\"";
                    record = record + ",\"Department\"";
                    record = record + ",\"EIBItemID\"";
                    record = record + ",\"Format\"";
                    record = record + ",\"Machineable\"";
                    record = record + ",\"MailOriginatorSubDivisionName\"";
                    record = record + ",\"MailSubType1\"";
                    record = record + ",\"MailSubType2\"";
                    record = record + ",\"MailSubType3\"";
                    record = record + ",\"MailSubType4\"";
                    record = record + ",\"MailType\"";
                    record = record + ",\"MailerID\"";
                    record = record + ",\"NumberOfAddressLines\"";
                    record = record + ",\"PAFResellerProduct\"";
                    record = record + ",\"PAFResellerProductVersion\"";
                    record = record + ",\"PAFVersion\"";
                    record = record + ",\"PostCode\"";
                    record = record + ",\"Product\"";
                    record = record + ",\"RTSDPS\"";
                    record = record + ",\"RTSPostCode\"";
                    record = record + ",\"RTSService\"";
                    record = record + ",\"ResellerUsed\"";
                    record = record + ",\"ResponseClass\"";
                    record = record + ",\"ResponseDPS\"";
                    record = record + ",\"ResponseFormat\"";
                    record = record + ",\"ResponseItemID\"";
                    record = record + ",\"ResponseLicenceNo\"";
                    record = record + ",\"ResponseMailType\"";
                    record = record + ",\"ResponsePostCode\"";
                    record = record + ",\"ResponseSupplyChainID\"";
                    record = record + ",\"Spare1\"";
                    record = record + ",\"Spare2\"";
                    record = record + ",\"Spare3\"";
                    record = record + ",\"Spare4\"";
                    record = record + ",\"Spare5\"";
                    record = record + ",\"Spare6\"";
                    record = record + ",\"Spare7\"";
                    record = record + ",\"Spare8\"";
                    record = record + ",\"Spare9\"";
                    record = record + ",\"Spare10\"";
                    record = record + ",\"Weight\"";
                    record = record + ",\"SpecialServiceBarcode\"";
                    record = record + ",\"SpecialServiceFlag\"";
                    record = record + ",\"Barcode\"";
                    file.WriteLine(record);
                    foreach (MailmarkRecord item in this)
                    {
                        if (item.ZonalOptimisationRef == optRef)
                        {
                            itemCounter++;
                            if (itemCounter % 50 == 0)
                            {
                                Hlp.ProgressPercent = Convert.ToInt16(itemCounter * 100 / recordCount);
                                Hlp.DoEvents();
                            }
                            // BatchReference, SupplyChainID and the other batch fields are
                            // repeated on every row, because they are stored once on the
                            // collection.
                            record = "\"" + BatchReference + "\"";
                            record = record + ",\"" + SupplyChainID + "\"";
                            record = record + ",\"" + item.AddressLine1 + "\"";
                            record = record + ",\"" + item.AddressLine2 + "\"";
                            record = record + ",\"" + item.AddressLine3 + "\"";
                            record = record + ",\"" + item.AddressLine4 + "\"";
                            record = record + ",\"" + item.AddressLine5 + "\"";
                            record = record + ",\"" + item.AddressLine6 + "\"";
                            record = record + ",\"" + item.AddressLine7 + "\"";
                            record = record + ",\"" + item.AddressLine8 + "\"";
                            record = record + ",\"" + item.AddressLine9 + "\"";
                            record = record + ",\"" + AdvertisingAttribute1 + "\"";
                            record = record + ",\"" + AdvertisingAttribute2 + "\"";
                            record = record + ",\"" + AdvertisingAttribute3 + "\"";
                            record = record + ",\"" + AdvertisingAttribute4 + "\"";
                            record = record + ",\"" + CampaignName + "\"";
                            record = record + ",\"" + Class + "\"";
                            record = record + ",\"" + Hlp.Nz(item.DPS, "  ") + "\"";
                            record = record + ",\"" + "" + "\"";//Department
                            // The EIBItemID column gets the item ID zero-padded to eight
                            // characters, as in the barcode, for example 42 becomes "00000042".
                            record = record + ",\"" + item.ItemID.ToString().PadLeft(8, '0') + "\"";
                            record = record + ",\"" + Format + "\"";
                            record = record + ",\"" + Machinable + "\"";
                            record = record + ",\"" + MailOriginatorSubDivisionName + "\"";
                            record = record + ",\"" + MailSubType1 + "\"";
                            record = record + ",\"" + MailSubType2 + "\"";
                            record = record + ",\"" + MailSubType3 + "\"";
                            record = record + ",\"" + MailSubType4 + "\"";
                            record = record + ",\"" + MailType + "\"";
                            record = record + ",\"" + MailerId.ToString() + "\"";
                            record = record + ",\"" + item.NumberOfAddressLines.ToString() + "\"";
                            record = record + ",\"" + PAFResellerProduct + "\"";
                            record = record + ",\"" + PAFResellerProductVersion + "\"";
                            record = record + ",\"" + PAFVersion + "\"";
                            // This export always uses the record's own postcode, right-padded to
                            // seven characters, and ignores PostcodeDefault.
                            record = record + ",\"" + item.Postcode.PadRight(7, ' ') + "\"";
                            // The Product column is filled from OBACode. SetParameters reads it
                            // from oba_code, and the XML imports set it equal to Product.
                            record = record + ",\"" + OBACode + "\"";
                            record = record + ",\"" + "" + "\"";//RTSDPS
                            record = record + ",\"" + "" + "\"";//RTSPostCode
                            record = record + ",\"" + "" + "\"";//RTSService
                            record = record + ",\"" + ResellerUsed + "\"";
                            record = record + ",\"" + "" + "\"";//ResponseClass
                            record = record + ",\"" + ResponseDPS + "\"";
                            record = record + ",\"" + ResponseFormat + "\"";
                            record = record + ",\"" + item.ResponseEIBItemID + "\"";
                            record = record + ",\"" + ResponseLicenceNo + "\"";
                            record = record + ",\"" + "" + "\"";//ResponseMailType
                            record = record + ",\"" + ResponsePostcode + "\"";
                            record = record + ",\"" + ResponseEIBSupplyChainID + "\"";
                            record = record + ",\"" + "0" + "\"";
                            record = record + ",\"" + "0" + "\"";
                            record = record + ",\"" + "0" + "\"";
                            record = record + ",\"" + "" + "\"";
                            record = record + ",\"" + "0" + "\"";
                            record = record + ",\"" + "0" + "\"";
                            record = record + ",\"" + "0" + "\"";
                            // Spare8 and Spare9 are the only spares taken from the record; under
                            // isUKMail, Spare8 holds the altref value read at import.
                            record = record + ",\"" + item.Spare8 + "\"";
                            record = record + ",\"" + item.Spare9 + "\"";
                            record = record + ",\"" + "0" + "\"";//Spare10
                            // Every row carries the batch average weight, not the item's own
                            // weight.
                            record = record + ",\"" + Weight.ToString() + "\"";
                            record = record + ",\"" + "0" + "\"";//zcm_special_service_barcode_flag
                            record = record + ",\"" + "0" + "\"";//zcm_special_service_flag
                            record = record + ",\"" + item.Barcode + "\"";//Barcode
                            file.WriteLine(record);
                        }
                    }
                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            // ItemCount becomes the size of the whole list, not the number of rows written for
            // this zonal group.
            ItemCount = this.Count;
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        
        /// <summary>
        /// Writes an XML manifest line by line by hand rather than through an XML writer. The
        /// header comes from the batch fields, with supply chain names looked up for the configured
        /// environment, followed by one item-detail block per record. Optional item elements are
        /// written only when non-empty, and address lines have "&amp;" replaced by "and". Progress
        /// goes to Hlp.ProgressPercent every 50 items.
        /// </summary>
        public Response Export_ManifestFileMSO(string filename, Parameter jobMailmark, Item productItem)
        {
            Response response = new Response();
            int itemCounter = 0;
            int recordCount = this.Count;
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            try
            {
                Hlp.DeleteFile(filename);
                using (System.IO.StreamWriter file = System.IO.File.AppendText(filename))
                {
                    file.WriteLine("<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>");
                    file.WriteLine("<eManifest>");
                    file.WriteLine("  <Header>");
                    // writeXmlElement prefixes four spaces, for example "    <Format>1</Format>".
                    file.WriteLine(writeXmlElement(4, "XmlFileVersion", "1.0"));
                    file.WriteLine(writeXmlElement(4, "Software", "IxleLix"));
                    file.WriteLine(writeXmlElement(4, "Version", Hlp.SystemVersion));
                    file.WriteLine(writeXmlElement(4, "Build", Hlp.SystemBuildDate));
                    file.WriteLine(writeXmlElement(4, "Date", Hlp.FormatDateTime(DateTime.Now)));
                    file.WriteLine(writeXmlElement(4, "Key", "123456789"));
                    // The environment comes from the Mailmark UseEnvironment parameter, with
                    // "Test" as fallback. The supply chain record for that environment and
                    // SupplyChainID supplies the agent, originator, carrier and payer names.
                    string useEnvironment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");
                    Parameter scidJob = Hlp.Mailmark.SupplyChainIDList.GetParameter(useEnvironment, SupplyChainID);
                    file.WriteLine(writeXmlElement(4, "SupplyChainID", SupplyChainID));
                    file.WriteLine(writeXmlElement(4, "MailingAgentName", scidJob.GetItemValue("MailingAgentName")));
                    file.WriteLine(writeXmlElement(4, "MailOriginatorName", scidJob.GetItemValue("MailOriginatorName")));
                    file.WriteLine(writeXmlElement(4, "CarrierName", scidJob.GetItemValue("CarrierName")));
                    file.WriteLine(writeXmlElement(4, "PayerName", scidJob.GetItemValue("PayerName")));
                    file.WriteLine(writeXmlElement(4, "CampaignName", CampaignName));
                    file.WriteLine(writeXmlElement(4, "BatchReference", BatchReference));
                    file.WriteLine(writeXmlElement(4, "Format", Format));
                    // FormatDescription is looked up in LetterFormats using MailType as the ID.
                    file.WriteLine(writeXmlElement(4, "FormatDescription", Hlp.Mailmark.LetterFormats.GetValueFromId(MailType)));
                    file.WriteLine(writeXmlElement(4, "Product", Product));
                    file.WriteLine(writeXmlElement(4, "ProductDescription", jobMailmark.GetItemValue("product_description")));
                    file.WriteLine(writeXmlElement(4, "ServiceDescription", jobMailmark.GetItemValue("service_description")));
                    file.WriteLine(writeXmlElement(4, "Class", Class));
                    file.WriteLine(writeXmlElement(4, "Class", Class));
                    file.WriteLine(writeXmlElement(4, "ItemCount", ItemCount.ToString()));
                    file.WriteLine(writeXmlElement(4, "Weight", Weight.ToString()));
                    file.WriteLine(writeXmlElement(4, "ContainerType", ContainerType));
                    file.WriteLine(writeXmlElement(4, "ContainerCount", jobMailmark.GetItemValue("container_count")));
                    file.WriteLine(writeXmlElement(4, "ItemIdStart", jobMailmark.GetItemValue("StartItemID")));
                    file.WriteLine(writeXmlElement(4, "ItemIdEnd", jobMailmark.GetItemValue("EndItemID")));
                    string serviceDesc = "";
                    // Classes "1", "2" and "3" get fixed descriptions ("1st Class", "2nd Class",
                    // "Economy Class"); any other class is looked up in LetterClasses.
                    if (Class == "1")
                    {
                        serviceDesc = "1st Class";
                    }
                    else if (Class == "2")
                    {
                        serviceDesc = "2nd Class";
                    }
                    else if (Class == "3")
                    {
                        serviceDesc = "Economy Class";
                    }
                    else
                    {
                        serviceDesc = Hlp.Mailmark.LetterClasses.GetValueFromId(Class);
                    }
                    file.WriteLine("    " + string.Format("<service-level-desc>{0}</service-level-desc>", serviceDesc));
                    // Only "TRAY" is described as "Trays"; every other container type, including
                    // "" or "BOX", is written as "Bags".
                    file.WriteLine("    " + string.Format("<container-desc>{0}</container-desc>", (ContainerType == "TRAY" ? "Trays" : "Bags")));
                    file.WriteLine("    " + string.Format("<weight-desc>{0}</weight-desc>", (Weight.ToString() + "g")));
                    // The sort type comes from the product item passed in, not from any batch
                    // field.
                    string sortType = productItem.Items.GetValueFromId("sort_type");
                    file.WriteLine("    " + string.Format("<sort-type>{0}</sort-type>", sortType));
                    file.WriteLine("    " + string.Format("<bags>{0}</bags>", ""));
                    file.WriteLine("  </header>");
                    file.WriteLine("  <item-detail-repeat>");
                    file.WriteLine("    " + string.Format("<format>{0}</format>", Format));
                    file.WriteLine("    " + string.Format("<class>{0}</class>", Class));
                    file.WriteLine("    " + string.Format("<mail-type>{0}</mail-type>", MailType));
                    file.WriteLine("    " + string.Format("<machinable>{0}</machinable>", Machinable));
                    file.WriteLine("  </item-detail-repeat>");
                    foreach (MailmarkRecord item in this)
                    {
                        itemCounter++;
                        if (itemCounter % 50 == 0)
                        {
                            Hlp.ProgressPercent = Convert.ToInt16(itemCounter * 100 / recordCount);
                            Hlp.DoEvents();
                        }
                        file.WriteLine("  <item-detail>");
                        file.WriteLine("    " + string.Format("<itemid>{0}</itemid>", item.ItemID.ToString().PadLeft(8, '0')));
                        file.WriteLine("    " + string.Format("<product>{0}</product>", Product));
                        // Every item carries the batch average weight, not its own weight.
                        file.WriteLine("    " + string.Format("<weight>{0}</weight>", Weight));
                        file.WriteLine("    " + string.Format("<address-lines>{0}</address-lines>", item.NumberOfAddressLines));
                        file.WriteLine("    " + string.Format("<postcode>{0}</postcode>", item.Postcode));
                        file.WriteLine("    " + string.Format("<dps>{0}</dps>", item.DPS));
                        // Empty address lines are left out, and "&" is replaced by "and" so no
                        // ampersand from an address reaches the XML text.
                        if (item.AddressLine1 != "")
                        {
                            file.WriteLine("    " + string.Format("<address1>{0}</address1>", item.AddressLine1.Replace("&", "and")));
                        }
                        if (item.AddressLine2 != "")
                        {
                            file.WriteLine("    " + string.Format("<address2>{0}</address2>", item.AddressLine2.Replace("&", "and")));
                        }
                        if (item.AddressLine3 != "")
                        {
                            file.WriteLine("    " + string.Format("<address3>{0}</address3>", item.AddressLine3.Replace("&", "and")));
                        }
                        if (item.AddressLine4 != "")
                        {
                            file.WriteLine("    " + string.Format("<address4>{0}</address4>", item.AddressLine4.Replace("&", "and")));
                        }
                        if (item.AddressLine5 != "")
                        {
                            file.WriteLine("    " + string.Format("<address5>{0}</address5>", item.AddressLine5.Replace("&", "and")));
                        }
                        if (item.AddressLine6 != "")
                        {
                            file.WriteLine("    " + string.Format("<address6>{0}</address6>", item.AddressLine6.Replace("&", "and")));
                        }
                        if (item.AddressLine7 != "")
                        {
                            file.WriteLine("    " + string.Format("<address7>{0}</address7>", item.AddressLine7.Replace("&", "and")));
                        }
                        if (item.AddressLine8 != "")
                        {
                            file.WriteLine("    " + string.Format("<address8>{0}</address8>", item.AddressLine8.Replace("&", "and")));
                        }
                        if (item.AddressLine9 != "")
                        {
                            file.WriteLine("    " + string.Format("<address9>{0}</address9>", item.AddressLine9.Replace("&", "and")));
                        }
                        file.WriteLine("    " + string.Format("<mailerid>{0}</mailerid>", MailerId));
                        // The response fields are batch-level, so when set they are repeated in
                        // every item-detail block.
                        if (ResponseLicenceNo != "")
                        {
                            file.WriteLine("    " + string.Format("<response-licenceno>{0}</response-licenceno>", ResponseLicenceNo));
                        }
                        if (ResponsePostcode != "")
                        {
                            file.WriteLine("    " + string.Format("<response-postcode>{0}</response-postcode>", ResponsePostcode));
                        }
                        if (ResponseDPS != "")
                        {
                            file.WriteLine("    " + string.Format("<response-dps>{0}</response-dps>", ResponseDPS));
                        }
                        if (ResponseFormat != "")
                        {
                            file.WriteLine("    " + string.Format("<response-format>{0}</response-format>", ResponseFormat));
                        }
                        if (item.Spare1 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare1>{0}</spare1>", item.Spare1));
                        }
                        if (item.Spare2 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare2>{0}</spare2>", item.Spare2));
                        }
                        if (item.Spare3 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare3>{0}</spare3>", item.Spare3));
                        }
                        if (item.Spare4 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare4>{0}</spare4>", item.Spare4));
                        }
                        if (item.Spare5 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare5>{0}</spare5>", item.Spare5));
                        }
                        if (item.Spare6 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare6>{0}</spare6>", item.Spare6));
                        }
                        if (item.Spare7 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare7>{0}</spare7>", item.Spare7));
                        }
                        if (item.Spare8 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare8>{0}</spare8>", item.Spare8));
                        }
                        if (item.Spare9 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare9>{0}</spare9>", item.Spare9));
                        }
                        if (item.Spare10 != "")
                        {
                            file.WriteLine("    " + string.Format("<spare10>{0}</spare10>", item.Spare10));
                        }
                        if (item.Barcode != "")
                        {
                            file.WriteLine("    " + string.Format("<barcode>{0}</barcode>", item.Barcode));
                        }
                        file.WriteLine("  </item-detail>");
                    }
                    file.WriteLine("</manifest>");
                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            response.TimeCompleted = DateTime.Now;
            return response;
        }
        
        /// <summary>
        /// Writes the XML manifest layout that ImportManifestXML reads, with general, header,
        /// item-detail-repeat and item-detail sections. The general section carries an encrypted
        /// key built from the order keys, which are refreshed here from the current batch values.
        /// Text taken from names and references has "&amp;" replaced by "and". Progress goes to
        /// Hlp.ProgressPercent every 50 items.
        /// </summary>
        public Response Export_ManifestFileXML(string filename, Parameter jobMailmark, Item productItem)
        {
            Response response = new Response();
            int itemCounter = 0;
            int recordCount = this.Count;
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            try
            {
                // The export time becomes OrderKey1 and is also written as <time>, so the key and
                // the time element agree.
                OrderKey1 = Hlp.FormatDateTime(DateTime.Now);
                OrderKey2 = jobMailmark.Name + BatchReference;
                OrderKey3 = SupplyChainID + Product + Format + Class + MailType;
                OrderKey4 = Weight.ToString() + ItemCount.ToString();
                // Worked example of the plain key: SupplyChainID "123", Product "P", Format "1",
                // Class "2" and MailType "3" give OrderKey3 "123P123". Weight 85 with ItemCount
                // 1200 gives OrderKey4 "851200". The four parts are joined as
                // "time|name+batch|123P123|851200".
                string key = string.Format("{0}|{1}|{2}|{3}", OrderKey1, OrderKey2, OrderKey3, OrderKey4);
                Hlp.DeleteFile(filename);
                using (System.IO.StreamWriter file = System.IO.File.AppendText(filename))
                {
                    file.WriteLine("<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>");
                    file.WriteLine("<mailmark>");
                    file.WriteLine("  <general>");
                    file.WriteLine("    " + "<supplier>" + "IxleLix" + "</supplier>");
                    file.WriteLine("    " + "<time>" + OrderKey1 + "</time>");
                    file.WriteLine("    " + "<file-format-version>" + "2.2" + "</file-format-version>");
                    file.WriteLine("    " + "<product>" + string.Format("{0} ({1})", Hlp.SystemVersion, Hlp.SystemBuildDate) + "</product>");
                    // Only the output of Encrypter.Encrypt is written. ImportManifestXML stores
                    // that text in OrderKey and rebuilds the plain parts separately.
                    file.WriteLine("    " + "<key>" + Encrypter.Encrypt(key) + "</key>");
                    file.WriteLine("  </general>");
                    
                    file.WriteLine("  <header>");
                    string productDesc = jobMailmark.GetItemValue("product_description").Replace("&", "and");
                    file.WriteLine("    " + "<supply-chain-id>" + SupplyChainID + "</supply-chain-id>");
                    string useEnvironment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");
                    Parameter scidJob = Hlp.Mailmark.SupplyChainIDList.GetParameter(useEnvironment, SupplyChainID);
                    // Names from the supply chain record have "&" replaced by "and" before being
                    // written.
                    file.WriteLine("    " + "<owner-name>" + scidJob.GetItemValue("MailOriginatorName").Replace("&", "and") + "</owner-name>");
                    file.WriteLine("    " + "<carrier-name>" + scidJob.GetItemValue("CarrierName").Replace("&", "and") + "</carrier-name>");
                    file.WriteLine("    " + "<payer-name>" + scidJob.GetItemValue("PayerName").Replace("&", "and") + "</payer-name>");
                    file.WriteLine("    " + "<producer-name>" + scidJob.GetItemValue("MailingAgentName").Replace("&", "and") + "</producer-name>");
                    file.WriteLine("    " + "<campaign-name>" + CampaignName.Replace("&", "and") + "</campaign-name>");
                    file.WriteLine("    " + "<batch-reference>" + BatchReference.Replace("&", "and") + "</batch-reference>");
                    file.WriteLine("    " + "<mail-cell-desc>" + BatchReference.Replace("&", "and") + "</mail-cell-desc>");
                    // ItemCount must already be current, from a manifest import or an earlier item
                    // export, because it is written as it stands.
                    file.WriteLine("    " + "<item-count>" + ItemCount.ToString() + "</item-count>");
                    
                    // The first and last item IDs are written exactly as stored in the job; they
                    // are not derived from the records in the list.
                    string firstItemID = jobMailmark.GetItemValue("item_id_first");
                    file.WriteLine("    " + "<start-seq>" + firstItemID + "</start-seq>");
                    string lastItemID = jobMailmark.GetItemValue("item_id_last");
                    file.WriteLine("    " + "<end-seq>" + lastItemID + "</end-seq>");
                    // Bag numbers always start at "1", and the last one is the job's
                    // container_count.
                    file.WriteLine("    " + "<start-bag-no>" + "1" + "</start-bag-no>");
                    file.WriteLine("    " + "<end-bag-no>" + jobMailmark.GetItemValue("container_count") + "</end-bag-no>");
                    file.WriteLine("    " + "<client>" + "" + "</client>");
                    file.WriteLine("    " + "<job-desc>" + BatchReference.Replace("&", "and") + "</job-desc>");
                    // The job name goes into job-id, which ImportManifestXML later uses to rebuild
                    // OrderKey2.
                    file.WriteLine("    " + "<job-id>" + jobMailmark.Name.Replace("&", "and") + "</job-id>");
                    file.WriteLine("    " + "<format-desc>" + Hlp.Mailmark.LetterFormats.GetValueFromId(MailType) + "</format-desc>");
                    file.WriteLine("    " + "<mail-type-desc>" + jobMailmark.GetItemValue("service_description").Replace("&", "and") + "</mail-type-desc>");
                    string serviceDesc = "";
                    if (Class == "1")
                    {
                        serviceDesc = "1st Class";
                    }
                    else if (Class == "2")
                    {
                        serviceDesc = "2nd Class";
                    }
                    else if (Class == "3")
                    {
                        serviceDesc = "Economy Class";
                    }
                    else
                    {
                        serviceDesc = Hlp.Mailmark.LetterClasses.GetValueFromId(Class);
                    }
                    file.WriteLine("    " + "<service-level-desc>" + serviceDesc + "</service-level-desc>");
                    file.WriteLine("    " + "<container-desc>" + (ContainerType == "TRAY" ? "Trays" : "Bags") + "</container-desc>");
                    file.WriteLine("    " + "<weight-desc>" + (Weight.ToString() + "g") + "</weight-desc>");
                    string sortType = productItem.Items.GetValueFromId("sort_type");
                    file.WriteLine("    " + "<sort-type>" + sortType + "</sort-type>");
                    file.WriteLine("    " + "<bags>" + "" + "</bags>");
                    file.WriteLine("  </header>");
                    file.WriteLine("  <item-detail-repeat>");
                    file.WriteLine("    " + "<format>" + Format + "</format>");
                    file.WriteLine("    " + "<class>" + Class + "</class>");
                    file.WriteLine("    " + "<mail-type>" + MailType + "</mail-type>");
                    file.WriteLine("    " + "<machinable>" + Machinable + "</machinable>");
                    file.WriteLine("  </item-detail-repeat>");
                    foreach (MailmarkRecord item in this)
                    {
                        itemCounter++;
                        if (itemCounter % 50 == 0)
                        {
                            Hlp.ProgressPercent = Convert.ToInt16(itemCounter * 100 / recordCount);
                            Hlp.DoEvents();
                        }
                        file.WriteLine("  <item-detail>");
                        file.WriteLine("    " + "<itemid>" + item.ItemID.ToString().PadLeft(8, '0') + "</itemid>");
                        file.WriteLine("    " + "<product>" + Product + "</product>");
                        file.WriteLine("    " + "<weight>" + Weight + "</weight>");
                        file.WriteLine("    " + "<address-lines>" + item.NumberOfAddressLines + "</address-lines>");
                        // As in ExportItemDataCsv, the defaults captured from the barcode helper
                        // are preferred, but here postcodes are written without padding.
                        if (item.PostcodeDefault != "")
                        {
                            file.WriteLine("    " + "<postcode>" + item.PostcodeDefault + "</postcode>");
                            file.WriteLine("    " + "<dps>" + item.DpsDefault + "</dps>");
                        }
                        else
                        {
                            file.WriteLine("    " + "<postcode>" + item.Postcode + "</postcode>");
                            file.WriteLine("    " + "<dps>" + item.DPS + "</dps>");
                        }

                        if (item.AddressLine1 != "")
                        {
                            file.WriteLine("    " + "<address1>" + item.AddressLine1.Replace("&", "and") + "</address1>");
                        }
                        if (item.AddressLine2 != "")
                        {
                            file.WriteLine("    " + "<address2>" + item.AddressLine2.Replace("&", "and") + "</address2>");
                        }
                        if (item.AddressLine3 != "")
                        {
                            file.WriteLine("    " + "<address3>" + item.AddressLine3.Replace("&", "and") + "</address3>");
                        }
                        if (item.AddressLine4 != "")
                        {
                            file.WriteLine("    " + "<address4>" + item.AddressLine4.Replace("&", "and") + "</address4>");
                        }
                        if (item.AddressLine5 != "")
                        {
                            file.WriteLine("    " + "<address5>" + item.AddressLine5.Replace("&", "and") + "</address5>");
                        }
                        if (item.AddressLine6 != "")
                        {
                            file.WriteLine("    " + "<address6>" + item.AddressLine6.Replace("&", "and") + "</address6>");
                        }
                        if (item.AddressLine7 != "")
                        {
                            file.WriteLine("    " + "<address7>" + item.AddressLine7.Replace("&", "and") + "</address7>");
                        }
                        if (item.AddressLine8 != "")
                        {
                            file.WriteLine("    " + "<address8>" + item.AddressLine8.Replace("&", "and") + "</address8>");
                        }
                        if (item.AddressLine9 != "")
                        {
                            file.WriteLine("    " + "<address9>" + item.AddressLine9.Replace("&", "and") + "</address9>");
                        }
                        file.WriteLine("    " + "<mailerid>" + MailerId + "</mailerid>");
                        if (ResponseLicenceNo != "")
                        {
                            file.WriteLine("    " + "<response-licenceno>" + ResponseLicenceNo + "</response-licenceno>");
                        }
                        if (ResponsePostcode != "")
                        {
                            file.WriteLine("    " + "<response-postcode>" + ResponsePostcode + "</response-postcode>");
                        }
                        if (ResponseDPS != "")
                        {
                            file.WriteLine("    " + "<response-dps>" + ResponseDPS + "</response-dps>");
                        }
                        if (ResponseFormat != "")
                        {
                            file.WriteLine("    " + "<response-format>" + ResponseFormat + "</response-format>");
                        }
                        if (item.Spare1 != "")
                        {
                            file.WriteLine("    " + "<spare1>" + item.Spare1 + "</spare1>");
                        }
                        if (item.Spare2 != "")
                        {
                            file.WriteLine("    " + "<spare2>" + item.Spare2 + "</spare2>");
                        }
                        if (item.Spare3 != "")
                        {
                            file.WriteLine("    " + "<spare3>" + item.Spare3 + "</spare3>");
                        }
                        if (item.Spare4 != "")
                        {
                            file.WriteLine("    " + "<spare4>" + item.Spare4 + "</spare4>");
                        }
                        if (item.Spare5 != "")
                        {
                            file.WriteLine("    " + "<spare5>" + item.Spare5 + "</spare5>");
                        }
                        if (item.Spare6 != "")
                        {
                            file.WriteLine("    " + "<spare6>" + item.Spare6 + "</spare6>");
                        }
                        if (item.Spare7 != "")
                        {
                            file.WriteLine("    " + "<spare7>" + item.Spare7 + "</spare7>");
                        }
                        if (item.Spare8 != "")
                        {
                            file.WriteLine("    " + "<spare8>" + item.Spare8 + "</spare8>");
                        }
                        if (item.Spare9 != "")
                        {
                            file.WriteLine("    " + "<spare9>" + item.Spare9 + "</spare9>");
                        }
                        if (item.Spare10 != "")
                        {
                            file.WriteLine("    " + "<spare10>" + item.Spare10 + "</spare10>");
                        }
                        if (item.Barcode != "")
                        {
                            file.WriteLine("    " + "<barcode>" + item.Barcode + "</barcode>");
                        }
                        file.WriteLine("  </item-detail>");
                    }
                    file.WriteLine("</mailmark>");
                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            response.TimeCompleted = DateTime.Now;
            return response;
        }
        /// <summary>
        /// Renders one barcode image per record into a freshly recreated folder. A single TECIT
        /// Barcode object is licensed and set up once (symbology, size, 96 dpi), then reused for
        /// each record. Files are named "mailmark_&lt;ItemID&gt;.&lt;ext&gt;", the same names the
        /// CSV exports write. Progress goes to Hlp.ProgressPercent every 10 images.
        /// </summary>
        public Response ExportBarcodeImages(string foldername)
        {
            Response response = new Response();
            int itemCounter = 0;
            int recordCount = this.Count;
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            try
            {
                // The licence details come from the Mailmark TECIT parameters. With an empty key
                // no License call is made, and an unrecognised licence type is ignored. The number
                // goes through Convert.ToInt32, so a non-numeric value throws and fails the
                // export.
                string licencee = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Licencee");
                string licenceType = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "LicenceType");
                string licenceNumber = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Number");
                string licenceKey = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Key");
                // Deleting the folder removes every image from an earlier export before the new
                // ones are written.
                Hlp.DeleteFolder(foldername);
                Hlp.CreateFolder(foldername);
                TECIT.TBarCode.Barcode barcode = new TECIT.TBarCode.Barcode();

                if (licenceKey != "")
                {
                    if (licenceType == "Single")
                    {
                        barcode.License(licencee, TECIT.TBarCode.LicenseType.Single, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                    }
                    else if (licenceType == "Site")
                    {
                        barcode.License(licencee, TECIT.TBarCode.LicenseType.Site, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                    }
                    else if (licenceType == "Developer")
                    {
                        barcode.License(licencee, TECIT.TBarCode.LicenseType.Developer, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                    }
                    else if (licenceType == "Web")
                    {
                        // For TECIT.TBarCode 9 this is Web, for TECIT.TBarCode 19 it is Developer
                        barcode.License(licencee, TECIT.TBarCode.LicenseType.Developer, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                    }
                }
                // Mapping: "7-2D" gives a 7x7 matrix and "9-2D" a 9x9 matrix. "29-2D-H" and
                // "29-2D-V" both give 29x29, and the V form is rotated after drawing. "4-L"
                // selects a different barcode type. Any other value leaves BarcodeType as it was.
                switch (barcodeFormat)
                {
                    case "7-2D":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                        barcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                        barcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S7x7;
                        break;
                    case "9-2D":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                        barcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                        barcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S9x9;
                        break;
                    case "29-2D-H":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                        barcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                        barcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S29x29;
                        break;
                    case "29-2D-V":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                        barcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                        barcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S29x29;
                        break;
                    case "4-L":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.Postnet;
                        break;
                }
                // 96 dpi is set both on the library object and on each bitmap, so the saved files
                // carry that resolution.
                float defaultResolution = 96.0F;
                barcode.Dpi = defaultResolution;
                int fit2 = 2;
                foreach (MailmarkRecord item in this)
                {
                    itemCounter++;
                    // Example: with 250 records progress is updated at image 10 (4 percent), image
                    // 20 (8 percent), and so on.
                    if (itemCounter % 10 == 0)
                    {
                        Hlp.ProgressPercent = Convert.ToInt16(itemCounter * 100 / recordCount);
                        Hlp.DoEvents();
                    }
                    if (barcodeFormat != "4-L")
                    {
                        barcode.Data = item.Barcode;
                        // The size is recalculated for each record's data and the bounding
                        // rectangle set to it, so each bitmap is drawn at the optimal size for its
                        // own barcode string.
                        Size barcodeSize = barcode.CalculateOptimalBitmapSize(null, fit2, fit2);
                        barcode.BoundingRectangle = new Rectangle(0, 0, barcodeSize.Width, barcodeSize.Height);
                    }
                    // The bitmap is disposed after saving, so only the library object lives across
                    // the loop.
                    using (Bitmap barcodeImage = barcode.DrawBitmap())
                    {
                        barcodeImage.SetResolution(defaultResolution, defaultResolution);
                        if (barcodeFormat == "29-2D-V")
                        {
                            // Rotate90FlipNone turns the image 90 degrees clockwise, giving the
                            // vertical form of the 29x29 symbol.
                            barcodeImage.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                        }
                        if (BarcodeFileType == "jpg")
                        {
                            // File.Create overwrites existing files, so two records with the same
                            // ItemID leave only the later image.
                            using (System.IO.Stream stream = System.IO.File.Create(foldername + "\\mailmark_" + item.ItemID.ToString() + ".jpg")) { barcodeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg); }
                        }
                        else if (BarcodeFileType == "png")
                        {
                            using (System.IO.Stream stream = System.IO.File.Create(foldername + "\\mailmark_" + item.ItemID.ToString() + ".png")) { barcodeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Png); }
                        }
                        else
                        {
                            using (System.IO.Stream stream = System.IO.File.Create(foldername + "\\mailmark_" + item.ItemID.ToString() + ".gif")) { barcodeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Gif); }
                        }
                    }
                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            response.TimeCompleted = DateTime.Now;
            return response;
        }
        /// <summary>
        /// Writes the same images as the overload above, but also reports progress through the ref
        /// percent and sets a start and end message. It pauses 300 ms every 10 images, so 1,000
        /// images take about 30 seconds longer.
        /// </summary>
        public Response ExportBarcodeImages(string foldername, ref int progressPercent, ref string progressMessage)
        {
            Response response = new Response();
            int itemCounter = 0;
            int recordCount = this.Count;
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            try
            {
                progressMessage = "Barcode image generation in progress";
                string licencee = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Licencee");
                string licenceType = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "LicenceType");
                string licenceNumber = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Number");
                string licenceKey = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Key");
                Hlp.DeleteFolder(foldername);
                Hlp.CreateFolder(foldername);
                TECIT.TBarCode.Barcode barcode = new TECIT.TBarCode.Barcode();

                if (licenceKey != "")
                {
                    if (licenceType == "Single")
                    {
                        barcode.License(licencee, TECIT.TBarCode.LicenseType.Single, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                    }
                    else if (licenceType == "Site")
                    {
                        barcode.License(licencee, TECIT.TBarCode.LicenseType.Site, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                    }
                    else if (licenceType == "Developer")
                    {
                        barcode.License(licencee, TECIT.TBarCode.LicenseType.Developer, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                    }
                    else if (licenceType == "Web")
                    {
                        // For TECIT.TBarCode 9 this is Web, for TECIT.TBarCode 19 it is Developer
                        barcode.License(licencee, TECIT.TBarCode.LicenseType.Developer, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                    }
                }
                // The same format mapping as in the first ExportBarcodeImages overload.
                switch (barcodeFormat)
                {
                    case "7-2D":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                        barcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                        barcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S7x7;
                        break;
                    case "9-2D":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                        barcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                        barcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S9x9;
                        break;
                    case "29-2D-H":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                        barcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                        barcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S29x29;
                        break;
                    case "29-2D-V":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                        barcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                        barcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S29x29;
                        break;
                    case "4-L":
                        barcode.BarcodeType = TECIT.TBarCode.BarcodeType.Postnet;
                        break;
                }
                float defaultResolution = 96.0F;
                barcode.Dpi = defaultResolution;
                int fit2 = 2;
                foreach (MailmarkRecord item in this)
                {
                    itemCounter++;
                    if (itemCounter % 10 == 0)
                    {
                        Hlp.ProgressPercent = Convert.ToInt16(itemCounter * 100 / recordCount);
                        progressPercent = Convert.ToInt16(itemCounter * 100 / recordCount);
                        Hlp.DoEvents();
                        // The pause runs on the calling thread after Hlp.DoEvents, so the caller
                        // is blocked for it.
                        System.Threading.Thread.Sleep(300);
                    }
                    if (barcodeFormat != "4-L")
                    {
                        barcode.Data = item.Barcode;
                        Size barcodeSize = barcode.CalculateOptimalBitmapSize(null, fit2, fit2);
                        barcode.BoundingRectangle = new Rectangle(0, 0, barcodeSize.Width, barcodeSize.Height);
                    }
                    using (Bitmap barcodeImage = barcode.DrawBitmap())
                    {
                        barcodeImage.SetResolution(defaultResolution, defaultResolution);
                        if (barcodeFormat == "29-2D-V")
                        {
                            barcodeImage.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                        }
                        if (BarcodeFileType == "jpg")
                        {
                            using (System.IO.Stream stream = System.IO.File.Create(foldername + "\\mailmark_" + item.ItemID.ToString() + ".jpg")) { barcodeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg); }
                        }
                        else if (BarcodeFileType == "png")
                        {
                            using (System.IO.Stream stream = System.IO.File.Create(foldername + "\\mailmark_" + item.ItemID.ToString() + ".png")) { barcodeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Png); }
                        }
                        else
                        {
                            using (System.IO.Stream stream = System.IO.File.Create(foldername + "\\mailmark_" + item.ItemID.ToString() + ".gif")) { barcodeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Gif); }
                        }
                    }
                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            // The completion message is set whether or not the export succeeded, so callers must
            // check the Response to tell the two apart.
            progressMessage = "Barcode image generation complete";
            Hlp.DoEvents();
            response.TimeCompleted = DateTime.Now;
            return response;
        }
        /// <summary>
        /// Draws a single barcode string into filename, using licence details and a format passed
        /// by the caller rather than the batch fields. The TECIT object is disposed by the using
        /// block. It returns true only after the file is saved; any exception is swallowed and
        /// gives false, and its message is discarded.
        /// </summary>
        public bool GenerateBarcodeImage(string barcode, string filename, string barcodeFormat, string licencee, string licenceType, string licenceNumber, string licenceKey)
        {
            bool result = false;
            try
            {
                using (TECIT.TBarCode.Barcode tbarcode = new TECIT.TBarCode.Barcode())
                {
                    if (licenceKey != "")
                    {
                        if (licenceType == "Single")
                        {
                            tbarcode.License(licencee, TECIT.TBarCode.LicenseType.Single, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                        }
                        else if (licenceType == "Site")
                        {
                            tbarcode.License(licencee, TECIT.TBarCode.LicenseType.Site, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                        }
                        else if (licenceType == "Developer")
                        {
                            tbarcode.License(licencee, TECIT.TBarCode.LicenseType.Developer, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                        }
                        else if (licenceType == "Web")
                        {
                            // For TECIT.TBarCode 9 this is Web, for TECIT.TBarCode 19 it is Developer
                            tbarcode.License(licencee, TECIT.TBarCode.LicenseType.Developer, Convert.ToInt32(licenceNumber), licenceKey, TECIT.TBarCode.TBarCodeProduct.TBarCode);
                        }
                    }
                    // Same format mapping as ExportBarcodeImages; a format it does not recognise
                    // leaves the barcode type unchanged.
                    switch (barcodeFormat)
                    {
                        case "7-2D":
                            tbarcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                            tbarcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                            tbarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S7x7;
                            break;
                        case "9-2D":
                            tbarcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                            tbarcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                            tbarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S9x9;
                            break;
                        case "29-2D-H":
                            tbarcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                            tbarcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                            tbarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S29x29;
                            break;
                        case "29-2D-V":
                            tbarcode.BarcodeType = TECIT.TBarCode.BarcodeType.RoyalMailData2D;
                            tbarcode.DataMatrix.Format = TECIT.TBarCode.DataMatrixFormat.DataMatrix;
                            tbarcode.DataMatrix.Size = TECIT.TBarCode.DataMatrixSize.S29x29;
                            break;
                        case "4-L":
                            tbarcode.BarcodeType = TECIT.TBarCode.BarcodeType.Postnet;
                            break;
                    }
                    float defaultResolution = 96.0F;
                    tbarcode.Dpi = defaultResolution;
                    int fit2 = 2;
                    if (barcodeFormat != "4-L")
                    {
                        tbarcode.Data = barcode;
                        Size barcodeSize = tbarcode.CalculateOptimalBitmapSize(null, fit2, fit2);
                        tbarcode.BoundingRectangle = new Rectangle(0, 0, barcodeSize.Width, barcodeSize.Height);
                    }
                    using (Bitmap barcodeImage = tbarcode.DrawBitmap())
                    {
                        barcodeImage.SetResolution(defaultResolution, defaultResolution);
                        if (barcodeFormat == "29-2D-V")
                        {
                            barcodeImage.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                        }
                        // The extension checks are case-sensitive, so a name ending ".PNG" or
                        // ".jpeg" is saved in GIF format under the given name.
                        if (filename.EndsWith(".png"))
                        {
                            using (System.IO.Stream stream = System.IO.File.Create(filename)) { barcodeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Png); }
                        }
                        else if (filename.EndsWith(".jpg"))
                        {
                            using (System.IO.Stream stream = System.IO.File.Create(filename)) { barcodeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg); }
                        }
                        else
                        {
                            using (System.IO.Stream stream = System.IO.File.Create(filename)) { barcodeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Gif); }
                        }
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
            return result;
        }


        /// <summary>
        /// Chooses a label layout by the exact label type string and hands it this list, the
        /// folder, the file name, BarcodeFileType and barcodeFormat. An unrecognised label type
        /// takes the default branch, which uses the same layout method as the third case.
        /// </summary>
        public Response ExportPDF_Labels(string foldername, string filename, string LabelType)
        {
            Response response = new Response();
            int itemCounter = 0;
            int recordCount = this.Count;
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            try
            {
                Labels labelExport = new Labels();
                switch (LabelType)
                {
                    case "Avery L4772" :
                        labelExport.Mailmark_Labels_Avery_L4772(this, foldername, filename, BarcodeFileType, barcodeFormat);
                        break;
                    case "Avery L6054" :
                        labelExport.Mailmark_Labels_Avery_L6054(this, foldername, filename, BarcodeFileType, barcodeFormat);
                        break;
                    case "Avery L7992" :
                        labelExport.Mailmark_Labels_Avery_L7992(this, foldername, filename, BarcodeFileType, barcodeFormat);
                        break;
                    case "Letter A4 for C5 win envelope":
                        labelExport.Mailmark_Letter_A4_C5_Envelope(this, foldername, filename, BarcodeFileType, barcodeFormat);
                        break;
                    case "Letter A5 for C5 win envelope":
                        labelExport.Mailmark_Letter_A5_C5_Envelope(this, foldername, filename, BarcodeFileType, barcodeFormat);
                        break;
                    default:
                        labelExport.Mailmark_Labels_Avery_L7992(this, foldername, filename, BarcodeFileType, barcodeFormat);
                        break;
                }
                // The Labels object is dropped once the layout has run; the Response only reflects
                // whether the layout call threw.
                labelExport = null;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();
            response.TimeCompleted = DateTime.Now;
            return response;
        }
        /// <summary>
        /// Writes a two-column CSV of barcode strings and image file names, with no progress
        /// reporting. The image names follow the same "mailmark_&lt;ItemID&gt;.&lt;ext&gt;" pattern
        /// as ExportBarcodeImages, so the two match when BarcodeFileType is unchanged.
        /// </summary>
        public Response ExportBarcodeStringsOnline(string filename)
        {
            Response response = new Response();
            try
            {
                Hlp.DeleteFile(filename);
                Hlp.DeleteFile(filename.Replace(".csv", ".zip"));
                using (System.IO.StreamWriter file = System.IO.File.AppendText(filename))
                {
                    string record = "\"Mailmark_Barcode\"";
                    record = record + ",\"Mailmark_Barcode_Image\"";
                    file.WriteLine(record);
                    foreach (MailmarkRecord item in this)
                    {
                        string imageFile = ("mailmark_" + item.ItemID.ToString() + "." + BarcodeFileType);
                        record = "\"" + item.Barcode + "\"";
                        record = record + ",\"" + imageFile + "\"";
                        file.WriteLine(record);
                    }
                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }
            return response;
        }
        /// <summary>
        /// Builds one element line with a leading indent. Example: indent 4, tag "Format" and value
        /// "1" give "    &lt;Format&gt;1&lt;/Format&gt;". The value is inserted without escaping.
        /// </summary>
        private string writeXmlElement(int indent, string tag, string value)
        {
            string s = string.Format("<{0}>{1}</{0}>", tag, value);
            if (indent > 0)
            {
                // The space literal supplies the indent, so an indent longer than the literal
                // makes Substring throw. PadLeft(indent) changes nothing, because the element
                // string is always longer than the indent passed in.
                s = "                              ".Substring(0, indent) + s.PadLeft(indent);
            }
            return s;
        }
        /// <summary>
        /// Maps Format "1" to ServiceType "0", "2" to "1" and "4" to "4". Any other Format, such as
        /// "3", leaves ServiceType as it was.
        /// </summary>
        private void setServiceType()
        {
            if (Format == "1")
            {
                ServiceType = "0";
            }
            else if (Format == "2")
            {
                ServiceType = "1";
            }
            else if (Format == "4")
            {
                ServiceType = "4";
            }
        }
    }
}
