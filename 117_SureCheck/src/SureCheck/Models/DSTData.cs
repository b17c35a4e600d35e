/*
 * Drive test summary: which drive test ran, the device count and the available drives.
 */
namespace SureCheck.Models
{
  using System.Collections.Generic;

  public class DSTData
  {
    #region Fields

    public WinDSTMetaDataModel.ToolNameModel TestName { get; set; }
    public int DeviceCount { get; set; }
    public List<StateDataResultHdd> AvailableHdds { get; set; }

    #endregion
  }
}
