using System.Linq;
using System.Text.Json.Serialization;

namespace ZALRIRA.ApiClients.BelraRo.Models
{
    /// <summary>
    /// The address claim of the sign-in service's user info (OpenID Connect).
    /// </summary>
    public class BelraRoAddressModel
    {
        [JsonPropertyName("formatted")]
        public string Formatted { get; set; }

        [JsonPropertyName("street_address")]
        public string StreetAddress { get; set; }

        [JsonPropertyName("locality")]
        public string Locality { get; set; }

        [JsonPropertyName("region")]
        public string Region { get; set; }

        [JsonPropertyName("postal_code")]
        public string PostalCode { get; set; }

        [JsonPropertyName("country")]
        public string Country { get; set; }

        private string[] Parts => new[] { StreetAddress, Locality, Region, PostalCode, Country };

        /// <summary>
        /// True when any part of the address is filled in.
        /// </summary>
        [JsonIgnore]
        public bool HasValues => !string.IsNullOrWhiteSpace(Formatted) || Parts.Any(p => !string.IsNullOrWhiteSpace(p));

        /// <summary>
        /// The formatted address, else the filled-in parts joined by commas.
        /// </summary>
        public override string ToString()
        {
            return !string.IsNullOrWhiteSpace(Formatted) ? Formatted : string.Join(", ", Parts.Where(p => !string.IsNullOrWhiteSpace(p)));
        }
    }
}
