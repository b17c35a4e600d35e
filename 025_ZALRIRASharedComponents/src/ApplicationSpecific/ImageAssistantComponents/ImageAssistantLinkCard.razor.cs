/*
 * Renders a card that launches the image-assistant test item as a single-item run. On
 * initialization it finds the first test item of the ImageAssistant tool group in the test state.
 * It then subscribes to test-state, UI-state and internet-connection change events, each of which
 * triggers a re-render, and Dispose removes those same handlers. If the first lookup found
 * nothing, it is retried when tools refresh. Launching replaces the user's current selection with
 * the image-assistant group and its instances, runs that group with the summary popup suppressed,
 * then restores the earlier selection.
 */
using ZALRIRA.StandardComponents.ButtonComponents;
using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

// ReSharper disable StaticMemberInGenericType

namespace ZALRIRA.SharedComponents.ApplicationSpecific.ImageAssistantComponents;

public partial class ImageAssistantLinkCard : ComponentBase, IDisposable
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IJSRuntime JsRuntime { get; set; } = null!;
    [Inject] private ITestState TestState { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] private NetworkReady _networkReady { get; set; } = null!;

    [Parameter] public string? AdditionalWrapperCssClass { get; set; }
    [Parameter] public bool Expandable { get; set; }
    [Parameter] public bool PreventInteraction { get; set; }
    
    private TestItem? _galrirexTool;
    private bool _expanded;
    
    /// <summary>
    /// Launch is blocked if interaction is prevented, any test is running, no image-assistant item
    /// was found, or the static connectivity flag reports no internet; all four must be clear to
    /// enable it.
    /// </summary>
    private bool LaunchDisabled => PreventInteraction || TestState.TestsRunning || this._galrirexTool == null || !NetworkReady.InternetConnected;

    protected override async Task OnInitializedAsync()
    {
        // Takes only the first item of the first matching group; the result is null when the group
        // list, the matching group or its items are missing.
        this._galrirexTool = this.TestState.DeviceTestGroups?
            .FirstOrDefault(d => d.ToolGroup.GroupEnum == ToolGroupEnumerator.ImageAssistant)?.TestItems?.FirstOrDefault();
        await this.InvokeAsync(this.StateHasChanged);

        this.TestState.PropertyChanged += this.OnPropertyChanged;
        this.UiState.PropertyChanged += this.OnPropertyChanged;
        NetworkReady.InternetConnectionUpdated += this.OnNetworkChange;
    }

    private async void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Retries the lookup only while nothing has been found yet, so an item already found is
        // kept through later refreshes.
        if (e.PropertyName == nameof(TestState.RefreshingTools) && _galrirexTool == null)
        {
            FindGalrirexAndAssignVariable();
            this._galrirexTool = this.TestState.DeviceTestGroups?
                .FirstOrDefault(d => d.ToolGroup.GroupEnum == ToolGroupEnumerator.ImageAssistant)?.TestItems?.FirstOrDefault();
        }
        // Every property change on either state object re-renders, whether or not the lookup ran.
        await this.InvokeAsync(this.StateHasChanged);
    }
    
    private Task OnExpandChange(bool value)
    {
        // Ignores toggles while interaction is prevented, and skips the re-render when the value
        // is unchanged.
        if (this.PreventInteraction || value == this._expanded)
        {
            return Task.CompletedTask;
        }
        
        this._expanded = value;
        
        return this.InvokeAsync(this.StateHasChanged);
    }

    private async void OnNetworkChange(object? _, bool __)
    {
        await InvokeAsync(StateHasChanged);
    }

    private void FindGalrirexAndAssignVariable()
    {
        // While tools are refreshing the group list may be incomplete, so the current value is
        // left untouched.
        if (TestState.RefreshingTools) return;
        this._galrirexTool = this.TestState.DeviceTestGroups?
            .FirstOrDefault(d => d.ToolGroup.GroupEnum == ToolGroupEnumerator.ImageAssistant)?.TestItems?.FirstOrDefault();
    }

    private async Task HandleLaunchClick()
    {
        // This is a bit of a sledgehammer approach, but until test progress is reported/monitored after the application has launched,
        // we need to ensure the user can't run other tests while GALRIREX is running
        if (this._galrirexTool == null)
        {
            FindGalrirexAndAssignVariable();
        }
        
        // Checked after the retry lookup so an item loaded late can still launch; PreventNav
        // blocks here even though LaunchDisabled does not consider it.
        if (this.PreventInteraction || this.UiState.PreventNav || this._galrirexTool == null) return;
        
        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.ConfigurationCategory, [nameof(SharedLocalizerService.Localized.ImageAssistantTitle)], ButtonType.OpenApplication.ToString());

        // Captures every selected instance across selected groups and items. ToList materializes
        // the list so these same objects can be reselected after the run, because their flags are
        // cleared next.
        var velroToInstancesAlreadySelected = TestState.DeviceTestGroups
            .Where(d => d.HasSelectedTests)
            .SelectMany(d => d.TestItems)
            .Where(d => d.HasSelectedInstances)
            .SelectMany(d => d.TestInstances)
            .Where(d => d.Selected).ToList();
        velroToInstancesAlreadySelected.ForEach(d => d.Selected = false);
        
        // De-select the currently selected test group
        var selectedTestGroup = TestState.DeviceTestGroups
            .FirstOrDefault(d => d.Selected);
        if (selectedTestGroup != null)
        {
            selectedTestGroup.Selected = false;
        }
        
        // Manually set GALRIREX to selected
        this._galrirexTool.ParentGroup.Selected = true;
        this._galrirexTool.Selected = true;
        
        foreach (var testInstance in _galrirexTool.TestInstances)
        {
            testInstance.Selected = true;
        }
        
        var testItems = new List<TestItem>() { _galrirexTool };
        // Awaited so the selection is restored only after the run call returns.
        await TestState.RunComponentTestsAsync(JsRuntime, testItems, SummaryDisplayOptions.SuppressPopup, true);
        
        // Revert back all tests as being selected
        this._galrirexTool.ParentGroup.Selected = false;
        
        foreach (var testInstance in _galrirexTool.TestInstances)
        {
            testInstance.Selected = false;
        }
        
        // Re-selects exactly the instances captured before the run.
        velroToInstancesAlreadySelected.ForEach(d => d.Selected = true);

        if (selectedTestGroup != null)
        {
            selectedTestGroup!.Selected = true;
        }
    }
    
    public void Dispose()
    {
        // Detaches the handlers attached in OnInitializedAsync, so the state objects and the
        // static event stop calling a disposed component.
        this.TestState.PropertyChanged -= this.OnPropertyChanged;
        this.UiState.PropertyChanged -= this.OnPropertyChanged;
        NetworkReady.InternetConnectionUpdated -= this.OnNetworkChange;
    }
}
