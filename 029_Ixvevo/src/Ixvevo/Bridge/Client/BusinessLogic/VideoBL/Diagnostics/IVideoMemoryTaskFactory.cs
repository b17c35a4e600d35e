/*
 * Declares a factory that, given a logger, returns a video memory task with an untyped object
 * input and a VideoMemoryTaskResponse result; the static import lets nested types of
 * DecoupledVideoMemoryDiagnostic be named without qualification.
 */
using static Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics.DecoupledVideoMemoryDiagnostic;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics
{
    public interface IVideoMemoryTaskFactory
    {
        CDXCore.Interfaces.ICDXTask<object, VideoMemoryTaskResponse, CDXCore.Interfaces.ITaskMetaData> GetTask(IXVEVO.Vision.Utils.Logging.ILogger logger);
    }
}
