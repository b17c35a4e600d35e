/*
 * Renders the application's side navigation bar as a Blazor component that builds its tree by hand
 * with RenderTreeBuilder. The bar holds a header with a collapse toggle, an active-device card
 * that shows an image or a fallback icon, a warranty card, a driver-updates link, summary
 * specification rows with optional copy buttons, the page links, a settings link and an About link
 * that opens a side drawer. On initialization it makes sure the device list is loaded, picks the
 * active device and subscribes to test, UI, privacy and display-option change events, and Dispose
 * detaches those same handlers. UI and test state changes trigger a re-render only when the
 * property name is listed in _refreshProperties. Page-link clicks all go through HandleOnClickNav,
 * which collapses the sidebar and records the click, and UiState.PreventNav is passed to every
 * link and also guards the About and related-products handlers.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.DriverUpdateComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.DeviceModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.NavMenuComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using System.Linq;

namespace ZALRIRA.CommercialSkin.Shared;

/// <summary>
/// Implements IDisposable so that Dispose can detach the four event handlers attached in
/// OnInitializedAsync. Without that, the long-lived state services would keep this component alive
/// and keep calling StateHasChanged on it.
/// </summary>
public class NavMenu : ComponentBase, IDisposable
{
    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IDeviceInformationService DeviceInformationService { get; set; }

    [Inject] private IJSRuntime JsRuntime { get; set; }

    [Inject] private IPreferencesState PreferencesState { get; set; }

    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; }

    [Inject] private ITestState TestState { get; set; }

    [Inject] private IUiState UiState { get; set; }
    /// <summary>
    /// Records link clicks through TrackLinkClickAsync in HandleOnClickNav and
    /// HandleSystemInformationClick.
    /// </summary>
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; }
    /// <summary>
    /// IsManaged picks which links are rendered: when it is true, the feedback and related-products
    /// links are left out and the settings link uses the DisplayOptions label.
    /// PrivacySettingsChanged triggers a re-render.
    /// </summary>
    [Inject] private ToolFrameworkPackage.IHpPrivacySettings _hpPrivacySettings { get; set; }
    [Inject] private ToolFrameworkPackage.TelemetryLogger _telemetryLogger { get; set; }

    /// <summary>
    /// Used only by HandleCopyToClipboardClick, which gives it the description text of a
    /// specification row.
    /// </summary>
    [Inject] private global::Interfaces.IClipboard _clipboard { get; set; }
    /// <summary>
    /// Collects any attributes the parent sets that match no declared parameter. BuildRenderTree
    /// spreads them onto the outer element after the component's own class, title and overlay
    /// attributes.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object>? AdditionalAttributes { get; set; }


    /// <summary>
    /// Starts as an empty instance rather than null, because Blazor renders once while
    /// OnInitializedAsync is still awaiting. BuildRenderTree reads _activeDevice.ImageSrc, Icon and
    /// DeviceName without null checks, so that first render needs a real object.
    /// </summary>
    private DeviceInformation _activeDevice = new DeviceInformation();

    /// <summary>
    /// Builds the outer element's class from fixed pieces. The collapsed piece is added only when
    /// ExpandSidebar is false, the prevent-nav piece only when PreventNav is true, and the RTL
    /// piece only for right-to-left languages. For example, with the sidebar expanded, navigation
    /// allowed and a left-to-right language, the result is NavBar.AsCss alone.
    /// </summary>
    private string NavMenuCssClass =>
        NavBar.AsCss +
        (UiState.ExpandSidebar ? string.Empty : NavBarCollapsed.AsCss) +
        (UiState.PreventNav ? NavBarPreventNav.AsCss : string.Empty) +
        (LocalizeContext.IsRTL ? NavBarRtl.AsCss : string.Empty);

    /// <summary>
    /// Becomes the outer element's title attribute, so the localized no-navigation message appears
    /// only while tests are running. Otherwise it is empty.
    /// </summary>
    private string TestsRunningTitle => TestState.TestsRunning
        ? SharedLocalizerService.Localized.NoNavTestsRunningMessage
        : string.Empty;

    /// <summary>
    /// The icon name for the arrow in navmenu
    /// </summary>
    private IconName WhichAngleBracket => LocalizeContext.IsRTL
        ? IconName.StandardAngleBracketLeft
        : IconName.StandardAngleBracketRight;

    /// <summary>
    /// True when any of the side drawer, the custom test view, the test summary or the
    /// running-tests modal is showing. BuildRenderTree writes it to the outer element as lowercase
    /// "true" or "false".
    /// </summary>
    private bool OverlayShowing => UiState.ShowSideDrawer
                                   || TestState.ShowCustomTestViewComponent
                                   || TestState.ShowTestSummaryComponent
                                   || TestState.ShowRunningTestsModal;

    /// <summary>
    /// The value to set as the refreshProperties for our helper.
    /// Adding our properties that we are using as conditions in our render tree to set so we don't over render.
    /// </summary>
    private static readonly string[] _refreshProperties = IUiState.RenderTriggeringProperties
        .Union(
        [
            nameof(IUiState.DeviceId),
            nameof(IUiState.ImageSrc),
            nameof(IUiState.MainSystemImage.ImageSource),
            nameof(IUiState.DisplayNumFromMainSystemImage),
            nameof(IUiState.ImageOriginalHeight),
            nameof(IUiState.ImageOriginalWidth),
            nameof(ITestState.AutomatedScannerTestRunning),
            nameof(IUiState.PreventNav),
            nameof(IUiState.ExpandSidebar),
            nameof(IUiState.ShowUnimplementedElements),
        ]).ToArray();

    /// <summary>
    /// The order of steps matters. Devices are loaded and the active device chosen before the image
    /// is copied onto it, and handlers are attached only after _activeDevice is set, so an early
    /// event renders the chosen device. The display-options handler is attached only after
    /// PreferencesState.InitializeAsync completes, so it attaches to the DisplayOptions object that
    /// exists at that point.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Refreshes only when the list is empty, so a list already loaded by another component is
        // reused rather than fetched again.
        if (!UiState.Devices.Any())
        {
            await UiState.RefreshDevicesListAsync(default);
        }

        // The code requires at least one device at this point: if the list is still empty after
        // the refresh, First throws InvalidOperationException.
        var devices = UiState.Devices;

        // Compared by the enum member names "Notebook" and "DesktopPC", because DeviceType holds a
        // string. A device whose type is spelled differently does not match.
        var computerDevices = new[]
        {
            nameof( ToolFrameworkPackage.HPComputerType.Notebook ),
            nameof( ToolFrameworkPackage.HPComputerType.DesktopPC )
        };

        // Pick the first computer device in the list
        // that matches the types we care about.
        // If it doesn't exist, pick the first one in the list
        _activeDevice = devices.FirstOrDefault(d => computerDevices.Contains(d.DeviceType)) ?? devices.First();

        // Overrides the chosen device's image with the main system image when one is already
        // known. Later changes arrive through OnUiStateChanged.
        SetImageUrlFromSystemImageState();

        // TestState and UiState share one handler, so both are filtered by the same
        // _refreshProperties list.
        TestState.PropertyChanged += OnUiStateChanged;
        UiState.PropertyChanged += OnUiStateChanged;

        _hpPrivacySettings.PrivacySettingsChanged += OnPrivacySettingsChanged;

        await PreferencesState.InitializeAsync();

        PreferencesState.UserPreferences.DisplayOptions.PropertyChanged += OnDisplayOptionsChanged;
    }

    /// <summary>
    /// async void because event handlers must return void. InvokeAsync runs StateHasChanged on the
    /// renderer's dispatcher, since the event may be raised from another thread.
    /// </summary>
    private async void OnPrivacySettingsChanged(object? sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// A blank ImageSource leaves the device's current ImageSrc as it is, so a cleared system image
    /// does not wipe an image already shown.
    /// </summary>
    private void SetImageUrlFromSystemImageState()
    {
        if (_activeDevice == null || string.IsNullOrWhiteSpace(UiState.MainSystemImage.ImageSource)) return;
        _activeDevice.ImageSrc = UiState.MainSystemImage.ImageSource;
    }

    /// <summary>
    /// Wired to the image element's error event. Clearing ImageSrc makes the next render take the
    /// Icon branch in BuildRenderTree instead of retrying the broken image.
    /// </summary>
    private void ClearImageUrl()
    {
        if (_activeDevice == null) return;

        _activeDevice.ImageSrc = null;
        _activeDevice.DeviceImage = null;
        // Called directly rather than through InvokeAsync, because this runs from a UI event
        // callback that is already on the dispatcher.
        StateHasChanged();
    }

    /// <summary>
    /// Handles PropertyChanged from both TestState and UiState. A null PropertyName becomes an
    /// empty string, which is not in _refreshProperties, so the event is ignored unless that list
    /// contains an empty name.
    /// </summary>
    private async void OnUiStateChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (!_refreshProperties.Contains(e.PropertyName ?? string.Empty)) return;
        // When the property name equals the value returned by StringTable.CachedText118, the
        // device image is refreshed from the main system image before the re-render that follows.
        if (e.PropertyName == StringTable.CachedText118()) SetImageUrlFromSystemImageState();
        await InvokeAsync(StateHasChanged);
    }

    private async void OnDisplayOptionsChanged(object? sender, PropertyChangedEventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Shared by the page-link handlers. ExpandSidebar is one of the refresh property names, so a
    /// change event raised for it re-renders the bar in collapsed form. The tracking call labels
    /// the click with the NavPage member name, for example "nav-menu-link: SystemTests open-link".
    /// </summary>
    private async Task HandleOnClickNav(NavPage navPage)
    {
        UiState.ExpandSidebar = false;

        await EventTrackerService.TrackLinkClickAsync(
            ApplicationArea.NavBar,
            new[] { $"nav-menu-link: {navPage} open-link" },
            StringTable.CachedText309()
        );
    }

    /// <summary>
    /// Does nothing while PreventNav is set. Otherwise it opens the side drawer with a fragment
    /// that renders only AboutSideDrawer, then records the click under that type's name.
    /// </summary>
    private async Task HandleSystemInformationClick()
    {
        if (UiState.PreventNav) return;

        await UiState.OpenSideDrawerAsync(DrawerRenderFragment);

        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.NavBar, new[] { "nav-menu-link: side-drawer" }, typeof(AboutSideDrawer)?.Name);
                
        // A local function passed as the drawer's RenderFragment. The drawer builds it in its own
        // tree, so its sequence numbering starts at zero on its own.
        void DrawerRenderFragment(RenderTreeBuilder builder)
        {
            var index = 0;
            builder.OpenComponent<AboutSideDrawer>(index++);
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Runs only after the first render, when JS interop is available, so the UI-load-complete
    /// signal is raised once for each component instance.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender is false) return;

        await UiState.RaiseUiLoadComplete(JsRuntime);
    }

    private async Task HandleSystemTestsClick()
    {
        await HandleOnClickNav(NavPage.SystemTests);
    }

    private async Task HandleComponentTestsClick()
    {
        await HandleOnClickNav(NavPage.ComponentTests);
    }

    private async Task HandleAutomatedScansClick()
    {
        await HandleOnClickNav(NavPage.AutomatedScans);
    }

    private async Task HandleSettingsTestsClick()
    {
        await HandleOnClickNav(NavPage.Settings);
    }

    private async Task HandleOtherToolsClick()
    {
        await HandleOnClickNav(NavPage.OtherTools);
    }

    /// <summary>
    /// Reports NavPage.OtherTools to HandleOnClickNav, so the tracking label reads OtherTools.
    /// </summary>
    private async Task HandleSupportClick()
    {
        await HandleOnClickNav(NavPage.OtherTools);
    }

    /// <summary>
    /// Reports NavPage.OtherTools to HandleOnClickNav, so the tracking label reads OtherTools.
    /// </summary>
    private async Task HandleFeedbackClick()
    {
        await HandleOnClickNav(NavPage.OtherTools);
    }

    /// <summary>
    /// Returns the task directly instead of awaiting it. While PreventNav is set it returns a
    /// completed task, so nothing is logged or tracked. Otherwise it logs the telemetry event first
    /// and then runs the shared click handling.
    /// </summary>
    private Task HandleRelatedProductsClick(NavPage navPage)
    {
        if (UiState.PreventNav)
        {
            return Task.CompletedTask;
        }

        _telemetryLogger.LogRelatedProductsNavMenuClicked();

        return HandleOnClickNav(navPage);
    }

    private async Task HandleHomeClick()
    {
        await HandleOnClickNav(NavPage.Home);
    }

    private async Task HandleTestLogClick()
    {
        await HandleOnClickNav(NavPage.TestLogs);
    }

    /// <summary>
    /// Reports NavPage.TestLogs to HandleOnClickNav, so the tracking label reads TestLogs.
    /// </summary>
    private async Task HandleLanguageClick()
    {
        await HandleOnClickNav(NavPage.TestLogs);
    }

    /// <summary>
    /// The key is lowercased before it is compared with the value from StringTable.CachedText47, so
    /// upper and lower case match alike. Any other key returns a completed task.
    /// </summary>
    private Task HandleOnKeyDown(KeyboardEventArgs arg)
    {
        return arg.Key.ToLower() == StringTable.CachedText47()
            ? HandleSystemInformationClick()
            : Task.CompletedTask;
    }

    /// <summary>
    /// A blank or null value is not copied, but the component re-renders either way.
    /// </summary>
    private Task HandleCopyToClipboardClick(string? value)
    {
        if (string.IsNullOrWhiteSpace(value) is false) _clipboard.SetText(value);
        return InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Decides whether a specification row gets a copy button. It does so when the row's trimmed,
    /// lowercased description is contained in the active device's serial number or product id, both
    /// trimmed and lowercased. For example, a description of " ABC123 " matches a serial number of
    /// "abc123". An empty description is contained in any non-blank serial number or product id, so
    /// it also returns true.
    /// </summary>
    private bool ShouldClicky(SpecificationItem? spec)
    {
        var shouldClicky = false;

        // Returns false when there is no specification, no label or no active device on UiState.
        if (spec is null || spec.LabelText is null || UiState.ActiveDevice is null) return false;

        // Prefers ShortDescription and falls back to Description, the same text that the row
        // displays and copies.
        var desc = (spec.ShortDescription ?? spec.Description).Trim().ToLower();
        var serialNumber = UiState.ActiveDevice.SerialNumber?.ToLower().Trim();
        var productCode = UiState.ActiveDevice.ProductId?.ToLower().Trim();

        if (!string.IsNullOrWhiteSpace(serialNumber) && serialNumber.Contains(desc)) shouldClicky = true;
        if (!string.IsNullOrWhiteSpace(productCode) && productCode.Contains(desc)) shouldClicky = true;

        return shouldClicky;
    }

    private void HandleSidebarToggle()
    {
        UiState.ExpandSidebar = !UiState.ExpandSidebar;
    }

    /// <summary>
    /// Removes exactly the handlers added in OnInitializedAsync. Removing a handler that was never
    /// attached does nothing, so this is harmless if initialization stopped early. The
    /// display-options handler is removed from whatever UserPreferences.DisplayOptions refers to at
    /// this moment.
    /// </summary>
    public void Dispose()
    {
        TestState.PropertyChanged -= OnUiStateChanged;
        UiState.PropertyChanged -= OnUiStateChanged;
        _hpPrivacySettings.PrivacySettingsChanged -= OnPrivacySettingsChanged;
        PreferencesState.UserPreferences.DisplayOptions.PropertyChanged -= OnDisplayOptionsChanged;

    }

    /// <summary>
    /// Sequence numbers are fixed constants, as Blazor's diffing requires, so frames line up
    /// between renders. The two branches of each conditional use different ranges, so Blazor treats
    /// them as different content. Ranges passed to RenderNavLinkItem are spaced 23 apart, because
    /// each item uses 22 numbers and the separator markup takes the next one.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The helper receives a callback that calls StateHasChanged, which lets it make this
        // component re-render.
        builder.OpenComponent<DisplaySettingsRefreshHelper>(0);
        builder.AddComponentParameter(1, StringTable.CachedText9(), EventCallback.Factory.Create(this, StateHasChanged));
        builder.CloseComponent();
        builder.AddMarkupContent(2, StringTable.CachedText0());

        builder.OpenElement(3, StringTable.CachedText10());
        builder.AddAttribute(4, StringTable.CachedText11(), NavMenuCssClass);
        builder.AddAttribute(5, StringTable.CachedText48(), TestsRunningTitle);
        // ToString gives "True" or "False", so ToLower gives the lowercase form written to the
        // attribute.
        builder.AddAttribute(6, StringTable.CachedText18(), OverlayShowing.ToString().ToLower());
        builder.AddMultipleAttributes(7, AdditionalAttributes);
        builder.AddAttribute(8, StringTable.CachedText49());

        builder.OpenElement(9, StringTable.CachedText10());
        builder.AddAttribute(10, StringTable.CachedText11(), StringTable.CachedText50());
        builder.AddAttribute(11, StringTable.CachedText49());

        // Header with the sidebar toggle
        builder.OpenElement(12, StringTable.CachedText10());
        builder.AddAttribute(13, StringTable.CachedText11(), StringTable.CachedText51());
        builder.AddAttribute(14, StringTable.CachedText49());
        builder.OpenElement(15, StringTable.CachedText10());
        builder.AddAttribute(16, StringTable.CachedText11(), StringTable.CachedText52());
        builder.AddAttribute(17, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, HandleSidebarToggle));
        builder.AddAttribute(18, StringTable.CachedText49());
        builder.OpenComponent<Icon>(19);
        builder.AddComponentParameter(20, StringTable.CachedText53(), IconName.StandardMenu);
        builder.AddComponentParameter(21, StringTable.CachedText54(), StringTable.CachedText55());
        builder.AddComponentParameter(22, StringTable.CachedText56(), StringTable.CachedText57());
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(23, StringTable.CachedText58());
        builder.OpenElement(24, StringTable.CachedText10());
        builder.AddAttribute(25, StringTable.CachedText49());
        builder.AddContent(26, SharedLocalizerService.Localized.HpPcHardwareDiagnostics);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(27, StringTable.CachedText14());

        // Active device card
        builder.OpenElement(28, StringTable.CachedText10());
        builder.AddAttribute(29, StringTable.CachedText11(), StringTable.CachedText59());
        builder.AddAttribute(30, StringTable.CachedText49());
        builder.OpenElement(31, StringTable.CachedText10());
        builder.AddAttribute(32, StringTable.CachedText11(), StringTable.CachedText60());
        builder.AddAttribute(33, StringTable.CachedText49());
        // Shows the device icon when no image source is set, including after ClearImageUrl runs on
        // an image load error. Otherwise it renders the image element.
        if (string.IsNullOrWhiteSpace(_activeDevice.ImageSrc))
        {
            builder.OpenComponent<Icon>(34);
            builder.AddComponentParameter(35, StringTable.CachedText53(), _activeDevice.Icon);
            builder.AddComponentParameter(36, StringTable.CachedText54(), StringTable.CachedText61());
            builder.AddComponentParameter(37, StringTable.CachedText56(), StringTable.CachedText62());
            builder.AddComponentParameter(38, StringTable.CachedText63(), _activeDevice.ImageDescription);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenElement(39, StringTable.CachedText64());
            builder.AddAttribute(40, StringTable.CachedText65(), StringTable.CachedText66());
            builder.AddAttribute(41, StringTable.CachedText11(), StringTable.CachedText67());
            builder.AddAttribute(42, StringTable.CachedText68(), _activeDevice.ImageSrc);
            builder.AddAttribute(43, StringTable.CachedText18(), StringTable.CachedText69());
            builder.AddAttribute(44, StringTable.CachedText70(), _activeDevice.ImageDescription);
            // Links the image's error event to ClearImageUrl, so a failed load falls back to the
            // icon on the next render.
            builder.AddAttribute(45, StringTable.CachedText71(), EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.ErrorEventArgs>(this, ClearImageUrl));
            builder.AddAttribute(46, StringTable.CachedText49());
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.AddMarkupContent(47, StringTable.CachedText58());

        builder.OpenElement(48, StringTable.CachedText10());
        builder.AddAttribute(49, StringTable.CachedText11(), StringTable.CachedText72());
        builder.AddAttribute(50, StringTable.CachedText49());
        // Renders the friendly name and a rename icon only when ShowUnimplementedElements is set.
        // That property is in _refreshProperties, so changing it re-renders this block.
        if (UiState.ShowUnimplementedElements)
        {
            builder.OpenElement(51, StringTable.CachedText10());
            builder.AddAttribute(52, StringTable.CachedText11(), StringTable.CachedText73());
            builder.AddAttribute(53, StringTable.CachedText49());
            builder.OpenElement(54, StringTable.CachedText74());
            builder.AddAttribute(55, StringTable.CachedText11(), StringTable.CachedText75());
            builder.AddAttribute(56, StringTable.CachedText49());
            builder.AddContent(57, _activeDevice.FriendlyName);
            builder.CloseElement();
            builder.AddMarkupContent(58, StringTable.CachedText76());
            builder.OpenComponent<Icon>(59);
            builder.AddComponentParameter(60, StringTable.CachedText53(), IconName.StandardEdit);
            builder.AddComponentParameter(61, StringTable.CachedText54(), StringTable.CachedText77());
            builder.AddComponentParameter(62, StringTable.CachedText48(), SharedLocalizerService.Localized.Rename);
            builder.AddComponentParameter(63, StringTable.CachedText78(), UiState.TabIndexToUse);
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.OpenElement(64, StringTable.CachedText10());
        builder.AddAttribute(65, StringTable.CachedText11(), StringTable.CachedText79());
        builder.AddAttribute(66, StringTable.CachedText49());
        builder.AddContent(67, _activeDevice.DeviceName);
        builder.CloseElement();
        builder.AddMarkupContent(68, StringTable.CachedText80());
        builder.OpenElement(69, StringTable.CachedText10());
        builder.AddAttribute(70, StringTable.CachedText11(), StringTable.CachedText81());
        builder.AddAttribute(71, StringTable.CachedText49());
        // Three fixed true flags and the PreventNav value are passed to the warranty card.
        builder.OpenComponent<WarrantyStatusCard>(72);
        builder.AddComponentParameter(73, StringTable.CachedText82(), true);
        builder.AddComponentParameter(74, StringTable.CachedText83(), true);
        builder.AddComponentParameter(75, StringTable.CachedText84(), true);
        builder.AddComponentParameter(76, StringTable.CachedText85(), UiState.PreventNav);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(77, StringTable.CachedText14());

        // Driver updates
        builder.OpenElement(78, StringTable.CachedText10());
        builder.AddAttribute(79, StringTable.CachedText11(), StringTable.CachedText86());
        builder.AddAttribute(80, StringTable.CachedText87(), StringTable.CachedText88());
        builder.AddAttribute(81, StringTable.CachedText49());
        builder.OpenComponent<DriverUpdatesLink>(82);
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(83, StringTable.CachedText14());

        // Summary specifications
        builder.OpenElement(84, StringTable.CachedText10());
        builder.AddAttribute(85, StringTable.CachedText11(), StringTable.CachedText89());
        builder.AddAttribute(86, StringTable.CachedText49());
        // A running counter starting at 1 that numbers only the rendered rows. Rows skipped as
        // null do not use up a number, so the third rendered row gets specIndex 3.
        var index = 1;
        // Reads specifications from UiState.ActiveDevice, not from _activeDevice. When that device
        // is null the list is null and the loop runs over an empty sequence, so no rows are
        // rendered.
        var summarySpecifications = UiState.ActiveDevice?.SpecificationItems.Where(spec => spec.ShowInSummary).ToList();
        foreach (var spec in summarySpecifications ?? Enumerable.Empty<SpecificationItem>())
        {
            if (spec is null) continue;

            var shouldClicky = ShouldClicky(spec);
            // The value is copied to a local before the increment, so the label and value ids
            // built below use the same number for this row.
            var specIndex = index++;

            builder.OpenElement(87, StringTable.CachedText10());
            builder.AddAttribute(88, StringTable.CachedText11(), StringTable.CachedText90());
            builder.AddAttribute(89, StringTable.CachedText91(), StringTable.CachedText92());
            // Joins two id prefixes with the row number, so row 2 gets the first prefix plus 2,
            // then the second prefix plus 2. This ties the row to the label and value elements,
            // whose ids are built from the same prefixes.
            builder.AddAttribute(90, StringTable.CachedText93(), $"{StringTable.CachedText94()}{specIndex}{StringTable.CachedText95()}{specIndex}");
            builder.AddAttribute(91, StringTable.CachedText49());
            builder.OpenElement(92, StringTable.CachedText10());
            builder.AddAttribute(93, StringTable.CachedText49());
            builder.OpenElement(94, StringTable.CachedText96());
            builder.AddAttribute(95, StringTable.CachedText65(), $"{StringTable.CachedText94()}{specIndex}");
            builder.AddAttribute(96, StringTable.CachedText18(), StringTable.CachedText69());
            builder.AddAttribute(97, StringTable.CachedText49());
            builder.AddContent(98, spec.LabelText);
            builder.AddContent(99, StringTable.CachedText97());
            builder.CloseElement();
            builder.AddMarkupContent(100, StringTable.CachedText98());
            builder.OpenElement(101, StringTable.CachedText74());
            builder.AddAttribute(102, StringTable.CachedText65(), $"{StringTable.CachedText99()}{specIndex}");
            builder.AddAttribute(103, StringTable.CachedText18(), StringTable.CachedText69());
            // The extra attribute appears only on the row whose label equals the localized
            // MemorySize text. For every other row the value is null, and Blazor leaves out an
            // attribute with a null value.
            builder.AddAttribute(104, StringTable.CachedText100(), spec.LabelText == SharedLocalizerService.Localized.MemorySize ? StringTable.CachedText101() : null);
            builder.AddAttribute(105, StringTable.CachedText49());
            // Casting to MarkupString inserts the description as HTML rather than as encoded text.
            builder.AddContent(106, (MarkupString)(spec.ShortDescription ?? spec.Description));
            builder.CloseElement();
            builder.CloseElement();
            if (shouldClicky)
            {
                builder.OpenComponent<Button>(107);
                builder.AddComponentParameter(108, StringTable.CachedText102(), ButtonStyle.Tertiary);
                builder.AddComponentParameter(109, StringTable.CachedText103(), ButtonSize.Small);
                // Each loop pass declares a new spec variable, so every button's lambda copies the
                // description of its own row.
                builder.AddComponentParameter(110, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, () => HandleCopyToClipboardClick(spec.ShortDescription ?? spec.Description)));
                builder.AddComponentParameter(111, StringTable.CachedText48(), SharedLocalizerService.Localized.CopyToClipboard);
                builder.AddComponentParameter(112, StringTable.CachedText63(), SharedLocalizerService.Localized.CopyToClipboard);
                // Supplies the button's child content as a fragment with its own sequence scope,
                // starting at 114.
                builder.AddAttribute(113, StringTable.CachedText29(), (RenderFragment)(content => content.AddMarkupContent(114, StringTable.CachedText304())));
                builder.CloseComponent();
            }
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(115, StringTable.CachedText104());

        // Main navigation
        builder.OpenElement(116, StringTable.CachedText105());
        builder.AddAttribute(117, StringTable.CachedText65(), StringTable.CachedText106());
        builder.AddAttribute(118, StringTable.CachedText11(), StringTable.CachedText107());
        builder.AddAttribute(119, StringTable.CachedText63(), SharedLocalizerService.Localized.MainNavigation);
        builder.AddAttribute(120, StringTable.CachedText49());

        // Each call renders a list item that holds a preventable nav link. Home uses 121, and
        // RenderNavLinkItem and the nested calls use 121 through 142, which leaves 143 for the
        // separator markup.
        RenderNavLinkItem(builder, 121, NavPage.Home, SharedLocalizerService.Localized.SystemInformation, HandleHomeClick, StringTable.CachedText80());
        builder.AddMarkupContent(143, StringTable.CachedText14());
        RenderNavLinkItem(builder, 144, NavPage.SystemTests, SharedLocalizerService.Localized.SystemTests, HandleSystemTestsClick, StringTable.CachedText80());
        builder.AddMarkupContent(166, StringTable.CachedText14());
        RenderNavLinkItem(builder, 167, NavPage.ComponentTests, SharedLocalizerService.Localized.ComponentTests, HandleComponentTestsClick, StringTable.CachedText80());
        builder.AddMarkupContent(189, StringTable.CachedText14());
        RenderNavLinkItem(builder, 190, NavPage.AutomatedScans, SharedLocalizerService.Localized.AutomatedScans, HandleAutomatedScansClick, StringTable.CachedText80());
        builder.AddMarkupContent(212, StringTable.CachedText14());
        builder.AddMarkupContent(213, StringTable.CachedText113());
        RenderNavLinkItem(builder, 214, NavPage.OtherTools, SharedLocalizerService.Localized.OtherTools, HandleOtherToolsClick, StringTable.CachedText80());
        builder.AddMarkupContent(236, StringTable.CachedText14());
        RenderNavLinkItem(builder, 237, NavPage.SupportResources, SharedLocalizerService.Localized.SupportOptions, HandleSupportClick, StringTable.CachedText80());
        // When privacy settings are managed, the feedback and related-products links are not
        // rendered at all. Their sequence ranges, 259 to 303, are then simply unused.
        if (!_hpPrivacySettings.IsManaged)
        {
            RenderNavLinkItem(builder, 259, NavPage.CustomerFeedback, SharedLocalizerService.Localized.Feedback, HandleFeedbackClick, StringTable.CachedText124());
            builder.AddMarkupContent(281, StringTable.CachedText58());
            // The route comes from NavPage.RelatedProducts, while the click handler receives
            // NavPage.OtherTools, which is the value the tracking call records.
            RenderNavLinkItem(builder, 282, NavPage.RelatedProducts, SharedLocalizerService.Localized.RelatedProductsAndAccessories, () => HandleRelatedProductsClick(NavPage.OtherTools), StringTable.CachedText124());
        }
        builder.AddMarkupContent(304, StringTable.CachedText113());
        RenderNavLinkItem(builder, 305, NavPage.TestLogs, SharedLocalizerService.Localized.TestLogs, HandleTestLogClick, StringTable.CachedText80());
        builder.AddMarkupContent(327, StringTable.CachedText14());
        RenderNavLinkItem(builder, 328, NavPage.Language, SharedLocalizerService.Localized.Language, HandleLanguageClick, StringTable.CachedText80());
        builder.AddMarkupContent(350, StringTable.CachedText14());

        builder.OpenElement(351, StringTable.CachedText10());
        builder.AddAttribute(352, StringTable.CachedText11(), StringTable.CachedText108());
        builder.AddAttribute(353, StringTable.CachedText49());
        // Both branches point to the Settings route. Only the label changes, and each branch has
        // its own sequence range, 354 or 373, so switching between them replaces the link instead
        // of patching it.
        if (_hpPrivacySettings.IsManaged)
        {
            RenderNavLink(builder, 354, NavPage.Settings, SharedLocalizerService.Localized.DisplayOptions, HandleSettingsTestsClick, StringTable.CachedText124());
        }
        else
        {
            RenderNavLink(builder, 373, NavPage.Settings, SharedLocalizerService.Localized.DisplayAndPrivacySettings, HandleSettingsTestsClick, StringTable.CachedText124());
        }
        builder.CloseElement();
        builder.AddMarkupContent(392, StringTable.CachedText114());

        // About link opens the side drawer
        builder.OpenElement(393, StringTable.CachedText10());
        builder.AddAttribute(394, StringTable.CachedText11(), StringTable.CachedText115());
        builder.AddAttribute(395, StringTable.CachedText49());
        // The About link shares its styling and its PreventNav and tab-index parameters with the
        // page links, but its click opens the side drawer through HandleSystemInformationClick.
        builder.OpenComponent<NavLinkPreventableDefault>(396);
        builder.AddComponentParameter(397, StringTable.CachedText11(), StringTable.CachedText109());
        builder.AddComponentParameter(398, StringTable.CachedText111(), NavLinkMatch.All);
        builder.AddComponentParameter(399, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, HandleSystemInformationClick));
        builder.AddComponentParameter(400, StringTable.CachedText112(), UiState.PreventNav);
        builder.AddComponentParameter(401, StringTable.CachedText78(), UiState.TabIndexToUse);
        builder.AddComponentParameter(402, StringTable.CachedText63(), SharedLocalizerService.Localized.About);
        // Uses RenderAboutLinkContent, whose fixed sequences 404 to 408 do not collide with this
        // method's, and which leaves out the arrow icon that the page links have.
        builder.AddAttribute(403, StringTable.CachedText29(), (RenderFragment)RenderAboutLinkContent);
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Wraps one nav link in its own element. It uses sequence and sequence + 1 and + 2, and hands
    /// sequence + 3 onward to RenderNavLink, so a caller must reserve 22 numbers from its start
    /// value.
    /// </summary>
    private void RenderNavLinkItem(RenderTreeBuilder builder, int sequence, NavPage navPage, string label, Func<Task> onClick, string separatorMarkup)
    {
        builder.OpenElement(sequence, StringTable.CachedText10());
        builder.AddAttribute(sequence + 1, StringTable.CachedText11(), StringTable.CachedText108());
        builder.AddAttribute(sequence + 2, StringTable.CachedText49());
        RenderNavLink(builder, sequence + 3, navPage, label, onClick, separatorMarkup);
        builder.CloseElement();
    }

    /// <summary>
    /// Renders one NavLinkPreventableDefault. The link target is the NavPage display name, not the
    /// member name, and the disabled flag and tab index come from UiState on every render. It uses
    /// sequence through sequence + 8 itself and passes sequence + 9 to the child content.
    /// </summary>
    private void RenderNavLink(RenderTreeBuilder builder, int sequence, NavPage navPage, string label, Func<Task> onClick, string separatorMarkup)
    {
        builder.OpenComponent<NavLinkPreventableDefault>(sequence);
        builder.AddComponentParameter(sequence + 1, StringTable.CachedText11(), StringTable.CachedText109());
        builder.AddComponentParameter(sequence + 2, StringTable.CachedText110(), EnumHelpers.GetDisplayName(navPage, false));
        builder.AddComponentParameter(sequence + 3, StringTable.CachedText111(), NavLinkMatch.All);
        // The Func<Task> is wrapped as a mouse event callback, so Blazor awaits the returned task
        // and re-renders this component afterwards.
        builder.AddComponentParameter(sequence + 4, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
        builder.AddComponentParameter(sequence + 5, StringTable.CachedText112(), UiState.PreventNav);
        builder.AddComponentParameter(sequence + 6, StringTable.CachedText78(), UiState.TabIndexToUse);
        builder.AddComponentParameter(sequence + 7, StringTable.CachedText63(), label);
        // The lambda captures sequence, label and separatorMarkup, so each link's child content
        // renders its own text. For example, a start of 124 makes the content begin at 133.
        builder.AddAttribute(sequence + 8, StringTable.CachedText29(), (RenderFragment)(content => RenderNavLinkContent(content, sequence + 9, label, separatorMarkup)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Lays out the link's label, the caller's separator markup and an arrow icon. It uses sequence
    /// through sequence + 9, so content starting at 133 ends at 142.
    /// </summary>
    private void RenderNavLinkContent(RenderTreeBuilder builder, int sequence, string label, string separatorMarkup)
    {
        builder.OpenElement(sequence, StringTable.CachedText74());
        builder.AddAttribute(sequence + 1, StringTable.CachedText11(), StringTable.CachedText121());
        builder.AddAttribute(sequence + 2, StringTable.CachedText18(), StringTable.CachedText69());
        builder.AddAttribute(sequence + 3, StringTable.CachedText49());
        builder.AddContent(sequence + 4, label);
        builder.CloseElement();
        builder.AddMarkupContent(sequence + 5, separatorMarkup);
        builder.OpenComponent<Icon>(sequence + 6);
        // WhichAngleBracket flips the arrow to point left for right-to-left languages and right
        // otherwise.
        builder.AddComponentParameter(sequence + 7, StringTable.CachedText53(), WhichAngleBracket);
        builder.AddComponentParameter(sequence + 8, StringTable.CachedText56(), StringTable.CachedText122());
        builder.AddComponentParameter(sequence + 9, StringTable.CachedText54(), StringTable.CachedText123());
        builder.CloseComponent();
    }

    private void RenderAboutLinkContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(404, StringTable.CachedText74());
        builder.AddAttribute(405, StringTable.CachedText11(), StringTable.CachedText121());
        builder.AddAttribute(406, StringTable.CachedText18(), StringTable.CachedText69());
        builder.AddAttribute(407, StringTable.CachedText49());
        builder.AddContent(408, SharedLocalizerService.Localized.About);
        builder.CloseElement();
    }

    /// <summary>
    /// Each Display name is what RenderNavLink passes to the link through
    /// EnumHelpers.GetDisplayName, so editing a Name changes the link and renaming a member does
    /// not. The member names still appear in the click-tracking labels.
    /// </summary>
    private enum NavPage
    {
        /// <summary>
        /// Home's empty name gives the link an empty target, which is the root of the application's
        /// routes.
        /// </summary>
        [Display(Name = "")]
        Home = 0,
        [Display(Name = "sys-tests")]
        SystemTests = 1,
        [Display(Name = "comp-tests")]
        ComponentTests = 2,
        [Display(Name = "auto-scans")]
        AutomatedScans = 3,
        [Display(Name = "other-tools")]
        OtherTools = 4,
        [Display(Name = "support")]
        SupportResources = 5,
        [Display(Name = "feedback")]
        CustomerFeedback = 6,
        [Display(Name = "language")]
        Language = 7,
        [Display(Name = "privacy")]
        Privacy = 8,
        [Display(Name = "logs")]
        TestLogs = 9,
        [Display(Name = "settings")]
        Settings = 10,
        [Display(Name = "relatedproducts")]
        RelatedProducts = 11,
    }
}
