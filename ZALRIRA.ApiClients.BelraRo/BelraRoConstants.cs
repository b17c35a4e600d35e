namespace ZALRIRA.ApiClients.BelraRo;

/// <summary>
/// OAuth 2.0 / OpenID Connect names the sign-in service uses: resources under oauth2/v1/, form
/// field names and grant types (RFC 6749, RFC 7009, RFC 7636, RFC 7662).
/// </summary>
internal static class BelraRoConstants
{
	public const string UserInfoResource = "userinfo";
	public const string SignOutResource = "signout";
	/// <summary>
	/// Relative to the service root, like the refresh request's "oauth2/v1/token".
	/// </summary>
	public const string TokenResource = "oauth2/v1/token";
	public const string VerifyTokenResource = "introspect";

	public const string FormsHeaderGrantType = "grant_type";
	public const string FormsHeaderClientId = "client_id";
	public const string FormsHeaderRedirectUrl = "redirect_uri";
	public const string FormsHeaderCode = "code";
	public const string FormsHeaderCodeVerifier = "code_verifier";
	public const string FormsHeaderToken = "token";
	public const string FormsHeaderTokenType = "token_type_hint";

	public const string GrantTypeAuthCode = "authorization_code";
	public const string GrantTypeRefreshToken = "refresh_token";

	/// <summary>
	/// Token type hints for the introspection requests.
	/// </summary>
	public const string AccessToken = "access_token";
	public const string RefreshToken = "refresh_token";

	/// <summary>
	/// Placeholder index of the listening port in the redirect URL, "{0}".
	/// </summary>
	public const string PortKeyword = "0";
}

/// <summary>
/// Browser launch and messages of the BelraRo client.
/// </summary>
internal static class BelraRoLocalizer
{
	/// <summary>
	/// Opens a URL in the default browser (Windows shell URL handler).
	/// </summary>
	public const string BrowserProcessName = "rundll32";
	public const string DefaultBrowserArgumentPrefix = "url.dll,FileProtocolHandler";
	public const string DefaultBrowserArgumentSuffix = "";

	public const string AuthenticationHeaderDefaultScheme = "Bearer";

	public const string ErrorContext = "Sign-in service error: ";
	public const string NoAccessToken = "The sign-in service returned no access token.";
	public const string NoProfileToken = "The sign-in service returned no user profile.";
	public const string LoginRequired = "Sign in first.";
	public const string NoAuthenticationRequest = "There is no signed-in session to use.";
}
