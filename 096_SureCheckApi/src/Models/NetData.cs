namespace SureCheckApi.Models
{
    /// <summary>
    /// Carries the network test name, a cancellation flag and a tool error code.
    /// </summary>
    public class NetData
    {
        public CdmNetDiagMetadataModel.ToolName TestName { get; set; }
        public bool IsCancelled { get; set; }
        public int ToolError { get; set; }
    }
}
