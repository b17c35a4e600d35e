/*
 * Battery test summary inside a state result: test name, device counts and a pass flag, plus a
 * status and a result string for up to three batteries.
 */
namespace SureCheck.Models
{
  public class BatteryData
  {
    #region Properties

    public BatteryMetaDataModel.ToolNameModel TestName { get; set; }

    public string DeviceCount { get; set; }

    public string DevicesSupported { get; set; }

    public bool IsTestPassed { get; set; }

    public string Primary_Status { get; set; }

    public string Primary_TestresultString { get; set; }

    public string Second_Status { get; set; }

    public string Second_TestresultString { get; set; }

    public string Third_Status { get; set; }

    public string Third_TestresultString { get; set; }

    #endregion
  }
}
