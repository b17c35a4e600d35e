// Stand-in for the vendor support-framework SDK (IXVEVO.SupportFramework.Common.Utilities.SerializeUtil):
// JSON text of an object and back.
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace IXVEVO.SupportFramework.Common.Utilities
{
    public static class SerializeUtil
    {
        public static string Serialize<T>(T value)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static T Deserialize<T>(string json)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
