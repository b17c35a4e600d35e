using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PcbApiClient.Enums;

namespace PcbApiClient.CustomConverters
{
    /// <summary>
    /// Reads and writes an enum as one of a fixed set of service texts; any other text throws.
    /// </summary>
    internal abstract class EnumTextConverter<TEnum> : JsonConverter
        where TEnum : struct, Enum
    {
        protected abstract Dictionary<string, TEnum> EnumMap { get; }

        public override bool CanConvert(Type t) => t == typeof(TEnum) || t == typeof(TEnum?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var key = serializer.Deserialize<string>(reader);
            if (!EnumMap.TryGetValue(key ?? string.Empty, out var value))
            {
                throw new Exception($"Cannot unmarshal type {typeof(TEnum).Name}");
            }
            return value;
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (TEnum)untypedValue;
            var key = EnumMap.FirstOrDefault(x => x.Value.Equals(value)).Key;
            if (key == null)
            {
                throw new Exception($"Cannot marshal type {typeof(TEnum).Name}");
            }
            serializer.Serialize(writer, key);
        }
    }

    internal class BackgroundConverter : EnumTextConverter<Background>
    {
        public static readonly BackgroundConverter Singleton = new();

        protected override Dictionary<string, Background> EnumMap { get; } = new()
        {
            { "environmental", Background.Environmental },
            { "transparent", Background.Transparent },
            { "white", Background.White },
        };
    }

    internal class ContentTypeConverter : EnumTextConverter<ContentType>
    {
        public static readonly ContentTypeConverter Singleton = new();

        protected override Dictionary<string, ContentType> EnumMap { get; } = new()
        {
            { "image/gif", ContentType.Gif },
            { "image/jpeg", ContentType.Jpg },
            { "image/png", ContentType.Png },
        };
    }

    internal class DisclosureLevelConverter : EnumTextConverter<DisclosureLevel>
    {
        public static readonly DisclosureLevelConverter Singleton = new();

        protected override Dictionary<string, DisclosureLevel> EnumMap { get; } = new()
        {
            { "public", DisclosureLevel.Public },
        };
    }
}
