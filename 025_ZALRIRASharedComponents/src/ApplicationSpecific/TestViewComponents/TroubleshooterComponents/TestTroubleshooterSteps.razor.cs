/*
 * Shows the troubleshooting steps for the test result held in test state. On initialisation it
 * awaits the settings, hooks one change handler to both the settings and the test state, and
 * resets the result's step to either its UI step or Finished. After the first render it asks the
 * browser through JavaScript whether it is online and re-renders. Dispose removes both
 * subscriptions.
 */
using System;
using System.ComponentModel;
using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.QrCodeComponents;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.ModalComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Rendering;
using Interfaces;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents;

public partial class TestTroubleshooterSteps : ComponentBase, IDisposable
{
    [Inject] private UrlHelper UrlHelper { get; set; } = default!;
    [Inject] private IJSRuntime JsRuntime { get; set; } = default!;
    [Inject] private ITestState TestState { get; set; } = default!;
    [Inject] private IPreferencesState PreferencesState { get; set; } = default!;
    [Inject] private ISystemInformation SystemInformation { get; set; } = default!;
    [Inject] private IWindowsRegistry WindowsRegistry { get; set; } = default!;
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject] private IUiState UiState { get; set; } = default!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = default!;
    [Inject] private BackgroundInit<ISettings> SettingsBgInit { get; set; } = default!;


    private bool _hasInternetConnection;
    /// <summary>
    /// Read from TestState on every access rather than cached, so it always reflects the current
    /// troubleshooting result.
    /// </summary>
    private TestResultItem? TestResultItem => TestState.TroubleshootingTestResult;
    private ISettings? _settings;
    /// <summary>
    /// False while settings are still null (before initialisation completes) as well as when
    /// RepairMode is off.
    /// </summary>
    private bool RepairModeActive => _settings?.RepairMode == true;

    /// <inheritdoc />
    protected override async Task OnInitializedAsync()
    {
        _settings = await SettingsBgInit.Instance;
        // One handler serves both sources; it filters by property name, so a settings change only
        // re-renders if its name matches one of the test-state names.
        _settings.PropertyChanged += Handler;
        TestState.PropertyChanged += Handler;

        // Initially, respect what we were previously
        if (TestResultItem != null && TestResultItem.TroubleshootingStep <= TroubleshootingStep.Finished)
            TestResultItem.TroubleshootingStep = TestState.ActiveTroubleshootingResultHasUi ? TroubleshootingStep.Ui : TroubleshootingStep.Finished;
    }

    /// <inheritdoc />
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // The field stays false until this call returns, so the first render treats the
            // browser as offline.
            _hasInternetConnection = await JsRuntime.InvokeAsync<bool>(JavascriptFunctions.GET_IS_ONLINE);
            await InvokeAsync(StateHasChanged);
            return;
        }
    }

    /// <summary>
    /// Events may arrive off the renderer's context, so the re-render goes through InvokeAsync.
    /// </summary>
    private async void Handler(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(ITestState.TroubleshootingTestResult) or nameof(ITestState.ActiveHistoryRecord) or nameof(ITestState.ActiveTest))
            await InvokeAsync(StateHasChanged);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        TestState.PropertyChanged -= Handler;
        // Settings may still be null if the component is disposed before initialisation assigned
        // them.
        if (_settings != null)
            _settings.PropertyChanged -= Handler;
    }

    private void RenderAdditionalGuidanceResolved(RenderTreeBuilder builder)
    {
        // Fixed sequence numbers let the renderer diff this fragment consistently between renders.
        builder.OpenElement(99, "h3");
        builder.AddAttribute(100, "id", "modal_header");
        builder.AddContent(101, SharedLocalizerService.Localized.AdditionalGuidanceResolvedQuestion);
        builder.CloseElement();
    }
}
