/*
 * Plain data holders for one drive's test output: identity fields, a SMART and self-test summary
 * in SmartCmd, and a list of attribute entries. SmartCmd and SmartAttributes start as empty
 * objects, so reading them needs no null check unless a caller assigns null.
 */
using System.Collections.Generic;

namespace WelroLia
{
    public class ETDSmartAttributeTableEntry
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Status { get; set; }
        public int Value { get; set; }
    }

    public class ETDSmartInfo
    {
        public int ShortDstTime { get; set; }
        public int LongDstTime { get; set; }
        public string Percentage { get; set; }
        /// <summary>
        /// A hex status string that WinDSTMetaData parses in base 16.
        /// </summary>
        public string Result { get; set; }
        public int SmartStatus { get; set; }
    }

    public class ETD_HDDInfo
    {
        public string RawDstCsvHeader { get; set; }
        public string RawDstCsvResponse { get; set; }

        public int Id { get; set; }

        public string Serial { get; set; }

        public string ModelName { get; set; }

        public string Firmware { get; set; }

        public ETDSmartInfo SmartCmd { get; set; } = new ETDSmartInfo();

        public List<ETDSmartAttributeTableEntry> SmartAttributes { get; set; } = new List<ETDSmartAttributeTableEntry>();
    }
}
