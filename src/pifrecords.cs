using System;
using System.Collections.Generic;

namespace IxleLix
{
    public class PifRecords : List<PifRecord>
    {
        /// <summary>
        /// Diagnostic trail of the latest match; LogFunction's first digit is the step number and
        /// any second digit the branch, so 21 is step 2's FLAT branch.
        /// </summary>
        public string LogAdd1 = "";
        public string LogFunction = "";
        public string LogText = "";

        /// <summary>
        /// On an empty list, or when no step matches, dps and checkdigit keep whatever the caller
        /// passed in, except that a failing step 3 may have set both to empty strings. Both address
        /// lines must be non-null, since they are upper-cased unconditionally.
        /// </summary>
        public void GetDps(MailsortRecord mailsortRecord, ref string dps, ref string checkdigit)
        {
            LogAdd1 = "";
            LogFunction = "";
            LogText = "";

            if (Count > 0)
            {
                // Upper-cased because the keyword and record comparisons below use == and
                // Contains, which are case-sensitive, against upper-case literals and record texts
                // as stored.
                string ad1 = mailsortRecord.AddressLine1.ToUpper();
                string ad2 = mailsortRecord.AddressLine2.ToUpper();

                if (((GetDps_STEP1(ad1, ref dps, ref checkdigit)) || 
                    (GetDps_STEP1(ad1, ref dps, ref checkdigit)) ||
                    (GetDps_STEP2(ad1, ref dps, ref checkdigit)) ||
                    (GetDps_STEP3(ad1, ref dps, ref checkdigit)) ||
                    (GetDps_STEP4(ad1, ad2, ref dps, ref checkdigit))) ||
                    (GetDps_STEP5(ad1, ref dps, ref checkdigit)))
                {
                    // record found                    
                }
                else
                {
                    ad1 = mailsortRecord.AddressLine2.ToUpper();
                    if ((GetDps_STEP1(ad1, ref dps, ref checkdigit)) ||
                        (GetDps_STEP1(ad1, ref dps, ref checkdigit)) ||
                        (GetDps_STEP2(ad1, ref dps, ref checkdigit)) ||
                        (GetDps_STEP3(ad1, ref dps, ref checkdigit)))
                    {
                        // record found                    
                    }
                }
            }
        }

        /// <summary>
        /// Building number or first-word match. Example: for 12 HIGH STREET, if Hlp.GetFirstWord
        /// yields 12, striped is 0012 and striped2 is 12; a record whose display text or any Add
        /// field equals 0012 matches as code 11, one equal to 12 as code 12. The third test, code
        /// 13, needs the record's display text with commas removed to equal the whole line. Records
        /// are visited in list order and the first one meeting any test wins.
        /// </summary>
        public bool GetDps_STEP1(string ad1, ref string dps, ref string checkdigit)
        {
            bool found = false;

            string striped = "";
            string striped2 = "";

            if (Hlp.IsNumeric(ad1))
            {
                // PadLeft only lengthens: 7 becomes 0007, but 12345 stays 12345.
                striped = ad1.PadLeft(4, '0');
                striped2 = ad1;
            }
            else if (ad1.Contains(" "))
            {
                striped = Hlp.GetFirstWord(ad1);
            }

            if (Hlp.IsNumeric(striped))
            {
                striped2 = striped;
                striped = striped.PadLeft(4, '0');
            }

            // A non-numeric first word such as ROSE is compared as-is under code 11; a single word
            // that is not numeric leaves striped empty, so only the whole-text test can match.
            foreach (PifRecord pifrecord in this)
            {
                // BUILDING NUMBER exact match no spaces
                if (striped != "")
                {
                    if ((pifrecord.Displaytext == striped)
                        || (pifrecord.Add1 == striped)
                        || (pifrecord.Add2 == striped)
                        || (pifrecord.Add3 == striped))
                    {
                        dps = pifrecord.Dps;
                        checkdigit = pifrecord.Checkdigit;

                        LogAdd1 = ad1;
                        LogText = pifrecord.Displaytext;
                        LogFunction = "11";

                        found = true;
                        break;
                    }
                }

                if (striped2 != "")
                {
                    if ((pifrecord.Displaytext == striped2)
                        || (pifrecord.Add1 == striped2)
                        || (pifrecord.Add2 == striped2)
                        || (pifrecord.Add3 == striped2))
                    {
                        dps = pifrecord.Dps;
                        checkdigit = pifrecord.Checkdigit;

                        LogAdd1 = ad1;
                        LogText = pifrecord.Displaytext;
                        LogFunction = "12";

                        found = true;
                        break;
                    }
                }

                // no numbers
                if (pifrecord.Displaytext.Replace(",", "") == ad1)
                {
                    dps = pifrecord.Dps;
                    checkdigit = pifrecord.Checkdigit;

                    LogAdd1 = ad1;
                    LogText = pifrecord.Displaytext;
                    LogFunction = "13";

                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Runs only when the line carries a flat, apartment or unit keyword; otherwise it returns
        /// false without scanning. The unit number is the first token of the space-split line that
        /// Hlp.IsNumeric accepts, so FLAT 3 ROSE COURT gives 3.
        /// </summary>
        public bool GetDps_STEP2(string ad1, ref string dps, ref string checkdigit)
        {
            // STEP 2 : check for APARTMENT/UNIT/FLAT ie : UNIT 274

            bool found = false;
            string unitnumber = "";

            bool nameContext = false;
            string searchfor = ad1;

            // FLAT and APARTMENT are found anywhere in the line, while the short forms and UNIT
            // count only as a leading word followed by a space, so FLATS qualifies but UNITS 4
            // does not.
            if ((ad1.Contains("FLAT")) ||
                (ad1.StartsWith("FL ")) ||
                (ad1.StartsWith("FLT ")))
            {
                nameContext = true;
            }
            else if (ad1.Contains("APARTMENT") ||
                (ad1.StartsWith("APT ")) ||
                (ad1.StartsWith("APMT ")) ||
                (ad1.StartsWith("APARTM ")))
            {
                nameContext = true;
            }
            else if (ad1.StartsWith("UNIT "))
            {
                nameContext = true;
            }

            if ((nameContext))
            {
                string[] parts = Hlp.SplitSpecial(searchfor, " ");
                for (int p = 0; p <= (parts.Length - 1); p++)
                {
                    if (Hlp.IsNumeric(parts[p]))
                    {
                        // With no numeric token unitnumber stays empty, so the FLAT, UNIT and
                        // APARTMENT tests compare Add1 with the keyword plus a trailing space, and
                        // the bare-number test is skipped.
                        unitnumber = parts[p];
                        break;
                    }
                }

                foreach (PifRecord pifrecord in this)
                {
                    // A record whose display text starts with FLAT is judged only by Add1 equal to
                    // FLAT plus the number, such as FLAT 3 (code 21); the continue keeps it from
                    // reaching the bare-number test. The input's keyword is not compared with the
                    // record's, so UNIT 3 also matches a FLAT 3 record. UNIT (22) and APARTMENT
                    // (23) records follow the same pattern.
                    if (pifrecord.Displaytext.StartsWith("FLAT"))
                    {
                        if (pifrecord.Add1 == "FLAT " + unitnumber)
                        {
                            dps = pifrecord.Dps;
                            checkdigit = pifrecord.Checkdigit;

                            LogAdd1 = ad1;
                            LogText = pifrecord.Displaytext;
                            LogFunction = "21";

                            found = true;
                            break;
                        }
                        continue;
                    }
                    if (pifrecord.Displaytext.StartsWith("UNIT"))
                    {
                        if (pifrecord.Add1 == "UNIT " + unitnumber)
                        {
                            dps = pifrecord.Dps;
                            checkdigit = pifrecord.Checkdigit;

                            LogAdd1 = ad1;
                            LogText = pifrecord.Displaytext;
                            LogFunction = "22";

                            found = true;
                            break;
                        }
                        continue;
                    }

                    if (pifrecord.Displaytext.StartsWith("APARTMENT"))
                    {
                        if (pifrecord.Add1 == "APARTMENT " + unitnumber)
                        {
                            dps = pifrecord.Dps;
                            checkdigit = pifrecord.Checkdigit;

                            LogAdd1 = ad1;
                            LogText = pifrecord.Displaytext;
                            LogFunction = "23";

                            found = true;
                            break;
                        }
                        continue;
                    }

                    // Records with none of those prefixes match when the display text or an Add
                    // field is exactly the number, such as 3 (code 24); unlike step 1, the number
                    // is not zero-padded.
                    if (unitnumber != "")
                    {
                        if ((pifrecord.Displaytext == unitnumber)
                            || (pifrecord.Add1 == unitnumber)
                            || (pifrecord.Add2 == unitnumber)
                            || (pifrecord.Add3 == unitnumber))
                        {
                            dps = pifrecord.Dps;
                            checkdigit = pifrecord.Checkdigit;

                            LogAdd1 = ad1;
                            LogText = pifrecord.Displaytext;
                            LogFunction = "24";

                            found = true;
                            break;
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Whole-text match of a normalised multi-word line; a single-word or empty line returns
        /// false without scanning or touching dps.
        /// </summary>
        public bool GetDps_STEP3(string ad1, ref string dps, ref string checkdigit)
        {
            // STEP 3 : check for exact match of remaining address

            bool found = false;
            int foundcount = 0;

            bool exactfound = false;

            // Padding with spaces lets each Replace hit whole words, including the first and last,
            // and the Trim below removes the padding: ROSE CRT becomes ROSE COURT.
            string searchfor = " " + ad1 + " ";

            // Record display texts drop THE the same way, so both sides compare without it; the
            // abbreviation expansions apply to the input only, and the Add fields are compared
            // raw.
            searchfor = searchfor.Replace(" THE ", " ");

            searchfor = searchfor.Replace(" LTD. ", " LTD ");
            searchfor = searchfor.Replace(" LIMITED ", " LTD ");
            searchfor = searchfor.Replace(" COTT ", " COTTAGE ");
            searchfor = searchfor.Replace(" CRT ", " COURT ");
            searchfor = searchfor.Replace(" HSE ", " HOUSE ");
            searchfor = searchfor.Replace(" LDGE ", " LODGE ");
            searchfor = searchfor.Replace(" TERR ", " TERRACE ");
            searchfor = searchfor.Replace(" TER ", " TERRACE ");
            searchfor = searchfor.Replace(" GDS ", " GARDENS ");
            searchfor = searchfor.Replace(" VILL ", " VILLAS ");
            searchfor = searchfor.Replace(" FRM ", " FARM ");
            searchfor = searchfor.Replace(" BNGL ", " BUNGALOW ");
            searchfor = searchfor.Replace(" BGW ", " BUNGALOW ");
            searchfor = searchfor.Replace(" ST. ", " STREET ");
            searchfor = searchfor.Replace(" SQRE ", " SQUARE ");

            searchfor = searchfor.Trim();

            if (searchfor != "")
            {
                if (searchfor.Contains(" "))
                {
                    // For each record, an exact equality (code 31) sets exactfound; a display text
                    // that merely contains the search text counts toward foundcount and, while no
                    // exact match has been seen, takes the result (code 32).
                    foreach (PifRecord pifrecord in this)
                    {
                        string displayaddress = (" " + pifrecord.Displaytext + " ").Replace(" THE ", " ").Trim();

                        if ((displayaddress == searchfor) ||
                            (pifrecord.Add1 == searchfor) ||
                            (pifrecord.Add2 == searchfor) ||
                            (pifrecord.Add3 == searchfor))
                        {
                            dps = pifrecord.Dps;
                            checkdigit = pifrecord.Checkdigit;

                            LogAdd1 = ad1;
                            LogText = pifrecord.Displaytext;
                            LogFunction = "31";

                            found = true;
                            exactfound = true;
                        }

                        if (displayaddress.Contains(searchfor))
                        {
                            foundcount = foundcount + 1;
                        }

                        if (displayaddress.Contains(searchfor) && !exactfound)
                        {
                            dps = pifrecord.Dps;
                            checkdigit = pifrecord.Checkdigit;

                            LogAdd1 = ad1;
                            LogText = pifrecord.Displaytext;
                            LogFunction = "32";

                            found = true;
                        }
                    }

                    // residential as a whole, it must be an exact match
                    if ((exactfound == false) || (foundcount > 1))
                    {
                        // Acceptance needs an exact match and at most one containing display text,
                        // so a success always comes from a code-31 assignment: earlier partial
                        // results are overwritten and later ones are blocked. Records ROSE COURT
                        // and ROSE COURT ANNEXE both contain ROSE COURT, giving a count of 2, so
                        // even the exact one is rejected. Only dps, checkdigit and found are
                        // reset; the Log fields keep what the loop last wrote.
                        dps = "";
                        checkdigit = "";
                        found = false;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Retries after deleting the substrings FLAT and UNIT anywhere in the line and trimming.
        /// Example: FLAT 5 ROSE COURT becomes 5 ROSE COURT, giving striped 5 if Hlp.GetFirstWord
        /// yields it, and striped2 0005.
        /// </summary>
        public bool GetDps_STEP4(string ad1, string ad2, ref string dps, ref string checkdigit)
        {
            // STEP 4 : try by removing text then check for building number match
            // 99 HOLLYOAKS CLOSE - 99 HOLLYOAKS CLOSE
            // 99 HOLLYOAKS CLOSE - HOTLYOAKS

            bool found = false;

            string newad = ad1;

            string displaytext = "";
            string add1 = "";
            string add2 = "";
            string add3 = "";

            newad = newad.Replace("FLAT", "");
            newad = newad.Replace("UNIT", "");
            newad = newad.Trim();

            string striped = Hlp.GetFirstWord(newad);
            string striped2 = "";

            if (Hlp.IsNumeric(striped))
            {
                // converted number to 4 digit
                striped2 = striped.PadLeft(4, '0');
            }

            foreach (PifRecord pifrecord in this)
            {
                displaytext = pifrecord.Displaytext;
                add1 = pifrecord.Add1;
                add2 = pifrecord.Add2;
                add3 = pifrecord.Add3;

                // Record fields lose FLAT or UNIT only when the display text contains the keyword;
                // removal is by substring, so a word such as COMMUNITY also loses UNIT.
                if (displaytext.Contains("FLAT"))
                {
                    displaytext = displaytext.Replace("FLAT", "");
                    add1 = add1.Replace("FLAT", "");
                    add2 = add2.Replace("FLAT", "");
                    add3 = add3.Replace("FLAT", "");
                }
                if (displaytext.Contains("UNIT"))
                {
                    displaytext = displaytext.Replace("UNIT", "");
                    add1 = add1.Replace("UNIT", "");
                    add2 = add2.Replace("UNIT", "");
                    add3 = add3.Replace("UNIT", "");
                }

                // Only the display text is trimmed before the whole-text test; the Add fields are
                // trimmed afterwards, for the word tests. A record FLAT 5 thus becomes 5 and
                // matches striped 5.
                displaytext = displaytext.Trim();

                // just one single name is entered
                if (displaytext.Replace(",", "") == newad)
                {
                    dps = pifrecord.Dps;
                    checkdigit = pifrecord.Checkdigit;

                    found = true;
                    break;
                }


                add1 = add1.Trim();
                add2 = add2.Trim();
                add3 = add3.Trim();

                // building name or number first found
                if (striped != "")
                {
                    // The first two branches write no Log fields; only the zero-padded number
                    // branch records code 4.
                    if ((displaytext == striped)
                        || (add1 == striped)
                        || (add2 == striped)
                        || (add3 == striped))
                    {
                        dps = pifrecord.Dps;
                        checkdigit = pifrecord.Checkdigit;

                        found = true;
                        break;
                    }
                }

                // numbers match exactly
                if ((striped2 != "") && (striped2 != ""))
                {
                    if ((displaytext == striped2)
                        || (add1 == striped2)
                        || (add2 == striped2)
                        || (add3 == striped2))
                    {
                        dps = pifrecord.Dps;
                        checkdigit = pifrecord.Checkdigit;

                        LogAdd1 = ad1;
                        LogText = pifrecord.Displaytext;
                        LogFunction = "4";

                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        public bool GetDps_STEP5(string ad1, ref string dps, ref string checkdigit)
        {
            return false;
        }

        /// <summary>
        /// Range lookup over hyphenated records: with ad1 10 and ad2 14, a record field containing
        /// 10- or -14, such as 10-14 HIGH STREET, matches. Contains also accepts 110- or -145, and
        /// the first such record in list order wins.
        /// </summary>
        private bool getDps_CheckNumbersToFrom(string ad1, string ad2, ref string dps, ref string checkdigit)
        {
            bool found = false;
            foreach (PifRecord pifrecord in this)
            {
                if (pifrecord.Displaytext.Contains("-"))
                {
                    if (pifrecord.Add1.Contains(ad1 + "-") || pifrecord.Add2.Contains(ad1 + "-") || pifrecord.Add3.Contains(ad1 + "-") ||
                                pifrecord.Add1.Contains("-" + ad2) || pifrecord.Add2.Contains("-" + ad2) || pifrecord.Add3.Contains("-" + ad2))
                    {
                        dps = pifrecord.Dps;
                        checkdigit = pifrecord.Checkdigit;

                        found = true;
                        break;
                    }
                }
            }

            return found;
        }
    }
}
