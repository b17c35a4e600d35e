namespace SureCheckApi.Models
{
    /// <summary>
    /// Carries the video test name, a cancellation flag and a tool error code, without the shared
    /// metadata base.
    /// </summary>
    public class CdmVideoDiagData
    {
        public CdmVideoDiagMetadataModel.ToolName TestName { get; set; }
        public bool IsCancelled { get; set; }
        public int ToolError { get; set; }
    }
}
