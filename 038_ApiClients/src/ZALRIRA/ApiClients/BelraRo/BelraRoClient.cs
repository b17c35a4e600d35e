/*
 * Signs a user in through a browser-based OAuth authorization-code flow with PKCE and then calls
 * the authenticated user-info endpoint. LaunchSignIn starts a local listener, builds the auth URL
 * (which also creates the code verifier) and opens the browser. The listener's callback handler
 * checks the returned state and trades the code for tokens, and ProcessAuthResponse then builds a
 * bearer-token HttpClient and probes it. Profile calls first run RefreshTokenIfNeeded, which
 * checks both tokens against a verify endpoint before refreshing. Most methods dereference
 * CurrentSignInSettings with '!', so SetSignInSettings, GetAuthUrl or LaunchSignIn must run before
 * the callback, token exchange or sign-out paths.
 */
namespace ZALRIRA.ApiClients.BelraRo;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using global::ApiClients.BelraRo;
using global::Localizations;
using ZALRIRA.ApiClients.Models;
using ZALRIRA.ApiClients.Models.Abstract;
using ZALRIRA.ApiClients.Models.Enums;
using ZALRIRA.ApiClients.BelraRo.Localizations;
using ZALRIRA.ApiClients.BelraRo.Models;
using ZALRIRA.ApiClients.BelraRo.Models.Abstract;

/// <summary>
/// BelraRo implementation of IApiClient.
/// </summary>
public class BelraRoClient
	: IApiClient, IBelraRoClient, IDisposable
{
	#region Properties & Fields - Public

	/// <inheritdoc cref="IApiClient.OnAuthProgressChanged"/>
	public event Func<AuthenticationStatus, Task>? OnAuthProgressChanged;

	/// <inheritdoc cref="IApiClient.IsAuthorized"/>
	public bool IsAuthorized => !string.IsNullOrWhiteSpace(this._belraRoAuthedHttpClient?.DefaultRequestHeaders.Authorization?.Parameter);

	#endregion

	#region Properties & Fields - Non-Public

	/// <summary>
	/// Raised by the public ProcessAuthResponse with each new token response, before scope and
	/// expiry are stored; being protected, only derived classes can attach handlers.
	/// </summary>
	protected event Func<IAuthenticationResponse, Task>? OnAuthenticationTokenChanged;

	/// <summary>
	/// Used when the settings' LoginBaseAddress is null, empty or whitespace.
	/// </summary>
	private const string _defaultBaseAddress = "https://login.example";
	/// <summary>
	/// The settings' LoginBaseAddress, else the built-in address.
	/// </summary>
	private readonly string _baseAddress;

	/// <summary>
	/// Unauthenticated client for the token, verify and refresh calls; it is created once in the
	/// constructor and never replaced.
	/// </summary>
	private readonly HttpClient _httpClient;
	/// <summary>
	/// Carries the bearer header. It stays null until a token response is processed and becomes
	/// null again after sign-out; IsAuthorized reads its header parameter.
	/// </summary>
	private HttpClient? _belraRoAuthedHttpClient = null;

	/// <summary>
	/// Relative paths are resolved against the client's base address; a resource "x" becomes
	/// "oauth2/v1/x".
	/// </summary>
	private const string _baseApiPattern = "oauth2/v1/{0}";
	private readonly ApiClientSettings<IApiClient> _belraRoSettings;
	private string? _currentScope = null;
	private string? _userId = null;
	/// <summary>
	/// Set only from a token-endpoint response; RefreshTokenIfNeeded needs it and reads its refresh
	/// token, while BelraRoAuthListener_OnCompleted does not update it.
	/// </summary>
	private IAuthenticationResponse? _currentAuthResponse = null;

	/// <summary>
	/// UTC time.
	/// </summary>
	private DateTime? _currentExpiry = null;

	/// <summary>
	/// Passed to most requests so SignOutAsync can cancel them; it is replaced after cancelling,
	/// because a cancelled source cannot be reset.
	/// </summary>
	private CancellationTokenSource _forceCancellationTokenSource = new CancellationTokenSource();
	protected readonly BelraRoAuthListener _authListener;

	// [https://learn.microsoft.com/en-us/azure/active-directory-b2c/authorization-code-flow]
	private const string _authEndpointTempate = "{7}/oauth2/v1/auth?client_id={0}&response_type={1}&redirect_uri={2}&scope={3}&state={4}&config_id={5}&nonce={6}";
	/// <summary>
	/// Built once when the type is initialized; TestOauthTokenAsync formats the same path itself.
	/// </summary>
	private static readonly string _profileEndpoint = string.Format(_baseApiPattern, BelraRoConstants.UserInfoResource);
	private const string _pkceQueryParameters = "&code_challenge={0}&code_challenge_method={1}";
	private const string _challengeMethod = "S256";
	private const string _authCodeResponseType = "code"; // Authentication Code Bearer Token
	private const string _implicitResponseType = "token"; // Implicit Bearer Token
	private const string _authCodeScope = "openid";
	private const string _implicitScope = "openid";
	private const string _pkceConfigId = "YOUR_PKCE_CONFIG_ID";

	/// <summary>
	/// Written by GetAuthUrl for code-flow sign-in types and sent by GetOauthAccessTokenAsync, so
	/// the token exchange only carries the matching verifier if GetAuthUrl ran first for that
	/// sign-in.
	/// </summary>
	private string _codeVerifier = string.Empty;

	/// <summary>
	/// Placeholders: {0} client id, {1} redirect URL (used twice), {2} state.
	/// </summary>
	private static readonly string _signoutEndpointPattern = string.Format(_baseApiPattern, BelraRoConstants.SignOutResource) + "?client_id={0}&scope=openid&redirect_uri={1}&state={2}&post_sign_out_redirect_uri={1}";

	#endregion

	#region Constructors, Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="BelraRoClient" /> class.
	/// </summary>
	/// <param name="belraRoSettings">The belraro settings.</param>
	/// <param name="localizerContext">The localizer context.</param>
	public BelraRoClient(ApiClientSettings<IApiClient> belraRoSettings, BelraRoLocalizerContext localizerContext)
	{
		this._belraRoSettings = belraRoSettings;
		// A blank LoginBaseAddress falls back to the built-in address; both clients share this
		// base.
		this._baseAddress = string.IsNullOrWhiteSpace(belraRoSettings.LoginBaseAddress) ? _defaultBaseAddress : belraRoSettings.LoginBaseAddress;
		this._httpClient = new HttpClient { BaseAddress = new Uri(this._baseAddress) };
		// The listener's port comes from ListenerPrefix and is later copied into the sign-in
		// settings by LaunchSignIn.
		this._authListener = new BelraRoAuthListener(localizerContext, belraRoSettings.ListenerPrefix);
		// These three subscriptions are undone in Dispose; a new handler added here needs a
		// matching removal there.
		this._authListener.OnProgressChanged += this.BelraRoAuthListener_OnProgressChanged;
		this._authListener.OnRequestReceived += this.BelraRoAuthListener_OnAuthRequestReceived;
		this._authListener.OnCompleted += this.BelraRoAuthListener_OnCompleted;
	}

	#endregion

	#region Methods - Public

	/// <inheritdoc cref="IApiClient.LaunchSignIn(ISignInSettings)"/>
	public void LaunchSignIn(ISignInSettings signInSettings)
	{
		// The port is stored before the URL is built, so GetRedirectUrl can insert it into the
		// redirect URL.
		signInSettings.RedirectUrlListeningPort = this._authListener.UsedPort;
		// Listening starts before the browser opens, so the redirect cannot arrive before the
		// listener is ready; the listener gets a two-minute window.
		this._authListener.StartListening(TimeSpan.FromMinutes(2));
		// GetAuthUrl(signInSettings) also makes these settings current and generates a fresh code
		// verifier.
		ProcessStartInfo startInfo = new ProcessStartInfo(BelraRoLocalizer.BrowserProcessName, $"{BelraRoLocalizer.DefaultBrowserArgumentPrefix} {this.GetAuthUrl(signInSettings)}"+BelraRoLocalizer.DefaultBrowserArgumentSuffix) { CreateNoWindow = true };
		new Process { StartInfo = startInfo }.Start();
	}

	/// <summary>
	/// Forwards the completion status, then adopts the response's token only when its State matches
	/// the current sign-in's state.
	/// </summary>
	private Task BelraRoAuthListener_OnCompleted(AuthCompletedEventArgs eventArgs)
	{
		this.OnAuthProgressChanged?.Invoke(eventArgs.Status);

		IAuthenticationResponse? authResponse = eventArgs.AuthResponse;

		// Failed or cancelled completions arrive without a response; only the status is forwarded.
		if (authResponse is null)
		{
			return Task.CompletedTask;
		}

		// A response carrying another sign-in's state is dropped and leaves the current client
		// untouched.
		if (authResponse.State != this._belraRoSettings.CurrentSignInSettings!.CurrentState)
		{
			return Task.CompletedTask;
		}

		this._belraRoAuthedHttpClient = new HttpClient { BaseAddress = new Uri(_baseAddress) };

		this._belraRoAuthedHttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(authResponse.TokenType ?? BelraRoLocalizer.AuthenticationHeaderDefaultScheme, authResponse.AccessToken);
		this._currentScope = authResponse.Scope;
		// ExpiresIn is in seconds: a value of 3600 sets the expiry one hour after the current UTC
		// time.
		this._currentExpiry = DateTime.UtcNow + TimeSpan.FromSeconds(authResponse.ExpiresIn);

		return this.TestOauthTokenAsync();
	}

	private Task BelraRoAuthListener_OnProgressChanged(AuthenticationStatus status)
	{
		this.OnAuthProgressChanged?.Invoke(status);
		return Task.CompletedTask;
	}

	private async Task BelraRoAuthListener_OnAuthRequestReceived(HttpListenerRequest request)
	{
		try
		{
			// Compares the first path segment in lower case with CallbackResource:
			// "/Callback?code=x" splits into "Callback" and "code=x", so the segment becomes
			// "callback".
			if (!string.IsNullOrWhiteSpace(request.RawUrl) && request.Url?.PathAndQuery.TrimStart('/').Split(new char[] { '/', '?' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault()?.ToLower() == this._belraRoSettings.CallbackResource)
			{
				if (request.HttpMethod == HttpMethod.Get.Method)
				{
					// Requires CurrentSignInSettings to be set; a null here throws
					// NullReferenceException.
					switch (this._belraRoSettings.CurrentSignInSettings!.SignInType)
					{
						case SignInType.OCPortalRightClick:
						case SignInType.MicrosoftAuthenticationClient:
							// The code is exchanged only when the state query value matches and a
							// code is present; otherwise the request is ignored.
							if (request.QueryString["state"] == this._belraRoSettings.CurrentSignInSettings.CurrentState && !string.IsNullOrWhiteSpace(request.QueryString["code"]))
							{
								await this.GetOauthAccessTokenAsync(request.QueryString["code"]!);
							}
							break;
						// These sign-in types cannot receive a code at this callback and throw
						// NotSupportedException.
						case SignInType.ImplicitFlow:
						case SignInType.ApiKey:
						case SignInType.PKCEFlow:
							throw new System.NotSupportedException($"SignInType {this._belraRoSettings.CurrentSignInSettings.SignInType} is not currently supported.");
						default:
							throw new ArgumentException($"{Localizer.Missing}{LocalizerEx.English}SignInType {this._belraRoSettings.CurrentSignInSettings.SignInType}{Localizer.Invalid}{LocalizerEx.Parameter}");
					}
				}
				else if (request.HasEntityBody)
				{
					try
					{
						using Stream body = request.InputStream;
						using StreamReader reader = new StreamReader(body, request.ContentEncoding);
						string test = await reader.ReadToEndAsync();
					}
					catch (Exception)
					{
					}
				}
			}
		}
		catch (Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// Exchanges an authorization code for tokens. The user id is cleared first, so a failed
	/// exchange leaves no identity from the previous session.
	/// </summary>
	public async Task GetOauthAccessTokenAsync(string authCode)
	{
		this._userId = null;

		// The redirect URL goes unencoded because FormUrlEncodedContent encodes values itself; the
		// verifier must be the one whose challenge was sent in the auth URL.
		HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Post, BelraRoConstants.TokenResource)
		{
			Content = new FormUrlEncodedContent(new Dictionary<string, string>
			{
				{ BelraRoConstants.FormsHeaderGrantType, BelraRoConstants.GrantTypeAuthCode },
				{ BelraRoConstants.FormsHeaderClientId, this._belraRoSettings.ClientId! },
				{ BelraRoConstants.FormsHeaderRedirectUrl, this.GetRedirectUrl(false) },
				{ BelraRoConstants.FormsHeaderCode, authCode! },
				{ BelraRoConstants.FormsHeaderCodeVerifier, this._codeVerifier }
			})
		};

		try
		{
			// Sent on the unauthenticated client; SignOutAsync's cancellation also aborts it.
			HttpResponseMessage resp = await this._httpClient.SendAsync(requestMessage, this._forceCancellationTokenSource.Token);

			await this.ProcessAuthResponse(resp);
		}
		catch (Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// A non-success status throws before any state changes. A body without an access token throws
	/// after _currentAuthResponse has already been replaced.
	/// </summary>
	private async Task ProcessAuthResponse(HttpResponseMessage resp)
	{
		if (!resp.IsSuccessStatusCode)
		{
			throw new HttpRequestException($"{(BelraRoLocalizer.ErrorContext)}{resp.StatusCode} {resp.ReasonPhrase}");
		}

		this._currentAuthResponse = await resp.Content.ReadFromJsonAsync<AuthenticationResponse>(this._forceCancellationTokenSource.Token);

		if (string.IsNullOrWhiteSpace(this._currentAuthResponse?.AccessToken))
		{
			throw new JsonException(BelraRoLocalizer.NoAccessToken);
		}

		// The token response carries no state of its own, so the current one is copied in. Any
		// later comparison against CurrentState, as in BelraRoAuthListener_OnCompleted, then
		// matches.
		this._currentAuthResponse.State = this._belraRoSettings.CurrentSignInSettings!.CurrentState;

		await this.ProcessAuthResponse(this._currentAuthResponse);
	}

	/// <summary>
	/// Adopts a token response in this order: new authed client, token-changed event, scope and
	/// expiry, listener notification, then a token probe that sets the user id.
	/// </summary>
	public async Task ProcessAuthResponse(IAuthenticationResponse authResponse)
	{
		// A new client replaces the previous one, so every later request carries this token.
		this._belraRoAuthedHttpClient = new HttpClient { BaseAddress = new Uri(_baseAddress) };
		this._belraRoAuthedHttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(authResponse.TokenType ?? BelraRoLocalizer.AuthenticationHeaderDefaultScheme, authResponse.AccessToken);

		// Awaited, so an exception from a subscriber stops the remaining steps and the expiry
		// stays unchanged.
		await this.RaiseAuthenticationTokenChanged(authResponse);

		this._currentScope = authResponse.Scope;
		this._currentExpiry = DateTime.UtcNow + TimeSpan.FromSeconds(authResponse.ExpiresIn);

		// Reports AcquiredTokens through the listener, together with the response.
		this._authListener.NotifyCompleted(new AuthCompletedEventArgs
		{
			AuthResponse = authResponse,
			Status = AuthenticationStatus.AcquiredTokens
		});

		await this.TestOauthTokenAsync();
	}

	/// <summary>
	/// Returns a completed task when nothing is subscribed; with several subscribers, invoking the
	/// multicast delegate returns only the last handler's task.
	/// </summary>
	private Task RaiseAuthenticationTokenChanged(IAuthenticationResponse authResponse)
	{
		if (this.OnAuthenticationTokenChanged is null)
		{
			return Task.CompletedTask;
		}

		return this.OnAuthenticationTokenChanged(authResponse);
	}

	/// <inheritdoc cref="IApiClient.GetUserProfileInformationAsync"/>
	public async Task<IUserProfileModel> GetUserProfileInformationAsync()
	{
		// A null result becomes a JsonException, so callers never receive null.
		BelraRoUserProfileModelDetails? resp = await this.GetUserDetailsAsync() ?? throw new JsonException(BelraRoLocalizer.NoProfileToken);

		return resp;
	}

	/// <inheritdoc cref="IApiClient.GetUserProfileInformationAsync{TProfileModel}()"/>
	public async Task<UserProfileModelBase<TProfileModel>> GetUserProfileInformationAsync<TProfileModel>()
		where TProfileModel : class, new()
	{
		BelraRoUserProfileModelDetails? resp = await this.GetUserDetailsAsync();

		BelraRoUserProfileModel<BelraRoUserProfileModelDetails>? profileModel = resp is null ? null : new(resp);

		if (this._userId == null)
		{
			// The user id is filled only when unset, here from the model's Id, whereas
			// TestOauthTokenAsync uses IdpId.
			this._userId = profileModel?.Id;
		}

		return profileModel as UserProfileModelBase<TProfileModel> ?? throw new JsonException(BelraRoLocalizer.NoProfileToken);
	}

	/// <summary>
	/// Gets the user details async.
	/// </summary>
	/// <returns></returns>
	private async Task<BelraRoUserProfileModelDetails?> GetUserDetailsAsync()
	{
		// Throws NullReferenceException when no token response is held; the returned RefreshStatus
		// is not inspected, so a refusal to refresh still leads to the request below.
		await this.RefreshTokenIfNeeded();

		HttpRequestMessage? requestMessage = null;
		if (this._belraRoAuthedHttpClient is null)
		{
			throw new HttpRequestException(BelraRoLocalizer.LoginRequired);
		}

		requestMessage = new HttpRequestMessage(HttpMethod.Get, _profileEndpoint);

		HttpResponseMessage resp = await this._belraRoAuthedHttpClient.SendAsync(requestMessage, this._forceCancellationTokenSource.Token);

		if (!resp.IsSuccessStatusCode)
		{
			throw new HttpRequestException($"{(BelraRoLocalizer.ErrorContext)}{resp.StatusCode} {resp.ReasonPhrase}");
		}

		// A null JSON body becomes a JsonException.
		BelraRoUserProfileModelDetails? profileResp = await resp.Content.ReadFromJsonAsync<BelraRoUserProfileModelDetails>(this._forceCancellationTokenSource.Token) ?? throw new JsonException(BelraRoLocalizer.NoProfileToken);
		return profileResp;
	}

	/// <inheritdoc cref="IApiClient.SignOutAsync"/>
	public async Task SignOutAsync()
	{
		// Cleared even when no client exists.
		this._userId = null;
		if (this._belraRoAuthedHttpClient is not null)
		{
			try
			{
				// An exception from the sign-out call propagates and skips the cleanup below, so
				// the authed client stays in place.
				HttpResponseMessage resp = await this._belraRoAuthedHttpClient.PostAsync(string.Format(_signoutEndpointPattern, this._belraRoSettings.ClientId, this.GetRedirectUrl(false), this._belraRoSettings.CurrentSignInSettings!.CurrentState), null);
			}
			catch (Exception)
			{
				throw;
			}

			// Cancels in-flight requests first, then drops the client and creates a fresh source
			// so later requests do not start already cancelled.
			this._forceCancellationTokenSource.Cancel();
			this._belraRoAuthedHttpClient.Dispose();
			this._belraRoAuthedHttpClient = null;
			this._forceCancellationTokenSource = new CancellationTokenSource();
			this._belraRoAuthedHttpClient = null;
		}
	}

	/// <summary>
	/// Probes the user-info endpoint with the current client and stores IdpId as the user id; any
	/// failure clears the id instead of throwing.
	/// </summary>
	private async Task TestOauthTokenAsync()
	{
		if (this._belraRoAuthedHttpClient is null)
		{
			this._userId = null;
			return;
		}

		try
		{
			BelraRoUserProfileModelDetails? profile = await this._belraRoAuthedHttpClient.GetFromJsonAsync<BelraRoUserProfileModelDetails>(
				string.Format(_baseApiPattern, BelraRoConstants.UserInfoResource), this._forceCancellationTokenSource.Token);

			this._userId = profile?.IdpId;
		}
		catch (Exception)
		{
			this._userId = null;
		}
	}

	/// <summary>
	/// Sets the sign in settings.
	/// </summary>
	/// <param name="signInSettings">The sign in settings.</param>
	public void SetSignInSettings(ISignInSettings signInSettings)
	{
		// Later calls such as GetRedirectUrl and the callback handler read these settings.
		this._belraRoSettings.CurrentSignInSettings = signInSettings;
	}

	#endregion

	#region Methods - Non-Public

	/// <summary>
	/// Throws when no authenticated session exists. Otherwise it returns NoRefreshToken,
	/// NoRefreshNeeded or TokenBlacklisted, or refreshes and returns RefreshAfterReload.
	/// </summary>
	protected async Task<RefreshStatus> RefreshTokenIfNeeded()
	{
		if (this._httpClient is null || this._belraRoAuthedHttpClient is null ||
		    this._currentAuthResponse is null || string.IsNullOrWhiteSpace(this._currentAuthResponse?.AccessToken))
		{
			throw new NullReferenceException(BelraRoLocalizer.NoAuthenticationRequest);
		}

		if (string.IsNullOrWhiteSpace(this._currentAuthResponse.RefreshToken))
		{
			return RefreshStatus.NoRefreshToken;
		}

		// Subtracting a negative 30 seconds gives now + 30s. An expiry five minutes ahead returns
		// NoRefreshNeeded; one 20 seconds ahead, or no expiry at all, goes on to refresh.
		if (this._currentExpiry.HasValue && this._currentExpiry.Value > DateTime.UtcNow - TimeSpan.FromSeconds(- 30))
		{
			return RefreshStatus.NoRefreshNeeded;
		}

		try
		{
			// Check tokens against blacklist
			HttpRequestMessage accessCheck = new HttpRequestMessage(
				HttpMethod.Post,
				string.Format(_baseApiPattern, BelraRoConstants.VerifyTokenResource))
			{
				Content = new FormUrlEncodedContent([
					new KeyValuePair<string,string>(BelraRoConstants.FormsHeaderToken, this._currentAuthResponse.AccessToken),
					new KeyValuePair<string,string>(BelraRoConstants.FormsHeaderTokenType, BelraRoConstants.AccessToken)
				])
			};
			// Same verify endpoint as the access check, but with the refresh token and its type
			// hint.
			HttpRequestMessage refreshCheck = new HttpRequestMessage(
				HttpMethod.Post,
				string.Format(_baseApiPattern, BelraRoConstants.VerifyTokenResource))
			{
				Content = new FormUrlEncodedContent([
					new KeyValuePair<string,string>(BelraRoConstants.FormsHeaderToken, this._currentAuthResponse.RefreshToken),
					new KeyValuePair<string,string>(BelraRoConstants.FormsHeaderTokenType, BelraRoConstants.RefreshToken)
				])
			};

			// Both checks are sent at once on the unauthenticated client, and both share the
			// sign-out cancellation token.
			Task<HttpResponseMessage>[] tokenTasks = [
				this._httpClient.SendAsync(accessCheck, this._forceCancellationTokenSource.Token),
				this._httpClient.SendAsync(refreshCheck, this._forceCancellationTokenSource.Token)
			];

			await Task.WhenAll(tokenTasks);

			// Both tasks have completed after WhenAll, so Result returns at once.
			HttpResponseMessage accessResponse = tokenTasks[0].Result;
			HttpResponseMessage refreshResponse = tokenTasks[1].Result;

			// Any non-success status from either check counts as blacklisted.
			if (!accessResponse.IsSuccessStatusCode || !refreshResponse.IsSuccessStatusCode)
			{
				return RefreshStatus.TokenBlacklisted;
			}

			// A null body counts as inactive; Active false means the token is treated as
			// blacklisted.
			BlacklistResponse accessBlacklistResp = await accessResponse.Content.ReadFromJsonAsync<BlacklistResponse>(this._forceCancellationTokenSource.Token) ?? new BlacklistResponse { Active = false };
			bool isBlacklisted = !accessBlacklistResp.Active;
			// The refresh-token body is read only when the access token is still active.
			if (!isBlacklisted)
			{
				BlacklistResponse refreshBlacklistResp = await refreshResponse.Content.ReadFromJsonAsync<BlacklistResponse>(this._forceCancellationTokenSource.Token) ?? new BlacklistResponse { Active = false };
				isBlacklisted = !refreshBlacklistResp.Active;
			}

			if (isBlacklisted)
			{
				return RefreshStatus.TokenBlacklisted;
			}

			// Posts a JSON body with the refresh grant type and the stored refresh token.
			HttpResponseMessage refreshTokenResponse = await this._httpClient.PostAsJsonAsync(string.Format(_baseApiPattern, "token"), new RefreshTokenRequest {GrantType = BelraRoConstants.GrantTypeRefreshToken, RefreshToken = this._currentAuthResponse.RefreshToken }, this._forceCancellationTokenSource.Token);

			// Replaces the stored response and authed client and fires the token-changed event; a
			// failure here is caught below.
			await this.ProcessAuthResponse(refreshTokenResponse);

			return RefreshStatus.RefreshAfterReload;
		}
		catch (Exception)
		{
			// Any exception, including a failed refresh, is reported as TokenBlacklisted instead
			// of being thrown.
			return RefreshStatus.TokenBlacklisted;
		}
	}

	/// <inheritdoc cref="IApiClient.GetAuthUrl(ISignInSettings, string?)"/>
	public string GetAuthUrl(ISignInSettings signInSettings, string? overrideScope = null)
	{
		// Makes these settings current before the URL is built from them.
		this._belraRoSettings.CurrentSignInSettings = signInSettings;

		return this.GetAuthUrl(overrideScope);
	}

	/// <inheritdoc cref="IApiClient.GetAuthUrl(string?)"/>
	public string GetAuthUrl(string? overrideScope = null)
	{
		// nonce is the current UTC ticks
		StringBuilder sbAuthEndpoint = new StringBuilder(string.Format(_authEndpointTempate, this._belraRoSettings.ClientId, this.GetResponseType(), this.GetRedirectUrl(),
			string.IsNullOrWhiteSpace(overrideScope) ? this.GetScope() : overrideScope, this._belraRoSettings.CurrentSignInSettings!.CurrentState, BelraRoClient._pkceConfigId, DateTime.UtcNow.Ticks, this._baseAddress.TrimEnd('/')));

		// For code-flow types, a new verifier replaces any earlier one and its S256 challenge is
		// appended; ImplicitFlow and ApiKey URLs get no PKCE parameters.
		if (this._belraRoSettings.CurrentSignInSettings!.SignInType == SignInType.OCPortalRightClick || this._belraRoSettings.CurrentSignInSettings!.SignInType == SignInType.PKCEFlow || this._belraRoSettings.CurrentSignInSettings!.SignInType == SignInType.MicrosoftAuthenticationClient)
		{
			// Length 54 yields a 54-character verifier; see GenerateCodeVerifier.
			this._codeVerifier = GenerateCodeVerifier(54);
			sbAuthEndpoint.Append(string.Format(_pkceQueryParameters, ComputeCodeChallenge(this._codeVerifier), _challengeMethod));
		}

		return sbAuthEndpoint.ToString();
	}

	private string GetResponseType()
	{
		// ApiKey also maps to the code response type here, though the callback handler rejects it.
		switch (this._belraRoSettings.CurrentSignInSettings!.SignInType)
		{
			case SignInType.OCPortalRightClick:
			case SignInType.ApiKey:
			case SignInType.PKCEFlow:
			case SignInType.MicrosoftAuthenticationClient:
				return _authCodeResponseType;
			case SignInType.ImplicitFlow:
				return _implicitResponseType;
			default:
				throw new ArgumentException($"{(Localizer.Invalid)}{LocalizerEx.English}SignInType {this._belraRoSettings.CurrentSignInSettings!.SignInType} {Localizer.Type}{LocalizerEx.English}{Localizer.Not}{LocalizerEx.English} supported.");
		}
	}

	/// <inheritdoc cref="IApiClient.GetRedirectUrl(bool)"/>
	public string GetRedirectUrl(bool urlEncoded = true)
	{
		// Any other callback type throws ArgumentException.
		string redirectUrl = this._belraRoSettings.CurrentSignInSettings!.RedirectCallbackType switch
		{
			RedirectCallbackType.Url => this._belraRoSettings.RedirectToUrl!,
			RedirectCallbackType.CustomProtocol => this._belraRoSettings.RedirectToProtocol!,
			_ => throw new ArgumentException($"{(Localizer.Missing)}{LocalizerEx.English}RedirectCallbackType {this._belraRoSettings.CurrentSignInSettings!.RedirectCallbackType}{Localizer.Invalid}{LocalizerEx.Parameter}")
		};

		// When a port is known and the template holds the port placeholder, string.Format fills
		// it. Otherwise a ":" followed by the placeholder is removed, so the URL has no explicit
		// port.
		if (this._belraRoSettings.CurrentSignInSettings.RedirectUrlListeningPort.HasValue && redirectUrl.Contains($"{{{(BelraRoConstants.PortKeyword)}}}"))
		{
			redirectUrl = string.Format(redirectUrl, this._belraRoSettings.CurrentSignInSettings!.RedirectUrlListeningPort);
		}
		else
		{
			redirectUrl = redirectUrl.Replace($":{{{BelraRoConstants.PortKeyword}}}", string.Empty);
		}

		// The encoded form goes into the auth URL's query string; the token exchange and sign-out
		// pass false.
		return urlEncoded ? WebUtility.UrlEncode(redirectUrl) : redirectUrl;
	}

	/// <summary>
	/// Any sign-in type outside these five throws ArgumentException.
	/// </summary>
	private string GetScope()
	{
		return this._belraRoSettings.CurrentSignInSettings!.SignInType switch
		{
			SignInType.OCPortalRightClick or SignInType.ApiKey or SignInType.PKCEFlow or SignInType.MicrosoftAuthenticationClient => _authCodeScope,
			SignInType.ImplicitFlow => _implicitScope,
			_ => throw new ArgumentException($"{(Localizer.Invalid)}{LocalizerEx.English}SignInType {this._belraRoSettings.CurrentSignInSettings!.SignInType}{Localizer.Parameter}")
		};
	}

	/// <summary>
	/// Generates a cryptographically random code verifier of the specified length.
	/// </summary>
	private static string GenerateCodeVerifier(int length)
	{
		// Draws 43 extra bytes so the Base64 text is long enough. For length 54: 97 bytes encode
		// to 132 characters, trimming "==" leaves 130, and the substring keeps 54; any length
		// below 43 is raised to 43.
		byte[] randomBytes = new byte[length + 43];
		System.Security.Cryptography.RandomNumberGenerator.Fill(randomBytes);

		string verifier = Convert.ToBase64String(randomBytes)
			// RFC 7636 says the code verifier “MUST NOT contain” the characters =, +, or /. It allows the characters [A-Z], [a-z], [0-9], '-', '_', '.', and '~'.
			.TrimEnd('=')
			.Replace('+', '-')
			.Replace('/', '_');

		// Trim to exact length
		return verifier.Substring(0, Math.Max(43, Math.Min(length, verifier.Length)));
	}

	/// <summary>
	/// Computes the S256 code challenge from a code verifier.
	/// </summary>
	/// <param name="codeVerifier"></param>
	/// <returns></returns>
	private static string ComputeCodeChallenge(string codeVerifier)
	{
		// SHA-256 of the verifier's UTF-8 bytes gives 32 bytes, which encode to 44 Base64
		// characters with one "=", so the challenge is 43 characters.
		byte[] hash = System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes(codeVerifier));

		return Convert.ToBase64String(hash)
			// RFC 7636 says the code verifier “MUST NOT contain” the characters =, +, or /. It allows the characters [A-Z], [a-z], [0-9], '-', '_', '.', and '~'.
			.TrimEnd('=')
			.Replace('+', '-')
			.Replace('/', '_');
	}

	/// <summary>
	/// Dispose of BelraRo object
	/// </summary>
	public virtual void Dispose()
	{
		// Handlers are detached before the listener is disposed; the two HttpClients are not
		// disposed here.
		this._authListener.OnProgressChanged -= this.BelraRoAuthListener_OnProgressChanged;
		this._authListener.OnRequestReceived -= this.BelraRoAuthListener_OnAuthRequestReceived;
		this._authListener.OnCompleted -= this.BelraRoAuthListener_OnCompleted;
		this._authListener.Dispose();
	}

	#endregion
}
