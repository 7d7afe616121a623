/*
 * Groups the input records that share one country code, together with the service level, selection
 * code, weight and container count that ISort fills in later.
 */
namespace IxleLix
{
    class CountryRecord
    {
        public long ContainerCount = 0;
        public long TotalWeight = 0;

        public string CountryName = "";
        public string CountryCode = "";
        public string InternationalSelectionCode = "";
        public string Zone = "";
        public string ServiceLevel = "";
        public string ServiceLevelName = "";

        public string SSC = "";

        public MailsortRecords Records = new MailsortRecords();
    }
}
