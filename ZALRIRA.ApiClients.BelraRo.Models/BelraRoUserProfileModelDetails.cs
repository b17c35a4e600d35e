using System.Text.Json.Serialization;
using ZALRIRA.ApiClients.Models.Abstract;

namespace ZALRIRA.ApiClients.BelraRo.Models
{
    /// <summary>
    /// The user-info answer of the sign-in service (OpenID Connect claims).
    /// </summary>
    public class BelraRoUserProfileModelDetails : IUserProfileModel
    {
        [JsonPropertyName("sub")]
        public string Id { get; set; }

        /// <summary>
        /// Id of the user at the identity provider.
        /// </summary>
        [JsonPropertyName("idpId")]
        public string IdpId { get; set; }

        [JsonPropertyName("nickname")]
        public string Nickname { get; set; }

        [JsonPropertyName("given_name")]
        public string GivenName { get; set; }

        [JsonPropertyName("family_name")]
        public string FamilyName { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("email")]
        public string Email { get; set; }

        [JsonPropertyName("username")]
        public string Username { get; set; }

        /// <summary>
        /// Nickname, else given name, else full name.
        /// </summary>
        [JsonIgnore]
        public string DisplayName
        {
            get => _displayName ?? Nickname ?? GivenName ?? Name;
            set => _displayName = value;
        }

        private string _displayName;
    }
}
