/*
 * Disk read test summary: tool name, tested drive index, cancel flag and error code.
 */
namespace SureCheck.Models
{
  public class DiskReadData
  {
    #region Properties

    public DiskReadMetaDataModel.ToolName TestName { get; set; }

    public int DriveIndex { get; set; }

    public bool IsCancelled { get; set; }

    public int ToolError { get; set; }

    #endregion
  }
}
