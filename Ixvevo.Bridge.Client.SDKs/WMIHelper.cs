using System;
using System.Collections.Generic;
using System.Management;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixvevo.Bridge.Client.SDKs.WMISDK
{
    /// <summary>
    /// WMI reads of the SDK, and BIOS commands, which go to the diagnostics service.
    /// </summary>
    public static class WMIHelper
    {
        private const string RpcClientEndPointName = "IxtaRixRpcEndpoint";
        private const string BiosServiceName = "BiosWmiService";
        private const uint ExecuteBiosCommand = 1;

        /// <summary>
        /// Every value of a property over all instances of a class, as T (JArray, List&lt;string&gt;...).
        /// The method name, when given, is run on each instance and its out parameter read instead.
        /// </summary>
        public static Task<T> GetWmiPropertyMultiValuesAsync<T>(string wmiNamespace, string className, string propertyName, string methodName)
        {
            return Task.Run(() =>
            {
                var values = new JArray();
                foreach (ManagementBaseObject entry in Query(wmiNamespace, className, propertyName))
                {
                    object value = entry[propertyName];
                    values.Add(value == null ? JValue.CreateNull() : JToken.FromObject(value));
                }
                return values.ToObject<T>();
            });
        }

        /// <summary>
        /// The property of the first instance of a class, as T (default when there is none).
        /// </summary>
        public static async Task<T> GetWmiPropertyValueAsync<T>(string wmiNamespace, string className, string propertyName, string methodName)
        {
            JArray values = await GetWmiPropertyMultiValuesAsync<JArray>(wmiNamespace, className, propertyName, methodName);
            return values.Count == 0 || values[0].Type == JTokenType.Null ? default(T) : values[0].ToObject<T>();
        }

        private static IEnumerable<ManagementBaseObject> Query(string wmiNamespace, string className, string propertyName)
        {
            var scope = new ManagementScope(wmiNamespace);
            var query = new ObjectQuery("SELECT " + propertyName + " FROM " + className);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                foreach (ManagementBaseObject entry in searcher.Get())
                {
                    yield return entry;
                }
            }
        }

        /// <summary>
        /// Runs a BIOS WMI command through the service; the answer is {"returnCode": n, "data": [bytes]}.
        /// </summary>
        public static async Task<JObject> ExecuteBiosWmiCommandAsync(int command, int commandType, int inputDataSize, byte[] inputData, int returnDataSize)
        {
            RpcClient client = RpcClient.GetClientForEndpoint(RpcClientEndPointName);
            var request = new JObject
            {
                ["command"] = command,
                ["commandType"] = commandType,
                ["inputDataSize"] = inputDataSize,
                ["inputData"] = new JArray(inputData ?? Array.Empty<byte>()),
                ["returnDataSize"] = returnDataSize
            };
            if (client == null || client.OpenConnection() != 0)
            {
                throw new RpcClientException(Constants.STR_INVOKE, null, -1);
            }
            RpcClientResult result = await client.ExecuteCommandAsync(BiosServiceName, ExecuteBiosCommand, request.ToString(Formatting.None));
            JObject answer = string.IsNullOrEmpty(result.Message) ? new JObject() : JObject.Parse(result.Message);
            if (answer["returnCode"] == null)
            {
                answer["returnCode"] = result.Status;
            }
            return answer;
        }
    }
}
