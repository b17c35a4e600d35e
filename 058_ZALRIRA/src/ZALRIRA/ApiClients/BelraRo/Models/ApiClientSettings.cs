using System.Linq;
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
        /// <summary>
        /// First path segment of the redirect URL, lower case ("authcallback" for
        /// "http://localhost:{0}/authcallback"); the auth listener answers requests on it.
        /// </summary>
        public virtual string CallbackResource
        {
            get => _callbackResource ?? RedirectToUrl?.Split("://").Last().Split('/', 2).ElementAtOrDefault(1)?.Split('/', '?').FirstOrDefault()?.ToLower() ?? string.Empty;
            set => _callbackResource = value;
        }
        private string _callbackResource;
        /// <summary>
        /// Base address of the sign-in service; null means the client's built-in address. A run or
        /// test on this machine points it at the local stand-in.
        /// </summary>
        public virtual string LoginBaseAddress { get; set; }
        /// <summary>
        /// Base address of the web APIs signed in to (Methone, Mastiff); null means the built-in
        /// addresses.
        /// </summary>
        public virtual string ApiBaseAddress { get; set; }
        /// <summary>
        /// Prefix the auth listener listens on, with {0} for the port (e.g. "http://127.0.0.1:{0}/");
        /// null means the built-in prefix.
        /// </summary>
        public virtual string ListenerPrefix { get; set; }
    }

    public class ApiClientSettings<TApiClient> : ApiClientSettings, IApiClientSettings<TApiClient>
    where TApiClient : IApiClient
    {
    }
}
