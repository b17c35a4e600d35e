/*
 * SMART summary for one drive: short and long DST times, a status code, and percentage and result
 * as strings.
 */
namespace SureCheck.Models
{
  public class ETDSmartInfoModel
  {
    #region Properties

    public int LongDstTime { get; set; }

    public string Percentage { get; set; }

    public string Result { get; set; }

    public int ShortDstTime { get; set; }

    public int SmartStatus { get; set; }

    #endregion
  }
}
