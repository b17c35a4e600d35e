/*
 * Video memory test result metadata: adds a one-value tool name and a framework-cancelled flag.
 */
namespace SureCheck.Models
{
  using global::SureCheck.Resources;

  public class CdmVideoDiagMetadataModel : ResultMetaDataModel
  {
    #region Properties

    public ToolName TestName { get; set; }

    public bool FrameworkCancelledTest { get; set; }

    #endregion

    #region Enums

    public enum ToolName { VideoMemoryTest = 160 };

    #endregion
  }
}
