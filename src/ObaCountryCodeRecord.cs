/*
 * One row of the Oba country code table, filled by LoadObaCountryCodes from six comma-separated
 * columns in order.
 */
using System.Dynamic;

namespace IxleLix
{
    class ObaCountryCodeRecord
    {
        public string IntermediateCountryCode = "";
        public string CountryName = "";
        public string ObaCodeLetters = "";
        public string ObaCodeLargeLetters = "";
        public string ObaCodeParcels = "";
        public string ObaCodeFormatUnknown = "";
    }
}
