using System.Text.Json.Serialization;
using ZALRIRA.ApiClients.Models.Abstract;

namespace ZALRIRA.ApiClients.BelraRo.Models.Abstract
{
	/// <summary>
	/// The BelraRo sign-in client as a service of its own.
	/// </summary>
	public interface IBelraRoClient : IApiClient
	{
	}
}

namespace ZALRIRA.ApiClients.BelraRo.Models
{
	/// <summary>
	/// Token endpoint answer (RFC 6749 section 5.1); State is filled in by the client.
	/// </summary>
	public class AuthenticationResponse : IAuthenticationResponse
	{
		[JsonPropertyName("access_token")]
		public string AccessToken { get; set; }

		[JsonPropertyName("expires_in")]
		public int ExpiresIn { get; set; }

		[JsonPropertyName("id_token")]
		public string IdToken { get; set; }

		[JsonPropertyName("refresh_token")]
		public string RefreshToken { get; set; }

		[JsonPropertyName("scope")]
		public string Scope { get; set; }

		[JsonPropertyName("token_type")]
		public string TokenType { get; set; }

		[JsonPropertyName("state")]
		public string State { get; set; }
	}

	/// <summary>
	/// Token introspection answer (RFC 7662): a revoked or expired token is not active.
	/// </summary>
	public class BlacklistResponse
	{
		[JsonPropertyName("active")]
		public bool Active { get; set; }
	}

	/// <summary>
	/// Body of the refresh-token request.
	/// </summary>
	public class RefreshTokenRequest
	{
		[JsonPropertyName("grant_type")]
		public string GrantType { get; set; }

		[JsonPropertyName("refresh_token")]
		public string RefreshToken { get; set; }
	}
}

namespace ZALRIRA.ApiClients.BelraRo.Models.Helpers
{
	public static class TaskExtensions
	{
		/// <summary>
		/// Runs the task without awaiting it; an exception goes to onException instead of being
		/// lost or ending the process.
		/// </summary>
		public static async void SafeFireAndForget(this Task task, bool continueOnCapturedContext, Action<Exception>? onException)
		{
			try
			{
				await task.ConfigureAwait(continueOnCapturedContext);
			}
			catch (Exception ex)
			{
				onException?.Invoke(ex);
			}
		}
	}
}
