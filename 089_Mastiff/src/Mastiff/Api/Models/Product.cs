/*
 * Describes a device for an offer request as a flat set of JSON strings plus a nested Warranty.
 * Every scalar, including dates, flags and levels, stays a string, so the model does no parsing or
 * validation and passes values through as received.
 */
using System.Text.Json.Serialization;

namespace Mastiff.Api.Models;

public class Product
{
    [JsonPropertyName("modelNumber")]
    public string ModelNumber { get; set; }
    [JsonPropertyName("globalBusinessUnit")]
    public string GlobalBusinessUnit { get; set; }
    [JsonPropertyName("hardwareFamilyCode")]
    public string HardwareFamilyCode { get; set; }
    [JsonPropertyName("productEndOfLifeCycle")]
    public string ProductEndOfLifeCycle { get; set; }
    [JsonPropertyName("productEndOfSupportCycle")]
    public string ProductEndOfSupportCycle { get; set; }
    [JsonPropertyName("productType")]
    public string ProductType { get; set; }
    [JsonPropertyName("productLine")]
    public string ProductLine { get; set; }
    [JsonPropertyName("productSegment")]
    public string ProductSegment { get; set; }
    [JsonPropertyName("productCategory")]
    public string ProductCategory { get; set; }
    [JsonPropertyName("productSubCategory")]
    public string ProductSubCategory { get; set; }
    [JsonPropertyName("productSeries")]
    public string ProductSeries { get; set; }
    [JsonPropertyName("productSeriesOid")]
    public string ProductSeriesOid { get; set; }
    [JsonPropertyName("productSupportCategoryName")]
    public string ProductSupportCategoryName { get; set; }
    [JsonPropertyName("productName")]
    public string ProductName { get; set; }
    [JsonPropertyName("productNameOid")]
    public string ProductNameOid { get; set; }
    /// <summary>
    /// The JSON key spells "Releasedate" with a lower-case d, and the value is kept as unparsed
    /// text in whatever date format arrives.
    /// </summary>
    [JsonPropertyName("productReleasedate")]
    public string ProductReleasedate { get; set; }
    /// <summary>
    /// A string, not a bool, so any comparison must match the exact text that arrives.
    /// </summary>
    [JsonPropertyName("instantInkEligible")]
    public string InstantInkEligible { get; set; }
    [JsonPropertyName("inkLevel")]
    public string InkLevel { get; set; }
    [JsonPropertyName("instantInkSubscriptionStatus")]
    public string InstantInkSubscriptionStatus { get; set; }
    [JsonPropertyName("deviceType")]
    public string DeviceType { get; set; }
    /// <summary>
    /// Nested object; stays null when the key is absent, so readers must check it before touching
    /// its fields.
    /// </summary>
    [JsonPropertyName("warranty")]
    public Warranty Warranty { get; set; }
}
