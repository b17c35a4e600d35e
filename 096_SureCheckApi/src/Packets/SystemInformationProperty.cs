/*
 * Copies one key/value string pair into public key and value fields, unchanged.
 */
using System.Collections.Generic;

namespace SureCheckApi.Packets
{
        public class SystemInformationProperty
        {
                public string key;
                public string value;
                public SystemInformationProperty(KeyValuePair<string, string> kv)
                {
                        key = kv.Key;
                        value = kv.Value;
                }
        }
}
