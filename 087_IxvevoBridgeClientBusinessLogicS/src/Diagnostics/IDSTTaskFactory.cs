/*
 * Builds, for one storage device and logger, a task that takes a DSTTestInput and yields a
 * DSTTaskResponse.
 */
using CDXCore.Interfaces;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    public interface IDSTTaskFactory
    {
        ICDXTask<DSTTestInput, DSTTaskResponse, ITaskMetaData> GetTask(ILogger logger,
            StorageDeviceInfo device);
    }
}
