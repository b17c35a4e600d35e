/*
 * Battery dump results: shared result metadata plus per-battery readings and error codes.
 */
using System.Collections.Generic;

namespace SureCheck.Models
{
  public class BatteryDumpMetaDataModel : ResultMetaDataModel
  {
    #region Properties

    public IEnumerable<BatteryDumpDetailsModel> BatteryDumpDetailsList { get; set; }

    #endregion
  }
}
