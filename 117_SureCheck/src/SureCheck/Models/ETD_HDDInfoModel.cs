/*
 * Per-drive record from a drive test: identity strings, the raw DST CSV header and response text,
 * the SMART attribute list and the SMART summary.
 */
using System.Collections.Generic;

namespace SureCheck.Models
{
  public class ETD_HDDInfoModel
  {
    #region Properties

    public string Firmware { get; set; }

    public int Id { get; set; }

    public string ModelName { get; set; }

    public string RawDstCsvHeader { get; set; }

    public string RawDstCsvResponse { get; set; }

    public string Serial { get; set; }

    public List<ETDSmartAttributeTableEntryModel> SmartAttributes { get; set; }

    public ETDSmartInfoModel SmartCmd { get; set; }

    #endregion
  }
}
