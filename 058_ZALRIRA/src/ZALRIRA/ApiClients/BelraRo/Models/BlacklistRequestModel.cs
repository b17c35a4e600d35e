/*
 * Carries a token and its type hint; both properties are marked JsonIgnore, so System.Text.Json
 * leaves them out when it serializes.
 */
using System.Text.Json.Serialization;

namespace ZALRIRA.ApiClients.BelraRo.Models
{
    public class BlacklistRequestModel
    {
        [JsonPropertyName("token")]
        [JsonIgnore]
        public string Token { get; set; }

        [JsonPropertyName("token_type_hint")]
        [JsonIgnore]
        public string TokenTypeHint { get; set; }
    }
}
