/*
 * Holds Mailsort pricing configuration. Constructing a Mailsort loads a profiles parameter file
 * from the work folder and creates a list of MailsortService entries. Each entry describes one
 * service, with its letter formats and three lists of MailsortServicePrice rows. GetService looks
 * a service up by ID and returns an empty default when none matches. MailsortService also builds
 * long and short display names from its type, sort option, barcode option and class.
 */
using IxleLix.IxleLixWS;
using System;
using System.Collections.Generic;

namespace IxleLix
{
    class Mailsort
    {
        public Parameters Profiles = null;
        public SystemData SystemData = null;
        public SystemData SystemData_RM1 = null;
        public SystemData SystemData_RM2 = null;
        public SystemData SystemData_Dsa = null;

        public List<MailsortService> Services = null;
        public MailsortService Service = null;
        public Items ItemFormats;
        public long ServiceID = 0;
        /// <summary>
        /// Composite format with one placeholder. InitParameters fills it with "Profiles", which
        /// gives MSO_Mailsort_Profiles.XML inside Hlp.WorkFilesFolder.
        /// </summary>
        public string ParametersXMLFileName = "MSO_Mailsort_{0}.XML";

        public Mailsort()
        {
            this.InitParameters();
        }

        /// <summary>
        /// Any exception, for example from Profiles.Load, is swallowed. Services is only created
        /// after the load succeeds, so a failed load leaves Services null.
        /// </summary>
        private void InitParameters()
        {
            try
            {
                this.Profiles = new Parameters();
                this.Profiles.FileName = Hlp.WorkFilesFolder + @"\" + string.Format(this.ParametersXMLFileName, "Profiles");
                this.Profiles.Load();

                this.Services = new List<MailsortService>();
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Returns the first service whose ServiceID equals id. When none matches, it returns a new
        /// default MailsortService with ServiceID 0 and empty lists, and that object is not added
        /// to Services. A caller can only tell a miss from a real entry by checking ServiceID.
        /// </summary>
        public MailsortService GetService(long id)
        {
            MailsortService svc = this.Services.Find(x => x.ServiceID == id);
            if (svc == null)
            {
                svc = new MailsortService();
            }

            return svc;
        }
    }

    /// <summary>
    /// One Mailsort service option, identified by ServiceID. Its prices are kept in three separate
    /// lists by kind.
    /// </summary>
    public class MailsortService
    {
        public long ServiceID = 0;
        public string ServiceType = "";
        public string SortOption = "";
        public string ClassName = "";
        public long ClassCode = 1;
        public string BarcodeOption = "";
        public string MailmarkSAPCode = "";
        public Parameters LetterFormats = null;

        public List<MailsortServicePrice> PricePIP = null;
        public List<MailsortServicePrice> PriceVRD = null;
        public List<MailsortServicePrice> PriceOther = null;

        public double DiscountTrayLetters { get; set; }
        public double DiscountTrayLargeLetters { get; set; }

        /// <summary>
        /// Only this constructor creates LetterFormats and the three price lists. The parameterized
        /// constructor below leaves them null, so callers using it must create them before adding
        /// prices.
        /// </summary>
        public MailsortService()
        {
            this.LetterFormats = new Parameters();
            this.PricePIP = new List<MailsortServicePrice>();
            this.PriceVRD = new List<MailsortServicePrice>();
            this.PriceOther = new List<MailsortServicePrice>();
        }

        /// <summary>
        /// Copies the identifying fields only; classCode is widened from int to long.
        /// </summary>
        public MailsortService(long id, string serviceType, string sortOption, string className, int classCode, string barcodeOption, string mailmarkSAPCode)
        {
            this.ServiceID = id;
            this.ServiceType = serviceType;
            this.SortOption = sortOption;
            this.ClassName = className;
            this.ClassCode = classCode;
            this.BarcodeOption = barcodeOption;
            this.MailmarkSAPCode = mailmarkSAPCode;
        }

        public string ServiceName
        {
            get
            {
                // The comparison is exact and case-sensitive. High Sort names leave out the
                // barcode option: type "X", "High Sort" and class "1st" give "X - High Sort -
                // 1st". Any other sort option gets four parts, with BarcodeOption before
                // ClassName.
                if (this.SortOption == "High Sort")
                {
                    return String.Format("{0} - {1} - {2}", this.ServiceType, this.SortOption, this.ClassName); ;
                }
                else
                {
                    return String.Format("{0} - {1} - {2} - {3}", this.ServiceType, this.SortOption, this.BarcodeOption, this.ClassName); ;
                }
            }
        }
        public string ServiceNameShort
        {
            get
            {
                // Replacements run in order and are case-sensitive. The last two passes each turn
                // double spaces into single ones, so a run of up to four spaces ends as one space.
                // Example: "Business Mail - Low Sort - Mailmark - Economy" first gets four spaces
                // after Business from the padding. Economy becomes ECO and Mailmark becomes MMK,
                // then "Mail " and "Sort " are removed. The two space passes reduce four spaces to
                // two and then to one, giving "Business - Low - MMK - ECO".
                return this.ServiceName
                                .Replace("Business", "Business   ")
                                .Replace("Advertising", "Advertising")
                                .Replace("Publishing", "Publishing ")
                                .Replace("Barcode", "CBC")
                                .Replace("Economy", "ECO")
                                .Replace("Mailmark", "MMK")
                                .Replace("class", "cls")
                                .Replace("Mail ", "")
                                .Replace("Sort ", "")
                                .Replace("  ", " ")
                                .Replace("  ", " ")
                                ;
            }
        }
    }

    public class MailsortServicePrice
    {
        public string LetterFormat = "";      // B6, DL, C5, C4, etc....   or LetterFormatCode.B6
        public string ServiceType = "";      //First, Second, Standard, Economy
        public long WeightLimit = 0;
        public long Items = 0;
        public double Price = 0;
        public double PriceExtra = 0;
        public double Discount = 0;

        public MailsortServicePrice() { }
    }
}
