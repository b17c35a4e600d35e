/*
 * Renders one scheduled scan as a row with its localized name, its schedule message and, when the
 * scan is available, an enabled/disabled select; otherwise it shows a not-available label instead.
 * Changing the select sends a cloned item with the new Enabled value to the scheduled scan state,
 * then copies the outcome back onto the displayed item. An optional edit icon opens a side drawer
 * that hosts EditScanDateSideDrawer for the same item. The component subscribes to UI state
 * changes on initialization so it re-renders when navigation blocking toggles, and it unsubscribes
 * on dispose.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ScheduledScanModels;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;

using RenderNames = Localization;

namespace ZALRIRA.CommercialSkin.Components.AutomatedScansComponents;

public class ScheduledScanItemDisplay : ComponentBase, IDisposable
{
    #region Fields and Properties
    /// <summary>
    /// Per-instance suffix added to a shared prefix to build the id that the name element and the
    /// select or label both reference, so ids stay distinct when several rows render on one page.
    /// </summary>
    private readonly string _id = Guid.NewGuid().ToString();
    [Inject]
    private IPreferencesState PreferencesState { get; set; }
    [Inject]
    private IScheduledScanState ScheduledScanState { get; set; }
    [Inject]
    private IUiState UiState { get; set; }
    [Parameter]
    public ScheduledScanItem ScheduledScanItem { get; set; }
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; }
    #endregion

    #region Life Cycle
    protected override void OnInitialized()
    {
        // This subscription must be matched by the removal in Dispose; otherwise the UI state
        // keeps a reference to this component and keeps calling it after it leaves the page.
        UiState.PropertyChanged += OnUiStateOnPropertyChanged;
    }

    /// <summary>
    /// The handler is async void because the event signature returns void. InvokeAsync runs
    /// StateHasChanged on the renderer's context, since the event may be raised outside it. Only
    /// PreventNav changes trigger a re-render; other property names are ignored.
    /// </summary>
    private async void OnUiStateOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IUiState.PreventNav))
        {
            await InvokeAsync(StateHasChanged);
        }
    }
    #endregion

    #region Methods and Event Handlers
    private async Task OnClick()
    {
        // Clicks are ignored while navigation is blocked or when no item is bound.
        if (UiState.PreventNav || ScheduledScanItem is null)
        {
            return;
        }

        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.ordersPage_adjustModalStateScan, $"{RenderNames.StringTable.CachedText325()}{ScheduledScanItem.Name}", RenderNames.StringTable.CachedText326());
        // The local function below is passed as the drawer's content; it reads ScheduledScanItem
        // each time the fragment is built.
        await UiState.OpenSideDrawerAsync(BuildRenderFragment);

        void BuildRenderFragment(RenderTreeBuilder builder)
        {
            // The counter yields 0 for the component and 1 for its single attribute.
            var sequence = 0;
            builder.OpenComponent<EditScanDateSideDrawer>(sequence++);
            builder.AddAttribute(sequence++, nameof(EditScanDateSideDrawer.SelectedScanItem), ScheduledScanItem);
            builder.CloseComponent();
        }
    }

    private async Task UpdateEnabled(ChangeEventArgs e)
    {
        if (UiState.PreventNav)
        {
            // While navigation is blocked, the change is rejected: the component re-renders and
            // the model is left untouched.
            await InvokeAsync(StateHasChanged);
            return;
        }

        // Any value other than the text "true", compared case-insensitively, counts as disabled.
        // For example, "True" gives true, while "false" or a null value gives false.
        var value = e.Value?.ToString()?.ToLower() == "true";
        // No request is sent when the select already matches the item.
        if (ScheduledScanItem.Enabled == value)
        {
            return;
        }

        var oldScan = ScheduledScanItem;
        // The change is made on a clone so the bound item keeps its old state until the update
        // result is known.
        var updatedScan = (ScheduledScanItem)oldScan.Clone();
        updatedScan.Enabled = value;

        var result = await ScheduledScanState.UpdateScanScheduleAsync(updatedScan);

        if (!result.WasError && result.ReturnObject is not null)
        {
            // The Enabled value returned by the update wins over the requested one, and is then
            // copied onto the displayed item.
            updatedScan.Enabled = result.ReturnObject.Enabled;
            oldScan.ApplyChanges(updatedScan);

            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.ordersPage_adjustModalStateScan, $"Scan Name: {oldScan.Name}, Enabled: {oldScan.Enabled}", RenderNames.StringTable.CachedText329());
        }
        else
        {
            // On error, the item takes the returned Enabled value if an object came back;
            // otherwise it keeps its current value.
            oldScan.Enabled = result.ReturnObject?.Enabled ?? oldScan.Enabled;
        }
    }

    #region Render
    /// <summary>
    /// Sequence numbers are fixed literals so Blazor's diff can match nodes across renders. The two
    /// branches below use separate ranges, 22–34 and 35–37.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, RenderNames.StringTable.CachedText10());
        builder.AddAttribute(1, RenderNames.StringTable.CachedText11(), RenderNames.StringTable.CachedText278());
        // Attributes the parent passes that match no parameter are spread onto the outer element.
        builder.AddMultipleAttributes(2, AdditionalAttributes);
        builder.OpenElement(3, RenderNames.StringTable.CachedText10());
        builder.AddAttribute(4, RenderNames.StringTable.CachedText11(), RenderNames.StringTable.CachedText279());
        builder.OpenElement(5, RenderNames.StringTable.CachedText10());
        builder.AddAttribute(6, RenderNames.StringTable.CachedText11(), RenderNames.StringTable.CachedText280());
        builder.AddAttribute(7, RenderNames.StringTable.CachedText65(), RenderNames.StringTable.CachedText281() + _id);
        builder.AddContent(8, SharedLocalizerService[ScheduledScanItem.Name]);
        builder.CloseElement();
        builder.AddMarkupContent(9, RenderNames.StringTable.CachedText14());
        builder.OpenElement(10, RenderNames.StringTable.CachedText10());
        builder.AddAttribute(11, RenderNames.StringTable.CachedText11(), RenderNames.StringTable.CachedText282());
        builder.OpenElement(12, RenderNames.StringTable.CachedText74());
        builder.AddContent(13, ScheduledScanItem.GetDisplayMessage(SharedLocalizerService, PreferencesState.ActiveLanguageCode, MultiDayDisplayOption.ShortDays, false));
        builder.CloseElement();
        // The edit icon, and with it OnClick, is rendered only when ShowUnimplementedElements is
        // set.
        if (UiState.ShowUnimplementedElements)
        {
            builder.OpenComponent<Icon>(14);
            builder.AddComponentParameter(15, RenderNames.StringTable.CachedText53(), IconName.Edit);
            builder.AddComponentParameter(16, RenderNames.StringTable.CachedText54(), RenderNames.StringTable.CachedText283());
            builder.AddComponentParameter(17, RenderNames.StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
            builder.AddComponentParameter(18, RenderNames.StringTable.CachedText78(), UiState.TabIndexToUse);
            builder.CloseComponent();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(19, RenderNames.StringTable.CachedText104());
        builder.OpenElement(20, RenderNames.StringTable.CachedText10());
        builder.AddAttribute(21, RenderNames.StringTable.CachedText11(), RenderNames.StringTable.CachedText284());
        // Unavailable items show localized not-available text in place of the select, so they
        // cannot be toggled from this row.
        if (!ScheduledScanItem.Unavailable)
        {
            builder.OpenElement(22, RenderNames.StringTable.CachedText165());
            builder.AddAttribute(23, RenderNames.StringTable.CachedText167(), EventCallback.Factory.Create<ChangeEventArgs>(this, UpdateEnabled));
            builder.AddAttribute(24, RenderNames.StringTable.CachedText78(), UiState.TabIndexToUse);
            builder.AddAttribute(25, RenderNames.StringTable.CachedText248(), RenderNames.StringTable.CachedText281() + _id);
            builder.OpenElement(26, RenderNames.StringTable.CachedText168());
            // "true" is the value UpdateEnabled tests for. The second option's value comes from
            // the string table and is read as false unless it equals "true".
            builder.AddAttribute(27, RenderNames.StringTable.CachedText171(), "true");
            builder.AddAttribute(28, RenderNames.StringTable.CachedText170(), ScheduledScanItem.Enabled);
            builder.AddContent(29, SharedLocalizerService.Localized.Enabled);
            builder.CloseElement();
            builder.AddMarkupContent(30, RenderNames.StringTable.CachedText80());
            builder.OpenElement(31, RenderNames.StringTable.CachedText168());
            builder.AddAttribute(32, RenderNames.StringTable.CachedText171(), RenderNames.StringTable.CachedText169());
            // This negation of the flag above means exactly one option is marked, mirroring
            // ScheduledScanItem.Enabled.
            builder.AddAttribute(33, RenderNames.StringTable.CachedText170(), !ScheduledScanItem.Enabled);
            builder.AddContent(34, SharedLocalizerService.Localized.Disabled);
            builder.CloseElement();
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(35, RenderNames.StringTable.CachedText74());
            builder.AddAttribute(36, RenderNames.StringTable.CachedText248(), RenderNames.StringTable.CachedText281() + _id);
            builder.AddContent(37, SharedLocalizerService.Localized.NotAvailable);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
    }
    #endregion

    #region Inject
    [Inject]
    private SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject]
    private global::ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; }
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }
    #endregion

    #region Dispose
    public void Dispose()
    {
        // Detaches the handler added in OnInitialized.
        UiState.PropertyChanged -= OnUiStateOnPropertyChanged;
    }
    #endregion
    #endregion
}
