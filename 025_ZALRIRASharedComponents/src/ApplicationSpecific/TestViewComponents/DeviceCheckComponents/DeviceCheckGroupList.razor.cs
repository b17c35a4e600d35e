/*
 * Code-behind for a Blazor list of one device-check test group, where the user selects test items
 * and their per-instance entries. OnInitializedAsync subscribes to UI, test, group, network and
 * device-discovery events so that any change triggers a re-render. Checkbox and label clicks go
 * through a guard that ignores them while tests run, then through ToggleTestItem or
 * ToggleTestInstance. Those keep parent and instance selection consistent, notify the parent via
 * OnSelectedItemsChanged and log the click with the interaction tracker.
 */
using Interfaces;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.StandardComponents.ButtonComponents;
using Microsoft.AspNetCore.Components;
using ZALRIRA.StandardComponents.IconComponents;
using System.ComponentModel;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Interfaces.Services;
using ToolFrameworkPackage;
using ZALRIRA.StandardComponents.NetworkComponents;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLib.AbstractClasses;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents;

public partial class DeviceCheckGroupList : IDisposable
{
    /// <summary>
    /// Null until OnInitializedAsync awaits the background settings initialization.
    /// </summary>
    private global::Interfaces.ISettings _settings;

    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject] private ZALRIRA.SharedLib.Interfaces.State.ITestState TestState { get; set; }
    [Inject] private IUiState UiState { get; set; }
    [Inject] private ILocalizeContext LocalizeContext { get; set; }
    [Inject] private BackgroundInit<ISettings> SettingsBgInit { get; set; }
    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; }
    [Inject] private NetworkReady _networkReady { get; set; }
    [Inject] private DeviceDiscoveryManager _deviceDiscovery { get; set; }

    [Parameter] public ZALRIRA.SharedLib.Models.ComputerTestModels.TestGroup DeviceCheckGroup { get; set; }
    [Parameter] public EventCallback OnSelectedItemsChanged { get; set; }

    /// <summary>
    /// A tab index of -1 takes the controls out of keyboard tab order while focus is being
    /// prevented.
    /// </summary>
    private int TabIndexToUse => PreventFocus ? -1 : 0;
    /// <summary>
    /// Example: with PreventNav true and tests running, focus is prevented only if the custom test
    /// view or the summary is showing; with tests stopped it is always prevented.
    /// </summary>
    private bool PreventFocus => UiState.PreventNav && (!TestState.TestsRunning || TestState.ShowCustomTestViewComponent || TestState.ShowTestSummaryComponent);
    /// <summary>
    /// Handlers are attached before the settings await, so events raised while settings load still
    /// cause re-renders.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        UiState.PropertyChanged += TestState_PropertyChanged;
        TestState.PropertyChanged += StateHasChangedCall;
        DeviceCheckGroup.PropertyChanged += DeviceCheckGroupPropertyChanged;
        NetworkReady.InternetConnectionUpdated += NetworkReady_InternetConnectionUpdated;

        _deviceDiscovery.AnyDiscoveryChange += DeviceDiscovery_AnyDiscoveryChange;
        _settings = await SettingsBgInit.Instance;
    }

    /// <summary>
    /// These handlers are async void because they are event delegates; InvokeAsync marshals
    /// StateHasChanged onto the renderer's context, as events may fire off it.
    /// </summary>
    private async void DeviceDiscovery_AnyDiscoveryChange(object? sender, EventArgs e) => await InvokeAsync(StateHasChanged);
    /// <summary>
    /// Attached to UiState, it re-renders only when the changed property name is "TestsRunning".
    /// </summary>
    private async void TestState_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if(e.PropertyName == nameof(TestState.TestsRunning))
            await InvokeAsync(StateHasChanged);
    }
    private async void StateHasChangedCall(object? sender, PropertyChangedEventArgs e) => await InvokeAsync(StateHasChanged);


    /// <summary>
    /// Losing the connection deselects every item whose tool needs internet, along with all its
    /// instances. Regaining it reselects nothing, and the list re-renders either way.
    /// </summary>
    private async void NetworkReady_InternetConnectionUpdated(object? sender, bool hasInternet)
    {
        if (!hasInternet)
        {
            foreach (var item in DeviceCheckGroup.TestItems.Where(x => x.Tool.InternetRequired))
            {
                item.Selected = false; foreach (var instance in item.TestInstances) { instance.Selected = false; }
            }
        }
        await InvokeAsync(StateHasChanged);
    }

    private async void DeviceCheckGroupPropertyChanged(object? sender, PropertyChangedEventArgs e) => await InvokeAsync(StateHasChanged);

    /// <summary>
    /// The checkbox path has no internet check, unlike the label path below.
    /// </summary>
    private async Task ToggleTestItemChecked(TestItem curItem)
    {
        if (TestState.TestsRunning)
            return;
        await ToggleTestItem(curItem);
        await EventTrackerService.TrackGeneralClick(ApplicationArea.DeviceCheckList, new[] { $"ToolName: {DeviceCheckGroup?.ToolGroup.GroupEnum}, ToolName: {curItem.Tool.ToolName}, Selected: {curItem.Selected}" }, nameof(ToggleTestItemChecked));
    }

    private async Task TestItemLabelClicked(TestItem curItem)
    {
        if (TestState.TestsRunning)
            return;
        // Label clicks on internet-dependent tools are ignored while offline.
        if (curItem.Tool.InternetRequired && !NetworkReady.InternetConnected)
            return;
        await ToggleTestItem(curItem);
        await EventTrackerService.TrackGeneralClick(ApplicationArea.DeviceCheckList, new[] { $"ToolName: {DeviceCheckGroup?.ToolGroup.GroupEnum}, ToolName: {curItem.Tool.ToolName}, Selected: {curItem.Selected}" }, nameof(TestItemLabelClicked));
    }

    /// <summary>
    /// Without instances, the item's selection flips and is copied to its instance list. With
    /// instances, it acts as select-all. Example: 2 of 3 instances selected gives all 3 selected;
    /// all 3 selected clears all 3. The instance list is also expanded.
    /// </summary>
    private Task ToggleTestItem(TestItem curItem)
    {
        if (TestState.TestsRunning)
            return Task.CompletedTask;
        if (!curItem.HasInstances)
        {
            curItem.Selected = !curItem.Selected;
            foreach (var instance in curItem.TestInstances) { instance.Selected = curItem.Selected; }
            return HandleSelectedItemChanged();
        }
        // True if at least one instance is unselected.
        var someUnselected = !curItem.TestInstances.All(x => x.Selected);
        foreach (var instance in curItem.TestInstances) { instance.Selected = someUnselected; }
        curItem.Selected = someUnselected;
        curItem.ShowInstances = true;
        return HandleSelectedItemChanged();
    }

    private async Task ToggleTestInstanceChecked(TestInstance curInstance)
    {
        if (TestState.TestsRunning)
            return;
        await ToggleTestInstance(curInstance);
        await EventTrackerService.TrackGeneralClick(ApplicationArea.DeviceCheckList, new[] { $"ToolName: {DeviceCheckGroup?.ToolGroup.GroupEnum}, ToolName: {curInstance.Tool.ToolName}, Instance: {curInstance.Instance}, Selected: {curInstance.Selected}" }, nameof(ToggleTestInstanceChecked));
    }

    private async Task TestInstanceLabelClicked(TestInstance curInstance)
    {
        if (TestState.TestsRunning)
            return;
        if (curInstance.Tool.InternetRequired && !NetworkReady.InternetConnected)
            return;
        await ToggleTestInstance(curInstance);
        await EventTrackerService.TrackGeneralClick(ApplicationArea.DeviceCheckList, new[] { $"ToolName: {DeviceCheckGroup?.ToolGroup.GroupEnum}, ToolName: {curInstance.Tool.ToolName}, Instance: {curInstance.Instance}, Selected: {curInstance.Selected}" }, nameof(TestInstanceLabelClicked));
    }

    /// <summary>
    /// The parent item counts as selected while any of its instances is. Example: unchecking the
    /// last selected instance of three also clears the parent.
    /// </summary>
    private Task ToggleTestInstance(TestInstance curInstance)
    {
        if (TestState.TestsRunning)
            return Task.CompletedTask;
        curInstance.Selected = !curInstance.Selected;
        curInstance.ParentItem.Selected = curInstance.ParentItem.TestInstances.Any(x => x.Selected);
        return HandleSelectedItemChanged();
    }

    /// <summary>
    /// Not guarded by TestsRunning, so descriptions can be toggled during a run.
    /// </summary>
    private async Task ToggleDescriptionState(TestItem curItem)
    {
        curItem.DescriptionShowing = !curItem.DescriptionShowing;
        await EventTrackerService.TrackGeneralClick(ApplicationArea.DeviceCheckList, new[] { $"ToolName: {DeviceCheckGroup?.ToolGroup.GroupEnum}, ToolName: {curItem.Tool.ToolName}, Showing Desc: {curItem.DescriptionShowing}" }, nameof(ToggleDescriptionState));
    }

    /// <summary>
    /// Does nothing for tools without instances; otherwise it flips the expanded state and
    /// re-renders.
    /// </summary>
    private Task ShowInstancesClicked(TestItem item)
    {
        if (!item.Tool.Instances.Any())
            return Task.CompletedTask;
        item.ShowInstances = !item.ShowInstances;
        return InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Completes at once when no parent has bound the callback.
    /// </summary>
    private Task HandleSelectedItemChanged()
    {
        if(OnSelectedItemsChanged.HasDelegate)
            return OnSelectedItemsChanged.InvokeAsync();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Detaches the state, network and discovery handlers registered in OnInitializedAsync, so the
    /// disposed component is no longer re-rendered by those events.
    /// </summary>
    public void Dispose()
    {
        TestState.PropertyChanged -= StateHasChangedCall;
        UiState.PropertyChanged -= TestState_PropertyChanged;
        NetworkReady.InternetConnectionUpdated -= NetworkReady_InternetConnectionUpdated;

        _deviceDiscovery.AnyDiscoveryChange -= DeviceDiscovery_AnyDiscoveryChange;
    }
}
