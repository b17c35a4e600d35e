using ApiClients.Abstractions.Models;
using ZALRIRA.ApiClients.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.ApiClients.Models.Enums;

namespace ZALRIRA.ApiClients.BelraRo.Models.State;

/// <summary>
/// Sign-in state of one API client for the views. It follows the client's sign-in progress:
/// acquired tokens mark it logged in and load the profile; sign-out clears both.
/// </summary>
public class LoginState<TApiClient> : BaseNotifyPropertyChanges, ILoginState<TApiClient>
	where TApiClient : IApiClient
{
	private readonly TApiClient _apiClient;
	private ISignInSettings _signInSettings = new SignInSettings();
	private bool _expandLogin;
	private bool _loggedIn;
	private IUserProfileModel? _userProfile;

	public LoginState(TApiClient apiClient)
	{
		_apiClient = apiClient;
		_apiClient.OnAuthProgressChanged += ApiClient_OnAuthProgressChanged;
	}

	public ISignInSettings SignInSettings
	{
		get => _signInSettings;
		set => SetField(ref _signInSettings, value);
	}

	public bool ExpandLogin
	{
		get => _expandLogin;
		set => SetField(ref _expandLogin, value);
	}

	public bool LoggedIn
	{
		get => _loggedIn;
		private set => SetField(ref _loggedIn, value);
	}

	public IUserProfileModel? UserProfile
	{
		get => _userProfile;
		private set => SetField(ref _userProfile, value);
	}

	public event Func<Task<string?>>? OnSignInRequested;
	public event Func<Task>? OnSignOut;

	/// <summary>
	/// Signs in the way SignInSettings.SignInPresentationType asks for.
	/// </summary>
	public Task DoSignInAsync()
	{
		return SignInSettings.SignInPresentationType == SignInPresentationType.Wpf
			? SignInUsingWpfDialogAsync()
			: SignInUsingBrowserAsync();
	}

	/// <summary>
	/// Asks the host (OnSignInRequested) to show the sign-in page in its own dialog; the handler
	/// answers with the authorization code of the redirect, or null when the user gave up.
	/// </summary>
	public async Task SignInUsingWpfDialogAsync()
	{
		SignInSettings.GenerateNewSate();
		_apiClient.SetSignInSettings(SignInSettings);

		if (OnSignInRequested is null)
		{
			return;
		}

		string? authCode = await OnSignInRequested.Invoke();

		if (!string.IsNullOrWhiteSpace(authCode))
		{
			await _apiClient.GetOauthAccessTokenAsync(authCode);
		}

		UpdateLoggedInStatus();
	}

	/// <summary>
	/// Opens the sign-in page in the default browser; the client's listener takes the redirect and
	/// the progress events update this state.
	/// </summary>
	public Task SignInUsingBrowserAsync()
	{
		SignInSettings.GenerateNewSate();
		_apiClient.LaunchSignIn(SignInSettings);
		return Task.CompletedTask;
	}

	public void UpdateLoggedInStatus()
	{
		LoggedIn = _apiClient.IsAuthorized;

		if (!LoggedIn)
		{
			UserProfile = null;
		}
	}

	public async Task SignOutAsync()
	{
		await _apiClient.SignOutAsync();
		UpdateLoggedInStatus();

		if (OnSignOut is not null)
		{
			await OnSignOut.Invoke();
		}
	}

	public async Task<IUserProfileModel?> GetUserProfileAsync()
	{
		UserProfile = _apiClient.IsAuthorized ? await _apiClient.GetUserProfileInformationAsync() : null;
		return UserProfile;
	}

	public Task<UserProfileModelBase<TProfileModel>?> GetUserProfileAsync<TProfileModel>(IEnumerable<ProfileAttributeType>? additionalAttributes = null)
		where TProfileModel : class, new()
	{
		return _apiClient.GetUserProfileInformationAsync<TProfileModel>();
	}

	private async Task ApiClient_OnAuthProgressChanged(AuthenticationStatus status)
	{
		switch (status)
		{
			case AuthenticationStatus.AcquiredTokens:
			case AuthenticationStatus.Success:
				UpdateLoggedInStatus();
				break;
			case AuthenticationStatus.Died:
			case AuthenticationStatus.Cancelled:
			case AuthenticationStatus.TimedOut:
				ExpandLogin = false;
				UpdateLoggedInStatus();
				break;
		}
	}

	public override void Dispose()
	{
		_apiClient.OnAuthProgressChanged -= ApiClient_OnAuthProgressChanged;
		base.Dispose();
	}
}
