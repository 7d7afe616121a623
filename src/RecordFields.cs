/*
 * A list of name/value RecordField entries with a lookup by name.
 */
using System.Collections.Generic;

namespace IxleLix
{
    class RecordFields : List<RecordField>
    {
        /// <summary>
        /// Scans every entry and returns the Value of the last one whose Name equals name
        /// (case-sensitive), or null when none matches or the list is empty; fields A=1 and A=2
        /// give 2.
        /// </summary>
        public string GetValue(string group, string name)
        {
            string result = null;

            if (Count > 0)
            {
                foreach (RecordField recordField in this)
                {
                    if (recordField.Name == name)
                    {
                        result = recordField.Value;
                    }
                }
            }

            return result;
        }
    }

    class RecordField
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public RecordField()
        {
        }

        public RecordField(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }
    }
}
