using System;
using System.Dynamic;

namespace IxleLix
{
    class ISortBRecord
    {
        public string Version = "";
        /// <summary>
        /// Filled only by the ISORTB loader.
        /// </summary>
        public string InternationalSelectionCode = "";      // SortA
        /// <summary>
        /// Filled by the ISORTB loader and used when matching by service.
        /// </summary>
        public string ServiceIdentifier = "";               // Data comes from ISORTB and ISTRMB in extended details.
        public string DestinationIdentifier = "";
        public string ResidueIdentifier = "";
    }
}
