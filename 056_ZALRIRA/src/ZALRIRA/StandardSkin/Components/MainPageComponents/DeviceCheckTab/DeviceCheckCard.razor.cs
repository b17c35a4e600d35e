/*
 * Lets the user choose device test groups and their test items, and reports those clicks to the
 * interaction tracker. The component subscribes to property changes on the test state, the UI
 * state and the settings loaded in the background, re-renders through InvokeAsync when they fire,
 * and unsubscribes in Dispose. Outside repair mode, checking one group clears every other group.
 * The bulk actions (select all, deselect all, interactive only, non-interactive only) are skipped
 * when loaded settings have repair mode off, and they touch only groups whose tool is not in the
 * excluded list. Every item change goes through SetItemSelection, which keeps an item's instances
 * in step with the item.
 */
using Interfaces;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.DeviceCheckTab;

public partial class DeviceCheckCard : ComponentBase, IDisposable
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private IUiState UiState { get; set; } = null!;

    [Inject]
    private ITestState TestState { get; set; } = null!;

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    [Inject]
    private BackgroundInit<ISettings> SettingsBgInit { get; set; } = null!;

    /// <summary>
    /// Stays null until the background settings load finishes; the handlers read it with ?., so a
    /// null value never equals false and does not count as repair mode being off.
    /// </summary>
    private ISettings? _settings;
    private bool _showMainDescription = true;
    private readonly string _id = Guid.NewGuid().ToString();
    /// <summary>
    /// Holds the value from the selection-type control and is read only when the group checkbox is
    /// clicked, so choosing an action does nothing until that click.
    /// </summary>
    private string SelectionAction = string.Empty;

    /// <summary>
    /// -1 takes the card's controls out of the keyboard tab order while the side drawer is open.
    /// </summary>
    private int TabIndexToUse => UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse;

    protected override async Task OnInitializedAsync()
    {
        // Both states share one handler, which filters by property name.
        TestState.PropertyChanged += OnStatePropertyChanged;
        UiState.PropertyChanged += OnStatePropertyChanged;

        // The settings subscription is made only after this await, which is why Dispose checks
        // _settings for null.
        _settings = await SettingsBgInit.Instance;
        _settings.PropertyChanged += OnSettingsPropertyChanged;
    }

    private async void OnStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Events can arrive off the renderer's context, so the re-render is marshalled through
        // InvokeAsync; async void is needed to match the event signature.
        if (e.PropertyName == nameof(TestState.DeviceTestGroups) || e.PropertyName == nameof(UiState.ShowUnimplementedElements))
            await InvokeAsync(StateHasChanged);
    }

    private async Task OnButtonKeyDown(KeyboardEventArgs e)
    {
        // Lower-casing the key lets "Enter" match.
        if (e.Key.ToLower() == "enter")
            await OnTabPress();
    }

    private async Task OnTabPress()
    {
        // While navigation is blocked, neither the toggle nor the tracking happens.
        if (UiState.PreventNav) return;

        _showMainDescription = !_showMainDescription;

        // Tracked after the toggle, so the logged value is the new state.
        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Tests, [$"{nameof(_showMainDescription)}: {_showMainDescription}"], $"{nameof(DeviceCheckCard)}, {nameof(SelectionAction)}");
    }

    private async void OnSettingsPropertyChanged(object? sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    private async Task OnCheckboxChanged(TestGroup group)
    {
        if (TestState.TestsRunning) return;

        // When unimplemented elements are shown, the checkbox only makes this group the active one
        // and skips the single-selection rule below.
        if (UiState.ShowUnimplementedElements)
        {
            TestState.SetActiveDeviceGroup(group);
            await EventTrackerService.TrackGeneralClick(ApplicationArea.Tests, [$"Group: {group.ToolGroup.GroupEnum}, Selected: {group.Selected}"],
                nameof(DeviceCheckCard));

            await InvokeAsync(StateHasChanged);
            return;
        }

        if (TestState.DeviceTestGroups is null) return;

        // ConfigureAwait(false) may resume off the renderer's context, so the later re-render goes
        // through InvokeAsync.
        await EventTrackerService.TrackGeneralClick(ApplicationArea.Tests, [$"Group: {group.ToolGroup.GroupEnum}, Selected: {group.Selected}"],
            nameof(DeviceCheckCard)).ConfigureAwait(false);

        // Unchecking a group needs no change to the other groups.
        if (!group.Selected) return;

        // Single selection is enforced only when settings are loaded and repair mode is off.
        if (_settings?.RepairMode == false)
            foreach (var otherGroup in TestState.DeviceTestGroups!.Where(x => x != group))
                otherGroup.Selected = false;

        await InvokeAsync(StateHasChanged);
    }

    private Task OnTestGroupRefresh(TestGroup group)
    {
        // While tests run, a refresh neither changes the active group nor gets tracked.
        if (TestState.TestsRunning) return Task.CompletedTask;

        TestState.SetActiveDeviceGroup(group);
        return EventTrackerService.TrackGeneralClick(ApplicationArea.Tests, [$"Group: {group.ToolGroup.GroupEnum}, Selected: {group.Selected}"],
            nameof(DeviceCheckCard));
    }

    private void OnGroupCheckboxChanged(MouseEventArgs e)
    {
        // An empty or unknown action falls through and does nothing.
        switch (SelectionAction)
        {
            case "select_all":
                SelectAll();
                break;
            case "deselect_all":
                DeselectAll();
                break;
            case "select_all_interactive":
                SelectAllInteractions();
                break;
            case "select_all_non_interactive":
                SelectAllNonInteractions();
                break;
        }
    }

    private void OnSelectionTypeChanged(ChangeEventArgs e)
    {
        var value = e.Value?.ToString();
        SelectionAction = value ?? string.Empty;
    }

    private void SelectAll()
    {
        if (_settings?.RepairMode == false || TestState.DeviceTestGroups is null)
            return;

        // A group's flag is derived from its items, so a group with no items, or none with
        // selected instances, stays unselected.
        foreach (var group in TestState.DeviceTestGroups.Where(x => !ITestState.ExcludedToolsFromLists.Contains(x.ToolGroup.GroupEnum)))
        {
            group.TestItems.ForEach(SelectTestItem);
            group.Selected = group.TestItems.Any(x => x.HasSelectedInstances);
        }
    }

    private void DeselectAll()
    {
        if (_settings?.RepairMode == false || TestState.DeviceTestGroups is null)
            return;

        foreach (var group in TestState.DeviceTestGroups.Where(x => !ITestState.ExcludedToolsFromLists.Contains(x.ToolGroup.GroupEnum)))
        {
            group.Selected = false;
            group.TestItems.ForEach(DeSelectTestItem);
        }
    }

    private void SelectAllInteractions()
    {
        if (_settings?.RepairMode == false || TestState.DeviceTestGroups is null)
            return;

        // Clears everything first, so only interactive items end up selected rather than being
        // added to an earlier selection.
        DeselectAll();

        foreach (var group in TestState.DeviceTestGroups.Where(x => !ITestState.ExcludedToolsFromLists.Contains(x.ToolGroup.GroupEnum)))
        {
            group.TestItems.ForEach(x => SelectInteraction(x));
            group.Selected = group.TestItems.Any(x => x.HasSelectedInstances);
        }
    }

    private void SelectAllNonInteractions()
    {
        if (_settings?.RepairMode == false || TestState.DeviceTestGroups is null)
            return;

        DeselectAll();

        foreach (var group in TestState.DeviceTestGroups.Where(x => !ITestState.ExcludedToolsFromLists.Contains(x.ToolGroup.GroupEnum)))
        {
            group.TestItems.ForEach(SelectNonInteraction);
            group.Selected = group.TestItems.Any(x => x.HasSelectedInstances);
        }
    }

    private static void DeSelectTestItem(TestItem ti) => SetItemSelection(ti, false, false);
    private static void SelectTestItem(TestItem ti) => SetItemSelection(ti, true, true);
    /// <summary>
    /// Only items whose tool derives from InteractiveTestBase are selected; all others are left as
    /// they are.
    /// </summary>
    private static void SelectInteraction(TestItem ti)
    {
        if (ti.Tool is not InteractiveTestBase)
            return;

        SetItemSelection(ti, true, true);
    }
    private static void SelectNonInteraction(TestItem ti)
    {
        if (ti.Tool is InteractiveTestBase)
            return;

        SetItemSelection(ti, true, true);
    }

    /// <summary>
    /// ShowInstances is changed only for items that have instances and is true only when both flags
    /// are true. For example (true, true) shows them and (false, any) hides them; every instance
    /// gets the item's selected value.
    /// </summary>
    private static void SetItemSelection(TestItem item, bool selected, bool showInstances)
    {
        item.Selected = selected;
        if (item.HasInstances)
            item.ShowInstances = showInstances && selected;

        foreach (var instance in item.TestInstances)
            instance.Selected = selected;
    }

    public void Dispose()
    {
        ((INotifyPropertyChanged)TestState).PropertyChanged -= OnStatePropertyChanged;
        ((INotifyPropertyChanged)UiState).PropertyChanged -= OnStatePropertyChanged;
        // Settings may never have arrived if the component was disposed before the background load
        // completed.
        if (_settings is not null)
            _settings.PropertyChanged -= OnSettingsPropertyChanged;
    }
}
