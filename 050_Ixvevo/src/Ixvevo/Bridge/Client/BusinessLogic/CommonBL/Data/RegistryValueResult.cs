/*
 * Holds a registry value's type and data, serialized to JSON as dataType and valueData.
 */
using Newtonsoft.Json;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Data
{
    public class RegistryValueResult
    {
        [JsonProperty(PropertyName = "dataType")]
        public RegistryValueTypes DataType { get; set; }

        [JsonProperty(PropertyName = "valueData")]
        public object DataValue { get; set; }
    }
}
