using System.Collections.Generic;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixvevo.Bridge.Client.SDKs.SmbiosSDK
{
    /// <summary>
    /// Reads SMBIOS strings through the diagnostics service.
    /// </summary>
    public static class SMBiosHelper
    {
        private const string RpcClientEndPointName = "IxtaRixRpcEndpoint";
        private const string SmbiosServiceName = "SMBiosService";
        private const uint ReadStringCommand = 1;

        /// <summary>
        /// The string at the given offset of every SMBIOS structure of the given type (one entry
        /// per structure).
        /// </summary>
        public static async Task<List<string>> ReadString(int structureType, int offset)
        {
            RpcClient client = RpcClient.GetClientForEndpoint(RpcClientEndPointName);
            if (client == null || client.OpenConnection() != 0)
            {
                throw new RpcClientException(Constants.STR_INVOKE, null, -1);
            }
            var request = new JObject { ["type"] = structureType, ["offset"] = offset };
            RpcClientResult result = await client.ExecuteCommandAsync(SmbiosServiceName, ReadStringCommand, request.ToString(Formatting.None));
            if (result.Status != (int)RpcErrorCode.HpHsaSuccess)
            {
                throw new RpcClientException(result.Message, null, result.Status);
            }
            return JsonConvert.DeserializeObject<List<string>>(result.Message) ?? new List<string>();
        }
    }
}
