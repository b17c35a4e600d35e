/*
 * Client credentials, redirect target URL and protocol, and the sign-in settings currently in use.
 */
using ZALRIRA.ApiClients.Models.Enums;

namespace ZALRIRA.ApiClients.Models.Abstract;

public interface IApiClientSettings
{
	string ClientId { get; set; }
	string Base64ClientCredentials { get; set; }
	string RedirectToUrl { get; set; }
	string RedirectToProtocol { get; set; }
	ISignInSettings? CurrentSignInSettings { get; set; }
}
