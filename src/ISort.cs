/*
 * Builds an international sort of mailing records by country. The constructor downloads the
 * reference tables into local folders, and the lookup methods load each table into a list the
 * first time it is needed. AllocateISortA gives each input record a country code, found by its
 * country name, and can group the records into CountryList with one entry per code.
 * AllocateServiceLevel then picks each group's service through the stream table, and
 * ProcessContainers works out weights and container counts. SortCountryList orders the groups and
 * moves records that got no code back into MailsortRecords, and WriteCountryList_csv and
 * WriteAddresses write their output from this shared state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Dynamic;

namespace IxleLix
{
    class ISort
    {
        /// <summary>
        /// Root folder for both downloaded table sets; each set lives in a subfolder named by
        /// FolderISort or FolderISortCFL.
        /// </summary>
        public string FolderSelectionFiles = Hlp.WorkFilesFolder + @"\Royal Mail\Selection Files";
        /// <summary>
        /// Subfolder names, set by the constructor. Each is used both as the remote path segment
        /// and as the local folder the loaders read.
        /// </summary>
        public string FolderISort =         "";
        public string FolderISortCFL =      "";

        /// <summary>
        /// Each table list stays null until its loader runs. The Get methods load ISortA, ISortB,
        /// IStrmB and the exception list on first use, while ISortC, ISortD, ImsFL and
        /// ObaCountryCodes are filled only by their Load methods.
        /// </summary>
        public List<ISortARecord> ISortA;
        public List<ISortBRecord> ISortB;
        public List<ISortCRecord> ISortC;
        public List<ISortDRecord> ISortD;
        public List<IStrmBRecord> IStrmB;
        public List<CountryNameExceptionRecord> CountryNameExceptions;
        public List<ObaCountryCodeRecord> ObaCountryCodes;
        public List<ImsFLRecord> ImsFL;

        /// <summary>
        /// Holds one CountryRecord per distinct country code, plus at most one group with an empty
        /// code for records whose country was not found. It is null until CountryListAdd first
        /// runs.
        /// </summary>
        public List<CountryRecord> CountryList;

        /// <summary>
        /// Input records; they must be assigned before AllocateISortA. After SortCountryList this
        /// field holds the group of records that got no country code, when such a group exists.
        /// </summary>
        public MailsortRecords MailsortRecords;

        /// <summary>
        /// Job settings read by every processing step; ProcessContainers also writes the container
        /// size it computes back into them.
        /// </summary>
        public Parameter Job;

        /// <summary>
        /// Filled once here, but the sort and write methods read isort_service from Job again
        /// instead of using this field.
        /// </summary>
        public string Service = "";
        /// <summary>
        /// Set by WriteCountryList_csv to the number of groups that have a country code and the sum
        /// of their item counts.
        /// </summary>
        public long QualifyingItems = 0;
        public long QualifyingCountries = 0;

        public long eligible_isort_number = 0;
        public long eligible_isort_items = 0;
        public long eligible_isort_percent_match = 0;
        public long eligible_isort_containers = 0;

        /// <summary>
        /// Version is taken from the first line of ISORTA.TXT, and VersionCFL from the first
        /// non-blank line of IMSFL.TXT.
        /// </summary>
        public string Version =    "";
        public string VersionCFL = "";

        /// <summary>
        /// Downloads both table sets straight away, so building an ISort needs the work folder and
        /// the web source to be reachable. The tables themselves are parsed only when first needed.
        /// </summary>
        public ISort(Parameter job)
        {
            Job = job;
            Service = job.GetItemValue("isort_service");

                FolderISort = "ims_2016_r1_db";
                FolderISortCFL = "ims_2016_r1_cfl"; 

            DownloadISortFiles(FolderISort);
            DownloadImsFL(FolderISortCFL);
        }

        public void DownloadISortFiles(string iSortFileLocation)
        {
            string folderFiles = FolderSelectionFiles;
            if (!Directory.Exists(folderFiles)) Directory.CreateDirectory(folderFiles);

            // The local subfolder sits under FolderSelectionFiles. The parent and the subfolder
            // are both created if absent before any download.
            string folderISort = folderFiles + @"\" + iSortFileLocation;
            if (!Directory.Exists(folderISort)) Directory.CreateDirectory(folderISort);
            if (Directory.Exists(folderISort))
            {
                // The remote folder uses the same name as the local one, so each URL and its local
                // path stay paired file by file.
                string url = Hlp.UrlIxleLix + "/content/system_data_files/" + iSortFileLocation;

                Hlp.DownloadWebFile(url + @"/README.TXT", folderISort + @"\README.TXT", false);
                Hlp.DownloadWebFile(url + @"/ISORTA.TXT", folderISort + @"\ISORTA.TXT", false);
                Hlp.DownloadWebFile(url + @"/ISORTB.TXT", folderISort + @"\ISORTB.TXT", false);
                Hlp.DownloadWebFile(url + @"/ISORTC.TXT", folderISort + @"\ISORTC.TXT", false);
                Hlp.DownloadWebFile(url + @"/ISORTD.TXT", folderISort + @"\ISORTD.TXT", false);
                Hlp.DownloadWebFile(url + @"/ISTRMB.TXT", folderISort + @"\ISTRMB.TXT", false);
                Hlp.DownloadWebFile(url + @"/country_name_exceptions.txt", folderISort + @"\country_name_exceptions.txt", false);
                Hlp.DownloadWebFile(url + @"/oba_country_codes.txt", folderISort + @"\oba_country_codes.txt", false);
            }
        }

        /// <summary>
        /// Same pattern as DownloadISortFiles, but for the two files of the table set that
        /// LoadImsFL reads.
        /// </summary>
        public void DownloadImsFL(string fileLocation)
        {
            string folderFiles = FolderSelectionFiles;
            if (!Directory.Exists(folderFiles)) Directory.CreateDirectory(folderFiles);

            string folder = folderFiles + @"\" + fileLocation;
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            if (Directory.Exists(folder))
            {
                string url = Hlp.UrlIxleLix + "/content/system_data_files/" + fileLocation;

                Hlp.DownloadWebFile(url + @"/README.TXT", folder + @"\README.TXT", false);
                Hlp.DownloadWebFile(url + @"/IMSFL.TXT", folder + @"\IMSFL.TXT", false);
            }
        }

        /// <summary>
        /// Rebuilds ISortA from ISORTA.TXT. Every line becomes a record, the first one included,
        /// and Version is copied from that first record.
        /// </summary>
        public long LoadISortA(string folder)
        {
            long recordCount = 0;
            try
            {
                ISortA = new List<ISortARecord>();
                string fileName = FolderSelectionFiles + @"\" + folder + @"\ISORTA.TXT";
                // Any exception, such as a missing file, is caught below. The method then returns
                // 0, and the list keeps whatever rows were added before the failure.
                StreamReader sr = new StreamReader(fileName);
                int lineNo = 0;
                string[] f = null;

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();
                    lineNo++;

                    if (lineNo > 0)
                    {
                        // Fields come from Hlp.SplitSpecial split on commas; f[0] to f[2] are the
                        // version, the country name and the code.
                        f = Hlp.SplitSpecial(line, ",");
                        ISortARecord record = new ISortARecord();
                        record.Version =      Convert.ToString(f[0]);
                        record.CountryName =  Convert.ToString(f[1]);
                        record.CountryCode =  Convert.ToString(f[2]);

                        ISortA.Add(record);

                        if (lineNo == 1)
                            this.Version = record.Version;
                    }
                }

                // The count is the number of lines read, which here equals the number of records
                // added.
                recordCount = lineNo;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return recordCount;
        }

        /// <summary>
        /// Rebuilds ISortB from ISORTB.TXT and skips the first line as a header. The returned count
        /// includes that header, so 10 data rows return 11.
        /// </summary>
        public long LoadISortB(string folder)
        {
            long recordCount = 0;
            try
            {
                ISortB = new List<ISortBRecord>();
                string fileName = FolderSelectionFiles + @"\" + folder + @"\ISORTB.TXT";
                StreamReader sr = new StreamReader(fileName);
                int lineNo = 0;
                string[] f = null;

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();
                    lineNo++;

                    if (lineNo > 1)
                    {
                        f = Hlp.SplitSpecial(line, ",");
                        ISortBRecord record = new ISortBRecord();
                        record.Version =                  Convert.ToString(f[0]);
                        record.InternationalSelectionCode = Convert.ToString(f[1]);
                        record.ServiceIdentifier =          Convert.ToString(f[2]);
                        record.DestinationIdentifier =      Convert.ToString(f[3]);
                        record.ResidueIdentifier =          Convert.ToString(f[4]);

                        ISortB.Add(record);
                    }
                }

                recordCount = lineNo;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return recordCount;
        }

        /// <summary>
        /// Rebuilds ISortC from ISORTC.TXT, skipping the header line. On an exception it returns 0,
        /// and the list keeps the rows read so far.
        /// </summary>
        public long LoadISortC(string folder)
        {
            long recordCount = 0;
            try
            {
                ISortC = new List<ISortCRecord>();
                string fileName = FolderSelectionFiles + @"\" + folder + @"\ISORTC.TXT";
                StreamReader sr = new StreamReader(fileName);
                int lineNo = 0;
                string[] f = null;

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();
                    lineNo++;

                    if (lineNo > 1)
                    {
                        f = Hlp.SplitSpecial(line, ",");
                        ISortCRecord record = new ISortCRecord();
                        record.Version =     Convert.ToString(f[0]);
                        record.CountryCode = Convert.ToString(f[1]);
                        record.Postcode =    Convert.ToString(f[2]);
                        record.LocalityCode = Convert.ToString(f[3]);

                        ISortC.Add(record);
                    }
                }

                recordCount = lineNo;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return recordCount;
        }

        /// <summary>
        /// Rebuilds ISortD from ISORTD.TXT, skipping the header line; its count also includes the
        /// header.
        /// </summary>
        public long LoadISortD(string folder)
        {
            long recordCount = 0;
            try
            {
                ISortD = new List<ISortDRecord>();
                string fileName = FolderSelectionFiles + @"\" + folder + @"\ISORTD.TXT";
                StreamReader sr = new StreamReader(fileName);
                int lineNo = 0;
                string[] f = null;

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();
                    lineNo++;

                    if (lineNo > 1)
                    {
                        f = Hlp.SplitSpecial(line, ",");
                        ISortDRecord record = new ISortDRecord();
                        record.Version =      Convert.ToString(f[0]);
                        record.CountryCode =  Convert.ToString(f[1]);
                        record.TownDistrict = Convert.ToString(f[2]);
                        record.LocalityCode = Convert.ToString(f[3]);

                        ISortD.Add(record);
                    }
                }

                recordCount = lineNo;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return recordCount;
        }

        /// <summary>
        /// Rebuilds IStrmB, the table that AllocateServiceLevel searches through GetStrmB. The
        /// first line is skipped, and the count includes it.
        /// </summary>
        public long LoadIStrmB(string folder)
        {
            long recordCount = 0;
            try
            {
                IStrmB = new List<IStrmBRecord>();
                string fileName = FolderSelectionFiles + @"\" + folder + @"\ISTRMB.TXT";
                StreamReader sr = new StreamReader(fileName);
                int lineNo = 0;
                string[] f = null;

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();
                    lineNo++;

                    if (lineNo > 1)
                    {
                        f = Hlp.SplitSpecial(line, ",");
                        IStrmBRecord record = new IStrmBRecord();
                        record.Version =                  Convert.ToString(f[0]);
                        record.InternationalSelectionCode = Convert.ToString(f[1]);
                        record.ServiceIdentifier =          Convert.ToString(f[2]);
                        record.CountryCode =                Convert.ToString(f[3]);

                        IStrmB.Add(record);
                    }
                }

                recordCount = lineNo;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return recordCount;
        }

        /// <summary>
        /// Rebuilds ImsFL from IMSFL.TXT with no header skip. Blank lines are ignored and not
        /// counted, and only VersionID is parsed from each line.
        /// </summary>
        public long LoadImsFL(string folder)
        {
            long recordCount = 0;
            try
            {
                ImsFL = new List<ImsFLRecord>();
                string fileName = FolderSelectionFiles + @"\" + folder + @"\IMSFL.TXT";
                StreamReader sr = new StreamReader(fileName);
                int lineNo = 0;
                string line;

                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine().Trim();

                    if (line.Length > 0)
                    {
                        ImsFLRecord record = new ImsFLRecord();
                        try
                        {
                            // Reads the first two characters as a number, so a line starting with
                            // 07 gives 7. A line shorter than two characters, or one that is not
                            // numeric there, leaves VersionID at 0, and the record is still added.
                            record.VersionID = Convert.ToInt64(line.Substring(0, 2));
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }

                        ImsFL.Add(record);
                        lineNo++;

                        // Taken from the first non-blank line and stored as a plain number, so a
                        // leading zero is dropped: 07 becomes "7".
                        if (lineNo == 1)
                        {
                            this.VersionCFL = record.VersionID.ToString();
                        }
                    }
                }

                recordCount = lineNo;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return recordCount;
        }

        /// <summary>
        /// After the header, each line has two columns: the name as it appears in the data and the
        /// name to look up instead.
        /// </summary>
        public long LoadCountryNameExceptions(string folder)
        {
            long recordCount = 0;
            try
            {
                CountryNameExceptions = new List<CountryNameExceptionRecord>();
                string fileName = FolderSelectionFiles + @"\" + folder + @"\country_name_exceptions.txt";
                StreamReader sr = new StreamReader(fileName);
                int lineNo = 0;
                string[] f = null;

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();
                    lineNo++;

                    if (lineNo > 1)
                    {
                        f = Hlp.SplitSpecial(line, ",");
                        CountryNameExceptionRecord record = new CountryNameExceptionRecord();
                        record.CountryWrong = Convert.ToString(f[0]);
                        record.CountryRight = Convert.ToString(f[1]);

                        CountryNameExceptions.Add(record);
                    }
                }

                recordCount = lineNo;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return recordCount;
        }

        /// <summary>
        /// After the skipped first line, each line gives six columns: an intermediate country code,
        /// a name and four format-specific codes.
        /// </summary>
        public long LoadObaCountryCodes(string folder)
        {
            long recordCount = 0;
            try
            {
                ObaCountryCodes = new List<ObaCountryCodeRecord>();
                // This reads the oba_country_codes.txt file saved by DownloadISortFiles.
                string fileName = FolderSelectionFiles + @"\" + folder + @"\oba_country_codes.txt";
                StreamReader sr = new StreamReader(fileName);
                int lineNo = 0;
                string[] f = null;

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();
                    lineNo++;

                    if (lineNo > 1)
                    {
                        f = Hlp.SplitSpecial(line, ",");
                        ObaCountryCodeRecord record = new ObaCountryCodeRecord();
                        record.IntermediateCountryCode = Convert.ToString(f[0]);
                        record.CountryName = Convert.ToString(f[1]);
                        record.ObaCodeLetters = Convert.ToString(f[2]);
                        record.ObaCodeLargeLetters = Convert.ToString(f[3]);
                        record.ObaCodeParcels = Convert.ToString(f[4]);
                        record.ObaCodeFormatUnknown = Convert.ToString(f[5]);

                        ObaCountryCodes.Add(record);
                    }
                }

                recordCount = lineNo;

                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return recordCount;
        }

        /// <summary>
        /// Finds the country code by an exact, case-sensitive name match. If that fails, the name
        /// goes through the exception table, and the search is repeated only when the table changed
        /// it. Never returns null: an empty name or no match gives a new record with an empty
        /// CountryCode, which CountryListAdd puts into the unmatched group.
        /// </summary>
        public ISortARecord GetSortA(string countryName)
        {
            ISortARecord retVal = null;

            if (countryName != "")
            {
                // Loads the table on the first call; later calls reuse the list.
                if (ISortA == null)
                {
                    LoadISortA(FolderISort);
                }

                retVal = ISortA.Find(item => item.CountryName.Equals(countryName));

                if (retVal == null)
                {
                    string countryNameCorrected = GetCountryNameException(countryName);

                    if (countryNameCorrected != countryName)
                    {
                        retVal = ISortA.Find(item => item.CountryName.Equals(countryNameCorrected));
                    }
                }
            }

            if (retVal == null) retVal = new ISortARecord();

            return retVal;
        }

        /// <summary>
        /// Finds the ISORTB row for a pair of destination and service identifiers, matched exactly.
        /// </summary>
        public ISortBRecord GetSortB(string destinationIdentifier, string serviceIdentifier)
        {
            if (ISortB == null)
            {
                LoadISortB(FolderISort);
            }

            ISortBRecord retVal = null;

            retVal = ISortB.Find(item => item.DestinationIdentifier == destinationIdentifier && item.ServiceIdentifier == serviceIdentifier);

            // This is an error. There should always be a possible match.
            if (retVal == null) retVal = new ISortBRecord();

            return retVal;
        }

        /// <summary>
        /// Finds the ISTRMB row for a selection code and a service letter. When no row matches, the
        /// new record's ServiceIdentifier is empty, and AllocateServiceLevel takes that as the
        /// signal to try its next fallback.
        /// </summary>
        public IStrmBRecord GetStrmB(string internationalSelectionCode, string serviceIdentifier)
        {
            if (IStrmB == null)
            {
                LoadIStrmB(FolderISort);
            }

            IStrmBRecord retVal = null;

            retVal = IStrmB.Find(item => item.InternationalSelectionCode == internationalSelectionCode && item.ServiceIdentifier == serviceIdentifier);

            // This is an error. There should always be a possible match.
            if (retVal == null) retVal = new IStrmBRecord();

            return retVal;
        }

        /// <summary>
        /// Maps a name through the exception table with a case-sensitive match. A name not in the
        /// table comes back unchanged, so GetSortA detects a correction by comparing the result
        /// with its input.
        /// </summary>
        public string GetCountryNameException(string countryName)
        {
            if (CountryNameExceptions == null)
            {
                LoadCountryNameExceptions(FolderISort);
            }

            string retVal = "";

            CountryNameExceptionRecord record = CountryNameExceptions.Find(item => item.CountryWrong.Equals(countryName));
            if (record != null)
            {
                retVal = record.CountryRight;
            }
            else
            {
                retVal = countryName;
            }

            return retVal;
        }

        /// <summary>
        /// Adds a record to the group for its country code and creates the group the first time the
        /// code is seen. Grouping is by code only, so a later record with the same code but another
        /// spelling keeps the first record's name. All records with an empty code share one group
        /// whose name, code and selection code stay empty.
        /// </summary>
        public void CountryListAdd(string countryName, string countryCode, MailsortRecord record)
        {
            if (CountryList == null)
            {
                CountryList = new List<CountryRecord>();
            }

            CountryRecord countryRecord = CountryList.Find(item => item.CountryCode.Equals(countryCode));
            if (countryRecord != null)
            {
                countryRecord.Records.Add(record);
            }
            else
            {
                countryRecord = new CountryRecord();
                if (countryCode == "")
                {
                    countryRecord.CountryName = "";
                }
                else
                {
                    countryRecord.CountryName = countryName;
                    countryRecord.CountryCode = countryCode;
                    countryRecord.Zone = "000";
                    // Zone is fixed at 000 here, so code XX gives the selection code XX000, which
                    // is the key GetStrmB searches by.
                    countryRecord.InternationalSelectionCode = countryCode + countryRecord.Zone;
                }
                countryRecord.Records = new MailsortRecords();
                countryRecord.Records.Add(record);
                CountryList.Add(countryRecord);
            }
        }

        /// <summary>
        /// Sets CountryCode on each input record from its Country field and, when asked, groups the
        /// record into CountryList. Does nothing when MailsortRecords is null.
        /// </summary>
        public void AllocateISortA(bool ignoreFirstRecord, bool addToCountryList)
        {
            if (MailsortRecords != null)
            {
                // The counter exists only to skip a record. Starting at 1, every record passes the
                // lineNo > 0 test; starting at 0, the first record, such as a header row, is
                // neither coded nor grouped.
                int lineNo = 1;
                if (ignoreFirstRecord) lineNo = 0;

                foreach (MailsortRecord record in MailsortRecords)
                {
                    if (lineNo > 0)
                    {
                        // GetSortA never returns null, so an unknown country sets CountryCode to
                        // empty rather than throwing.
                        record.CountryCode = GetSortA(record.Country).CountryCode;

                        if (addToCountryList)
                        {
                            CountryListAdd(record.Country, record.CountryCode, record);
                        }
                    }

                    lineNo++;
                }
            }
        }

        /// <summary>
        /// Picks a service letter for each country group from the job's isort_service_level. It
        /// tries the preferred letter, then two fallbacks, and keeps the first one that has an
        /// ISTRMB row for the group's selection code. CountryList must already exist.
        /// </summary>
        public void AllocateServiceLevel()
        {
            string serviceLevel = Job.GetItemValue("isort_service_level");

            string serviceLevelPriority = "";

            string fallback1 = "";
            string fallback2 = "";

            // Economy tries E, then P; Standard tries S, then E, then P; Priority tries P, then E.
            // Any other setting leaves all three letters empty.
            if (serviceLevel == "Economy")
            {
                serviceLevelPriority = "E";
                fallback1 = "P";
                fallback2 = "P";
            }
            else if (serviceLevel == "Standard")
            {
                serviceLevelPriority = "S";
                fallback1 = "E";
                fallback2 = "P";
            }
            else if (serviceLevel == "Priority")
            {
                serviceLevelPriority = "P";
                fallback1 = "E";
                fallback2 = "E";
            }

            foreach (CountryRecord record in CountryList)
            {
                // Each lookup returns the requested letter when a row exists and an empty string
                // otherwise, so an empty ServiceLevel means the next letter should be tried.
                record.ServiceLevel = GetStrmB(record.InternationalSelectionCode, serviceLevelPriority).ServiceIdentifier;

                if (record.ServiceLevel == "")
                {
                    record.ServiceLevel = GetStrmB(record.InternationalSelectionCode, fallback1).ServiceIdentifier;

                    if (record.ServiceLevel == "")
                    {
                        record.ServiceLevel = GetStrmB(record.InternationalSelectionCode, fallback2).ServiceIdentifier;
                    }
                }

                // The name and SSC follow the chosen letter, and Standard gets an empty SSC. A
                // group with no matching letter keeps an empty name and SSC, which places it first
                // when groups are ordered by SSC.
                if (record.ServiceLevel == "E")
                {
                    record.ServiceLevelName = "Economy";
                    record.SSC = "99895";
                }
                else if (record.ServiceLevel == "P")
                {
                    record.ServiceLevelName = "Priority";
                    record.SSC = "99891";
                }
                else if (record.ServiceLevel == "S")
                {
                    record.ServiceLevelName = "Standard";
                    record.SSC = "";
                }
            }
        }

        /// <summary>
        /// Returns the group for an exact code, or null when CountryList has not been built or
        /// holds no such code.
        /// </summary>
        public CountryRecord GetCountryRecord(string countryCode)
        {
            CountryRecord record = null;

            if (CountryList != null)
            {
                record = CountryList.Find(item => item.CountryCode.Equals(countryCode));
            }

            return record;
        }

        /// <summary>
        /// Reorders CountryList and takes the empty-code group out of it. The four named services
        /// order the groups by SSC, then by selection code. The records of the removed group become
        /// MailsortRecords; if there is no such group, MailsortRecords is left as it was.
        /// </summary>
        public void SortCountryList()
        {
            try
            {
                List<CountryRecord> CountryList2 = null;

                string service = Job.GetItemValue("isort_service", "");

                if (service == "Country Sort High Volume")
                {
                    CountryList2 = CountryList.OrderBy(x => x.SSC).ThenBy(x => x.InternationalSelectionCode).ToList();
                }
                else if (service == "Country Sort Low Volume")
                {
                    CountryList2 = CountryList.OrderBy(x => x.SSC).ThenBy(x => x.InternationalSelectionCode).ToList();
                }
                else if (service == "Zone Sort")
                {
                    CountryList2 = CountryList.OrderBy(x => x.SSC).ThenBy(x => x.InternationalSelectionCode).ToList();
                }
                else if (service == "Max Sort")
                {
                    CountryList2 = CountryList.OrderBy(x => x.SSC).ThenBy(x => x.InternationalSelectionCode).ToList();
                }
                else
                {
                    CountryList2 = CountryList;
                }

                // A new list is built because, when no sort ran, CountryList2 is the old list
                // object itself, and the loop reads it while adding the kept groups.
                CountryList = new List<CountryRecord>();

                // For a service value not listed above the groups keep their current order.
                foreach (CountryRecord record in CountryList2)
                {
                    if (record.CountryCode == "")
                    {
                        // The column settings are copied onto the unmatched group before it
                        // replaces MailsortRecords, so WriteAddresses still finds the same
                        // ColumnNames for its header.
                        MailsortRecords mailsortRecords = record.Records;
                        mailsortRecords.ColumnNames = MailsortRecords.ColumnNames;
                        mailsortRecords.PostcodeColumn = MailsortRecords.PostcodeColumn;
                        mailsortRecords.DpsColumn = MailsortRecords.DpsColumn;
                        mailsortRecords.CountryColumn = MailsortRecords.CountryColumn;
                        mailsortRecords.Address1Column = MailsortRecords.Address1Column;
                        mailsortRecords.Address2Column = MailsortRecords.Address2Column;
                        mailsortRecords.Address3Column = MailsortRecords.Address3Column;
                        mailsortRecords.Address4Column = MailsortRecords.Address4Column;
                        mailsortRecords.Address5Column = MailsortRecords.Address5Column;
                        mailsortRecords.Address6Column = MailsortRecords.Address6Column;
                        mailsortRecords.Address7Column = MailsortRecords.Address7Column;
                        mailsortRecords.Address8Column = MailsortRecords.Address8Column;
                        mailsortRecords.Address9Column = MailsortRecords.Address9Column;
                        MailsortRecords = mailsortRecords;
                    }
                    else
                    {
                        CountryList.Add(record);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes report_country_list.csv with one line per group that has a country code, in an
        /// order chosen by service, with running totals. It then sets QualifyingItems and
        /// QualifyingCountries. Weights and containers come from ProcessContainers and read 0 if it
        /// has not run. An exception stops the write and is caught here.
        /// </summary>
        public void WriteCountryList_csv(string folder)
        {
            try
            {
                string content = "";
                string record = "";
                // Each column is a #placeholder# inside quotes. Removing the # marks gives the
                // header, and each data line replaces the placeholders with values.
                string format = "\"#Service Level#\"," +
                                "\"#Country Name#\"," +
                                "\"#International Selection Code#\"," +
                                "\"#Items#\"," +
                                "\"#Cumulative Items#\"," +
                                "\"#Containers#\"," +
                                "\"#Cumulative Containers#\"," +
                                "\"#Weight (kg)#\"," +
                                "\"#Cumulative Weight#\"";
                content = format.Replace("#", "") + Hlp.CrLf;

                long cumulativeTotalCount = 0;
                long cumulativeTotalContainers = 0;
                double kTotal = 0;
                double kCumulativeTotal = 0;

                QualifyingItems = 0;
                QualifyingCountries = 0;

                List<CountryRecord> nextCountryList = null;

                string service = Job.GetItemValue("isort_service", "");

                // Country Sort services order by SSC, then by selection code; Zone Sort orders by
                // selection code alone; other services keep the list order.
                if (service == "Country Sort Low Volume" || service == "Country Sort High Volume")
                {
                    nextCountryList = CountryList.OrderBy(x => x.SSC).ThenBy(x => x.InternationalSelectionCode).ToList();
                }
                else if (service == "Zone Sort")
                {
                    nextCountryList = CountryList.OrderBy(x => x.InternationalSelectionCode).ToList();
                }
                else
                {
                    nextCountryList = CountryList;
                }

                foreach (CountryRecord countryRecord in nextCountryList)
                {
                    if (countryRecord.CountryCode != "")
                    {
                        QualifyingCountries++;
                        // Running totals: groups of 120 and then 80 items show cumulative counts
                        // of 120 and then 200.
                        cumulativeTotalCount += countryRecord.Records.Count;
                        cumulativeTotalContainers += countryRecord.ContainerCount;

                        // TotalWeight is in grams, and dividing by 1000.0 gives kilograms, so
                        // 55500 becomes 55.5.
                        kTotal = (double)(countryRecord.TotalWeight / 1000.0);
                        kCumulativeTotal += kTotal;

                        record = format;
                        record = record.Replace("#Service Level#", countryRecord.ServiceLevelName);
                        record = record.Replace("#Country Name#", countryRecord.CountryName);
                        record = record.Replace("#International Selection Code#", countryRecord.InternationalSelectionCode);
                        record = record.Replace("#Items#", countryRecord.Records.Count.ToString());
                        record = record.Replace("#Cumulative Items#", cumulativeTotalCount.ToString());
                        record = record.Replace("#Containers#", countryRecord.ContainerCount.ToString());
                        record = record.Replace("#Cumulative Containers#", cumulativeTotalContainers.ToString());
                        record = record.Replace("#Weight (kg)#", kTotal.ToString());
                        record = record.Replace("#Cumulative Weight#", kCumulativeTotal.ToString());

                        content += record + Hlp.CrLf;
                    }
                }

                Hlp.WriteFile(content, folder + @"\" + "report_country_list.csv");

                // Set only after the file is written, so a failure leaves it at 0 while
                // QualifyingCountries keeps its partial count.
                QualifyingItems = cumulativeTotalCount;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes addresses_isort.csv with one line per grouped record. Each line starts with a
        /// line number that runs through the whole output, then the service name, SSC, selection
        /// code, country name and a stop marker, followed by the record's own row data. Groups are
        /// ordered by service, and the records within a group by postcode.
        /// </summary>
        public void WriteAddresses(string folder)
        {
            try
            {
                long lineNo = 0;
                long lineNo2 = 0;
                long lineNo3 = 0;

                string fileName = folder + @"\addresses_isort.csv";

                // Deleted first because the writer appends; without this, a second run would add
                // to the old output.
                Hlp.DeleteFile(fileName);

                string includeBagStopMarker = Job.GetItemValue("include_bag_stop_marker", "Y");
                string stopMarker = Job.GetItemValue("stop_marker");
                string stopMarker2 = "";              

                // Read here, after ProcessContainers may have written its computed size back into
                // the job.
                long maxContainerSize = Job.GetItemValueLong("max_container_size");

                using (StreamWriter sw = File.AppendText(fileName))
                {
                    string text = "\"LineNo\",\"ServiceSpeed\",\"SelectionCode\",\"InternationalSelectionCode\",\"Country\",\"StopMarker\"," + MailsortRecords.ColumnNames;
                    sw.WriteLine(text);

                    List<CountryRecord> nextCountryList = null;

                    string service = Job.GetItemValue("isort_service", "");

                    if (service == "Country Sort Low Volume" || service == "Country Sort High Volume")
                    {
                        // Country Sort services order here by SSC, then by country name, not by
                        // selection code as the report does.
                        nextCountryList = CountryList.OrderBy(x => x.SSC).ThenBy(x => x.CountryName).ToList();
                    }
                    else if (service == "Zone Sort")
                    {
                        nextCountryList = CountryList.OrderBy(x => x.InternationalSelectionCode).ToList();
                    }
                    else
                    {
                        nextCountryList = CountryList;
                    }

                    foreach (CountryRecord countryRecord in nextCountryList)
                    {
                        if (countryRecord.CountryCode != "")
                        {
                            // lineNo counts through the whole output, lineNo2 counts within the
                            // group and lineNo3 counts within the current container.
                            lineNo2 = 0;
                            lineNo3 = 0;
                            stopMarker2 = "";

                            foreach (MailsortRecord record in countryRecord.Records.OrderBy(x => x.Postcode))
                            {
                                lineNo++;
                                lineNo2++;
                                lineNo3++;

                                stopMarker2 = "";
                                // The last record of a group always closes a container and resets
                                // the container counter.
                                if (lineNo2 >= countryRecord.Records.Count)
                                {
                                    record.Stopmarker = true;
                                    stopMarker2 = stopMarker;
                                    lineNo3 = 0;
                                }

                                if (includeBagStopMarker == "Y")
                                {
                                    // With bag markers on, a container also closes every
                                    // maxContainerSize records: 7 records with a size of 3 get
                                    // markers at 3, 6 and 7. A size of 0 marks every record.
                                    if (lineNo3 >= maxContainerSize)
                                    {
                                        record.Stopmarker = true;
                                        stopMarker2 = stopMarker;
                                        lineNo3 = 0;
                                    }
                                }

                                // Prefix fields are written without quotes, and the record's
                                // RowData follows after the trailing comma.
                                text = string.Format("{0},{1},{2},{3},{4},{5},",
                                                                 lineNo.ToString(),
                                                                 countryRecord.ServiceLevelName,
                                                                 countryRecord.SSC,
                                                                 countryRecord.InternationalSelectionCode,
                                                                 countryRecord.CountryName,
                                                                 stopMarker2);

                                text += record.RowData;                                

                                sw.WriteLine(text);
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
        /// Works out the container size, then each group's total weight in grams and its container
        /// count, and writes the size back to the job as max_container_size. Nothing happens when
        /// CountryList is empty.
        /// </summary>
        public void ProcessContainers()
        {
            // Number of containers

            long itemWeightGrams = Job.GetItemValueLong("item_weight");
            long maxContainerWeightGrams = Job.GetItemValueLong("max_container_weight");
            long maxContainerSize = Job.GetItemValueLong("max_container_size");

            string maxContainerSizeAuto = Job.GetItemValue("max_container_size_auto", "Y");

            if (CountryList.Count > 0)
            {
                if (itemWeightGrams > 0)
                {
                    // The size is derived from weights when none is set or auto is Y: 11100 g over
                    // 50 g items gives floor(222) = 222 per container. With an item weight of 0,
                    // the configured size is kept.
                    if (maxContainerSize == 0 || maxContainerSizeAuto == "Y")
                    {
                        maxContainerSize = Convert.ToInt64(Math.Floor((double)maxContainerWeightGrams / (double)itemWeightGrams));
                    }
                }

                foreach (CountryRecord countryRecord in CountryList)
                {
                    // Item weight times item count, so 250 items of 50 g give 12500 g.
                    countryRecord.TotalWeight = itemWeightGrams * countryRecord.Records.Count;
                    // Example: 250 items at 222 per container gives ceiling(1.13) = 2 containers.
                    // A size of 0 counts each item as its own container, matching the bag markers.
                    countryRecord.ContainerCount = maxContainerSize > 0 ? Convert.ToInt64(Math.Ceiling((double)countryRecord.Records.Count / (double)maxContainerSize)) : countryRecord.Records.Count;
                }

                // Written back so that WriteAddresses marks bags at the same size used for these
                // counts.
                Job.SetItemValue("max_container_size", maxContainerSize.ToString());
            }
        }
    }
}
