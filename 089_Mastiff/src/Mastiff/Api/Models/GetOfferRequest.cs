/*
 * Request body for offer lookups: identifiers, consent, a list of Acceptance entries, and nested
 * Product and User objects, each mapped to a camelCase JSON key.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Mastiff.Api.Models;

public class GetOfferRequest
{
    [JsonPropertyName("requestId")]
    public string RequestId { get; set; }
    [JsonPropertyName("offerName")]
    public string OfferName { get; set; }
    /// <summary>
    /// Serialized under the key "acceptence", so any change to this string changes the JSON sent.
    /// </summary>
    [JsonPropertyName("acceptence")]
    public List<Acceptance> Acceptance { get; set; }
    [JsonPropertyName("acceptanceLevel")]
    public string AcceptanceLevel { get; set; }
    [JsonPropertyName("consent")]
    public string Consent { get; set; }
    [JsonPropertyName("agentId")]
    public string AgentId { get; set; }
    [JsonPropertyName("product")]
    public Product Product { get; set; }
    [JsonPropertyName("user")]
    public User User { get; set; }
}
