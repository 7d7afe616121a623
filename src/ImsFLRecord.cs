/*
 * One line of IMSFL.TXT. LoadImsFL sets only VersionID, from the first two characters, and leaves
 * every other field at its default.
 */
namespace IxleLix
{
    class ImsFLRecord
    {
        public long VersionID = 0;
        public long SelectionCode = 0;
        public long Class = 0;
        public string SortType = "";
        public string LetterType = "";
        public string DestinationOffice = "";
        public string DestinationDescription = "";
        public string AlphaCode = "";
        public string MCSC = "";
    }
}
