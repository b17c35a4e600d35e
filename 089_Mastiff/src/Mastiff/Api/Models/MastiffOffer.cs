/*
 * Describes one offer as received in JSON and derives display values from it. Many fields are
 * typed object and keep whatever JSON arrives. IsBlankOrPlaceholder treats null, whitespace and
 * the StringTable value as empty. DisplayTitle and DisplayButtonText use it to fall back from a
 * primary field to a secondary one. DisplayButtonURL picks the first of ButtonURL and StoreURL
 * that HasAbsoluteHttpUrl accepts, and returns null when neither qualifies.
 */
using System;
using System.Text.Json.Serialization;
using Strings;

namespace Mastiff.Api.Models;

public class MastiffOffer
{
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("html")]
    public string Html { get; set; }
    [JsonPropertyName("offerType")]
    public string OfferType { get; set; }
    [JsonPropertyName("templatePosition")]
    public string TemplatePosition { get; set; }
    [JsonPropertyName("primaryText1")]
    public string PrimaryText1 { get; set; }
    [JsonPropertyName("primaryText2")]
    public string PrimaryText2 { get; set; }
    [JsonPropertyName("primaryButtonText")]
    public string PrimaryButtonText { get; set; }
    [JsonPropertyName("imageURL")]
    public string ImageURL { get; set; }
    [JsonPropertyName("storeURL")]
    public string StoreURL { get; set; }
    /// <summary>
    /// Non-nullable float: a missing key leaves 0, while a JSON null makes System.Text.Json throw
    /// during deserialization; StrikePrice behaves the same.
    /// </summary>
    [JsonPropertyName("incartPrice")]
    public float IncartPrice { get; set; }
    [JsonPropertyName("strikePrice")]
    public float StrikePrice { get; set; }
    /// <summary>
    /// Typed object, so System.Text.Json stores the raw value as a JsonElement, or null for JSON
    /// null, without conversion; readers must inspect its kind before use, and the other
    /// object-typed fields work the same way.
    /// </summary>
    [JsonPropertyName("currency")]
    public object Currency { get; set; }
    [JsonPropertyName("discountText")]
    public object DiscountText { get; set; }
    [JsonPropertyName("disclaimerText")]
    public object DisclaimerText { get; set; }
    [JsonPropertyName("secondaryButtonText")]
    public object SecondaryButtonText { get; set; }
    [JsonPropertyName("secondaryButtonURL")]
    public string SecondaryButtonURL { get; set; }
    [JsonPropertyName("videoText")]
    public object VideoText { get; set; }
    [JsonPropertyName("videoImageURL")]
    public object VideoImageURL { get; set; }
    [JsonPropertyName("videoURL")]
    public object VideoURL { get; set; }
    [JsonPropertyName("videoActive")]
    public object VideoActive { get; set; }
    [JsonPropertyName("benefit1Title")]
    public object Benefit1Title { get; set; }
    [JsonPropertyName("benefit1Description")]
    public string Benefit1Description { get; set; }
    [JsonPropertyName("benefit1ImageURL")]
    public object Benefit1ImageURL { get; set; }
    [JsonPropertyName("benefit2Title")]
    public object Benefit2Title { get; set; }
    [JsonPropertyName("benefit2Description")]
    public string Benefit2Description { get; set; }
    [JsonPropertyName("benefit2ImageURL")]
    public object Benefit2ImageURL { get; set; }
    [JsonPropertyName("benefit3Title")]
    public object Benefit3Title { get; set; }
    [JsonPropertyName("benefit3Description")]
    public string Benefit3Description { get; set; }
    [JsonPropertyName("benefit3ImageURL")]
    public object Benefit3ImageURL { get; set; }
    [JsonPropertyName("benefit4Title")]
    public object Benefit4Title { get; set; }
    [JsonPropertyName("benefit4Description")]
    public string Benefit4Description { get; set; }
    [JsonPropertyName("benefit4ImageURL")]
    public object Benefit4ImageURL { get; set; }
    [JsonPropertyName("benefit5Title")]
    public object Benefit5Title { get; set; }
    [JsonPropertyName("benefit5Description")]
    public string Benefit5Description { get; set; }
    [JsonPropertyName("benefit5ImageURL")]
    public object Benefit5ImageURL { get; set; }
    [JsonPropertyName("buttonText")]
    public string ButtonText { get; set; }
    [JsonPropertyName("buttonURL")]
    public string ButtonURL { get; set; }
    [JsonPropertyName("offerTitle")]
    public string OfferTitle { get; set; }
    [JsonPropertyName("offerSubTitle")]
    public string OfferSubTitle { get; set; }
    [JsonPropertyName("templateName")]
    public object TemplateName { get; set; }
    [JsonPropertyName("postponeTill")]
    public object PostponeTill { get; set; }
    [JsonPropertyName("discountExpiry")]
    public object DiscountExpiry { get; set; }
    [JsonPropertyName("category")]
    public string Category { get; set; }
    [JsonPropertyName("offerRank")]
    public string OfferRank { get; set; }
    [JsonPropertyName("productName")]
    public string ProductName { get; set; }
    [JsonPropertyName("productDescription")]
    public string ProductDescription { get; set; }
    [JsonPropertyName("productSKU")]
    public string ProductSKU { get; set; }
    [JsonPropertyName("googleTag")]
    public string GoogleTag { get; set; }

    /// <summary>
    /// True for null, empty or whitespace, and for a case-insensitive match with
    /// StringTable.GetCachedValue, which decodes on first use and is cached afterwards.
    /// </summary>
    private static bool IsBlankOrPlaceholder(string value) =>
        string.IsNullOrWhiteSpace(value) || value.Equals(StringTable.GetCachedValue(), StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// JsonIgnore keeps this derived value out of serialized output. PrimaryText1 wins when usable,
    /// otherwise OfferTitle, else null; e.g. PrimaryText1 of three spaces and OfferTitle "Sale"
    /// give "Sale".
    /// </summary>
    [JsonIgnore]
    public string DisplayTitle => IsBlankOrPlaceholder(PrimaryText1) ? IsBlankOrPlaceholder(OfferTitle) ? null : OfferTitle : PrimaryText1;

    /// <summary>
    /// Same fallback as DisplayTitle: PrimaryButtonText first, then ButtonText, else null.
    /// </summary>
    [JsonIgnore]
    public string DisplayButtonText => IsBlankOrPlaceholder(PrimaryButtonText) ? IsBlankOrPlaceholder(ButtonText) ? null : ButtonText : PrimaryButtonText;

    /// <summary>
    /// ButtonURL is checked first, so a valid ButtonURL hides StoreURL; a relative path or a
    /// non-web scheme such as ftp in ButtonURL falls through to StoreURL.
    /// </summary>
    [JsonIgnore]
    public string DisplayButtonURL => HasAbsoluteHttpUrl(ButtonURL) ? ButtonURL :
        HasAbsoluteHttpUrl(StoreURL) ? StoreURL :
        null;

    /// <summary>
    /// The blank check runs first, so Uri.TryCreate never sees null or whitespace; Uri lower-cases
    /// the scheme, so an upper-case HTTPS prefix still passes the comparison.
    /// </summary>
    private static bool HasAbsoluteHttpUrl(string value)
    {
        if (IsBlankOrPlaceholder(value))
            return false;

        return Uri.TryCreate(value, UriKind.Absolute, out var uri) &&
               (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }
}
