/*
 * How the sign-in page is shown; Redirect has no Display name, unlike the other two.
 */
using System.ComponentModel.DataAnnotations;

namespace ZALRIRA.ApiClients.Models.Enums;

public enum SignInPresentationType
{
	[Display(Name = "Launch the default browser")]
	Browser,
	
	[Display(Name = "Use WPF Dialog with WebBrowser control")]
	Wpf,

	Redirect
}
