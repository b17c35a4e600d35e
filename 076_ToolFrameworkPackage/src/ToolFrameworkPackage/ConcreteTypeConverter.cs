/*
 * Json.NET converter that reads a value of any declared type by deserializing it as the fixed type
 * TConcrete. CanConvert accepts every type, so the attribute that names this converter decides
 * where it applies.
 */
using Newtonsoft.Json;

namespace ToolFrameworkPackage
{
    public class ConcreteTypeConverter<TConcrete> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return serializer.Deserialize<TConcrete>(reader);
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            // Writing applies no conversion and passes the runtime object straight to the
            // serializer.
            serializer.Serialize(writer, value);
        }
    }
}
