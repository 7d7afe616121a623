/*
 * Holds per-container mailing data and wraps string encryption. Container is a plain record of
 * zone counts and prices, item counts and weights, references, and attached MailsortRecords and
 * MailmarkRecords. Containers is a list of them that also carries range and header fields.
 * Encrypter derives one key for all its calls; the one-argument Encrypt and Decrypt build an IV
 * from Hlp values and hand it to the two-argument forms, which call CryptLib.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace IxleLix
{
    public class Container
    {
        public long ID = 0L;
        public long ContainerNumber = 0L;
        public string ContainerCode = "";
        public long SelectionCode = 0L;
        public long ZoneA = 0L;
        public long ZoneB = 0L;
        public long ZoneC = 0L;
        public long ZoneD = 0L;
        public long ZoneE = 0L;
        public long ZoneZ = 0L;
        public double PriceA = 0;
        public double PriceB = 0;
        public double PriceC = 0;
        public double PriceD = 0;
        public double PriceE = 0;
        public double PriceZ = 0;
        public double PriceZones = 0;
        public long ItemCount = 0L;
        public long ItemWeight = 0L;
        public long TotalWeight = 0L;
        public double PriceNational = 0;
        public double TotalPriceZones = 0;
        public double TotalPriceNational = 0;
        public string ZonalOptimasationReference = "";
        public string CustomerReference = "";
        public string AltReference = "";
        public MailsortRecords MailsortRecords = null;
        public MailmarkRecords MailmarkRecords = null;

        public Container()
        {
        }
    }

    /// <summary>
    /// These fields belong to the list as a whole, not to any one container, and stay at their
    /// defaults until a caller sets them.
    /// </summary>
    public class Containers : List<Container>
    {
        public long ScidNational = 0L;
        public long ScidZonal = 0L;
        public long StartItemIdNational = 0L;
        public long StartItemIdZonal = 0L;
        public long EndItemIdNational = 0L;
        public long EndtItemIdZonal = 0L;

        public string TopRowData = "";
    }

    public class Encrypter
    {
        /// <summary>
        /// Computed once from a fixed string through CryptLib.getHashSha256 and shared by every
        /// Encrypt and Decrypt call, so changing that string leaves earlier ciphertext unreadable
        /// through this class.
        /// </summary>
        private static string key = CryptLib.getHashSha256("ENCRYPTION-KEY-PLACEHOLDER", 32); //256 bit key

        public static string Encrypt(string str)
        {
            string s = "";

            try
            {
                // Empty input returns empty without touching CryptLib. Any exception while
                // building the IV or encrypting is swallowed and also yields an empty string, so
                // callers cannot tell a failure from empty input.
                if (str != "")
                {
                    // The IV is the five Hlp.eq values joined with hyphens; Decrypt builds the
                    // same string, and the two must match for a round trip to work.
                    string iv = Hlp.eq1 + "-" + Hlp.eq2 + "-" + Hlp.eq3 + "-" + Hlp.eq4 + "-" + Hlp.eq5;
                    s = Encrypter.Encrypt(str, iv);
                }
            }
            catch (Exception ex) { }

            return s;
        }

        public static string Encrypt(string str, string iv)
        {
            string s = "";
            
            try
            {
                if (str != "")
                {
                    CryptLib _crypt = new CryptLib();
                    string original = str;
                    s = _crypt.encrypt(original, key, iv);
                }
            }
            catch (Exception ex) { }

            return s;
        }

        public static string Decrypt(string str)
        {
            string s = "";

            // Unlike Encrypt, this has no empty-input check, so any input goes to CryptLib, and
            // any exception becomes an empty result.
            try
            {
                string iv = Hlp.eq1 + "-" + Hlp.eq2 + "-" + Hlp.eq3 + "-" + Hlp.eq4 + "-" + Hlp.eq5;
                s = Encrypter.Decrypt(str, iv);
            }
            catch (Exception ex) { }

            return s;
        }

        public static string Decrypt(string str, string iv)
        {
            string s = "";
            
            try
            {
                CryptLib _crypt = new CryptLib();
                string encryptedString = str;
                s = _crypt.decrypt(encryptedString, key, iv);
            }
            catch (Exception ex) { }

            return s;
        }

    }
}
