/*
 * Json.NET serialization as extension methods, used to write sessions to the event log and read
 * them back.
 */
using Newtonsoft.Json;

namespace SureCheck.Controllers
{
  internal static class SessionExtensions
  {
    public static string AsJson(this object o)
    {
      return JsonConvert.SerializeObject(o);
    }

    public static T FromJson<T>(this string json)
    {
      return JsonConvert.DeserializeObject<T>(json);
    }
  }
}
