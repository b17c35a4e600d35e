/*
 * Maps DocumentTypeDetail values to and from the exact strings the API sends. Reading looks the
 * string up in the map, and writing searches the map for the value and emits its key. Any string
 * or value missing from the map throws, so the map alone defines which forms are accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PcbApiClient.Enums;

namespace PcbApiClient.CustomConverters
{
    internal class DocumentTypeDetailConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(DocumentTypeDetail) || t == typeof(DocumentTypeDetail?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var key = serializer.Deserialize<string>(reader);
            // Null is turned into the empty string because TryGetValue rejects a null key; no
            // entry matches "", so a null string throws the unmarshal error. Matching uses the
            // default comparer, so case and spacing must match exactly.
            if (!_enumMap.TryGetValue(key ?? string.Empty, out var value))
            {
                throw new Exception("Cannot unmarshal type DocumentTypeDetail");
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
            var value = (DocumentTypeDetail)untypedValue;
            // This reverse lookup scans the entries in order. When nothing matches, FirstOrDefault
            // returns a default pair whose Key is null, which triggers the throw below.
            var key = _enumMap.FirstOrDefault(x => x.Value == value).Key;
            if (key == null)
            {
                throw new Exception("Cannot marshal type DocumentTypeDetail");
            }
            serializer.Serialize(writer, key);
        }

        public static readonly DocumentTypeDetailConverter Singleton = new ();
        /// <summary>
        /// Each string pairs with one member of DocumentTypeDetail. A member added to the enum
        /// without an entry here can't be written, and an API string that isn't listed can't be
        /// read.
        /// </summary>
        private static readonly Dictionary<string, DocumentTypeDetail> _enumMap = new ()
        {
            { "product image", DocumentTypeDetail.ProductImage },
            { "product in use", DocumentTypeDetail.ProductInUse },
            { "product image - not as shown with output sample", DocumentTypeDetail.ProductImageNotAsShownWithOutputSample },
            { "product image hero", DocumentTypeDetail.ProductImageHero },
            { "product image - not as shown", DocumentTypeDetail.ProductImageNotAsShown },
        };

    }
}
