/*
 * Drives the header sign-in control: a click signs in when the user is logged out, or toggles a
 * dropdown of profile and sign-out options when logged in. It subscribes to change events on the
 * login, preferences, test and UI state objects, re-renders when a listed property changes, and
 * records changes to LoggedIn with the event tracker. UiState.PreventNav blocks every action, and
 * Disabled also turns true while tests run. Menu actions close the dropdown, render, wait briefly,
 * and then navigate, sign out or sign in. Handlers attached in OnInitialized are removed in
 * Dispose.
 */
using ZALRIRA.SharedLib.Extensions;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ApiClients.Abstractions.Models;
#pragma warning disable S6934

namespace ZALRIRA.SharedComponents.ApplicationSpecific.LoginDisplayComponents;

/// <summary>
/// Renders logic to either display dropdown with login and logout options in.
/// </summary>
public partial class LoginDisplay : ComponentBase, IDisposable
{
    private ElementReference _profileWrapper;

    [Inject, AllowNull]
    private ILoginState<IMethoneClient> LoginState { get; set; }

    [Inject, AllowNull]
    private IPreferencesState PreferencesState { get; set; }

    [Inject, AllowNull]
    private ITestState TestState { get; set; }

    [Inject, AllowNull]
    private NavigationManager NavigationManager { get; set; }

    private string SignInDisplayText => LoginDisplayMenuItem.LoginVerb.GetDisplayName(SharedLocalizerService);

    private string ProfileDisplayText => LoginDisplayMenuItem.ManageProfile.GetDisplayName(SharedLocalizerService);

    private string SignOutDisplayText => LoginDisplayMenuItem.SignOut.GetDisplayName(SharedLocalizerService);

    /// <summary>
    /// Only these names trigger a re-render; they are compared as plain strings, so a matching name
    /// raised by any of the four subscribed states counts.
    /// </summary>
    private readonly string[] _refreshProperties =
        [
            nameof(ILoginState.LoggedIn),
            nameof(ILoginState.ExpandLogin),
            nameof(IPreferencesState.Theme),
            nameof(ITestState.TestsRunning),
            nameof(IUiState.PreventNav),
            nameof(IPreferencesState.ToolLocale),
            nameof(ILoginState.UserProfile),
        ];

    private bool Disabled => UiState.PreventNav || TestState.TestsRunning;

    protected override void OnInitialized()
    {
        // Assigned on every initialization, replacing any sign-in settings the shared login state
        // already held.
        LoginState.SignInSettings = new SignInSettings
        {
            SignInPresentationType = ZALRIRA.ApiClients.Models.Enums.SignInPresentationType.Redirect,
            SignInType = ZALRIRA.ApiClients.Models.Enums.SignInType.MicrosoftAuthenticationClient,
        };
        LoginState.PropertyChanged += StateChanged;
        PreferencesState.PropertyChanged += StateChanged;
        TestState.PropertyChanged += StateChanged;
        UiState.PropertyChanged += StateChanged;
    }

    /// <summary>
    /// Receives every property change from all four states; a LoggedIn change both re-renders,
    /// because it is listed, and is tracked with its new value.
    /// </summary>
    private async void StateChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (_refreshProperties.Contains(e.PropertyName))
        {
            await InvokeAsync(StateHasChanged);
        }

        if (e.PropertyName == nameof(LoginState.LoggedIn))
        {
            await EventTrackerService.TrackGeneralClick(ApplicationArea.LoginDisplay, [$"LoginSuccess: {LoginState.LoggedIn}"]);
        }
    }

    private Task DoOpen()
    {
        // When navigation is blocked or nobody is logged in, the dropdown is forced closed;
        // otherwise ExpandLogin flips, for example from false to true, and the new value is
        // tracked.
        if (UiState.PreventNav || !LoginState.LoggedIn)
        {
            LoginState.ExpandLogin = false;
            return Task.CompletedTask;
        }
        LoginState.ExpandLogin = !LoginState.ExpandLogin;

        return EventTrackerService.TrackGeneralClick(ApplicationArea.LoginDisplay, [$"ExpandLogin: {LoginState.ExpandLogin}"], nameof(ApplicationArea.LoginDisplay));
    }

    /// <summary>
    /// Entry point for the main button: logged-out users go straight to the sign-in branch of the
    /// menu handler, and logged-in users toggle the dropdown.
    /// </summary>
    private Task DoClick()
    {
        if (UiState.PreventNav)
        {
            LoginState.ExpandLogin = false;
            return Task.CompletedTask;
        }

        if (!LoginState.LoggedIn)
        {
            return DoClick(LoginDisplayMenuItem.LoginVerb);
        }

        return DoOpen();
    }

    private async Task DoClick(LoginDisplayMenuItem menuItem)
    {
        if (UiState.PreventNav)
        {
            return;
        }

        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.LoginDisplay, [$"LoginMenuItem: {menuItem}"], nameof(ApplicationArea.LoginDisplay));
        LoginState.ExpandLogin = false;

        // The closed dropdown is rendered before the 120 ms pause, so the menu collapses before
        // the chosen action starts.
        await InvokeAsync(StateHasChanged);


        await Task.Delay(120);

        switch (menuItem)
        {
            case LoginDisplayMenuItem.ManageProfile:
                // Client-side navigation that adds a history entry without reloading the page.
                NavigationManager.NavigateTo(ApplicationRoutes.UserPreferences, replace: false, forceLoad: false);
                break;

            case LoginDisplayMenuItem.SignOut:
                await LoginState.SignOutAsync();
                break;

            case LoginDisplayMenuItem.LoginVerb:
                await LoginState.DoSignInAsync();
                break;

            default:
                break;
        }
    }

    public void Dispose()
    {
        // Removes the same handler from all four states, so that state changes no longer reach
        // this component after disposal.
        LoginState.PropertyChanged -= StateChanged;
        PreferencesState.PropertyChanged -= StateChanged;
        TestState.PropertyChanged -= StateChanged;
        UiState.PropertyChanged -= StateChanged;
    }
}
