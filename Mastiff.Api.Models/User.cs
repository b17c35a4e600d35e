using System.Text.Json.Serialization;

namespace Mastiff.Api.Models;

/// <summary>
/// Who asks for offers and on which page; ActiveHealth carries the test results as JSON text.
/// </summary>
public class User
{
    [JsonPropertyName("sessionId")]
    public string SessionId { get; set; }
    [JsonPropertyName("pageId")]
    public string PageId { get; set; }
    [JsonPropertyName("callerId")]
    public string CallerId { get; set; }
    [JsonPropertyName("locale")]
    public string Locale { get; set; }
    [JsonPropertyName("countryCode")]
    public string CountryCode { get; set; }
    [JsonPropertyName("language")]
    public string Language { get; set; }
    [JsonPropertyName("customerType")]
    public string CustomerType { get; set; }
    [JsonPropertyName("platform")]
    public string Platform { get; set; }
    [JsonPropertyName("activeHealth")]
    public string ActiveHealth { get; set; }
}
