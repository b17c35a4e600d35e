/*
 * Pairs an offer name with its acceptance value, both kept as JSON strings.
 */
using System.Text.Json.Serialization;

namespace Mastiff.Api.Models;

public class Acceptance
{
    [JsonPropertyName("offerName")]
    public string OfferName { get; set; }
    [JsonPropertyName("offerAccepted")]
    public string OfferAccepted { get; set; }
}
