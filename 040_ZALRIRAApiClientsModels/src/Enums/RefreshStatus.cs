// ReSharper disable InconsistentNaming

namespace ZALRIRA.ApiClients.Models.Enums;

public enum RefreshStatus
{
	NotNeeded,
	NoRefreshToken,
	Blacklisted,
	Failed,
	Succeeded,
	/// <summary>
	/// Only five distinct values exist; these later names reuse NotNeeded, Blacklisted or
	/// Succeeded, so they compare equal to them.
	/// </summary>
	NoRefreshNeeded = NotNeeded,
	NoOperationNeeded = NotNeeded,
	TokenBlacklisted = Blacklisted,
	RefreshAfterReload = Succeeded,
	Success = Succeeded
}
