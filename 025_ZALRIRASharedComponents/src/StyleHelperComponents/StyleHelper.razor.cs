/*
 * Keeps the page's dark mode and base font size in line with the user's preferences by calling a
 * JavaScript module. Both values are sent once after the first render, and later PropertyChanged
 * notifications from the preferences state send the matching update. The module is imported lazily
 * and shared, and unchanged values cause no interop call. Disposal unsubscribes and releases the
 * module.
 */
using System.ComponentModel;
using ZALRIRA.SharedComponents.JsInterop;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.StyleHelperComponents;

public partial class StyleHelper : IAsyncDisposable
{
    #region Services

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private IUiState UiState { get; set; } = null!;

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    [Inject]
    private IPreferencesState PreferencesState { get; set; } = null!;

    [Inject]
    private IJSRuntime JsRuntime { get; set; } = null!;

    #endregion Services

    #region Properties

    /// <summary>
    /// Falls back to a default-constructed options object while no preferences are loaded, so
    /// callers never see null.
    /// </summary>
    private SharedLib.Models.UserPreferencesModels.DisplayOptions DisplayOptions => PreferencesState
        .UserPreferences?.DisplayOptions ?? new SharedLib.Models.UserPreferencesModels.DisplayOptions();

    private Task<IJSObjectReference>? _module;

    /// <summary>
    /// Caches the import task rather than the module, so the two applies started together after
    /// first render await a single import.
    /// </summary>
    private Task<IJSObjectReference> Module => _module ??= JsRuntime.InvokeAsync<IJSObjectReference>(
        "import", "./_content/ZALRIRA.SharedComponents/StyleHelperComponents/StyleHelper.razor.js"
    ).AsTask();

    /// <summary>
    /// Last values sent to the page; null means nothing was sent yet, so the first apply always
    /// runs.
    /// </summary>
    private bool? _prevDark;
    private string? _prevFontSize;

    #endregion Properties

    #region Lifecycle

    protected override void OnInitialized()
    {
        PreferencesState.PropertyChanged += OnPropertyChanged;
    }

    /// <summary>
    /// Only after the first render, when JavaScript interop is available; later renders do not
    /// reapply.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
            await Task.WhenAll(
                ApplyActiveFontAsync(),
                ApplyDarkModeAsync(DisplayOptions.DarkModeEnabled)
            );
    }

    #endregion Lifecycle

    #region Event Handlers

    /// <summary>
    /// async void because it is an event handler, so no caller observes its exceptions; interop
    /// failures are caught below, others are not.
    /// </summary>
    private async void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        try
        {
            switch (e.PropertyName)
            {
                case nameof(PreferencesState.UserPreferences):
                    await LoadFontSettingsAsync();
                    break;
                case ZALRIRA.SharedLib.Interfaces.State.PropertyNames.DarkModeEnabled:
                    await ApplyDarkModeAsync(DisplayOptions.DarkModeEnabled);
                    break;
                case ZALRIRA.SharedLib.Interfaces.State.PropertyNames.BaseFontSize:
                case ZALRIRA.SharedLib.Interfaces.State.PropertyNames.ActiveFontFamily:
                    await ApplyActiveFontAsync();
                    break;
            }
        }
        catch (Exception ex) when (ex is JSException or JSDisconnectedException or TaskCanceledException)
        {
            // The page cannot be updated right now; the next change applies the values again.
        }
    }

    #endregion Event Handlers
    
    #region Methods

    private Task LoadFontSettingsAsync()
    {
        return Task.CompletedTask;
    }

    private async Task ApplyDarkModeAsync(bool enabled)
    {
        // Example: a first call with true sends it and records true, and a second call with true
        // returns here without interop.
        if (_prevDark == enabled)
            return;

        _prevDark = enabled;
        var module = await Module;
        await MainLayoutHelpers.SetDarkMode(module, enabled);
    }

    private async Task ApplyActiveFontAsync()
    {
        if (_prevFontSize != PreferencesState.BaseFontSize)
        {
            _prevFontSize = PreferencesState.BaseFontSize;
            var module = await Module;
            await MainLayoutHelpers.SetBaseFontSize(module, PreferencesState.BaseFontSize);
        }
        // InvokeAsync runs the re-render on the component's dispatcher, since a state event raised
        // elsewhere can reach this.
        await InvokeAsync(StateHasChanged);
    }

    #endregion Methods

    #region Dispose

    public async ValueTask DisposeAsync()
    {
        PreferencesState.PropertyChanged -= OnPropertyChanged;
        if (_module is not null)
        {
            var module = await _module;
            // Cleared before disposing so a later Module access imports afresh instead of
            // returning the disposed reference.
            _module = null;
            await module.DisposeAsync();
        }
    }

    #endregion Dispose
}
