using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.Utils;
using Ixvevo.Bridge.Logging;
using Newtonsoft.Json;

namespace Ixvevo.Bridge.Client.Rpc
{
    /// <summary>
    /// Results of opening a connection to the service.
    /// </summary>
    public enum ConnectionErrors
    {
        HPC_RPC_SUCCESS = 0,
        HPC_RPC_CONNECT_FAILED = 1,
        HPC_RPC_TIMEOUT = 2
    }

    /// <summary>
    /// Shared command path of the SDK helpers: open, send, map the status to an error.
    /// </summary>
    public static class RpcClientUtil
    {
        /// <summary>
        /// Runs a capability command on the service and returns its answer as T (a string answer is
        /// returned as is, anything else is deserialized from the JSON message).
        /// </summary>
        public static async Task<T> RunCustomCapabilityCommandAsync<T>(RpcClient client, UtilHelper utilHelper, DiagnosticsEventSource logger, string serviceName, string inputData, uint commandType)
        {
            string action = nameof(RunCustomCapabilityCommandAsync);
            if (client == null || client.OpenConnection() != (int)ConnectionErrors.HPC_RPC_SUCCESS)
            {
                throw utilHelper.GenerateException(action, Utils.Constants.STR_INVOKE, null, -1, EventLevel.Error);
            }
            RpcClientResult result = await client.ExecuteCommandAsync(serviceName, commandType, inputData);
            if (result.Status != (int)RpcErrorCode.HpHsaSuccess)
            {
                throw utilHelper.GenerateException(action, utilHelper.GetErrorMessage(result.Status), null, result.Status, EventLevel.Error);
            }
            logger?.Information(action, serviceName);
            if (result.Message is T text)
            {
                return text;
            }
            return JsonConvert.DeserializeObject<T>(result.Message);
        }
    }
}
