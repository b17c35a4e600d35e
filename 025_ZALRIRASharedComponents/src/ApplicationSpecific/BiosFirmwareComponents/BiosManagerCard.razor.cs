/*
 * Renders a card that reports BIOS and system firmware status and offers one button to check for
 * or start an update. UiState.CMSLSupport picks between two modes. In one mode the card awaits a
 * background-initialized updater and reads its CanUpdate and NeedsUpdate flags. In the other it
 * finds a firmware test item in the device test groups and runs it as a test. OnInitializedAsync
 * subscribes to state and network events so the card redraws when they fire, and Dispose removes
 * the same handlers. The markup is built by hand with RenderTreeBuilder calls split across
 * fragment methods.
 */
using Interfaces;
using ZALRIRA.Interfaces;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.LearnMoreLinkComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using ZALRIRA.StandardComponents.NetworkComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.BiosFirmwareComponents;

public class BiosManagerCard:ComponentBase, IDisposable
{
    
    /// <summary>
    /// Wraps the updater so it can be created in the background; awaiting its Instance yields the
    /// ready updater.
    /// </summary>
    [Inject] private BackgroundInit<IBiosFirmwareUpdater> BiosFirmwareUpdater { get; set; }
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject] private IJSRuntime JsRuntime { get; set; }
    [Inject] private IPreferencesState PreferencesState { get; set; }
    [Inject] private IUiState UiState { get; set; }
    [Inject] private ITestState TestState { get; set; }
    [Inject] private ILocalizeContext LocalizeContext { get; set; }
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; }
    [Inject] private NetworkReady _networkReady { get; set; }

    /// <summary>
    /// Set only when CMSLSupport is false: the first test item of the BiosManagerMDM group, or null
    /// until that group exists.
    /// </summary>
    private TestItem? _firmwareTool = null;
    /// <summary>
    /// Set only when CMSLSupport is true, after the background initialization completes.
    /// </summary>
    private IBiosFirmwareUpdater? _biosUpdater = null;
    /// <summary>
    /// Stays null until OnInitializedAsync finishes loading, and RenderUpdateStatus shows a loader
    /// while it is null.
    /// </summary>
    private DateTime? _lastChecked = null;
    private bool _canUpdate = false;
    private bool _needsUpdate = false;

    /// <summary>
    /// The button is disabled when the test-run mode has no tool yet or the machine is offline. For
    /// example, with CMSLSupport true only the network matters, but with it false and no tool found
    /// the button stays disabled even while online.
    /// </summary>
    private bool LaunchDisabled => 
        (!UiState.CMSLSupport && _firmwareTool == null) ||
        !NetworkReady.InternetConnected;
    
    protected override async Task OnInitializedAsync()
    {
        // PreferencesState changes go through the same filtered handler, so they redraw only for
        // the three drawer and menu property names checked there.
        PreferencesState.PropertyChanged += UiStateOnPropertyChanged;
        TestState.PropertyChanged += TestStateOnPropertyChanged;
        UiState.PropertyChanged +=  UiStateOnPropertyChanged;
        NetworkReady.InternetConnectionUpdated+= NetworkReadyOnInternetConnectionUpdated;
        if (UiState.CMSLSupport)
        {
            // This await can suspend initialization until the updater is ready, so the first
            // render shows loaders because _lastChecked is still null.
            _biosUpdater = await BiosFirmwareUpdater.Instance;
            _canUpdate = _biosUpdater.CanUpdate;
            _needsUpdate = _biosUpdater.NeedsUpdate;
        }
        else
        {
            // Each null-conditional step gives null if the groups are missing, no group matches,
            // or the group has no items, so _firmwareTool can stay null here.
            _firmwareTool = TestState.DeviceTestGroups?.FirstOrDefault(f => f.ToolGroup.GroupEnum == ToolGroupEnumerator.BiosManagerMDM)?.TestItems?.FirstOrDefault();
        }
        // Records the time of this load rather than a time reported by the updater.
        _lastChecked = DateTime.Now;

        await InvokeAsync(StateHasChanged);
    }

    private async void UiStateOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only these three properties trigger a redraw, because they change the TabIndex values
        // and what is shown beside the card.
        if (e.PropertyName == nameof(UiState.ShowSideDrawer) || 
            e.PropertyName == nameof(UiState.ShowPreferenceMenu) || 
            e.PropertyName == nameof(UiState.ShowHotkeyMenu))
            await InvokeAsync(StateHasChanged);
    }

    private async void TestStateOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Retries the lookup on every test-state change until a tool is found, so a test group
        // that is filled in after initialization still enables the button.
        if (!UiState.CMSLSupport && _firmwareTool == null)
        {
            _firmwareTool = TestState.DeviceTestGroups?.FirstOrDefault(f => f.ToolGroup.GroupEnum == ToolGroupEnumerator.BiosManagerMDM)?.TestItems?.FirstOrDefault();
        }
        await InvokeAsync(StateHasChanged);
    }
    
    private async void NetworkReadyOnInternetConnectionUpdated(object? sender, bool b) 
        => await InvokeAsync(StateHasChanged);

    #region events

    private async Task LearnMoreCallback()
    {
        
        // While navigation is blocked the click is ignored and nothing is tracked.
        if (UiState.PreventNav) return;
        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.BiosInfo, [SharedTrackerIds.CustomizeAndOptions.BiosSystemFirmware.BiosSystemFirmwareLearnMoreTheatreLink], nameof(SharedLocalizerService.Localized.LearnMoreCardHeaderText));
    }

    private async Task HandleCheckBiosUpdate()
    {
        // The guard runs before tracking, so blocked clicks are never recorded.
        if (UiState.PreventNav) return;
        await EventTrackerService.TrackButtonClickAsync(
            ApplicationArea.BiosInfo,
            [SharedTrackerIds.CustomizeAndOptions.BiosSystemFirmware.BiosSystemFirmwareCheckUpdte],
            nameof(SharedLocalizerService.Localized.BiosUpdateButtonText));
        if (UiState.CMSLSupport)
        {
            // Opens the drawer that holds the update flow; when the drawer does not open, the
            // handler stops.
            if (!await UiState.OpenSideDrawerAsync(BiosUpdateContent)) 
                return;
        }
        else
        {
            // Without a tool there is nothing to run. LaunchDisabled normally keeps the button
            // disabled in this case anyway.
            if (_firmwareTool is null) return;
            // The tool and every one of its instances are marked selected before running, so the
            // whole item is included in the run.
            _firmwareTool.Selected = true;
            foreach (var ti in _firmwareTool.TestInstances)
            {
                ti.Selected = true;
            }

            await TestState.RunComponentTestsAsync(JsRuntime, new List<TestItem> { _firmwareTool },
                SummaryDisplayOptions.UseCollapsible
            );
        }
    }
    #endregion

    #region fragments
    /// <summary>
    /// Static because the fragment only opens the side-drawer component and reads no instance
    /// state.
    /// </summary>
    private static RenderFragment BiosUpdateContent =>
        __builder =>
        {
            var __seq = 0;
            __builder.OpenComponent<BiosFirmwareUpdateSideDrawer>(__seq++);
            __builder.CloseComponent();
        };

    #endregion

    #region rendering

    /// <summary>
    /// Sequence numbers are fixed literals so Blazor's diffing can match frames between renders,
    /// and any new element needs its own unused number.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "bios-manager-card");
        __builder.OpenComponent<Card>(2);
        __builder.AddComponentParameter(3, "Class", "bios-manager-card-content");
        // The card body is passed as a method group so it is rebuilt on each render with current
        // state.
        __builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderCardContent);
        __builder.CloseComponent();
        __builder.CloseElement();
    }

    private void RenderCardContent(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<CardHeader>(5);
        __builder.AddAttribute(6, "ChildContent", (RenderFragment)(header =>
        {
            header.OpenElement(7, "h2");
            header.AddAttribute(8, "id", "bios-system-firmware-header");
            header.AddContent(9, SharedLocalizerService.Localized.BiosSystemFirmware);
            header.CloseElement();
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(10, "\n");
        __builder.OpenComponent<CardBody>(11);
        __builder.AddAttribute(12, "ChildContent", (RenderFragment)RenderCardBody);
        __builder.CloseComponent();
        // The numbers jump from 12 to 57 because 13 to 56 are used inside RenderCardBody and the
        // fragments it calls.
        __builder.AddMarkupContent(57, "\n");
        __builder.OpenComponent<CardFooter>(58);
        __builder.AddAttribute(59, "ChildContent", (RenderFragment)RenderCardFooter);
        __builder.CloseComponent();
    }

    private void RenderCardBody(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<CardText>(13);
        __builder.AddComponentParameter(14, "Class", "bios-manager-icon");
        __builder.AddAttribute(15, "ChildContent", (RenderFragment)(icon =>
        {
            icon.OpenComponent<Icon>(16);
            // The icon shows which mode is active: Bios for the updater mode, Firmware for the
            // test-run mode.
            icon.AddComponentParameter(17, "Name", UiState.CMSLSupport ? IconName.Bios : IconName.Firmware);
            icon.AddComponentParameter(18, "Class", "bios-manager-icon-image");
            icon.CloseComponent();
        }));
        __builder.CloseComponent();

        // Status and last-checked rows appear only in updater mode. The test-run mode shows a
        // plain description instead.
        if (UiState.CMSLSupport)
        {
            __builder.OpenComponent<CardText>(19);
            __builder.AddComponentParameter(20, "Class", "bios-manager-status");
            __builder.AddAttribute(21, "ChildContent", (RenderFragment)RenderUpdateStatus);
            __builder.CloseComponent();
            __builder.AddMarkupContent(34, "\n    ");
            __builder.OpenComponent<CardText>(35);
            __builder.AddComponentParameter(36, "Class", "bios-manager-last-checked");
            __builder.AddAttribute(37, "ChildContent", (RenderFragment)RenderLastChecked);
            __builder.CloseComponent();
        }
        else
        {
            __builder.OpenComponent<CardText>(48);
            __builder.AddComponentParameter(49, "Class", "bios-manager-description");
            __builder.AddAttribute(50, "ChildContent", (RenderFragment)(description =>
            {
                description.OpenElement(51, "p");
                description.AddContent(52, SharedLocalizerService.Localized.BiosUpdateCheckForBiosUpdateOption);
                description.CloseElement();
            }));
            __builder.CloseComponent();
        }

        // The learn-more link renders only when this UI flag is on.
        if (UiState.ShowUnimplementedElements)
        {
            __builder.OpenComponent<LearnMoreCardLink>(53);
            __builder.AddComponentParameter(54, "LinkCallback", EventCallback.Factory.Create(this, LearnMoreCallback));
            // A TabIndex of -1 while the side drawer is open takes the link out of keyboard focus
            // order behind the drawer.
            __builder.AddComponentParameter(55, "TabIndex", (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
            __builder.AddComponentParameter(56, "Class", "bios-manager-learn-more");
            __builder.CloseComponent();
        }
    }

    private void RenderUpdateStatus(RenderTreeBuilder __builder)
    {
        // A loader shows while anything needed for a verdict is missing. Otherwise the first
        // matching case wins. For example, online with the updater loaded, _canUpdate true and
        // _needsUpdate false gives UpToDate, while _canUpdate false gives StatusUnavailable
        // whatever _needsUpdate is.
        if (LaunchDisabled || (UiState.CMSLSupport && _biosUpdater == null) || !_lastChecked.HasValue)
        {
            __builder.OpenComponent<Loader>(22);
            __builder.AddComponentParameter(23, "Type", LoaderType.Dots);
            __builder.AddComponentParameter(24, "CssClass", "status-update-available");
            __builder.CloseComponent();
        }
        else if (!_canUpdate)
        {
            __builder.OpenElement(25, "span");
            __builder.AddAttribute(26, "class", "status-unavailable");
            __builder.AddContent(27, SharedLocalizerService.Localized.StatusUnavailable);
            __builder.CloseElement();
        }
        else if (_needsUpdate)
        {
            __builder.OpenElement(28, "span");
            __builder.AddAttribute(29, "class", "status-update-available");
            __builder.AddContent(30, SharedLocalizerService.Localized.UpdateAvailable);
            __builder.CloseElement();
        }
        else
        {
            __builder.OpenElement(31, "span");
            __builder.AddAttribute(32, "class", "status-up-to-date");
            __builder.AddContent(33, SharedLocalizerService.Localized.UpToDate);
            __builder.CloseElement();
        }
    }

    private void RenderLastChecked(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(38, "div");
        __builder.OpenElement(39, "div");
        __builder.AddAttribute(40, "class", "last-checked-label");
        __builder.AddContent(41, SharedLocalizerService.Localized.LastCheckedLabelText);
        __builder.CloseElement();
        if (_lastChecked.HasValue)
        {
            // The dir attribute follows the current thread's culture, so the date reads in the
            // right direction in right-to-left languages.
            var isRightToLeft = Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft;
            __builder.OpenElement(44, "div");
            __builder.AddAttribute(45, "class", "last-checked-date");
            __builder.AddAttribute(46, "dir", isRightToLeft ? "rtl" : "ltr");
            __builder.AddContent(47, DateTimeHelpers.ToLocalizedLongDate(_lastChecked.Value, null, null, false));
            __builder.CloseElement();
        }
        else
        {
            // This loader appears only before OnInitializedAsync has set _lastChecked.
            __builder.OpenComponent<Loader>(42);
            __builder.AddComponentParameter(43, "Type", LoaderType.Dots);
            __builder.CloseComponent();
        }
        __builder.CloseElement();
    }

    private void RenderCardFooter(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<NetworkRequired>(60);
        // The wrapper gets the offline flag and a tooltip, so an offline user can see why the
        // button does nothing.
        __builder.AddComponentParameter(61, "IsOffline", !NetworkReady.InternetConnected);
        __builder.AddComponentParameter(62, "TooltipText", SharedLocalizerService.Localized.NetworkRequiredTooltip);
        __builder.AddAttribute(63, "ChildContent", (RenderFragment)(footer =>
        {
            footer.OpenComponent<Button>(64);
            footer.AddComponentParameter(65, "Style", ButtonStyle.Secondary);
            footer.AddComponentParameter(66, "Size", ButtonSize.Medium);
            // Disabled and the label both come from LaunchDisabled, so a disabled button also
            // reads as initializing.
            footer.AddComponentParameter(67, "Disabled", LaunchDisabled);
            footer.AddComponentParameter(68, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleCheckBiosUpdate));
            // Follows the same drawer rule as the learn-more link, so both leave the tab order
            // together.
            footer.AddComponentParameter(69, "TabIndex", (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
            footer.AddAttribute(70, "ChildContent", (RenderFragment)RenderButtonLabel);
            footer.CloseComponent();
        }));
        __builder.CloseComponent();
    }

    private void RenderButtonLabel(RenderTreeBuilder __builder)
    {
        // The first match sets the label. In test-run mode _needsUpdate is never set, so an
        // enabled button there always reads CheckForBiosUpdate.
        if (LaunchDisabled)
            __builder.AddContent(71, SharedLocalizerService.Localized.InitializingDiagnostics);
        else if (_needsUpdate)
            __builder.AddContent(72, SharedLocalizerService.Localized.BiosUpdate);
        else if (UiState.CMSLSupport)
            __builder.AddContent(73, SharedLocalizerService.Localized.CheckForUpdate);
        else
            __builder.AddContent(74, SharedLocalizerService.Localized.CheckForBiosUpdate);
    }

    #endregion

    /// <summary>
    /// Each removal matches a subscription in OnInitializedAsync, including both uses of
    /// UiStateOnPropertyChanged. Without them the state services would keep calling into this
    /// disposed component.
    /// </summary>
    public void Dispose()
    {
        PreferencesState.PropertyChanged -= UiStateOnPropertyChanged;
        TestState.PropertyChanged -= TestStateOnPropertyChanged;
        UiState.PropertyChanged -=  UiStateOnPropertyChanged;
        NetworkReady.InternetConnectionUpdated -= NetworkReadyOnInternetConnectionUpdated;
    }
}
