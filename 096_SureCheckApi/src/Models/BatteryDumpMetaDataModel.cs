using System.Collections.Generic;

namespace SureCheckApi.Models
{
    /// <summary>
    /// Adds a sequence of battery dump details to the shared result metadata; the sequence stays
    /// null unless set.
    /// </summary>
    public class BatteryDumpMetaDataModel : ResultMetaDataModel
    {
        public IEnumerable<BatteryDumpDetailsModel> BatteryDumpDetailsList { get; set; }
    }
}
