/*
 * Renders a card for editing the date of the scheduled scan currently marked Selected, or a prompt
 * to pick one when none is. Every render reads SelectedScanItem afresh from IScheduledScanState,
 * so the card's class, the icon's class, the body text and the button's disabled state all follow
 * the selection. OnInitialized subscribes to scheduled-scan and UI-state changes, and Dispose
 * removes both handlers. Clicking the button records a tracking event naming the scan, then asks
 * UiState to open a side drawer that hosts EditScanDateSideDrawer for the selected item.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ScheduledScanModels;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedLocalizer;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using ToolFrameworkPackage;
namespace ZALRIRA.StandardSkin.Components.MainPageComponents.AutomatedScansTab;
public class EditScanDateCard: ComponentBase, IDisposable
{
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private IScheduledScanState ScheduledScanState { get; set; } = null!;
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    /// <summary>
    /// Re-evaluated on every access: null when ScheduledScans is null or no item has Selected set,
    /// and the first match when several items are selected.
    /// </summary>
    private ScheduledScanItem? SelectedScanItem => 
        ScheduledScanState.ScheduledScans?.FirstOrDefault(x => x.Selected);

    protected override void OnInitialized()
    {
        ScheduledScanState.PropertyChanged += OnScheduledScanStateChanged;
        UiState.PropertyChanged += OnUiStateChanged;
    }

    private async void OnUiStateChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only Language changes re-render from UiState, so the tab index read in RenderFooter
        // updates only when another trigger re-renders the card.
        if (e.PropertyName == nameof(IUiState.Language)) await InvokeAsync(StateHasChanged);
    }

    private void OnScheduledScanStateChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Always re-render on any state property change
        StateHasChanged();
    }

    private async Task OnClickHandler()
    {
        // Tracking is skipped when nothing is selected; the label is the literal prefix plus the
        // scan name, so a scan named Weekly gives "EditScanDate at Weekly" followed by the
        // StringEntry49 text.
        if(SelectedScanItem is not null)  await EventTrackerService.TrackButtonClickAsync(ZALRIRA.SharedLib.Enums.ApplicationArea.EditScanDateCard, [  "EditScanDate at " + (SelectedScanItem?.Name ?? "") + StringTable.StringEntry49()], StringTable.StringEntry562());
        // The drawer opens even with no selection, although the footer button is disabled in that
        // case; the fragment reads SelectedScanItem when the drawer renders it, not when the click
        // happens.
        await UiState.OpenSideDrawerAsync(builder =>
        {
            // A local counter gives the drawer fragment its own sequence numbers, 0 and 1,
            // separate from this component's.
            int i = 0;
            builder.OpenComponent<EditScanDateSideDrawer>(i++);
            builder.AddAttribute(i++, nameof(EditScanDateSideDrawer.SelectedScanItem), SelectedScanItem);
            builder.CloseComponent();
        });
    }

    public void Dispose()
    {
        // Detaching both handlers stops state changes from re-rendering this card after it has
        // been disposed.
        ScheduledScanState.PropertyChanged -= OnScheduledScanStateChanged;
        UiState.PropertyChanged -= OnUiStateChanged;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(0);
        // The extra StringEntry382 segment is added only when nothing is selected; with a
        // selection the class is the two outer parts joined.
        builder.AddComponentParameter(1, StringTable.StringEntry57(),
            StringTable.StringEntry459() + (SelectedScanItem is null ? StringTable.StringEntry382() : string.Empty) + StringTable.StringEntry108());
        builder.AddAttribute(2, StringTable.StringEntry2(), (RenderFragment)RenderCardContent);
        builder.CloseComponent();
    }

    private void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)RenderHeader);
        builder.CloseComponent();
        builder.AddMarkupContent(8, StringTable.StringEntry59());
        builder.OpenComponent<CardBody>(9);
        builder.AddAttribute(10, StringTable.StringEntry2(), (RenderFragment)RenderBody);
        builder.CloseComponent();
    }

    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringTable.StringEntry234());
        builder.AddContent(6, SharedLocalizerService.Localized.EditScanDate);
        builder.CloseElement();
        builder.AddMarkupContent(7, StringTable.StringEntry235());
    }

    private void RenderBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(11);
        builder.AddComponentParameter(12, StringTable.StringEntry57(), StringTable.StringEntry461());
        builder.AddAttribute(13, StringTable.StringEntry2(), (RenderFragment)RenderSelectedScan);
        builder.CloseComponent();
        builder.AddMarkupContent(23, StringTable.StringEntry70());
        builder.OpenComponent<CardText>(24);
        builder.AddComponentParameter(25, StringTable.StringEntry57(), StringTable.StringEntry309());
        builder.AddAttribute(26, StringTable.StringEntry2(), (RenderFragment)RenderIcon);
        builder.CloseComponent();
        builder.AddMarkupContent(30, StringTable.StringEntry70());
        builder.OpenComponent<CardFooter>(31);
        builder.AddAttribute(32, StringTable.StringEntry2(), (RenderFragment)RenderFooter);
        builder.CloseComponent();
    }

    private void RenderSelectedScan(RenderTreeBuilder builder)
    {
        // With no selection only the prompt is emitted, and the early return skips sequence
        // numbers 16 through 22.
        if (SelectedScanItem is null)
        {
            builder.OpenElement(14, StringTable.StringEntry135());
            builder.AddContent(15, SharedLocalizerService.Localized.SelectScanToEdit);
            builder.CloseElement();
            return;
        }
        builder.OpenElement(16, StringTable.StringEntry13());
        builder.AddAttribute(17, StringTable.StringEntry14(), StringTable.StringEntry439());
        // The null-forgiving operator is needed because the property is read again here, and the
        // compiler does not carry the earlier null check over to a new property read.
        builder.AddContent(18, SelectedScanItem!.Name);
        builder.CloseElement();
        builder.AddMarkupContent(19, StringTable.StringEntry195());
        builder.OpenElement(20, StringTable.StringEntry75());
        builder.AddAttribute(21, StringTable.StringEntry14(), StringTable.StringEntry462());
        builder.AddContent(22, SharedLocalizerService.Localized.EditScanInstructions);
        builder.CloseElement();
    }

    private void RenderIcon(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Icon>(27);
        builder.AddComponentParameter(28, StringTable.StringEntry56(), IconName.Calendar);
        // This uses the same selection test as the card class, so the icon picks up the
        // StringEntry382 segment exactly when the card does.
        builder.AddComponentParameter(29, StringTable.StringEntry57(),
            StringTable.StringEntry174() + (SelectedScanItem is null ? StringTable.StringEntry382() : string.Empty));
        builder.CloseComponent();
    }

    private void RenderFooter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Button>(33);
        builder.AddComponentParameter(34, StringTable.StringEntry90(), ButtonStyle.Primary);
        builder.AddComponentParameter(35, StringTable.StringEntry93(), StringTable.StringEntry238());
        // Disabled whenever nothing is selected, so this button cannot open the drawer without an
        // item.
        builder.AddComponentParameter(36, StringTable.StringEntry92(), SelectedScanItem is null);
        builder.AddComponentParameter(37, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OnClickHandler));
        // With the side drawer open the button gets -1; otherwise it takes UiState.TabIndexToUse,
        // for example 2 gives 2.
        builder.AddComponentParameter(38, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.AddAttribute(39, StringTable.StringEntry2(), (RenderFragment)RenderButtonText);
        builder.CloseComponent();
    }

    private void RenderButtonText(RenderTreeBuilder builder)
    {
        // The button reuses the EditScanDate string that also titles the header, so a Language
        // change updates both in one re-render.
        builder.AddContent(40, SharedLocalizerService.Localized.EditScanDate);
    }
}
