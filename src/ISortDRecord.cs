/*
 * One ISORTD.TXT row, read by LoadISortD from four comma-separated columns.
 */
using System;
using System.Dynamic;

namespace IxleLix
{
    class ISortDRecord
    {
        public string Version = "";
        public string CountryCode = "";
        public string TownDistrict = "";
        public string LocalityCode = "";
    }
}
