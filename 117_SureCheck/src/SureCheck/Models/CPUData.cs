/*
 * Processor test summary: the CPU stress tool name, a cancel flag and an error code.
 */
namespace SureCheck.Models
{
  public class CPUData
  {
    #region Properties

    public CpuStressResultMetaDataModel.ToolName TestName { get; set; }

    public bool IsCancelled { get; set; }

    public int ToolError { get; set; }

    #endregion
  }
}
