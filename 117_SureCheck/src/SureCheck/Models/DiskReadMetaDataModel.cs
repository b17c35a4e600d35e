/*
 * Disk read result metadata, adding the tool name, a framework-cancelled flag and the index of the
 * drive read.
 */
using ToolFrameworkPackage;

namespace SureCheck.Models
{
  public class DiskReadMetaDataModel : ResultMetaDataModel
  {
    #region Properties

    public ToolName TestName { get; set; }

    public bool FrameworkCancelledTest { get; set; }

    public int DriveIndex { get; set; }

    #endregion

    #region Enums

    public enum ToolName { DiskRead = 192 };

    #endregion
  }
}
