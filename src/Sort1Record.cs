/*
 * Data holder linking a selection code to an outward postcode, inward sector and zone.
 */
namespace IxleLix
{
    class Sort1Record
    {
        public long SelectionCode = 0;
        public string RecordType = "";
        public string OutwardPostcode = "";
        public string InwardSector = "";
        public string Zone = "";
    }
}
