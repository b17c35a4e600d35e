/*
 * Renders a card for picking and running device check tests for whichever test group is currently
 * selected in the shared test state. Every title, description and button state is read live from
 * the injected test and UI state services on each render. The component subscribes to property
 * changes on both services in OnInitialized so that it re-renders when they change, and removes
 * those subscriptions in Dispose. Button clicks forward to the test state's run and cancel
 * operations and then log the click through the interaction tracker.
 */
using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.DeviceCheckTab;

public class DeviceCheckTestSelectionCard : ComponentBase, IDisposable
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private IUiState UiState { get; set; } = null!;

    [Inject]
    private global::Interfaces.ILocalizer ToolLocalizerService { get; set; } = null!;

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;

    [Inject]
    private IJSRuntime JsRuntime { get; set; } = null!;

    [Inject]
    private ITestState TestState { get; set; } = null!;

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    /// <summary>
    /// With no active group this falls back to the general device check heading; otherwise it joins
    /// the localized group name and the test selection label with a space.
    /// </summary>
    private string ActiveGroupTitle => ActiveDeviceGroup != null ? ToolLocalizerService.GetLocalizedString(ActiveDeviceGroup.ToolGroup.GroupEnum.LocalizedKey()) + " " + SharedLocalizerService.Localized.TestSelection : SharedLocalizerService.Localized.DeviceCheckTestSelection;

    private string ActiveGroupDescription => ActiveDeviceGroup != null ? ActiveDeviceGroup.ToolGroup.Instructions : SharedLocalizerService.Localized.DeviceCheckGeneralDescription;

    /// <summary>
    /// Re-evaluated on every access, so it always reflects the current selection: the first group
    /// flagged Selected, or null when the group list is null or nothing is selected.
    /// </summary>
    private TestGroup? ActiveDeviceGroup => TestState.DeviceTestGroups?.FirstOrDefault(g => g.Selected);

    //Disable tabbing if a test process is running
    private int TabIndexToUse
    {
        // Only the header's info icon uses this; the footer buttons read UiState.TabIndexToUse
        // directly. Example: with PreventNav true, tests running and the summary showing, neither
        // early return applies and the icon gets -1.
        get
        {
            if (!UiState.PreventNav)
            {
                return 0;
            }

            if (TestState.TestsRunning && !TestState.ShowCustomTestViewComponent && !TestState.ShowTestSummaryComponent)
            {
                return 0;
            }

            return -1;
        }
    }

    /// <inheritdoc />
    protected override void OnInitialized()
    {
        TestState.PropertyChanged += HandleStatePropertyChanged;
        UiState.PropertyChanged += HandleUiStatePropertyChanged;
    }

    private void HandleStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Any test state change triggers a re-render. InvokeAsync is used because the event may be
        // raised outside the renderer's synchronization context.
        InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Starts true, so the group instructions are expanded on first render. Each click on the info
    /// icon flips it.
    /// </summary>
    private bool _showMainDescription = true;

    private async Task CollapseInformation()
    {
        _showMainDescription = !_showMainDescription;

        //Track event
        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Testing, [$"Show group instructions: {_showMainDescription}"], Banner.BannerNames.ToggleInstructions);
    }

    private async Task CancelTests()
    {
        //Cancel any running tests
        await TestState.CancelRunningTestsAsync();

        //Track event
        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Testing, [$"Started Device Check Group: {ActiveDeviceGroup?.ToolGroup.GroupEnum}"], ToolbarButton.StartTesting);
    }

    /// <summary>
    /// If navigation is blocked, the click does nothing and no tracking event is sent.
    /// </summary>
    private async Task RunTest()
    {
        //Verify that tests aren't already running for some strange reason
        if (!UiState.PreventNav)
        {
            // The click is tracked only after this call completes, so the logged group is the one
            // selected at that moment.
            await TestState.RunComponentTestsAsync(JsRuntime, SummaryDisplayOptions.IsDeviceGroupSummary, useRunningTestsModal: true);

            //Track event
            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Testing, [$"Ran Device Check Tests for group: {ActiveDeviceGroup?.ToolGroup.GroupEnum}"], ToolbarButton.StartTest);
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Both subscriptions are removed here so the state services stop calling handlers on a
        // component that has been torn down.
        TestState.PropertyChanged -= HandleStatePropertyChanged;
        UiState.PropertyChanged -= HandleUiStatePropertyChanged;
    }

    private async void HandleUiStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Other UI state properties are ignored here, because only the tab index feeds the footer
        // buttons' rendering.
        switch (e.PropertyName)
        {
            case nameof(IUiState.TabIndexToUse):
                await InvokeAsync(StateHasChanged);
                break;
        }
    }

    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers 0 to 45 are hard-coded and unique across all the render helpers. The
        // diffing algorithm relies on them staying stable for each source position.
        builder.OpenComponent<Card>(0);
        // The string table entry 382 suffix is appended only when no group is active, so the
        // card's value for this parameter differs between the empty and selected states.
        builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry381() + (ActiveDeviceGroup == null ? StringTable.StringEntry382() : string.Empty));
        builder.AddAttribute(2, StringTable.StringEntry2(), (RenderFragment)RenderCardContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Header, body and footer are each passed as a RenderFragment that points at a helper method,
    /// so they are built lazily when the child card component renders its content.
    /// </summary>
    private void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)RenderHeader);
        builder.CloseComponent();
        builder.AddMarkupContent(17, StringTable.StringEntry59());
        builder.OpenComponent<CardBody>(18);
        builder.AddAttribute(19, StringTable.StringEntry2(), (RenderFragment)RenderBody);
        builder.CloseComponent();
        builder.AddMarkupContent(26, StringTable.StringEntry59());
        builder.OpenComponent<CardFooter>(27);
        builder.AddAttribute(28, StringTable.StringEntry2(), (RenderFragment)RenderFooter);
        builder.CloseComponent();
    }

    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringTable.StringEntry234());
        builder.AddContent(6, ActiveGroupTitle);

        // The info icon appears only when there is a non-blank description to toggle. A group with
        // empty Instructions gets a bare title.
        if (!string.IsNullOrWhiteSpace(ActiveGroupDescription))
        {
            builder.OpenComponent<Icon>(7);
            builder.AddComponentParameter(8, StringTable.StringEntry56(), IconName.Info);
            builder.AddComponentParameter(9, StringTable.StringEntry57(), StringTable.StringEntry174());
            // Clicking the icon runs CollapseInformation, which flips _showMainDescription. The
            // card then re-renders as part of the event callback handling.
            builder.AddComponentParameter(10, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, CollapseInformation));
            // While the description paragraph is shown this parameter is empty. Once it is
            // collapsed the description moves here, so the text is supplied in only one place at a
            // time.
            builder.AddComponentParameter(11, StringTable.StringEntry53(), _showMainDescription ? string.Empty : ActiveGroupDescription);
            builder.AddComponentParameter(12, StringTable.StringEntry69(), TabIndexToUse);
            builder.CloseComponent();
        }

        builder.CloseElement();

        // This uses the same blank check as the icon, so the paragraph cannot appear without a way
        // to collapse it.
        if (_showMainDescription && !string.IsNullOrWhiteSpace(ActiveGroupDescription))
        {
            builder.OpenElement(13, StringTable.StringEntry135());
            builder.AddAttribute(14, StringTable.StringEntry14(), StringTable.StringEntry260());
            builder.AddContent(15, ActiveGroupDescription);
            builder.CloseElement();
        }

        builder.AddMarkupContent(16, StringTable.StringEntry383());
    }

    private void RenderBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(20);
        builder.AddComponentParameter(21, StringTable.StringEntry57(), StringTable.StringEntry236());
        builder.AddAttribute(22, StringTable.StringEntry2(), (RenderFragment)RenderGroupList);
        builder.CloseComponent();
    }

    private void RenderGroupList(RenderTreeBuilder builder)
    {
        // With no selected group the body stays empty, and the header shows the general
        // description instead.
        if (ActiveDeviceGroup != null)
        {
            builder.OpenComponent<DeviceCheckGroupList>(23);
            builder.AddComponentParameter(24, StringTable.StringEntry378(), ActiveDeviceGroup);
            // Gives the list a callback bound to this card's StateHasChanged, so the list can
            // trigger a re-render of the card, including the Start button's disabled check.
            builder.AddComponentParameter(25, StringTable.StringEntry384(), EventCallback.Factory.Create(this, StateHasChanged));
            builder.CloseComponent();
        }
    }

    private void RenderFooter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Button>(29);
        builder.AddComponentParameter(30, StringTable.StringEntry90(), ButtonStyle.Primary);
        builder.AddComponentParameter(31, StringTable.StringEntry93(), StringTable.StringEntry238());
        builder.AddComponentParameter(32, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, RunTest));
        // Disabled while navigation is blocked, when no group is active, or when the active group
        // has no selected tests. For example, a selected group with HasSelectedTests false still
        // disables it.
        builder.AddComponentParameter(33, StringTable.StringEntry92(), UiState.PreventNav || !(ActiveDeviceGroup?.HasSelectedTests ?? false));
        // Opening the side drawer removes both buttons from the tab order with -1; otherwise they
        // follow the UI state's tab index.
        builder.AddComponentParameter(34, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.AddAttribute(35, StringTable.StringEntry2(), (RenderFragment)(b => b.AddContent(36, SharedLocalizerService.Localized.StartTest)));
        builder.CloseComponent();
        builder.AddMarkupContent(37, StringTable.StringEntry70());
        builder.OpenComponent<Button>(38);
        builder.AddComponentParameter(39, StringTable.StringEntry90(), ButtonStyle.Primary);
        builder.AddComponentParameter(40, StringTable.StringEntry93(), StringTable.StringEntry238());
        builder.AddComponentParameter(41, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, CancelTests));
        // Cancel is enabled only while tests are running, so Start and Cancel are generally not
        // active at the same time.
        builder.AddComponentParameter(42, StringTable.StringEntry92(), !TestState.TestsRunning);
        builder.AddComponentParameter(43, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.AddAttribute(44, StringTable.StringEntry2(), (RenderFragment)(b => b.AddContent(45, SharedLocalizerService.Localized.CancelTesting)));
        builder.CloseComponent();
    }
}
