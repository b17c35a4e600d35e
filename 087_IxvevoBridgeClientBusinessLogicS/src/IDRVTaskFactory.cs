/*
 * Builds, for one storage device and logger, a task with a plain object input that yields a
 * DRVTaskResponse.
 */
using CDXCore.Interfaces;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    public interface IDRVTaskFactory
    {
        ICDXTask<object, DRVTaskResponse, ITaskMetaData> GetTask(ILogger logger,
            StorageDeviceInfo drvTaskInput);
        
    }
}
