/*
 * Wraps the offers array under JSON key "offer"; null if the key is absent.
 */
using System.Text.Json.Serialization;

namespace Mastiff.Api.Models;

public class MastiffOffers
{
    [JsonPropertyName("offer")]
    public MastiffOffer[] Offer { get; set; }
}
