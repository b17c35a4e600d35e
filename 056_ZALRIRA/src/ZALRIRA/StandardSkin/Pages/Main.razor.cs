/*
 * Code-behind for a Blazor page that shows tabbed diagnostic views, keeping the selected tab in
 * step with the ActiveTab parameter and re-rendering when UI, preference or privacy state changes.
 * Initialization marks the UI as on the home page, subscribes to three change events and starts
 * loading related-product offers. Dispose clears the flag and removes each subscription. A value
 * set on ActiveTab is parsed into a tab and pushed to the nav tabs component. A user's tab click
 * instead navigates to "/main/{tab}" and leaves the stored tab unchanged.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardSkin.Components.NavTabsComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Pages;

public partial class Main : ComponentBase, IDisposable
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;

    [Inject] private NavigationManager NavigationManager { get; set; } = default!;

    [Inject] private IUiState UiState { get; set; } = default!;

    [Inject] private IJSRuntime JsRuntime { get; set; } = default!;

    [Inject] private ILocalizeContext LocalizeContext { get; set; } = default!;

    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = default!;

    /// <summary>
    /// Stays null until assigned. While it is null, ActiveTab cannot push the tab, so
    /// OnAfterRenderAsync pushes it once the reference exists.
    /// </summary>
    private NavTabs? _navTabRef;

    [Inject] private IPreferencesState PreferencesState { get; set; } = default!;

    [Inject] private IRelatedProductsService _relatedProductsService { get; set; } = default!;
    [Inject] private IHpPrivacySettings _privacySettings { get; set; } = default!;

    [Inject] private TelemetryLogger _telemetryLogger { get; set; } = default!;

    private DiagnosticsTab _activeTab = DiagnosticsTab.SYSTEM_INFORMATION;

    private bool IsRelatedProductsTabHidden { get; set; }

    protected override void OnInitialized()
    {
        UiState.OnHome = true;
        UiState.PropertyChanged += UiStateOrOnPreferencesStateOnPropertyChanged;
        PreferencesState.PropertyChanged += UiStateOrOnPreferencesStateOnPropertyChanged;
        _privacySettings.PrivacySettingsChanged += OnPrivacySettingsChanged;
        // Initial value only. OnPrivacySettingsChanged refreshes it whenever the privacy settings
        // change.
        IsRelatedProductsTabHidden = _privacySettings.IsManaged;
    }

    protected override async Task OnInitializedAsync()
    {
        // Skips the load when offers already exist or a load is still running, so a revisit does
        // not start a duplicate load.
        if (!_relatedProductsService.ContainsOffers() && !_relatedProductsService.IsLoadingOffers)
        {
            await _relatedProductsService.LoadOffersAsync(false);
        }
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Ensure the app content has focus.
        if (firstRender) TextLogging.Info("Setting element focus");
        if (firstRender && !UiState.PreventNav)
        {
            await PageInteractionJsFunctions.Focus(JsRuntime, "app", decorateWithStyle: false);
        }

        // One time event to refresh the page UI from the URL
        if (!_urlInited && _navTabRef is not null)
        {
            // Set before the await, so the one-time push of the parsed tab is not repeated on
            // later renders.
            _urlInited = true;
            await _navTabRef.SetActiveTab(_activeTab);
        }

        if (firstRender) TextLogging.Info("OnAfterRenderAsync");

        // Runs after every render, not only the first.
        await UiState.RaiseUiLoadComplete(JsRuntime);
    }

    private async void UiStateOrOnPreferencesStateOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Both state objects share this handler. Only properties in the render-triggering set, or
        // the quick actions panel flag, cause a re-render. InvokeAsync moves the call onto the
        // component's dispatcher.
        if (IUiState.RenderTriggeringProperties.Contains(e.PropertyName) || e.PropertyName == PropertyName.QuickActionsPanelVisible)
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    public void Dispose()
    {
        // Without removing these handlers, the longer-lived state objects would keep calling
        // StateHasChanged on a disposed page.
        UiState.OnHome = false;
        UiState.PropertyChanged -= UiStateOrOnPreferencesStateOnPropertyChanged;
        PreferencesState.PropertyChanged -= UiStateOrOnPreferencesStateOnPropertyChanged;
        _privacySettings.PrivacySettingsChanged -= OnPrivacySettingsChanged;
    }

    private async void OnPrivacySettingsChanged(object? sender, EventArgs e)
    {
        IsRelatedProductsTabHidden = _privacySettings.IsManaged;
        await InvokeAsync(StateHasChanged);
    }

    [Parameter] public string ActiveTab
    {
        set
        {
            // Example: setting "SYSTEM_INFORMATION" while that tab is active returns here.
            if (_activeTab.ToString() == value)
            {
                return; // No change; skip any DOM work.
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                _activeTab = DiagnosticsTab.SYSTEM_INFORMATION;
            }
            else
            {
                // Enum.TryParse is case-sensitive here, so "Foo" or a wrongly cased name falls
                // back to SYSTEM_INFORMATION.
                _activeTab = Enum.TryParse<DiagnosticsTab>(value, out var tab)
                    ? tab
                    : DiagnosticsTab.SYSTEM_INFORMATION;
            }

            StateHasChanged();

            // Skipped while the reference is null. OnAfterRenderAsync pushes the tab later
            // instead.
            _navTabRef?.SetActiveTab(_activeTab);
        }
        get => _activeTab.ToString();
    }

    private bool _urlInited;

    private void OnActiveTabChanged(DiagnosticsTab newTab)
    {
        if (UiState.PreventNav || newTab == _activeTab)
            return; // SAME TAB/COMPONENT; do nothing because it doesn't matter

        // Log telemetry if Related Products tab is clicked
        if (newTab == DiagnosticsTab.RELATED_PRODUCTS)
        {
            OnRelatedProductsTabClicked();
        }

        // Does not change _activeTab itself. That happens only when the ActiveTab parameter is
        // set.
        NavigationManager.NavigateTo($"/main/{newTab}", forceLoad: false);
    }

    private void OnRelatedProductsTabClicked()
    {
        // The click is logged only when product-enhancement consent is allowed.
        if (_privacySettings.AllowProductEnhancement)
        {
            _telemetryLogger.LogRelatedProductsHomeScreenTabClicked();
        }
    }
}
