/*
 * Builds the output files for a bulk mailing that is split into containers (bags) and sent to a
 * carrier's manifest web services. AllocateContainers cuts sorted selections of mail records into
 * containers, and ZonalOptimising prices each container by zone against a flat national rate. The
 * containers are then written out as CSV address files, fixed-width bag and import files, or
 * serialized container XML. ImportFromContainers reads that XML back, gives items IDs from
 * separate national and zonal sequences, and Execute_Mailmark_B_1_Zonal writes one XML manifest
 * per group. Settings come from the Job parameter store and the Containers lists are state shared
 * between steps, so the order is: allocate, optimise, write or serialize, then import and write
 * the manifests. The nested Mailmark_Upload class reads an item CSV and sends it in chunks to web
 * services, either appending items to a batch or reporting spoiled items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// Holds the job, order and selection state that the writers share. The CSV and fixed-width
    /// writers, AllocateContainers and ZonalOptimising catch any exception and discard it. A
    /// failure part way through therefore leaves whatever was already written and returns nothing
    /// the caller can check.
    /// </summary>
    class Dsa_UKMail
    {
        /// <summary>
        /// One row of the service-code CSV loaded by LoadServiceCodes: columns 0 to 5 fill the six
        /// scalar fields in order. ServiceMatches stays null until GetServiceCode is asked to
        /// attach matches.
        /// </summary>
        public class ServiceCode
        {
            public long Service_Code = 0;
            public string Service = "";
            public string MailFormatCode = "";
            public string Machineable = "";
            public string PresentationType = "";
            public string OBACode = "";
            /// <summary>
            /// Null until GetServiceCode(code, true) attaches the rows from the matches CSV whose
            /// Service_Code equals this one. It stays null if there are no such rows.
            /// </summary>
            public List<ServiceCodeMatch> ServiceMatches;

            /// <summary>
            /// Linear search that stops at the first hit. A null match list counts as no match, so
            /// the result is false rather than an exception.
            /// </summary>
            public bool IsInServiceMatches(long serviceID)
            {
                bool rc = false;
                if (ServiceMatches != null)
                {
                    foreach (ServiceCodeMatch match in ServiceMatches)
                    {
                        if (match.ServiceID == serviceID)
                        {
                            rc = true;
                            break;
                        }
                    }
                }
                return rc;
            }

            /// <summary>
            /// Turns the one-letter format code into a display name. Any code outside the six
            /// listed, including an empty one, is returned unchanged, so "X" gives "X".
            /// </summary>
            public string GetMailFormatName()
            {
                string rc = MailFormatCode;
                if (rc == "L") rc = "Letters";
                else if (rc == "F") rc = "Large Letters";
                else if (rc == "B") rc = "Barcoded";
                else if (rc == "O") rc = "OCRable";
                else if (rc == "A") rc = "A3 Packets";
                else if (rc == "P") rc = "Packets";
                return rc;
            }

            /// <summary>
            /// Uses the same letters as GetMailFormatName but the other set of names: B and O both
            /// collapse to "Letter", and A and P become parcel names. Unlisted codes pass through
            /// unchanged.
            /// </summary>
            public string GetMailFormatNameRoyalMail()
            {
                string rc = MailFormatCode;
                if (rc == "L") rc = "Letter";
                else if (rc == "F") rc = "Large Letter";
                else if (rc == "B") rc = "Letter";
                else if (rc == "O") rc = "Letter";
                else if (rc == "A") rc = "A3 Parcel";
                else if (rc == "P") rc = "Parcel";
                return rc;
            }

            /// <summary>
            /// Classifies the mail by the leading digit of the first match ID, in list order, that
            /// starts with 1, 2 or 3. For example, a match with ServiceID 201 gives "Advertising".
            /// Matches starting with any other digit are passed over, and if none qualifies the
            /// result is an empty string.
            /// </summary>
            public string GetMailTypeRoyalMail()
            {
                string rc = "";
                foreach (ServiceCodeMatch match in ServiceMatches)
                {
                    // The digit test runs on the decimal text of the ID, so 1, 150 and 1999 all
                    // count as starting with 1.
                    if (match.ServiceID.ToString().StartsWith("1"))
                    {
                        rc = "Business";
                        break;
                    }
                    else if (match.ServiceID.ToString().StartsWith("2"))
                    {
                        rc = "Advertising";
                        break;
                    }
                    else if (match.ServiceID.ToString().StartsWith("3"))
                    {
                        rc = "Publishing";
                        break;
                    }
                }
                return rc;
            }

        }

        /// <summary>
        /// One row of the matches CSV, pairing one service code with one service ID. Column 1
        /// becomes ServiceID and column 2 becomes Service_Code, and one code can appear in several
        /// rows.
        /// </summary>
        public class ServiceCodeMatch
        {
            public long ServiceID;
            public long Service_Code;
        }
                
        /// <summary>
        /// Input for AllocateContainers and the selection-based writers. Each of them visits the
        /// selections ordered by SortOrder, then SelectionCode.
        /// </summary>
        public Selections ProcessSelections;
        /// <summary>
        /// Set by Execute_Mailmark_B_1_Zonal before the manifests are written.
        /// Write_ManifestFileXML reads its ServiceType and ClassCode, and the service-code helpers
        /// read its ServiceID.
        /// </summary>
        public MailsortService Service;
        public List<ServiceCode> ServiceCodes;
        /// <summary>
        /// Loaded lazily from the matches CSV by whichever lookup first finds it null. Once loaded
        /// it is never reloaded, even when it is an empty list after a failed read.
        /// </summary>
        private List<ServiceCodeMatch> ServiceCodeMatches;
        /// <summary>
        /// Filled by AllocateContainers and then read by ZonalOptimising, Write_UK_Mail_addresses,
        /// Write_UK_Mail_import_file and Write_Containers_XML. ImportFromContainers replaces it
        /// with a new empty list.
        /// </summary>
        public Containers Containers;
        /// <summary>
        /// ContainersNational and ContainersZonal are built by ImportFromContainers from the
        /// containers whose ZonalOptimasationReference is "N" or "Z". Each one is the list handed
        /// to one manifest.
        /// </summary>
        public Containers ContainersNational;
        public Containers ContainersZonal;
        
        /// <summary>
        /// Set only by the constructor that takes a service code ID. With the parameterless
        /// constructor it stays null, and the bag-level and import-file writers then stop at their
        /// first use of it.
        /// </summary>
        private ServiceCode serviceCode;

        public ProcessorOrder Order;
        public ProcessorCustomer Customer;
        /// <summary>
        /// The parameter store the writers, the import and the manifest writer read their settings
        /// from, such as max_container_size, item_weight and the dsa_ukmail_ keys.
        /// </summary>
        public Parameter Job;
        public Items SupplyChains;

        public string JobID = "";
        public string WebsiteUrl = "";
        public string ResultFilesFolder = "";
        public string MailmarkFilesFolder = "";
        public string FileName = "";
        public string MailsortFilesFolder = "";
        /// <summary>
        /// Download target for the two service CSVs. LoadServiceCodes and LoadServiceCodeMatches
        /// build the same path from Hlp.WorkFilesFolder themselves, so changing Folder alone would
        /// make the loaders read from a place other than where the files are downloaded.
        /// </summary>
        public string Folder = Hlp.WorkFilesFolder + "\\Royal Mail\\DSA";
        public string UseEnvironment = "Test";

        public Dsa_UKMail()
        {
            
        }

        /// <summary>
        /// Resolves the service code up front so the writers can read its MailFormatCode,
        /// Machineable and Service_Code. This loads the service-code CSV, downloading it first if
        /// it is absent. An unknown ID gives an empty ServiceCode with Service_Code 0 rather than
        /// null.
        /// </summary>
        public Dsa_UKMail(long serviceCodeID)
        {
            this.serviceCode = this.GetServiceCode(serviceCodeID);                        
        }

        /// <summary>
        /// Writes one line per mail record holding only its selection code. Selections are visited
        /// by SortOrder then SelectionCode, and records within each by Postcode, so the lines
        /// follow the same item order as Write_UK_Mail_addressesXXX.
        /// </summary>
        public void Write_UK_Mail_item_level()
        {
            try
            {
                string folder = MailsortFilesFolder;
                string filename = folder + "\\ukmail_item_level.csv";
                // Deleting first matters because File.AppendText would otherwise add to the output
                // of a previous run.
                Hlp.DeleteFile(filename);

                using (StreamWriter sw = File.AppendText(filename))
                {
                    // Selections of every code are included here, with no 99999 cut-off, unlike
                    // the bag writer.
                    foreach (Selection selection in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                    {
                        List<MailsortRecord> records = selection.MailsortRecords.OrderBy(sel => sel.Postcode).ToList();

                        foreach (MailsortRecord record in records)
                        {
                            sw.WriteLine(selection.SelectionCode.ToString());
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes one fixed-width line per bag. Each selection's ItemCount is cut into runs of
        /// max_container_size items, and a template built once per selection has its placeholder
        /// words replaced with each run's count, weight and numbered references. Selections with
        /// SelectionCode 99999 or above are left out.
        /// </summary>
        public void Write_UK_Mail_bag_level()
        {
            try
            {
                string folder = MailsortFilesFolder;
                string filename = folder + "\\ukmail_bag_level.txt";

                long maxContainerSize = Job.GetItemValueLong("max_container_size");
                long itemWeight = Job.GetItemValueLong("item_weight");
                string itemFormat = Job.GetItemValue("item_format");
                // defaultRef is the fallback for both the customer and the alternate reference
                // when their own dsa_ukmail_ keys are unset. Each is passed through Hlp.MaxLength
                // with 14, and after a dash and a bag number are appended below, the result is
                // padded to 20.
                string defaultRef = Hlp.MaxLength(Job.GetItemValue("job_reference", "Ref"), 14);
                string serviceCodeX = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_service_code"), 3);
                string customerRef = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_customer_ref", defaultRef), 14);
                string alternateRef = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_alternate_ref", defaultRef), 14);
                string accountNumber = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_account_number", "0000000000"), 10);
                // The mailing ID falls back to job_reference when dsa_ukmail_mailing_id is unset,
                // and to an empty string when both are unset.
                string mailingID = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_mailing_id", Job.GetItemValue("job_reference", "")), 20);
                string batchCellID = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_batch_cell_id"), 20);
                string collectionDate = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_collection_date"), 10);
                // Slashes are removed, so a 10-character slash-separated date becomes the 8
                // characters the header field is padded to.
                collectionDate = collectionDate.Replace("/", "");
                string isMachineable = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_machineable"), 1);
                string headerRecord = "";
                string detailRecord = "";
                // Copied from the field set by the service-code constructor. If it is null,
                // building the first header throws, the catch below swallows the exception, and an
                // empty file is left behind.
                ServiceCode itemServiceCode = serviceCode;

                // The bag counter is shared across all selections, so the reference suffixes keep
                // rising: two selections of three bags each give suffixes 1 to 3, then 4 to 6.
                long fileRecordNum = 0;

                Hlp.DeleteFile(filename);

                using (StreamWriter sw = File.AppendText(filename))
                {
                    foreach (Selection selection in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                    {
                        if (selection.SelectionCode < 99999)
                        {
                            // The template mixes fixed-width fields with placeholder words (COUNT,
                            // WEIGHT, CUST_REF, ALT_REF, BATCH_CELL_ID) whose lengths differ from
                            // the final field widths. Positions only become final after the
                            // Replace calls below. Service_Code is appended unpadded, so its digit
                            // count shifts every later field.
                            headerRecord = selection.SelectionCode.ToString().PadRight(10);
                            headerRecord += "COUNT";
                            headerRecord += "WEIGHT";
                            headerRecord += itemServiceCode.MailFormatCode;
                            headerRecord += Hlp.MaxLength(itemServiceCode.Machineable, 1);
                            headerRecord += itemServiceCode.Service_Code.ToString();
                            headerRecord += accountNumber.PadRight(10);
                            headerRecord += mailingID.PadRight(20);
                            headerRecord += "CUST_REF";
                            headerRecord += "ALT_REF";
                            headerRecord += collectionDate.PadRight(8);
                            headerRecord += "BATCH_CELL_ID";

                            long recordCount = 0;
                            // The countdown uses the selection's ItemCount, not its record list,
                            // so the bag sizes follow the stated count even if the records differ.
                            long recordsToWrite = selection.ItemCount;

                            while (recordsToWrite > 0)
                            {
                                recordsToWrite--;
                                recordCount++;

                                // A bag closes when it reaches max_container_size or when the
                                // selection runs out. Example: ItemCount 250, max 100 and
                                // item_weight 20 give counts 00100, 00100 and 00050 with weights
                                // 002000, 002000 and 001000. A max_container_size of 0 or below
                                // closes a bag after every item.
                                if ((recordCount >= maxContainerSize) || (recordsToWrite == 0))
                                {
                                    fileRecordNum++;
                                    long weight = recordCount * itemWeight;
                                    detailRecord = headerRecord;
                                    // PadLeft only adds characters, so a count above 99999 or a
                                    // weight above 999999 lengthens the line instead of being cut.
                                    detailRecord = detailRecord.Replace("COUNT", recordCount.ToString().PadLeft(5, '0'));
                                    detailRecord = detailRecord.Replace("WEIGHT", weight.ToString().PadLeft(6, '0'));
                                    // Each bag's reference is the base plus a dash and the running
                                    // bag number, such as ABC-4 for the fourth bag in the file,
                                    // then padded to 20.
                                    string custRef = customerRef + "-" + fileRecordNum.ToString();
                                    detailRecord = detailRecord.Replace("CUST_REF", custRef.PadRight(20));
                                    string altRef = alternateRef + "-" + fileRecordNum.ToString();
                                    detailRecord = detailRecord.Replace("ALT_REF", altRef.PadRight(20));
                                    detailRecord = detailRecord.Replace("BATCH_CELL_ID", batchCellID.PadRight(20));
                                    sw.WriteLine(detailRecord);
                                    // Reset so the next bag counts from zero; the template is kept
                                    // and reused for the rest of the selection.
                                    recordCount = 0;
                                }
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes an address CSV grouped by selection, with bag stop markers. A record is marked
        /// when it is the last of its selection or, if include_bag_stop_marker is Y, when the
        /// running bag count reaches max_container_size. With recordlimit above zero, the output
        /// goes to a separate sample file and stops after that many records.
        /// </summary>
        public void Write_UK_Mail_addressesXXX(string barcodeOption, string columnNames, long recordlimit)
        {
            try
            {
                long recordNumber = 0;
                long recordSeq = 0;
                // recordGroup numbers the selections visited (1, 2, and so on) and becomes the
                // GroupNo column. recordSeq is the position within the current selection.
                long recordGroup = 0;
                // bagWeight counts items since the last stop marker. The last record of each
                // selection resets it, so every selection starts a fresh bag.
                long bagWeight = 0;

                string folder = MailsortFilesFolder;
                string filename = folder + "\\ukmail_addresses.csv";
                if (recordlimit > 0)
                {
                    filename = folder + "\\ukmail_addresses_sample.csv";
                }
                Hlp.DeleteFile(filename);

                // stopMarker decides whether size breaks are applied at all. useStopMarker is the
                // text written into the StopMarker column of every marked record.
                string stopMarker = Job.GetItemValue("include_bag_stop_marker", "Y");
                string useStopMarker = Job.GetItemValue("stop_marker");
                string stopMarkerText = "";
                long maxContainerSize = Job.GetItemValueLong("max_container_size");
                string includeUnmatched = Job.GetItemValue("include_unmatched", "N");

                string custRefBase = Job.GetItemValue("dsa_ukmail_customer_ref");
                string altRefBase = Job.GetItemValue("dsa_ukmail_alternate_ref", custRefBase);

                // Starts at 1 and rises after each marked record that is written, so the CustRef
                // and AltRef suffixes number the bags within the file.
                long fileRecordNumber = 1;

                using (StreamWriter sw = File.AppendText(filename))
                {
                    // The fixed column names are quoted, and columnNames is appended as given. It
                    // must name the fields in each record's RowData for the header to line up with
                    // the rows.
                    string line = "\"LineNo\",\"GroupNo\",\"SelectionCode\",\"StopMarker\",\"MatchCode\",\"DPS\",\"Barcode\",\"CustRef\",\"AltRef\"," + columnNames;
                    sw.WriteLine(line);

                    foreach (Selection selection in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                    {
                        // recordNumber is incremented before the limit test, so it can reach
                        // recordlimit + 1. This outer test stops any further selections once the
                        // inner loop has hit the limit.
                        if ((recordlimit > 0) && (recordNumber > recordlimit)) break;

                        recordGroup++;
                        recordSeq = 0;
                        stopMarkerText = "";
                        // Sorting by Postcode here fixes the row order within a selection and
                        // which record comes last and gets the end-of-selection marker.
                        List<MailsortRecord> records = selection.MailsortRecords.OrderBy(sel => sel.Postcode).ToList();

                        foreach (MailsortRecord record in records)
                        {
                            recordNumber++;

                            // With recordlimit 5, records 1 to 5 are handled and the sixth ends
                            // the loop.
                            if ((recordlimit > 0) && (recordNumber > recordlimit)) break;

                            recordSeq++;
                            bagWeight++;

                            stopMarkerText = "";

                            // records.Count is the real list size, so the last record of each
                            // selection is always marked, whatever include_bag_stop_marker says.
                            if (recordSeq >= records.Count)
                            {
                                record.Stopmarker = true;
                                stopMarkerText = useStopMarker;
                                bagWeight = 0;
                            }

                            // The size break is checked after the end-of-selection reset, so a
                            // selection's last record never triggers both. Example: max 3 and a
                            // selection of 7 records marks records 3, 6 and 7.
                            if (stopMarker == "Y")
                            {
                                if (bagWeight >= maxContainerSize)
                                {
                                    record.Stopmarker = true;
                                    stopMarkerText = useStopMarker;
                                    bagWeight = 0;
                                }
                            }

                            // Records of selections at 99999 or above are written only when
                            // include_unmatched is Y. They still advance recordNumber and the
                            // stop-marker counters and set Stopmarker above, so the LineNo values
                            // in the file can have gaps.
                            if ((selection.SelectionCode < 99999) || (includeUnmatched == "Y"))
                            {
                                // With the Barcode option, the value is built only when all four
                                // parts are non-empty: parts O, I, D and C give (OIDC). Otherwise
                                // the record keeps whatever Barcode it already had. Any other
                                // option clears the Barcode.
                                if (barcodeOption == "Barcode")
                                {
                                    if ((record.Outward != "") && (record.Inward != "") && (record.DPS != "") && (record.CheckDigit != ""))
                                    {
                                        record.Barcode = "(" + record.Outward + record.Inward + record.DPS + record.CheckDigit + ")";
                                    }
                                }
                                else
                                {
                                    record.Barcode = "";
                                }

                                // The nine fixed fields end with a comma so that RowData continues
                                // the same line as further columns.
                                line = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},", recordNumber.ToString(), recordGroup.ToString(), 
                                    selection.SelectionCode.ToString(), stopMarkerText, record.Match.ToString(), record.DPS, 
                                    record.Barcode, custRefBase + "-" + fileRecordNumber.ToString(), altRefBase + "-" + fileRecordNumber.ToString());

                                line += record.RowData;
                                
                                sw.WriteLine(line);

                                if (stopMarkerText != "")
                                {
                                    // The bag suffix advances only for marked records that were
                                    // actually written, so skipped unmatched records do not use up
                                    // a number.
                                    fileRecordNumber++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes the address CSV from the allocated Containers rather than from selections, so
        /// AllocateContainers must run first. The ZonalOptimisationRef column shows each
        /// container's reference as ZonalOptimising left it. Every record in each container is
        /// written, with no selection filter here.
        /// </summary>
        public void Write_UK_Mail_addresses(string barcodeOption, string columnNames, long recordlimit)
        {
            try
            {
                long recordNumber = 0;
                // recordSeq is shared across containers and resets only when it reaches a
                // container's ItemCount. Each container's last record is therefore marked only
                // while ItemCount equals the container's record count.
                long recordSeq = 0;

                string folder = MailsortFilesFolder;
                string filename = folder + "\\ukmail_addresses.csv";
                if (recordlimit > 0)
                {
                    filename = folder + "\\ukmail_addresses_sample.csv";
                }
                Hlp.DeleteFile(filename);

                string stopMarker = Job.GetItemValue("include_bag_stop_marker", "Y");
                string useStopMarker = Job.GetItemValue("stop_marker");
                string stopMarkerText = "";
                long maxContainerSize = Job.GetItemValueLong("max_container_size");
                string includeUnmatched = Job.GetItemValue("include_unmatched", "N");

                string custRefBase = Job.GetItemValue("dsa_ukmail_customer_ref");
                string altRefBase = Job.GetItemValue("dsa_ukmail_alternate_ref", custRefBase);

                using (StreamWriter sw = File.AppendText(filename))
                {
                    // Unlike Write_UK_Mail_addressesXXX, these column names are unquoted and there
                    // are no Barcode or CustRef columns. The ContainerCode column carries the
                    // container's customer reference instead.
                    string line = "LineNo,ContainerCode,SelectionCode,Zone,ZonalOptimisationRef,StopMarker,MatchCode,DPS,AltRef," + columnNames;
                    sw.WriteLine(line);

                    foreach (Container container in this.Containers)
                    {
                        // Same limit rule as the selection writer: recordNumber runs one past
                        // recordlimit before the break.
                        if ((recordlimit > 0) && (recordNumber > recordlimit)) break;

                        foreach (MailsortRecord record in container.MailsortRecords)
                        {
                            recordNumber++;

                            if ((recordlimit > 0) && (recordNumber > recordlimit)) break;

                            recordSeq++;
                            stopMarkerText = "";

                            // Example: a container with ItemCount 3 gets the stop marker on its
                            // third record, and the count then starts again for the next
                            // container.
                            if (recordSeq >= container.ItemCount)
                            {
                                record.Stopmarker = true;
                                stopMarkerText = useStopMarker;
                                recordSeq = 0;
                            }

                            line = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},", 
                                recordNumber, container.ContainerCode, container.SelectionCode, record.Zone,
                                container.ZonalOptimasationReference, stopMarkerText, record.Match.ToString(), 
                                record.DPS, container.AltReference);

                            // RowData is appended unchanged after the trailing comma, so its
                            // columns must match columnNames.
                            line += record.RowData;
                            sw.WriteLine(line);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Splits each selection with SelectionCode below 99999 into containers of at most
        /// max_container_size records, ordered by Zone then Postcode. Each Container gets per-zone
        /// counts, its item count and its weights. Container IDs run from 1 across all selections.
        /// ContainerCode and AltReference are the two reference settings (through Hlp.MaxLength
        /// with 13) plus a dash and the ID padded to six digits, for example ABC-000004.
        /// </summary>
        public void AllocateContainers()
        {
            try
            {
                long fileRecordNumber = 0;
                long maxContainerSize = Job.GetItemValueLong("max_container_size");
                long itemWeight = Job.GetItemValueLong("item_weight");
                string custRef = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_customer_ref"), 13);
                string altRef = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_alternate_ref"), 13);
                ServiceCode itemServiceCode = serviceCode;

                this.Containers = new Containers();
                // containerRecords outlives the selection loop and is set to null only when a
                // container closes. If a selection's ItemCount differs from its number of records,
                // the leftover records are carried into the next selection's first container.
                MailsortRecords containerRecords = null;

                foreach(Selection selection in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                {
                    if (selection.SelectionCode < 99999)
                    {
                        long zoneACount = 0;
                        long zoneBCount = 0;
                        long zoneCCount = 0;
                        long zoneDCount = 0;
                        long zoneECount = 0;
                        long zoneZCount = 0;

                        long groupCount = 0;
                        // The last container of a selection closes when this countdown from
                        // ItemCount reaches zero, which relies on ItemCount matching the number of
                        // records.
                        long itemsToWrite = selection.ItemCount;
                        long itemWeights = 0;

                        // Sorting by Zone first places each zone's records side by side, so a
                        // container's zone counts cover a consecutive run of zones.
                        foreach (MailsortRecord record in selection.MailsortRecords.OrderBy(x => x.Zone).ThenBy(x => x.Postcode))
                        {
                            itemsToWrite--;
                            groupCount++;

                            // Zones A to E are counted separately, and any other value, including
                            // an empty one, falls into ZoneZ. The six counts therefore always add
                            // up to the container's ItemCount, which ZonalOptimising checks.
                            if(record.Zone == "A")
                            {
                                zoneACount++;
                            }
                            else if (record.Zone == "B")
                            {
                                zoneBCount++;
                            }
                            else if (record.Zone == "C")
                            {
                                zoneCCount++;
                            }
                            else if (record.Zone == "D")
                            {
                                zoneDCount++;
                            }
                            else if (record.Zone == "E")
                            {
                                zoneECount++;
                            }
                            else
                            {
                                zoneZCount++;
                            }

                            if(containerRecords == null)
                            {
                                containerRecords = new MailsortRecords();
                            }
                            containerRecords.Add(record);

                            // Example: max 100 and a selection of 250 records give containers of
                            // 100, 100 and 50. A max_container_size of 0 or below closes a
                            // container after every record.
                            if ((groupCount >= maxContainerSize) || (itemsToWrite == 0))
                            {
                                fileRecordNumber++;
                                // TotalWeight is the item count times item_weight, so 50 items at
                                // 20 give 1000. ItemWeight keeps the per-item value.
                                itemWeights = groupCount * itemWeight;

                                Container container = new Container();
                                container.SelectionCode = selection.SelectionCode;
                                container.ID = fileRecordNumber;
                                container.ContainerCode = (custRef + "-" + container.ID.ToString().PadLeft(6, '0'));
                                // The customer reference is the container code itself, so the same
                                // text appears in the ContainerCode column of the address file and
                                // in the container-code field of the import file.
                                container.CustomerReference = container.ContainerCode;
                                container.AltReference = (altRef + "-" + container.ID.ToString().PadLeft(6, '0'));
                                container.ZoneA = zoneACount;
                                container.ZoneB = zoneBCount;
                                container.ZoneC = zoneCCount;
                                container.ZoneD = zoneDCount;
                                container.ZoneE = zoneECount;
                                container.ZoneZ = zoneZCount;
                                container.ItemCount = groupCount;
                                container.ItemWeight = itemWeight;
                                container.TotalWeight = itemWeights;
                                container.MailsortRecords = containerRecords;
                                this.Containers.Add(container);

                                groupCount = 0;
                                zoneACount = 0;
                                zoneBCount = 0;
                                zoneCCount = 0;
                                zoneDCount = 0;
                                zoneECount = 0;
                                zoneZCount = 0;

                                // Clearing the reference makes the next record start a new
                                // MailsortRecords collection, so the container just added keeps
                                // its own list.
                                containerRecords = null;
                            }
                        }
                    }
                }
                    
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Decides, per container, whether charging each item by its zone costs less than charging
        /// every item at the national rate. It records "Z" or "N" in ZonalOptimasationReference,
        /// which the import and manifest steps split on. Only containers whose six zone counts add
        /// up to ItemCount are priced, which holds for those built by AllocateContainers. Any other
        /// container keeps its previous reference.
        /// </summary>
        public void ZonalOptimising()
        {
            try
            {
                long itemWeight = Job.GetItemValueLong("item_weight");
                string itemFormat = Job.GetItemValue("item_format");
                string serviceCodeX = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_service_code"), 3); 
                string isMachineable = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_machineable"), 1);
                
                // These are per-item prices. Zones D, E and Z, and any unrecognised zone, are
                // charged at the national rate.
                double nationalPrice = 0.44642;
                double priceA = 0.42076;
                double priceB = 0.44255;
                double priceC = 0.48337;

                foreach (Container container in this.Containers)
                {
                    if(container.ItemCount == (container.ZoneA + container.ZoneB + container.ZoneC + container.ZoneD + container.ZoneE + container.ZoneZ))
                    {
                        // PriceNational holds the per-item rate, while the other Price fields hold
                        // zone totals for the container.
                        container.PriceNational = nationalPrice;
                        container.PriceA = container.ZoneA * priceA;
                        container.PriceB = container.ZoneB * priceB;
                        container.PriceC = container.ZoneC * priceC;
                        container.PriceD = container.ZoneD * nationalPrice;
                        container.PriceE = container.ZoneE * nationalPrice;
                        container.PriceZ = container.ZoneZ * nationalPrice;
                        container.TotalPriceZones = container.PriceA + container.PriceB + container.PriceC + container.PriceD + container.PriceE + container.PriceZ;
                        container.TotalPriceNational = container.ItemCount * nationalPrice;

                        // Example: 10 items, 6 in zone A and 4 in zone D, give a zonal total of 6
                        // × 0.42076 + 4 × 0.44642 = 4.31024 against a national total of 10 ×
                        // 0.44642 = 4.4642, so the container is marked Z. A tie counts as
                        // national, so Z needs a strictly lower zonal total.
                        if (container.TotalPriceZones < container.TotalPriceNational)
                        {
                            container.ZonalOptimasationReference = "Z";
                        }
                        else
                        {
                            container.ZonalOptimasationReference = "N";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes one fixed-width line per allocated container, after AllocateContainers and
        /// ZonalOptimising have filled in counts, weights, references and the zonal flag. Numbers
        /// are zero-padded on the left and text is space-padded on the right. Padding never cuts,
        /// so an over-long value lengthens the line and moves every later field.
        /// </summary>
        public void Write_UK_Mail_import_file()
        {
            try
            {
                string folder = MailsortFilesFolder;
                string filename = folder + "\\ukmail_import_file.txt";

                long maxContainerSize = Job.GetItemValueLong("max_container_size");
                long itemWeight = Job.GetItemValueLong("item_weight");
                string itemFormat = Job.GetItemValue("item_format");
                string defaultRef = Hlp.MaxLength(Job.GetItemValue("job_reference", "Ref"), 13);
                string serviceCodeX = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_service_code"), 3);
                string accountNumber = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_account_number", "0000000000"), 10);
                string mailingID = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_mailing_id", Job.GetItemValue("job_reference", "")), 20);
                string batchCellID = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_batch_cell_id"), 20);
                string collectionDate = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_collection_date"), 10);
                collectionDate = collectionDate.Replace("/", "");
                string isMachineable = Hlp.MaxLength(Job.GetItemValue("dsa_ukmail_machineable"), 1);
                string detailRecord = "";
                ServiceCode itemServiceCode = serviceCode;

                Hlp.DeleteFile(filename);

                // The file is deleted just above, so this append always starts an empty file.
                using (StreamWriter sw = File.AppendText(filename))
                {
                    foreach (Container container in this.Containers)
                    {
                        // Field order: selection code (10), item count (5), total weight (6),
                        // format code, machineable flag (1), unpadded service code, account (10),
                        // mailing ID (20), container code (20), alternate reference (20), date (8)
                        // and batch cell ID (20).
                        detailRecord = container.SelectionCode.ToString().PadRight(10);
                        detailRecord += container.ItemCount.ToString().PadLeft(5, '0');
                        detailRecord += container.TotalWeight.ToString().PadLeft(6, '0');
                        detailRecord += itemServiceCode.MailFormatCode;
                        detailRecord += Hlp.MaxLength(itemServiceCode.Machineable, 1);
                        detailRecord += itemServiceCode.Service_Code.ToString();
                        detailRecord += accountNumber.PadRight(10);
                        detailRecord += mailingID.PadRight(20);
                        detailRecord += container.ContainerCode.PadRight(20);
                        detailRecord += container.AltReference.PadRight(20);
                        detailRecord += collectionDate.PadRight(8);
                        detailRecord += Hlp.MaxLength(batchCellID,20).PadRight(20); 
                        // Only ZoneA to ZoneD have their own fields; ZoneE and ZoneZ counts are
                        // not part of the line.
                        detailRecord += container.ZoneA.ToString().PadLeft(5, '0');
                        detailRecord += container.ZoneB.ToString().PadLeft(5, '0');
                        detailRecord += container.ZoneC.ToString().PadLeft(5, '0');
                        detailRecord += container.ZoneD.ToString().PadLeft(5, '0');
                        // Two zero-filled five-character count fields and four blank
                        // twenty-character reference fields come before the final flag.
                        detailRecord += "".PadRight(5, '0');  //Scottish Island
                        detailRecord += "".PadRight(5, '0');  //Northern Island
                        detailRecord += "".PadRight(20);      //ref1
                        detailRecord += "".PadRight(20);      //ref2
                        detailRecord += "".PadRight(20);      //ref3
                        detailRecord += "".PadRight(20);      //ref4
                        // The last character is the Z or N set by ZonalOptimising, padded to one
                        // character when empty.
                        detailRecord += Hlp.MaxLength(container.ZonalOptimasationReference, 1).PadRight(1);

                        sw.WriteLine(detailRecord);
                    }
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Serializes the whole Containers list, including each container's MailsortRecords, to the
        /// given path. ImportFromContainers reads the same type back from the file named by
        /// file_name_containers. An existing file is overwritten, and exceptions reach the caller
        /// because there is no catch here.
        /// </summary>
        public void Write_Containers_XML(string filename)
        {
            //serialize
            var serializer = new XmlSerializer(typeof(Containers));
            using (StreamWriter writer = new StreamWriter(filename))
            {
                serializer.Serialize(writer, this.Containers);
            }
        }

        /// <summary>
        /// Fetches the zipped container XML for an order from the website unless a copy is already
        /// in ResultFilesFolder, then unzips it. It stores both the folder and the extracted path
        /// in the job so ImportFromContainers can find the file. Returns true only when the
        /// extracted file exists after a successful unzip.
        /// </summary>
        public bool GetFile_ContainersXML(ProcessorOrder order, Parameter job)
        {
            bool rc = false;
            Hlp.CreateFolder(this.ResultFilesFolder);

            string baseAddress = this.WebsiteUrl + "/download/";
            // For OrderID 1234 the path part is 0001234_R_ followed by order.Download, a slash and
            // 0001234_, to which containers.zip is then added.
            baseAddress += order.OrderID.ToString("0000000") + "_R_" + order.Download + "/" + order.OrderID.ToString("0000000") + "_";

            string downloadAddressContainers = baseAddress + "containers.zip";

            string serverFileAddressContainers = this.ResultFilesFolder + "\\" + "containers.zip";
            // The download is skipped whenever the zip already exists, so later calls reuse the
            // same file.
            if (!Hlp.FileExists(serverFileAddressContainers))
            {
                Hlp.DownloadWebFile(downloadAddressContainers, serverFileAddressContainers, true);
            }
            
            if (Hlp.FileExists(serverFileAddressContainers))
            {
                // The extraction target is the zip path with .zip replaced by a dot. The same text
                // is saved as file_name_containers, so that is the name the import later opens.
                string serverFileContainerZip = serverFileAddressContainers.Replace(".zip", ".");
                Response response = Hlp.ZipUnzipFile(serverFileAddressContainers, serverFileContainerZip);
                if (response.Success)
                {
                    if (Hlp.FileExists(serverFileContainerZip))
                    {
                        job.SetItemValue("result_files_folder", this.ResultFilesFolder);
                        job.SetItemValue("file_name_containers", serverFileContainerZip);
                        rc = true;
                    }
                }
                else
                {
                    // On a failed unzip, the detailed message goes to the local progress display
                    // and a generic one to the website fields, with -1 as the website percent. The
                    // global error state is then cleared and false is returned.
                    if (response.Message != "")
                    {
                        Hlp.SetProgressMessage(response.Message);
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
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }

            return rc;
        }

        /// <summary>
        /// Reloads the serialized containers, turns each MailsortRecord into a MailmarkRecord with
        /// a barcode and a sequential item ID, and sorts the containers into ContainersNational and
        /// ContainersZonal by their N or Z flag. National and zonal items take IDs from separate
        /// counters starting at next_item_id_national and next_item_id_zonal. Success is set only
        /// when the file was found and read; a missing file gives a failed response with an empty
        /// message.
        /// </summary>
        public Response ImportFromContainers()
        {
            Response response = new Response();
            long recordCount = 0;

            long startIdNational = 0;
            long startIdZonal = 0;
            long nextIdNational = 0;
            long nextIdZonal = 0;

            Containers containers = null;
            this.Containers = new Containers();
            this.ContainersNational = new Containers();
            this.ContainersZonal = new Containers();
            string rowData = Job.GetItemValue("top_row_data");
            if (rowData == "")
            {
                // This fallback runs before the try, so a JobID that is not a number makes
                // Convert.ToInt64 throw to the caller instead of producing a failed response.
                rowData = GeneralDB.Processor_Order_Item_Get(Convert.ToInt64(JobID), "mmk_top_row_data");
            }

            try
            {
                string filename = Job.GetItemValue("file_name_containers");
                if (Hlp.FileExists(filename))
                {
                    var serializer = new XmlSerializer(typeof(Containers));
                    using (XmlReader reader = XmlReader.Create(filename))
                    {
                        // Deserializes the same Containers type that Write_Containers_XML writes,
                        // so any field renamed on Container or MailsortRecord must stay in step
                        // with files already written.
                        containers = (Containers)serializer.Deserialize(reader);
                    }
                }

                if (containers != null)
                {
                    containers.TopRowData = Job.GetItemValue("top_row_data");
                    containers.ScidNational = Job.GetItemValueLong("scid_national");
                    containers.ScidZonal = Job.GetItemValueLong("scid_zonal");
                    containers.StartItemIdNational = Job.GetItemValueLong("next_item_id_national");
                    containers.StartItemIdZonal = Job.GetItemValueLong("next_item_id_zonal");

                    long scidNational = containers.ScidNational;
                    long scidZonal = containers.ScidZonal;
                    startIdNational = containers.StartItemIdNational;
                    startIdZonal = containers.StartItemIdZonal;
                    // Example: next_item_id_national 1000 and two national containers of three
                    // items each give IDs 1000 to 1002 and 1003 to 1005. Zonal containers
                    // meanwhile run their own sequence from next_item_id_zonal.
                    nextIdNational = startIdNational;
                    nextIdZonal = startIdZonal;

                    string[] articleRowData = Hlp.SplitSpecial(rowData, ",");

                    foreach (Container container in containers)
                    {
                        // A new MailmarkRecords collection per container, so each container ends
                        // up with only its own converted records.
                        MailmarkRecords mailmarkRecords = new MailmarkRecords(this.Job);
                        MailmarkRecord mailmarkRecord = new MailmarkRecord();
                        mailmarkRecord.RowData = rowData;
                        // Column positions are found from the top row for each container. A
                        // position of -1 below means that column is absent, and the field is left
                        // as the new record had it.
                        mailmarkRecords.FindOtherColumns(articleRowData);

                        foreach (MailsortRecord mailsortRecord in container.MailsortRecords)
                        {                            
                            // Records with empty RowData are skipped entirely: they get no item ID
                            // and are not added.
                            if (mailsortRecord.RowData.Length > 0)
                            {
                                // A failure part way through, such as a short row or a non-numeric
                                // SSC, is swallowed. The fields set so far are kept, and the
                                // record is still finished and added below.
                                try
                                {
                                    articleRowData = Hlp.SplitSpecial(mailsortRecord.RowData, ",");

                                    mailmarkRecord = new MailmarkRecord();
                                    mailmarkRecord.ImportID = recordCount;

                                    // Any reference other than N, including Z and an unset value,
                                    // takes a zonal ID. Containers with neither N nor Z still use
                                    // up zonal IDs but are added to neither list at the end.
                                    if (container.ZonalOptimasationReference == "N")
                                    {
                                        mailmarkRecord.ItemID = nextIdNational;
                                        nextIdNational++;
                                    }
                                    else
                                    {
                                        mailmarkRecord.ItemID = nextIdZonal;
                                        nextIdZonal++;
                                    }
                                    
                                    mailmarkRecord.AddressLine1 = mailsortRecord.AddressLine1;
                                    mailmarkRecord.AddressLine2 = mailsortRecord.AddressLine2;
                                    mailmarkRecord.AddressLine3 = mailsortRecord.AddressLine3;
                                    mailmarkRecord.AddressLine4 = mailsortRecord.AddressLine4;
                                    mailmarkRecord.AddressLine5 = mailsortRecord.AddressLine5;
                                    mailmarkRecord.AddressLine6 = mailsortRecord.AddressLine6;
                                    mailmarkRecord.AddressLine7 = mailsortRecord.AddressLine7;
                                    mailmarkRecord.AddressLine8 = mailsortRecord.AddressLine8;
                                    mailmarkRecord.AddressLine9 = mailsortRecord.AddressLine9;
                                    mailmarkRecord.Postcode = mailsortRecord.Postcode;
                                    mailmarkRecord.DPS = mailsortRecord.DPS;
                                    mailmarkRecord.CheckDigit = mailsortRecord.CheckDigit;
                                    mailmarkRecord.CustomerContent = mailsortRecord.CustomerContent;

                                    // Each spare field is trimmed and cut to a fixed length:
                                    // Spare1 to Spare3 to 1 character, Spare4 and Spare5 to 6,
                                    // Spare6 and Spare7 to 10, Spare8 and Spare9 to 30, and
                                    // Spare10 to 50.
                                    if (mailmarkRecords.Spare1Column > -1)
                                    {
                                        mailmarkRecord.Spare1 = articleRowData[mailmarkRecords.Spare1Column].Trim();
                                        if (mailmarkRecord.Spare1.Length > 1)
                                        {
                                            mailmarkRecord.Spare1 = mailmarkRecord.Spare1.Substring(0, 1);
                                        }
                                    }

                                    if (mailmarkRecords.Spare2Column > -1)
                                    {
                                        mailmarkRecord.Spare2 = articleRowData[mailmarkRecords.Spare2Column].Trim();
                                        if (mailmarkRecord.Spare2.Length > 1)
                                        {
                                            mailmarkRecord.Spare2 = mailmarkRecord.Spare2.Substring(0, 1);
                                        }
                                    }

                                    if (mailmarkRecords.Spare3Column > -1)
                                    {
                                        mailmarkRecord.Spare3 = articleRowData[mailmarkRecords.Spare3Column].Trim();
                                        if (mailmarkRecord.Spare3.Length > 1)
                                        {
                                            mailmarkRecord.Spare3 = mailmarkRecord.Spare3.Substring(0, 1);
                                        }
                                    }

                                    if (mailmarkRecords.Spare4Column > -1)
                                    {
                                        mailmarkRecord.Spare4 = articleRowData[mailmarkRecords.Spare4Column].Trim();
                                        if (mailmarkRecord.Spare4.Length > 6)
                                        {
                                            mailmarkRecord.Spare4 = mailmarkRecord.Spare4.Substring(0, 6);
                                        }
                                    }
                                    if (mailmarkRecords.Spare5Column > -1)
                                    {
                                        mailmarkRecord.Spare5 = articleRowData[mailmarkRecords.Spare5Column].Trim();
                                        if (mailmarkRecord.Spare5.Length > 6)
                                        {
                                            mailmarkRecord.Spare5 = mailmarkRecord.Spare5.Substring(0, 6);
                                        }
                                    }

                                    if (mailmarkRecords.Spare6Column > -1)
                                    {
                                        mailmarkRecord.Spare6 = articleRowData[mailmarkRecords.Spare6Column].Trim();
                                        if (mailmarkRecord.Spare6.Length > 10)
                                        {
                                            mailmarkRecord.Spare6 = mailmarkRecord.Spare6.Substring(0, 10);
                                        }
                                    }
                                    if (mailmarkRecords.Spare7Column > -1)
                                    {
                                        mailmarkRecord.Spare7 = articleRowData[mailmarkRecords.Spare7Column].Trim();
                                        if (mailmarkRecord.Spare7.Length > 10)
                                        {
                                            mailmarkRecord.Spare7 = mailmarkRecord.Spare7.Substring(0, 10);
                                        }
                                    }

                                    if (mailmarkRecords.Spare8Column > -1)
                                    {
                                        mailmarkRecord.Spare8 = articleRowData[mailmarkRecords.Spare8Column].Trim();
                                        if (mailmarkRecord.Spare8.Length > 30)
                                        {
                                            mailmarkRecord.Spare8 = mailmarkRecord.Spare8.Substring(0, 30);
                                        }
                                    }
                                    if (mailmarkRecords.Spare9Column > -1)
                                    {
                                        mailmarkRecord.Spare9 = articleRowData[mailmarkRecords.Spare9Column].Trim();
                                        if (mailmarkRecord.Spare9.Length > 30)
                                        {
                                            mailmarkRecord.Spare9 = mailmarkRecord.Spare9.Substring(0, 30);
                                        }
                                    }
                                    if (mailmarkRecords.Spare10Column > -1)
                                    {
                                        mailmarkRecord.Spare10 = articleRowData[mailmarkRecords.Spare10Column].Trim();
                                        if (mailmarkRecord.Spare10.Length > 50)
                                        {
                                            mailmarkRecord.Spare10 = mailmarkRecord.Spare10.Substring(0, 50);
                                        }
                                    }

                                    // SSC is converted without trimming. A non-numeric value
                                    // throws into the catch below, which leaves Zone,
                                    // ZonalOptimisationRef and AltRef unset for that record.
                                    if (mailmarkRecords.SscColumn > -1)
                                    {
                                        mailmarkRecord.SSC = Convert.ToInt64(articleRowData[mailmarkRecords.SscColumn]);
                                    }

                                    mailmarkRecord.Zone = mailsortRecord.Zone;
                                    mailmarkRecord.ZonalOptimisationRef = container.ZonalOptimasationReference;
                                    mailmarkRecord.AltRef = container.AltReference;
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                }

                                // Cleared after the copy above, so the record keeps no check digit
                                // from the source record.
                                mailmarkRecord.CheckDigit = "";
                                // The shared barcode builder gets the item ID padded to eight
                                // digits, so 1003 becomes 00001003.
                                mailmarkRecords.barcode.ItemID = mailmarkRecord.ItemID.ToString().PadLeft(8, '0');
                                mailmarkRecords.barcode.Postcode = mailmarkRecord.Postcode;
                                // Each pass turns a run of n spaces into n/2 rounded up, so three
                                // passes reduce any run of up to eight spaces to one: 8, 4, 2, 1.
                                mailmarkRecords.barcode.Postcode = mailmarkRecords.barcode.Postcode.Replace("  ", " ");
                                mailmarkRecords.barcode.Postcode = mailmarkRecords.barcode.Postcode.Replace("  ", " ");
                                mailmarkRecords.barcode.Postcode = mailmarkRecords.barcode.Postcode.Replace("  ", " ");
                                // A literal NULL from the source data is treated as no DPS before
                                // it reaches the barcode.
                                if (mailmarkRecord.DPS == "NULL")
                                {
                                    mailmarkRecord.DPS = "";
                                }
                                mailmarkRecords.barcode.DPS = mailmarkRecord.DPS;
                                mailmarkRecords.barcode.CustomerContent = mailmarkRecord.CustomerContent;
                                // GetBarcode may also set default postcode and DPS values. They
                                // are copied to the record, and the manifest writer prefers them
                                // whenever the default postcode is not empty.
                                mailmarkRecord.Barcode = mailmarkRecords.barcode.GetBarcode();
                                mailmarkRecord.PostcodeDefault = mailmarkRecords.barcode.PostcodeDefault;
                                mailmarkRecord.DpsDefault = mailmarkRecords.barcode.DpsDefault;

                                mailmarkRecord.RowData = mailsortRecord.RowData;
                                
                                mailmarkRecord.ShuntAddressLinesUp();
                                
                                mailmarkRecords.Add(mailmarkRecord);
                                recordCount++;
                            }
                        }

                        container.MailmarkRecords = mailmarkRecords;
                        // The sort records are dropped once converted. After this call these
                        // containers hold only MailmarkRecords, and the address writers cannot run
                        // on them.
                        container.MailsortRecords = null;

                        // Containers flagged anything other than N or Z are not added to either
                        // list, so they appear in neither manifest.
                        if (container.ZonalOptimasationReference == "N")
                        {
                            this.ContainersNational.Add(container);
                        }
                        else if (container.ZonalOptimasationReference == "Z")
                        {
                            this.ContainersZonal.Add(container);
                        }
                    }

                    response.AffectedCount = recordCount - 1;
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                response.Message = "Error: " + ex.Message + " (Data Import)";
            }

            return response;
        }

        /// <summary>
        /// Runs the import, then writes a national and a zonal manifest into result_files_folder.
        /// Containers must be non-empty on entry, but the import replaces it with an empty list and
        /// builds the two split lists from the XML file, so the written data comes from that file
        /// rather than from the in-memory containers. Returns true once both manifest calls have
        /// been made, whatever their own responses say.
        /// </summary>
        public bool Execute_Mailmark_B_1_Zonal(bool produceBarcodeImages)
        {
            bool rtn = false;
            string containerFolder = Job.GetItemValue("result_files_folder");

            if (this.Containers.Count > 0)
            {
                Hlp.ProgressPercentWebsite = 3;
                Hlp.ProgressMessageWebsite = "Generating Mailmark Address File";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite); 

                Response response = this.ImportFromContainers();
                if (response.Success)
                {
                    long itemServiceCodeNumber = Convert.ToInt64(Job.GetItemValue("ukmail_service_code", "0"));
                    long itemProductID = Job.GetItemValueLong("ukmail_product_id");
                    // Service must be set here because Write_ManifestFileXML reads its ServiceType
                    // and ClassCode.
                    Service = Hlp.Mailsort.GetService(itemProductID);

                    string productStringNational = Job.GetItemValue("mmk_product_national");
                    Item productNational = Hlp.Mailmark.ProductsNetworkAccess.GetItemFromId(productStringNational);
                    // Each manifest call filters its list again by the flag. An empty group still
                    // reaches the file-writing step, with an item count of 0.
                    this.Write_ManifestFileXML(containerFolder + "\\ukmail_manifest_national.xml", Job, productNational, ContainersNational, "N");

                    string productStringZonal = Job.GetItemValue("mmk_product_zonal");
                    Item productZonal = Hlp.Mailmark.ProductsNetworkAccess.GetItemFromId(productStringZonal);
                    this.Write_ManifestFileXML(containerFolder + "\\ukmail_manifest_zonal.xml", Job, productZonal, ContainersZonal, "Z");
                    rtn = true;
                }

            }

            return rtn;
        }

        /// <summary>
        /// Writes the XML manifest for the containers carrying the given Z or N flag. It holds a
        /// general block with a timestamp and an encrypted key, a header built from the supply
        /// chain, service and product, a bag list with each bag's first and last item IDs, one
        /// shared item-detail-repeat block, and one item-detail element per record. Errors are
        /// caught into the returned Response, so a failure part way leaves a partly written file
        /// and Success false.
        /// </summary>
        public Response Write_ManifestFileXML(string filename, Parameter job, Item productItem, Containers containers, string zonalOptimasationReference)
        {
            Response response = new Response();

            string messageDate = "";
            string message = "";
            string key = "";

            string sourceReference = "";
            string supplyChainCode = "";
            string productCode = "";
            string machinibilityTrialCode = "0";
            string rdtOrderNumber = "0";
            long itemCount = 0;
            long itemWeight = 0;
            string imbVersion = "0";
            string barcodeType = "BAG";
            string diagnosticFlag = "E";

            string nameSender = "";
            Item supplyChain = null;

            string mailerID = ""; 
            string responseLicenceNumber = ""; 
            string responsePostcode = ""; 
            string responseDps = "";
            string responseFormat = ""; 

            long itemNumber = 0;
            long numSeqStart = 0;
            long numSeqEnd = 0;
            long bagNoStart = 1;
            long bagNoEnd = 0;

            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();

            try
            {
                long bagNo = 0;
                // The first pass numbers the matching containers 1, 2, 3 as ContainerNumber and
                // totals their items. It takes the first ID of the first bag and the last ID of
                // the last bag for the header's start-seq and end-seq. A container with no
                // MailmarkRecords throws here on the [0] index.
                foreach(Container container in containers.Where(x => x.ZonalOptimasationReference == zonalOptimasationReference))
                {
                    bagNo++;
                    itemCount += container.ItemCount;
                    container.ContainerNumber = bagNo;
                    bagNoEnd = bagNo;

                    if (bagNo == 1)
                    {
                        numSeqStart = container.MailmarkRecords[0].ItemID;
                    }
                    numSeqEnd = container.MailmarkRecords[container.MailmarkRecords.Count - 1].ItemID;

                }

                // The batch reference is ukmail_job_reference plus _N or _Z, so the two manifests
                // of one job get different batch references.
                string mailormajobid = Job.GetItemValue("ukmail_job_reference") + "_" + zonalOptimasationReference;

                if (zonalOptimasationReference == "N")
                {
                    supplyChainCode = job.GetItemValue("mmk_scid_national");
                }
                if (zonalOptimasationReference == "Z")
                {
                    supplyChainCode = job.GetItemValue("mmk_scid_zonal");
                }
                // GetSupplyChain returns the customer's supply-chain entry for this SCID. If none
                // is found, the owner-name line below throws, and the file stops just after the
                // opening header tag.
                supplyChain = GetSupplyChain(Customer.CustomerID, supplyChainCode);
                
                productCode = productItem.Id;
                messageDate = Hlp.FormatDateTime(DateTime.Now);
                nameSender = job.Name + mailormajobid;
                message = supplyChainCode + productCode + machinibilityTrialCode + rdtOrderNumber + imbVersion;
                // itemWeight still holds its initial 0 here, because mmk_item_weight is read
                // further down, so for 250 items the key text is 0250.
                key = itemWeight.ToString() + itemCount.ToString();

                // The four parts are joined with | in the order time, sender, message, key before
                // encryption.
                string keyString = string.Format("{0}|{1}|{2}|{3}", messageDate, nameSender, message, key);

                Hlp.DeleteFile(filename);
                // The output file is deleted just above, so this append writes a fresh manifest on
                // every call.
                using (StreamWriter sw = File.AppendText(filename))
                {
                    sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    sw.WriteLine("<mailmark>");
                    sw.WriteLine("  <general>");
                    sw.WriteLine("    <supplier>IxleLix</supplier>");
                    sw.WriteLine("    <time>" + messageDate + "</time>");
                    sw.WriteLine("    <file-format-version>2.1</file-format-version>");
                    sw.WriteLine("    <product>" + Hlp.SystemVersion + " (" + Hlp.SystemBuildDate + ")</product>");
                    sw.WriteLine("    <key>" + Encrypter.Encrypt(keyString) + "</key>");
                    sw.WriteLine("  </general>");

                    sw.WriteLine("  <header>");

                    string productDescription = job.GetItemValue("product_description");
                    sw.WriteLine("    <supply-chain-id>" + supplyChainCode + "</supply-chain-id>");
                    // The four party names come from the supply-chain entry's item list by fixed
                    // IDs; a missing ID yields whatever GetValueFromId returns for it.
                    sw.WriteLine("    <owner-name>" + supplyChain.Items.GetValueFromId("MailOriginatorName") + "</owner-name>");
                    sw.WriteLine("    <carrier-name>" + supplyChain.Items.GetValueFromId("CarrierName") + "</carrier-name>");
                    sw.WriteLine("    <payer-name>" + supplyChain.Items.GetValueFromId("PayerName") + "</payer-name>");
                    sw.WriteLine("    <producer-name>" + supplyChain.Items.GetValueFromId("MailingAgentName") + "</producer-name>");
                    sw.WriteLine("    <campaign-name>" + sourceReference + "</campaign-name>");
                    sw.WriteLine("    <department-name></department-name>");
                    sw.WriteLine("    <batch-reference>" + mailormajobid + "</batch-reference>");
                    sw.WriteLine("    <mail-cell-desc></mail-cell-desc>");
                    sw.WriteLine(String.Format("    <item-count>{0}</item-count>", itemCount));
                    sw.WriteLine(String.Format("    <start-seq>{0}</start-seq>", numSeqStart));
                    sw.WriteLine(String.Format("    <end-seq>{0}</end-seq>", numSeqEnd));
                    sw.WriteLine(String.Format("    <start-bag-no>{0}</start-bag-no>", bagNoStart));
                    sw.WriteLine(String.Format("    <end-bag-no>{0}</end-bag-no>", bagNoEnd));
                    sw.WriteLine("    <client></client>");
                    sw.WriteLine("    <job-desc>" + mailormajobid + "</job-desc>");
                    // The job-id element carries the order's ID, not the job reference used for
                    // the batch reference.
                    sw.WriteLine(String.Format("    <job-id>{0}</job-id>", Order.OrderID));

                    string imbVersionRM = job.GetItemValue("format");
                    string imbVersionDesc = Hlp.Mailmark.LetterFormats.GetValueFromId(imbVersionRM);

                    sw.WriteLine("    <format-desc>" + imbVersionDesc + "</format-desc>");

                    // Every occurrence of the word Mail is removed from ServiceType and the result
                    // is trimmed, so a type such as Business Mail becomes Business.
                    sw.WriteLine("    <mail-type-desc>" + Service.ServiceType.Replace("Mail", "").Trim() + "</mail-type-desc>");
                    string serviceLevel = "";
                    // Class codes 1 to 3 have fixed names; any other code is looked up in
                    // LetterClasses by its decimal text.
                    if (Service.ClassCode == 1)
                    {
                        serviceLevel = "First";
                    }
                    else if (Service.ClassCode == 2)
                    {
                        serviceLevel = "Second";
                    }
                    else if (Service.ClassCode == 3)
                    {
                        serviceLevel = "Economy";
                    }
                    else
                    {
                        serviceLevel = Hlp.Mailmark.LetterClasses.GetValueFromId(Service.ClassCode.ToString());
                    }
                    sw.WriteLine("    <service-level-desc>" + serviceLevel + "</service-level-desc>");

                    sw.WriteLine("    <container-desc>" + (barcodeType == "TRAY" ? "Trays" : "Bags") + "</container-desc>");
                    itemWeight = job.GetItemValueLong("mmk_item_weight");
                    sw.WriteLine(String.Format("    <weight-desc>{0}</weight-desc>", itemWeight));
                    // The sort type comes from the product item chosen for this group, so the
                    // national and zonal manifests can differ here.
                    string sortType = productItem.Items.GetValueFromId("sort_type");
                    sw.WriteLine("    <sort-type>" + sortType + "</sort-type>");

                    sw.WriteLine("  </header>");

                    sw.WriteLine("  <bags>");
                    foreach(Container container in containers.Where(x => x.ZonalOptimasationReference == zonalOptimasationReference))
                    {
                        // Bag entries reuse the ContainerNumber from the first pass, formatted to
                        // five digits, so bag 3 is written as 00003.
                        numSeqStart = container.MailmarkRecords[0].ItemID;
                        numSeqEnd = container.MailmarkRecords[container.MailmarkRecords.Count - 1].ItemID;

                        sw.WriteLine("    <bag>");
                        sw.WriteLine("      <bag-no>" + container.ContainerNumber.ToString("00000") + "</bag-no>");
                        sw.WriteLine(String.Format("      <start-seq>{0}</start-seq>", numSeqStart));
                        sw.WriteLine(String.Format("      <end-seq>{0}</end-seq>", numSeqEnd));
                        sw.WriteLine("    </bag>");
                    }
                    sw.WriteLine("  </bags>");

                    imbVersion = imbVersionRM;
                    sw.WriteLine("  <item-detail-repeat>");
                    sw.WriteLine("    <format>" + imbVersion + "</format>");
                    // serviceLevel is reused here for the raw mmk_class value, so the class
                    // element does not carry the descriptive name written in the header.
                    serviceLevel = job.GetItemValue("mmk_class");
                    diagnosticFlag = job.GetItemValue("mmk_machineable");
                    // When mmk_machineable is empty, the flag comes from the Dsa_UKMail_Services
                    // table for ukmail_service_code. A value that does not parse leaves the code
                    // at 0 for the lookup.
                    if (diagnosticFlag == "")
                    {
                        long ukmailServiceCode = 0;
                        long.TryParse(job.GetItemValue("ukmail_service_code"), out ukmailServiceCode);
                        diagnosticFlag = GeneralDB.DLookup("Machineable", "Dsa_UKMail_Services", "ServiceCode = " + ukmailServiceCode.ToString());
                    }
                    sw.WriteLine("    <class>" + serviceLevel + "</class>");
                    sw.WriteLine("    <mail-type>" + imbVersionRM + "</mail-type>");
                    sw.WriteLine("    <machinable>" + diagnosticFlag + "</machinable>");
                    sw.WriteLine("  </item-detail-repeat>");

                    foreach (Container container in containers.Where(x => x.ZonalOptimasationReference == zonalOptimasationReference))
                    {
                        foreach (MailmarkRecord record in container.MailmarkRecords)
                        {
                            itemNumber++;
                            // Progress is updated every 50 items; with 500 items, item 250 sets 50
                            // percent. The itemCount test keeps the division away from zero.
                            if ((itemNumber % 50 == 0) && (itemCount > 0))
                            {
                                Hlp.ProgressPercent = Convert.ToInt16(itemNumber * 100 / itemCount);
                                Hlp.DoEvents();
                            }

                            sw.WriteLine("  <item-detail>");
                            // Item IDs are padded to eight digits, the same form the barcode
                            // builder received during the import.
                            sw.WriteLine("    <itemid>" + record.ItemID.ToString().PadLeft(8, '0') + "</itemid>");
                            sw.WriteLine("    <product>" + productCode + "</product>");
                            sw.WriteLine(String.Format("    <weight>{0}</weight>", itemWeight));

                            sw.WriteLine(String.Format("    <address-lines>{0}</address-lines>", record.NumberOfAddressLines));
                            // A non-empty default postcode from the barcode step replaces both the
                            // postcode and the DPS in the output.
                            if (record.PostcodeDefault != "")
                            {
                                sw.WriteLine("    <postcode>" + record.PostcodeDefault + "</postcode>");
                                sw.WriteLine("    <dps>" + record.DpsDefault + "</dps>");
                            }
                            else
                            {
                                sw.WriteLine("    <postcode>" + record.Postcode + "</postcode>");
                                sw.WriteLine("    <dps>" + record.DPS + "</dps>");
                            }
                            // Empty address lines are left out entirely, and & is written as the
                            // word and in each line that is output.
                            if (record.AddressLine1 != "")
                            {
                                sw.WriteLine("    <address1>" + record.AddressLine1.Replace("&","and") + "</address1>");
                            }
                            if (record.AddressLine2 != "")
                            {
                                sw.WriteLine("    <address2>" + record.AddressLine2.Replace("&", "and") + "</address2>");
                            }
                            if (record.AddressLine3 != "")
                            {
                                sw.WriteLine("    <address3>" + record.AddressLine3.Replace("&", "and") + "</address3>");
                            }
                            if (record.AddressLine4 != "")
                            {
                                sw.WriteLine("    <address4>" + record.AddressLine4.Replace("&", "and") + "</address4>");
                            }
                            if (record.AddressLine5 != "")
                            {
                                sw.WriteLine("    <address5>" + record.AddressLine5.Replace("&", "and") + "</address5>");
                            }
                            if (record.AddressLine6 != "")
                            {
                                sw.WriteLine("    <address6>" + record.AddressLine6.Replace("&", "and") + "</address6>");
                            }
                            if (record.AddressLine7 != "")
                            {
                                sw.WriteLine("    <address7>" + record.AddressLine7.Replace("&", "and") + "</address7>");
                            }
                            if (record.AddressLine8 != "")
                            {
                                sw.WriteLine("    <address8>" + record.AddressLine8.Replace("&", "and") + "</address8>");
                            }
                            if (record.AddressLine9 != "")
                            {
                                sw.WriteLine("    <address9>" + record.AddressLine9.Replace("&", "and") + "</address9>");
                            }

                            sw.WriteLine("    <mailerid>" + mailerID + "</mailerid>");
                            if (responseLicenceNumber != "")
                            {
                                sw.WriteLine("    <response-licenceno>" + responseLicenceNumber + "</response-licenceno>");
                            }
                            if (responsePostcode != "")
                            {
                                sw.WriteLine("    <response-postcode>" + responsePostcode + "</response-postcode>");
                            }
                            if (responseDps != "")
                            {
                                sw.WriteLine("    <response-dps>" + responseDps + "</response-dps>");
                            }
                            if (responseFormat != "")
                            {
                                sw.WriteLine("    <response-format>" + responseFormat + "</response-format>");
                            }
                            // The spare fields, like the response fields above, are written only
                            // when non-empty.
                            if (record.Spare1 != "")
                            {
                                sw.WriteLine("    <spare1>" + record.Spare1 + "</spare1>");
                            }
                            if (record.Spare2 != "")
                            {
                                sw.WriteLine("    <spare2>" + record.Spare2 + "</spare2>");
                            }
                            if (record.Spare3 != "")
                            {
                                sw.WriteLine("    <spare3>" + record.Spare3 + "</spare3>");
                            }
                            if (record.Spare4 != "")
                            {
                                sw.WriteLine("    <spare4>" + record.Spare4 + "</spare4>");
                            }
                            if (record.Spare5 != "")
                            {
                                sw.WriteLine("    <spare5>" + record.Spare5 + "</spare5>");
                            }
                            if (record.Spare6 != "")
                            {
                                sw.WriteLine("    <spare6>" + record.Spare6 + "</spare6>");
                            }
                            if (record.Spare7 != "")
                            {
                                sw.WriteLine("    <spare7>" + record.Spare7 + "</spare7>");
                            }
                            if (record.Spare8 != "")
                            {
                                sw.WriteLine("    <spare8>" + record.Spare8 + "</spare8>");
                            }
                            if (record.Spare9 != "")
                            {
                                sw.WriteLine("    <spare9>" + record.Spare9 + "</spare9>");
                            }
                            if (record.Spare10 != "")
                            {
                                sw.WriteLine("    <spare10>" + record.Spare10 + "</spare10>");
                            }

                            if (record.Barcode != "")
                            {
                                sw.WriteLine("    <barcode>" + record.Barcode + "</barcode>");
                            }
                            sw.WriteLine("  </item-detail>");
                        }
                    }
                    sw.WriteLine("</mailmark>");
                }

                response.Success = true;

            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Exception = ex;
            }

            // The progress reset runs after the catch, so it happens on both the success and the
            // failure path.
            Hlp.ProgressPercent = 0;
            Hlp.DoEvents();

            response.TimeCompleted = DateTime.Now;

            return response;
        }

        /// <summary>
        /// Looks up the customer's parameters in two steps. The UKMail_eMHS item tagged Other gives
        /// the environment name, which picks the item UKMail_eMHS_ plus that name tagged
        /// SupplyChains, for example UKMail_eMHS_Test. Within that item, the entry whose
        /// SupplyChainID equals scid is returned. The instance field UseEnvironment plays no part.
        /// </summary>
        public Item GetSupplyChain(long customerID, string scid)
        {
            Items customerParameters = GeneralDB.GetCustomerParameters(customerID);
            string useEnvironment = customerParameters.GetItemFromIdTag("UKMail_eMHS", "Other").Items.GetValueFromId("UseEnvironment");
            Item item = customerParameters.GetItemFromIdTag("UKMail_eMHS_" + useEnvironment, "SupplyChains").Items.GetItemFromIdValue("SupplyChainID", scid);

            return item;
        }

        /// <summary>
        /// Creates the DSA work folder if needed and downloads both service CSVs into it. The
        /// loaders call this only when their own file is missing.
        /// </summary>
        public void Download_system_files()
        {
            if (!Directory.Exists(this.Folder))
            {
                Directory.CreateDirectory(this.Folder);
            }

            if (Directory.Exists(this.Folder))
            {
                string filename = this.Folder + @"\dsa_uk_mail_service_codes.csv";
                Hlp.DownloadWebFile(Hlp.UrlIxleLix + "/content/system_data_files/dsa/dsa_uk_mail_service_codes.csv", filename, false);

                filename = this.Folder + @"\dsa_uk_mail_service_code_matches.csv";
                Hlp.DownloadWebFile(Hlp.UrlIxleLix + "/content/system_data_files/dsa/dsa_uk_mail_service_code_matches.csv", filename, false);
            }
        }

        /// <summary>
        /// Rebuilds ServiceCodes from the CSV, downloading it first if missing. Blank lines are
        /// ignored, and the first non-empty line is taken as a header and skipped. The return value
        /// counts the header too, so a header plus ten rows returns 11. If the file still cannot be
        /// opened, the exception is swallowed, ServiceCodes stays an empty list and 0 is returned.
        /// </summary>
        public long LoadServiceCodes()
        {
            long rc = 0;
            try
            {
                this.ServiceCodes = new List<ServiceCode>();
                string filename = Hlp.WorkFilesFolder + @"\Royal Mail\DSA\dsa_uk_mail_service_codes.csv";
                if (!File.Exists(filename))
                {
                    this.Download_system_files();
                }

                StreamReader sr = new StreamReader(filename);

                int linesReadCount = 0;
                while (!sr.EndOfStream)
                {
                    // Lines are trimmed before the empty test, so lines of only spaces are ignored
                    // and do not count.
                    string line = sr.ReadLine().Trim();
                    if (line.Length > 0)
                    {
                        if (linesReadCount > 0)
                        {
                            string[] lineValues = Hlp.SplitSpecial(line, ",");
                            ServiceCode thisPriceCode = new ServiceCode();
                            // A row that fails to convert or has fewer than six values is still
                            // added. It keeps the values assigned before the failure and the
                            // defaults after it.
                            try
                            {
                                thisPriceCode.Service_Code = Convert.ToInt64(lineValues[0]);
                                thisPriceCode.Service = lineValues[1];
                                thisPriceCode.MailFormatCode = lineValues[2];
                                thisPriceCode.Machineable = lineValues[3];
                                thisPriceCode.PresentationType = lineValues[4];
                                thisPriceCode.OBACode = lineValues[5];
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                            this.ServiceCodes.Add(thisPriceCode);
                        }
                        linesReadCount++;
                    }
                }
                rc = linesReadCount;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return rc;
        }

        /// <summary>
        /// Same reading rules as LoadServiceCodes, but fills the private ServiceCodeMatches list.
        /// The returned count includes the header line.
        /// </summary>
        public long LoadServiceCodeMatches()
        {
            long rc = 0;
            try
            {
                this.ServiceCodeMatches = new List<ServiceCodeMatch>();
                string filename = Hlp.WorkFilesFolder + @"\Royal Mail\DSA\dsa_uk_mail_service_code_matches.csv";
                if (!File.Exists(filename))
                {
                    this.Download_system_files();
                }

                StreamReader sr = new StreamReader(filename);

                int linesReadCount = 0;
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();
                    if (line.Length > 0)
                    {
                        if (linesReadCount > 0)
                        {
                            // This file is split on plain commas rather than with SplitSpecial,
                            // and column 0 is not read.
                            string[] lineValues = line.Split(',');
                            ServiceCodeMatch thisPriceCode = new ServiceCodeMatch();
                            try
                            {
                                thisPriceCode.ServiceID = Convert.ToInt64(lineValues[1]);
                                thisPriceCode.Service_Code = Convert.ToInt64(lineValues[2]);
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                            this.ServiceCodeMatches.Add(thisPriceCode);
                        }
                        linesReadCount++;
                    }
                }
                rc = linesReadCount;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return rc;
        }

        /// <summary>
        /// Looks up the code without attaching matches, as the constructor does.
        /// </summary>
        public ServiceCode GetServiceCode(long serviceCode)
        {
            return this.GetServiceCode(serviceCode, false);
        }

        /// <summary>
        /// Loads ServiceCodes on first use and returns the first entry with the given code. An
        /// unknown code gives a new empty ServiceCode rather than null, so callers can always read
        /// its fields, and such an entry never gets matches. With addServiceMatches, rows are
        /// attached only while the list is still null, so repeated calls do not add duplicates.
        /// </summary>
        public ServiceCode GetServiceCode(long serviceCode, bool addServiceMatches)
        {
            if (this.ServiceCodes == null)
            {
                this.LoadServiceCodes();
            }

            ServiceCode rc = null;

            rc = this.ServiceCodes.Find(delegate(ServiceCode item) { return item.Service_Code.Equals(serviceCode); });
            if (rc == null)
            {
                rc = new ServiceCode();
            }
            else if((addServiceMatches) && (rc.ServiceMatches == null))
            {
                if (this.ServiceCodeMatches == null)
                {
                    this.LoadServiceCodeMatches();
                }

                // A service code with no matching rows leaves ServiceMatches null, so a later call
                // searches again.
                List<ServiceCodeMatch> matches = this.ServiceCodeMatches.Where(x => x.Service_Code == rc.Service_Code).ToList();

                foreach (ServiceCodeMatch match in matches)
                {
                    if (rc.ServiceMatches == null)
                    {
                        rc.ServiceMatches = new List<ServiceCodeMatch>();
                    }

                    rc.ServiceMatches.Add(match);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns the Service_Code of the first loaded match row, or 0 when none are loaded.
        /// </summary>
        private long getServiceCodeFromServiceID(string itemFormat, string container)
        {
            long rc = 0;
            long serviceID = this.Service.ServiceID;

            if (this.ServiceCodeMatches == null)
            {
                this.LoadServiceCodeMatches();
            }

            if (itemFormat == "Letters")
            {
                itemFormat = "L";
            }
            else if (itemFormat == "Large Letter")
            {
                itemFormat = "F";
            }
            else if (itemFormat == "A3 Packets")
            {
                itemFormat = "A";
            }
            else if (itemFormat == "Packets")
            {
                itemFormat = "P";
            }

            if (container == "Bags")
            {
                container = "Bag";
            }
            else if (container == "Trays")
            {
                container = "Tray";
            }

            foreach (ServiceCodeMatch serviceCodeMatch in this.ServiceCodeMatches)
            {
                rc = serviceCodeMatch.Service_Code;
                break;
            }

            return rc;
        }

        /// <summary>
        /// Returns the ServiceID of the first match row, in file order, whose Service_Code equals
        /// the given code's, or 0 when there is none.
        /// </summary>
        public long GetServiceIDFromServiceCode(ServiceCode serviceCode)
        {
            long rc = 0;

            if (this.ServiceCodeMatches == null)
            {
                this.LoadServiceCodeMatches();
            }

            foreach (ServiceCodeMatch service in this.ServiceCodeMatches.Where(x => x.Service_Code == serviceCode.Service_Code))
            {
                rc = service.ServiceID;
                break;
            }

            return rc;
        }

        /// <summary>
        /// Maps the current Service.ServiceID group plus a container name and a format name to a
        /// numeric code, returning 0 for combinations not listed. The if blocks do not return
        /// early, so when several apply the last assignment wins.
        /// </summary>
        private long getServiceCodeTranslationXXX(string container, string format)
        {
            long rc = 0;
            long serviceID = this.Service.ServiceID;

            if ((serviceID == 101) || (serviceID == 102) || (serviceID == 103))
            {
                if (container == "Bags")
                {
                    if (format == "Letter") rc = 551;
                    if (format == "Large Letter") rc = 552;
                }
                if (container == "Trays")
                {
                    if (format == "Letters") rc = 561;
                    if (format == "Large Letters") rc = 562;
                }
            }

            if ((serviceID == 201) || (serviceID == 202) || (serviceID == 203))
            {
                if (container == "Bags")
                {
                    if (format == "Letter") rc = 718;
                    if (format == "Large Letter") rc = 748;
                    if (format == "Parcel") rc = 553;

                }
                if (container == "Trays")
                {
                    if (format == "Letter") rc = 763;
                    if (format == "Large Letter") rc = 764;
                    if (format == "Parcels") rc = 553;
                }
            }

            if ((serviceID == 301) || (serviceID == 302))
            {
                if (container == "Bags")
                {
                    if (format == "Large Letters") rc = 560;
                    if (format == "A3 Parcels") rc = 554;
                    if (format == "Parcels") rc = 553;
                }
                if (container == "Trays")
                {
                    if (format == "Large Letters") rc = 560;
                    if (format == "A3 Parcels") rc = 554;
                    if (format == "Parcels") rc = 553;
                }
            }

            if ((serviceID == 111) || (serviceID == 112) || (serviceID == 113))
            {
                if (container == "Bags")
                {
                    if (format == "Letter") rc = 520;
                    if (format == "Large Letter") rc = 522;
                }
                if (container == "Trays")
                {
                    if (format == "Letters") rc = 556;
                    if (format == "Large Letters") rc = 523;
                }
            }

            if ((serviceID == 111) || (serviceID == 112) || (serviceID == 113))
            {
                if (container == "Bags")
                {
                    if (format == "Letter") rc = 520;
                    if (format == "Large Letter") rc = 522;
                }
                if (container == "Trays")
                {
                    if (format == "Letters") rc = 556;
                    if (format == "Large Letters") rc = 523;
                }
            }

            if ((serviceID == 131) || (serviceID == 132) || (serviceID == 133))
            {
                if (container == "Bags")
                {
                    if (format == "Letter") rc = 521;
                }
                if (container == "Trays")
                {
                    if (format == "Letters") rc = 557;
                }
            }

            return rc;
        }

        /// <summary>
        /// Sends item data read from a CSV to two web services: AppendToBatch posts items to a
        /// batch, while CancelBatch and RemoveSpoils post item IDs to the spoils service. Url,
        /// Username and Password must be set before any call. BatchReference and SupplyChainID may
        /// be left empty, in which case the first data row of the file fills them. Each request
        /// carries at most AddItemsNumber items.
        /// </summary>
        public class Mailmark_Upload
        {
            public string Url = "";
            public string Username = "";
            public string Password = "";
            public string BatchReference = "";
            public string SupplyChainID = "";
            public DateTime UploadDate = DateTime.Now;
            /// <summary>
            /// Number of items per request, 500 unless changed before the call.
            /// </summary>
            public int AddItemsNumber = 500;

            /// <summary>
            /// Reads every item from filename, then sends them in chunks of AddItemsNumber, trying
            /// each chunk up to three times. startFrom supports resuming: a chunk is sent only if
            /// the position of its last item is at least startFrom. With 1200 items, chunks of 500
            /// and startFrom 600, the chunk ending at 500 is skipped and those ending at 1000 and
            /// 1200 are sent. AffectedCount is the position reached by the last successful chunk,
            /// and the first failed chunk ends the run.
            /// </summary>
            public Response AppendToBatch(string filename, long startFrom)
            {
                Response rc = new Response();
                long itemsUploaded = 0;
                try
                {
                    Hlp.DoEvents();
                    
                    IxleLix.UKMailWS.mailmarkClient eInitialMailmarkClient = new IxleLix.UKMailWS.mailmarkClient("item_manifest-1.2.binding.soap", this.Url);
                    eInitialMailmarkClient.ClientCredentials.UserName.UserName = Username;
                    eInitialMailmarkClient.ClientCredentials.UserName.Password = Password;
                    List<IxleLix.UKMailWS.Item> allItems = importItemData(filename);
                    List<IxleLix.UKMailWS.Item> addItems = new List<IxleLix.UKMailWS.Item>();

                    Hlp.ProgressPercent = 3;
                    Hlp.DoEvents();

                    int itemsCollectedNum = 0;
                    int itemsPassedNum = 0;
                    int itemsFailed = 0;
                    int itemsToUpload = allItems.Count;
                    // An empty or unreadable file leaves Success false and AffectedCount 0,
                    // because importItemData returns an empty list on error.
                    if (itemsToUpload > 0)
                    {
                        foreach(IxleLix.UKMailWS.Item item in allItems)
                        {
                            itemsCollectedNum++;
                            itemsPassedNum++;
                            if (itemsPassedNum % 50 == 0)
                            {
                                Hlp.DoEvents();
                            }
                            addItems.Add(item);

                            // The final chunk closes when all items have been passed, so 1200
                            // items in chunks of 500 go out as 500, 500 and 200.
                            if (((itemsCollectedNum >= this.AddItemsNumber) || (itemsPassedNum >= itemsToUpload)))
                            {
                                // Progress after a chunk is its position over the total, so 1000
                                // of 1200 gives 83.
                                Hlp.ProgressPercent = Convert.ToInt16(itemsPassedNum * 100 / itemsToUpload);
                                Hlp.DoEvents();
                                itemsCollectedNum = 0;

                                string messageResult = "";
                                // Skipped chunks are still collected and then discarded below, so
                                // the chunk boundaries stay the same as in the run being resumed.
                                if (itemsPassedNum >= startFrom)
                                {
                                    int numberOfTries = 3;

                                    // Each try builds a new header with a fresh GUID as MessageId
                                    // and a new timestamp.
                                    for (int tryNumber = 0; tryNumber < numberOfTries; tryNumber++)
                                    {
                                        try
                                        {
                                            IxleLix.UKMailWS.ItemsBatch itemsBatch = new IxleLix.UKMailWS.ItemsBatch();
                                            itemsBatch.BatchReference = this.BatchReference;
                                            itemsBatch.SCID = this.SupplyChainID;
                                            itemsBatch.Items = addItems.ToArray();

                                            IxleLix.UKMailWS.header header = new IxleLix.UKMailWS.header();
                                            header.Username = eInitialMailmarkClient.ClientCredentials.UserName.UserName;
                                            header.MessageType = "item_manifest-1";
                                            header.Application = "IxleLix";
                                            header.Version = "1.0";
                                            header.Timestamp = DateTime.Now;
                                            header.MessageId = System.Guid.NewGuid().ToString();
                                            messageResult = eInitialMailmarkClient.item_manifest1(ref header, itemsBatch);

                                            break;
                                        }
                                        catch (System.ServiceModel.FaultException ex)
                                        {
                                            rc.Exception = ex;
                                            string errorCode = ex.Code.Name;

                                            // A fault whose message is Data Integrity Error is not
                                            // retried, and the message is taken from
                                            // GetErrorDescription using the fault code name; an
                                            // unknown code leaves the message empty. Other faults
                                            // are retried.
                                            if (ex.Message == "Data Integrity Error")
                                            {
                                                // Only the first message is kept, so later failures
                                                // do not overwrite it. A retry that then succeeds
                                                // leaves that message and the exception on the
                                                // response alongside Success.
                                                if (rc.Message == "")
                                                {
                                                    rc.Message = this.GetErrorDescription(errorCode);                                                
                                                }
                                                break;     
                                            }
                                            else
                                            {
                                                if (rc.Message == "")
                                                {
                                                    rc.Message = "Error: " + ex.Message;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            rc.Exception = ex;
                                            // A missing endpoint ends the tries at once; a timeout
                                            // or any other error moves on to the next try.
                                            if (ex.Message.Contains("There was no endpoint listening at"))
                                            {
                                                if (rc.Message == "")
                                                {
                                                    rc.Message = "The system is unable to connect to the UK Mail Mailmark portal, please try again later";
                                                }
                                                break;
                                            }
                                            else if (ex.Message.Contains("The request channel timed out while waiting for a reply"))
                                            {
                                                if (rc.Message == "")
                                                {
                                                    rc.Message = "The system experienced a timeout while sending data to the UK Mail Mailmark portal, please try again later";
                                                }
                                            }
                                            else
                                            {
                                                if (rc.Message == "")
                                                {
                                                    rc.Message = "Error: " + ex.Message;
                                                }
                                            }
                                        }
                                    }

                                    // Only the exact reply success counts. Anything else,
                                    // including the empty result left when every try failed, ends
                                    // the loop with the chunk counted as failed.
                                    if (messageResult == "success")
                                    {
                                        itemsUploaded = itemsPassedNum;
                                    }
                                    else
                                    {
                                        itemsFailed++;
                                        break;
                                    }
                                }

                                // A new list for the next chunk; the array sent above was copied
                                // from the old list by ToArray.
                                addItems = new List<IxleLix.UKMailWS.Item>();
                            }
                        }

                        if (itemsFailed == 0)
                        {
                            rc.Success = true;
                        }
                    }

                    rc.AffectedCount = itemsUploaded;
                }
                catch (Exception ex)
                {
                    rc.Message = "Error: " + ex.Message;
                }

                Hlp.ProgressMessage = "Appending item data to batch - Completed";
                Hlp.ProgressPercent = 0;
                Hlp.DoEvents();

                return rc;
            }

            /// <summary>
            /// Reads every item ID from filename and sends them to the spoils service in chunks of
            /// AddItemsNumber, one try per chunk, together with the batch reference, SCID and
            /// UploadDate. The first failed chunk stops the run, so itemsFailed is at most 1. On
            /// success, AffectedCount is the number of items sent.
            /// </summary>
            public Response CancelBatch(long batchID, string filename)
            {
                Response rc = new Response();
                string failerMessage = "";

                try
                {
                    Hlp.DoEvents();

                    IxleLix.UKMailSpoilsWS.mailmarkClient spoilsMailmarkClient = new IxleLix.UKMailSpoilsWS.mailmarkClient("spoils-1.0.binding.soap", this.Url);
                    spoilsMailmarkClient.ClientCredentials.UserName.UserName = Username;
                    spoilsMailmarkClient.ClientCredentials.UserName.Password = Password;

                    List<IxleLix.UKMailSpoilsWS.Item> allItems = importSpoilsData(filename);
                    List<IxleLix.UKMailSpoilsWS.Item> addItems = new List<IxleLix.UKMailSpoilsWS.Item>();

                    Hlp.ProgressPercent = 3;
                    Hlp.DoEvents();

                    int itemsPassedNum = 0;
                    int itemsPassedNumBatch = 0;
                    int itemsCollectedNum = 0;
                    int itemsFailed = 0;
                    int itemsToUpload = allItems.Count;
                    if (allItems.Count > 0)
                    {
                        foreach (IxleLix.UKMailSpoilsWS.Item item in allItems)
                        {
                            itemsPassedNum++;
                            itemsPassedNumBatch++;
                            if (itemsPassedNum % 50 == 0)
                            {
                                Hlp.DoEvents();
                            }
                            addItems.Add(item);

                            // Chunks close every AddItemsNumber items or at the last item, so 1200
                            // items with chunks of 500 make three requests.
                            if ((itemsPassedNumBatch >= this.AddItemsNumber) || (itemsPassedNum >= itemsToUpload))
                            {
                                Hlp.ProgressPercent = Convert.ToInt16(itemsPassedNum * 100 / itemsToUpload);
                                Hlp.DoEvents();
                                itemsPassedNumBatch = 0;
                                itemsCollectedNum++;
                                
                                IxleLix.UKMailSpoilsWS.SpoilsResponse response = null;
                                try
                                {
                                    IxleLix.UKMailSpoilsWS.Spoils itemsBatch = new IxleLix.UKMailSpoilsWS.Spoils();
                                    itemsBatch.BatchReference = this.BatchReference;
                                    itemsBatch.SCID = this.SupplyChainID;
                                    itemsBatch.Date = this.UploadDate;
                                    itemsBatch.Items = addItems.ToArray();

                                    IxleLix.UKMailSpoilsWS.header header = new IxleLix.UKMailSpoilsWS.header();
                                    header.Username = spoilsMailmarkClient.ClientCredentials.UserName.UserName;
                                    header.MessageType = "item_manifest-1";
                                    header.Application = "IxleLix";
                                    header.Version = "1.0";
                                    header.Timestamp = DateTime.Now;
                                    header.MessageId = System.Guid.NewGuid().ToString();
                                    response = spoilsMailmarkClient.spoils1(ref header, itemsBatch);
                                }
                                catch (Exception ex)
                                {
                                    rc.Exception = ex;
                                    rc.Message = "Error: " + ex.Message;
                                }
                                                                
                                // A call that throws leaves response null, and a reply with any
                                // status other than success is treated the same way; both stop the
                                // loop.
                                if ((response == null) || (response.Status != "success"))
                                {
                                    itemsFailed++;
                                    failerMessage = "Error: " + rc.Message;
                                    break;
                                }

                                addItems = new List<IxleLix.UKMailSpoilsWS.Item>();
                            }
                        }

                        if (itemsFailed == 0)
                        {
                            rc.Success = true;
                            rc.AffectedCount = itemsPassedNum;
                        }
                        else
                        {
                            // The failure message wraps the last error text, so the caller sees
                            // one message naming the failed count.
                            rc.Message = String.Format("Error: {0} items failed to load ({1})", itemsFailed.ToString(), failerMessage);
                        }
                    }

                    // The client is closed only if it is in the Opened state after the loop.
                    if (spoilsMailmarkClient.State == System.ServiceModel.CommunicationState.Opened)
                    {
                        spoilsMailmarkClient.Close();
                        spoilsMailmarkClient = null;
                    }
                }
                catch (Exception ex)
                {
                    rc.Message = "Error: " + ex.Message;
                }

                Hlp.ProgressMessage = "Appending item data to batch - Completed";
                Hlp.ProgressPercent = 0;
                Hlp.DoEvents();

                return rc;
            }

            /// <summary>
            /// Sends only the listed item IDs as spoils. Each ID is looked up by EIBItemId among
            /// the items read from filename, and IDs not in the file are skipped silently. Chunks
            /// close every AddItemsNumber requested IDs, found or not, so a chunk can be smaller or
            /// even empty. On success AffectedCount is the number of IDs requested: three IDs with
            /// one missing from the file send one request of two items and report 3.
            /// </summary>
            public Response RemoveSpoils(string filename, List<long> spoilsItems)
            {
                Response rc = new Response();
                string failerMessage = "";

                try
                {
                    Hlp.DoEvents();

                    IxleLix.UKMailSpoilsWS.mailmarkClient spoilsMailmarkClient = new IxleLix.UKMailSpoilsWS.mailmarkClient("spoils-1.0.binding.soap", this.Url);
                    spoilsMailmarkClient.ClientCredentials.UserName.UserName = Username;
                    spoilsMailmarkClient.ClientCredentials.UserName.Password = Password;

                    List<IxleLix.UKMailSpoilsWS.Item> allItems = importSpoilsData(filename);

                    List<IxleLix.UKMailSpoilsWS.Item> addItems = new List<IxleLix.UKMailSpoilsWS.Item>();

                    Hlp.ProgressPercent = 3;
                    Hlp.DoEvents();

                    int itemsPassedNum = 0;
                    int itemsFoundNum = 0;
                    int itemsCollectedNum = 0;
                    int itemsFailed = 0;
                    int itemsOnFile = spoilsItems.Count;
                    // Nothing is sent, and Success stays false, when either the ID list or the
                    // file is empty.
                    if (itemsOnFile > 0 && allItems.Count > 0)
                    {
                        foreach (long itemID in spoilsItems)
                        {
                            itemsFoundNum++;
                            itemsCollectedNum++;
                            if (itemsCollectedNum % 50 == 0)
                            {
                                Hlp.DoEvents();
                            }

                            // If the file holds duplicate IDs, the first item with that EIBItemId
                            // is used.
                            IxleLix.UKMailSpoilsWS.Item spoilsItem = (from item in allItems
                                                                             where item.EIBItemId == itemID
                                                                             select item).FirstOrDefault();
                            if (spoilsItem != null)
                            {
                                addItems.Add(spoilsItem);
                            }

                            if ((itemsFoundNum >= this.AddItemsNumber) || (itemsCollectedNum >= itemsOnFile))
                            {
                                Hlp.ProgressPercent = Convert.ToInt16(itemsCollectedNum * 100 / itemsOnFile);
                                Hlp.DoEvents();
                                itemsFoundNum = 0;
                                itemsPassedNum++;
                   
                                IxleLix.UKMailSpoilsWS.SpoilsResponse response = null;
                                try
                                {
                                    IxleLix.UKMailSpoilsWS.Spoils itemsBatch = new IxleLix.UKMailSpoilsWS.Spoils();
                                    itemsBatch.BatchReference = this.BatchReference;
                                    itemsBatch.SCID = this.SupplyChainID;
                                    itemsBatch.Date = this.UploadDate;
                                    itemsBatch.Items = addItems.ToArray();

                                    IxleLix.UKMailSpoilsWS.header header = new IxleLix.UKMailSpoilsWS.header();
                                    header.Username = spoilsMailmarkClient.ClientCredentials.UserName.UserName;
                                    header.MessageType = "item_manifest-1";
                                    header.Application = "IxleLix";
                                    header.Version = "1.0";
                                    header.Timestamp = DateTime.Now;
                                    header.MessageId = System.Guid.NewGuid().ToString();
                                    response = spoilsMailmarkClient.spoils1(ref header, itemsBatch);
                                }
                                catch (Exception ex)
                                {
                                    rc.Exception = ex;
                                    rc.Message = "Error: " + ex.Message;
                                }
                                                                
                                if ((response == null) || (response.Status != "success"))
                                {
                                    itemsFailed++;
                                    failerMessage = "Error: " + rc.Message;
                                    break;
                                }

                                addItems = new List<IxleLix.UKMailSpoilsWS.Item>();
                            }
                        }

                        if (itemsFailed == 0)
                        {
                            rc.Success = true;
                            rc.AffectedCount = itemsCollectedNum;
                        }
                        else
                        {
                            rc.Message = String.Format("Error: {0} items failed to load ({1})", itemsFailed.ToString(), failerMessage);
                        }
                    }

                    if (spoilsMailmarkClient.State == System.ServiceModel.CommunicationState.Opened)
                    {
                        spoilsMailmarkClient.Close();
                        spoilsMailmarkClient = null;
                    }
                }
                catch (Exception ex)
                {
                    rc.Message = "Error: " + ex.Message;
                }

                Hlp.ProgressMessage = "Appending item data to batch - Completed";
                Hlp.ProgressPercent = 0;
                Hlp.DoEvents();

                return rc;
            }

            /// <summary>
            /// Parses the item CSV into service items. It skips the first non-empty line as a
            /// header and reads fixed column positions up to index 57. The try surrounds the whole
            /// loop, so the first row that is too short or has a non-numeric item ID or line count
            /// ends reading, and only the rows before it are returned.
            /// </summary>
            private List<IxleLix.UKMailWS.Item> importItemData(string filename)
            {
                List<IxleLix.UKMailWS.Item> items = new List<IxleLix.UKMailWS.Item>();

                try
                {
                    StreamReader sr = new StreamReader(filename);

                    int recordCount = 0;
                    string[] values = null;
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine().Trim();
                        if (line.Length > 0)
                        {                            
                            values = Hlp.SplitSpecial(line, ",");                            
                            if (recordCount >= 1)
                            {
                                // The batch reference and SCID come from columns 0 and 1 of the
                                // first data row only when they are not already set, so values set
                                // by the caller take precedence.
                                if (BatchReference == "")
                                {
                                    BatchReference = values[0];
                                }
                                if (SupplyChainID == "")
                                {
                                    SupplyChainID = values[1];
                                }

                                IxleLix.UKMailWS.Item addressRecord = new IxleLix.UKMailWS.Item();

                                addressRecord.AddressLine1 = values[2];
                                addressRecord.AddressLine2 = values[3];
                                addressRecord.AddressLine3 = values[4];
                                addressRecord.AddressLine4 = values[5];
                                addressRecord.AddressLine5 = values[6];
                                addressRecord.AddressLine6 = values[7];
                                addressRecord.AddressLine7 = values[8];
                                addressRecord.AddressLine8 = values[9];
                                addressRecord.AddressLine9 = values[10];
                                addressRecord.Class = values[16];
                                addressRecord.DPS = values[17];
                                // Column 19 must parse as a 32-bit integer; importSpoilsData reads
                                // the same column as the spoils ID.
                                addressRecord.EIBItemId = Convert.ToInt32(values[19]);
                                addressRecord.Format = values[20];
                                // Only E sets Machinable explicitly; any other value leaves the
                                // type's default.
                                if (values[21] == "E")
                                {
                                    addressRecord.Machinable = IxleLix.UKMailWS.ItemMachinable.E;
                                }
                                addressRecord.MailType = values[27];

                                // The address-line count is taken from column 29 as given, not
                                // counted from the nine address columns above.
                                addressRecord.NumberOfAddressLines = Convert.ToInt32(values[29]);
                                addressRecord.PostCode = values[33];
                                addressRecord.Product = values[34];
                                addressRecord.Spare8 = values[54];
                                addressRecord.Spare9 = values[55];
                                addressRecord.Weight = values[57];
                                
                                items.Add(addressRecord);
                            }

                            recordCount++;
                        }
                    }

                    sr.Close();
                    sr.Dispose();
                }
                catch (Exception)
                {
                }
                            
                return items;
            }

            /// <summary>
            /// Reads the same file layout as importItemData but keeps only the item ID in column
            /// 19. Header handling, the batch reference and SCID defaults and the stop at the first
            /// bad row all work the same way.
            /// </summary>
            private List<IxleLix.UKMailSpoilsWS.Item> importSpoilsData(string filename)
            {
                List<IxleLix.UKMailSpoilsWS.Item> items = new List<IxleLix.UKMailSpoilsWS.Item>();

                try
                {
                    StreamReader sr = new StreamReader(filename);

                    int recordCount = 0;
                    string[] values = null;
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine().Trim();
                        if (line.Length > 0)
                        {
                            values = Hlp.SplitSpecial(line, ",");
                            if (recordCount >= 1)
                            {
                                if (BatchReference == "")
                                {
                                    BatchReference = values[0];
                                }
                                if (SupplyChainID == "")
                                {
                                    SupplyChainID = values[1];
                                }

                                IxleLix.UKMailSpoilsWS.Item addressRecord = new IxleLix.UKMailSpoilsWS.Item();

                                addressRecord.EIBItemId = Convert.ToInt32(values[19]);

                                items.Add(addressRecord);
                            }

                            recordCount++;
                        }
                    }

                    sr.Close();
                    sr.Dispose();
                }
                catch (Exception)
                {
                }
                            
                return items;
            }

            /// <summary>
            /// Maps a fault code name to a readable message using exact, case-sensitive matches. An
            /// unknown code returns an empty string.
            /// </summary>
            private string GetErrorDescription(string errorCode)
            {
                string rc = "";

                if (errorCode == "503")
                {
                    rc = "Gateway Timeout - Proxy/network error preventing connecting between user and webservice.";
                }
                else if (errorCode == "504")
                {
                    rc = "Service Unavailable - Internal UK Mail error occurred";
                }
                else if (errorCode == "SECU1075")
                {
                    rc = "Missing Supporting Tokens - Security header has not been added to web-service call";
                }
                else if (errorCode == "SECU1012")
                {
                    rc = "Unable to find the user account for request identities - Account has not been added to relevant security groups";
                }
                else if (errorCode == "ERR001")
                {
                    rc = "The number of items contained in the Item manifest message is greater than 1000 - Maximum number of individual items in a single call cannot exceed 1,000.";
                }
                else if (errorCode == "ERR002")
                {
                    rc = "Cannot have multiple products in a batch - A single Batch Reference may only have a single Royal Mail OBA code";
                }
                else if (errorCode == "ERR003")
                {
                    rc = "Cannot have multiple formats in a batch - A single Batch Reference may only have a single Royal Mail Format code";
                }
                else if (errorCode == "ERR004")
                {
                    rc = "Cannot have multiple classes in a batch - A single Batch Reference may only have a single Royal Mail Class code";
                }
                else if (errorCode == "ERR005")
                {
                    rc = "Data Integrity Fault - Certain fields in the message do not fit to the web-service schema";
                }
                else if (errorCode == "ERR006")
                {
                    rc = "Duplicate Message - Item ID already in use - Web-service call contains references to the same item ID more than once.";
                }
                else if (errorCode == "ERR007")
                {
                    rc = "Item ID has already been used on a previous day - Combination of unique item ID and SCID already exists in the UK Mail database.";
                }
                else if (errorCode == "ERR008")
                {
                    rc = "SPARE8 is already linked to a Batch Reference this is unique - Item-link field has been used in a Batch Reference different from that in the existing message.";
                }
                else if (errorCode == "ERR020")
                {
                    rc = "Cannot have duplicate EIBItemId in a batch - ItemId already exists in the BatchReference and SCID specified.";
                }

                else if (errorCode == "ERR037")
                {
                    rc = "The Username is not set in the Ukmail headers - Security header is present, but no username has been populated.";
                }
                else if (errorCode == "ERR038")
                {
                    rc = "The Username and the SCID are not mapped together - SCID being used is currently in use by a different Mailing House.";
                }
                else if (errorCode == "ERR999")
                {
                    rc = "Unhandled Error - Internal UK Mail error generated whilst writing to a database.";
                }

                else if (errorCode == "ERR0026")
                {
                    rc = "The message could not be validated against the Schema,Certain fields in the message do not fit to the web-service schema";
                }
                else if (errorCode == "ERR0028")
                {
                    rc = "At least one item could not be deleted - One or more items are either not in a new state, or the item ID specified is not present in the UK Mail database.";
                }
                else if (errorCode == "ERR0029")
                {
                    rc = "The Batch status does not allow for this operation - Some/all of the items associated to the Batch have already been uploaded to Royal Mail.";
                }
                else if (errorCode == "ERR0030")
                {
                    rc = "Batch Reference not found - Batch Reference specified in web-service call is not present in UK Mail database";
                }
                else if (errorCode == "ERR0031")
                {
                    rc = "Please specify the Batch Reference and/or the Item IDs - Batch Reference field has not been populated, or Item-level spoil has been specified but no item IDs provided";
                }
                else if (errorCode == "ERR0032")
                {
                    rc = "An undefined error occurred during delete - Internal UK Mail error generated whilst writing to a database";
                }
                else if (errorCode == "ERR0035")
                {
                    rc = "At least one of the items is not in a new state - One or more of the individual Item IDs stated in the call has already been uploaded to Royal Mail.";
                }
                else if (errorCode == "ERR0070")
                {
                    rc = "Exceeded the limit of 250 - 000 items within a batch. Please contact UK Mail IT Service Desk. An entire Batch deletion may not exceed 250,000 items";
                }

                return rc;
            }

        }
    }
}
