/*
 * JSON helpers over Newtonsoft.Json: AsJson wraps any object as a UTF-8 application/json HTTP
 * body, and FromJson deserializes a string into T.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;

namespace WelroLia
{
    public static class Extensions
    {
        public static StringContent AsJson(this object o)
        {
            return new StringContent(JsonConvert.SerializeObject(o), Encoding.UTF8, "application/json");
        }

        public static T FromJson<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
