/*
 * Maps Orientation values to and from the exact strings the API uses, such as "Center closed".
 * ReadJson looks the string up in the dictionary, and WriteJson scans the dictionary for the value
 * and writes its key. The converter uses only this dictionary and never reads the EnumMember
 * attributes on Orientation, so the two lists must be kept in step by hand. Unknown strings, and
 * values with no entry, throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PcbApiClient.Enums;

namespace PcbApiClient.CustomConverters
{
    internal class OrientationConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(Orientation) || t == typeof(Orientation?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var key = serializer.Deserialize<string>(reader);
            // A null string becomes "", which has no entry, so it throws instead of failing inside
            // TryGetValue. Keys are compared case-sensitively, so "center closed" is rejected.
            if (!_enumMap.TryGetValue(key ?? string.Empty, out var value))
            {
                throw new Exception("Cannot unmarshal type Orientation");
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
            var value = (Orientation)untypedValue;
            // If no entry has this value, FirstOrDefault returns a pair with a null Key, and the
            // check below turns that into the marshal error.
            var key = _enumMap.FirstOrDefault(x => x.Value == value).Key;
            if (key == null)
            {
                throw new Exception("Cannot marshal type Orientation");
            }
            serializer.Serialize(writer, key);
        }

        public static readonly OrientationConverter Singleton = new ();
        /// <summary>
        /// Each key repeats the EnumMember value of the matching Orientation member word for word,
        /// including casing such as "Tv rf screen swiveled". A mismatch would make this converter
        /// and any attribute-based serializer produce different text.
        /// </summary>
        private static Dictionary<string, Orientation> _enumMap = new ()
        {
            { "Center closed", Orientation.CenterClosed },
            { "Center facing", Orientation.CenterFacing },
            { "Center facing horizontal", Orientation.CenterFacingHorizontal },
            { "Left facing", Orientation.LeftFacing },
            { "Left profile closed", Orientation.LeftProfileClosed },
            { "Left rear facing", Orientation.LeftRearFacing },
            { "Other", Orientation.Other },
            { "Rear facing", Orientation.RearFacing },
            { "Rear facing open", Orientation.RearFacingOpen },
            { "Right facing", Orientation.RightFacing },
            { "Right rear facing", Orientation.RightRearFacing },
            { "Tv rf screen swiveled", Orientation.TvRfScreenSwiveled },
            { "Detail view", Orientation.DetailView },
            { "Right profile open", Orientation.RightProfileOpen },
            { "Center and rear facing", Orientation.CenterAndRearFacing },
            { "Hero", Orientation.Hero },
            { "Right profile closed", Orientation.RightProfileClosed },
            { "Top view open", Orientation.TopViewOpen },
            { "Top view closed", Orientation.TopViewClosed },
            { "Right facing horizontal", Orientation.RightFacingHorizontal },
        };
    }
}
