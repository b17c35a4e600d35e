/*
 * Sign-in flows a client can use; only the first four carry Display names for selection lists, and
 * the rest have none.
 */
using System.ComponentModel.DataAnnotations;

namespace ZALRIRA.ApiClients.Models.Enums;

public enum SignInType
{
	[Display(Name = "Public Client with PKCE")]
	PublicClientWithPkce,

	[Display(Name = "Implicit Flow")]
	ImplicitFlow,
	
	[Display(Name = "Authorization Code Flow")]
	AuthCodeFlow,

	[Display(Name = "Authorization Code Flow with PKCE")]
	AuthCodeWithPkce,

	OCPortalRightClick,

	PKCEFlow,

	ApiKey,

	MicrosoftAuthenticationClient
}
