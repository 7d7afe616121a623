/*
 * Runs one postal sorting job from a CSV import through to report and data files. InitValues
 * resolves the service and prepares the output folders, and ImportCsv loads the records into
 * MailsortRecords. Execute then runs, in order, an optional international pass, address matching,
 * DPS matching, selection building, statistics and costing, and report and file generation. The
 * stages pass their results to one another through public fields (Job, Jobs, Service,
 * MailsortRecords, ProcessSelections), so they only work in the order Execute calls them. Most
 * stages catch their own exceptions and report failure only by returning false, which stops the
 * later stages. The report methods fill text templates by replacing #token# placeholders, and the
 * address writers set per-record stop markers that the container label writers read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace IxleLix
{
    public class MailsortProcessing
    {
        /// <summary>
        /// HTML fragment put unchanged in place of the #version_info# token in the three HTML
        /// planning report methods.
        /// </summary>
        public string VersionInfo = "IxleLix 2016 - <a href=\"http://www.postplanner.example\" target=\"_blank\">www.postplanner.example</a>";
        /// <summary>
        /// HTML fragment put in place of the #accreditation# token in the same HTML planning
        /// reports.
        /// </summary>
        public string Accreditation = "<a href=\"http://www.royalmailtechnical.com/ssl/ssl_3.cfm\" target=\"_blank\">3rd March 2016</a>";

        /// <summary>
        /// Used as the prefix of every report title. Nothing in this class assigns it, so the
        /// caller must set it before Execute.
        /// </summary>
        public string JobID = "";
        /// <summary>
        /// One line written instead of records to addresses_not_matched.csv and
        /// addresses_post_towns_matched.csv when their Write flags are off. Those files still get
        /// their header row.
        /// </summary>
        public string TestModeMessage = "Data not available in test mode";

        /// <summary>
        /// Parameter store that is saved as job.xml. The caller must assign it. InitValues and
        /// Execute both point its FileName at ResultFilesFolder before Execute calls Save.
        /// </summary>
        public Parameters Jobs;
        /// <summary>
        /// The job's settings, held as named items that are read throughout (service_id, container,
        /// max_container_size and others). Totals such as container_count and eligible_total_items
        /// are also written back here. The caller must assign it before InitValues.
        /// </summary>
        public Parameter Job;
        /// <summary>
        /// The imported records. ImportCsv replaces this collection, Execute_ISort1 lends it to
        /// isort and takes back what isort returns, and the matching, selection and writer methods
        /// all read it afterwards.
        /// </summary>
        public MailsortRecords MailsortRecords;
        /// <summary>
        /// Built by Execute_Selections. Each selection holds its records, item and container
        /// counts, SortOrder, SelectionType and FLRecord, and every report and CSV writer iterates
        /// over it.
        /// </summary>
        public Selections ProcessSelections;
        /// <summary>
        /// Assigned only from the Dsa_UKMail container allocation in Execute_Part2. Nothing else
        /// here fills it.
        /// </summary>
        public Containers ProcessContainers;
        /// <summary>
        /// Looked up by service_id in InitValues. Its SortOption, BarcodeOption and ClassCode
        /// choose the branch taken in most stages and templates.
        /// </summary>
        public MailsortService Service;

        public bool IsOnlineProcessor = false;
        /// <summary>
        /// Passed to MinimumSelectionConversion on the Low Sort path. It also changes the
        /// Selections label in the HTML planning reports.
        /// </summary>
        public bool Use48WaySorting = false;
        /// <summary>
        /// When set, Execute adds a per-job completion record to Jobs. Execute_Part2 also writes
        /// the three dps_*.csv files, but only if DPS matching was still enabled or runDpsOnline is
        /// set.
        /// </summary>
        public bool IsMailmark = false;

        /// <summary>
        /// Copied from the job's eligible_total_items item at the end of Execute_Part2. By that
        /// point the unsorted path may already have filled that item in from
        /// eligible_mailsort_items.
        /// </summary>
        public long Eligible_total_items = 0;
        /// <summary>
        /// Number of container label lines written by writeContainerLabels. Execute_Part2 copies it
        /// into the job's container_count item.
        /// </summary>
        public long Container_count = 0;

        /// <summary>
        /// Root output folder. If it is empty, InitValues takes it from the job's
        /// result_files_folder item, and job.xml is written here.
        /// </summary>
        public String ResultFilesFolder = "";
        /// <summary>
        /// Folder that receives every report and CSV file. It defaults to a mailsort subfolder of
        /// ResultFilesFolder, and InitValues empties it on each run.
        /// </summary>
        public String MailsortFilesFolder = "";
        public String JobsFileName = "";

        /// <summary>
        /// Copied from Service by the planning report methods. writeAddresses and
        /// writeAddresses_sample read it to decide on barcodes, so a planning report must run
        /// before them, and Execute_Part2 orders the calls that way.
        /// </summary>
        string barcodeOption="";
        string sortOption="";

        // control params for Processor

        public bool WriteAddressesFile = false;
        /// <summary>
        /// Turns on the line listing reports in the sorted path. planningReport_xml is written
        /// together with them.
        /// </summary>
        public bool WriteLineListing = false;
        public bool WriteAddressesSampleFile = false;
        public bool WriteAddressesNotMatchedFile = false;
        public bool WriteAddressesPostTownsMatchedFile = false;
        /// <summary>
        /// Turns on the Dsa_UKMail container allocation and its import, item-level and address
        /// files in the sorted path. WriteUKMailSampleData adds a second address file limited to
        /// 200.
        /// </summary>
        public bool WriteUKMailData = false;
        public bool WriteUKMailSampleData = false;
        /// <summary>
        /// Turns on the container and cage label files. It also makes writeAddresses run its full
        /// pass, writing to a null stream if WriteAddressesFile is off, so that the records get the
        /// stop markers the label writers count.
        /// </summary>
        public bool WriteContainers = false;
        public bool WriteReportXML = false;
        public bool ProduceLabels = false;
        public bool AllowMailsort = false;
        public bool AllowMailmark = false;
        public bool AllowBarcoding = false;
        public bool AllowBarcodingOnline = false;
        public bool AllowMailsortUKMail = false;
        public bool AllowMailmarkUKMail = false;
        public bool DisablePifMatching = false;

        /// <summary>
        /// InitValues sets this for barcode services and Execute_DPS_Processor sets it too.
        /// Execute_DPS clears it when the job disables PIF matching, which also stops the dps_*.csv
        /// files later in Execute_Part2.
        /// </summary>
        public bool runDps = false;
        /// <summary>
        /// Not set in this class; it is read only as a second trigger, alongside runDps, for the
        /// dps_*.csv files.
        /// </summary>
        public bool runDpsOnline = false;
        /// <summary>
        /// Adds the international pass before domestic processing. It also adds its two selections
        /// in Execute_Selections and switches to the international planning report template.
        /// </summary>
        public bool runISort = false;
        /// <summary>
        /// Passed to the record import. It switches costing and the line listing to their
        /// mixed-weight variants and calls ProcessMixedWeights on the sorted selections.
        /// </summary>
        public bool runMixedWeights = false;

        /// <summary>
        /// International sorter kept after Execute_ISort1, so that Execute_ISort_Selections and
        /// planningReport_html_isort can later read its country list, service and version strings.
        /// </summary>
        private ISort isort;

        /// <summary>
        /// Leaves every field at its default. The caller assigns Job and Jobs, and optionally the
        /// folders and the Write, run and sort flags, before calling Execute or
        /// Execute_DPS_Processor.
        /// </summary>
        public MailsortProcessing()
        {
        }

        /// <summary>
        /// Prepares a run: it resolves Service from the job's service_id, raises runDps for barcode
        /// services, settles both output folders, creates them, empties the mailsort folder and
        /// points Jobs at job.xml. Job and Jobs must already be set, because this method does not
        /// create them.
        /// </summary>
        public void InitValues()
        {
            long service_id = Job.GetItemValueLong("service_id");
            Service = Hlp.Mailsort.GetService(service_id);

            // runDps is only ever raised here and never lowered. A value set by the caller for
            // other services survives until Execute_DPS clears it when PIF matching is disabled.
            if (Service.BarcodeOption == "Barcode" || Service.BarcodeOption == "Mailmark")
            {
                runDps = true;
            }

            // A folder the caller has already set wins over the job item. The same holds for
            // MailsortFilesFolder below, which derives from whichever root was chosen.
            if (ResultFilesFolder == "")
            {
                ResultFilesFolder = Job.GetItemValue("result_files_folder");
            }

            if (MailsortFilesFolder == "")
            {
                MailsortFilesFolder = ResultFilesFolder + "\\mailsort";
            }

            // Both folders are created before the mailsort folder is emptied. Emptying it drops
            // every file from an earlier run, so a run that fails partway leaves only the files it
            // reached.
            Hlp.CreateFolder(ResultFilesFolder);
            Hlp.CreateFolder(MailsortFilesFolder);
            Hlp.DeleteFolderContents(MailsortFilesFolder);

            JobsFileName = ResultFilesFolder + "\\job.xml";
            Jobs.FileName = JobsFileName;
        }

        /// <summary>
        /// Loads the job's data file into a new MailsortRecords and reports progress. It returns
        /// true only when at least one record was read. With zero records it shows an error message
        /// only if the import set ErrorNumber; otherwise it fails silently.
        /// </summary>
        public bool ImportCsv()
        {
            bool success = false;
            Hlp.SetProgressMessage("Data import started");
            Hlp.ProgressMessageWebsite = "Data import started";
            Hlp.DoEvents();

            MailsortRecords = new MailsortRecords();
            // The job's disable_pif_matching flag ("Y" or anything else, default "N") is stored on
            // the records. Execute_DPS later reads it to skip DPS matching.
            MailsortRecords.DisablePifMatching = Job.GetItemValue("disable_pif_matching", "N") == "Y" ? true : false;
            MailsortRecords.runMixedWeights = runMixedWeights;

            // Record cap passed to the import. Normal runs use this very large constant, and the
            // same constant is used as a selection minimum in Execute_Selections.
            long record_limit = 99999999999;

            // Only when the job's AllowApi item is exactly "TEST" does a positive
            // AllowApi_MaxRecords replace the cap. For example, a value of 50 passes 50, while 0
            // or a negative value keeps the large default.
            if (Job.GetItemValue("AllowApi") == "TEST")
            {
                long TestLimit = Job.GetItemValueLong("AllowApi_MaxRecords");
                
                if (TestLimit > 0)
                {
                    record_limit = TestLimit;
                }
            }

            string FileName = Job.GetItemValue("data_file_name");
            long records = MailsortRecords.ImportCsv(FileName, record_limit);

            // A positive count moves progress to 5. The error branch resets progress to 0 and
            // shows the import's error number and message.
            if (records > 0)
            {
                Hlp.ProgressPercent = 5;
                Hlp.SetProgressMessage(string.Format("Data import complete: {0} records", records.ToString()));
                success = true;
            }
            else if (MailsortRecords.ErrorNumber > 0)
            {
                Hlp.ProgressPercent = 0;
                Hlp.SetProgressMessage(string.Format("Error: {0} - {1}", MailsortRecords.ErrorNumber, MailsortRecords.ErrorMessage));
            }
            Hlp.DoEvents();

            return success;
        }

        /// <summary>
        /// Full sorted or unsorted run: InitValues, ImportCsv, the optional international pass,
        /// then Execute_Part1 and Execute_Part2. Job.xml is saved only when both parts succeed, and
        /// the method returns whether it got that far.
        /// </summary>
        public bool Execute()
        {
            bool success = false;
            InitValues();

            if (ImportCsv())
            {
                // The international pass runs before the record count check, so its result decides
                // what the domestic check sees. The domestic stages then work on the records isort
                // handed back.
                if (runISort)
                {
                    Execute_ISort1();
                }
                // Domestic processing needs more than two records. With two or fewer, Execute
                // returns false without running either part, and there is no progress message.
                // Execute_Part2 runs only if Execute_Part1 succeeded.
                if (MailsortRecords.Count > 2 && Execute_Part1() && Execute_Part2())
                {
                    // The Jobs file name is set again here, as in InitValues, so that Save writes
                    // to the result folder even if a stage changed ResultFilesFolder.
                    JobsFileName = ResultFilesFolder + "\\job.xml";
                    Jobs.FileName = JobsFileName;

                    // The completion record stores the current time and copies
                    // eligible_total_items from Job, so it must follow Execute_Part2, which may
                    // fill that item in.
                    if (IsMailmark)
                    {
                        Parameter mailmark = Jobs.GetParameter("Mailmark", Job.Name);
                        mailmark.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
                        mailmark.SetItemValue("eligible_total_items", Job.GetItemValue("eligible_total_items"));
                    }

                    // Saves the whole parameter store, including every value the stages wrote into
                    // Job. The "Processing complete" message depends only on AllowMailsort;
                    // success does not depend on it.
                    Jobs.Save(true);
                    if (AllowMailsort)
                    {
                        Hlp.SetProgressMessage("Processing complete");
                    }
                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// Runs the international sort. The records are lent to isort, which allocates them,
        /// assigns service levels, sorts its country list and builds containers, then writes its
        /// own country list and address files into the mailsort folder. What isort returns becomes
        /// MailsortRecords for the domestic stages. This method has no exception handling, so a
        /// failure propagates to the caller of Execute.
        /// </summary>
        public void Execute_ISort1()
        {
            isort = new ISort(Job);
            isort.MailsortRecords = MailsortRecords;
            // The field is cleared while isort holds the collection. isort is the collection's
            // only holder until it is taken back below.
            MailsortRecords = null;

            isort.AllocateISortA(true, true);
            isort.AllocateServiceLevel();
            isort.SortCountryList();
            isort.ProcessContainers();

            isort.WriteCountryList_csv(MailsortFilesFolder);
            isort.WriteAddresses(MailsortFilesFolder);

            // The collection isort hands back replaces the original, and the second message
            // reports its count as the items forwarded for domestic sorting.
            MailsortRecords = isort.MailsortRecords;
            Hlp.SetProgressMessage(String.Format("International Mailsort: {0} items accros {1} countries", isort.QualifyingItems, isort.QualifyingCountries));
            if (MailsortRecords.Count > 2)
            {
                Hlp.SetProgressMessage(String.Format("International Mailsort: Forwarding {0} items for Domestic Mailsort", MailsortRecords.Count));
            }
        }

        /// <summary>
        /// Adds the international totals as two extra selections. It sums record and container
        /// counts per country by service level "P" and "E", and creates a selection only for a
        /// level that has items. Execute_Selections calls it after ProcessContainers and before
        /// ProcessSortOrder, so these selections are sorted but not given containers by that step.
        /// </summary>
        public void Execute_ISort_Selections()
        {
            long eco1 = 0L;
            long eco2 = 0L;
            long pri1 = 0L;
            long pri2 = 0L;
            long other = 0L;
            long other2 = 0L;

            if (isort != null && isort.CountryList != null)
            {
                foreach (CountryRecord country in isort.CountryList)
                {
                    // Countries with any other service level, including "S", are summed into other
                    // but do not become a selection.
                    if (country.ServiceLevel == "P")
                    {
                        pri1 += country.Records.Count;
                        pri2 += country.ContainerCount;
                    }
                    else if (country.ServiceLevel == "E")
                    {
                        eco1 += country.Records.Count;
                        eco2 += country.ContainerCount;
                    }
                    else if (country.ServiceLevel == "S")
                    {
                        other += country.Records.Count;
                        other2 += country.ContainerCount;
                    }
                }

                // Every item is costed at the job's item_weight. For example, 120 priority items
                // at item_weight 95 give a TotalWeight of 120 * 95 = 11400.
                long unit_weight = Job.GetItemValueLong("item_weight");
                Selection s = null;

                if (pri1 > 0)
                {
                    // GetSelection is given a fixed code below 99999. That places these selections
                    // among those that the line listing, container label and address writers
                    // include.
                    s = ProcessSelections.GetSelection(99891);
                    s.ItemCount = pri1;
                    s.ContainerCount = pri2;
                    s.AverageWeight = unit_weight;
                    s.TotalWeight = s.ItemCount * s.AverageWeight;
                    s.SelectionType = "ISORT";
                    s.LabelText = "INTERNATIONAL PRIORITY";
                }

                if (eco1 > 0)
                {
                    s = ProcessSelections.GetSelection(99895);
                    s.ItemCount = eco1;
                    s.ContainerCount = eco2;
                    s.AverageWeight = unit_weight;
                    s.TotalWeight = s.ItemCount * s.AverageWeight;
                    s.SelectionType = "ISORT";
                    s.LabelText = "INTERNATIONAL ECONOMY";
                }
            }
        }

        /// <summary>
        /// Online DPS run: it imports, matches postcodes only, forces DPS matching on, and then
        /// writes dps_return.csv and dps_return_v2.csv. No selections, reports or address files are
        /// produced, and success needs both the import and Execute_DPS to succeed.
        /// </summary>
        public bool Execute_DPS_Processor()
        {
            bool success = false;
            InitValues();

            if (ImportCsv())
            {
                // Only the first matching step of Execute_Matching is used here, before DPS
                // matching runs.
                MailsortRecords.MatchData1();
                // Forced on whatever the service is, but Execute_DPS still turns it off if the job
                // disables PIF matching. In that case the return files carry the existing DPS
                // values.
                runDps = true;
                if (Execute_DPS())
                {
                    writeOnlineDPSReturn();
                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// First half of processing: matching, optional DPS matching, selection building, then
        /// statistics and costing. Each step runs only if the previous one succeeded, and the
        /// method returns true only when all of them did.
        /// </summary>
        public bool Execute_Part1()
        {
            bool success = false;

            try
            {
                if (Execute_Matching())
                {
                    // A DPS failure returns false at once, so selections are never built on partly
                    // matched data.
                    if (runDps)
                    {
                        if (!Execute_DPS())
                        {
                            return success;
                        }
                    }
                    else
                    {
                        // Without DPS matching, progress jumps straight to 50, the point the DPS
                        // stage would otherwise cover.
                        Hlp.ProgressPercent = 50;
                    }

                    Hlp.SetProgressMessage("Processing selections");
                    if (Execute_Selections())
                    {
                        if (Execute_Stats())
                        {
                            success = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is neither logged nor rethrown. The caller only sees the false
                // return, with any progress message left from the step that failed.
                e.ToString();
                }
                return success;
            }

        /// <summary>
        /// Second half of processing: it writes reports and data files. Unsorted services get their
        /// own report and address writers. Sorted services get planning and line listing reports,
        /// the address files, container and cage labels, Dsa_UKMail files and PDF labels, as the
        /// flags and job items allow. An exception anywhere stops the remaining files and makes the
        /// method return false.
        /// </summary>
        public bool Execute_Part2()
        {
            bool success = false;

            try
            {
                // The unsorted branch writes only the unsorted report, the XML report and the
                // address files for selection 99999, with the optional DPS split for IsMailmark.
                if (Service.SortOption == "Unsorted")
                {
                    Hlp.ProgressPercent = 90;
                    Hlp.SetProgressMessage("Generating reports");
                    planningReport_unsorted();
                    planningReport_xml();

                    Hlp.ProgressPercent = 92;
                    Hlp.SetProgressMessage("Generating data files");
                    writeAddresses_unsorted();
                    writeAddresses_unsorted_sample(200);

                    if (IsMailmark)
                    {
                        if (runDps || runDpsOnline)
                        {
                            Hlp.ProgressPercent = 97;
                            writeAddresses_dps_allocated();
                            writeAddresses_dps_default();
                            writeAddresses_dps_none();
                        }
                    }

                    // When the job has no eligible_total_items, it is taken from
                    // eligible_mailsort_items, and total_items is filled the same way only if it
                    // is also 0. For example, an eligible_mailsort_items of 800 with both totals
                    // at 0 sets both to 800.
                    Eligible_total_items = Job.GetItemValueLong("eligible_total_items");
                    if (Eligible_total_items == 0)
                    {
                        Job.SetItemValue("eligible_total_items", Job.GetItemValue("eligible_mailsort_items"));
                        Eligible_total_items = Job.GetItemValueLong("eligible_total_items");
                        if (Job.GetItemValueLong("total_items") == 0)
                        {
                            Job.SetItemValue("total_items", Eligible_total_items.ToString());
                        }
                    }
                }
                else
                {
                    Hlp.ProgressPercent = 90;
                    Hlp.SetProgressMessage("Generating reports");
                    // The international template replaces the domestic one when the international
                    // pass ran. Both write report_cpr.htm.
                    if (runISort)
                    {
                        planningReport_html_isort();
                    }
                    else
                    {
                        planningReport_html();
                    }

                    // planningReport_xml also runs in both line listing branches. The mixed-weight
                    // branch writes the enhanced HTML listing without the CSV listing.
                    if (WriteLineListing)
                    {
                        if (runMixedWeights)
                        {
                            planningReport_xml();
                            LineListingReport_enh_html();
                        }
                        else
                        {
                            planningReport_xml();
                            lineListingReport_html();
                            lineListingReport_csv();
                        }
                    }

                    Hlp.ProgressPercent = 92;
                    Hlp.SetProgressMessage("Generating data files");
                    // In accreditation test mode, the CSV planning report and addresses_rm.csv
                    // replace addresses.csv. writeAddresses is then not called, so its stop
                    // markers are set only by the other address writers below.
                    if (Hlp.TestMode_RoyalMail_Accreditation)
                    {
                        planningReport_csv();
                        writeAddresses_RM_TEST();
                    }
                    else
                    {
                        // Besides writing addresses.csv, this pass sets the Stopmarker flags on
                        // the records that writeContainerLabels and writeContainerLabels_rlb1
                        // count later. It must therefore stay ahead of the container section.
                        writeAddresses();
                    }

                    if (IsMailmark)
                    {
                        writeAddresses_sample(200);
                    }
                    else
                    {
                        writeAddresses_sample(200);
                    }

                    // Each data file writer deletes its file first. The not-matched and post-towns
                    // files always get a header row, with records only when their Write flag is
                    // set.
                    writeAddresses_post_towns_matched();

                    Hlp.ProgressPercent = 96;
                    writeAddresses_not_matched();

                    if (IsMailmark)
                    {
                        if (runDps || runDpsOnline)
                        {
                            Hlp.ProgressPercent = 97;
                            writeAddresses_dps_allocated();
                            writeAddresses_dps_default();
                            writeAddresses_dps_none();
                        }
                    }

                    Hlp.ProgressPercent = 98;
                    // Container labels come after every address writer, because they count the
                    // records flagged as stop markers. Cage labels are added only when the
                    // container item contains "Bundle".
                    if (WriteContainers)
                    {
                        writeContainerLabels();
                        writeContainerLabels_rlb1();
                        writeContainerLabels_rlb2();

                        string container_type = Job.GetItemValue("container");
                        if (container_type.Contains("Bundle"))
                        {
                            writeCageLabels();
                        }
                        // Container_count comes from writeContainerLabels. If that method failed
                        // before its end, the value is whatever it held before.
                        Job.SetItemValue("container_count", Container_count.ToString());
                    }

                    if (WriteUKMailData)
                    {
                        // The service code is parsed from the job's dsa_ukmail_service_code item
                        // (default "0"). A non-numeric value throws here and ends Execute_Part2
                        // with false.
                        long ukmail_code = System.Convert.ToInt64(Job.GetItemValue("dsa_ukmail_service_code", "0"));
                        Dsa_UKMail um = new Dsa_UKMail(ukmail_code);
                        um.MailsortFilesFolder = MailsortFilesFolder;
                        um.ProcessSelections = ProcessSelections;
                        um.Job = Job;
                        um.Service = Service;
                        um.AllocateContainers();
                        um.ZonalOptimising();
                        // Containers are allocated and zonally optimised before any Dsa_UKMail
                        // file is written, and the resulting containers replace ProcessContainers.
                        ProcessContainers = um.Containers;

                        um.Write_UK_Mail_import_file();
                        um.Write_UK_Mail_item_level();
                        // The last argument is 0 for the full address file and 200 for the
                        // optional sample.
                        um.Write_UK_Mail_addresses(Service.SortOption, MailsortRecords.ColumnNames, 0);
                        if (WriteUKMailSampleData)
                        {
                            um.Write_UK_Mail_addresses(Service.SortOption, MailsortRecords.ColumnNames, 200);
                        }

                    }

                    // Driven by the job's produce_labels item, not by the ProduceLabels field.
                    if (Job.GetItemValue("produce_labels") == "Y")
                    {
                        MailsortRecords.ExportPDF_Labels(MailsortFilesFolder, "labels.pdf", Job.GetItemValue("label_type"), false);
                    }
                }

                // Read back after all files are written, so it reflects any value the unsorted
                // branch filled in.
                Eligible_total_items = Job.GetItemValueLong("eligible_total_items");

                success = true;
            }
            catch (Exception e)
            {
                e.ToString();
            }

            return success;
        }

        /// <summary>
        /// Runs the matching steps in a fixed order: postcodes (MatchData1), then county and town
        /// updates, county matching, town matching and finally MatchNone. Progress moves from 10 to
        /// 20 along the way. Any exception stops at that step and returns false.
        /// </summary>
        public bool Execute_Matching()
        {
            bool success = false;

            try
            {
                Hlp.SetProgressMessage("Matching postcodes");
                Hlp.DoEvents();
                MailsortRecords.MatchData1();
                Hlp.ProgressPercent = 10;

                Hlp.SetProgressMessage("Matching post towns");
                Hlp.DoEvents();
                MailsortRecords.UpdateCountyTown();
                Hlp.ProgressPercent = 15;

                MailsortRecords.MatchCounty();
                Hlp.ProgressPercent = 17;
                Hlp.DoEvents();

                MailsortRecords.MatchTown();
                Hlp.ProgressPercent = 18;
                Hlp.DoEvents();

                MailsortRecords.MatchNone();
                Hlp.ProgressPercent = 20;
                Hlp.DoEvents();

                success = true;
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return success;
        }

        /// <summary>
        /// Matches DPS values for every record unless the job disabled PIF matching. In that case
        /// it keeps the imported DPS values and clears runDps for the rest of the run. Success
        /// means no exception, whether or not matching ran.
        /// </summary>
        public bool Execute_DPS()
        {
            bool success = false;

            try
            {
                // Clearing runDps here also suppresses the dps_*.csv files in Execute_Part2,
                // unless runDpsOnline is set.
                if (MailsortRecords.DisablePifMatching == true)
                {
                    Hlp.SetProgressMessage("Using existing DPS codeds");
                    runDps = false;
                }

                if (runDps)
                {
                    Hlp.SetProgressMessage("DPS matching started");
                    Pif pif = new Pif();
                    pif.MatchDPS(MailsortRecords);
                    Hlp.SetProgressMessage("DPS matching complete");
                }
                success = true;
            }
            catch (Exception e)
            {
                e.ToString();
            }

            return success;
        }

        /// <summary>
        /// Builds ProcessSelections. Unsorted services get one unsorted set with containers. Sorted
        /// services get selections merged to a minimum size, containers, optional international
        /// selections, sort order, optional mixed weights and finally an FLRecord per selection,
        /// which writeContainerLabels reads.
        /// </summary>
        public bool Execute_Selections()
        {
            bool success = false;

            try
            {
                if (Service.SortOption == "Unsorted")
                {
                    ProcessSelections = MailsortRecords.GetSelectionsUnsorted();
                    ProcessSelections.ProcessContainers(Job);
                }
                else
                {
                    ProcessSelections = MailsortRecords.GetSelections();

                    if (Service.SortOption == "Low Sort")
                    {
                        // Low Sort passes the very large constant instead of the job's
                        // minimum_selection_size and lets Use48WaySorting through. Other sort
                        // options pass the job minimum with price groups and 48-way sorting off.
                        ProcessSelections = ProcessSelections.MinimumSelectionConversion(99999999999, false, Use48WaySorting);
                    }
                    else
                    {
                        bool usePriceGroups = false;

                        ProcessSelections = ProcessSelections.MinimumSelectionConversion(Job.GetItemValueLong("minimum_selection_size"), usePriceGroups, false);
                    }

                    // Containers are allocated to the merged selections before the sort order is
                    // applied, so sorting does not change container counts.
                    ProcessSelections.ProcessContainers(Job);

                    string sortingSequence = Job.GetItemValue("sorting_sequence");
                    if (runISort)
                    {
                        // The international selections are added after containers are allocated,
                        // so their ContainerCount is the one summed from isort's countries.
                        Execute_ISort_Selections();
                    }

                    Hlp.SetProgressMessage("Sorting data");
                    // The sort order comes from the job's geosort_selection_code and
                    // sorting_sequence and the service class. ProcessSortOrder returns a new set,
                    // which replaces the field, and its SortOrder values drive the ordering in
                    // every writer.
                    ProcessSelections = ProcessSelections.ProcessSortOrder(Job.GetItemValueLong("geosort_selection_code"), sortingSequence, Service.ClassCode);

                    if (runMixedWeights)
                    {
                        ProcessSelections.ProcessMixedWeights();
                    }
                    // Each selection receives its FLRecord from the service's sort and barcode
                    // options, the job's item_format and the class code. writeContainerLabels
                    // reads those fields for every label line.
                    ProcessSelections.ProcessContainers_FLRecord(
                        Service.SortOption,
                        Service.BarcodeOption,
                        Job.GetItemValue("item_format"),
                        Service.ClassCode);
                }

                success = true;
            }
            catch (Exception e)
            {
                e.ToString();
            }

            return success;
        }

        /// <summary>
        /// Calculates sortation statistics and then costs and discounts, with a mixed-weight
        /// variant when runMixedWeights is set. Both work on ProcessSelections with Job and write
        /// their results into Job, where the report templates pick them up as #item# tokens.
        /// </summary>
        public bool Execute_Stats()
        {
            bool success = false;

            try
            {
                Hlp.SetProgressMessage("Calculating stats and costs");
                ProcessSelections.CalculateSortationStatistics(Job);

                if (runMixedWeights)
                {
                    ProcessSelections.CalculateCostsAndDiscounts_MixedWeights(Job, Service);
                }
                else
                {
                    ProcessSelections.CalculateCostsAndDiscounts(Job, Service);
                }
                success = true;
            }
            catch (Exception e)
            {
                e.ToString();
            }

            return success;
        }

        /// <summary>
        /// Writes report_cpr.htm for sorted domestic jobs. It caches the barcode and sort options
        /// for the address writers, fills a template chosen by barcode option with every job item
        /// and the account and service values, blanks the DPS figure tokens, and for Low Sort
        /// rewrites the zero Direct rows and the Selections labels. A missing template or bad item
        /// value throws, and the catch leaves no report.
        /// </summary>
        private void planningReport_html()
        {
            try
            {
                barcodeOption = Service.BarcodeOption;
                sortOption = Service.SortOption;

                string template_file = Hlp.CurrentFolder + "\\templates\\cpr.htm";
                if (Service.BarcodeOption == "Barcode" || Service.BarcodeOption == "Mailmark")
                {
                    template_file = Hlp.CurrentFolder + "\\templates\\cpr_dps.htm";
                }
                string template = Hlp.ReadFile(template_file);
                // Job items are substituted before the fixed tokens below, so a job item with the
                // same id as one of those tokens fills it first.
                foreach (Item item in Job.Items)
                {
                    if (item.Id == "container")
                    {
                        // Container names get a singular header and a plural body. For example,
                        // "Bags" gives "Bag" and "Bags", and "Tray" gives "Tray" and "Trays".
                        if (item.Value.EndsWith("s"))
                        {
                            template = template.Replace("#" + item.Id + "_header#", item.Value.Substring(0, item.Value.Length - 1));
                            template = template.Replace("#" + item.Id + "#", item.Value);
                        }
                        else
                        {
                            template = template.Replace("#" + item.Id + "_header#", item.Value);
                            template = template.Replace("#" + item.Id + "#", item.Value + "s");
                        }
                    }
                    else if (item.Id == "max_container_weight")
                    {
                        // max_container_weight is divided by 1000 and shown to one decimal place.
                        // For example, "12500" becomes "12.5". A non-numeric value throws, and no
                        // report is written.
                        template = template.Replace("#" + item.Id + "#", (Math.Round(Convert.ToDouble(item.Value) / 1000, 1)).ToString("0.0"));
                    }
                    else
                    {
                        template = template.Replace("#" + item.Id + "#", item.Value);
                    }
                }

                template = template.Replace("#company_name#", Hlp.Parameters.GetValue("Account", "company_name", ""));
                template = template.Replace("#company_address#", Hlp.Parameters.GetValue("Account", "company_address", ""));
                template = template.Replace("#title#", JobID + " - Computer Planning Report");
                template = template.Replace("#product_code#", Service.MailmarkSAPCode);
                template = template.Replace("#service#", Service.ServiceName);
                // Class code 3 is shown as ECONOMY; any other class appears as its number.
                if (Service.ClassCode == 3)
                {
                    template = template.Replace("#mail_class#", "ECONOMY");
                }
                else
                {
                    template = template.Replace("#mail_class#", Service.ClassCode.ToString());
                }

                // The note marks figures that rest on the imported DPS codes because PIF matching
                // was disabled.
                if (Job.GetItemValue("disable_pif_matching", "N") == "Y")
                {
                    template = template.Replace("#existing_dps_used#", "(Based on existing dps codes)");
                }
                else
                {
                    template = template.Replace("#existing_dps_used#", "");
                }

                // The selection file version comes from SystemData.VersionSSC here, whereas the
                // unsorted and international reports read it from VersionParameters.
                string VersionID = Hlp.Mailsort.SystemData.VersionSSC;
                template = template.Replace("#selection_file_version#", VersionID);

                VersionID = Hlp.Mailsort.SystemData.VersionCFL;
                template = template.Replace("#cfl_version#", VersionID);

                // The DPS figure tokens are always blanked in this report. Any "% ()" left in the
                // template afterwards is replaced with a non-breaking space.
                template = template.Replace("#dps_matched#", "");
                template = template.Replace("#dps_default#", "");
                template = template.Replace("#no_dps#", "");
                template = template.Replace("#dps_matched_percents#", "");
                template = template.Replace("#dps_default_percents#", "");
                template = template.Replace("#no_dps_percents#", "");
                template = template.Replace("% ()", "&nbsp;");
                template = template.Replace("Bundles (unbagged)", "Bundle");

                // Only these exact zero-valued Direct rows, in both the plain and the pound-sign
                // forms, are blanked. Rows with non-zero figures are left as they are.
                if (Service.SortOption == "Low Sort")
                {
                    template = template.Replace("<tr><th>Direct selections:</th><td>0</td><td>0</td><td>0.00</td><td>0</td></tr>", "<tr><th>&nbsp;</th><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td></tr>");
                    template = template.Replace("<tr><th>Direct Cost:</th><td><b>0.00</b> (0 items at 0.0000 pence)</td></tr>", "<tr><th>&nbsp;</th><td>&nbsp;</td></tr>");
                    template = template.Replace("<tr><th>Direct Cost:</th><td><b>£0.00</b> (0 items at 0.0000 pence)</td></tr>", "<tr><th>&nbsp;</th><td>&nbsp;</td></tr>");
                    template = template.Replace("Residue selections:", "Selections:");
                    template = template.Replace("Directs: 0.0000 pence - Residues: ", "");
                    // The 48-way label is used only when VersionSSC is exactly "2013R2"; any other
                    // version gets the 49-way label.
                    if (Use48WaySorting)
                    {
                        if (Hlp.Mailsort.SystemData.VersionSSC == "2013R2")
                        {
                            template = template.Replace("Selections:", "Selections (48-way):");
                        }
                        else
                        {
                            template = template.Replace("Selections:", "Selections (49-way):");
                        }
                    }
                }

                // A blank posting date line is replaced by a non-breaking space.
                template = template.Replace("Posting date: </div>", "&nbsp;</div>");

                template = template.Replace("#version_info#", VersionInfo);
                template = template.Replace("#accreditation#", Accreditation);

                Hlp.WriteFile(template, MailsortFilesFolder + "\\report_cpr.htm");
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes report_cpr.csv from the high or the low template, picked by sort option, with job
        /// items, account details, class and selection file version. Unlike the HTML report, it
        /// fills the DPS figures from the job, defaulting to "0" and "0.00". Only accreditation
        /// test mode calls it.
        /// </summary>
        private void planningReport_csv()
        {
            try
            {
                string template_file = Hlp.CurrentFolder + "\\templates\\cpr_high.csv";
                if (Service.SortOption == "Low Sort")
                {
                    template_file = Hlp.CurrentFolder + "\\templates\\cpr_low.csv";
                }
                string template = Hlp.ReadFile(template_file);

                // Every job item is substituted before the fixed tokens, as in the HTML report.
                foreach (Item item in Job.Items)
                {
                    template = template.Replace("#" + item.Id + "#", item.Value);
                }

                template = template.Replace("#company_name#", Hlp.Parameters.GetValue("Account", "company_name", ""));
                template = template.Replace("#company_address#", Hlp.Parameters.GetValue("Account", "company_address", ""));
                template = template.Replace("#title#", JobID + " - Computer Planning Report");

                if (Service.ClassCode == 3)
                {
                    template = template.Replace("#mail_class#", "ECONOMY");
                }
                else
                {
                    template = template.Replace("#mail_class#", Service.ClassCode.ToString());
                }

                string VersionID = Hlp.Mailsort.SystemData.VersionSSC;
                template = template.Replace("#selection_file_version#", VersionID);

                template = template.Replace("#dps_matched_eligible_items#", Job.GetItemValue("dps_matched", "0"));
                template = template.Replace("#dps_matched_eligible_percents#", Job.GetItemValue("dps_matched_percents", "0.00"));
                template = template.Replace("#default_dps_eligible_items#", Job.GetItemValue("dps_default", "0"));
                template = template.Replace("#default_dps_eligible_percents#", Job.GetItemValue("dps_default_percents", "0.00"));
                template = template.Replace("#no_dps_eligible_items#", Job.GetItemValue("no_dps", "0"));
                template = template.Replace("#no_dps_eligible_percents#", Job.GetItemValue("no_dps_percents", "0.00"));

                Hlp.WriteFile(template, MailsortFilesFolder + "\\report_cpr.csv");
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes the XML planning report twice, as report_cpr.xml and as a file named from the
        /// poster, class and job reference, using tag replacement instead of #token# placeholders.
        /// Line listing rows are inserted from lineListingReport_xml, so ProcessSelections must
        /// already be built and sorted.
        /// </summary>
        private void planningReport_xml()
        {
            try
            {
                string template = Hlp.ReadFile(Hlp.CurrentFolder + "\\templates\\cpr.xml");

                template = Hlp.ReplaceXMLTag(template, "company_name", Hlp.Parameters.GetValue("Account", "company_name", ""));
                template = Hlp.ReplaceXMLTag(template, "company_address", Hlp.Parameters.GetValue("Account", "company_address", ""));
                template = Hlp.ReplaceXMLTag(template, "title", JobID + " - Computer Planning Report");

                template = Hlp.ReplaceXMLTag(template, "service", Service.ServiceName);

                if (Service.ClassCode == 3)
                {
                    template = Hlp.ReplaceXMLTag(template, "mail_class", "ECONOMY");
                }
                else
                {
                    template = Hlp.ReplaceXMLTag(template, "mail_class", Service.ClassCode.ToString());
                }

                template = Hlp.ReplaceXMLTag(template, "product", Service.ServiceType);

                // Low Sort combines sort and barcode options in sort_option, for example "Low Sort
                // OCR". Other options give the sort option alone.
                if (Service.SortOption == "Low Sort")
                {
                    template = Hlp.ReplaceXMLTag(template, "sort_option", Service.SortOption + " " + Service.BarcodeOption);
                }
                else
                {
                    template = Hlp.ReplaceXMLTag(template, "sort_option", Service.SortOption);
                }

                string version = Hlp.Mailsort.SystemData.VersionSSC;
                template = Hlp.ReplaceXMLTag(template, "database_version", version);

                template = Hlp.ReplaceXMLTag(template, "cell_reference", "A");
                template = Hlp.ReplaceXMLTag(template, "poster_address", Job.GetItemValue("poster_address_line_1", ""));
                template = Hlp.ReplaceXMLTag(template, "formats", Job.GetItemValue("item_format", "") + "s");
                template = Hlp.ReplaceXMLTag(template, "max_items", Job.GetItemValue("max_container_size", ""));
                template = Hlp.ReplaceXMLTag(template, "cdd", Job.GetItemValue("deferred_delivery_date", ""));
                // Slashes in the posting date become hyphens.
                template = Hlp.ReplaceXMLTag(template, "posting_date", Job.GetItemValue("posting_date", "").Replace("/", "-"));
                // Container names are reduced to lower-case singular forms, for example "Trays" to
                // "tray". Values not listed pass through unchanged.
                string container = Job.GetItemValue("container", "");
                container = container.Replace("Bags", "bag");
                container = container.Replace("Trays", "tray");
                container = container.Replace("Bundles", "bundle");
                template = Hlp.ReplaceXMLTag(template, "container", container);

                // For Low Sort, the residue figures are reported in the direct tags and the
                // residue tags are zeroed, matching how the HTML report shows Low Sort as a single
                // block of selections.
                if (Service.SortOption == "Low Sort")
                {
                    template = Hlp.ReplaceXMLTag(template, "eligible_direct_number", Job.GetItemValue("eligible_residue_number", "0"));
                    template = Hlp.ReplaceXMLTag(template, "eligible_direct_items", Job.GetItemValue("eligible_residue_items", "0"));
                    template = Hlp.ReplaceXMLTag(template, "eligible_direct_percent_match", Job.GetItemValue("eligible_residue_percent_match", "0.00"));
                    template = Hlp.ReplaceXMLTag(template, "eligible_direct_containers", Job.GetItemValue("eligible_residue_containers", "0"));

                    template = Hlp.ReplaceXMLTag(template, "eligible_residue_number", "0");
                    template = Hlp.ReplaceXMLTag(template, "eligible_residue_items", "0");
                    template = Hlp.ReplaceXMLTag(template, "eligible_residue_percent_match", "0.00");
                    template = Hlp.ReplaceXMLTag(template, "eligible_residue_containers", "0");
                }

                template = Hlp.ReplaceXMLTag(template, "mixed_weight", "No");

                version = Hlp.Mailsort.SystemData.GetCFLVersionNumber();
                template = Hlp.ReplaceXMLTag(template, "cfl_version", version);

                // DPS figures are filled only for the "Barcode" option. For any other option the
                // tags keep whatever the template holds unless a job item of the same name
                // replaces them below.
                if (Service.BarcodeOption == "Barcode")
                {
                    template = Hlp.ReplaceXMLTag(template, "dps_matched_eligible_items", Job.GetItemValue("dps_matched", "0"));
                    template = Hlp.ReplaceXMLTag(template, "dps_matched_eligible_percents", Job.GetItemValue("dps_matched_percents", "0.00"));
                    template = Hlp.ReplaceXMLTag(template, "default_dps_eligible_items", Job.GetItemValue("dps_default", "0"));
                    template = Hlp.ReplaceXMLTag(template, "default_dps_eligible_percents", Job.GetItemValue("dps_default_percents", "0.00"));
                    template = Hlp.ReplaceXMLTag(template, "no_dps_eligible_items", Job.GetItemValue("no_dps", "0"));
                    template = Hlp.ReplaceXMLTag(template, "no_dps_eligible_percents", Job.GetItemValue("no_dps_percents", "0.00"));
                }

                // Job items are applied after the specific tags above, so any tag still present in
                // the template is filled from a job item of the same id.
                foreach (Item item in Job.Items)
                {
                    template = Hlp.ReplaceXMLTag(template, item.Id, item.Value);
                }

                // This token is replaced as plain text, not through ReplaceXMLTag.
                template = template.Replace("#line_listing_lines#", lineListingReport_xml());

                Hlp.WriteFile(template, MailsortFilesFolder + "\\report_cpr.xml");

                // The second file name joins poster_name, the class (ECONOMY for class 3) and
                // job_reference with underscores, then strips all spaces. For example, "North
                // Shop", class 2 and "R 7" give NorthShop_2_R7.xml.
                string ReportName = Job.GetItemValue("poster_name", "");
                ReportName = ReportName + "_" + (Service.ClassCode == 3 ? "ECONOMY" : Service.ClassCode.ToString());
                ReportName = ReportName + "_" + Job.GetItemValue("job_reference", "");
                ReportName = ReportName.Replace(" ", "");
                Hlp.WriteFile(template, MailsortFilesFolder + string.Format("\\{0}.xml", ReportName));
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes report_cpr.htm for unsorted services. It works like planningReport_html but uses
        /// the unsorted template, maps eligible_mailsort_items to #suitable_mailing#, and takes
        /// both version strings from VersionParameters and GetCFLVersionNumber.
        /// </summary>
        private void planningReport_unsorted()
        {
            try
            {
                barcodeOption = Service.BarcodeOption;
                sortOption = Service.SortOption;

                string template_file = Hlp.CurrentFolder + "\\templates\\cpr_unsorted.htm";
                if (Service.BarcodeOption == "Barcode" || Service.BarcodeOption == "Mailmark")
                {
                    template_file = Hlp.CurrentFolder + "\\templates\\cpr_unsorted.htm";
                }
                string template = Hlp.ReadFile(template_file);
                foreach (Item item in Job.Items)
                {
                    // eligible_mailsort_items fills #suitable_mailing# instead of its own token.
                    if (item.Id == "eligible_mailsort_items")
                    {
                        template = template.Replace("#suitable_mailing#", item.Value);
                    }
                    else if (item.Id == "container")
                    {
                        // The header always drops the last character of the container name, so
                        // "Trays" becomes "Tray". A value without a trailing s loses a letter.
                        template = template.Replace("#" + item.Id + "_header#", item.Value.Substring(0, item.Value.Length - 1));
                        template = template.Replace("#" + item.Id + "#", item.Value);
                    }
                    else if (item.Id == "max_container_weight")
                    {
                        template = template.Replace("#" + item.Id + "#", (Math.Round(Convert.ToDouble(item.Value) / 1000, 1)).ToString("0.0"));
                    }
                    else
                    {
                        template = template.Replace("#" + item.Id + "#", item.Value);
                    }
                }

                template = template.Replace("#company_name#", Hlp.Parameters.GetValue("Account", "company_name", ""));
                template = template.Replace("#company_address#", Hlp.Parameters.GetValue("Account", "company_address", ""));
                template = template.Replace("#title#", JobID + " - Computer Planning Report");

                template = template.Replace("#service#", Service.ServiceName);
                template = template.Replace("#product_code#", Service.MailmarkSAPCode);

                if (Job.GetItemValue("disable_pif_matching", "N") == "Y")
                {
                    template = template.Replace("#existing_dps_used#", "(Based on existing dps codes)");
                }
                else
                {
                    template = template.Replace("#existing_dps_used#", "");
                }

                // The selection file version is read from VersionParameters rather than
                // SystemData.VersionSSC.
                string VersionID = Hlp.Mailsort.SystemData.VersionParameters.GetItemValue("SelectionFiles", "Mailsort", "Version");
                template = template.Replace("#selection_file_version#", VersionID);

                VersionID = Hlp.Mailsort.SystemData.GetCFLVersionNumber();
                template = template.Replace("#cfl_version#", VersionID);

                template = template.Replace("#dps_matched#", "");
                template = template.Replace("#dps_default#", "");
                template = template.Replace("#no_dps#", "");
                template = template.Replace("#dps_matched_percents#", "");
                template = template.Replace("#dps_default_percents#", "");
                template = template.Replace("#no_dps_percents#", "");
                template = template.Replace("% ()", "&nbsp;");

                // As in planningReport_html, only the exact zero-valued Direct rows are blanked,
                // but here only the plain Direct Cost form is handled.
                if (Service.SortOption == "Low Sort")
                {
                    template = template.Replace("<tr><th>Direct selections:</th><td>0</td><td>0</td><td>0.00</td><td>0</td></tr>", "<tr><th>&nbsp;</th><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td></tr>");
                    template = template.Replace("<tr><th>Direct Cost:</th><td><b>0.00</b> (0 items at 0.0000 pence)</td></tr>", "<tr><th>&nbsp;</th><td>&nbsp;</td></tr>");
                    template = template.Replace("Residue selections:", "Selections:");
                    template = template.Replace("Directs: 0.0000 pence - Residues: ", "");
                }

                template = template.Replace("#version_info#", VersionInfo);
                template = template.Replace("#accreditation#", Accreditation);

                Hlp.WriteFile(template, MailsortFilesFolder + "\\report_cpr.htm");
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes report_cpr.htm for runs with the international pass. It works like
        /// planningReport_html but uses the international template and title and adds isort's
        /// service, file version and CFL version. It needs isort from Execute_ISort1, so it is only
        /// called when runISort is set.
        /// </summary>
        private void planningReport_html_isort()
        {
            try
            {
                barcodeOption = Service.BarcodeOption;
                sortOption = Service.SortOption;

                string template_file = Hlp.CurrentFolder + "\\templates\\cpr_isort.htm";
                string template = Hlp.ReadFile(template_file);
                foreach (Item item in Job.Items)
                {
                    if (item.Id == "container")
                    {
                        if (item.Value.EndsWith("s"))
                        {
                            template = template.Replace("#" + item.Id + "_header#", item.Value.Substring(0, item.Value.Length - 1));
                            template = template.Replace("#" + item.Id + "#", item.Value);
                        }
                        else
                        {
                            template = template.Replace("#" + item.Id + "_header#", item.Value);
                            template = template.Replace("#" + item.Id + "#", item.Value + "s");
                        }
                    }
                    else if (item.Id == "max_container_weight")
                    {
                        template = template.Replace("#" + item.Id + "#", (Math.Round(Convert.ToDouble(item.Value) / 1000, 1)).ToString("0.0"));
                    }
                    else
                    {
                        template = template.Replace("#" + item.Id + "#", item.Value);
                    }
                }

                template = template.Replace("#company_name#", Hlp.Parameters.GetValue("Account", "company_name", ""));
                template = template.Replace("#company_address#", Hlp.Parameters.GetValue("Account", "company_address", ""));
                template = template.Replace("#title#", JobID + " - International Computer Planning Report");
                template = template.Replace("#mail_class#", Service.ClassCode == 3 ? "ECONOMY" : Service.ClassCode.ToString());

                template = template.Replace("#service#", Service.ServiceName);
                // These values come from isort. If isort is null, this throws and no report is
                // written.
                template = template.Replace("#isort_service#", isort.Service);
                template = template.Replace("#isort_file_version#", isort.Version);
                template = template.Replace("#isort_cfl_version#", isort.VersionCFL);

                if (Job.GetItemValue("disable_pif_matching", "N") == "Y")
                {
                    template = template.Replace("#existing_dps_used#", "(Based on existing dps codes)");
                }
                else
                {
                    template = template.Replace("#existing_dps_used#", "");
                }

                string VersionID = Hlp.Mailsort.SystemData.VersionParameters.GetItemValue("SelectionFiles", "Mailsort", "Version");
                template = template.Replace("#selection_file_version#", VersionID);

                VersionID = Hlp.Mailsort.SystemData.GetCFLVersionNumber();
                template = template.Replace("#cfl_version#", VersionID);

                template = template.Replace("#dps_matched#", "");
                template = template.Replace("#dps_default#", "");
                template = template.Replace("#no_dps#", "");
                template = template.Replace("#dps_matched_percents#", "");
                template = template.Replace("#dps_default_percents#", "");
                template = template.Replace("#no_dps_percents#", "");
                template = template.Replace("% ()", "&nbsp;");
                template = template.Replace("Bundles (unbagged)", "Bundle");

                if (Service.SortOption == "Low Sort")
                {
                    template = template.Replace("<tr><th>Direct selections:</th><td>0</td><td>0</td><td>0.00</td><td>0</td></tr>", "<tr><th>&nbsp;</th><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td></tr>");
                    template = template.Replace("<tr><th>Direct Cost:</th><td><b>0.00</b> (0 items at 0.0000 pence)</td></tr>", "<tr><th>&nbsp;</th><td>&nbsp;</td></tr>");
                    template = template.Replace("<tr><th>Direct Cost:</th><td><b>£0.00</b> (0 items at 0.0000 pence)</td></tr>", "<tr><th>&nbsp;</th><td>&nbsp;</td></tr>");
                    template = template.Replace("Residue selections:", "Selections:");
                    template = template.Replace("Directs: 0.0000 pence - Residues: ", "");
                    // Unlike planningReport_html, the 48-way label here does not depend on the
                    // selection file version.
                    if (Use48WaySorting)
                    {
                        template = template.Replace("Selections:", "Selections (48-way):");
                    }
                }

                template = template.Replace("Posting date: </div>", "&nbsp;</div>");

                template = template.Replace("#version_info#", VersionInfo);
                template = template.Replace("#accreditation#", Accreditation);

                Hlp.WriteFile(template, MailsortFilesFolder + "\\report_cpr.htm");
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes report_line_listing.htm. It lists each selection below code 99999, in SortOrder
        /// then SelectionCode order, with item and container counts and running totals, and splits
        /// the rows into one table per page.
        /// </summary>
        private void lineListingReport_html()
        {
            try
            {
                string template_file = Hlp.CurrentFolder + "\\templates\\line_listing.htm";
                string template_file_table1 = Hlp.CurrentFolder + "\\templates\\line_listing_table.htm";
                string template_file_table2 = Hlp.CurrentFolder + "\\templates\\line_listing_table_row.htm";

                string template = Hlp.ReadFile(template_file);
                string template_table1 = Hlp.ReadFile(template_file_table1);
                string template_table2 = Hlp.ReadFile(template_file_table2);

                string trays = Job.GetItemValue("container");

                long selection_count = 0;
                long container_count = 0;
                // Rows per page before the first break; it grows by 2 after the first break.
                // Because page_count restarts at 0 on the row that causes a break, the first page
                // holds 37 rows and each later page holds 40 (counts 0 to 39).
                long recordLimit = 37;

                long page_no = 0;
                long page_count = 0;

                foreach (Item item in Job.Items)
                {
                    template = template.Replace("#" + item.Id + "#", item.Value);
                }

                string temp1 = template_table1;
                string temp2 = "";
                string temp3 = "";

                foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                {
                    // Selection 99999 and any higher code are left out of the listing. The
                    // international selections fall below it and are listed.
                    if (sel.SelectionCode < 99999)
                    {
                        page_count++;
                        // Only when a row would overflow is the finished table closed: its rows
                        // and container name are filled in, and a paragraph break is appended
                        // before a fresh table is started.
                        if (page_count > recordLimit)
                        {
                            page_count = 0;

                            if (temp1 != "")
                            {
                                temp1 = temp1.Replace("#line_listing_rows#", temp3);
                                temp1 = temp1.Replace("#container#", trays);
                                temp2 = temp2 + temp1 + Hlp.CrLf + "<p></p>" + Hlp.CrLf;
                                temp3 = "";
                            }
                            temp1 = template_table1;

                            page_no++;
                            // The extra two rows apply from the second page on, because page_no is
                            // 1 only at the first break.
                            if (page_no == 1)
                            {
                                recordLimit = recordLimit + 2;
                            }
                        }

                        // Running totals build up across all pages and never reset. For example,
                        // selections of 300 and 150 items give cumulative values of 300 and 450.
                        selection_count = selection_count + sel.ItemCount;
                        container_count = container_count + sel.ContainerCount;

                        string temp = template_table2;
                        temp = temp.Replace("#selection_code#", sel.SelectionCode.ToString());
                        temp = temp.Replace("#selection_name#", sel.LabelText);
                        temp = temp.Replace("#total_items#", sel.ItemCount.ToString());
                        temp = temp.Replace("#total_containers#", sel.ContainerCount.ToString());
                        temp = temp.Replace("#cum_items#", selection_count.ToString());
                        temp = temp.Replace("#cum_containers#", container_count.ToString());
                        temp3 += temp;
                    }
                }

                // The last, partly filled table is closed here, so a listing with no eligible
                // selections still produces one empty table.
                temp1 = temp1.Replace("#line_listing_rows#", temp3);
                temp1 = temp1.Replace("#container#", Job.GetItemValue("container"));

                temp2 += temp1;

                template = template.Replace("#line_listing_table#", temp2);
                template = template.Replace("#title#", JobID + " - Line Listing Report");

                // Service details are looked up again by service_id, rather than read from
                // Service, and the mail class is shown by name.
                long service_id = System.Convert.ToInt64(Job.GetItemValue("service_id"));
                MailsortService s = Hlp.Mailsort.GetService(service_id);
                template = template.Replace("#service#", s.ServiceName);
                template = template.Replace("#mail_class#", s.ClassName);
                template = template.Replace("Bundles (unbagged)", "Bundles");

                Hlp.WriteFile(template, MailsortFilesFolder + "\\report_line_listing.htm");
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes report_line_listing.csv with the same selections, order and running totals as the
        /// HTML listing, in a single table with a quoted header row.
        /// </summary>
        private void lineListingReport_csv()
        {
            try
            {
                string temp = "";
                string temp2 = "\"Selection Code\",\"Selection Name\",\"Items\",\"Cumulative Items\",\"Containers\",\"Cumulative Containers\"";
                temp += temp2 + Hlp.CrLf;

                long selection_count = 0;
                long container_count = 0;

                foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                {
                    if (sel.SelectionCode < 99999)
                    {
                        string label_text = sel.LabelText;
                        // Labels of selections not marked ISORT have their non-breaking spaces
                        // turned into spaces and are split after the 25th character into two
                        // trimmed parts joined by a comma. The comma stays inside the quoted name
                        // field.
                        if (sel.SelectionType != "ISORT")
                        {
                            label_text = sel.LabelText.Replace("&nbsp;", " ");
                            string part1 = label_text.Substring(0, 25);
                            string part2 = label_text.Replace(part1, "");
                            label_text = part1.Trim() + "," + part2.Trim();
                        }

                        selection_count += sel.ItemCount;
                        container_count += sel.ContainerCount;

                        // Each row starts from the header text and each header name is replaced by
                        // its value. Selection Code must be replaced before Selection Name, and
                        // each Cumulative name before its shorter name. Replacing "Items" first
                        // would otherwise change "Cumulative Items" into "Cumulative 300".
                        temp2 = "\"Selection Code\",\"Selection Name\",\"Items\",\"Cumulative Items\",\"Containers\",\"Cumulative Containers\"";
                        temp2 = temp2.Replace("Selection Code", sel.SelectionCode.ToString());
                        temp2 = temp2.Replace("Selection Name", label_text);
                        temp2 = temp2.Replace("Cumulative Items", selection_count.ToString());
                        temp2 = temp2.Replace("Items", sel.ItemCount.ToString());
                        temp2 = temp2.Replace("Cumulative Containers", container_count.ToString());
                        temp2 = temp2.Replace("Containers", sel.ContainerCount.ToString());
                        temp += temp2 + Hlp.CrLf;
                    }
                }

                Hlp.WriteFile(temp, MailsortFilesFolder + "\\report_line_listing.csv");
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Builds the XML line listing rows for planningReport_xml. It applies the same selection
        /// filter, order, label split and running totals as the CSV listing, filling one
        /// cpr_line_std.xml fragment per selection. On an exception it returns the rows built so
        /// far.
        /// </summary>
        private string lineListingReport_xml()
        {
            string content = "";

            try
            {
                string temp = "";
                string temp1 = Hlp.ReadFile(Hlp.CurrentFolder + "\\templates\\cpr_line_std.xml");

                long selection_count = 0;
                long container_count = 0;

                foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                {
                    if (sel.SelectionCode < 99999)
                    {
                        string label_text = sel.LabelText;
                        if (sel.SelectionType != "ISORT")
                        {
                            label_text = sel.LabelText.Replace("&nbsp;", " ");
                            string part1 = label_text.Substring(0, 25);
                            string part2 = label_text.Replace(part1, "");
                            label_text = part1.Trim() + "," + part2.Trim();
                        }

                        selection_count += sel.ItemCount;
                        container_count += sel.ContainerCount;

                        temp = temp1;
                        temp = Hlp.ReplaceXMLTag(temp, "selection_code", sel.SelectionCode.ToString());
                        temp = Hlp.ReplaceXMLTag(temp, "selection_name", label_text);
                        temp = Hlp.ReplaceXMLTag(temp, "total_items", sel.ItemCount.ToString());
                        temp = Hlp.ReplaceXMLTag(temp, "total_containers", sel.ContainerCount.ToString());
                        temp = Hlp.ReplaceXMLTag(temp, "cum_items", selection_count.ToString());
                        temp = Hlp.ReplaceXMLTag(temp, "cum_containers", container_count.ToString());
                        content += temp + Hlp.CrLf;
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            return content;
        }

        /// <summary>
        /// Writes the enhanced line listing for mixed-weight jobs to report_line_listing.htm. It
        /// pages rows like the standard listing, adds item counts and actual and assumed weights
        /// for the 100, 250 and 2000 bands, and appends a Totals row summing them.
        /// </summary>
        private void LineListingReport_enh_html()
        {
            try
            {
                string template_file = Hlp.CurrentFolder + "\\templates\\line_listing.htm";
                string template_file_table1 = Hlp.CurrentFolder + "\\templates\\line_listing_enh_table.htm";
                string template_file_table2 = Hlp.CurrentFolder + "\\templates\\line_listing_enh_table_row.htm";

                string template = Hlp.ReadFile(template_file);
                string template_table1 = Hlp.ReadFile(template_file_table1);
                string template_table2 = Hlp.ReadFile(template_file_table2);

                string trays = Job.GetItemValue("container");

                string temp = "";

                long selection_count = 0;
                long container_count = 0;
                // With 25 rows per page to start with, the first page holds 25 rows and each later
                // page 28, because the limit rises to 27 and the counter restarts at 0.
                long recordLimit = 25;

                long page_no = 0;
                long page_count = 0;

                long item100 = 0;
                long item250 = 0;
                long item2000 = 0;
                long actweight100 = 0;
                long actweight250 = 0;
                long actweight2000 = 0;
                long assweight100 = 0;
                long assweight250 = 0;
                long assweight2000 = 0;

                foreach (Item item in Job.Items)
                {
                    template = template.Replace("#" + item.Id + "#", item.Value);
                }

                string temp1 = template_table1;
                string temp2 = "";
                string temp3 = "";

                foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                {
                    if (sel.SelectionCode < 99999)
                    {
                        page_count++;
                        if (page_count > recordLimit)
                        {
                            page_count = 0;

                            if (temp1 != "")
                            {
                                temp1 = temp1.Replace("#line_listing_rows#", temp3);
                                temp1 = temp1.Replace("#container#", trays);
                                temp2 = temp2 + temp1 + Hlp.CrLf + "<p></p>" + Hlp.CrLf;
                                temp3 = "";
                            }
                            temp1 = template_table1;

                            page_no++;
                            if (page_no == 1)
                            {
                                recordLimit = recordLimit + 2;
                            }
                        }

                        selection_count = selection_count + sel.ItemCount;
                        container_count = container_count + sel.ContainerCount;

                        // The band totals accumulate across all pages and feed only the Totals row
                        // at the end.
                        item100 += sel.ItemCount100;
                        item250 += sel.ItemCount250;
                        item2000 += sel.ItemCount2000;
                        actweight100 += sel.ActualWeight100;
                        actweight250 += sel.ActualWeight250;
                        actweight2000 += sel.ActualWeight2000;
                        assweight100 += sel.AssumedWeight100;
                        assweight250 += sel.AssumedWeight250;
                        assweight2000 += sel.AssumedWeight2000;

                        temp = template_table2;
                        temp = temp.Replace("#selection_code#", sel.SelectionCode.ToString());
                        temp = temp.Replace("#selection_name#", sel.LabelText);
                        temp = temp.Replace("#total_items#", sel.ItemCount.ToString());
                        temp = temp.Replace("#total_containers#", sel.ContainerCount.ToString());
                        temp = temp.Replace("#cum_items#", selection_count.ToString());
                        temp = temp.Replace("#cum_containers#", container_count.ToString());
                        temp = temp.Replace("#items100#", sel.ItemCount100.ToString());
                        temp = temp.Replace("#actualweight100#", sel.ActualWeight100.ToString());
                        temp = temp.Replace("#assumedweight100#", sel.AssumedWeight100.ToString());
                        temp = temp.Replace("#items250#", sel.ItemCount250.ToString());
                        temp = temp.Replace("#actualweight250#", sel.ActualWeight250.ToString());
                        temp = temp.Replace("#assumedweight250#", sel.AssumedWeight250.ToString());
                        temp = temp.Replace("#items2000#", sel.ItemCount2000.ToString());
                        temp = temp.Replace("#actualweight2000#", sel.ActualWeight2000.ToString());
                        // The total weights are the sum of the three bands. For example, actual
                        // weights of 400, 900 and 0 give 1300.
                        temp = temp.Replace("#totalactualweight#", (sel.ActualWeight100 + sel.ActualWeight250 + sel.ActualWeight2000).ToString());
                        temp = temp.Replace("#totalassumedweight#", (sel.AssumedWeight100 + sel.AssumedWeight250 + sel.AssumedWeight2000).ToString());

                        // Each pass shortens runs of three non-breaking spaces to two, which
                        // shrinks longer runs step by step. The last line then turns each
                        // remaining pair into a comma and one space. For example, a run of four
                        // becomes three, then two, then ",&nbsp;".
                        temp = temp.Replace("&nbsp;&nbsp;&nbsp;", "&nbsp;&nbsp;");
                        temp = temp.Replace("&nbsp;&nbsp;&nbsp;", "&nbsp;&nbsp;");
                        temp = temp.Replace("&nbsp;&nbsp;&nbsp;", "&nbsp;&nbsp;");
                        temp = temp.Replace("&nbsp;&nbsp;&nbsp;", "&nbsp;&nbsp;");
                        temp = temp.Replace("&nbsp;&nbsp;&nbsp;", "&nbsp;&nbsp;");
                        temp = temp.Replace("&nbsp;&nbsp;", ",&nbsp;");

                        temp3 += temp;
                    }
                }

                // The Totals row reuses the row template with the cumulative columns blanked. It
                // is added to the last table only, after the last page break.
                temp = template_table2;
                temp = temp.Replace("#selection_code#", "");
                temp = temp.Replace("#selection_name#", "Totals");
                temp = temp.Replace("#total_items#", selection_count.ToString());
                temp = temp.Replace("#total_containers#", container_count.ToString());
                temp = temp.Replace("#cum_items#", "");
                temp = temp.Replace("#cum_containers#", "");
                temp = temp.Replace("#items100#", item100.ToString());
                temp = temp.Replace("#actualweight100#", actweight100.ToString());
                temp = temp.Replace("#assumedweight100#", assweight100.ToString());
                temp = temp.Replace("#items250#", item250.ToString());
                temp = temp.Replace("#actualweight250#", actweight250.ToString());
                temp = temp.Replace("#assumedweight250#", assweight250.ToString());
                temp = temp.Replace("#items2000#", item2000.ToString());
                temp = temp.Replace("#actualweight2000#", actweight2000.ToString());
                temp = temp.Replace("#totalactualweight#", (actweight100 + actweight250 + actweight2000).ToString());
                temp = temp.Replace("#totalassumedweight#", (assweight100 + assweight250 + assweight2000).ToString());
                temp3 += temp;

                temp1 = temp1.Replace("#line_listing_rows#", temp3);
                temp1 = temp1.Replace("#container#", Job.GetItemValue("container"));

                temp2 += temp1;

                template = template.Replace("#line_listing_table#", temp2);
                template = template.Replace("#title#", JobID + " - Enhanced Line Listing Report");
                // Replacing the plain heading text as well means every "Line Listing Report" left
                // in the template reads as Enhanced.
                template = template.Replace("Line Listing Report", "Enhanced Line Listing Report");

                long service_id = System.Convert.ToInt64(Job.GetItemValue("service_id"));
                MailsortService s = Hlp.Mailsort.GetService(service_id);
                template = template.Replace("#service#", s.ServiceName);
                template = template.Replace("#mail_class#", s.ClassName);
                template = template.Replace("Bundles (unbagged)", "Bundles");

                Hlp.WriteFile(template, MailsortFilesFolder + "\\report_line_listing.htm");
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        private void bagLabels_csv22()
        {
            try
            {
                string header = "\"LineNo\",\"AddressLineNo\",\"Grouping\",\"SelectionCode\",\"VersionID\",\"DestinationOffice\",\"DestinationDescription\",\"AlphaCode\",\"MailCentreSelectionCode\",\"ClassOfMail\",\"ContentsDescription\",\"MaxBagWeight\"";
                string items = header + Hlp.CrLf;

                long selection_count = 0;
                long container_count = 0;

                foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                {
                    if (sel.SelectionCode < 99999)
                    {
                        // The label comes from the Sort3 lookup for the selection code, falling
                        // back to Sort2 when that label is empty, and is then split after the 25th
                        // character.
                        string label_text = Hlp.Mailsort.SystemData.GetSort3(sel.SelectionCode).LabelText;
                        if (label_text == "") label_text = Hlp.Mailsort.SystemData.GetSort2(sel.SelectionCode).LabelText;
                        string part1 = label_text.Substring(0, 25);
                        string part2 = label_text.Replace(part1, "");
                        part1 = part1.Trim();
                        part2 = part2.Trim();

                        selection_count = selection_count + sel.ItemCount;
                        container_count = container_count + sel.ContainerCount;

                        string temp = header;
                        temp = temp.Replace("#selection_code#", sel.SelectionCode.ToString());
                        temp = temp.Replace("#selection_name#", part1 + "," + part2);
                        temp = temp.Replace("#total_items#", sel.ItemCount.ToString());
                        temp = temp.Replace("#total_containers#", sel.ContainerCount.ToString());
                        temp = temp.Replace("#cum_items#", selection_count.ToString());
                        temp = temp.Replace("#cum_containers#", container_count.ToString());
                        items += temp + Hlp.CrLf;
                    }
                }
                Hlp.WriteFile(items, MailsortFilesFolder + "\\container_labels.csv");
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes containers.csv: one line for each record flagged as a stop marker in each
        /// selection below 99999. Each line carries the selection's FLRecord office and code
        /// fields, the class or DEFER, the start date, the contents description and a width value.
        /// The number of lines becomes Container_count.
        /// </summary>
        private void writeContainerLabels()
        {

            try
            {
                long lineno = 0;
                long addressno = 0;
                long groupno = 0;
                string filename = MailsortFilesFolder + "\\containers.csv";
                long maxBagWeight = Job.GetItemValueLong("max_container_weight") / 1000;
                string AcceptingOffice = Job.GetItemValue("accepting_office");
                string itemFormat = Job.GetItemValue("item_format");
                string Container = Job.GetItemValue("container");
                // The MaxBagWeight column is filled from this value, chosen by container type:
                // "11" for Bags and any unlisted type, "10" for Trays and "6.4" for Bundles.
                string maxBagWidth = "11";
                if (Container == "Bags")
                    maxBagWidth = "11";
                else if (Container == "Trays")
                    maxBagWidth = "10";
                else if (Container == "Bundles")
                    maxBagWidth = "6.4";
                string deferredDelivery = Job.GetItemValue("cdd");
                string ClassOfMail = Service.ClassCode.ToString();
                string StartDeliveryDate = "";
                // A cdd item that parses as a date changes the class to DEFER and gives a start
                // date formatted as upper-case day name and day/month. A non-date value leaves the
                // class code and an empty date.
                if (deferredDelivery != "" && Hlp.IsDate(deferredDelivery))
                {
                    StartDeliveryDate = System.Convert.ToDateTime(deferredDelivery).ToString("ddd dd/MM").ToUpper();
                    ClassOfMail = "DEFER";
                }

                // The contents description comes from the service's letter format settings for the
                // job's item_format. If that is empty, Letter falls back to LETTERS and every
                // other format to LGE LETTERS.
                string ContentsDescription = Service.LetterFormats.GetParameter(Service.ServiceID.ToString(), itemFormat).GetItemValue("ContentsDescription");
                if (ContentsDescription == "")
                {
                    if (itemFormat == "Letter")
                    {
                        ContentsDescription = "LETTERS";
                    }
                    else
                    {
                        ContentsDescription = "LGE LETTERS";
                    }
                }
                // For Low Sort, the description is rewritten by barcode option: the Manual option
                // gets the same texts as OCR, and other options keep it unchanged.
                if (Service.SortOption == "Low Sort")
                {
                    if (Service.BarcodeOption == "Mailmark" && ContentsDescription == "LETTERS")
                    {
                        ContentsDescription = "MAILMARK";
                    }
                    else if (Service.BarcodeOption == "Mailmark" && ContentsDescription == "LGE LETTERS")
                    {
                        ContentsDescription = "LL MAILMARK";
                    }
                    else if (Service.BarcodeOption == "OCR" && ContentsDescription == "LETTERS")
                    {
                        ContentsDescription = "OCR";
                    }
                    else if (Service.BarcodeOption == "OCR" && ContentsDescription == "LGE LETTERS")
                    {
                        ContentsDescription = "LGE LETTERS OCR";
                    }
                    else if (Service.BarcodeOption == "Manual" && ContentsDescription == "LETTERS")
                    {
                        ContentsDescription = "OCR";
                    }
                    else if (Service.BarcodeOption == "Manual" && ContentsDescription == "LGE LETTERS")
                    {
                        ContentsDescription = "LGE LETTERS OCR";
                    }
                }

                // Each line starts as this header and every column name is replaced by its value.
                string header = "\"LineNo\",\"AddressLineNo\",\"GroupNo\",\"SelectionCode\",\"VersionID\",\"AcceptingOffice\",\"ProcessingDestinationOffice\",\"OwningDestinationOffice\",\"DestinationDescription\",\"AlphaCode\",\"MailCentreSelectionCode\",\"ClassOfMail\",\"StartDeliveryDate\",\"ContentsDescription\",\"MaxBagWeight\"";
                string items = "";
                string temp = "";

                // The file is deleted first, so appending builds it fresh on each run.
                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    sw.WriteLine(header);

                    foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                    {
                        if (sel.SelectionCode < 99999)
                        {
                            // groupno counts eligible selections. GroupNo is replaced first,
                            // before any value is put into the line.
                            groupno++;

                            items = header;
                            items = items.Replace("GroupNo", groupno.ToString());

                            long ssc1 = sel.SelectionCode;
                            if (ssc1 < 1000)
                                ssc1 = ssc1 * 100;

                            // FLRecord is assigned by ProcessContainers_FLRecord in
                            // Execute_Selections. A selection without one throws here, and
                            // containers.csv is left cut short.
                            FLRecord fl = sel.FLRecord;

                            // The replacement order matters because names overlap:
                            // MailCentreSelectionCode is filled before SelectionCode, and
                            // AddressLineNo before LineNo below. Otherwise the shorter names would
                            // be replaced inside the longer ones.
                            items = items.Replace("VersionID", fl.VersionID.ToString());
                            items = items.Replace("AcceptingOffice", AcceptingOffice);
                            items = items.Replace("ProcessingDestinationOffice", fl.ProcessingDestinationOffice);
                            items = items.Replace("OwningDestinationOffice", fl.OwningDestinationOffice);
                            items = items.Replace("DestinationDescription", fl.DestinationDescription);
                            items = items.Replace("AlphaCode", fl.AlphaCode);
                            items = items.Replace("MailCentreSelectionCode", fl.MCSC);
                            items = items.Replace("ClassOfMail", ClassOfMail);
                            items = items.Replace("StartDeliveryDate", StartDeliveryDate);
                            items = items.Replace("ContentsDescription", ContentsDescription);
                            items = items.Replace("MaxBagWeight", maxBagWidth);
                            items = items.Replace("SelectionCode", sel.SelectionCode.ToString());

                            // Records are walked in postcode order, as in writeAddresses, so
                            // addressno gives the position of the stop marker among all eligible
                            // records written so far.
                            foreach (MailsortRecord r in sel.MailsortRecords.OrderBy(x => x.Postcode).ToList())
                            {
                                addressno++;
                                // Stopmarker is read here, not computed. It is set by the address
                                // writers that ran before, and a flag stays set once raised.
                                if (r.Stopmarker)
                                {
                                    lineno++;
                                    temp = items;
                                    temp = temp.Replace("AddressLineNo", addressno.ToString());
                                    temp = temp.Replace("LineNo", lineno.ToString());
                                    sw.WriteLine(temp);
                                }
                            }
                        }
                    }
                }

                // Only reached when the whole file was written; an exception leaves
                // Container_count unchanged.
                Container_count = lineno;
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes containers_rlb1.csv with no header row: one line holding only the selection code
        /// for each stop-marked record, in the same selection and postcode order as containers.csv.
        /// </summary>
        private void writeContainerLabels_rlb1()
        {
            try
            {
                long lineno = 0;
                long addressno = 0;
                long groupno = 0;
                string filename = MailsortFilesFolder + "\\containers_rlb1.csv";
                long maxBagWeight = Job.GetItemValueLong("max_container_weight") / 1000;
                string itemFormat = Job.GetItemValue("item_format");

                string header = "SelectionCode";
                string items = "";
                string temp = "";

                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                    {
                        if (sel.SelectionCode < 99999)
                        {
                            groupno++;

                            items = header;
                            items = items.Replace("SelectionCode", sel.SelectionCode.ToString());

                            foreach (MailsortRecord r in sel.MailsortRecords.OrderBy(x => x.Postcode).ToList())
                            {
                                addressno++;
                                if (r.Stopmarker)
                                {
                                    lineno++;
                                    temp = items;
                                    sw.WriteLine(temp);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes containers_rlb2.csv with no header row: one "code,count" line per selection below
        /// 99999, taken from the selection's ContainerCount rather than from stop markers.
        /// </summary>
        private void writeContainerLabels_rlb2()
        {
            try
            {
                string filename = MailsortFilesFolder + "\\containers_rlb2.csv";
                long maxBagWeight = Job.GetItemValueLong("max_container_weight") / 1000;
                string itemFormat = Job.GetItemValue("item_format");

                string header = "SelectionCode,ContainerCount";
                string items = "";

                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                    {
                        if (sel.SelectionCode < 99999)
                        {
                            items = header;
                            items = items.Replace("SelectionCode", sel.SelectionCode.ToString());
                            items = items.Replace("ContainerCount", sel.ContainerCount.ToString());
                            sw.WriteLine(items);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes cages.csv. It totals container counts per cage break range from SystemData,
        /// matching on the first three digits of each selection code and on the class flags, then
        /// writes each used cage once for every max_cage_bundle_count bundles or part of that many,
        /// in BagLabelCode order.
        /// </summary>
        private void writeCageLabels()
        {
            try
            {
                string filename = MailsortFilesFolder + "\\cages.csv";
                long maxCageCount = Job.GetItemValueLong("max_cage_bundle_count");
                // A missing, zero or negative max_cage_bundle_count uses 117 bundles per cage.
                if (maxCageCount < 1)
                    maxCageCount = 117;
                long ClassOfMail = Service.ClassCode;

                List<CageBreakRecord> cages = new List<CageBreakRecord>();

                // These are the CageBreakRecord objects held by SystemData, not copies, so their
                // NoOfBundles is reset to zero here before a new total is built.
                foreach (CageBreakRecord c in Hlp.Mailsort.SystemData.CageBreaks)
                {
                    c.NoOfBundles = 0;
                    cages.Add(c);
                }

                foreach (Selection sel in ProcessSelections)
                {
                    // Codes above 999 are cut to their first three digits, so 12345 counts as 123.
                    // Unlike the other writers, this loop has no 99999 filter, so that code counts
                    // as 999.
                    long ssc1 = sel.SelectionCode;
                    if (ssc1 > 999)
                    {
                        ssc1 = System.Convert.ToInt64(sel.SelectionCode.ToString().Substring(0, 3));
                    }

                    foreach (CageBreakRecord c in cages)
                    {
                        // A selection is added to the first cage whose code range includes it and
                        // whose flag matches the service class (1, 2 or 3). Selections that match
                        // no cage are not counted.
                        if (ssc1 >= c.FromSSC && ssc1 <= c.ToSSC)
                        {
                            if (ClassOfMail == 1 && c.Class1)
                            {
                                c.NoOfBundles = c.NoOfBundles + sel.ContainerCount;
                                break;
                            }
                            else if (ClassOfMail == 2 && c.Class2)
                            {
                                c.NoOfBundles = c.NoOfBundles + sel.ContainerCount;
                                break;
                            }
                            else if (ClassOfMail == 3 && c.ClassE)
                            {
                                c.NoOfBundles = c.NoOfBundles + sel.ContainerCount;
                                break;
                            }
                        }
                    }
                }

                string header = "SSC,BagLabelCode,CageIdentifier,DistributionCentre,PostcodeAreas";
                string items = header;
                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    sw.WriteLine(items);

                    foreach (CageBreakRecord c in cages.Where(x => x.NoOfBundles > 0L).OrderBy(s => s.BagLabelCode))
                    {
                        long lineCount = 1;
                        // The number of lines is the bundle count divided by the per-cage maximum,
                        // rounded up. For example, 250 bundles with a maximum of 117 give 3
                        // identical lines, and 117 or fewer give 1.
                        if (c.NoOfBundles > maxCageCount)
                        {
                            lineCount = System.Convert.ToInt64( Math.Ceiling(System.Convert.ToDouble(c.NoOfBundles) / System.Convert.ToDouble(maxCageCount)) );
                        }

                        items = header;
                        items = items.Replace("SSC", c.SSCName);
                        items = items.Replace("BagLabelCode", c.BagLabelCode);
                        items = items.Replace("CageIdentifier", c.CageIdentifier);
                        items = items.Replace("DistributionCentre", c.DistributionCentre);
                        items = items.Replace("PostcodeAreas", c.PostcodeAreas);

                        for (int i = 0; i < lineCount; i++)
                        {
                            sw.WriteLine(items);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes addresses.csv, one line per record of each selection in SortOrder and
        /// SelectionCode order, with records in postcode order. Each line has a running line
        /// number, a group number, the selection code, the stop marker, match code, DPS and barcode
        /// before the original row data. Along the way it flags the stop-marker records that the
        /// container writers count.
        /// </summary>
        private void writeAddresses()
        {
            try
            {
                long lineno = 0;
                long sortno = 0;
                long attempts = 0;
                long stopMarkerCount = 0;
                string filename = MailsortFilesFolder + "\\addresses.csv";
                // The old file is deleted even when nothing new will be written.
                Hlp.DeleteFile(filename);

                // The pass also runs when only WriteContainers is set, because it is what sets
                // Stopmarker on the records.
                if (!WriteAddressesFile && !WriteContainers)
                {
                    return;
                }

                // Bag stop markers within a selection default to on ("Y"). The stop marker text
                // itself comes from the job.
                string IncludeBagstopMarker = Job.GetItemValue("include_bag_stop_marker", "Y");
                string stopMarker = Job.GetItemValue("stop_marker");
                string marker = "";
                long max_container_size = Job.GetItemValueLong("max_container_size");

                string includeUnmatched = Job.GetItemValue("include_unmatched", "N");

                // Without WriteAddressesFile, the lines go to a null stream. The full pass still
                // runs and flags records, but no file is created.
                using (StreamWriter sw = WriteAddressesFile ? File.AppendText(filename) : new StreamWriter(Stream.Null))
                {
                    string header = "\"LineNo\",\"GroupNo\",\"SelectionCode\",\"StopMarker\",\"MatchCode\",\"DPS\",\"Barcode\"," + MailsortRecords.ColumnNames;
                    sw.WriteLine(header);

                    foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                    {
                        sortno++;
                        attempts = 0;
                        marker = "";

                        // Records are sorted by postcode within each selection. The container
                        // label writers use the same order, so their address numbers line up with
                        // these lines.
                        List<MailsortRecord> o_list = sel.MailsortRecords.OrderBy(x => x.Postcode).ToList();
                        foreach (MailsortRecord r in o_list)
                        {
                            lineno++;
                            attempts++;
                            stopMarkerCount++;
                            marker = "";
                            // The last record of a selection always ends a container. That also
                            // resets the counter, so each selection starts counting from zero.
                            if (attempts >= o_list.Count)
                            {
                                r.Stopmarker = true;
                                marker = stopMarker;
                                stopMarkerCount = 0;
                            }
                            // With bag stops on, a container also ends every max_container_size
                            // records. For example, 5 records and a size of 2 put markers on
                            // records 2, 4 and 5, which is three containers. A size of 0 marks
                            // every record.
                            if (IncludeBagstopMarker == "Y" && stopMarkerCount >= max_container_size)
                            {
                                r.Stopmarker = true;
                                marker = stopMarker;
                                stopMarkerCount = 0;
                            }

                            // Records in selection 99999 or above are counted and flagged but
                            // written only when include_unmatched is "Y", so the LineNo values in
                            // the file then have gaps.
                            if (sel.SelectionCode < 99999 || includeUnmatched == "Y")
                            {
                                // Under the "Barcode" option, a barcode is built only when
                                // postcode parts, DPS and check digit are all present. For
                                // example, "AB1", "2CD", "1A" and "X" give "(AB12CD1AX)". If a
                                // part is missing, the record keeps its earlier Barcode value;
                                // other options clear it.
                                if (barcodeOption == "Barcode")
                                {
                                    if (r.Outward != "" && r.Inward != "" && r.DPS != "" && r.CheckDigit != "")
                                    {
                                        r.Barcode = "(" + r.Outward + r.Inward + r.DPS + r.CheckDigit + ")";
                                    }
                                }
                                else
                                {
                                    r.Barcode = "";
                                }

                                // The seven fixed columns are joined with commas and not quoted.
                                // The row data is appended unchanged, so the file's columns follow
                                // MailsortRecords.ColumnNames.
                                string line = string.Format("{0},{1},{2},{3},{4},{5},{6},", lineno.ToString(), sortno.ToString(), sel.SelectionCode.ToString(),
                                    marker,
                                    r.Match.ToString(),
                                    r.DPS,
                                    r.Barcode);
                                line += r.RowData;
                                sw.WriteLine(line);
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes addresses_sample.csv: the same lines as writeAddresses, built with the same
        /// stop-marker and barcode rules, but stopping after recordlimit records. It writes only
        /// when WriteAddressesSampleFile is set, though it always deletes the old file.
        /// </summary>
        private void writeAddresses_sample(long recordlimit)
        {
            try
            {
                long lineno = 0;
                long sortno = 0;
                long attempts = 0;
                long stopMarkerCount = 0;
                string filename = MailsortFilesFolder + "\\addresses_sample.csv";
                Hlp.DeleteFile(filename);

                if (!WriteAddressesSampleFile)
                {
                    return;
                }

                string IncludeBagstopMarker = Job.GetItemValue("include_bag_stop_marker", "Y");
                string stopMarker = Job.GetItemValue("stop_marker");
                string marker = "";
                long max_container_size = Job.GetItemValueLong("max_container_size");

                string includeUnmatched = Job.GetItemValue("include_unmatched", "N");

                using (StreamWriter sw = File.AppendText(filename))
                {
                    string header = "\"LineNo\",\"GroupNo\",\"SelectionCode\",\"StopMarker\",\"MatchCode\",\"DPS\",\"Barcode\"," + MailsortRecords.ColumnNames;
                    sw.WriteLine(header);

                    foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                    {
                        // The count includes skipped records of selection 99999 and above, so the
                        // limit is on records visited, not lines written. With a limit of 200, the
                        // inner loop stops at record 201, and the outer check then ends the walk.
                        if (lineno > recordlimit) break;

                        sortno++;
                        attempts = 0;
                        marker = "";

                        List<MailsortRecord> o_list = sel.MailsortRecords.OrderBy(x => x.Postcode).ToList();
                        foreach (MailsortRecord r in o_list)
                        {
                            lineno++;
                            if (lineno > recordlimit) break;
                            attempts++;
                            stopMarkerCount++;
                            marker = "";
                            if (attempts >= o_list.Count)
                            {
                                r.Stopmarker = true;
                                marker = stopMarker;
                                stopMarkerCount = 0;
                            }
                            if (IncludeBagstopMarker == "Y" && stopMarkerCount >= max_container_size)
                            {
                                r.Stopmarker = true;
                                marker = stopMarker;
                                stopMarkerCount = 0;
                            }

                            if (sel.SelectionCode < 99999 || includeUnmatched == "Y")
                            {
                                if (barcodeOption == "Barcode")
                                {
                                    if (r.Outward != "" && r.Inward != "" && r.DPS != "" && r.CheckDigit != "")
                                    {
                                        r.Barcode = "(" + r.Outward + r.Inward + r.DPS + r.CheckDigit + ")";
                                    }
                                }
                                else
                                {
                                    r.Barcode = "";
                                }

                                string line = string.Format("{0},{1},{2},{3},{4},{5},{6},", lineno.ToString(), sortno.ToString(), sel.SelectionCode.ToString(),
                                    marker,
                                    r.Match.ToString(),
                                    r.DPS,
                                    r.Barcode);
                                line += r.RowData;
                                sw.WriteLine(line);
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes addresses_rm.csv for accreditation test mode: each record's row data with its
        /// selection code appended as a quoted last column. There is no header row, and every
        /// selection is included, with records in postcode order.
        /// </summary>
        private void writeAddresses_RM_TEST()
        {
            try
            {
                string filename = MailsortFilesFolder + "\\addresses_rm.csv";

                bool low_sort = false;
                if (Service.SortOption == "Low Sort")
                    low_sort = true;

                long ssc1 = 0;

                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                    {
                        foreach (MailsortRecord r in sel.MailsortRecords.OrderBy(x => x.Postcode).ToList())
                        {
                            ssc1 = sel.SelectionCode;

                            // For Low Sort, selection 99999 is written as 999.
                            if (ssc1 == 99999 & low_sort)
                                ssc1 = 999;

                            string temp = r.RowData;
                            // Replace does not overlap matches, so two passes are made. For
                            // example, ",,," becomes ",\"\",," after the first pass and
                            // ",\"\",\"\"," after the second.
                            temp = temp.Replace(",,", ",\"\",");
                            temp = temp.Replace(",,", ",\"\",");

                            sw.WriteLine(string.Format("{0},\"{1}\"", temp, ssc1.ToString()));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes addresses_not_matched.csv, with the same columns as addresses.csv but only for
        /// records in selection 99999. When WriteAddressesNotMatchedFile is off, it writes the test
        /// mode message under the header instead.
        /// </summary>
        private void writeAddresses_not_matched()
        {
            try
            {
                long lineno = 0;
                long sortno = 0;
                long attempts = 0;
                long stopMarkerCount = 0;
                string filename = MailsortFilesFolder + "\\addresses_not_matched.csv";
                // Bag stops are always applied here, whatever include_bag_stop_marker says. This
                // sets Stopmarker on the records and runs before writeContainerLabels, so with
                // that item at "N" it can add container lines.
                string IncludeBagstopMarker = "Y";
                string stopMarker = Job.GetItemValue("stop_marker");
                string marker = "";
                long max_container_size = Job.GetItemValueLong("max_container_size");

                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    string header = "\"LineNo\",\"GroupNo\",\"SelectionCode\",\"StopMarker\",\"MatchCode\",\"DPS\",\"Barcode\"," + MailsortRecords.ColumnNames;
                    sw.WriteLine(header);

                    if (WriteAddressesNotMatchedFile)
                    {
                        foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                        {
                            sortno++;
                            attempts = 0;
                            marker = "";

                            List<MailsortRecord> o_list = sel.MailsortRecords.OrderBy(x => x.Postcode).ToList();
                            foreach (MailsortRecord r in o_list)
                            {
                                lineno++;
                                attempts++;
                                stopMarkerCount++;
                                marker = "";
                                if (attempts >= o_list.Count)
                                {
                                    r.Stopmarker = true;
                                    marker = stopMarker;
                                    stopMarkerCount = 0;
                                }
                                if (IncludeBagstopMarker == "Y" && stopMarkerCount >= max_container_size)
                                {
                                    r.Stopmarker = true;
                                    marker = stopMarker;
                                    stopMarkerCount = 0;
                                }

                                // Only selection code 99999 is written. The walk still covers
                                // every selection so that LineNo and GroupNo match addresses.csv.
                                if (sel.SelectionCode == 99999)
                                {
                                    string line = string.Format("{0},{1},{2},{3},{4},{5},{6},", lineno.ToString(), sortno.ToString(), sel.SelectionCode.ToString(),
                                        marker,
                                        r.Match.ToString(),
                                        r.DPS,
                                        r.DPS);
                                    line += r.RowData;
                                    sw.WriteLine(line);
                                }
                            }
                        }
                    }
                    else
                    {
                        sw.WriteLine(TestModeMessage);
                    }

                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes addresses_post_towns_matched.csv: records whose match code is above 1, each
        /// marked "Not for posting", with line and group numbers as in addresses.csv. When
        /// WriteAddressesPostTownsMatchedFile is off, it writes the test mode message under the
        /// header. It does not change stop markers.
        /// </summary>
        private void writeAddresses_post_towns_matched()
        {
            try
            {
                long lineno = 0;
                long sortno = 0;
                long attempts = 0;
                long stopMarkerCount = 0;
                string filename = MailsortFilesFolder + "\\addresses_post_towns_matched.csv";
                string stopMarker = Job.GetItemValue("stop_marker");
                string marker = "";
                long max_container_size = Job.GetItemValueLong("max_container_size");

                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    string header = "\"LineNo\",\"GroupNo\",\"SelectionCode\",\"StopMarker\",\"MatchCode\",\"DPS\",\"Barcode\"," + MailsortRecords.ColumnNames;
                    sw.WriteLine(header);

                    if (WriteAddressesPostTownsMatchedFile)
                    {
                        foreach (Selection sel in ProcessSelections.OrderBy(x => x.SortOrder).ThenBy(x => x.SelectionCode))
                        {
                            sortno++;
                            attempts = 0;
                            marker = "";

                            List<MailsortRecord> o_list = sel.MailsortRecords.OrderBy(x => x.Postcode).ToList();
                            foreach (MailsortRecord r in o_list)
                            {
                                lineno++;
                                attempts++;
                                stopMarkerCount++;
                                marker = "Not for posting";

                                // Any match code above 1 qualifies, whatever the selection. Match
                                // codes 0 and 1 are left out.
                                if (r.Match > 1)
                                {
                                    string line = string.Format("{0},{1},{2},{3},{4},{5},{6},", lineno.ToString(), sortno.ToString(), sel.SelectionCode.ToString(),
                                        marker,
                                        r.Match.ToString(),
                                        r.DPS,
                                        r.DPS);
                                    line += r.RowData;
                                    sw.WriteLine(line);
                                }
                            }
                        }
                    }
                    else
                    {
                        sw.WriteLine(TestModeMessage);
                    }

                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes dps_default.csv: the row data of each record that has a final selection code
        /// other than 99999 and 999 and a DPS of "9Z". Records are taken in MailsortRecords order,
        /// with no header of its own.
        /// </summary>
        private void writeAddresses_dps_default()
        {
            try
            {
                string filename = MailsortFilesFolder + "\\dps_default.csv";
                long lineno = 0;

                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    foreach (MailsortRecord r in MailsortRecords)
                    {
                        lineno++;
                        if (r.FinalSSC != 99999 && r.FinalSSC != 999)
                        {
                            // The first record passes the DPS test whatever its DPS is, though it
                            // must still pass the selection code test above. The online DPS
                            // writers likewise treat the first record apart by skipping it.
                            if (lineno == 1 || (r.DPS == "9Z" && r.DPS != ""))
                            {
                                sw.WriteLine(r.RowData);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes dps_allocated.csv: the row data of records with a final selection code other than
        /// 99999 and 999 and a non-empty DPS other than "9Z", with the first record treated as in
        /// dps_default.
        /// </summary>
        private void writeAddresses_dps_allocated()
        {
            try
            {
                string filename = MailsortFilesFolder + "\\dps_allocated.csv";
                long lineno = 0;

                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    foreach (MailsortRecord r in MailsortRecords)
                    {
                        lineno++;
                        if (r.FinalSSC != 99999 && r.FinalSSC != 999)
                        {
                            // Together with dps_default and dps_none, this splits the records by
                            // DPS value: "9Z", empty, or any other value.
                            if (lineno == 1 || (r.DPS != "9Z" && r.DPS != ""))
                            {
                                sw.WriteLine(r.RowData);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes dps_none.csv: the row data of records with a final selection code other than
        /// 99999 and 999 and an empty DPS, with the first record treated as in dps_default.
        /// </summary>
        private void writeAddresses_dps_none()
        {
            try
            {
                string filename = MailsortFilesFolder + "\\dps_none.csv";
                long lineno = 0;

                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    foreach (MailsortRecord r in MailsortRecords)
                    {
                        lineno++;
                        if (r.FinalSSC != 99999 && r.FinalSSC != 999)
                        {
                            if (lineno == 1 || (r.DPS == ""))
                            {
                                sw.WriteLine(r.RowData);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes addresses.csv for unsorted services. It keeps the selections and records in their
        /// stored order, applies bag stops always, and writes only records of selection 99999, with
        /// whatever Barcode each record already has.
        /// </summary>
        private void writeAddresses_unsorted()
        {
            try
            {
                long lineno = 0;
                long sortno = 0;
                long attempts = 0;
                long stopMarkerCount = 0;
                string filename = MailsortFilesFolder + "\\addresses.csv";
                string IncludeBagstopMarker = "Y";
                string stopMarker = Job.GetItemValue("stop_marker");
                string marker = "";
                long max_container_size = Job.GetItemValueLong("max_container_size");

                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    string header = "\"LineNo\",\"GroupNo\",\"SelectionCode\",\"StopMarker\",\"MatchCode\",\"DPS\",\"Barcode\"," + MailsortRecords.ColumnNames;
                    sw.WriteLine(header);

                    // No ordering is applied, unlike the sorted writers, so the file follows the
                    // order in which GetSelectionsUnsorted and ProcessContainers left the
                    // selections.
                    foreach (Selection sel in ProcessSelections)
                    {
                        sortno++;
                        attempts = 0;
                        marker = "";

                        List<MailsortRecord> o_list = sel.MailsortRecords.ToList();
                        foreach (MailsortRecord r in o_list)
                        {
                            lineno++;
                            attempts++;
                            stopMarkerCount++;
                            marker = "";
                            if (attempts >= o_list.Count)
                            {
                                r.Stopmarker = true;
                                marker = stopMarker;
                                stopMarkerCount = 0;
                            }
                            if (IncludeBagstopMarker == "Y" && stopMarkerCount >= max_container_size)
                            {
                                r.Stopmarker = true;
                                marker = stopMarker;
                                stopMarkerCount = 0;
                            }

                            // Only selection 99999 is written. In this path, it is the code the
                            // unsorted planning reports and totals rely on.
                            if (sel.SelectionCode == 99999)
                            {
                                string line = string.Format("{0},{1},{2},{3},{4},{5},{6},", lineno.ToString(), sortno.ToString(), sel.SelectionCode.ToString(),
                                    marker,
                                    r.Match.ToString(),
                                    r.DPS,
                                    r.Barcode);
                                line += r.RowData;
                                sw.WriteLine(line);
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes addresses_sample.csv for unsorted services. It follows writeAddresses_unsorted
        /// but stops after recordlimit records visited, and writes only when
        /// WriteAddressesSampleFile is set.
        /// </summary>
        private void writeAddresses_unsorted_sample(long recordlimit)
        {
            try
            {
                long lineno = 0;
                long sortno = 0;
                long attempts = 0;
                long stopMarkerCount = 0;
                string filename = MailsortFilesFolder + "\\addresses_sample.csv";
                Hlp.DeleteFile(filename);

                if (!WriteAddressesSampleFile)
                {
                    return;
                }

                string IncludeBagstopMarker = "Y";
                string stopMarker = Job.GetItemValue("stop_marker");
                string marker = "";
                long max_container_size = Job.GetItemValueLong("max_container_size");

                string includeUnmatched = Job.GetItemValue("include_unmatched", "N");

                using (StreamWriter sw = File.AppendText(filename))
                {
                    string header = "\"LineNo\",\"GroupNo\",\"SelectionCode\",\"StopMarker\",\"MatchCode\",\"DPS\",\"Barcode\"," + MailsortRecords.ColumnNames;
                    sw.WriteLine(header);

                    foreach (Selection sel in ProcessSelections)
                    {
                        if (lineno > recordlimit) break;

                        sortno++;
                        attempts = 0;
                        marker = "";

                        List<MailsortRecord> o_list = sel.MailsortRecords.ToList();
                        foreach (MailsortRecord r in o_list)
                        {
                            lineno++;
                            if (lineno > recordlimit) break;

                            attempts++;
                            stopMarkerCount++;
                            marker = "";
                            if (attempts >= o_list.Count)
                            {
                                r.Stopmarker = true;
                                marker = stopMarker;
                                stopMarkerCount = 0;
                            }
                            if (IncludeBagstopMarker == "Y" && stopMarkerCount >= max_container_size)
                            {
                                r.Stopmarker = true;
                                marker = stopMarker;
                                stopMarkerCount = 0;
                            }

                            if (sel.SelectionCode == 99999)
                            {
                                string line = string.Format("{0},{1},{2},{3},{4},{5},{6},", lineno.ToString(), sortno.ToString(), sel.SelectionCode.ToString(),
                                    marker,
                                    r.Match.ToString(),
                                    r.DPS,
                                    r.Barcode);
                                line += r.RowData;
                                sw.WriteLine(line);
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes dps_request.csv with line number, two address lines and postcode for every record
        /// after the first. The first record is skipped, so the numbering starts at 1 on the second
        /// record.
        /// </summary>
        public void WriteOnlineDPSRequest()
        {
            try
            {
                string filename = MailsortFilesFolder + "\\dps_request.csv";
                string add1 = "";
                string add2 = "";
                long lineno = 0;
                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    sw.WriteLine("LineNo,Add1,Add2,Postcode");
                    foreach (MailsortRecord r in MailsortRecords)
                    {
                        // lineno is incremented after the check, so the first record in
                        // MailsortRecords is never written and the next one is numbered 1.
                        if (lineno > 0)
                        {
                            // Commas in the address lines become spaces, so each request line
                            // keeps exactly four comma-separated fields.
                            add1 = r.AddressLine1.Replace(",", " ");
                            add2 = r.AddressLine2.Replace(",", " ");
                            sw.WriteLine(lineno.ToString() + "," + add1 + "," + add2 + "," + r.Postcode);
                        }
                        lineno++;
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Writes dps_return.csv, a DPS header followed by the trimmed DPS of every record after
        /// the first, in MailsortRecords order. It then always writes the numbered version too.
        /// </summary>
        private void writeOnlineDPSReturn()
        {
            try
            {
                long lineno = 0;
                string filename = MailsortFilesFolder + "\\dps_return.csv";
                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    sw.WriteLine("DPS");
                    foreach (MailsortRecord r in MailsortRecords)
                    {
                        if (lineno > 0)
                        {
                            sw.WriteLine(r.DPS.Trim());
                        }
                        lineno++;
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            // Called outside the try, so the numbered file is attempted even if the plain file
            // failed.
            writeOnlineDPSReturn_v2();
        }

        /// <summary>
        /// Writes dps_return_v2.csv, the same DPS values as dps_return.csv, each prefixed with the
        /// line number used in dps_request.csv, so returned values can be matched back to requests.
        /// </summary>
        private void writeOnlineDPSReturn_v2()
        {
            try
            {
                long lineno = 0;
                string filename = MailsortFilesFolder + "\\dps_return_v2.csv";
                Hlp.DeleteFile(filename);
                using (StreamWriter sw = File.AppendText(filename))
                {
                    sw.WriteLine("LineNo, DPS");
                    foreach (MailsortRecord r in MailsortRecords)
                    {
                        if (lineno > 0)
                        {
                            sw.WriteLine(lineno.ToString() + "," + r.DPS.Trim());
                        }
                        lineno++;
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

    }
}
