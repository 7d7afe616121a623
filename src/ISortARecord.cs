/*
 * One ISORTA.TXT row, giving the code for a country name.
 */
using System;
using System.Dynamic;

namespace IxleLix
{
    class ISortARecord
    {
        public string Version = "";
        public string CountryName = "";
        public string CountryCode = "";
    }
}
