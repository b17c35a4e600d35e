/*
 * Holds one string key and one string value, copied from a KeyValuePair in the constructor.
 */
using System.Collections.Generic;
using System.Web;

namespace SureCheckComServer.Packets {
    public class SystemInformationProperty {
        public string key;

        public string value;

        public SystemInformationProperty(KeyValuePair<string,string> kv) {
            this.key = kv.Key;
            this.value = kv.Value;
        }
    }
}
