/*
 * One ISORTC.TXT row, read by LoadISortC from four comma-separated columns.
 */
using System;
using System.Dynamic;

namespace IxleLix
{
    class ISortCRecord
    {
        public string Version = "";
        public string CountryCode = "";
        public string Postcode = "";
        public string LocalityCode = "";
    }
}
