/*
 * Renders a card that lists scheduled scans and keeps it in step with shared scan state and UI
 * state. Each scan gets a name cell, an enable toggle and a display message. Initialization first
 * polls the device discovery manager until its initial discovery finishes. It then starts a scan
 * refresh without awaiting it and subscribes to PropertyChanged on the scan state and the UI
 * state; Dispose removes both handlers. The body shows a loader while data is not ready, a message
 * when there are no scans, and otherwise two rows per scan. Row clicks and toggles do nothing
 * while UiState.PreventNav is set; otherwise they update the scheduled-scan state and report the
 * interaction to the tracker service.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ScheduledScanModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.AutomatedScansTab;

/// <summary>
/// Implements IDisposable so the event handlers attached in OnInitializedAsync can be detached when
/// Blazor disposes the component.
/// </summary>
public class AutomatedScansCard : ComponentBase, IDisposable
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject]
    private IPreferencesState PreferencesState { get; set; }
    
    [Inject]
    private IUiState UiState { get; set; }
    
    [Inject]
    private IScheduledScanState ScheduledScanState { get; set; }
    
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }
    
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }
    /// <summary>
    /// InitialDiscoveryComplete on this manager gates both initialization, through WaitAndRefresh,
    /// and rendering, through the loader branch in BuildScansTable.
    /// </summary>
    [Inject]
    private DeviceDiscoveryManager deviceDiscoveryManager { get; set; }
    
    /// <summary>
    /// Flipped by ToggleMainDescription and sent with the tracking call.
    /// </summary>
    private bool _showMainDescription;

    /// <summary>
    /// Passed on the single cell of the loader row, the empty-message row and each scan's second
    /// row. It is 4 when the extra leading per-row cell is rendered under
    /// ShowUnimplementedElements, and 3 otherwise.
    /// </summary>
    private int ColCount => UiState.ShowUnimplementedElements ? 4 : 3;

    private List<ScheduledScanItem>? ScheduledScans => ScheduledScanState.ScheduledScans;
    /// <summary>
    /// The first scan whose Selected flag is set. It is null when the list is null or nothing is
    /// selected, so no row then gets the active markers at 248 and 314.
    /// </summary>
    private ScheduledScanItem? ActiveHistoryItem => ScheduledScanState.ScheduledScans?.FirstOrDefault(a => a.Selected);

    /// <summary>
    /// Blazor renders once while this method awaits an incomplete task, so the loader shows until
    /// discovery finishes. Only after that are the refresh started and the handlers attached.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        //Wait to see if device is available, then show all unavailable scans
        await WaitAndRefresh();
        
        //We don't need to wait for this function to return, that's the whole point
        _ = Task.Run(() => RefreshScheduledScans());
        // Subscribed after the awaited wait. Removing a handler that was never added is a no-op,
        // so Dispose is harmless if it runs before these lines.
        ScheduledScanState.PropertyChanged += OnScheduledScanStateStateChanged;
        UiState.PropertyChanged += OnUiStateStateChanged;
    }
    
    /// <summary>
    /// Call before displaying the device after scanning
    /// </summary>
    private async Task WaitAndRefresh()
    {
        // Polls every 500 ms with no timeout. If InitialDiscoveryComplete never becomes true,
        // initialization never continues past this loop.
        while(!deviceDiscoveryManager.InitialDiscoveryComplete)
        {
            await Task.Delay(500);
        }
    }
    
    /// <summary>
    /// Any property change on the scan state triggers a re-render. InvokeAsync marshals it onto the
    /// renderer's synchronization context, since the event may be raised from another thread.
    /// </summary>
    private async void OnScheduledScanStateStateChanged(object? sender, PropertyChangedEventArgs e) => await InvokeAsync(StateHasChanged);

    private async void OnUiStateStateChanged(object? sender, PropertyChangedEventArgs e)
    {
        //These event are checked to reduce calls to the api and localizers
        if(e.PropertyName == StringTable.StringEntry102() || e.PropertyName == StringTable.StringEntry99())
            await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Runs on the thread pool through Task.Run, so the re-render after the refresh must go through
    /// InvokeAsync.
    /// </summary>
    private async void RefreshScheduledScans()
    {
        await ScheduledScanState.RefreshScheduledScansAsync();
        await InvokeAsync(StateHasChanged);
    }
    
    #region ToggleMethods

    /// <summary>
    /// Like every handler in this region, it returns without any change or tracking while
    /// PreventNav is set.
    /// </summary>
    private Task ToggleMainDescription()
    {
        if (UiState.PreventNav)
            return Task.CompletedTask;
        
        _showMainDescription = !_showMainDescription;
        // The tracked value carries the flag after the flip, so true means the description is now
        // shown.
        return EventTrackerService.TrackButtonClickAsync(ApplicationArea.Main, new[] { $"{StringTable.StringEntry428()}{_showMainDescription}" }, StringTable.StringEntry240());
    }

    private Task SetActiveHistoryItem(ScheduledScanItem curScan)
    {
        if (UiState.PreventNav)
            return Task.CompletedTask;
        ScheduledScanState.SetActiveScanItem(curScan);
        // Reads curScan.Selected after SetActiveScanItem returns, so it logs whatever selection
        // the state left on the item.
        return EventTrackerService.TrackGeneralClick(ApplicationArea.Main, new[] { $"{StringTable.StringEntry429()}{curScan.Name}{StringTable.StringEntry430()}{curScan.Selected}" }, StringTable.StringEntry431());
    }

    /// <summary>
    /// Same state call as SetActiveHistoryItem; it differs only in the strings sent to the tracker.
    /// </summary>
    private Task ToggleHistoryItemSelection(ScheduledScanItem curScan)
    {
        if (UiState.PreventNav)
            return Task.CompletedTask;
        ScheduledScanState.SetActiveScanItem(curScan);
        return EventTrackerService.TrackGeneralClick(ApplicationArea.Main, new[] { $"{StringTable.StringEntry432()}{curScan.Name}{StringTable.StringEntry430()}{curScan.Selected}" }, StringTable.StringEntry433());
    }

    /// <summary>
    /// Raised by a row's ToggleButton with the requested value.
    /// </summary>
    private async Task OnItemEnableChanged(ScheduledScanItem curScan, bool on)
    {
        if (UiState.PreventNav)
            return;

        // A request that matches the current value is ignored, so no update is sent and nothing is
        // tracked.
        if (curScan.Enabled == on)
            return;
        
        // The change is made on a clone, so the displayed item keeps its old value until the state
        // update has answered.
        var newScanItem = (ScheduledScanItem)curScan.Clone();
        newScanItem.Enabled = on;
        
        var result = await ScheduledScanState.UpdateScanScheduleAsync(newScanItem);

        // On failure, curScan takes Enabled from the returned object if there is one, and
        // otherwise keeps its value. For example, if the scan is off, the user asks for on, and
        // the error result returns an object with Enabled false, the scan stays false. Nothing is
        // tracked on this path.
        if (result.WasError || result.ReturnObject == null)
        {
            curScan.Enabled = result.ReturnObject?.Enabled ?? curScan.Enabled;
            return;
        }
        
        // On success the value returned by the state wins over the requested one before the clone
        // is applied to curScan. For example, a request for true that returns true leaves
        // curScan.Enabled true, and that value is what gets tracked.
        newScanItem.Enabled = result.ReturnObject.Enabled;
        curScan.ApplyChanges(newScanItem);
        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Main, new[] { $"{StringTable.StringEntry558()}{curScan.Name}{StringTable.StringEntry430()}{curScan.Enabled}" }, StringTable.StringEntry559());
    }

    #endregion

    public void Dispose()
    {
        UiState.PropertyChanged -= OnUiStateStateChanged;
        ScheduledScanState.PropertyChanged -= OnScheduledScanStateStateChanged;
    }

    /// <summary>
    /// Builds the outer card component with a header and a body; the body's content is delegated to
    /// BuildScansTable. Sequence numbers are fixed literals, which Blazor's diffing relies on, so
    /// they must stay constant per source position.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry434());
        builder.AddAttribute(2, StringTable.StringEntry2(), (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<CardHeader>(3);
            cardBuilder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)(headerBuilder =>
            {
                headerBuilder.OpenElement(5, StringTable.StringEntry86());
                headerBuilder.AddAttribute(6, StringTable.StringEntry73(), StringTable.StringEntry155());
                headerBuilder.AddAttribute(7, StringTable.StringEntry14(), StringTable.StringEntry154());
                headerBuilder.AddContent(8, SharedLocalizerService.Localized.AutomatedScans);
                headerBuilder.CloseElement();
                headerBuilder.AddMarkupContent(9, StringTable.StringEntry235());
            }));
            cardBuilder.CloseComponent();
            cardBuilder.AddMarkupContent(10, StringTable.StringEntry59());
            cardBuilder.OpenComponent<CardBody>(11);
            cardBuilder.AddAttribute(12, StringTable.StringEntry2(), (RenderFragment)(bodyBuilder =>
            {
                bodyBuilder.OpenComponent<CardText>(13);
                bodyBuilder.AddComponentParameter(14, StringTable.StringEntry57(), StringTable.StringEntry236());
                // Method group conversion: BuildScansTable is invoked each time the body fragment
                // renders, so its branches are re-evaluated on every StateHasChanged.
                bodyBuilder.AddAttribute(15, StringTable.StringEntry2(), (RenderFragment)BuildScansTable);
                bodyBuilder.CloseComponent();
            }));
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Emits the heading section, the column headers and then exactly one of three body variants.
    /// The leading column appears in the headers and in every scan row only when
    /// ShowUnimplementedElements is true.
    /// </summary>
    private void BuildScansTable(RenderTreeBuilder builder)
    {
        builder.OpenElement(16, StringTable.StringEntry262());
        builder.AddAttribute(17, StringTable.StringEntry14(), StringTable.StringEntry263());
        builder.AddAttribute(18, StringTable.StringEntry22(), SharedLocalizerService.Localized.AutomatedScans);

        builder.OpenElement(19, StringTable.StringEntry435());
        if (UiState.ShowUnimplementedElements)
            builder.AddMarkupContent(20, StringTable.StringEntry436());
        builder.AddMarkupContent(21, StringTable.StringEntry437());
        builder.CloseElement();
        builder.AddMarkupContent(22, StringTable.StringEntry195());

        builder.OpenElement(23, StringTable.StringEntry265());
        builder.OpenElement(24, StringTable.StringEntry266());
        if (UiState.ShowUnimplementedElements)
            builder.AddMarkupContent(25, StringTable.StringEntry438());
        builder.OpenElement(26, StringTable.StringEntry268());
        builder.AddAttribute(27, StringTable.StringEntry269(), StringTable.StringEntry270());
        builder.AddAttribute(28, StringTable.StringEntry14(), StringTable.StringEntry439());
        builder.AddContent(29, SharedLocalizerService.Localized.ScanName);
        builder.CloseElement();
        builder.AddMarkupContent(30, StringTable.StringEntry74());
        builder.OpenElement(31, StringTable.StringEntry268());
        builder.AddAttribute(32, StringTable.StringEntry269(), StringTable.StringEntry270());
        builder.AddAttribute(33, StringTable.StringEntry14(), StringTable.StringEntry440());
        builder.AddContent(34, SharedLocalizerService.Localized.ScanStatus);
        builder.CloseElement();
        builder.AddMarkupContent(35, StringTable.StringEntry74());
        builder.OpenElement(36, StringTable.StringEntry268());
        builder.AddAttribute(37, StringTable.StringEntry269(), StringTable.StringEntry270());
        builder.AddAttribute(38, StringTable.StringEntry14(), StringTable.StringEntry441());
        builder.AddContent(39, SharedLocalizerService.Localized.Schedule);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(40, StringTable.StringEntry195());

        builder.OpenElement(41, StringTable.StringEntry275());
        // Loader when discovery is incomplete, or when a refresh is running and no list exists
        // yet. If a refresh runs while a list already exists, the old rows stay visible instead.
        if ((ScheduledScanState.Refreshing && ScheduledScans == null) || !deviceDiscoveryManager.InitialDiscoveryComplete)
        {
            builder.OpenElement(42, StringTable.StringEntry266());
            builder.OpenElement(43, StringTable.StringEntry276());
            builder.AddAttribute(44, StringTable.StringEntry277(), ColCount);
            builder.OpenComponent<Loader>(45);
            builder.AddComponentParameter(46, StringTable.StringEntry158(), LoaderType.Spinner);
            builder.AddComponentParameter(47, StringTable.StringEntry170(), StringTable.StringEntry442());
            builder.AddComponentParameter(48, StringTable.StringEntry443(), StringTable.StringEntry444());
            builder.AddComponentParameter(49, StringTable.StringEntry159(), SharedLocalizerService.Localized.InitializingAutomatedScans);
            builder.AddComponentParameter(50, StringTable.StringEntry445(), StringTable.StringEntry446());
            builder.AddComponentParameter(51, StringTable.StringEntry312(), StringTable.StringEntry447());
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }
        else if (!(ScheduledScans?.Any() ?? false))
        {
            // Reached when the list is null or empty and no loading condition holds. For example,
            // ScheduledScans null with Refreshing false shows the no-scans message.
            builder.OpenElement(52, StringTable.StringEntry266());
            builder.OpenElement(53, StringTable.StringEntry276());
            builder.AddAttribute(54, StringTable.StringEntry277(), ColCount);
            builder.AddContent(55, SharedLocalizerService.Localized.NoScansMessage);
            builder.CloseElement();
            builder.CloseElement();
        }
        else
        {
            // Rows carry no key, so Blazor matches them by position across renders; every
            // iteration reuses sequence numbers 56 to 99.
            foreach (var curScan in ScheduledScans)
            {
                builder.OpenElement(56, StringTable.StringEntry266());
                // An extra attribute value marks the row of ActiveHistoryItem; every other row
                // gets an empty string.
                builder.AddAttribute(57, StringTable.StringEntry14(), ActiveHistoryItem == curScan ? StringTable.StringEntry279() : string.Empty);
                // Clicking anywhere in the row makes this scan the active item through
                // SetActiveHistoryItem.
                builder.AddAttribute(58, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, _ => SetActiveHistoryItem(curScan)));
                builder.AddAttribute(59, StringTable.StringEntry69(), UiState.TabIndexToUse);

                if (UiState.ShowUnimplementedElements)
                {
                    builder.OpenElement(60, StringTable.StringEntry276());
                    builder.AddAttribute(61, StringTable.StringEntry14(), StringTable.StringEntry281());
                    // The selection control appears only for scans with TaskData that are not
                    // Unavailable; otherwise the cell stays empty.
                    if (curScan.TaskData != null && !curScan.Unavailable)
                    {
                        builder.OpenElement(62, StringTable.StringEntry282());
                        builder.AddAttribute(63, StringTable.StringEntry283(), StringTable.StringEntry284());
                        builder.AddAttribute(64, StringTable.StringEntry122(), curScan.Name);
                        builder.AddAttribute(65, StringTable.StringEntry285(), curScan.Selected);
                        builder.AddAttribute(66, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, _ => ToggleHistoryItemSelection(curScan)));
                        // Prevent-default and stop-propagation on the control's click keep it from
                        // also firing the row's click handler.
                        builder.AddEventPreventDefaultAttribute(67, StringTable.StringEntry16(), true);
                        builder.AddEventStopPropagationAttribute(68, StringTable.StringEntry16(), true);
                        builder.AddAttribute(69, StringTable.StringEntry69(), UiState.TabIndexToUse);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                }

                builder.OpenElement(70, StringTable.StringEntry276());
                builder.AddAttribute(71, StringTable.StringEntry14(), StringTable.StringEntry439());
                // The name is wrapped in an element unless the scan has TaskData and is
                // Unavailable; that one case renders the localized name as plain text. The
                // localizer is indexed by the scan's Name.
                if (curScan.TaskData == null || !curScan.Unavailable)
                {
                    builder.OpenElement(72, StringTable.StringEntry142());
                    builder.AddAttribute(73, StringTable.StringEntry287(), curScan.Name);
                    builder.AddEventPreventDefaultAttribute(74, StringTable.StringEntry16(), true);
                    builder.AddContent(75, SharedLocalizerService[curScan.Name]);
                    builder.CloseElement();
                }
                else
                {
                    builder.AddContent(76, SharedLocalizerService[curScan.Name]);
                }
                builder.CloseElement();
                builder.AddMarkupContent(77, StringTable.StringEntry448());

                builder.OpenElement(78, StringTable.StringEntry276());
                builder.AddAttribute(79, StringTable.StringEntry14(), StringTable.StringEntry440());
                // The enable toggle shows only when TaskData exists and the scan is not
                // Unavailable, so the cell stays empty for other scans.
                if (curScan.TaskData != null && !curScan.Unavailable)
                {
                    builder.OpenComponent<ToggleButton>(80);
                    builder.AddComponentParameter(81, StringTable.StringEntry449(), curScan.Enabled);
                    // Changes go to OnItemEnableChanged, which does the state update and
                    // reconciles the result.
                    builder.AddComponentParameter(82, StringTable.StringEntry450(), EventCallback.Factory.Create<bool>(this, on => OnItemEnableChanged(curScan, on)));
                    builder.AddComponentParameter(83, StringTable.StringEntry451(), SharedLocalizerService.Localized.Disabled);
                    builder.AddComponentParameter(84, StringTable.StringEntry452(), SharedLocalizerService.Localized.Enabled);
                    builder.AddComponentParameter(85, StringTable.StringEntry453(), true);
                    builder.AddComponentParameter(86, StringTable.StringEntry454(), true);
                    // PreventNav is also handed to the toggle.
                    builder.AddComponentParameter(87, StringTable.StringEntry455(), UiState.PreventNav);
                    // Stops the toggle's click from bubbling to the row, so toggling does not also
                    // make the scan active.
                    builder.AddEventStopPropagationAttribute(88, StringTable.StringEntry16(), true);
                    builder.CloseComponent();
                }
                builder.CloseElement();
                builder.AddMarkupContent(89, StringTable.StringEntry448());

                builder.OpenElement(90, StringTable.StringEntry276());
                // A suffix is appended to the attribute value when the scan is disabled. The same
                // expression is extended for the second row at 314.
                builder.AddAttribute(91, StringTable.StringEntry14(), StringTable.StringEntry456() + (!curScan.Enabled ? StringTable.StringEntry382() : string.Empty));
                builder.AddContent(92, curScan.GetDisplayMessage(SharedLocalizerService, PreferencesState.ActiveLanguageCode, MultiDayDisplayOption.Abbreviated, false));
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(93, StringTable.StringEntry272());

                // A second row per scan repeats the same display message in one cell given
                // ColCount. Its attribute gains suffixes when the scan is disabled and when it is
                // the active item.
                builder.OpenElement(94, StringTable.StringEntry266());
                builder.AddAttribute(95, StringTable.StringEntry14(), StringTable.StringEntry456()
                    + (!curScan.Enabled ? StringTable.StringEntry382() : string.Empty)
                    + (ActiveHistoryItem == curScan ? StringTable.StringEntry457() : string.Empty));
                builder.OpenElement(96, StringTable.StringEntry276());
                builder.AddAttribute(97, StringTable.StringEntry277(), ColCount);
                builder.AddAttribute(98, StringTable.StringEntry14(), StringTable.StringEntry458());
                builder.AddContent(99, curScan.GetDisplayMessage(SharedLocalizerService, PreferencesState.ActiveLanguageCode, MultiDayDisplayOption.Abbreviated, false));
                builder.CloseElement();
                builder.CloseElement();
            }
        }
        builder.CloseElement();
        builder.CloseElement();
    }
}
