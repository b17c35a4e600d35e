/*
 * Declares a factory that, given a logger, returns a task taking GPUStressTestInput and yielding
 * GPUStressTaskResponse.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics
{
    public interface IGPUStressTaskFactory
    {
        CDXCore.Interfaces.ICDXTask<GPUStressTestInput, GPUStressTaskResponse, CDXCore.Interfaces.ITaskMetaData> GetTask(IXVEVO.Vision.Utils.Logging.ILogger logger);
    }
}
