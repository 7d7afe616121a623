/*
 * Holds a selection code, label text and a sort sequence string, and extracts two-character fields
 * from that sequence by area letter. GetAreaCodeValue maps the letters A to P onto sixteen
 * consecutive two-character slots, so SortSequence must be filled in before it is called.
 */
namespace IxleLix
{
    class Sort3Record
    {
        public long SelectionCode = 0;
        public string LabelText = "";
        /// <summary>
        /// Read as sixteen two-character slots, one per area letter A to P; every letter works only
        /// if it has at least 32 characters, and a shorter string makes Substring throw
        /// ArgumentOutOfRangeException for letters whose slot runs past its end.
        /// </summary>
        public string SortSequence = "";

        /// <summary>
        /// Returns the two characters starting at offset 2 times the letter's position after A; for
        /// example "C" is two letters after A, so it reads characters 4 and 5. Matching is exact
        /// and case-sensitive.
        /// </summary>
        public string GetAreaCodeValue(string areacode)
        {
            // Returned for any code outside A to P, including lowercase letters, longer strings
            // and empty input; a null areacode also ends here, since a switch on a null string
            // matches no case.
            string value = "0";
            switch (areacode)
            {
                case "A":
                    {
                        value = SortSequence.Substring(0, 2);
                        break;
                    }
                case "B":
                    {
                        value = SortSequence.Substring(2, 2);
                        break;
                    }
                case "C":
                    {
                        value = SortSequence.Substring(4, 2);
                        break;
                    }
                case "D":
                    {
                        value = SortSequence.Substring(6, 2);
                        break;
                    }
                case "E":
                    {
                        value = SortSequence.Substring(8, 2);
                        break;
                    }
                case "F":
                    {
                        value = SortSequence.Substring(10, 2);
                        break;
                    }
                case "G":
                    {
                        value = SortSequence.Substring(12, 2);
                        break;
                    }
                case "H":
                    {
                        value = SortSequence.Substring(14, 2);
                        break;
                    }
                case "I":
                    {
                        value = SortSequence.Substring(16, 2);
                        break;
                    }
                case "J":
                    {
                        value = SortSequence.Substring(18, 2);
                        break;
                    }
                case "K":
                    {
                        value = SortSequence.Substring(20, 2);
                        break;
                    }
                case "L":
                    {
                        value = SortSequence.Substring(22, 2);
                        break;
                    }
                case "M":
                    {
                        value = SortSequence.Substring(24, 2);
                        break;
                    }
                case "N":
                    {
                        value = SortSequence.Substring(26, 2);
                        break;
                    }
                case "O":
                    {
                        value = SortSequence.Substring(28, 2);
                        break;
                    }
                case "P":
                    {
                        value = SortSequence.Substring(30, 2);
                        break;
                    }
            }
            return value;
        }
    

    }
}
