namespace SureCheckApi.Models
{
    /// <summary>
    /// Carries the processor test name, a cancellation flag and a tool error code, without the
    /// shared metadata base.
    /// </summary>
    public class CPUData
    {
        public CpuStressResultMetaDataModel.ToolName TestName { get; set; }
        public bool IsCancelled { get; set; }
        public int ToolError { get; set; }
    }
}
