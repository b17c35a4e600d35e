/*
 * Converts nullable DateTime values to and from JSON strings, turning missing or unparseable text
 * into null instead of failing deserialization.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ZALRIRA.ApiClients.Methone.Models;

public class DateTimeJsonConverter : JsonConverter<DateTime?>
{
    public override DateTime? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null yields a null string, so the empty-string fallback makes TryParse fail and
        // the method returns null.
        if (!DateTime.TryParse(reader.GetString() ?? string.Empty, out var result))
        {
            return null;
        }

        return result;
    }

    public override void Write(Utf8JsonWriter writer, DateTime? dateTimeValue, JsonSerializerOptions options)
    {
        if (dateTimeValue is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStringValue(dateTimeValue.Value);
    }
}
