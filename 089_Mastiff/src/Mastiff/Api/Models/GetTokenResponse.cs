/*
 * Holds a token response and tracks its lifetime locally: the constructor stamps CreatedDate,
 * ExpireDate adds the expires_in seconds, and IsExpired compares that with the current local time.
 */
using System;
using System.Text.Json.Serialization;

namespace Mastiff.Api.Models
{
    public class GetTokenResponse
    {
        [JsonPropertyName("access_token")]
        public string AccessToken { get; set; }
        [JsonPropertyName("token_type")]
        public string TokenType { get; set; }
        [JsonPropertyName("expires_in")]
        public int? ExpiresIn { get; set; }
        [JsonPropertyName("refresh_token")]
        public string RefreshToken { get; set; }

        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Null unless both parts are set; created at 10:00:00 with expires_in 3600 gives 11:00:00.
        /// </summary>
        public DateTime? ExpireDate => CreatedDate.HasValue && ExpiresIn.HasValue ? CreatedDate?.AddSeconds(ExpiresIn.Value) : default;

        public GetTokenResponse()
        {
            CreatedDate = DateTime.Now;
        }

        public bool IsExpired()
        {
            // A missing expiry or a blank access token counts as expired.
            if (ExpireDate is null || ExpiresIn is null || string.IsNullOrWhiteSpace(AccessToken))
            {
                return true;
            }

            return DateTime.Now >= ExpireDate.Value;
        }
    }
}
