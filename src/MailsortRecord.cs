/*
 * Holds one mail item as mutable public fields: sort codes, postcode parts and their validity
 * flags, weight, prices, country fields and nine address line slots. Its two methods work on the
 * address slots. ShuntAddressLinesUp packs the non-empty lines to the top and recounts
 * NumberOfAddressLines. TrimmedAddress joins the non-empty lines and the postcode with Hlp.CrLf.
 * Every string field starts as "", and both methods treat only "" as blank.
 */
using System;

namespace IxleLix
{
    public class MailsortRecord
    {
        public long ImportID = 0;
        public long DirectCode = 0;
        public long ResidueCode = 0;
        public long FinalSSC = 0;

        public int Match = 0;

        public long Weight = 0;

        public bool PostcodeFormatIsValid = false;
        public bool OutwardPostcodeIsValid = false;
        public bool Stopmarker = false;

        public String County = "";
        public String Town = "";
        public String Postcode = "";
        public String Outward = "";
        public String Inward = "";
        public String InwardSector = "";
        public String MatchType = "";
        public String DPS = "";
        public String CheckDigit = "";
        public String RowData = "";
        public String PifMatch = "";

        public long ItemID = 0;

        public String AddressName = "";

        /// <summary>
        /// AddressLine1 to AddressLine9 act as one ordered list, top to bottom, in both methods
        /// below.
        /// </summary>
        public String AddressLine1 = "";
        public String AddressLine2 = "";
        public String AddressLine3 = "";
        public String AddressLine4 = "";
        public String AddressLine5 = "";
        public String AddressLine6 = "";
        public String AddressLine7 = "";
        public String AddressLine8 = "";
        public String AddressLine9 = "";

        public String Barcode = "";
        public String CustomerContent = "";
        public String ResponseEIBItemID = "";

        /// <summary>
        /// Set only by ShuntAddressLinesUp among the code here, so it is stale until that method
        /// has run.
        /// </summary>
        public long NumberOfAddressLines = 0;

        public double PriceZone = 0;
        public double PriceNational = 0;

        public String Country = "";
        public String CountryCode = "";
        public String CountryZone = "";
        public String Zone = "";

        /// <summary>
        /// Closes gaps in the address lines while keeping their order, then records how many lines
        /// remain.
        /// </summary>
        public void ShuntAddressLinesUp()
        {
            // Within one pass each slot takes from the slot below before that slot is refilled, so
            // a line rises at most one place per pass. Nine passes cover the worst case: a lone
            // AddressLine9 "X" needs eight passes to reach AddressLine1, and the ninth pass
            // changes nothing.
            for (int loop = 0; loop < 9; loop++)
            {
                if (this.AddressLine1 == "")
                {
                    this.AddressLine1 = this.AddressLine2;
                    this.AddressLine2 = "";
                }

                if (this.AddressLine2 == "")
                {
                    this.AddressLine2 = this.AddressLine3;
                    this.AddressLine3 = "";
                }

                if (this.AddressLine3 == "")
                {
                    this.AddressLine3 = this.AddressLine4;
                    this.AddressLine4 = "";
                }

                if (this.AddressLine4 == "")
                {
                    this.AddressLine4 = this.AddressLine5;
                    this.AddressLine5 = "";
                }

                if (this.AddressLine5 == "")
                {
                    this.AddressLine5 = this.AddressLine6;
                    this.AddressLine6 = "";
                }

                if (this.AddressLine6 == "")
                {
                    this.AddressLine6 = this.AddressLine7;
                    this.AddressLine7 = "";
                }

                if (this.AddressLine7 == "")
                {
                    this.AddressLine7 = this.AddressLine8;
                    this.AddressLine8 = "";
                }

                if (this.AddressLine8 == "")
                {
                    this.AddressLine8 = this.AddressLine9;
                    this.AddressLine9 = "";
                }
            }

            // Each later check overwrites the earlier one, so the count ends as the highest filled
            // slot; after packing, this equals the number of non-empty lines. If all nine lines
            // are blank, no check fires and the previous count is kept rather than reset to 0.
            if (this.AddressLine1 != "")
                this.NumberOfAddressLines = 1;

            if (this.AddressLine2 != "")
                this.NumberOfAddressLines = 2;

            if (this.AddressLine3 != "")
                this.NumberOfAddressLines = 3;

            if (this.AddressLine4 != "")
                this.NumberOfAddressLines = 4;

            if (this.AddressLine5 != "")
                this.NumberOfAddressLines = 5;

            if (this.AddressLine6 != "")
                this.NumberOfAddressLines = 6;

            if (this.AddressLine7 != "")
                this.NumberOfAddressLines = 7;

            if (this.AddressLine8 != "")
                this.NumberOfAddressLines = 8;

            if (this.AddressLine9 != "")
                this.NumberOfAddressLines = 9;
        }

        /// <summary>
        /// Builds the printable address from the non-empty lines in slot order, then the postcode.
        /// It skips blanks itself, so it works whether or not the lines were shunted. For example,
        /// AddressLine1 "A", AddressLine3 "B" and Postcode "P" give "A", CrLf, "B", CrLf, "P", and
        /// all blank gives "".
        /// </summary>
        public String TrimmedAddress()
        {
            String Results = "";

            if (this.AddressLine1 != "")
                Results = this.AddressLine1;

            if (this.AddressLine2 != "")
                Results = Results + (Results == "" ? "" : Hlp.CrLf) + this.AddressLine2;

            if (this.AddressLine3 != "")
                Results = Results + (Results == "" ? "" : Hlp.CrLf) + this.AddressLine3;

            if (this.AddressLine4 != "")
                Results = Results + (Results == "" ? "" : Hlp.CrLf) + this.AddressLine4;

            if (this.AddressLine5 != "")
                Results = Results + (Results == "" ? "" : Hlp.CrLf) + this.AddressLine5;

            if (this.AddressLine6 != "")
                Results = Results + (Results == "" ? "" : Hlp.CrLf) + this.AddressLine6;

            if (this.AddressLine7 != "")
                Results = Results + (Results == "" ? "" : Hlp.CrLf) + this.AddressLine7;

            if (this.AddressLine8 != "")
                Results = Results + (Results == "" ? "" : Hlp.CrLf) + this.AddressLine8;

            if (this.AddressLine9 != "")
                Results = Results + (Results == "" ? "" : Hlp.CrLf) + this.AddressLine9;

            // The postcode always goes last on its own line, even when it is the only non-empty
            // value.
            if (this.Postcode != "")
                Results = Results + (Results == "" ? "" : Hlp.CrLf) + this.Postcode;

            return Results;
        }
    }
}
