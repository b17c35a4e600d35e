/*
 * Converts between JSON and .NET values for the product models. ParseStringConverter reads a JSON
 * string holding an integer into a long and writes a long back out as a string.
 * ProductModelConverter holds one shared JsonSerializerSettings that registers the enum converters
 * and an ISO date converter, so every model is read and written with the same rules.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PcbApiClient.CustomConverters
{
    internal class ParseStringConverter : JsonConverter
    {
        /// <summary>
        /// Matching both long and long? lets nullable properties use this converter too.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(long) || t == typeof(long?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            // A JSON null returns null, which only a long? target can hold.
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            // The token is read as a string and then parsed, so "42" gives 42L, while "abc", "" or
            // a null string fails the parse and throws.
            if (long.TryParse(value, out var l))
            {
                return l;
            }
            throw new Exception("Cannot unmarshal type long");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (long)untypedValue;
            // Writes the number as a JSON string, so 42 becomes "42", mirroring ReadJson.
            serializer.Serialize(writer, value.ToString());
        }

        public static readonly ParseStringConverter Singleton = new();
    }
    internal static class ProductModelConverter
    {
        /// <summary>
        /// Ignoring metadata keeps properties such as $type from being handled specially.
        /// DateParseHandling.None leaves date text for IsoDateTimeConverter, and AssumeUniversal
        /// reads a date with no offset as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new ()
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
                {
                    BackgroundConverter.Singleton,
                    ContentTypeConverter.Singleton,
                    DisclosureLevelConverter.Singleton,
                    DocumentTypeDetailConverter.Singleton,
                    OrientationConverter.Singleton,
                    new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
                }
        };
    }

}
