using System;

namespace IxleLix
{
    class IStrmBRecord
    {
        public string Version = "";
        public string InternationalSelectionCode = "";      // SortA
        /// <summary>
        /// Matched against E, P or S in AllocateServiceLevel; blank means no row matched.
        /// </summary>
        public string ServiceIdentifier = "";               // Data comes from ISORTB and ISTRMB in extended details.
        public string CountryCode = "";
    }
}
