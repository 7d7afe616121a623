/*
 * Downloads reference tables from the Hlp.UrlIxleLix site into local work folders, parses them
 * into in-memory lists, and answers lookups by selection code, postcode, post town or area against
 * those lists. The constructor refreshes the versions parameter file and keeps the previous copy
 * as a fallback. LoadData then turns the SSC and CFL version strings into folder names, downloads
 * into those folders and fills every list. Each list field starts null and is filled by its Load
 * method. Most Get methods load their list on first use, while GetSortFL, GetMechFL and
 * GetCFLVersionNumber need it loaded already. Record lookups that find nothing return a new empty
 * record instead of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;

namespace IxleLix
{
	/// <summary>
	/// Holds one loaded set of tables. The public list fields are the shared state: the Get methods
	/// read them and the Load methods replace them with new lists.
	/// </summary>
	class SystemData
	{
		/// <summary>
		/// Parsed from MSO_Versions.XML in the work files folder by the constructor; its
		/// SelectionFiles/Mailsort parameter supplies the first value of FolderMailsort.
		/// </summary>
		public Parameters VersionParameters;
		/// <summary>
		/// Rows of SORTA.TXT, or of SORTAZ.DAT with a Zone when Selectiontype is wholesale. Null
		/// means not loaded yet. An empty list means a load was tried and read nothing, and the
		/// lazy lookups do not retry it.
		/// </summary>
		public List<Sort1Record> Sort1;
		/// <summary>
		/// Type 2 rows of SORTB. One LoadSORTB call fills this list and Sort3 together.
		/// </summary>
		public List<Sort2Record> Sort2;
		public List<Sort3Record> Sort3;
		/// <summary>
		/// Type 4 rows of SORTC, searched by post town.
		/// </summary>
		public List<Sort4Record> Sort4;
		/// <summary>
		/// Type 5 rows of SORTD, area code to area name; Sort6 takes the type 6 rows of the same
		/// file.
		/// </summary>
		public List<Sort5Record> Sort5;
		public List<Sort6Record> Sort6;
        /// <summary>
        /// Fixed-width rows of SORTFL.TXT from the CFL folder. MechFL holds MECHFL.TXT in the same
        /// layout plus the owning office column.
        /// </summary>
        public List<FLRecord> SortFL;
        public List<FLRecord> MechFL;
        /// <summary>
        /// Maps each selection code to its 48-way code. Sort49 uses the same record type, with the
        /// 49-way code stored in SSC48.
        /// </summary>
        public List<Sort48Record> Sort48;
        public List<Sort48Record> Sort49;
        /// <summary>
        /// Rows of cage_break_codes.csv, without the first line.
        /// </summary>
        public List<CageBreakRecord> CageBreaks;
		
        /// <summary>
        /// Release strings that LoadData() turns into folder names: '2013R3' gives FolderMailsort
        /// '2013_r3_db' and FolderCFL '2013_r3_cfl'.
        /// </summary>
        public string VersionSSC = "2013R3";
        public string VersionCFL = "2013R3";
        
        /// <summary>
        /// Root for all downloaded selection data; each release gets its own subfolder beneath it.
        /// </summary>
        public string FolderSelectionFiles = Hlp.WorkFilesFolder + "\\Royal Mail\\Selection Files";
        public string FolderPricingFiles = Hlp.WorkFilesFolder + "\\Royal Mail\\Pricing Files";
        /// <summary>
        /// Set first by the constructor from the versions file, then overwritten by LoadData() from
        /// VersionSSC.
        /// </summary>
        public string FolderMailsort = "";
        public string FolderCFL = "";
        /// <summary>
        /// LoadData() sets this equal to FolderMailsort; it names the release subfolder under
        /// Wholesale that holds SORTAZ.DAT.
        /// </summary>
        public string FolderWholesale = "";
        /// <summary>
        /// Name of the pricing parameter file that LoadPricingData reads from the Pricing work
        /// folder.
        /// </summary>
        public string FilePricing = "";
        /// <summary>
        /// GetSort1 compares this with the exact lower-case text 'wholesale'. Any other value,
        /// including the empty default, selects the SORTA path.
        /// </summary>
        public string Selectiontype = "";

        //************************************************************************
        //************************************************************************
        //************************************************************************
		public SystemData()
		{
			// Clears the shared dialog message, then refreshes the versions file. The existing
			// file is copied to the cache name and deleted before the download, so afterwards the
			// file's absence shows that the download did not produce it.
			Hlp.DialogMessage = "";

            VersionParameters = new Parameters();
            string fileVP = Hlp.WorkFilesFolder + "\\MSO_Versions.XML";
            string fileVPCache = Hlp.WorkFilesFolder + "\\MSO_Versions_cache.XML";
            
            // The download target is taken from FileName, so FileName must be set before
            // DownloadVersionParameters runs.
            VersionParameters.FileName = fileVP;
            if(File.Exists(fileVP))
            {
                Hlp.DeleteFile(fileVPCache);
                File.Copy(fileVP, fileVPCache, true);
                Hlp.DeleteFile(fileVP);
            }
            
            DownloadVersionParameters();

            // When the download left no file, the previous copy comes back from the cache. On a
            // first run with no download, neither file exists and no copy is made.
            if (!File.Exists(fileVP) && File.Exists(fileVPCache))
            {
                File.Copy(fileVPCache, fileVP, true);
            }

            // Only a non-empty parameter set is read. With zero parameters, FolderMailsort keeps
            // its empty default until LoadData sets it.
            VersionParameters.Load();
            if (VersionParameters.Count > 0)
            {
                DateTime nowDate = DateTime.Now;
                Hlp.FormatDate(nowDate);

                Parameter selectionFiles = VersionParameters.GetParameter("SelectionFiles", "Mailsort");
                FolderMailsort = selectionFiles.GetItemValue("Folder");
            }
		}

        //************************************************************************
        //************************************************************************
        //************************************************************************
        private void downloadFiles()
        {
            // The selection, 48/49-way and cage break files all go into the SSC release folder;
            // only the CFL files use FolderCFL. Both folder fields must be set first, which
            // LoadData does.
            DownloadSelectionFilesMailsort(FolderMailsort);
            Download48WaySort(FolderMailsort);
            DownloadCageBreaks(FolderMailsort);
            DownloadSelectionFilesCFL(FolderCFL);
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void LoadData(string versionSSC, string versionCFL)
        {
            // Both versions are stored before the parameterless overload runs, because that
            // overload reads them to build the folder names.
            VersionSSC = versionSSC;
            VersionCFL = versionCFL;
            LoadData();
        }
        
        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void LoadData()
        {
            // Example: VersionSSC '2013R3' becomes '2013_r3_db'. Every capital R is replaced, and
            // the result serves both as a URL path segment and as a local subfolder name.
            FolderMailsort = VersionSSC.Replace("R", "_r") + "_db";
            FolderCFL = VersionCFL.Replace("R", "_r") + "_cfl";
            FolderWholesale = FolderMailsort;
            // The downloads run before the loads, so each Load method reads from the folder just
            // filled for this release.
            downloadFiles();
            // Services from the product list are appended to the shared Hlp.Mailsort.Services
            // list.
            LoadProductList();
            // Each Load method assigns a new list to its field, so rows from an earlier load of
            // that list are not kept.
            LoadSORTA(FolderMailsort);
            LoadSORTB(FolderMailsort);
            LoadSORTC(FolderMailsort);
            LoadSORTD(FolderMailsort);
            LoadSORT48(FolderMailsort);
            LoadSORT49(FolderMailsort);
            LoadSORTFL(FolderCFL);
            LoadMechFL(FolderCFL);
            LoadSORT48(FolderMailsort);
            LoadCageBreaks(FolderMailsort);
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public SystemData Clone()
        {
            // MemberwiseClone is shallow: the copy shares the same list and Parameters objects
            // with the original, so rows changed through one are seen through the other. Assigning
            // a field, as ResetSortLists or a Load method does, affects only the object it is
            // called on.
            return (SystemData)this.MemberwiseClone();
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void DownloadVersionParameters()
        {
            // Fetches the versions XML from the site into VersionParameters.FileName. The
            // constructor checks for that file afterwards to know whether the download produced
            // it.
            Hlp.DownloadWebFile(Hlp.UrlIxleLix + "/content/system_data_files/mso_versions.XML",
                VersionParameters.FileName, false);
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void DownloadSelectionFilesMailsort(string selectionFileLocation)
        {
            // Makes sure the base folder and the release subfolder exist. For the location
            // '2013_r3_db' the files land in FolderSelectionFiles\2013_r3_db.
            string dFolder = FolderSelectionFiles;
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            dFolder += "\\" + selectionFileLocation;
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            if (Directory.Exists(dFolder))
            {
                // The same location string is the URL path segment, so the local layout mirrors
                // the server layout file for file.
                string url = Hlp.UrlIxleLix + "/content/system_data_files/" + selectionFileLocation;

                // Five files are fetched on every call, the readme and SORTA to SORTD, each saved
                // under its own name in the release folder.
                Hlp.DownloadWebFile(url + "/README.TXT", dFolder + "\\README.TXT", false);
                Hlp.DownloadWebFile(url + "/SORTA.TXT", dFolder + "\\SORTA.TXT", false);
                Hlp.DownloadWebFile(url + "/SORTB.TXT", dFolder + "\\SORTB.TXT", false);
                Hlp.DownloadWebFile(url + "/SORTC.TXT", dFolder + "\\SORTC.TXT", false);
                Hlp.DownloadWebFile(url + "/SORTD.TXT", dFolder + "\\SORTD.TXT", false);
            }
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void DownloadSelectionFilesCFL(string selectionFileLocation)
        {
            // Same layout as the SSC download, but for the CFL release folder. It fetches the
            // readme, MECHFL.TXT and SORTFL.TXT, which LoadMechFL and LoadSORTFL read.
            string dFolder = FolderSelectionFiles;
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            dFolder += "\\" + selectionFileLocation;
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            if (Directory.Exists(dFolder))
            {
                string url = Hlp.UrlIxleLix + "/content/system_data_files/" + selectionFileLocation;
                
                Hlp.DownloadWebFile(url + "/README.TXT", dFolder + "\\README.TXT", false);
                Hlp.DownloadWebFile(url + "/MECHFL.TXT", dFolder + "\\MECHFL.TXT", false);
                Hlp.DownloadWebFile(url + "/SORTFL.TXT", dFolder + "\\SORTFL.TXT", false);
            }
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void DownloadSelectionFilesWholesale(string selectionFileLocation)
        {
            // Wholesale data lives one level deeper, under Selection Files\Wholesale\<location>.
            // That is the folder GetSort1 reaches by passing 'Wholesale\' plus FolderWholesale to
            // LoadSORTAZ.
            string dFolder = Hlp.WorkFilesFolder + "\\Royal Mail\\Selection Files\\Wholesale";
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            dFolder += "\\" + selectionFileLocation;
            // The download runs while the release folder lacks its SORTAZ.DAT, so a folder left
            // empty by a failed download is filled on a later call.
            if (!File.Exists(dFolder + "\\SORTAZ.DAT"))
            {
                // CreateDirectory also creates any missing parent folders and does nothing if the
                // folder already exists.
                Directory.CreateDirectory(dFolder);

                if (Directory.Exists(dFolder))
                {
                    // The server holds each wholesale release as one archive named after the
                    // location, for example '2013_r3_db.zip'.
                    string file = selectionFileLocation + ".zip";
                    string url = Hlp.UrlIxleLix + "/content/system_data_files/wholesale/" + file;
                    Hlp.DownloadWebFile(url, dFolder + "\\"+file, true);

                    file = dFolder + "\\" + file;
                    // The archive is unpacked and deleted only if it is actually on disk. After
                    // success the folder holds the extracted files and no zip.
                    if(Hlp.FileExists(file))
                    {
                        Hlp.ZipUnzipFolder(file, dFolder);
                        Hlp.DeleteFile(file);
                    }
                }
            }
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void DownloadMailsortPricingXXX(string @file)
        {
            // Fetches one named file from the pricing path on the site into the local Pricing
            // folder, keeping its name.
            string dFolder = Hlp.WorkFilesFolder + "\\Royal Mail\\Pricing";
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            if (Directory.Exists(dFolder))
            {
                string url = Hlp.UrlIxleLix + "/content/system_data_files/pricing/" + file;
                Hlp.DownloadWebFile(url, dFolder + "\\" + file, false);
            }
        }
		
        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void LoadProductList()
        {
            // The version tag appears in both the pointer file name and the XML name: 'v1' gives
            // productlist_v1.txt and productlist_v1_<content>.xml.
            string productlistVersion = "v1";
            string dFolder = Hlp.WorkFilesFolder + "\\Royal Mail\\Pricing";
            string fileProductList = "";
            String result = "";
            // Any failure in this block ends the method quietly; services added before the failure
            // stay in the list.
            try
            {
                if (!Directory.Exists(dFolder))
                {
                    Directory.CreateDirectory(dFolder);
                }
                if (Directory.Exists(dFolder))
                {
                    // Old files in the Pricing folder are cleared before the new pointer file is
                    // fetched.
                    Hlp.Housekeeping_ClearOldFilesFolders(dFolder, 30);
                    fileProductList = dFolder + "\\productlist_" + productlistVersion + ".txt";
                    string url = Hlp.UrlIxleLix + "/content/system_data_files/productList/productlist_" + productlistVersion + ".txt";
                    Hlp.DownloadWebFile(url, fileProductList, true);
                    if (Hlp.FileExists(fileProductList))
                    {
                        // The text of the pointer file is read and used as the suffix that names
                        // the current XML product list.
                        result = Hlp.GetURLContent(fileProductList);
                    }

                    // An empty suffix, or one containing 'Error', stops here and leaves the
                    // service list unchanged.
                    if (result != "" && !result.Contains("Error"))
                    {
                        fileProductList = "productlist_" + productlistVersion + "_" + result + ".xml";
                        // The XML for a given suffix is fetched only when it is not already on
                        // disk, so a suffix seen before reuses the local copy.
                        if (!Hlp.FileExists(dFolder + "\\" + fileProductList))
                        {
                            Hlp.DownloadWebFile(Hlp.UrlIxleLix + "/content/system_data_files/productList/" + fileProductList, dFolder + "\\" + fileProductList, false);
                        }
                        if (Hlp.FileExists(dFolder + "\\" + fileProductList))
                        {    
                            System.Xml.Serialization.XmlSerializer reader =
                                new System.Xml.Serialization.XmlSerializer(typeof(DesktopProductList));
                            DesktopProductList dpl = null;
                            using (System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(dFolder + "\\" + fileProductList))
                            {
                                dpl = (DesktopProductList)reader.Deserialize(xreader);
                                // Each product becomes one service. The two tray discounts are
                                // list-level values and are copied onto every service.
                                foreach (DesktopProduct p in dpl.Products)
                                {
                                    MailsortService mailsortService = new MailsortService();
                                    mailsortService.ServiceID = p.ProductID;
                                    mailsortService.ServiceType = p.Category;
                                    mailsortService.SortOption = p.SortingType;
                                    mailsortService.ClassCode = p.Service;
                                    mailsortService.ClassName = p.ServiceCode;
                                    mailsortService.BarcodeOption = p.BarcodeOption;
                                    mailsortService.MailmarkSAPCode = p.MailmarkSAPCode;
                                    mailsortService.DiscountTrayLetters = dpl.DiscountTrayLetters;
                                    mailsortService.DiscountTrayLargeLetters = dpl.DiscountTrayLargeLetters;

                                    // Appended to the shared service list; nothing in this method
                                    // clears that list first.
                                    Hlp.Mailsort.Services.Add(mailsortService);
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {
            
            }
        }
        
        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void Download48WaySort(string selectionFileLocation)
        {
            // Both sort maps go into the SSC release folder. LoadSORT49 skips a missing 49-way
            // file, while LoadSORT48 ends with an empty list when its file is missing.
            string dFolder = FolderSelectionFiles;
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            dFolder += "\\" + selectionFileLocation;
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            if (Directory.Exists(dFolder))
            {
                string url = Hlp.UrlIxleLix + "/content/system_data_files/" + selectionFileLocation;
                Hlp.DownloadWebFile(url + "/48_way_sort.csv", dFolder + "\\48_way_sort.csv", false);
                Hlp.DownloadWebFile(url + "/49_way_sort.csv", dFolder + "\\49_way_sort.csv", false);
            }
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void DownloadCageBreaks(string selectionFileLocation)
        {
            string dFolder = FolderSelectionFiles;
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            dFolder += "\\" + selectionFileLocation;
            if (!Directory.Exists(dFolder))
            {
                Directory.CreateDirectory(dFolder);
            }
            if (Directory.Exists(dFolder))
            {
                // The cage break file sits in the same SSC release folder as the selection files,
                // and LoadCageBreaks reads it from there.
                string url = Hlp.UrlIxleLix + "/content/system_data_files/" + selectionFileLocation + "/cage_break_codes.csv";
                Hlp.DownloadWebFile(url, dFolder + "\\cage_break_codes.csv", false);
            }
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public long LoadSORTA(string folder)
		{
			// Returns the number of non-blank lines read, or 0 when the file cannot be opened or
			// read.
			long records = 0;
			
			try
			{
				// The list is created before the file is opened, so a missing file leaves an empty
				// list rather than null, and the lazy lookups do not try again.
				this.Sort1 = new List<Sort1Record>();
				
                StreamReader file = new StreamReader(FolderSelectionFiles + "\\" + folder + "\\SORTA.TXT");
				
				int filerec = 0;
                string[] item = null;

				while (!file.EndOfStream)
				{
					// Lines that are empty after trimming are skipped and not counted.
					string line = file.ReadLine().Trim();
					
					if (line.Length > 0)
					{
                        // Double quotes are removed and the line is split on every comma. Example:
                        // '"A","AB1","2","123"' gives A, AB1, 2 and 123.
                        line = line.Replace("\"", "");
                        item = line.Split(',');

                        Sort1Record s1 = new Sort1Record();
                        // A short row or a non-numeric code throws here. The empty catch keeps the
                        // fields set before the failure, and the row is still added and counted.
                        try
                        {
                            s1.RecordType = item[0];
                            s1.OutwardPostcode = item[1];
                            s1.InwardSector = item[2];
                            s1.SelectionCode = Convert.ToInt64(item[3]);
                        }
                        catch { }

						this.Sort1.Add(s1);
						filerec += 1;
					}
				}

				// records is assigned only after the whole file has been read, so a failure
				// partway through returns 0 even though rows were added.
				records = filerec;
				
				file.Close();
				file.Dispose();
			}
			catch(Exception error1)
			{
				error1.ToString();
			}

			return records;
		}

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public long LoadSORTAZ(string folder)
        {
            // Makes sure the wholesale archive is downloaded and unpacked before reading. The
            // folder argument is the path below FolderSelectionFiles, as GetSort1 passes it.
            long records = 0;

            try
            {
                DownloadSelectionFilesWholesale(FolderWholesale);
                this.Sort1 = new List<Sort1Record>();

                // The path is FolderSelectionFiles plus the folder argument, so the argument must
                // carry the 'Wholesale\' prefix to reach the unpacked file.
                StreamReader file = new StreamReader(FolderSelectionFiles + "\\" + folder + "\\SORTAZ.DAT");

                int filerec = 0;
                string[] item = null;

                while (!file.EndOfStream)
                {
                    string line = file.ReadLine().Trim();

                    if (line.Length > 0)
                    {
                        line = line.Replace("\"", "");
                        item = line.Split(',');

                        Sort1Record s1 = new Sort1Record();
                        try
                        {
                            s1.RecordType = item[0];
                            s1.OutwardPostcode = item[1];
                            s1.InwardSector = item[2];
                            s1.SelectionCode = Convert.ToInt64(item[3]);
                            // The fifth column is the zone, the only field SORTAZ adds over SORTA.
                            // A four-column row leaves Zone unset and is still added.
                            s1.Zone = item[4];
                        }
                        catch { }

                        this.Sort1.Add(s1);
                        filerec += 1;
                    }
                }

                records = filerec;

                file.Close();
                file.Dispose();
            }
            catch (Exception error1)
            {
                error1.ToString();
            }

            return records;
        }

        //************************************************************************
		//************************************************************************
		//************************************************************************
		public long LoadSORTB(string folder)
		{
			// Reads SORTB and fills Sort2 and Sort3 together in one pass.
			long records = 0;

			try
			{
				this.Sort2 = new List<Sort2Record>();
				this.Sort3 = new List<Sort3Record>();
				
                // The .TXT name is tried first. If it is absent, the .DAT name is used, so the
                // same method reads either form.
                string fileSORTBName = FolderSelectionFiles + "\\" + folder + "\\SORTB.TXT";
                if(!Hlp.FileExists(fileSORTBName))
                    fileSORTBName = FolderSelectionFiles + "\\" + folder + "\\SORTB.DAT";
                
                StreamReader file = new StreamReader(fileSORTBName);
				
				int filerec = 0;
				string[] item = null;

				while (!file.EndOfStream)
				{
					string line = file.ReadLine().Trim();
					
					if (line.Length > 0)
					{
						// Split through Hlp.SplitSpecial rather than a plain comma split, and no
						// quotes are stripped first, unlike the other readers.
						item = Hlp.SplitSpecial(line, ",");

                        string recordType = item[0];

                        // Only types 2 and 3 are kept, but lines of other types are still counted.
                        // There is no per-row catch, so a non-numeric code ends the whole load and
                        // the lists keep only the rows before it.
                        if (recordType == "2")
                        {
                            Sort2Record s2 = new Sort2Record();
                            s2.SelectionCode = Convert.ToInt64(item[1]);
                            s2.LabelText = item[2].Trim();
                            this.Sort2.Add(s2);
                        }
                        else if (recordType == "3")
                        {
                            Sort3Record s3 = new Sort3Record();
                            s3.SelectionCode = Convert.ToInt64(item[1]);
                            s3.LabelText = item[2].Trim();
                            // SortSequence is kept as text, exactly as split.
                            s3.SortSequence = item[3];
                            this.Sort3.Add(s3);
                        }

                        filerec++;
					}
				}

				records = filerec;
                file.Close();
                file.Dispose();
			}
			catch(Exception error1)
			{
				error1.ToString();
			}

			return records;
		}

		//************************************************************************
		//************************************************************************
		//************************************************************************
		public long LoadSORTC(string folder)
		{
			long records = 0;
			
			try
			{
				this.Sort4 = new List<Sort4Record>();
				
                // Only type 4 rows are kept. Here the post town is in the second column and the
                // code in the third, the reverse of the SORTA column order.
                string fileSORTCName = FolderSelectionFiles + "\\" + folder + "\\SORTC.TXT";
                if (!Hlp.FileExists(fileSORTCName))
                    fileSORTCName = FolderSelectionFiles + "\\" + folder + "\\SORTC.DAT";

                StreamReader file = new StreamReader(fileSORTCName);

                int filerec = 0;
                string[] item = null;

                while (!file.EndOfStream)
				{
					string line = file.ReadLine().Trim();
					
					if (line.Length > 0)
					{
                        line = line.Replace("\"", "");
                        item = line.Split(',');

                        string recordType = item[0];

                        if (recordType == "4")
                        {
                            Sort4Record s4 = new Sort4Record();
                            // The town is trimmed but its case is left alone; GetSort4 upper-cases
                            // its argument before comparing.
                            s4.PostTown = item[1].Trim();
                            s4.SelectionCode = Convert.ToInt64(item[2]);
                            this.Sort4.Add(s4);
                        }
                        
                        filerec++;
					}
				}

				records = filerec;
				
				file.Close();
				file.Dispose();
			}
			catch(Exception error1)
			{
				error1.ToString();
			}

			return records;
		}
		
		//************************************************************************
		//************************************************************************
		//************************************************************************
		public long LoadSORTD(string folder)
		{
			long records = 0;
			
			try
			{
				// Type 5 rows name areas, and type 6 rows tie an area code to a selection code.
				// One pass over SORTD rebuilds both lists.
				this.Sort5 = new List<Sort5Record>();
				this.Sort6 = new List<Sort6Record>();
				
                string fileSORTDName = FolderSelectionFiles + "\\" + folder + "\\SORTD.TXT";
                if (!Hlp.FileExists(fileSORTDName))
                    fileSORTDName = FolderSelectionFiles + "\\" + folder + "\\SORTD.DAT";

                StreamReader file = new StreamReader(fileSORTDName);
				
				int filerec = 0;
				string[] item = null;

				while (!file.EndOfStream)
				{
					string line = file.ReadLine().Trim();
					
					if (line.Length > 0)
					{
                        line = line.Replace("\"", "");
						item = line.Split(',');

                        string recordType = item[0];

                        if (recordType == "5")
						{
							Sort5Record s5 = new Sort5Record();
							s5.AreaCode = item[1].Trim();
							s5.AreaName = item[2].Trim();
							this.Sort5.Add(s5);
						}
						else if (recordType == "6")
						{
							Sort6Record s6 = new Sort6Record();
							s6.AreaCode = item[1].Trim();
							s6.SelectionCode = Convert.ToInt64(item[2]);
							this.Sort6.Add(s6);
						}

						filerec++;
					}
				}

				records = filerec;
				
				file.Close();
				file.Dispose();
			}
			catch(Exception error1)
			{
				error1.ToString();
			}

			return records;
		}
        
        //************************************************************************
		//************************************************************************
		//************************************************************************
		public long LoadSORTFL(string folder)
		{
			// Fixed-width file: each field is cut out by character position, not by a delimiter.
			long records = 0;
			
			try
			{
				this.SortFL = new List<FLRecord>();


                // SORTFL has no .DAT fallback and no header handling; every non-blank line is a
                // record.
                StreamReader file = new StreamReader(FolderSelectionFiles + "\\" + folder + "\\SORTFL.TXT");
				
				int filerec = 0;

                while (!file.EndOfStream)
                {
                    string line = file.ReadLine().Trim();

                    if (line.Length > 0)
                    {
                        FLRecord fl = new FLRecord();
                        try
                        {
                            // Positions: 0-1 version, 2-6 selection code, 7-16 mail option, 17-31
                            // item format, 32 delivery speed, 53-77 processing office, 78-91
                            // description, 92 alpha code, 93-94 MCSC. A full row needs 95
                            // characters. A shorter row throws at the first field past its end and
                            // keeps the fields before it.
                            fl.VersionID = Convert.ToInt64(line.Substring(0, 2));
                            fl.SelectionCode = Convert.ToInt64(line.Substring(2, 5));
                            fl.MailOption = line.Substring(7, 10).Trim();
                            fl.ItemFormat = line.Substring(17, 15).Trim();
                            fl.DeliverySpeed = Convert.ToInt64(line.Substring(32, 1));
                            fl.ProcessingDestinationOffice = line.Substring(53, 25).Trim();
                            fl.DestinationDescription = line.Substring(78, 14).Trim();
                            fl.AlphaCode = line.Substring(92, 1).Trim();
                            fl.MCSC = line.Substring(93, 2).Trim();
                        }
                        catch { }

                        // Rows are added even when parsing stopped partway, so a lookup can match
                        // a row that has only its leading fields set.
                        this.SortFL.Add(fl);

                        filerec++;
                    }
                }

				records = filerec;
				
				file.Close();
				file.Dispose();
			}
			catch(Exception error1)
			{
				error1.ToString();
			}

			return records;
		}

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public long LoadMechFL(string folder)
        {
            // Same layout as SORTFL, except that positions 33-52 are also read, as the owning
            // destination office.
            long records = 0;

            try
            {
                this.MechFL = new List<FLRecord>();


                StreamReader file = new StreamReader(FolderSelectionFiles + "\\" + folder + "\\MECHFL.TXT");

                int filerec = 0;

                while (!file.EndOfStream)
                {
                    string line = file.ReadLine().Trim();

                    if (line.Length > 0)
                    {
                        FLRecord fl = new FLRecord();
                        try
                        {
                            fl.VersionID = Convert.ToInt64(line.Substring(0, 2));
                            fl.SelectionCode = Convert.ToInt64(line.Substring(2, 5));
                            fl.MailOption = line.Substring(7, 10).Trim();
                            fl.ItemFormat = line.Substring(17, 15).Trim();
                            fl.DeliverySpeed = Convert.ToInt64(line.Substring(32, 1));
                            fl.OwningDestinationOffice = line.Substring(33, 20).Trim();
                            fl.ProcessingDestinationOffice = line.Substring(53, 25).Trim();
                            fl.DestinationDescription = line.Substring(78, 14).Trim();
                            fl.AlphaCode = line.Substring(92, 1).Trim();
                            fl.MCSC = line.Substring(93, 2).Trim();
                        }
                        catch { }

                        this.MechFL.Add(fl);

                        filerec++;
                    }
                }

                records = filerec;

                file.Close();
                file.Dispose();
            }
            catch (Exception error1)
            {
                error1.ToString();
            }

            return records;
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public long LoadSORT48(string folder)
        {
            // The header is skipped only when it is exactly 'SSC86,SSC48'. Every other line, blank
            // ones included, must hold two integers, or the load stops in the outer catch and
            // returns 0.
            long records = 0;

            try
            {
                this.Sort48 = new List<Sort48Record>();

                StreamReader file = new StreamReader(FolderSelectionFiles + "\\" + folder + "\\48_way_sort.csv");

                int filerec = 0;
                string[] item = null;

                while (!file.EndOfStream)
                {
                    string line = file.ReadLine().Trim();

                    if(line != "SSC86,SSC48")
                    {
                        item = line.Split(',');
                        Sort48Record p = new Sort48Record();
                        // Example: the line '12345,7' stores SSC 12345 with SSC48 7.
                        p.SSC = Convert.ToInt64(item[0]);
                        p.SSC48 = Convert.ToInt64(item[1]);
                        this.Sort48.Add(p);
                        filerec++;
                    }
                }
                records = filerec;

                file.Close();
                file.Dispose();
            }
            catch (Exception error1)
            {
                error1.ToString();
            }
            
            return records;
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public long LoadSORT49(string folder)
        {
            // A missing 49-way file is not treated as an error: the list stays empty and 0 is
            // returned. The skipped header here is 'SSC86,SSC49'.
            long records = 0;
            try
            {
                this.Sort49 = new List<Sort48Record>();

                string fileSORTBName = FolderSelectionFiles + "\\" + folder + "\\49_way_sort.csv";
                if (Hlp.FileExists(fileSORTBName))
                {
                    StreamReader file = new StreamReader(fileSORTBName);

                    int filerec = 0;
                    string[] item = null;

                    while (!file.EndOfStream)
                    {
                        string line = file.ReadLine().Trim();

                        if (line != "SSC86,SSC49")
                        {
                            item = line.Split(',');
                            Sort48Record p = new Sort48Record();
                            p.SSC = Convert.ToInt64(item[0]);
                            // The 49-way code goes into the SSC48 field, which
                            // GetSort49SelectionCode reads back.
                            p.SSC48 = Convert.ToInt64(item[1]);
                            this.Sort49.Add(p);
                            filerec++;
                        }
                    }
                    records = filerec;

                    file.Close();
                    file.Dispose();
                }
            }
            catch (Exception error1)
            {
                error1.ToString();
            }

            return records;
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public long LoadCageBreaks(string folder)
        {
            // The first line is always skipped, whatever it holds, because rows are skipped by
            // count rather than by content.
            long records = 0;
            try
            {
                this.CageBreaks = new List<CageBreakRecord>();

                string fileName = FolderSelectionFiles + "\\" + folder + "\\cage_break_codes.csv";
                if (Hlp.FileExists(fileName))
                {
                    StreamReader file = new StreamReader(fileName);

                    int filerec = 0;
                    string[] item = null;

                    while (!file.EndOfStream)
                    {
                        string line = file.ReadLine().Trim();
                        // filerec also counts the first line and blank lines, so a header plus
                        // three rows returns 4, while LoadSORT48 counts only data lines.
                        filerec++;

                        if (filerec > 1)
                        {
                            item = line.Split(',');
                            CageBreakRecord p = new CageBreakRecord();
                            p.SSCName = Convert.ToString(item[0]);
                            p.FromSSC = Convert.ToInt64(item[1]);
                            p.ToSSC = Convert.ToInt64(item[2]);
                            // A flag is true only for exactly 'Y'; 'y', 'N' or an empty field
                            // gives false.
                            p.Class1 = item[3].ToString() == "Y" ? true : false;
                            p.Class2 = item[4].ToString() == "Y" ? true : false;
                            p.ClassE = item[5].ToString() == "Y" ? true : false;
                            p.BagLabelCode = Convert.ToString(item[6]);
                            p.CageIdentifier = Convert.ToString(item[7]);
                            p.DistributionCentre = Convert.ToString(item[8]);
                            // Rows need at least ten columns. A shorter row throws into the outer
                            // catch and ends the load.
                            p.PostcodeAreas = Convert.ToString(item[9]);

                            this.CageBreaks.Add(p);
                        }
                    }
                    records = filerec;

                    file.Close();
                    file.Dispose();
                }
            }
            catch (Exception error1)
            {
                error1.ToString();
            }

            return records;
        }


		//************************************************************************
		//************************************************************************
		//************************************************************************
		private void LoadPricingData()
		{
			// Sorts each pricing parameter into one of five sets by its Group. It then overwrites
			// Group with the parameter's ServiceID, so all rows for one service can be joined.
			Parameters paramService = new Parameters();
            Parameters paramPIP = new Parameters();
            Parameters paramVRD = new Parameters();
            Parameters paramOther = new Parameters();
            Parameters paramLetterFormat = new Parameters();

			Parameters paramPricing = new Parameters();
            // FilePricing must be set before this runs. The file is read from the local Pricing
            // folder only; nothing is downloaded here.
            paramPricing.FileName = Hlp.WorkFilesFolder + "\\Royal Mail\\Pricing\\" + FilePricing;
            paramPricing.Load();

            foreach (Parameter item in paramPricing)
            {
                // Group is overwritten in place, so after this loop the original category is known
                // only from the set the parameter went into. Example: a PIP row with ServiceID 101
                // and LetterFormat L ends with Group '101' and Name 'L'. Parameters in any other
                // group are ignored.
                if (item.Group == "Service")
                {
                    item.Group = item.GetItemValue("ServiceID");
                    paramService.Add(item);
                }
                else if (item.Group == "LetterFormat")
                {
                    item.Group = item.GetItemValue("ServiceID");
                    item.Name = item.GetItemValue("LetterFormat");
                    paramLetterFormat.Add(item);
                }
                else if (item.Group == "PIP")
                {
                    item.Group = item.GetItemValue("ServiceID");
                    item.Name = item.GetItemValue("LetterFormat");
                    paramPIP.Add(item);
                }
                else if (item.Group == "VRD")
                {
                    item.Group = item.GetItemValue("ServiceID");
                    item.Name = item.GetItemValue("LetterFormat");
                    paramVRD.Add(item);
                }
                else if (item.Group == "Other")
                {
                    item.Group = item.GetItemValue("ServiceID");
                    item.Name = item.GetItemValue("LetterFormat");
                    paramOther.Add(item);
                }
            }

            // Each Service parameter becomes one service. Its letter formats and three price
            // tables are attached by matching Group.
            foreach(Parameter ser in paramService)
            {
                MailsortService mSer = new MailsortService();
                mSer.ServiceID = ser.GetItemValueLong("ServiceID");
                mSer.ServiceType = ser.GetItemValue("ServiceType");
                mSer.SortOption = ser.GetItemValue("SortOption");
                mSer.ClassName = ser.GetItemValue("ClassName");
                mSer.ClassCode = ser.GetItemValueLong("ClassCode");
                mSer.BarcodeOption = ser.GetItemValue("BarcodeOption");
                mSer.MailmarkSAPCode = ser.GetItemValue("MailmarkSAPCode");

                // x.Group was rewritten to the ServiceID above, so this selects the rows whose
                // ServiceID text equals this service's.
                foreach (Parameter lFormat in paramLetterFormat.Where(x => x.Group == ser.Group))
                {
                    mSer.LetterFormats.Add(lFormat);
                }

                // PIP rows carry weight limit, price and extra price. The VRD and Other rows below
                // set only service type, item count and discount.
                foreach (Parameter pipR in paramPIP.Where(x => x.Group == ser.Group))
                {
                    MailsortServicePrice mPrice = new MailsortServicePrice();
                    mPrice.LetterFormat = pipR.Name;
                    mPrice.ServiceType = pipR.GetItemValue("ServiceType");
                    mPrice.WeightLimit = pipR.GetItemValueLong("WeightLimit");
                    mPrice.Items = pipR.GetItemValueLong("Items");
                    mPrice.Price = pipR.GetItemValueDouble("Price");
                    mPrice.PriceExtra = pipR.GetItemValueDouble("PriceExtra");
                    mPrice.Discount = pipR.GetItemValueDouble("Discount");
                    mSer.PricePIP.Add(mPrice);
                }

                foreach (Parameter vrdR in paramVRD.Where(x => x.Group == ser.Group))
                {
                    MailsortServicePrice mPrice = new MailsortServicePrice();
                    mPrice.LetterFormat = vrdR.Name;
                    mPrice.ServiceType = vrdR.GetItemValue("ServiceType");
                    mPrice.Items = vrdR.GetItemValueLong("Items");
                    mPrice.Discount = vrdR.GetItemValueDouble("Discount");
                    mSer.PriceVRD.Add(mPrice); 
                }

                foreach (Parameter oR in paramOther.Where(x => x.Group == ser.Group))
                {
                    MailsortServicePrice mPrice = new MailsortServicePrice();
                    mPrice.LetterFormat = oR.Name;
                    mPrice.ServiceType = oR.GetItemValue("ServiceType");
                    mPrice.Items = oR.GetItemValueLong("Items");
                    mPrice.Discount = oR.GetItemValueDouble("Discount");
                    mSer.PriceOther.Add(mPrice);
                }

                // Added to the same shared service list that LoadProductList appends to.
                Hlp.Mailsort.Services.Add(mSer);
            }

		}

		//************************************************************************
		//************************************************************************
		//************************************************************************
        public Sort1Record GetSort1(long selectionCode)
        {
            // Loads only while Sort1 is null. The wholesale path reads SORTAZ.DAT from the
            // Wholesale subfolder; any other Selectiontype reads SORTA.TXT from FolderMailsort.
            if (this.Sort1 == null)
            {
                if (Selectiontype == "wholesale")
                {
                    LoadSORTAZ("Wholesale\\" + FolderWholesale);
                }
                else
                {
                    LoadSORTA(FolderMailsort);
                }
            }
            Sort1Record s1 = null;
            if (this.Sort1.Count > 0)
            {
                // Find returns the first row with that code. When several postcode sectors share a
                // code, only the earliest in file order is returned.
                s1 = Sort1.Find(item => item.SelectionCode.Equals(selectionCode));
            }
            // A miss returns a new empty record, so callers never get null and must check the
            // fields instead.
            if (s1 == null)
                s1 = new Sort1Record();

            return s1;
		}

		//************************************************************************
		//************************************************************************
		//************************************************************************
		public Sort1Record GetSort1(string outwardPostcode, string inwardSector)
		{
            // The first lookup by postcode loads more than Sort1: the CFL tables and cage breaks
            // as well. On the wholesale path it also loads SORTB to SORTD from the wholesale
            // folder and the 48-way map from FolderMailsort.
            if (this.Sort1 == null)
            {
                if (Selectiontype == "wholesale")
                {
                    LoadSORTAZ("Wholesale\\" + FolderWholesale);
                    LoadSORTB("Wholesale\\" + FolderWholesale);
                    LoadSORTC("Wholesale\\" + FolderWholesale);
                    LoadSORTD("Wholesale\\" + FolderWholesale);
                    LoadSORT48(FolderMailsort);
                    LoadSORTFL(FolderCFL);
                    LoadMechFL(FolderCFL);
                    LoadSORT48(FolderMailsort);
                    LoadCageBreaks(FolderMailsort);
                }
                else
                {
                    LoadSORTA(FolderMailsort);
                    LoadSORTFL(FolderCFL);
                    LoadMechFL(FolderCFL);
                    LoadCageBreaks(FolderMailsort);
                }
            }

            Sort1Record s1 = null; 
			if(this.Sort1.Count > 0)
			{
                // Both parts must match exactly, case included; the arguments are not trimmed or
                // upper-cased.
                s1 = this.Sort1.Find(item => item.OutwardPostcode.Equals(outwardPostcode)
					&& item.InwardSector.Equals(inwardSector));
            }

			if (s1 == null)
				s1 = new Sort1Record();

			return s1;
		}

		//************************************************************************
		//************************************************************************
		//************************************************************************
		public Sort2Record GetSort2(long selectionCode)
		{
			Sort2Record s2 = null; 
            // When the list is not loaded yet, this call loads it before the search.
            if (this.Sort2 == null)
            {
				LoadSORTB(FolderMailsort);
            }
                // LoadSORTB assigns a new list before it opens the file, so Sort2 is non-null here
                // even when the file was missing.
                s2 = this.Sort2.Find(item => item.SelectionCode.Equals(selectionCode));
			
			if (s2 == null)
				s2 = new Sort2Record();
			
			return s2;
		}

		//************************************************************************
		//************************************************************************
		//************************************************************************
		public Sort3Record GetSort3(long selectionCode)
		{
			Sort3Record s3 = null;
			if (this.Sort3 == null)
			{
                // Loading for Sort3 also refills Sort2, since both come from SORTB in one pass.
                LoadSORTB(FolderMailsort);
            }
                s3 = this.Sort3.Find(item => item.SelectionCode.Equals(selectionCode));

			if (s3 == null)
				s3 = new Sort3Record();
			
			return s3;
		}

		//************************************************************************
		//************************************************************************
		//************************************************************************
		public Sort4Record GetSort4(string posttown)
		{
			Sort4Record s4 = null; 
			if (this.Sort4 == null)
			{
                LoadSORTC(FolderMailsort);
            }
                // The argument is upper-cased but the stored town is not, so 'York' finds a row
                // stored as 'YORK' but never one stored in mixed case. A null argument throws once
                // the list has any rows.
                s4 = this.Sort4.Find(item => item.PostTown.Equals(posttown.ToUpper()));

			if (s4 == null)
				s4 = new Sort4Record();

			return s4;
		}

		//************************************************************************
		//************************************************************************
		//************************************************************************
		public Sort5Record GetSort5(string areacode)
		{
			Sort5Record s5 = null;
			if (this.Sort5 == null)
			{
                LoadSORTD(FolderMailsort);
            }
				// Area codes are compared exactly, case included.
				s5 = this.Sort5.Find(item => item.AreaCode.Equals(areacode));
			if (s5 == null)
				s5 = new Sort5Record();

			return s5;
		}

		//************************************************************************
		//************************************************************************
		//************************************************************************
		public Sort6Record GetSort6(long selectionCode)
		{
			Sort6Record s6 = null;
			if (this.Sort6 == null)
			{
                LoadSORTD(FolderMailsort);
            }
                // Returns the first type 6 row that carries the selection code.
                s6 = this.Sort6.Find(item => item.SelectionCode.Equals(selectionCode));

			if (s6 == null)
				s6 = new Sort6Record();

			return s6;
		}

		//************************************************************************
		//************************************************************************
		//************************************************************************
		public bool IsSort4_Exception(string posttown)
		{
			// Matches only the listed spellings, case and hyphen included: 'Nottingham-Shire'
			// returns true but 'Nottingham-shire' false, and 'Northampton Shire' true but
			// 'Northampton shire' false. No trimming is done, and null falls through to false.
			bool exists = false;
			switch(posttown)
			{
				case "Buckinghamshire":
				case "Buckingham-shire":
				case "Buckingham shire":
				case "Gloucestershire":
				case "Gloucester-shire":
				case "Gloucester shire":
				case "Northamptonshire":
				case "Northampton-shire":
				case "Northampton Shire":
				case "Nottinghamshire":
				case "Nottingham-Shire":
				case "Nottingham Shire":
				case "Inverness-Shire":
				case "Inverness Shire":
					exists = true;
					break;
			}

			return exists;
		}

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public FLRecord GetSortFL(long selectionCode, string sortType, string letterType)
        {
            // No lazy load here. SortFL must already be filled by LoadData or by a postcode
            // GetSort1, or Find runs on null and throws NullReferenceException. Code, mail option
            // and item format must all match exactly.
            FLRecord s4 = null;
                s4 = SortFL.Find(item => item.SelectionCode.Equals(selectionCode) 
                    && item.MailOption.Equals(sortType)
                    && item.ItemFormat.Equals(letterType));

            if (s4 == null)
                s4 = new FLRecord();

            return s4;
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public FLRecord GetMechFL(long selectionCode, string mailOption, string itemFormat, long deliverySpeed)
        {
            // Same precondition as GetSortFL, with delivery speed as a fourth key; the stored
            // speed is the single digit at position 32.
            FLRecord s4 = null;
                s4 = MechFL.Find(item => item.SelectionCode.Equals(selectionCode)
                    && item.MailOption.Equals(mailOption)
                    && item.ItemFormat.Equals(itemFormat)
                    && item.DeliverySpeed.Equals(deliverySpeed)
                    );

            if (s4 == null)
                s4 = new FLRecord();

            return s4;
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public Sort48Record GetSort48(long selectionCode)
        {
            Sort48Record s48 = null;
            // On the first call this loads the table before the search, like the SORTB lookups.
            if (this.Sort48 == null)
            {
                LoadSORT48(FolderMailsort);
            }
                // Matches on the source code SSC, not on SSC48.
                s48 = Sort48.Find(item => item.SSC.Equals(selectionCode));

            if (s48 == null)
                s48 = new Sort48Record();

            return s48;
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public long GetSort48SelectionCode(long selectionCode)
        {
            // The input code is the fallback. It is returned unchanged when the table has no row
            // for it.
            long sc = selectionCode;
            if (this.Sort48 == null)
            {
                LoadSORT48(FolderMailsort);
            }
                try
                {
                    // On a miss, Find returns null and reading SSC48 throws; the catch absorbs it,
                    // so sc keeps the input. Example: with a row '12345,7', input 12345 returns 7
                    // and input 999 returns 999.
                    sc = Sort48.Find(item => item.SSC.Equals(selectionCode)).SSC48;
                }
                catch (Exception ex)
                {
                    string st = ex.Message;
                }

            return sc;
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public long GetSort49SelectionCode(long selectionCode)
        {
            long sc = selectionCode;
            if (this.Sort49 == null)
            {
                LoadSORT49(FolderMailsort);
            }
                try
                {
                    // Same fallback as the 48-way lookup, but reading Sort49. When the 49-way file
                    // was missing, the list is empty and every code comes back unchanged.
                    sc = Sort49.Find(item => item.SSC.Equals(selectionCode)).SSC48;
                }
                catch (Exception ex)
                {
                    string st = ex.Message;
                }

            return sc;
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public string GetCFLVersionNumber()
        {
            string versionNo = "";
            // Takes the version from the first SORTFL row only and returns it as text. An empty
            // list gives the empty string, and a null list throws.
            foreach (FLRecord fl in SortFL)
            {
                versionNo = fl.VersionID.ToString();
                break;
            }

            return versionNo;
        }

        //************************************************************************
        //************************************************************************
        //************************************************************************
        public void ResetSortLists()
        {
            // Sets every list to null so the lazy lookups reload on next use, for example after
            // Selectiontype or the version folders change. GetSortFL, GetMechFL and
            // GetCFLVersionNumber do not reload, so after a reset they need LoadData or a postcode
            // GetSort1 first. Only those two also reload CageBreaks.
            Sort1 = null;
            Sort2 = null;
            Sort3 = null;
            Sort4 = null;
            Sort5 = null;
            Sort6 = null;
            SortFL = null;
            MechFL = null;
            Sort48 = null;
            Sort49 = null;
            CageBreaks = null;
        }
    }
}
