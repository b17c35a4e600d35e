/*
 * Contract for a client that drives sign-in and works with the signed-in account. It launches
 * sign-in, exchanges an auth code or processes an auth response, builds auth and redirect URLs,
 * fetches the profile as a plain or typed model, and signs out. Async handlers of the event
 * receive each AuthenticationStatus change.
 */
using ZALRIRA.ApiClients.Models.Enums;

namespace ZALRIRA.ApiClients.Models.Abstract;

public interface IApiClient
{
	bool IsAuthorized { get; }

	event Func<AuthenticationStatus, Task> OnAuthProgressChanged;
	void LaunchSignIn(ISignInSettings signInSettings);
	Task GetOauthAccessTokenAsync(string authCode);
	Task ProcessAuthResponse(IAuthenticationResponse authResponse);
	Task<IUserProfileModel?> GetUserProfileInformationAsync();
	Task<UserProfileModelBase<TProfileModel>?> GetUserProfileInformationAsync<TProfileModel>()
		where TProfileModel : class, new();

	Task SignOutAsync();
	void SetSignInSettings(ISignInSettings signInSettings);
	string GetAuthUrl(ISignInSettings signInSettings, string? overrideScope = null);
	string GetAuthUrl(string? overrideScope = null);
	string GetRedirectUrl(bool urlEncoded = true);
}
