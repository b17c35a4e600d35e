using ApiClients.Abstractions.Models;
using ZALRIRA.ApiClients.Models.Abstract;

namespace ZALRIRA.ApiClients.BelraRo.Models
{
    public class ApiClientSettings : IApiClientSettings
    {
        /// <summary>
        /// ClientId and Base64ClientCredentials start from the same string resource; RedirectToUrl
        /// and RedirectToProtocol each have their own.
        /// </summary>
        public virtual string ClientId { get; set; } = Strings.StringTable.GetStringResource0();
        public virtual string Base64ClientCredentials { get; set; } = Strings.StringTable.GetStringResource0();
        public virtual string RedirectToUrl { get; set; } = Strings.StringTable.GetStringResource1();
        public virtual string RedirectToProtocol { get; set; } = Strings.StringTable.GetStringResource2();
        /// <summary>
        /// Each settings instance gets its own sign-in settings, and with them its own state value.
        /// </summary>
        public virtual ISignInSettings CurrentSignInSettings { get; set; } = new SignInSettings();
    }

    public class ApiClientSettings<TApiClient> : ApiClientSettings, IApiClientSettings<TApiClient>
    where TApiClient : IApiClient
    {
    }
}
