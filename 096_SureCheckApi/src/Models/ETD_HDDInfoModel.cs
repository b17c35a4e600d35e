/*
 * Drive information model holding firmware, model, serial, raw CSV strings, a list of SMART
 * attribute entries and a SMART command summary.
 */
using System.Collections.Generic;

namespace SureCheckApi.Models
{
    public class ETD_HDDInfoModel
    {
        public string Firmware { get; set; }
        public int Id { get; set; }
        public string ModelName { get; set; }
        /// <summary>
        /// The header and response are kept as unparsed CSV text.
        /// </summary>
        public string RawDstCsvHeader { get; set; }
        public string RawDstCsvResponse { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// Null until assigned, so this is not an empty list by default.
        /// </summary>
        public List<ETDSmartAttributeTableEntryModel> SmartAttributes { get; set; }
        public ETDSmartInfoModel SmartCmd { get; set; }
    }

    public class ETDSmartAttributeTableEntryModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Status { get; set; }
        public int Value { get; set; }
    }

    /// <summary>
    /// Stores test times and the status as ints and the percentage and result as strings, all
    /// unparsed.
    /// </summary>
    public class ETDSmartInfoModel
    {
        public int LongDstTime { get; set; }
        public string Percentage { get; set; }
        public string Result { get; set; }
        public int ShortDstTime { get; set; }
        public int SmartStatus { get; set; }
    }
}
