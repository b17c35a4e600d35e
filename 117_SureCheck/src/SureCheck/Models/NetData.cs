/*
 * Network test summary: tool name, cancel flag and tool error code.
 */
namespace SureCheck.Models
{
  public class NetData
  {
    #region Properties

    public CdmNetDiagMetadataModel.ToolName TestName { get; set; }

    public bool IsCancelled { get; set; }

    public int ToolError { get; set; }

    #endregion
  }
}
