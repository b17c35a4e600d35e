/*
 * Video memory test summary with its tool name, a cancel flag and the tool error code.
 */
namespace SureCheck.Models
{
  public class CdmVideoDiagData
  {
    #region Properties

    public CdmVideoDiagMetadataModel.ToolName TestName { get; set; }

    public bool IsCancelled { get; set; }

    public int ToolError { get; set; }

    #endregion
  }
}
