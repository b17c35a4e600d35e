/*
 * Builds, for one storage device and logger, a task whose input is a plain object and whose result
 * is an SATaskResponse.
 */
using CDXCore.Interfaces;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    public interface ISMARTAttributeTaskFactory
    {
        ICDXTask<object, SATaskResponse, ITaskMetaData> GetTask(ILogger logger,
            StorageDeviceInfo saTaskInput);
    }
}
