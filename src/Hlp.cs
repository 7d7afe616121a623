/*
 * Holds the program's shared state and general helpers in a class whose members are all static:
 * settings, folder paths, loaded parameter sets and progress text live in public fields that any
 * form or process reads and writes. Init is expected to run first. It calls InitParameters, which
 * builds the folder paths under the user's Documents folder, moves older system files across and
 * loads the parameters, profiles and jobs XML files, and it then fills the table GetCheckDigit
 * reads. The remaining methods are independent helpers for text and postcode shape checks, date
 * arithmetic, file, folder and zip handling, downloads and uploads, WinForms control selection,
 * and the check for a newer installer. Many helpers catch their own exceptions and report failure
 * as false, an empty string or a Response, and the zip helpers also set ErrorCode and
 * ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// Every member is static, so each field here is process-wide state: a change made by one form
    /// is seen at once by every other caller, and nothing in this class locks them.
    /// </summary>
    class Hlp
    {
        #region Global Variables

        // Change this to true for local testing:
        public static bool TestMode_RoyalMail_Accreditation = false;
        public static bool TestMode_Mailmark = true;
        public static bool TestMode_UKMail = true;

        public static bool IsProcessor = false;

        public static long CustomerID = 0;
        public static long OrderID = 0;

        public static string SystemVersion = "2016";

        public static string SystemBuildDate = "";
        public static string SystemUpdateMessage = "";

        /// <summary>
        /// Base website address; GetLatestVersion appends /content/desktop/ paths to it to fetch
        /// the latest version text and the installer zip.
        /// </summary>
        public static string UrlIxleLix = "https://www.sortingservice.example";
        public static string FolderIxleLix = "IxleLix";
        /// <summary>
        /// FTP root that UploadFtp uses when the remote hosts share cannot be reached; the
        /// destination path is appended after a "/".
        /// </summary>
        public static string UrlUploadFtp = "ftp://ftp.upload-host.example";
        /// <summary>
        /// Local hosts folder: UploadFileLocal tries it before the remote share, and the
        /// three-argument overload falls back to its IxleLix\download subfolder.
        /// </summary>
        public static string FolderHosts = @"c:\Hosts";

        public static StartForm Startform = null;

        public static Form FormCurrent = null;
        public static Form FormPrevious = null;
        public static FormList FormList = null;
        /// <summary>
        /// Default width and height that XXXSetWindowLocation gives a form after positioning it.
        /// </summary>
        public static int FormWidth = 700;
        public static int FormHeight = 470;
        public static int FormWidth2 = 750;
        public static int FormHeight2 = 530;
        public static int A4Height = 842;

        public static Mailmark_Job Mailmark_Job = null;
        public static Mailmark_Manifest Mailmark_Manifest = null;
        public static Mailmark_Setup Mailmark_Setup = null;

        /// <summary>
        /// Directory of the executing assembly, set by InitParameters; GetBuildDate reads the
        /// IxleLix.exe timestamp from this folder, so it must be set before that call.
        /// </summary>
        public static string CurrentFolder = "";
        /// <summary>
        /// Set by InitParameters either from the AlternativeResultsFolder parameter or to
        /// Documents\IxleLix\ResultFiles, and created at start-up in both cases.
        /// </summary>
        public static string ResultFilesFolder = "";
        /// <summary>
        /// Comes from the PifFolder parameter or defaults to WorkFilesFolder\PIF; InitParameters
        /// only sets the path and does not create the folder.
        /// </summary>
        public static string PifFolder = "";
        /// <summary>
        /// After InitParameters this is Documents\IxleLix\SystemFiles, which holds the MSO_*.XML
        /// files and the System Update folder used by GetLatestVersion.
        /// </summary>
        public static string WorkFilesFolder = "";

        public static MsoWS MsoWS = null;
        public static Mailsort Mailsort = null;
        public static Mailmark Mailmark = null;
        public static Dsa_UKMail Dsa_UK_Mail = null;

        /// <summary>
        /// Application settings loaded from MSO_Parameters.XML; Jobs uses the same type, is loaded
        /// from MSO_Jobs.XML and is swapped for a fresh instance by Jobs_Reload.
        /// </summary>
        public static Parameters Parameters = null;
        public static Parameters Jobs = null;

        public static Parameters CurrentJobs = null;
        public static Parameter CurrentJob = null;

        /// <summary>
        /// Loaded from MSO_Profiles.XML by InitParameters; stays null if InitParameters fails
        /// before reaching that step.
        /// </summary>
        public static Parameters Profiles = null;
        public static Parameter CurrentProfile = null;
        public static Parameter ChangedProfile = null;

        public static string JobID = "0000000";
        public static string ProfileID = "0";

        public static int ProgressPercent = 0;
        public static int ProgressPercentWebsite = 0;
        public static string ProgressMessage = "";
        public static string ProgressMessageWebsite = "";
        public static Item ProgressMessageWebsiteOrderItem = null;
        public static string StatusBarMessage = "";
        /// <summary>
        /// Set by the zip helpers: 100 when an exception is caught, 101 when the archive has
        /// entries but none of the wanted type, 105 when it has no entries. Nothing in this class
        /// resets them, so they keep the last failure until some caller clears them.
        /// </summary>
        public static int ErrorCode = 0;
        public static string ErrorMessage = "";
        public static string DialogMessage = "";

        public static List<Item> ActiveManifests = null;

        public static Items Errors = null;

        /// <summary>
        /// Line break appended after each timestamped entry that SetProgressMessage adds to
        /// ProgressMessage.
        /// </summary>
        public static string CrLf = "\r\n";

        /// <summary>
        /// Filled by Init with six rows of six characters; GetCheckDigit looks each character up by
        /// row and column, so it depends on Init having run.
        /// </summary>
        public static List<string> CheckDigitArray = null;
        public static string eq1 = "00000000";
        public static string eq2 = "0000";
        public static string eq3 = "0000";
        public static string eq4 = "0000";
        public static string eq5 = "000000000000";
        public static string ekey = "ENCRYPTION-KEY-PLACEHOLDER";

        public static PifIndex PifIndex;
        
        #endregion

        /// <summary>
        /// Order matters here: InitParameters sets the folders and loads the XML files first, and
        /// CheckDigitArray is filled last, so GetCheckDigit returns an empty string until this
        /// method has run.
        /// </summary>
        public static void Init()
        {
            // This function will be called just once from the first form to load.

            // Initialise parameter variables:
            InitParameters();

            // Initialise web service:
            MsoWS = new MsoWS();

            // Initialise form management stuff:
            FormList = new FormList();

            // Initialise postcode check digit array:
            CheckDigitArray = new List<string>();
            // The rows hold 0 to 9 then A to Z in order, six per row, so each character has a row
            // and a column from 0 to 5; GetCheckDigit sums these and maps the totals back to a
            // cell. Changing the order or length of any row changes every check digit.
            CheckDigitArray.Add("012345");
            CheckDigitArray.Add("6789AB");
            CheckDigitArray.Add("CDEFGH");
            CheckDigitArray.Add("IJKLMN");
            CheckDigitArray.Add("OPQRST");
            CheckDigitArray.Add("UVWXYZ");
        }

        /// <summary>
        /// Every step sits in one try block whose catch ignores the error, so a failure part way
        /// through leaves the later fields, such as Profiles or Jobs, null and some folders unset,
        /// with no message shown.
        /// </summary>
        public static void InitParameters()
        {
            try
            {
                // Set up the global parameters, filenames and folders 

                // Get the folder where the executing program exists:
                CurrentFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                
                // Check the work files folder exists:
                WorkFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\IxleLix";
                // Documents\IxleLix is the parent of SystemFiles and, by default, of ResultFiles
                // as well.
                if (!Directory.Exists(WorkFilesFolder)) Directory.CreateDirectory(WorkFilesFolder);

                // Check the work/system files folder exists:
                WorkFilesFolder += "\\SystemFiles";
                // Moving files from the old ApplicationData location only happens on a start where
                // SystemFiles does not yet exist; once the folder exists this whole block is
                // skipped.
                if (!Directory.Exists(WorkFilesFolder))
                {
                    // If not then SystemFiles does not exist, so create it
                    Directory.CreateDirectory(WorkFilesFolder);

                    // And also move any MSO system files that currently exist in the "Application Data" folder:
                    string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\IxleLix\\Desktop";
                    if (Hlp.FolderExists(appDataFolder))
                    {
                        // Each term is true when the file was copied or was never there, so copied
                        // stays true only if every old file that exists was copied across; one
                        // failed copy keeps the old folders. Example: if only MSO_Jobs.XML exists
                        // and copies, all seven terms are true and the old folders are deleted.
                        bool copied = true;
                        copied &= Hlp.CopyFile(appDataFolder + "\\MSO_Parameters.XML", WorkFilesFolder + "\\MSO_Parameters.XML") || !File.Exists(appDataFolder + "\\MSO_Parameters.XML");
                        copied &= Hlp.CopyFile(appDataFolder + "\\MSO_Jobs.XML", WorkFilesFolder + "\\MSO_Jobs.XML") || !File.Exists(appDataFolder + "\\MSO_Jobs.XML");
                        copied &= Hlp.CopyFile(appDataFolder + "\\MSO_Manifests.XML", WorkFilesFolder + "\\MSO_Manifests.XML") || !File.Exists(appDataFolder + "\\MSO_Manifests.XML");
                        copied &= Hlp.CopyFile(appDataFolder + "\\MSO_Profiles.XML", WorkFilesFolder + "\\MSO_Profiles.XML") || !File.Exists(appDataFolder + "\\MSO_Profiles.XML");
                        copied &= Hlp.CopyFile(appDataFolder + "\\MSO_SupplyChainIDs.XML", WorkFilesFolder + "\\MSO_SupplyChainIDs.XML") || !File.Exists(appDataFolder + "\\MSO_SupplyChainIDs.XML");
                        copied &= Hlp.CopyFile(appDataFolder + "\\MSO_Versions.XML", WorkFilesFolder + "\\MSO_Versions.XML") || !File.Exists(appDataFolder + "\\MSO_Versions.XML");
                        copied &= Hlp.CopyFile(appDataFolder + "\\MSO_Versions_cache.XML", WorkFilesFolder + "\\MSO_Versions_cache.XML") || !File.Exists(appDataFolder + "\\MSO_Versions_cache.XML");
                        // Tidy up any previous system folders & data that now no longer needed:
                        if (copied)
                        {
                            // The Desktop subfolder is deleted and then its parent
                            // ApplicationData\IxleLix, both recursively, so anything else stored
                            // under that parent goes too.
                            Hlp.DeleteFolder(appDataFolder);
                            appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\IxleLix"; // Old MSO folder
                            Hlp.DeleteFolder(appDataFolder);
                        }
                    }
                }

                // Load parameters file:
                Parameters = new Parameters();
                // Parameters must be loaded before the results and PIF folders below are worked
                // out, because both read their overrides from its Application/Parameters entry.
                Parameters.FileName = WorkFilesFolder + "\\MSO_Parameters.XML";
                Parameters.Load();

                // Update start date & time to just record the date & time software is started:
                Parameters.SetValue("Application", "StartDateTime", Hlp.FormatDateTime(DateTime.Now));
                Parameters.Save(true);

                // Work files/Results folder: Does not need to be checked all the time now as it is done at start-up
                ResultFilesFolder = Parameters.GetItemValue("Application", "Parameters", "AlternativeResultsFolder") ?? "";
                // The ?? turns a missing value into "", so a missing or empty
                // AlternativeResultsFolder selects Documents\IxleLix\ResultFiles; any other value
                // is used exactly as given.
                if (ResultFilesFolder == "")
                {
                    ResultFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\IxleLix";
                    if (!Directory.Exists(ResultFilesFolder)) Directory.CreateDirectory(ResultFilesFolder);
                    ResultFilesFolder += "\\ResultFiles";
                }
                // Runs for both cases, so a custom results folder is also created when absent; an
                // invalid custom path throws here and the catch below skips loading Profiles and
                // Jobs.
                if (!Directory.Exists(ResultFilesFolder)) Directory.CreateDirectory(ResultFilesFolder);

                // Work files/PIF folder:
                PifFolder = Parameters.GetItemValue("Application", "Parameters", "PifFolder") ?? "";
                // Only the path is set; the PIF folder is not created at this point.
                if (PifFolder == "") PifFolder = WorkFilesFolder + "\\PIF"; // Use standard work files folder

                // Load profiles file:
                Profiles = new Parameters();
                Profiles.FileName = WorkFilesFolder + "\\MSO_Profiles.XML";
                Profiles.Load();

                // Load jobs file:
                Jobs = new Parameters();
                Jobs.FileName = WorkFilesFolder + "\\MSO_Jobs.XML";
                Jobs.Load();
            }
            catch (Exception)
            {
                // Ignore the error
            }
        }

        /// <summary>
        /// Replaces Jobs with a new instance read from the same file, so in-memory changes held by
        /// the old instance are not carried over, and any code still holding the old object keeps
        /// seeing the old data. Does nothing when Jobs is null, for instance after InitParameters
        /// failed before loading it.
        /// </summary>
        public static void Jobs_Reload()
        {
            // This allows us to recover from legacy pricing field issues in the MSO_Jobs.XML file:

            if (Jobs != null)
            {
                string filename = Jobs.FileName;
                Jobs = new Parameters();
                Jobs.FileName = filename;
                Jobs.Load();
            }
        }

        /// <summary>
        /// StatusBarMessage is padded to at least 35 characters, so "Done" becomes "Done" plus 31
        /// spaces, while ProgressMessage grows as a log with one line per call such as "14:02:11 -
        /// Done" and a CrLf; nothing here trims that log. The time text follows the current
        /// culture's long time format.
        /// </summary>
        public static void SetProgressMessage(string message)
        {
            StatusBarMessage = message.PadRight(35, ' ');
            ProgressMessage += DateTime.Now.ToLongTimeString() + " - " + message + Hlp.CrLf;
            // Calling DoEvents (twice!) forces the form to update so that the screen does not appear to "hang" during processing:
            Hlp.DoEvents();
            Hlp.DoEvents();
        }

        /// <summary>
        /// Application.DoEvents runs pending window messages, so clicks and timer events can run
        /// their handlers in the middle of the code that called this, and callers have to tolerate
        /// that re-entry.
        /// </summary>
        public static void DoEvents()
        {
            // Wrappper for the Application.DoEvents event so to ease migration to .net
            System.Windows.Forms.Application.DoEvents();
        }

        public static string GetBuildNumber()
        {
            return "";
        }

        public static DateTime GetUKTime()
        {
            // Simply use the last modified file date of the IxleLix exe:
            return File.GetLastWriteTime(Path.Combine(CurrentFolder, "IxleLix.exe"));
        }

        /// <summary>
        /// GetLatestVersion compares this date, formatted yyyy_MM_dd, with the published version
        /// text, so anything that changes the exe's modified time changes whether an update is
        /// offered.
        /// </summary>
        public static DateTime GetBuildDate()
        {
            // Returns the last modified file date of the IxleLix exe:
            return File.GetLastWriteTime(Path.Combine(CurrentFolder, "IxleLix.exe"));
        }

        /// <summary>
        /// Returns the root name of the first drive whose type is Fixed, for example C:\, or ""
        /// when there is none; the drive type is compared through its enum name text.
        /// </summary>
        public static string GetHardDiskSerialNo()
        {
            string r = "";
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                if (d.DriveType.ToString() == "Fixed")
                {
                    r = d.Name.ToString();
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Protects commas inside double-quoted fields: each quoted run has its commas swapped for
        /// "~~~~" and its quotes dropped, the row is split, and the commas are put back. Example
        /// with splitChar ",": a,"b,c",d becomes a,b~~~~c,d, splits into a | b~~~~c | d and ends as
        /// a | b,c | d. Only commas are protected, and splitChar must be exactly one character or
        /// Convert.ToChar throws.
        /// </summary>
        public static string[] SplitSpecial(string dataRow, string splitChar)
        {
            string[] splitArr;
            string decimalString = dataRow;
            bool hasQuote = false;

            // Handle commas " quoted " in text fields :o(
            if (decimalString.Contains("\""))
            {
                hasQuote = true;
                // Each pass handles the first remaining pair of quotes, up to 200 pairs, and
                // Replace changes every identical quoted run in one go. A lone quote gives mm of
                // -1, so nothing changes and the loop runs to its limit, leaving that quote in the
                // text.
                for (int i = 0; i < 200; i++)
                {
                    int pp = decimalString.IndexOf("\"", 0);
                    int mm = decimalString.IndexOf("\"", pp + 1);
                    if (mm > pp)
                    {
                        string chunkOut = decimalString.Substring(pp, mm - pp + 1);
                        string chunkIn = chunkOut.Replace(",", "~~~~");
                        chunkIn = chunkIn.Replace("\"", "");
                        decimalString = decimalString.Replace(chunkOut, chunkIn);
                    }
                    if (!decimalString.Contains("\"")) break;
                }
            }
            splitArr = decimalString.Split(Convert.ToChar(splitChar));
            if (hasQuote)
            {
                for (int i = 0; i < splitArr.Length; i++)
                {
                    // The swap back only runs when a quote was seen, so "~~~~" in a row without
                    // quotes survives, while in a row with quotes every "~~~~", even one typed in
                    // the data, becomes a comma.
                    if (splitArr[i].Contains("~~~~")) splitArr[i] = splitArr[i].Replace("~~~~", ",");
                }
            }
            return splitArr;
        }

        /// <summary>
        /// Returns the trimmed text, or the trimmed default when the text is empty or only spaces;
        /// a null message throws because Trim is called on it.
        /// </summary>
        public static string Nz(string message, string valueifnull)
        {
            string outvalue = message.Trim();
            if (outvalue == "") outvalue = valueifnull;
            outvalue = outvalue.Trim();
            return outvalue;
        }

        /// <summary>
        /// Blank input returns valueifnull, by turning it into text and parsing it back; other
        /// input must be a whole number, so " 42 " gives 42 and "12.5" makes Convert.ToInt64 throw.
        /// </summary>
        public static long Nz(string message, long valueifnull)
        {
            string outvalue = message.Trim();
            if (outvalue == "") outvalue = Convert.ToString(valueifnull);
            return Convert.ToInt64(outvalue.Trim());
        }

        /// <summary>
        /// Blank input returns valueifnull directly; other text is parsed with the current culture,
        /// so under a culture that uses "," for thousands "1,5" reads as 15 rather than 1.5.
        /// </summary>
        public static double Nz(string message, double valueifnull)
        {
            string outvalue = message.Trim();
            if (outvalue == "") return valueifnull;
            return Convert.ToDouble(outvalue.Trim());
        }

        /// <summary>
        /// False as soon as any character is a Unicode number, and false for blank input, so "AB.C"
        /// and "O'Neil" are true while "A1" is false; letters are not required, so "--" is also
        /// true.
        /// </summary>
        public static bool IsAlpha(string datastring)
        {
            Char[] chars = datastring.ToString().ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (char.IsNumber(chars[i]) && chars[i] != '.') return false;
            }
            if (datastring.ToString().Trim() == "") return false;
            return true;
        }

        /// <summary>
        /// float.TryParse uses the current culture and its default styles, so a leading sign,
        /// thousands separators and exponents such as 1e3 pass, while null or "" give false.
        /// </summary>
        public static bool IsNumeric(string numberString)
        {
            float n;
            return float.TryParse(numberString, out n);
        }

        /// <summary>
        /// A string argument binds to the IsDate(string) overload below, so this one is reached for
        /// other object types or strings typed as object. Parseable text is accepted only when it
        /// falls in the current month of the current year, so a date next month is false. Null
        /// throws from ToString, which runs before the try.
        /// </summary>
        public static bool IsDate(object obj)
        {
            string strDate = obj.ToString();
            try
            {
                DateTime dt = DateTime.Parse(strDate);
                if ((dt.Month != DateTime.Now.Month) || ((dt.Day < 1 && dt.Day > 31)) || (dt.Year != DateTime.Now.Year))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Anything DateTime.Parse accepts under the current culture passes, including a bare time
        /// such as 10:30; the dd/mm/yyyy note only holds where the culture reads the day first.
        /// Null gives false through the catch.
        /// </summary>
        public static bool IsDate(string date)
        {
            // date = dd/mm/yyyy
            try
            {
                DateTime.Parse(date);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool IsEmail(string inputEmail)
        {
            inputEmail = Hlp.Nz(inputEmail.Trim(), "");
            string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                  @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                  @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strRegex);
            if (re.IsMatch(inputEmail))
                return (true);
            else
                return (false);
        }

        /// <summary>
        /// Compares with midnight today, so it is true only for today's date given with no time or
        /// with 00:00:00; today's date with 09:00 gives false, and unparseable text gives false.
        /// </summary>
        public static bool IsToday(string date)
        {
            bool result = false;
            try
            {
                DateTime dt = DateTime.Parse(date);
                DateTime today = DateTime.Today;
                if (dt == today)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Compares with midnight at the start of today, so today with no time is false, but today
        /// with any later time, such as 09:00, already counts as future.
        /// </summary>
        public static bool IsFuture(string date)
        {
            bool result = false;
            try
            {
                DateTime dt = DateTime.Parse(date);
                DateTime today = DateTime.Today;
                if (DateTime.Compare(dt, today) > 0)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// A date with no time, or with exactly 00:00:00, is moved to 23:59:59 of that day before
        /// comparing with the current time, so a day counts as past only once it has fully ended:
        /// yesterday is past, today is not. Any other time is compared as given, and unparseable
        /// text gives false.
        /// </summary>
        public static bool IsPast(string date)
        {
            bool result = false;
            try
            {
                if (!date.Contains(":")) // We do not have a time entered as well
                {
                    date += " 23:59:59";
                }
                else if (date.Contains("00:00:00"))
                {
                    date = date.Replace("00:00:00", "23:59:59");
                }
                DateTime dt = DateTime.Parse(date);
                DateTime today = DateTime.Now;
                if (DateTime.Compare(dt, today) < 0)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Strict test, so equal values give false; DateTime.Compare looks only at ticks and
        /// ignores Kind, so a local and a UTC value are compared as if in the same zone.
        /// </summary>
        public static bool IsEarlier(DateTime date1, DateTime date2)
        {
            bool result = false;
            try
            {
                if (DateTime.Compare(date1, date2) < 0)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Mirror of IsEarlier: true only when date1 is strictly after date2.
        /// </summary>
        public static bool IsLater(DateTime date1, DateTime date2)
        {
            bool result = false;
            try
            {
                if (DateTime.Compare(date1, date2) > 0)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Upper-cases the text and turns each character into A for a letter, N for a digit, a
        /// space, or X for anything else, then accepts only the listed shapes. "sw1a 1aa" becomes
        /// AANA NAA and passes, while "SW1A1AA" with no space, or text with two spaces, gives an
        /// unlisted shape and fails. Two characters or fewer always give false.
        /// </summary>
        public static bool IsValidPostcodeFormat(string postcode)
        {
            bool result = false;
            string format = "";
            string char1 = "";
            string legalCharacters = " ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string legalNumber = " 0123456789";
            if (postcode.Length > 2)
            {
                postcode = postcode.ToUpper();
                Char[] chars = postcode.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    char1 = chars[i].ToString();
                    // Spaces are matched first because position 0 of both lists is a space; the
                    // IndexOf tests below therefore use > 0 to mean a real letter or digit.
                    if (char1 == " ")
                    {
                        format += " ";
                    }
                    else if (legalCharacters.IndexOf(char1) > 0)
                    {
                        format += "A";
                    }
                    else if (legalNumber.IndexOf(char1) > 0)
                    {
                        format += "N";
                    }
                    else
                    {
                        format += "X";
                    }
                }
                // The AAA NAA shape is accepted only for the literal GIR 0AA; every other
                // three-letter outward code is rejected.
                switch (format)
                {
                    case "AN NAA":
                        result = true;
                        break;
                    case "ANN NAA":
                        result = true;
                        break;
                    case "AAN NAA":
                        result = true;
                        break;
                    case "AANN NAA":
                        result = true;
                        break;
                    case "ANA NAA":
                        result = true;
                        break;
                    case "AANA NAA":
                        result = true;
                        break;
                    case "AAA NAA":
                        if (postcode == "GIR 0AA")
                        {
                            result = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Same A, N, X mapping as IsValidPostcodeFormat, applied to the outward code alone: the
        /// same six shapes without the inward part, plus the literal GIR. Input shorter than two
        /// characters, or containing a space, gives false.
        /// </summary>
        public static bool IsValidOutwardFormat(string outward)
        {
            bool result = false;
            string format = "";
            string char1 = "";
            string legalCharacters = " ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string legalNumber = " 0123456789";
            if (outward.Length > 1)
            {
                outward = outward.ToUpper();
                Char[] chars = outward.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    char1 = chars[i].ToString();
                    if (char1 == " ")
                    {
                        format += " ";
                    }
                    else if (legalCharacters.IndexOf(char1) > 0)
                    {
                        format += "A";
                    }
                    else if (legalNumber.IndexOf(char1) > 0)
                    {
                        format += "N";
                    }
                    else
                    {
                        format += "X";
                    }
                }
                switch (format)
                {
                    case "AN":
                        result = true;
                        break;
                    case "ANN":
                        result = true;
                        break;
                    case "AAN":
                        result = true;
                        break;
                    case "AANN":
                        result = true;
                        break;
                    case "ANA":
                        result = true;
                        break;
                    case "AANA":
                        result = true;
                        break;
                    case "AAA":
                        if (outward == "GIR")
                        {
                            result = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Splits a postcode into the record's Outward (text before the first space), Inward (text
        /// after the last space) and InwardSector (first character of Inward), then rebuilds
        /// Postcode from them. Example: " sw1a  1aa" becomes "SW1A 1AA", giving Outward SW1A,
        /// Inward 1AA and sector 1. Blank input leaves the record unchanged, and the result is true
        /// in every case.
        /// </summary>
        public static bool SetOutwardInward(MailsortRecord mailsortRecord, string postcode)
        {
            // Postcode given in mailsort record so just parse the info

            // Next get the RM Outward/Inward info:
            string mypostcode = postcode.ToUpper().Trim();
            if (mypostcode != "")
            {
                // Tidy up postcode string:
                mypostcode = mypostcode.Replace("  ", " ");
                mypostcode = mypostcode.Replace("  ", " ");

                // The two Replace passes above collapse runs of up to four spaces; any text
                // between the first and the last space is left out, so "A B C" gives Outward A and
                // Inward C.
                int i = mypostcode.IndexOf(" "); // Use 1st space in string 
                if (i > 0)
                {
                    mailsortRecord.Outward = mypostcode.Substring(0, i);
                    i = mypostcode.LastIndexOf(" "); // Use last space in string 
                    if (i > 0)
                    {
                        mailsortRecord.Inward = mypostcode.Substring(i + 1, mypostcode.Length - i - 1);
                        mailsortRecord.InwardSector = mailsortRecord.Inward.Substring(0, 1);
                    }
                }
                else // No spaces, so all we have is the postcode
                {
                    // Inward is not assigned in this branch, so the Postcode built below uses
                    // whatever Inward the record already holds.
                    mailsortRecord.Outward = mypostcode;
                }
                if (mailsortRecord.Inward == "")
                {
                    mailsortRecord.Postcode = mailsortRecord.Outward;
                }
                else
                {
                    mailsortRecord.Postcode = mailsortRecord.Outward + " " + mailsortRecord.Inward;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills only an empty element written as an opening and closing tag pair, and fills every
        /// such occurrence; a self-closing tag or one that already has content is left unchanged.
        /// Only "&amp;" is escaped, so ReplaceXMLTag("&lt;Name&gt;&lt;/Name&gt;", "Name",
        /// "A&amp;B") gives &lt;Name&gt;A&amp;amp;B&lt;/Name&gt;.
        /// </summary>
        public static string ReplaceXMLTag(string html, string tag, string val)
        {
            val = val.Replace("&", "&amp;");
            return html.Replace("<" + tag + "></" + tag + ">", "<" + tag + ">" + val + "</" + tag + ">");
        }

        /// <summary>
        /// Same letter, digit, space and other mapping as the postcode checks, but it returns the
        /// shape itself, so "ab1 2cd" gives AAN NAA and spaces stay as spaces; empty input gives
        /// "".
        /// </summary>
        public static string GetStringFormat(string str)
        {
            // Replace <space> with A where string contains only A-Z, <space> or 0-9
            string outval = "";
            string format = "";
            string char1 = "";
            string legalCharacters = " ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string legalNumber = " 0123456789";
            if (str.Length > 0)
            {
                str = str.ToUpper();
                Char[] chars = str.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    char1 = chars[i].ToString();
                    if (char1 == " ")
                    {
                        format += " ";
                    }
                    else if (legalCharacters.IndexOf(char1) > 0)
                    {
                        format += "A";
                    }
                    else if (legalNumber.IndexOf(char1) > 0)
                    {
                        format += "N";
                    }
                    else
                    {
                        format += "X";
                    }
                }
                outval = format;
            }
            return outval;
        }

        /// <summary>
        /// Uses caller-supplied lists tested with Contains, so a character in legalCharacters maps
        /// to A and one in legalNumber to N, letters winning when both hold it. The input is
        /// upper-cased but the lists are not, so lower-case entries in them never match.
        /// </summary>
        public static string GetStringFormat(string str, string legalCharacters, string legalNumber)
        {
            string outval = "";
            string format = "";
            string char1 = "";
            string legalChars = legalCharacters;
            string legalNums = legalNumber;
            if (str.Length > 0)
            {
                str = str.ToUpper();
                Char[] chars = str.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    char1 = chars[i].ToString();
                    if (char1 == " ")
                    {
                        format += " ";
                    }
                    else if (legalChars.Contains(char1))
                    {
                        format += "A";
                    }
                    else if (legalNums.Contains(char1))
                    {
                        format += "N";
                    }
                    else
                    {
                        format += "X";
                    }
                }
                outval = format;
            }
            return outval;
        }

        /// <summary>
        /// Returns the text before the first space, or "" when there is no space at all, so "Flat
        /// 2" gives Flat, "Flat" gives "" and " x" gives "".
        /// </summary>
        public static string GetFirstWord(string str)
        {
            string outval = "";
            if (str.Contains(" "))
            {
                outval = str.Substring(0, str.IndexOf(' '));
            }
            return outval;
        }

        /// <summary>
        /// A length of 0 gives "", a negative length makes Substring throw, and null text throws.
        /// </summary>
        public static string MaxLength(string str, int length)
        {
            // Removes characters from string after l'length' characters
            string outval = str;
            if (outval.Length > length)
            {
                outval = outval.Substring(0, length); // Truncate string to length
            }
            return outval;
        }

        /// <summary>
        /// length must lie between 0 and str.Length; a larger value gives a negative start index
        /// and Substring throws. Example: GetRight("AB12", 2) is "12".
        /// </summary>
        public static string GetRight(string str, int length)
        {
            // Removes all chracters but last l'length' characters from given string
            return str.Substring(str.Length - length);
        }

        public static int ContainsCount(string str, string strToCount)
        {
            int count = 0;
            try
            {
                if (str.Contains(strToCount))
                {
                    count = str.Split(Convert.ToChar(strToCount)).Length;
                }
            }
            catch (Exception ex)
            {
            }
            return count;
        }

        /// <summary>
        /// The time of day is dropped first, so this counts calendar-day boundaries: 23:59 one
        /// evening to 00:01 the next morning gives 1, two times on the same day give 0, and a
        /// second date before the first gives a negative count.
        /// </summary>
        public static int GetDaysBetweenDates(DateTime firstDate, DateTime secondDate)
        {
            DateTime a = new DateTime(firstDate.Year, firstDate.Month, firstDate.Day);
            DateTime b = new DateTime(secondDate.Year, secondDate.Month, secondDate.Day);
            return b.Subtract(a).Days;
        }

        /// <summary>
        /// The cast truncates toward zero, so 90 minutes gives 1 hour and minus 90 minutes gives
        /// -1.
        /// </summary>
        public static int GetHoursBetweenTimes(DateTime firstTime, DateTime secondTime)
        {
            return (int)secondTime.Subtract(firstTime).TotalHours;
        }

        /// <summary>
        /// Truncated in the same way, so 89.9 seconds gives 1 minute.
        /// </summary>
        public static int GetMinutesBetweenTimes(DateTime firstTime, DateTime secondTime)
        {
            return (int)secondTime.Subtract(firstTime).TotalMinutes;
        }

        /// <summary>
        /// Whole seconds with the fraction cut off; GetMilliSecondsBetweenTimes below keeps the
        /// fraction as a double.
        /// </summary>
        public static int GetSecondsBetweenTimes(DateTime firstTime, DateTime secondTime)
        {
            return (int)secondTime.Subtract(firstTime).TotalSeconds;
        }

        public static double GetMilliSecondsBetweenTimes(DateTime firstTime, DateTime secondTime)
        {
            return secondTime.Subtract(firstTime).TotalMilliseconds;
        }

        /// <summary>
        /// In a custom format "/" stands for the current culture's date separator, so the text
        /// reads dd/MM/yyyy only where that separator is "/".
        /// </summary>
        public static string FormatDate(DateTime date)
        {
            return date.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// HH gives hours 00 to 23, and "/" and ":" follow the current culture's separators as in
        /// FormatDate; InitParameters stores the start-up time in this form.
        /// </summary>
        public static string FormatDateTime(DateTime date)
        {
            // Use 24-hour clock style for seconds:
            return date.ToString("dd/MM/yyyy HH:mm:ss");
        }

        #region File handling

        /// <summary>
        /// An empty name gives false without touching the disk, and any exception is swallowed and
        /// also gives false.
        /// </summary>
        public static bool FileExists(string filename)
        {
            bool result = false;
            try
            {
                if (filename != "")
                {
                    if (File.Exists(filename))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
            }
            return result;
        }

        /// <summary>
        /// Each line is trimmed, blank lines are dropped and the rest are joined with no separator,
        /// so lines "ab", " " and " cd " return "abcd". A missing file returns "", but read errors
        /// are not caught.
        /// </summary>
        public static string ReadFile(string filename)
        {
            // Returns the contents of a simple text file
            string content = "";
            if (File.Exists(filename))
            {
                using (StreamReader sr = new StreamReader(filename))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine().Trim();
                        if (line.Length > 0)
                        {
                            content += line;
                        }
                    }
                }
            }
            return content;
        }

        /// <summary>
        /// Deletes any existing file first, then writes the text with StreamWriter's default UTF-8
        /// encoding; errors while opening or writing are not caught and reach the caller, so when
        /// the method returns the value is true.
        /// </summary>
        public static bool WriteFile(string filecontent, string filename)
        {
            // Writes the given content to a simple text file
            bool result = false;
            DeleteFile(filename);
            using (StreamWriter sw = new StreamWriter(filename))
            {
                sw.Write(filecontent);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Overwrites an existing destination. Returns false for an empty or missing source and
        /// when the copy throws, for example when the destination folder does not exist, since
        /// File.Copy does not create folders.
        /// </summary>
        public static bool CopyFile(string sourcefile, string destinationfile)
        {
            bool result = false;
            try
            {
                if (sourcefile != "")
                {
                    if (File.Exists(sourcefile))
                    {
                        File.Copy(sourcefile, destinationfile, true);
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
            }
            return result;
        }

        /// <summary>
        /// False when the file is absent or cannot be deleted, for instance when it is read-only or
        /// in use; the exception is swallowed.
        /// </summary>
        public static bool DeleteFile(string filename)
        {
            bool result = false;
            if (File.Exists(filename))
            {
                try
                {
                    File.Delete(filename);
                    result = true;
                }
                catch (Exception e)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes the folder and everything in it; false when it is absent or the delete throws,
        /// in which case part of the tree may already be gone.
        /// </summary>
        public static bool DeleteFolder(string foldername)
        {
            bool result = false;
            if (Directory.Exists(foldername))
            {
                try
                {
                    Directory.Delete(foldername, true);
                    result = true;
                }
                catch (Exception e)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Files go first, then each subfolder with its contents; the first failure ends the loop
        /// and returns false, leaving the remaining items in place.
        /// </summary>
        public static bool DeleteFolderContents(string foldername)
        {
            // Does NOT delete the root folder - just the files and folders within it

            bool result = false;
            if (Directory.Exists(foldername))
            {
                try
                {
                    DirectoryInfo directory = new DirectoryInfo(foldername);

                    foreach (FileInfo file in directory.GetFiles())
                    {
                        file.Delete();
                    }

                    foreach (DirectoryInfo subDirectory in directory.GetDirectories())
                    {
                        subDirectory.Delete(true);
                    }
                    result = true;
                }
                catch (Exception e)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// False both when creation fails and when the folder already exists, so callers that need
        /// the folder test FolderExists afterwards.
        /// </summary>
        public static bool CreateFolder(string foldername)
        {
            bool result = false;
            if (!Directory.Exists(foldername))
            {
                try
                {
                    Directory.CreateDirectory(foldername);
                    result = true;
                }
                catch (Exception e)
                {
                }
            }
            return result;
        }

        public static void OpenFolder(string foldername)
        {
            // Empty names and missing folders are ignored; on Windows, Process.Start with a folder
            // path opens it through the shell.
            if (foldername != "" && Directory.Exists(foldername))
            {
                // Mono opens no folder through the shell: on Linux the desktop's opener is given it.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + foldername.Replace('\\', '/') + "\"");
                else
                    Process.Start(foldername);
            }
        }

        /// <summary>
        /// An empty name gives false without asking the file system.
        /// </summary>
        public static bool FolderExists(string foldername)
        {
            bool result = false;
            if (foldername != "")
            {
                if (Directory.Exists(foldername))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// With overwrite true any existing file is deleted before downloading, so a failed
        /// download leaves no file at all; with overwrite false an existing file counts as success
        /// and no request is made, even if that file is old or incomplete. Any exception gives
        /// false.
        /// </summary>
        public static bool DownloadWebFile(string webfile, string savetofile, bool overwrite)
        {
            // Input parameter:
            // overwrite: false means do NOT overwrite file if it exists
            bool status = false;
            try
            {
                if (overwrite) // Overwrite files by default (i.e. we want the latest update)
                {
                    if (File.Exists(savetofile)) File.Delete(savetofile);
                    WebClient wc = new WebClient();
                    wc.DownloadFile(webfile, savetofile);
                    status = true;
                }
                else
                {
                    // If not overwriting and file exists, don't bother
                    if (File.Exists(savetofile))
                    {
                        status = true;
                    }
                    else
                    {
                        WebClient wc = new WebClient();
                        wc.DownloadFile(webfile, savetofile);
                        status = true;
                    }
                }
            }
            catch (Exception e)
            {
                string m = e.Message;
            }
            return status;
        }

        /// <summary>
        /// The body is decoded as UTF-8. Failures do not throw: the text "Error: " plus the
        /// exception message is returned instead of content, which is why GetLatestVersion tests
        /// the result for "Error".
        /// </summary>
        public static string GetURLContent(string url)
        {
            // Use given URL to retrieve the specified URL's output
            string result = "";
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = UTF8Encoding.UTF8;
                    result = wc.DownloadString(url);
                }
            }
            catch (Exception e)
            {
                result = "Error: " + e.Message;
            }
            return result;
        }

        /// <summary>
        /// Hands the URL to Process.Start so the system's default handler opens it; false when that
        /// throws.
        /// </summary>
        public static bool OpenBrowser(string url)
        {
            bool status = false;
            try
            {
                Process.Start(url);
                status = true;
            }
            catch (Exception e)
            {
            }
            return status;
        }

        /// <summary>
        /// When the remote hosts share is reachable the file is copied there, with forward slashes
        /// turned into backslashes; otherwise it is sent by FTP STOR to UrlUploadFtp plus "/" plus
        /// destinationfile, which keeps its forward slashes. A missing source file or any exception
        /// gives false.
        /// </summary>
        public static bool UploadFtp(string filename, string destinationfile)
        {
            bool status = false;
            string ftp = UrlUploadFtp;
            string username = "FTP_USERNAME";
            string password = "FTP_PASSWORD";

            try
            {
                if (File.Exists(filename)) // i.e. the file selected is valid
                {
                    // If the hosts mapped drive is available:
                    if (Hlp.FolderExists(@"\\192.168.2.80\Hosts"))
                    {
                        destinationfile = destinationfile.Replace("/", @"\");
                        // Copy the file to the mapped drive
                        Hlp.CopyFile(filename, @"\\192.168.2.80\Hosts\" + destinationfile);
                        status = true;
                    }
                    else // Use Web FTP
                    {
                        using (WebClient webClient = new WebClient())
                        {
                            string fileName = Path.GetFileName(filename);
                            webClient.Credentials = new NetworkCredential(username, password);
                            webClient.UploadFile(ftp + "/" + destinationfile, "STOR", filename);
                            status = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string m = e.Message;
            }
            return status;
        }

        /// <summary>
        /// Tries FolderHosts first and the remote hosts share only when that copy fails or the
        /// folder is missing. Example: "c:/Hosts/IxleLix/r.csv" becomes "c:\Hosts\IxleLix\r.csv",
        /// the prefix is removed to leave "IxleLix\r.csv", and the copy goes to FolderHosts plus
        /// "\IxleLix\r.csv". The subfolders must already exist, because CopyFile does not create
        /// them.
        /// </summary>
        public static bool UploadFileLocal(string filename, string destinationfile)
        {
            bool status = false;

            try
            {
                if (File.Exists(filename))
                {
                    destinationfile = destinationfile.Replace("/", @"\");
                    // The host prefixes are dropped whatever their case; the rest keeps its case, as
                    // the website's folders have it.
                    destinationfile = Regex.Replace(destinationfile, @"c:\\hosts\\|\\\\192\.168\.2\.80\\hosts\\", "", RegexOptions.IgnoreCase);
                    // Try copying to the hosts folder on this machine first:
                    if (Hlp.FolderExists(FolderHosts))
                    {
                        status = Hlp.CopyFile(filename, FolderHosts + @"\" + destinationfile);
                    }
                    // If we could not copy result file then try our remote folder:
                    if (!status && Hlp.FolderExists(@"\\192.168.2.80\hosts"))
                    {
                        status = Hlp.CopyFile(filename, @"\\192.168.2.80\hosts\" + destinationfile);
                    }
                }
            }
            catch (Exception e)
            {
                string m = e.Message;
            }
            return status;
        }

        /// <summary>
        /// Prefers the remote share's IxleLix\download folder and falls back to the local one, the
        /// reverse order of the two-argument overload, then makes a destinationfolder subfolder
        /// there and copies into it. When neither base folder exists foldername1 stays "", creating
        /// and checking it both fail, and the result is false.
        /// </summary>
        public static bool UploadFileLocal(string filename, string destinationfile, string destinationfolder)
        {
            bool status = false;
            string destinationfile2 = destinationfile;

            try
            {
                if (File.Exists(filename))
                {
                    string foldername1 = "";
                    string foldername2remote = @"\\192.168.2.80\Hosts\IxleLix\download";
                    string foldername2local = FolderHosts + @"\IxleLix\download";
                    if (Hlp.FolderExists(foldername2remote))
                    {
                        foldername1 = foldername2remote + "\\" + destinationfolder;
                    }
                    else if (Hlp.FolderExists(foldername2local))
                    {
                        foldername1 = foldername2local + "\\" + destinationfolder;
                    }
                    // We want to set up a specific folder per customer:
                    Hlp.CreateFolder(foldername1);
                    // CreateFolder returns false when the folder is already there, so success is
                    // judged by this FolderExists test instead.
                    if (Hlp.FolderExists(foldername1))
                    {
                        destinationfile2 = foldername1 + @"\\" + destinationfile;
                        status = Hlp.CopyFile(filename, destinationfile2);
                    }
                }
            }
            catch (Exception e)
            {
                string m = e.Message;
            }
            return status;
        }

        #endregion

        #region Form handling

        /// <summary>
        /// Each entry in the list must be an Item, as the foreach casts every one; setfirst selects
        /// index 0 whatever value holds. When no Id matches, the current selection is left as it
        /// was. Setting SelectedIndex can raise the control's selection-changed events.
        /// </summary>
        public static void SetComboBoxValue(ComboBox control, string value, bool setfirst)
        {
            int i = 0;
            foreach (Item item in control.Items)
            {
                if (item.Id == value || setfirst)
                {
                    control.SelectedIndex = i;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Returns the selected Item's Id, or "" when nothing is selected; a selected entry that is
        /// not an Item makes the cast throw.
        /// </summary>
        public static string GetComboBoxValue(ComboBox control)
        {
            string result = "";
            if (control.SelectedItem != null)
            {
                result = ((Item)control.SelectedItem).Id;
            }
            return result;
        }

        /// <summary>
        /// Selects the first item whose Text equals value, or the first item when setfirst is true,
        /// and scrolls it into view; when nothing matches nothing changes.
        /// </summary>
        public static void SetListViewValue(ListView control, string value, bool setfirst = false)
        {
            int i = 0;
            foreach (ListViewItem item in control.Items)
            {
                if (item.Text == value || setfirst)
                {
                    item.Selected = true;
                    control.EnsureVisible(i);
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Matches on the Form.Name property, not the window caption, and shows the first open form
        /// with that name; false means no such form is open and nothing was shown.
        /// </summary>
        public static bool UnhideForm(string formname)
        {
            bool isopen = false;
            foreach (Form f in System.Windows.Forms.Application.OpenForms)
            {
                if (f.Name == formname)
                {
                    f.Show();
                    isopen = true;
                    break;
                }
            }
            return isopen;
        }

        /// <summary>
        /// Same Name match as UnhideForm, but it only returns the form, or null when none is open.
        /// </summary>
        public static Form GetOpenForm(string formname)
        {
            Form tryform = null;
            foreach (Form f in System.Windows.Forms.Application.OpenForms)
            {
                if (f.Name == formname)
                {
                    tryform = f;
                    break;
                }
            }
            return tryform;
        }

        /// <summary>
        /// Writes X and Y into the Application/WindowLocation parameter in memory only; it does not
        /// call Parameters.Save itself.
        /// </summary>
        public static void XXXSaveWindowLocation(Form form)
        {
            Parameter location = Parameters.GetParameter("Application", "WindowLocation");
            location.SetItemValue("X", form.Location.X.ToString());
            location.SetItemValue("Y", form.Location.Y.ToString());
        }

        /// <summary>
        /// Reads back the stored position, defaulting each coordinate to 100; Convert.ToInt16
        /// throws on non-numeric text or values outside -32768 to 32767. The size is not read from
        /// the parameters: the form gets FormWidth by FormHeight.
        /// </summary>
        public static void XXXSetWindowLocation(Form form)
        {
            Parameter location = Parameters.GetParameter("Application", "WindowLocation");
            int x = Convert.ToInt16(location.GetItemValue("X", "100"));
            int y = Convert.ToInt16(location.GetItemValue("Y", "100"));
            form.Location = new Point(x, y);
            form.Width = FormWidth;
            form.Height = FormHeight;
        }

        /// <summary>
        /// Gets the check digit of a postcode string and DPS string for First Class Mailsort
        /// </summary>
        /// <param name="postcodeanddps">     Concatination of postcode with DPS </param>
        /// <returns>     The check digit </returns>
        public static string GetCheckDigit(string postcodeanddps)
        {
            string checkdigit = "";
            int sumA = 0;
            int sumB = 0;
            int indexA = 0;
            int indexB = 0;
            string uniqueCharacter = "";

            try
            {
                // For each character, indexA becomes its row in CheckDigitArray and indexB its
                // column, and sumA and sumB each add the value plus one. The table holds
                // upper-case letters only, so a lower-case letter or any other character in no row
                // leaves indexA at 6 and indexB at 0.
                for (int j = 0; j < postcodeanddps.Length; j++)
                {
                    uniqueCharacter = postcodeanddps.Substring(j, 1);
                    indexA = 0;
                    indexB = 0;
                    foreach (string row in CheckDigitArray)
                    {
                        if (row.Contains(uniqueCharacter))
                        {
                            // Only 1 of row will contain each character!
                            for (int i = 0; i < 6; i++)
                            {
                                if (row.Substring(i, 1) == uniqueCharacter)
                                {
                                    indexB = i;
                                    break;
                                }
                            }
                            break; // Exit For Each
                        }
                        indexA += 1;
                    }
                    // Taking sumB from 6 back to 0 removes a multiple of 6, so it keeps the
                    // running total small without changing the remainder taken below.
                    if (sumB == 6) sumB = 0;
                    sumA += indexA + 1;
                    sumB += indexB + 1;
                }
                // Remainders 1 to 5 and 0 stand for positions 1 to 6: 0 becomes 6 and one is then
                // subtracted to give a 0-based row and column. Worked example for "1A": '1' is row
                // 0 column 1 and 'A' is row 1 column 4, so sumA = 1+2 = 3 and sumB = 2+5 = 7;
                // modulo 6 gives 3 and 1, indexes 2 and 0, and the check digit is "C".
                sumA = sumA % 6;
                sumB = sumB % 6;
                if (sumB == 0)
                {
                    sumB = 6;
                }
                else if (sumB == 6)
                {
                    sumB = 0;
                }
                if (sumA == 0)
                {
                    sumA = 6;
                }
                else if (sumA == 6)
                {
                    sumA = 0;
                }
                sumA -= 1; //Array starts at zero
                sumB -= 1; //Array starts at zero
                indexA = 0;

                foreach (string element in CheckDigitArray)
                {
                    if (indexA == sumA)
                    {
                        checkdigit = element.Substring(sumB, 1);
                        break; //Get us out of here
                    }
                    indexA += 1;
                }

            }
            catch (Exception e)
            {
            }

            // An empty result means the lookup failed, for example because Init never filled
            // CheckDigitArray and the first foreach threw into the catch above.
            return checkdigit;


        }
        #endregion

        /// <summary>
        /// Extracts the first entry whose name ends in .csv, in any case, to destinationfilename,
        /// overwriting it, and stops there even when more follow. A missing zip returns the
        /// Response as constructed, with no message or error code set.
        /// </summary>
        public static Response ZipUnzipCSVFile(string zipfilename, string destinationfilename)
        {
            Response res = new Response();
            int n = 0;
            if (FileExists(zipfilename))
            {
                try
                {
                    using (ZipArchive zip1 = ZipFile.OpenRead(zipfilename))
                    {
                        foreach (ZipArchiveEntry entry in zip1.Entries)
                        {
                            n++;
                            if (entry.FullName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                            {
                                entry.ExtractToFile(destinationfilename, true);
                                break;
                            }
                        }
                    }
                    // Success rests on the destination existing afterwards, whether or not this
                    // call wrote it; otherwise n separates an archive with entries but no CSV
                    // (code 101) from an archive with no entries (code 105).
                    if (FileExists(destinationfilename))
                    {
                        res.Success = true;
                    }
                    else if (n > 0)
                    {
                        res.Message = "Error: Zip file did not contain a csv file";
                        Hlp.ErrorCode = 101;
                        Hlp.ErrorMessage = res.Message;
                    }
                    else
                    {
                        res.Message = "Error: Problem opening zip file";
                        Hlp.ErrorCode = 105;
                        Hlp.ErrorMessage = res.Message;
                    }
                }
                catch (Exception err)
                {
                    res.Message = err.Message;
                    res.Exception = err;
                    Hlp.ErrorCode = 100;
                    Hlp.ErrorMessage = res.Message;
                }
            }
            return res;
        }

        /// <summary>
        /// The wanted type comes from destinationfilename's own extension, so out.txt takes the
        /// first .txt entry; a destination with no extension gives an empty ext, which every name
        /// ends with, so the first entry of any type is extracted.
        /// </summary>
        public static Response ZipUnzipFile(string zipfilename, string destinationfilename)
        {
            Response res = new Response();
            int n = 0;
            string ext = Path.GetExtension(destinationfilename);
            if (FileExists(zipfilename))
            {
                try
                {
                    using (ZipArchive zip1 = ZipFile.OpenRead(zipfilename))
                    {
                        foreach (ZipArchiveEntry entry in zip1.Entries)
                        {
                            n++;
                            if (entry.FullName.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
                            {
                                entry.ExtractToFile(destinationfilename, true);
                                break;
                            }
                        }
                    }
                    if (FileExists(destinationfilename))
                    {
                        res.Success = true;
                    }
                    else if (n > 0)
                    {
                        res.Message = "Error: File did not contain the correct type of file";
                        Hlp.ErrorCode = 101;
                        Hlp.ErrorMessage = res.Message;
                    }
                    else
                    {
                        res.Message = "Error: Problem opening zip file";
                        Hlp.ErrorCode = 105;
                        Hlp.ErrorMessage = res.Message;
                    }
                }
                catch (Exception err)
                {
                    res.Message = err.Message;
                    res.Exception = err;
                    Hlp.ErrorCode = 100;
                    Hlp.ErrorMessage = res.Message;
                }
            }
            return res;
        }

        /// <summary>
        /// destinationfilename is a path without extension: a .csv entry is written to it plus
        /// ".csv", and an .xml, .gma or .gemma entry to it plus ".xml", with ReturnedString naming
        /// which, so callers learn the file type from it. The first matching entry in archive order
        /// wins.
        /// </summary>
        public static Response ZipUnzipManifestFile(string zipfilename, string destinationfilename)
        {
            Response res = new Response();
            int n = 0;
            if (FileExists(zipfilename))
            {
                try
                {
                    using (ZipArchive zip1 = ZipFile.OpenRead(zipfilename))
                    {
                        foreach (ZipArchiveEntry entry in zip1.Entries)
                        {
                            n++;
                            string s = entry.FullName.ToLower();
                            if (s.EndsWith(".csv"))
                            {
                                entry.ExtractToFile(destinationfilename + ".csv", true);
                                res.ReturnedString = "csv";
                                break;
                            }
                            else if (s.EndsWith(".xml") || s.EndsWith(".gma") || s.EndsWith(".gemma"))
                            {
                                entry.ExtractToFile(destinationfilename + ".xml", true);
                                res.ReturnedString = "xml";
                                break;
                            }
                        }
                    }
                    // The path tested is built from ReturnedString, so it is the file this call
                    // just named; the error codes follow the same pattern as ZipUnzipCSVFile.
                    if (FileExists(destinationfilename + "." + res.ReturnedString))
                    {
                        res.Success = true;
                    }
                    else if (n > 0)
                    {
                        res.Message = "Error: Zip file did not contain a compatible file";
                        Hlp.ErrorCode = 101;
                        Hlp.ErrorMessage = res.Message;
                    }
                    else
                    {
                        res.Message = "Error: Problem opening zip file";
                        Hlp.ErrorCode = 105;
                        Hlp.ErrorMessage = res.Message;
                    }
                }
                catch (Exception err)
                {
                    res.Message = err.Message;
                    res.Exception = err;
                    Hlp.ErrorCode = 100;
                    Hlp.ErrorMessage = res.Message;
                }
            }
            return res;
        }

        /// <summary>
        /// Opens an existing archive for update or creates a new one, and adds filetoadd under the
        /// entry name filenameonly. ZipArchive allows duplicate names, so adding the same name
        /// twice leaves two entries rather than replacing the first. False when the source is
        /// missing or anything throws.
        /// </summary>
        public static bool ZipAddToZipFile(string zipfilename, string filetoadd, string filenameonly)
        {
            bool res = false;
            try
            {
                if (FileExists(filetoadd))
                {
                    if (FileExists(zipfilename)) // Add to an existing zip file
                    {
                        using (ZipArchive archive = ZipFile.Open(zipfilename, ZipArchiveMode.Update))
                        {
                            archive.CreateEntryFromFile(filetoadd, filenameonly, CompressionLevel.Optimal);
                            res = true;
                        }
                    }
                    else  // Create a new zip file with the file added as only element
                    {
                        using (ZipArchive archive = ZipFile.Open(zipfilename, ZipArchiveMode.Create))
                        {
                            archive.CreateEntryFromFile(filetoadd, filenameonly, CompressionLevel.Optimal);
                            res = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string m = e.Message;
            }
            return res;
        }

        /// <summary>
        /// Adds only the files directly inside foldertoadd, each under its bare file name, so
        /// subfolders are skipped and same-named files from repeated calls become duplicate
        /// entries. res is set after the checks, so the result is true whenever nothing throws,
        /// including when foldertoadd does not exist and no archive is touched.
        /// </summary>
        public static bool ZipFolder(string zipfilename, string foldertoadd)
        {
            bool res = false;
            try
            {
                if (FolderExists(foldertoadd))
                {
                    if (FileExists(zipfilename)) // Add folder to an existing zip file
                    {
                        using (ZipArchive archive = ZipFile.Open(zipfilename, ZipArchiveMode.Update))
                        {
                            if (FolderExists(foldertoadd))
                            {
                                foreach (string filetoadd in Directory.GetFiles(foldertoadd))
                                {
                                    string filenameonly = Path.GetFileName(filetoadd);
                                    archive.CreateEntryFromFile(filetoadd, filenameonly, CompressionLevel.Optimal);
                                }
                            }
                        }
                    }
                    else  // Create a new zip file with the file added as only element
                    {
                        using (ZipArchive archive = ZipFile.Open(zipfilename, ZipArchiveMode.Create))
                        {
                            if (FolderExists(foldertoadd))
                            {
                                foreach (string filetoadd in Directory.GetFiles(foldertoadd))
                                {
                                    string filenameonly = Path.GetFileName(filetoadd);
                                    archive.CreateEntryFromFile(filetoadd, filenameonly, CompressionLevel.Optimal);
                                }
                            }
                        }
                    }
                }
                res = true;
            }
            catch (Exception e)
            {
                string m = e.Message;
            }
            return res;
        }

        /// <summary>
        /// Extracts the whole archive into destinationfoldername, creating it if needed;
        /// ExtractToDirectory throws when a file it would write already exists, which is reported
        /// through Message, ErrorCode 100 and ErrorMessage.
        /// </summary>
        public static Response ZipUnzipFolder(string zipfilename, string destinationfoldername)
        {
            Response res = new Response();
            if (FileExists(zipfilename))
            {
                try
                {
                    ZipFile.ExtractToDirectory(zipfilename, destinationfoldername);
                    res.Success = true;
                }
                catch (Exception err)
                {
                    res.Message = err.Message;
                    res.Exception = err;
                    Hlp.ErrorCode = 100;
                    Hlp.ErrorMessage = res.Message;
                }
            }
            return res;
        }

        /// <summary>
        /// Age is counted in calendar days from creation time, and an item goes only when that
        /// count is greater than daysOld: with daysOld 7, something created eight days ago is
        /// deleted and something created seven days ago stays. A subfolder is judged by its own
        /// creation time and deleted with everything inside it.
        /// </summary>
        public static void Housekeeping_ClearOldFilesFolders(string folder, int daysOld)
        {
            DateTime dt = DateTime.Now;
            if (FolderExists(folder))
            {
                foreach (string filename in Directory.GetFiles(folder))
                {
                    if (GetDaysBetweenDates(File.GetCreationTime(filename), dt) > daysOld)
                    {
                        DeleteFile(filename);
                    }
                }
                foreach (string foldername in Directory.GetDirectories(folder))
                {
                    if (GetDaysBetweenDates(Directory.GetCreationTime(foldername), dt) > daysOld)
                    {
                        DeleteFolder(foldername);
                    }
                }
            }
        }

        /// <summary>
        /// Works only on the immediate subfolders of sourcefolder: with with_delete, target
        /// subfolders whose name matches no source subfolder are deleted, then each source
        /// subfolder missing from the target is copied in full. Subfolders present in both are left
        /// as they are, and files lying directly in sourcefolder are not copied.
        /// </summary>
        public static void ReplicateFolders(string sourcefolder, string targetfolder, bool with_delete, bool with_overwrite)
        {
            // A copy function that copies any new folders but does optionally delete any unmatched target folders & exisiting target files:
            DirectoryInfo source = new DirectoryInfo(sourcefolder);
            DirectoryInfo target = new DirectoryInfo(targetfolder);

            if (Directory.Exists(source.FullName))
            {
                if (!Directory.Exists(target.FullName)) Directory.CreateDirectory(target.FullName);

                var sourceDirectories = source.GetDirectories().ToList();
                var targetDirectories = target.GetDirectories().ToList();

                if (with_delete == true)
                {
                    foreach (DirectoryInfo td in targetDirectories)
                    {
                        // has_match stays true while no source folder of the same name has been
                        // found, so true below means the target folder has no source counterpart
                        // and is deleted; names are compared case-sensitively.
                        bool has_match = true;
                        foreach (DirectoryInfo sd1 in sourceDirectories)
                        {
                            if (sd1.Name == td.Name)
                            {
                                has_match = false;
                                break;
                            }
                        }
                        if (has_match)
                        {
                            DeleteFolder(td.FullName);
                        }
                    }
                }

                //Copy new folders:
                foreach (DirectoryInfo sd in sourceDirectories)
                {
                    string targetfoldername = targetfolder + "\\" + sd.Name;
                    if (!Directory.Exists(targetfoldername))
                    {
                        CopyFolder(sd.FullName, targetfoldername, with_overwrite);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the target, copies each file, then recurses into each subfolder, so the whole
        /// tree is copied. With with_overwrite false an existing target file makes CopyTo throw,
        /// and the exception leaves the method with the copy only partly done, as nothing here
        /// catches it.
        /// </summary>
        public static void CopyFolder(string folder_from, string folder_to, bool with_overwrite)
        {
            DirectoryInfo source = new DirectoryInfo(folder_from);
            DirectoryInfo target = new DirectoryInfo(folder_to);

            if (Directory.Exists(folder_from))
            {
                //Create folder if it does not exist:
                if (!Directory.Exists(target.FullName)) Directory.CreateDirectory(target.FullName);

                // Copy the sub files to target folder:
                foreach (FileInfo fi in source.GetFiles())
                {
                    fi.CopyTo(Path.Combine(target.FullName, fi.Name), with_overwrite);
                }

                //Iteratively copy recursively the sub folders to target folder:
                foreach (DirectoryInfo sd in source.GetDirectories())
                {
                    // CreateSubdirectory returns the existing folder when it is already there, so
                    // copying into a partly filled target does not fail at this step.
                    var currentTarget = target.CreateSubdirectory(sd.Name);
                    CopyFolder(sd.FullName, currentTarget.FullName, with_overwrite);
                }
            }

        }

        /// <summary>
        /// Builds a Basic header from "username:password" encoded with Encoding.Default, the
        /// machine's ANSI code page, then base64, so "u" and "p" give "Basic dTpw"; non-ASCII
        /// characters can encode differently from one machine to another. It attaches to
        /// OperationContext.Current, so it must run inside an OperationContextScope around the call
        /// it is meant for, otherwise Current is null and this throws.
        /// </summary>
        public static void CreateSoapAuthHeader(string username, string password)
        {
            // Create a "Basic Authentication" header:
            String encodedAuthorization = "Basic " + Convert.ToBase64String(Encoding.Default.GetBytes(username + ":" + password));
            HttpRequestMessageProperty requestMessage = new HttpRequestMessageProperty();
            requestMessage.Headers.Add("Authorization", encodedAuthorization);
            // Assigning under this property name replaces any HTTP request property already
            // attached to the outgoing message, together with any headers it carried.
            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = requestMessage;
        }

        /// <summary>
        /// Maps status codes to text: 10 to 19 are step 1, 20 to 29 step 2, 30 to 39 and 40 step 3,
        /// and codes not listed, such as 13 or 21, give "". The three if chains are separate, but
        /// each code matches only one branch, so 27 yields "Step 2 - Manifest files generated".
        /// </summary>
        public static string GetMMKJobStatusDesc(long code)
        {
            string desc = "";

            if (code == 10)
            {
                desc = "Step 1 - Service selected";
            }
            else if (code == 11)
            {
                desc = "Step 1 - Job number initiated";
            }
            else if (code == 12)
            {
                desc = "Step 1 - Processing started";
            }
            else if (code == 16)
            {
                desc = "Step 1 - Initial processing done";
            }
            else if (code == 18)
            {
                desc = "Step 1 - Job paid or valid account";
            }
            else if (code == 19)
            {
                desc = "Step 1 - Processing completed";
            }
            if (code == 20)
            {
                desc = "Step 2 - Supply chain allocated";
            }
            else if (code == 22)
            {
                desc = "Step 2 - Processing started";
            }
            else if (code == 24)
            {
                desc = "Step 2 - Barcode strings generated";
            }
            else if (code == 25)
            {
                desc = "Step 2 - Item data file exported";
            }
            else if (code == 26)
            {
                desc = "Step 2 - Barcodes generated";
            }
            else if (code == 27)
            {
                desc = "Step 2 - Manifest files generated";
            }
            else if (code == 29)
            {
                desc = "Step 2 - Processing completed";
            }
            if (code == 30)
            {
                desc = "Step 3 - Allocated to manifest";
            }
            else if (code == 31)
            {
                desc = "Step 3 - Upload started";
            }
            else if (code == 32)
            {
                desc = "Step 3 - Batch created";
            }
            else if (code == 33)
            {
                desc = "Step 3 - Items uploaded";
            }
            else if (code == 34)
            {
                desc = "Step 3 - Spoils uploaded";
            }
            else if (code == 35)
            {
                desc = "Step 3 - Batch reviewed";
            }
            else if (code == 36)
            {
                desc = "Step 3 - Batch submitted";
            }
            else if (code == 38)
            {
                desc = "Step 3 - Batch cancelled";
            }
            else if (code == 39)
            {
                desc = "Step 3 - Batch rescheduled";
            }
            else if (code == 40)
            {
                desc = "Step 3 - Manifest confirmed";
            }
            return desc;
        }

        /// <summary>
        /// Reads the published latest version text and, when it sorts after the exe's modified date
        /// in yyyy_MM_dd form, asks the user, downloads and unzips the installer into
        /// WorkFilesFolder\System Update, and opens that folder. Returns true only when the
        /// expected .exe is there at the end; a No answer, a missing file or any exception gives
        /// false with no message.
        /// </summary>
        public static bool GetLatestVersion()
        {
            bool res = false;
            string updatefolder = Hlp.WorkFilesFolder + "\\System Update";
            string installerfile = "";
            string latestversion = "";

            try
            {
                string today_date = Hlp.GetBuildDate().ToString("yyyy_MM_dd");
                // The ticks value makes each request URL different, so a cached copy of an older
                // version file is not served instead.
                latestversion = Hlp.GetURLContent(String.Format("{0}/content/desktop/desktop_latest_version.txt?ts={1}", Hlp.UrlIxleLix, DateTime.Now.Ticks));
                if (latestversion != "")
                {
                    // The version text becomes part of file names below, so text containing
                    // characters invalid in a file name is refused; on Windows control characters
                    // count as invalid, so a trailing line break in the published file stops any
                    // update from being offered.
                    if (!latestversion.Contains("Error") && latestversion.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                    {
                        // The versions are compared as plain strings, which orders them like dates
                        // only while both sides use the same zero-padded yyyy_MM_dd form.
                        if (String.Compare(latestversion, today_date) == 1)
                        {
                            // Button2, which is No, is the default, so pressing Enter declines the
                            // update.
                            if (MessageBox.Show("There is a new IxleLix version available. Would you like to download and install it now?", "System Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                // The folder is cleared first, so the File.Exists test below
                                // normally finds no earlier download, and extraction does not meet
                                // files left from a previous attempt.
                                Hlp.DeleteFolder(updatefolder);
                                Directory.CreateDirectory(updatefolder);
                                if (Directory.Exists(updatefolder))
                                {
                                    // Check if the new MSO application has been downloaded:
                                    installerfile = "ixlelix_2016_desktop_setup_" + latestversion + ".zip";
                                    if (!File.Exists(updatefolder + "\\" + installerfile))
                                    {
                                        Hlp.DownloadWebFile(Hlp.UrlIxleLix + "/content/desktop/" + installerfile, updatefolder + "\\" + installerfile, false);
                                    }
                                    // Proceed if the new file has been downloaded:
                                    if (File.Exists(updatefolder + "\\" + installerfile))
                                    {
                                        // Unzip the installation files:
                                        Hlp.ZipUnzipFolder(updatefolder + "\\" + installerfile, updatefolder);

                                        // Delete the .zip file since we have the extracted contents in the same folder:
                                        Hlp.DeleteFile(updatefolder + "\\" + installerfile);
                                    }

                                    // The zip is expected to hold an installer named
                                    // ixlelix_2016_desktop_setup_ plus the version plus .exe; the
                                    // zip itself is already deleted, and only this .exe decides
                                    // the result.
                                    installerfile = "ixlelix_2016_desktop_setup_" + latestversion + ".exe";
                                    // Double check that the installation file now exists:
                                    if (File.Exists(updatefolder + "\\" + installerfile))
                                    {
                                        // Open a windows explorer at the download location, so the user can run it after closing the application:
                                        Hlp.OpenFolder(updatefolder);
                                        // Ask the user to close the application 
                                        MessageBox.Show("The installation file for the latest version has now been downloaded." +
                                            "\n\nThe folder containing the installation file should now be opened for you: " +
                                            "\n\n'" + installerfile + "'" +
                                            "\n\nPlease close down the IxleLix application before running the installation." +
                                            "\n\nDouble click the installation file to start the installation" +
                                            "\n\n", "System Update", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                                        res = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
            }
            return res;
        }

    }
}
