/*
 * Code-behind for the profile page component. When it initializes, it redirects to the dashboard
 * if the user is not logged in or unimplemented elements are hidden. Otherwise it marks Profile as
 * the active page, subscribes to sign-out and property-change events, and starts a ten-second
 * timer that calls GetUserProfileAsync on each tick. Relevant property changes queue a re-render,
 * and sign-out navigates to the dashboard. Dispose stops the timer and detaches the state
 * handlers.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System.Timers;
using ToolFrameworkPackage;
using Timer = System.Timers.Timer;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.ProfileComponents;

public partial class ProfilePageContent : ComponentBase, IDisposable
{
    [Inject] private IPreferencesState PreferencesState { get; set; }
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject] private IUiState UiState { get; set; }

    [Inject] [AllowNull]
    private IJSRuntime JsRuntime { get; set; }

    [Inject] private ILocalizeContext LocalizeContext { get; set; }

    [Inject] [AllowNull]
    private ILoginState<IMethoneClient> LoginState { get; set; }

    [Inject] private IInteractionTrackerService EventTrackerService { get; set; }

    [Inject] [AllowNull]
    private NavigationManager NavigationManager { get; set; }

    [Inject] [AllowNull]
    private UrlHelper UrlHelper { get; set; }

    /// <summary>
    /// The timer is created disabled. AutoReset makes it fire every 10,000 ms once OnInitialized
    /// starts it, so the profile fetch repeats until Dispose.
    /// </summary>
    private readonly Timer _updateTimer = new()
    {
        AutoReset = true,
        Enabled = false,
        Interval = TimeSpan.FromSeconds(10).TotalMilliseconds
    };

    protected override void OnInitialized()
    {
        // The early return skips all subscriptions and the timer, so a redirected instance never
        // polls.
        if (LoginState.LoggedIn == false || UiState.ShowUnimplementedElements == false)
        {
            NavigationManager.NavigateTo(Routes.Dashboard);
            return;
        }

        UiState.ActivePage = ApplicationArea.Profile;

        LoginState.OnSignOut += SignOutHandler;
        PreferencesState.PropertyChanged += OnPropertyChangedAsync;
        UiState.PropertyChanged += OnPropertyChangedAsync;
        _updateTimer.Elapsed += SignalRCallbackReceived;
        _updateTimer.Start();
    }

    /// <summary>
    /// async void because Elapsed needs a void handler; an exception thrown by GetUserProfileAsync
    /// is caught here so it cannot escape onto the thread pool, and the next tick tries again.
    /// </summary>
    private async void SignalRCallbackReceived(object? sender, ElapsedEventArgs e)
    {
        try
        {
            await LoginState.GetUserProfileAsync();
        }
        catch (Exception)
        {
            // The timer keeps running; the profile is fetched again on the next tick.
        }
    }

    private async void OnPropertyChangedAsync(object? sender, PropertyChangedEventArgs e)
    {
        // Only names in RenderTriggeringProperties, or UseLightOnDark, cause a render. Any other
        // property change is ignored.
        if (IUiState.RenderTriggeringProperties.Contains(e.PropertyName) ||
            e.PropertyName == nameof(PreferencesState.UseLightOnDark))
        {
            // InvokeAsync is needed because these events may be raised off the renderer's
            // synchronization context, and StateHasChanged must run on it.
            await InvokeAsync(StateHasChanged);
        }
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Focus is set once, on the first render, and not at all while PreventNav is true.
        if (firstRender && !UiState.PreventNav)
        {
            await JsRuntime.Focus("zalriraMainContainer");
        }
    }

    private Task SignOutHandler()
    {
        NavigationManager.NavigateTo(Routes.Dashboard);
        return Task.CompletedTask;
    }

    private void EditProfile()
    {
        UrlHelper.PopHpidAccountPage();
    }

    private void RegisterProduct()
    {
        UrlHelper.PopRegisterProductPage();
    }

    public void Dispose()
    {
        // The timer is stopped before it is disposed, so polling ends with the component.
        _updateTimer.Stop();
        _updateTimer.Dispose();
        // Detaching these handlers lets the shared state objects drop their references to this
        // component, so its handlers no longer run after the page is left.
        LoginState.OnSignOut -= SignOutHandler;
        PreferencesState.PropertyChanged -= OnPropertyChangedAsync;
        UiState.PropertyChanged -= OnPropertyChangedAsync;
    }
}
