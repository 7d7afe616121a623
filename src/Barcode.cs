/*
 * Builds fixed-layout barcode strings by joining the public fields in set orders, with no
 * separators between them. GetBarcode chooses a layout and length from BarcodeFormat. Every
 * builder gets its postcode part from GetPostcodeWithDPS, which also sets PostcodeDefault and
 * DpsDefault as a side effect. Builders append ReturnToSenderPostcode exactly as it is stored, so
 * FixReturnToSenderPostcode has to run first if that field is to take up its seven-character slot.
 */
using System;

namespace IxleLix
{
    /// <summary>
    /// Class to aid barcode handling
    /// </summary>
    public class Barcode
    {
        /// <summary>
        /// Text fields are joined as they are, so their lengths decide where each later field lands
        /// in the result.
        /// </summary>
        public string UPUCountryID = "";
        public string InformationTypeID = "0";
        public string VersionID = "1";
        public string Format = "";
        public string Class = "0";
        public string MailType = "0";
        public string SupplyChainID = "";
        public string ItemID = "";
        public string LicenceNumber = "";
        public string Postcode = "";
        public string DPS = "";
        public string ServiceType = "0";
        public string RTSFlag = "0";
        public string ReturnToSenderPostcode = "";
        public string CustomerContent = "";
        public string ProductGroupCode = "";
        public string DieNumber = "";
        public string TariffRate = "";
        public string TariffVersion = "";
        public string TrackedBarcodeInformation = "";
        public string SecuritySegmentHashEncoding = "";
        public string KeyID = "";
        public string BarcodeFormat = "";
        /// <summary>
        /// PostcodeDefault and DpsDefault are outputs: GetPostcodeWithDPS clears them on every call
        /// and fills them only when it falls back to the placeholder postcode.
        /// </summary>
        public string PostcodeDefault = "";
        public string DpsDefault = "";
        public int PostageValue = 0;

        /// <summary>
        /// Get the barcode
        /// </summary>
        /// <returns></returns>
        public string GetBarcode()
        {
            // Any BarcodeFormat not matched below leaves this empty, so the caller gets "".
            string barcode = "";
            if (BarcodeFormat == "7-2D")
            {
                // "7-2D" uses the same builder as the other 2D formats and differs only in its
                // maximum length of 51.
                barcode = GetBarcode_Format9_2D(51);
            }
            else if (BarcodeFormat == "9-2D")
            {
                barcode = GetBarcode_Format9_2D(90);
            }
            else if (BarcodeFormat == "29-2D-H")
            {
                // The H and V variants of "29-2D" produce identical strings; the suffix does not
                // change the layout.
                barcode = GetBarcode_Format9_2D(70);
            }
            else if (BarcodeFormat == "29-2D-V")
            {
                barcode = GetBarcode_Format9_2D(70);
            }
            // Upper-casing happens after truncation, so it never changes the length.
            return barcode.ToUpper();
        }

        /// <summary>
        /// Returns at most barcodelength characters. Longer results are cut from the right, which
        /// drops customer content first. Shorter results are not padded, so the length can vary.
        /// </summary>
        private string GetBarcode_Format9_2D(int barcodelength)
        {
            string val1 = "";
            val1 = val1 + this.UPUCountryID;
            val1 = val1 + this.InformationTypeID;
            val1 = val1 + this.VersionID;
            val1 = val1 + this.Class;
            // PadLeft only pads: "123" becomes "0000123", while a value longer than seven
            // characters is kept whole and shifts every later field.
            val1 = val1 + this.SupplyChainID.PadLeft(7, '0');
            val1 = val1 + this.ItemID;
            val1 = val1 + GetPostcodeWithDPS();
            val1 = val1 + this.ServiceType;
            val1 = val1 + this.ReturnToSenderPostcode;
            // A fixed block of six spaces sits between the return-to-sender postcode and the
            // customer content.
            val1 += "      ";
            val1 = val1 + this.CustomerContent;
            if (val1.Length > barcodelength)
            {
                val1 = val1.Substring(0, barcodelength);
            }
            return val1;
        }

        /// <summary>
        /// Unlike the other Format9 builders, this cuts customer content to exactly
        /// customerContentPadding characters, so only the other fields can cause a length mismatch.
        /// </summary>
        private string GetBarcode_Format9_01(int customerContentPadding, int barcodelength)
        {
            string val1 = "";
            val1 = val1 + this.UPUCountryID;
            val1 = val1 + this.InformationTypeID;
            val1 = val1 + this.VersionID;
            val1 = val1 + this.Class;
            val1 = val1 + this.SupplyChainID.PadLeft(7, '0');
            val1 = val1 + this.ItemID;
            val1 = val1 + GetPostcodeWithDPS();
            val1 = val1 + this.RTSFlag;
            val1 = val1 + this.ReturnToSenderPostcode;
            val1 += "      ";
            // PadRight followed by Substring forces the width: with padding 6, "AB" becomes "AB
            // " and "ABCDEFGH" becomes "ABCDEF".
            val1 = val1 + this.CustomerContent.PadRight(customerContentPadding, ' ').Substring(0, customerContentPadding);
            // On a mismatch the barcode is blanked, and this item's ID is added to the list kept
            // under the "Barcode" tag.
            if (val1.Length != barcodelength)
            {
                string ids = Hlp.Errors.GetTagFromId("Barcode");
                // The ID list is joined with commas: when the existing value is "", it becomes
                // just ItemID; otherwise ",ItemID" is appended.
                Hlp.Errors.SetValue("Barcode", "Barcode not correct length", ids + ((ids == "") ? "" : ",") + this.ItemID);
                val1 = "";
            }
            return val1;
        }

        /// <summary>
        /// This layout adds Format, MailType and LicenceNumber, and leaves out ServiceType and the
        /// return-to-sender fields.
        /// </summary>
        private string GetBarcode_Format9_2(int customerContentPadding, int barcodelength)
        {
            string val1 = "";
            val1 = val1 + this.UPUCountryID;
            val1 = val1 + this.InformationTypeID;
            val1 = val1 + this.VersionID;
            val1 = val1 + this.Format;
            val1 = val1 + this.Class;
            val1 = val1 + this.MailType;
            val1 = val1 + this.SupplyChainID.PadLeft(7, '0');
            val1 = val1 + this.ItemID;
            val1 = val1 + this.LicenceNumber;
            val1 = val1 + GetPostcodeWithDPS();
            val1 += "      ";
            // Customer content is padded here but not cut, so content longer than the padding
            // fails the length check.
            val1 = val1 + this.CustomerContent.PadRight(customerContentPadding, ' ');
            if (val1.Length != barcodelength)
            {
                string ids = Hlp.Errors.GetTagFromId("Barcode");
                Hlp.Errors.SetValue("Barcode", "Barcode not correct length", ids + ((ids == "") ? "" : ",") + this.ItemID);
                val1 = "";
            }
            return val1;
        }

        /// <summary>
        /// Same layout as GetBarcode_Format9_2, except ProductGroupCode takes the place of Format.
        /// </summary>
        private string GetBarcode_Format9_B(int customerContentPadding, int barcodelength)
        {
            string val1 = "";
            val1 = val1 + this.UPUCountryID;
            val1 = val1 + this.InformationTypeID;
            val1 = val1 + this.VersionID;
            val1 = val1 + this.ProductGroupCode;
            val1 = val1 + this.Class;
            val1 = val1 + this.MailType;
            val1 = val1 + this.SupplyChainID.PadLeft(7, '0');
            val1 = val1 + this.ItemID;
            val1 = val1 + this.LicenceNumber;
            val1 = val1 + GetPostcodeWithDPS();
            val1 += "      ";
            val1 = val1 + this.CustomerContent.PadRight(customerContentPadding, ' ');
            if (val1.Length != barcodelength)
            {
                string ids = Hlp.Errors.GetTagFromId("Barcode");
                Hlp.Errors.SetValue("Barcode", "Barcode not correct length", ids + ((ids == "") ? "" : ",") + this.ItemID);
                val1 = "";
            }
            return val1;
        }

        private string GetBarcode_Format9(int customerContentPadding, int barcodelength)
        {
            string val1 = "";
            // The layout depends on InformationTypeID: "0" and "1" share one layout, "2" uses the
            // licence-number layout, and any other value returns "".
            switch (this.InformationTypeID)
            {
                case "0":
                case "1":
                    val1 = val1 + this.UPUCountryID;
                    val1 = val1 + this.InformationTypeID;
                    val1 = val1 + this.VersionID;
                    val1 = val1 + this.Class;
                    val1 = val1 + this.SupplyChainID.PadLeft(7, '0');
                    val1 = val1 + this.ItemID;
                    val1 = val1 + GetPostcodeWithDPS();
                    val1 = val1 + this.RTSFlag;
                    val1 = val1 + this.ReturnToSenderPostcode;
                    val1 += "      ";
                    val1 = val1 + this.CustomerContent.PadRight(customerContentPadding, ' ');
                    if (val1.Length != barcodelength)
                    {
                        string ids = Hlp.Errors.GetTagFromId("Barcode");
                        Hlp.Errors.SetValue("Barcode", "Barcode not correct length", ids + ((ids == "") ? "" : ",") + this.ItemID);
                        val1 = "";
                    }
                    break;
                case "2":
                    val1 = val1 + this.UPUCountryID;
                    val1 = val1 + this.InformationTypeID;
                    val1 = val1 + this.VersionID;
                    val1 = val1 + this.Format;
                    val1 = val1 + this.Class;
                    val1 = val1 + this.MailType;
                    val1 = val1 + this.SupplyChainID.PadLeft(7, '0');
                    val1 = val1 + this.ItemID;
                    val1 = val1 + this.LicenceNumber;
                    val1 = val1 + GetPostcodeWithDPS();
                    val1 += "      ";
                    val1 = val1 + this.CustomerContent.PadRight(customerContentPadding, ' ');
                    if (val1.Length != barcodelength)
                    {
                        string ids = Hlp.Errors.GetTagFromId("Barcode");
                        Hlp.Errors.SetValue("Barcode", "Barcode not correct length", ids + ((ids == "") ? "" : ",") + this.ItemID);
                        val1 = "";
                    }
                    break;
            }
            return val1;
        }

        /// <summary>
        /// Fixed at 51 characters with six characters of customer content. A wrong length blanks
        /// the result without recording an error.
        /// </summary>
        private string GetBarcode_Format7()
        {
            string val1 = "";
            switch (this.InformationTypeID)
            {
                case "0":
                case "1":
                    val1 = val1 + this.UPUCountryID;
                    val1 = val1 + this.InformationTypeID;
                    val1 = val1 + this.VersionID;
                    val1 = val1 + this.Class;
                    val1 = val1 + this.SupplyChainID.PadLeft(7, '0');
                    val1 = val1 + this.ItemID;
                    val1 = val1 + GetPostcodeWithDPS();
                    val1 = val1 + this.RTSFlag;
                    val1 = val1 + this.ReturnToSenderPostcode;
                    val1 += "      ";
                    val1 = val1 + this.CustomerContent.PadRight(6, ' ');
                    if (val1.Length != 51)
                    {
                        val1 = "";
                    }
                    break;
                case "2":
                    val1 = val1 + this.UPUCountryID;
                    val1 = val1 + this.InformationTypeID;
                    val1 = val1 + this.VersionID;
                    val1 = val1 + this.Format;
                    val1 = val1 + this.Class;
                    val1 = val1 + this.MailType;
                    val1 = val1 + this.SupplyChainID.PadLeft(7, '0');
                    val1 = val1 + this.ItemID;
                    val1 = val1 + this.LicenceNumber;
                    val1 = val1 + GetPostcodeWithDPS();
                    val1 += "      ";
                    val1 = val1 + this.CustomerContent.PadRight(6, ' ');
                    if (val1.Length != 51)
                    {
                        val1 = "";
                    }
                    break;
            }
            return val1;
        }

        /// <summary>
        /// Substring(0, 2) throws ArgumentOutOfRangeException when SupplyChainID has fewer than two
        /// characters. The full result must be exactly 22 characters.
        /// </summary>
        private string GetBarcode_Format4C()
        {
            string val1 = "";
            val1 = val1 + this.Format;
            val1 = val1 + this.VersionID;
            val1 = val1 + this.Class;
            val1 = val1 + this.SupplyChainID.Substring(0, 2);
            val1 = val1 + this.ItemID;
            val1 = val1 + GetPostcodeWithDPS();
            if (val1.Length != 22)
            {
                val1 = "";
            }
            return val1;
        }

        /// <summary>
        /// Same as the 4C layout, but takes six characters of SupplyChainID, which throws if it is
        /// shorter, and requires exactly 26 characters.
        /// </summary>
        private string GetBarcode_Format4L()
        {
            string val1 = "";
            val1 = val1 + this.Format;
            val1 = val1 + this.VersionID;
            val1 = val1 + this.Class;
            val1 = val1 + this.SupplyChainID.Substring(0, 6);
            val1 = val1 + this.ItemID;
            val1 = val1 + GetPostcodeWithDPS();
            if (val1.Length != 26)
            {
                val1 = "";
            }
            return val1;
        }

        /// <summary>
        /// Returns postcode plus DPS with spaces removed, padded to at least nine characters. It is
        /// never truncated, so longer input widens every barcode built from it.
        /// </summary>
        private string GetPostcodeWithDPS()
        {
            string val1 = "";

            // These are reset on every call so values from an earlier barcode do not carry over.
            this.PostcodeDefault = "";
            this.DpsDefault = "";

            string stringFormat = Hlp.GetStringFormat(this.Postcode);
            // The DPS is used only when the postcode's format maps to "full"; any other format
            // replaces both postcode and DPS with fixed defaults.
            if (Hlp.Mailmark.PostcodeFormats.GetValueFromId(stringFormat) == "full")
            {
                // An empty DPS and the codes "9U" and "9Z" are all written as "9Z".
                if (this.DPS == "" || this.DPS == "9U" || this.DPS == "9Z")
                {
                    val1 = this.Postcode + "9Z"; // default DPS
                }
                else
                {
                    // Example: Postcode "AB1 2CD" with DPS "1A" gives "AB1 2CD1A", which becomes
                    // "AB12CD1A" once spaces are removed and "AB12CD1A " after padding to nine.
                    val1 = this.Postcode + this.DPS;
                }
            }
            else
            {
                // The defaults are recorded with the space so callers can show them, while the
                // value written into the barcode is the unspaced form.
                this.PostcodeDefault = "XY99 1AA";
                this.DpsDefault = "9Z";
                val1 = "XY991AA9Z"; // default postcode
            }

            // This also removes any spaces inside the DPS.
            val1 = val1.Replace(" ", "");
            return val1.PadRight(9, ' ');
        }

        /// <summary>
        /// Fix the return to sender postcode.
        /// </summary>
        public void FixReturnToSenderPostcode()
        {
            // get the correct formatted return to sender postcode
            this.ReturnToSenderPostcode = GetReturnToSenderPostcode();

            // remove spaces and pad to a fixed width
            this.ReturnToSenderPostcode = this.ReturnToSenderPostcode.Replace(" ", "");
            // GetReturnToSenderPostcode has already padded to seven with spaces, so the Replace
            // above strips that padding along with inner spaces. Example: "AB1 2CD" becomes
            // "AB12CD" and then "AB12CD ".
            this.ReturnToSenderPostcode = this.ReturnToSenderPostcode.PadRight(7, ' ');
        }

        /// <summary>
        /// Keeps the trimmed value only when its format maps to "full", "outward", "NA" or "N".
        /// Anything else becomes "", which the caller turns into seven spaces.
        /// </summary>
        private string GetReturnToSenderPostcode()
        {
            string val1 = "";

            // The format is read from the trimmed value, so leading and trailing spaces do not
            // affect which branch is taken.
            string stringFormat = Hlp.GetStringFormat(this.ReturnToSenderPostcode.Trim());
            if (Hlp.Mailmark.PostcodeFormats.GetValueFromId(stringFormat) == "full")
            {
                val1 = this.ReturnToSenderPostcode.Trim();
            }
            else if (Hlp.Mailmark.PostcodeFormats.GetValueFromId(stringFormat) == "outward")
            {
                val1 = this.ReturnToSenderPostcode.Trim();
            }
            else if (Hlp.Mailmark.PostcodeFormats.GetValueFromId(stringFormat) == "NA")
            {
                val1 = this.ReturnToSenderPostcode.Trim();
            }
            else if (Hlp.Mailmark.PostcodeFormats.GetValueFromId(stringFormat) == "N")
            {
                val1 = this.ReturnToSenderPostcode.Trim();
            }
            return val1.PadRight(7, ' ');
        }
    }
}
