/*
 * Code-behind for a Blazor card that shows the signed-in user's profile, read from the injected
 * login state. It re-renders when the profile, the preferred language or the
 * unimplemented-elements flag changes. The handler is attached to all three state objects in
 * OnInitialized and detached in Dispose, so those objects stop referencing the component once it
 * is disposed.
 */
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.ApiClients.BelraRo.Models;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using System.ComponentModel;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.ProfileComponents;

public partial class BasicProfileInfoCard : ComponentBase, IDisposable
{
    [Inject]
    private ILoginState<IMethoneClient> LoginState
    {
        get;
        set;
    } = null!;

    [Inject]
    private IPreferencesState PreferencesState
    {
        get; 
        set;
    } = null!;

    [Inject]
    private SharedLocalizerContext SharedLocalizerService
    {
        get; 
        set;
    } = null!;

    [Inject]
    private IUiState UiState
    {
        get; 
        set;
    } = null!;

    [Inject]
    private ILocalizeContext LocalizeContext
    {
        get;
        set;
    } = null!;

    [Inject]
    private IInteractionTrackerService EventTrackerService
    {
        get;
        set;
    } = null!;

    /// <summary>
    /// The `as` cast yields null both when no profile exists and when the profile is another model
    /// type, so markup must handle null even after WaitingOnProfile turns false.
    /// </summary>
    private BelraRoUserProfileModelDetails? UserProfile => this.LoginState.UserProfile as BelraRoUserProfileModelDetails;

    /// <summary>
    /// True only when no profile object exists at all; a profile of another type gives false here
    /// while UserProfile is still null.
    /// </summary>
    private bool WaitingOnProfile => this.LoginState.UserProfile is null;

    /// <inheritdoc/>
    protected override void OnInitialized()
    {
        this.LoginState.PropertyChanged += this.OnStateChanged;
        this.PreferencesState.PropertyChanged += this.OnStateChanged;
        this.UiState.PropertyChanged += this.OnStateChanged;
    }

    /// <summary>
    /// Handler for all three state sources; InvokeAsync runs StateHasChanged through the
    /// component's dispatcher, since the event may be raised off the render thread.
    /// </summary>
    private async void OnStateChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes to any other property are ignored, so unrelated state updates cause no
        // re-render.
        if (e.PropertyName == nameof(ILoginState<IMethoneClient>.UserProfile) ||
            e.PropertyName == nameof(IPreferencesState.PreferredLanguage) ||
            e.PropertyName == nameof(IUiState.ShowUnimplementedElements))
        {
            await this.InvokeAsync(this.StateHasChanged);
        }
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        // Listener - Events subscribed to
        this.LoginState.PropertyChanged -= this.OnStateChanged;
        this.PreferencesState.PropertyChanged -= this.OnStateChanged;
        this.UiState.PropertyChanged -= this.OnStateChanged;
    }
}
