/*
 * Copies one device entry into public fields. The key is kept as is, and each name/value pair
 * becomes a SystemInformationProperty, in list order.
 */
using System.Collections.Generic;
using System.Linq;

namespace SureCheckApi.Packets
{
        public class SystemInformationDeviceInstance
        {
                public string key;
                public SystemInformationProperty[] value;
                public SystemInformationDeviceInstance(KeyValuePair<string, List<KeyValuePair<string, string>>> kv)
                {
                        key = kv.Key;
                        value = kv.Value.Select(a => new SystemInformationProperty(a)).ToArray();
                }
        }
}
