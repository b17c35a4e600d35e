/*
 * Turns one device entry, a key with a list of string pairs, into that key and an array of
 * SystemInformationProperty, one element per pair in list order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace SureCheckComServer.Packets {
    public class SystemInformationDeviceInstance {
        public string key;

        public SystemInformationProperty[] value;

        public SystemInformationDeviceInstance(KeyValuePair<string, System.Collections.Generic.List<KeyValuePair<string, string>>> kv) {
            this.key = kv.Key;
            this.value = kv.Value.Select(p=>new SystemInformationProperty(p)).ToArray();
        }
    }
}
