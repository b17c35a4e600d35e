/*
 * Network test result metadata, adding the tool name and a flag for cancellation by the framework.
 */
namespace SureCheck.Models
{
  using global::SureCheck.Resources;

  public class CdmNetDiagMetadataModel : ResultMetaDataModel
  {
    #region Properties

    public ToolName TestName { get; set; }
    public bool FrameworkCancelledTest { get; set; }

    #endregion

    #region Enums

    public enum ToolName { NetworkTest = 3840 };

    #endregion
  }
}
