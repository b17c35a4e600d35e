/*
 * Ways the sign-in redirect reaches the app; Url shares HttpListener's value, so both compare
 * equal.
 */
using System.ComponentModel.DataAnnotations;

namespace ZALRIRA.ApiClients.Models.Enums;

public enum RedirectCallbackType
{
	[Display(Name = "Local Host/HTTP Listener")]
	HttpListener,
	
	[Display(Name = "Custom Protocol")]
	CustomProtocol,

	Url = HttpListener
}
