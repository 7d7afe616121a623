/*
 * A plain holder of string fields with no methods, each starting as the empty string. Values that
 * look numeric, such as Weight, ItemCount and BagCount, are kept as text too, so whatever fills or
 * reads this class does its own formatting and parsing.
 */
namespace IxleLix
{
    class ObaData
    {
        public string CustomerAccountNumber = "";
        public string ServiceRegister = "";
        public string ServiceLevel = "";
        /// <summary>
        /// An unset Weight, ItemCount or BagCount is the empty string, not zero, so a caller must
        /// handle empty text before converting it to a number.
        /// </summary>
        public string Weight = "";
        public string ItemCount = "";
        public string BagCount = "";
        public string Class = "";
        public string Format = "";
        public string Sortation = "";
        public string Submission = "";
        public string OCRIndicator = "";
        public string FrankingIndicator = "";
        public string FrankingSurcharge = "";
        public string ZoneIdentifier = "";
        public string CountryIdentifier = "";
        public string Residues = "";
        public string Region = "";
        public string ContainerType = "";
        public string ConsignmentReferenceNumber = "";
        public string Department = "";
        public string Validation = "";
        public string Fees = "";
        public string IssueID = "";
        public string MagazineCode = "";
        public string BookingReferenceNumber = "";
        public string MAPReferenceNumber = "";
        public string Poster = "";
        public string Email = "";
        public string YourDescription = "";
        public string CustomerReference = "";
        public string YourNotes = "";

        /// <summary>
        /// A string rather than a flag, so the values it accepts depend on the caller; it is empty
        /// by default.
        /// </summary>
        public string AutoConfirm = "";
    }
}
