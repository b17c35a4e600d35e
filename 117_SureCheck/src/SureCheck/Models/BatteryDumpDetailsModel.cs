/*
 * Pairs one battery's raw readings with the tool error code reported for it.
 */
namespace SureCheck.Models
{
  public class BatteryDumpDetailsModel
  {
    #region Properties

    public BatteryDataModel data { get; set; }

    public int ToolError { get; set; }

    #endregion
  }
}
