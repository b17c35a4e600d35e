using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PcbApiClient.CustomConverters;

namespace PcbApiClient.Models
{
    /// <summary>
    /// Result of a catalogue search: every product (OID) that matches the query.
    /// </summary>
    public class PcbSearch
    {
        public string Query { get; set; }
        public List<PcbResult> Results { get; set; }
    }

    /// <summary>
    /// One product found by a search.
    /// </summary>
    public class PcbResult
    {
        public string BaseProdname { get; set; }
        public string Prodnum { get; set; }
        public string Productline { get; set; }
        public string Oid { get; set; }
        public List<string> Status { get; set; }
        public string Level { get; set; }
        public string CultureCode { get; set; }
    }

    /// <summary>
    /// One image of a product and its metadata; the descriptive fields hold the service's texts.
    /// </summary>
    public class PcbProductItem
    {
        public string Name { get; set; }
        public string FullTitle { get; set; }
        public Uri ImageUrlHttp { get; set; }
        public Uri ImageUrlHttps { get; set; }
        public string ContentType { get; set; }
        public string Background { get; set; }
        public string DisclosureLevel { get; set; }
        public string DocumentTypeDetail { get; set; }
        public string Orientation { get; set; }
        [JsonConverter(typeof(ParseStringConverter))]
        public long? DpiResolution { get; set; }
        [JsonConverter(typeof(ParseStringConverter))]
        public long? FileSize { get; set; }
        public string LanguageCode { get; set; }
        public string MasterObjectName { get; set; }
        [JsonConverter(typeof(ParseStringConverter))]
        public long? PixelHeight { get; set; }
        [JsonConverter(typeof(ParseStringConverter))]
        public long? PixelWidth { get; set; }
    }

    /// <summary>
    /// The image chosen as the best one for a product.
    /// </summary>
    public class PcbBestImage
    {
        public string Oid { get; set; }
        public PcbProductItem Metadata { get; set; }
    }

    /// <summary>
    /// Product data of one OID with its documents (images and their kinds).
    /// </summary>
    public class PcbProductData
    {
        public string Oid { get; set; }
        public string Name { get; set; }
        public string FullTitle { get; set; }
        public List<ApiModels.PcbDocument> Documents { get; set; }
    }
}

namespace PcbApiClient.ApiModels
{
    using PcbApiClient.Enums;

    /// <summary>
    /// One document of a product as the service describes it; the kind fields read through the
    /// converters of ProductModelConverter.Settings.
    /// </summary>
    public class PcbDocument
    {
        public string Name { get; set; }
        public Uri Url { get; set; }
        public DocumentTypeDetail? DocumentTypeDetail { get; set; }
        public Orientation? Orientation { get; set; }
        public ContentType? ContentType { get; set; }
        public Background? Background { get; set; }
        public DisclosureLevel? DisclosureLevel { get; set; }
        [JsonConverter(typeof(ParseStringConverter))]
        public long? PixelWidth { get; set; }
        [JsonConverter(typeof(ParseStringConverter))]
        public long? PixelHeight { get; set; }
    }
}

namespace PcbApiClient.Errors
{
    /// <summary>
    /// A request to the product content service failed (no answer, or an error status) after all
    /// retries.
    /// </summary>
    public class ProductItemRequestException : Exception
    {
        public ProductItemRequestException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
