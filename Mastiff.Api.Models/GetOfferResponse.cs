using System.Text.Json.Serialization;

namespace Mastiff.Api.Models;

/// <summary>
/// Answer of the offers service to a GetOfferRequest.
/// </summary>
public class GetOfferResponse
{
    [JsonPropertyName("requestId")]
    public string RequestId { get; set; }
    [JsonPropertyName("offers")]
    public MastiffOffers Offers { get; set; }
}
