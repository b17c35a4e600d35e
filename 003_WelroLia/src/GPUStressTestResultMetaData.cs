/*
 * Holds GPU stress test outcome flags: completion, framework cancellation; reports tool error 0.
 */
namespace WelroLia;

internal class GPUStressTestResultMetaData : ToolFrameworkPackage.ResultMetaData
{
    public bool ToolCompletedExecution { get; set; }

    public bool FrameworkCancelledTest { get; set; }

    public override int ToolError => 0;
}
