/*
 * Progress and outcome codes for sign-in; None is 0 and so is the default value.
 */
using System.ComponentModel.DataAnnotations;

// ReSharper disable InconsistentNaming

namespace ZALRIRA.ApiClients.Models.Enums;

public enum AuthenticationStatus
{
	None,

	NoContent,

	ReceivedHpidResponse,

	Success,

	TimedOut,

	Cancelled,

	Initialized,

	AcquiredTokens,

	Died
}
