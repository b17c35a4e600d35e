/*
 * Code-behind for a Blazor card that starts and cancels the extensive computer test run, records
 * button and link clicks, and opens a side drawer with the details of a past result. OnInitialized
 * subscribes to change events from the test state, the UI state and the device discovery manager.
 * Each handler re-renders through InvokeAsync(StateHasChanged), so an event raised outside the
 * renderer's context still reaches it. Dispose removes the same handlers. Expanded supports
 * two-way binding through ExpandedChanged.
 */
using System.ComponentModel;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.SystemTestComponents;
using ZALRIRA.StandardComponents.CardComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ZALRIRA.CommercialSkin.Models.Enums;

namespace ZALRIRA.CommercialSkin.Components.SystemTestPageComponents;

public partial class SystemExtensiveTestCard : ComponentBase, IDisposable
{
    /// <summary>
    /// Tool ids compared against the currently executing tool to decide whether a stress test is
    /// running.
    /// </summary>
    static readonly Guid ExtCpuStressTestId = Guid.Parse("b5520714-d9d6-41c0-ba71-334c2e40f7a8");
    static readonly Guid ExtNpuStressTestId = Guid.Parse("a0321203-4ec9-46c7-883a-0ffcf5ceabe0");
    
    [Inject] IJSRuntime JsRuntime { get; set; } = null!;
    [Inject] ITestState TestState { get; set; } = null!;
    [Inject] IUiState UiState { get; set; } = null!;
    [Inject] SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] NavigationManager NavigationManager { get; set; } = null!;
    [Inject] ToolFrameworkPackage.DeviceDiscoveryManager DeviceDiscoveryManager { get; set; } = null!;
    
    [Parameter] public bool Expanded { get; set; }
    [Parameter] public EventCallback<bool> ExpandedChanged { get; set; }

    /// <summary>
    /// When no tool is executing, the null-conditional yields null, which compares unequal to both
    /// ids, so the result is false.
    /// </summary>
    bool IsCpuStressTestRunning => 
        TestState.CurrentExecutingTool?.Tool.Id == ExtCpuStressTestId || 
        TestState.CurrentExecutingTool?.Tool.Id == ExtNpuStressTestId;

    /// <summary>
    /// Discovery counts as in progress until the manager reports that its initial pass is complete.
    /// </summary>
    bool DiscoveryInProgress => !DeviceDiscoveryManager.InitialDiscoveryComplete;

    protected override void OnInitialized()
    {
        TestState.PropertyChanged += HandleTestStatePropertyChanged;
        UiState.PropertyChanged += HandleUiStatePropertyChanged;
        DeviceDiscoveryManager.AnyDiscoveryChange += HandleAnyPropertyChanged;
    }

    async void HandleAnyPropertyChanged(object? sender, EventArgs e) => await InvokeAsync(StateHasChanged);

    /// <summary>
    /// Re-renders only when the changed property is named TestsRunning or
    /// ShowCustomTestViewComponent; every other UI state change is ignored.
    /// </summary>
    async void HandleUiStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(ITestState.TestsRunning):
            case nameof(ITestState.ShowCustomTestViewComponent):
                await InvokeAsync(StateHasChanged);
                break;
        }
    }

    async void HandleTestStatePropertyChanged(object? sender, PropertyChangedEventArgs e) => await InvokeAsync(StateHasChanged);

    async Task StartTestsAsync()
    {
        // While initial discovery is unfinished, the click returns early, so neither the tracking
        // call nor the test run happens.
        if (DiscoveryInProgress) return;

        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.TestPage, new[] { SelectedComputerTest.TestStartButton.ToString() }, "Starts Extensive Testing (9 Minutes)");
        // The second argument is true when either UI flag is set.
        await TestState.RunComputerTestsAsync(JsRuntime, UiState.ShowUnimplementedElements || UiState.ShowTestSelectors, false);
    }

    async Task CancelTestsAsync()
    {
        // The tracking call and cancellation happen only when the custom test view is hidden and
        // neither stress test id is executing; otherwise the call does nothing.
        if (!TestState.ShowCustomTestViewComponent && !IsCpuStressTestRunning)
        {
            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.TestPage, new[] { SelectedComputerTest.StartCpuStressTest.ToString() }, "Start CPU Stress Test (8m)");
            await TestState.CancelRunningTestsAsync();
        }
    }

    Task OnExpandedChanged(bool value)
    {
        Expanded = value;
        // The value is stored locally first, and the parent is notified only if it bound a
        // handler.
        return ExpandedChanged.HasDelegate ? ExpandedChanged.InvokeAsync(Expanded) : Task.CompletedTask;
    }
    
    async Task OnHistoryItemClicked(TestResultItem historyItem)
    {
        // A null item or prevented navigation skips both the tracking call and the drawer.
        if (!UiState.PreventNav && historyItem != null)
        {
            await EventTrackerService.TrackLinkClickAsync(
                ApplicationArea.TestPage,
                new[] { $"Status: {historyItem.ResultStatus}" },
                "History Details Opened");
                
            await OpenDetailsDrawerAsync(historyItem);
        }
    }

    Task OpenDetailsDrawerAsync(TestResultItem historyItem)
    {
        // Repeats the PreventNav check, so this method never opens the drawer while navigation is
        // prevented.
        if (UiState.PreventNav) return Task.CompletedTask;
        
        // Marks the item as selected before the drawer opens.
        historyItem.Selected = true;
        return UiState.OpenSideDrawerAsync(builder =>
        {
            // Sequence counter for the render tree builder: OpenComponent takes 0 and AddAttribute
            // takes 1.
            var _ = 0;
            builder.OpenComponent<TestResultDetailsSideDrawer>(_++);
            builder.AddAttribute(_++, nameof(TestResultDetailsSideDrawer.HistoryItem), historyItem);
            builder.CloseComponent();
        });
    }

    public void Dispose()
    {
        // Removes the three handlers added in OnInitialized, so the injected state objects stop
        // calling into this component.
        TestState.PropertyChanged -= HandleTestStatePropertyChanged;
        UiState.PropertyChanged -= HandleUiStatePropertyChanged;
        DeviceDiscoveryManager.AnyDiscoveryChange -= HandleAnyPropertyChanged;
    }
}
