/*
 * Observable sign-in state for a user interface, raising property change notifications. Its
 * members start sign-in through a dialog or the browser, refresh the logged-in flag and sign out.
 * They also read the profile, where the generic form takes extra ProfileAttributeType values.
 * Handlers of OnSignInRequested return a string or null, and handlers of OnSignOut run
 * asynchronously.
 */
using System.ComponentModel;
using ZALRIRA.ApiClients.Models.Abstract;
using ZALRIRA.ApiClients.Models.Enums;
// ReSharper disable UnusedAutoPropertyAccessor.Global

namespace ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;

public interface ILoginState : INotifyPropertyChanging, INotifyPropertyChanged, IDisposable
{
	ISignInSettings    SignInSettings      { get; set; }
	bool                  ExpandLogin         { get; set; }
	bool                  LoggedIn            { get; }
	IUserProfileModel?    UserProfile         { get; }

	event Func<Task<string?>> OnSignInRequested;
	event Func<Task> OnSignOut;

	Task DoSignInAsync();
	Task<UserProfileModelBase<TProfileModel>?> 
		GetUserProfileAsync<TProfileModel>(IEnumerable<ProfileAttributeType>? additionalAttributes = null)
		where TProfileModel : class, new();
	Task       SignInUsingWpfDialogAsync();
	Task       SignInUsingBrowserAsync();
	void       UpdateLoggedInStatus();
	Task       SignOutAsync();
	Task<IUserProfileModel?> GetUserProfileAsync();
}
