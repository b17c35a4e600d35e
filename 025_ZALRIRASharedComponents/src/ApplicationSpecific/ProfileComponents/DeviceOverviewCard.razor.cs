/*
 * Code-behind for a Blazor card that shows one device supplied by the parent. It re-renders when
 * the preferred language changes so that localized text refreshes. The handler is attached in
 * OnInitialized and detached in Dispose.
 */
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using System.ComponentModel;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.ProfileComponents;

public partial class DeviceOverviewCard : ComponentBase, IDisposable
{
    /// <summary>
    /// EditorRequired only raises a tooling warning; the null! initializer assumes the parent
    /// always sets Device before rendering.
    /// </summary>
    [Parameter, EditorRequired]
    public DeviceModel Device { get; set; } = null!;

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

    /// <inheritdoc/>
    protected override void OnInitialized()
    {
        // Only preference changes are observed; a new Device value from the parent re-renders
        // through normal parameter flow.
        this.PreferencesState.PropertyChanged += this.OnPreferencesChanged;
    }

    /// <summary>
    /// InvokeAsync runs StateHasChanged through the component's dispatcher, since the event may be
    /// raised off the render thread.
    /// </summary>
    private async void OnPreferencesChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Other preference properties are ignored to avoid needless renders.
        if (e.PropertyName == nameof(IPreferencesState.PreferredLanguage))
        {
            await this.InvokeAsync(this.StateHasChanged);
        }
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        // Listener - Events subscribed to
        this.PreferencesState.PropertyChanged -= this.OnPreferencesChanged;
    }
}
