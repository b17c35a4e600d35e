/*
 * Builds, for one storage device and logger, a task with a plain object input that yields an
 * SHSTaskResponse.
 */
using CDXCore.Interfaces;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    public interface ISHSTaskFactory
    {
        ICDXTask<object, SHSTaskResponse, ITaskMetaData> GetTask(ILogger logger,
            StorageDeviceInfo shsTaskInput);
    }
}
