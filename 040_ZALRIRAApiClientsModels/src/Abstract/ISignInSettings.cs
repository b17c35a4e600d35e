/*
 * Chooses how sign-in runs, including flow type, presentation and redirect callback, plus an
 * optional listening port and a read-only current state value.
 */
using ZALRIRA.ApiClients.Models.Enums;

namespace ZALRIRA.ApiClients.Models.Abstract;

public interface ISignInSettings
{
	SignInType             SignInType             { get; set; }
	SignInPresentationType SignInPresentationType { get; set; }
	RedirectCallbackType   RedirectCallbackType   { get; set; }

	string CurrentState { get; }

	int? RedirectUrlListeningPort { get; set; }
	void GenerateNewSate();
}
