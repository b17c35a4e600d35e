/*
 * Renders the left navigation menu as a Blazor component whose markup is built by hand in
 * BuildRenderTree. On initialization it subscribes to test-state, UI-state, privacy-settings and
 * display-option change events, and each handler queues a re-render through InvokeAsync. Dispose
 * removes those same four subscriptions. Clicks on the page links record a tracking event unless
 * navigation is currently prevented. The privacy and settings buttons first close any open side
 * drawer and then open their own. The privacy settings' managed flag decides whether the feedback,
 * related-products and privacy entries appear, and the settings entry appears only when the active
 * theme is not a gaming theme.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.NavMenuComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Shared;

/// <summary>
/// Implements IDisposable so that Dispose can detach the handlers this component attaches to its
/// injected services. Until then, those services keep a reference to the component through the
/// handlers.
/// </summary>
public class NavMenu : ComponentBase, IDisposable
{
    #region Dependency Injections...

    /// <summary>
    /// Supplies the localized labels and titles for every entry. Its NoNavTestsRunningMessage
    /// replaces all of those labels while tests are running.
    /// </summary>
    [Inject]
    private ZALRIRA.SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; set; }

    /// <summary>
    /// Supplies sidebar expansion, PreventNav, the side drawer's open state and content, and the
    /// tab index to use. Its PropertyChanged event drives a filtered re-render.
    /// </summary>
    [Inject]
    private IUiState UiState { get; set; }

    [Inject]
    private IPreferencesState PreferencesState { get; set; }

    /// <summary>
    /// TestsRunning switches every label to the tests-running message, and the three overlay flags
    /// feed the menu's aria-hidden value.
    /// </summary>
    [Inject]
    private ITestState TestState { get; set; }

    /// <summary>
    /// When IsManaged is true, the feedback, related-products and privacy entries are left out of
    /// the render tree. PrivacySettingsChanged triggers a re-render so that the change takes
    /// effect.
    /// </summary>
    [Inject]
    private ToolFrameworkPackage.IHpPrivacySettings _hpPrivacySettings { get; set; }

    /// <summary>
    /// Used only by the related-products click path, which logs a dedicated telemetry event in
    /// addition to the generic link-click tracking.
    /// </summary>
    [Inject]
    private ToolFrameworkPackage.TelemetryLogger _telemetryLogger { get; set; }

    [Inject]
    private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; }

    /// <summary>
    /// Records a link-click event for each nav item and for the privacy and settings buttons.
    /// </summary>
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }

    #endregion Dependency Injections...

    #region Lifecycle Events...

    /// <summary>
    /// The three subscriptions are made before the await, so changes raised while preferences are
    /// still initializing already cause a re-render. PreferencesState must finish InitializeAsync
    /// before ActiveAppTheme and UserPreferences are read on the following lines.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Listen to test state changes to re-render.
        TestState.PropertyChanged += OnStatePropertyChanged;

        // Listen for UiState changes to re-render (such as closing/opening the side drawer).
        UiState.PropertyChanged += OnStatePropertyChanged;

        // Listen for changes in the privacy settings (managed status, etc.), so we can adjust what is shown/hidden in the nav menu accordingly.
        _hpPrivacySettings.PrivacySettingsChanged += OnPrivacySettingsChanged;

        // Ensure preferences are initialized
        await PreferencesState.InitializeAsync();

        // If InitializeAsync yields, Blazor renders once before this line runs. During that render
        // _showSettings is still false, so the settings button appears only after initialization
        // completes.
        _showSettings = !PreferencesState.ActiveAppTheme.IsGaming();

        // The handler is attached to the DisplayOptions instance that exists at this point.
        // Dispose detaches it from whatever instance UserPreferences holds when Dispose runs.
        PreferencesState.UserPreferences.DisplayOptions.PropertyChanged += this.OnDisplayOptionsChanged;
    }

    // Force a re-render when the privacy settings change.
    private async void OnPrivacySettingsChanged(object sender, EventArgs e)
    {
        // The event can be raised outside the renderer's context, so StateHasChanged is dispatched
        // through InvokeAsync instead of being called directly.
        await InvokeAsync(StateHasChanged);
    }
    #endregion Lifecycle Events...

    #region Nav menu building...

    /// <summary>
    /// Cached result of the gaming-theme check. It is recomputed on every display-option change,
    /// and while it is false the settings entry is not rendered.
    /// </summary>
    private bool _showSettings;

    /// <summary>
    /// Example: with ExpandSidebar false and PreventNav true, the result is "collapse-menu", then
    /// the fixed menu class, then " prevent-nav". With ExpandSidebar true, the result starts with
    /// the space before the fixed class. BuildRenderTree appends this value to a fixed class
    /// prefix.
    /// </summary>
    private string NavMenuCssClass => (UiState.ExpandSidebar ? string.Empty : "collapse-menu")
                                    + " hp-nav-menu" +
                                      (UiState.PreventNav ? " prevent-nav" : string.Empty);

    /// <summary>
    /// Holds every attribute the parent passes that matches no parameter. BuildRenderTree splats
    /// these onto the outer element after class and Title, so a parent-supplied class or Title
    /// replaces those values. aria-hidden is added afterwards, so it overrides a parent-supplied
    /// value.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; }

    /// <summary>
    /// Re-renders only for property names in IUiState.RenderTriggeringProperties, or for
    /// TestsRunning or ShowSideDrawer. A null property name is turned into an empty string before
    /// the Contains check, so it triggers a render only if that set contains the empty string.
    /// </summary>
    private async void OnStatePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only re-render for properties that affect the nav menu.
        if (IUiState.RenderTriggeringProperties.Contains(e.PropertyName ?? string.Empty) ||
            e.PropertyName == nameof(ITestState.TestsRunning) ||
            e.PropertyName == nameof(IUiState.ShowSideDrawer))
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Runs for any display-option property, whatever its name. It recomputes the gaming-theme flag
    /// and then re-renders, so switching to or from a gaming theme shows or hides the settings
    /// entry.
    /// </summary>
    private async void OnDisplayOptionsChanged(object sender, PropertyChangedEventArgs e)
    {
        _showSettings = !PreferencesState.ActiveAppTheme.IsGaming();
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Removes the same four handlers that OnInitializedAsync attached, including the one on the
    /// current DisplayOptions instance.
    /// </summary>
    public void Dispose()
    {
        TestState.PropertyChanged -= OnStatePropertyChanged;
        UiState.PropertyChanged -= OnStatePropertyChanged;
        PreferencesState.UserPreferences.DisplayOptions.PropertyChanged -= this.OnDisplayOptionsChanged;
        _hpPrivacySettings.PrivacySettingsChanged -= OnPrivacySettingsChanged;
    }

    /// <summary>
    /// GetDisplayName(…, false) reads each member's Display name, which BuildRenderTree passes to
    /// its link. The tracking text instead uses the member name itself through string
    /// interpolation.
    /// </summary>
    private enum NavItem
    {
        [Display(Name = "")]
        Home,
        [Display(Name = "cust-support")]
        CustomerSupport,
        [Display(Name = "feedback")]
        Feedback,
        [Display(Name = "language")]
        Language,
        [Display(Name = "related-products-and-accessories")]
        RelatedProducts
    }


    /// <summary>
    /// Each handler ignores the mouse arguments and only maps its link to a NavItem. Related
    /// products takes a separate path so that the telemetry logger is also called.
    /// </summary>
    private async Task OnHomeClicked(MouseEventArgs e) => await TrackNavItemClickAsync(NavItem.Home);
    private async Task OnCustomerSupportClicked(MouseEventArgs e) => await TrackNavItemClickAsync(NavItem.CustomerSupport);
    private async Task OnFeedbackClicked(MouseEventArgs e) => await TrackNavItemClickAsync(NavItem.Feedback);
    private async Task OnLanguageClicked(MouseEventArgs e) => await TrackNavItemClickAsync(NavItem.Language);
    private async Task OnRelatedProductsClicked(MouseEventArgs e) => await TrackRelatedProductsClickAsync(NavItem.RelatedProducts);

    /// <summary>
    /// Returns the tracker's task directly, without an async state machine. When PreventNav is set,
    /// nothing is recorded. Example: NavItem.Feedback produces the label "Left Nav Bar Feedback"
    /// followed by the StringTable entry, with the action text "Navigated to".
    /// </summary>
    private Task TrackNavItemClickAsync(NavItem e)
    {
        if (UiState.PreventNav) return Task.CompletedTask;
        // Track link click event for the nav item
        return EventTrackerService.TrackLinkClickAsync(ApplicationArea.Body,
            [$"Left Nav Bar {e}{StringTable.StringEntry49()}"],
            "Navigated to");
    }

    /// <summary>
    /// Checks PreventNav first so that the telemetry log is also skipped. The call to
    /// TrackNavItemClickAsync then checks the flag again, which is harmless.
    /// </summary>
    private async Task TrackRelatedProductsClickAsync(NavItem e)
    {
        if (UiState.PreventNav) return;
        _telemetryLogger.LogRelatedProductsNavMenuClicked();
        await TrackNavItemClickAsync(e);
    }

    /// <summary>
    /// The order of steps is: record the click, close any open drawer, wait, then open the privacy
    /// drawer. The click is tracked even if the close is later refused.
    /// </summary>
    private async Task OpenPrivacySideDrawerAsync()
    {
        if (UiState.PreventNav) return;
        // Track link click event for the privacy settings button
        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Body,
            [StringTable.StringEntry497()],
            "'X' - Close Side Drawer");

        if (UiState.ShowSideDrawer)
        {
            // If the open drawer refuses to close, the method stops, and the current drawer stays
            // open instead of being replaced.
            if (!await UiState.CloseSideDrawerAsync(true)) return;

            // Waits 400 ms between closing the current drawer and opening the new one. This wait
            // happens only when a drawer was open.
            await Task.Delay(400);
        }

        // Open the 'Privacy' side drawer
        await UiState.OpenSideDrawerAsync(PrivacySideDrawerRenderFragment);
    }

    /// <summary>
    /// Follows the same sequence as OpenPrivacySideDrawerAsync: track, close any open drawer
    /// (abandoning the open if the close is refused), wait 400 ms, then open the settings drawer.
    /// </summary>
    private async Task OpenSettingsSideDrawerAsync()
    {
        if (UiState.PreventNav) return;
        // Track link click event for the settings button
        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Body,
        [StringTable.StringEntry495()],
        "'Expand side drawer' - 'Expand side drawer'");

        if (UiState.ShowSideDrawer)
        {
            if (!await UiState.CloseSideDrawerAsync(true)) return;

            await Task.Delay(400);
        }

        // Open the 'Settings' side drawer
        await UiState.OpenSideDrawerAsync(SettingsSideDrawerRenderFragment);
    }

    // Render fragment that creates a Component.
    private static RenderFragment? SettingsSideDrawerRenderFragment = b =>
    {
        // The fragment holds no per-instance state, so one static delegate serves every instance.
        // The counter restarts at 0 on each invocation, so the component frame always gets
        // sequence 0.
        int i = 0;
        b.OpenComponent<SettingsSideDrawer>(i++);
        b.CloseComponent();
    };

    // Render fragment that creates a Component.
    private static RenderFragment? PrivacySideDrawerRenderFragment = b =>
    {
        // Built the same way as the settings fragment: a single component frame at sequence 0 with
        // no parameters.
        int i = 0;
        b.OpenComponent<PrivacySideDrawer>(i++);
        b.CloseComponent();
    };

    /// <summary>
    /// Empty when no tests are running. While tests run, it becomes the outer element's Title and
    /// replaces every item's title and visible text.
    /// </summary>
    private string TestsRunningTitle => TestState.TestsRunning ? SharedLocalizerService.Localized.NoNavTestsRunningMessage : string.Empty;

    /// <summary>
    /// True while the side drawer or any of the three test overlays is showing. In that case the
    /// whole menu is marked aria-hidden.
    /// </summary>
    private bool OverlayShowing => UiState.ShowSideDrawer || TestState.ShowCustomTestViewComponent || TestState.ShowTestSummaryComponent || TestState.ShowRunningTestsModal;

    #region Keyboard Accessible Events...

    /// <summary>
    /// Only a Key value that lowercases to exactly "space" opens the settings drawer. Every other
    /// key is ignored. BuildRenderTree wires this handler to the settings button.
    /// </summary>
    private async Task OnSettingsKeyDown(KeyboardEventArgs e)
    {
        if (e.Key.ToLower() == "space")
        {
            await OpenSettingsSideDrawerAsync();
        }
    }

    /// <summary>
    /// Uses the same key check as OnSettingsKeyDown, but opens the privacy drawer instead.
    /// </summary>
    private async Task OnPrivacyKeyDown(KeyboardEventArgs e)
    {
        if (e.Key.ToLower() == "space")
        {
            await OpenPrivacySideDrawerAsync();
        }
    }

    #endregion Keyboard Accessible Events...

    #endregion Nav menu building...

    /// <summary>
    /// The sequence numbers are fixed literals, one per source position, so Blazor's diff can match
    /// frames between renders. The entries inside the IsManaged and _showSettings blocks keep their
    /// own numbers, so toggling those flags only inserts or removes those frames. The gaps 35–43,
    /// 57–65, 78–86, 99–107 and 120–128 are the numbers used inside the item fragments.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, StringTable.StringEntry13());
        builder.AddAttribute(1, "class", StringTable.StringEntry52() + NavMenuCssClass);
        builder.AddAttribute(2, "Title", TestsRunningTitle);
        builder.AddMultipleAttributes(3, AdditionalAttributes);
        // bool.ToString() yields "True" or "False", so it is lowercased to produce the "true" or
        // "false" values that aria-hidden expects.
        builder.AddAttribute(4, "aria-hidden", OverlayShowing.ToString().ToLower());
        // The single-argument AddAttribute overload adds the attribute with the value true.
        builder.AddAttribute(5, StringTable.StringEntry54());
        builder.OpenElement(6, StringTable.StringEntry13());
        builder.AddAttribute(7, "class", StringTable.StringEntry55());
        builder.AddAttribute(8, StringTable.StringEntry54());
        // Only the Commercial theme in light mode uses the fixed BrandLogo. Every other case,
        // including Commercial in dark mode, asks the theme for AppBrandingLogo(), falling back to
        // BrandLogo if the preferences chain is null.
        if (PreferencesState?.UserPreferences?.DisplayOptions?.ApplicationTheme == ApplicationTheme.Commercial &&
            !PreferencesState.UserPreferences.DisplayOptions.DarkModeEnabled)
        {
            builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(9);
            builder.AddComponentParameter(10, "IconId", ZALRIRA.StandardComponents.IconComponents.IconName.BrandLogo);
            builder.AddComponentParameter(11, StringTable.StringEntry57(), StringTable.StringEntry58());
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(12);
            builder.AddComponentParameter(13, "IconId",
                PreferencesState?.UserPreferences?.DisplayOptions?.ApplicationTheme.AppBrandingLogo() ?? ZALRIRA.StandardComponents.IconComponents.IconName.BrandLogo);
            builder.AddComponentParameter(14, StringTable.StringEntry57(), StringTable.StringEntry58());
            builder.CloseComponent();
        }
        builder.CloseElement();
        builder.AddMarkupContent(15, StringTable.StringEntry59());
        builder.OpenElement(16, StringTable.StringEntry60());
        builder.AddAttribute(17, "class", StringTable.StringEntry61());
        builder.AddAttribute(18, StringTable.StringEntry22(), SharedLocalizerService.Localized.MainNavigation);
        builder.AddAttribute(19, StringTable.StringEntry54());
        builder.OpenElement(20, StringTable.StringEntry13());
        builder.AddAttribute(21, "class", StringTable.StringEntry62());
        builder.AddAttribute(22, StringTable.StringEntry54());

        builder.OpenElement(23, StringTable.StringEntry13());
        builder.AddAttribute(24, "class", StringTable.StringEntry63());
        builder.AddAttribute(25, StringTable.StringEntry54());
        builder.OpenComponent<NavLinkPreventableDefault>(26);
        // The Home link gets an extra class appended only while UiState.OnHome is true. The other
        // links use the base class alone.
        builder.AddComponentParameter(27, "class", StringTable.StringEntry64() + (UiState.OnHome ? StringTable.StringEntry65() : string.Empty));
        builder.AddComponentParameter(28, StringTable.StringEntry66(), EnumHelpers.GetDisplayName(NavItem.Home, false));
        builder.AddComponentParameter(29, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OnHomeClicked));
        builder.AddComponentParameter(30, StringTable.StringEntry67(), NavLinkMatch.All);
        // Passing PreventNav to each link lets the link itself suppress navigation, separately
        // from the tracking check in the click handlers.
        builder.AddComponentParameter(31, StringTable.StringEntry68(), UiState.PreventNav);
        builder.AddComponentParameter(32, StringTable.StringEntry69(), UiState.TabIndexToUse);
        builder.AddComponentParameter(33, StringTable.StringEntry22(), TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Home);
        // The link's content comes from HomeNavItem. A new fragment is created on every render,
        // and it reads TestState again when the link renders it.
        builder.AddAttribute(34, StringTable.StringEntry2(), HomeNavItem);
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(44, StringTable.StringEntry19());

        builder.OpenElement(45, StringTable.StringEntry13());
        builder.AddAttribute(46, "class", StringTable.StringEntry63());
        builder.AddAttribute(47, StringTable.StringEntry54());
        builder.OpenComponent<NavLinkPreventableDefault>(48);
        builder.AddComponentParameter(49, "class", StringTable.StringEntry64());
        builder.AddComponentParameter(50, StringTable.StringEntry66(), EnumHelpers.GetDisplayName(NavItem.CustomerSupport, false));
        builder.AddComponentParameter(51, StringTable.StringEntry67(), NavLinkMatch.All);
        builder.AddComponentParameter(52, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OnCustomerSupportClicked));
        builder.AddComponentParameter(53, StringTable.StringEntry68(), UiState.PreventNav);
        builder.AddComponentParameter(54, StringTable.StringEntry69(), UiState.TabIndexToUse);
        builder.AddComponentParameter(55, StringTable.StringEntry22(), TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.CustomerSupport);
        builder.AddAttribute(56, StringTable.StringEntry2(), CustomerSupportNavItem);
        builder.CloseComponent();
        builder.CloseElement();

        // Managed privacy settings hide the feedback entry. The related-products and privacy
        // entries below are hidden by the same check.
        if (!_hpPrivacySettings.IsManaged)
        {
            builder.OpenElement(66, StringTable.StringEntry13());
            builder.AddAttribute(67, "class", StringTable.StringEntry63());
            builder.AddAttribute(68, StringTable.StringEntry54());
            builder.OpenComponent<NavLinkPreventableDefault>(69);
            builder.AddComponentParameter(70, "class", StringTable.StringEntry64());
            builder.AddComponentParameter(71, StringTable.StringEntry66(), EnumHelpers.GetDisplayName(NavItem.Feedback, false));
            builder.AddComponentParameter(72, StringTable.StringEntry67(), NavLinkMatch.All);
            builder.AddComponentParameter(73, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OnFeedbackClicked));
            builder.AddComponentParameter(74, StringTable.StringEntry68(), UiState.PreventNav);
            builder.AddComponentParameter(75, StringTable.StringEntry69(), UiState.TabIndexToUse);
            builder.AddComponentParameter(76, StringTable.StringEntry22(), TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Feedback);
            builder.AddAttribute(77, StringTable.StringEntry2(), FeedbackNavItem);
            builder.CloseComponent();
            builder.CloseElement();
        }

        // Language is always rendered, whatever the privacy settings and theme.
        builder.OpenElement(87, StringTable.StringEntry13());
        builder.AddAttribute(88, "class", StringTable.StringEntry63());
        builder.AddAttribute(89, StringTable.StringEntry54());
        builder.OpenComponent<NavLinkPreventableDefault>(90);
        builder.AddComponentParameter(91, "class", StringTable.StringEntry64());
        builder.AddComponentParameter(92, StringTable.StringEntry66(), EnumHelpers.GetDisplayName(NavItem.Language, false));
        builder.AddComponentParameter(93, StringTable.StringEntry67(), NavLinkMatch.All);
        builder.AddComponentParameter(94, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OnLanguageClicked));
        builder.AddComponentParameter(95, StringTable.StringEntry68(), UiState.PreventNav);
        builder.AddComponentParameter(96, StringTable.StringEntry69(), UiState.TabIndexToUse);
        builder.AddComponentParameter(97, StringTable.StringEntry22(), TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Language);
        builder.AddAttribute(98, StringTable.StringEntry2(), LanguageNavItem);
        builder.CloseComponent();
        builder.CloseElement();

        if (!_hpPrivacySettings.IsManaged)
        {
            builder.OpenElement(108, StringTable.StringEntry13());
            builder.AddAttribute(109, "class", StringTable.StringEntry63());
            builder.AddAttribute(110, StringTable.StringEntry54());
            builder.OpenComponent<NavLinkPreventableDefault>(111);
            builder.AddComponentParameter(112, "class", StringTable.StringEntry64());
            builder.AddComponentParameter(113, StringTable.StringEntry66(), EnumHelpers.GetDisplayName(NavItem.RelatedProducts, false));
            builder.AddComponentParameter(114, StringTable.StringEntry67(), NavLinkMatch.All);
            builder.AddComponentParameter(115, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OnRelatedProductsClicked));
            builder.AddComponentParameter(116, StringTable.StringEntry68(), UiState.PreventNav);
            builder.AddComponentParameter(117, StringTable.StringEntry69(), UiState.TabIndexToUse);
            builder.AddComponentParameter(118, StringTable.StringEntry22(), TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.RelatedProductsAndAccessories);
            builder.AddAttribute(119, StringTable.StringEntry2(), RelatedProductsNavItem);
            builder.CloseComponent();
            builder.CloseElement();
        }
        // Closes the list of page links opened at sequence 20. The privacy and settings buttons go
        // into a separate container after the markup at 129.
        builder.CloseElement();

        builder.AddMarkupContent(129, StringTable.StringEntry70());
        builder.OpenElement(130, StringTable.StringEntry13());
        builder.AddAttribute(131, "class", StringTable.StringEntry71());
        builder.AddAttribute(132, StringTable.StringEntry54());

        if (!_hpPrivacySettings.IsManaged)
        {
            builder.OpenElement(133, StringTable.StringEntry13());
            builder.AddAttribute(134, "class", StringTable.StringEntry63());
            builder.AddAttribute(135, StringTable.StringEntry54());
            builder.OpenElement(136, StringTable.StringEntry72());
            builder.AddAttribute(137, StringTable.StringEntry73(), StringTable.StringEntry72());
            builder.AddAttribute(138, "class", StringTable.StringEntry64());
            builder.AddAttribute(139, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OpenPrivacySideDrawerAsync));
            // While the side drawer is open, tab index -1 removes the privacy button from keyboard
            // tab order. Otherwise it uses UiState.TabIndexToUse.
            builder.AddAttribute(140, StringTable.StringEntry69(), UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse);
            builder.AddAttribute(141, StringTable.StringEntry22(), TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.PrivacySettings);
            builder.AddAttribute(142, StringTable.StringEntry54());
            builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(143);
            builder.AddComponentParameter(144, "IconId", ZALRIRA.StandardComponents.IconComponents.IconName.Privacy);
            builder.AddComponentParameter(145, "Title", TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.PrivacySettings);
            builder.CloseComponent();
            builder.AddMarkupContent(146, @"
     ");
            builder.OpenElement(147, "span");
            builder.AddAttribute(148, "class", "nav-link-text");
            // aria-hidden keeps the visible label out of the accessibility tree. The same text is
            // still exposed through the button's title and the icon's Title.
            builder.AddAttribute(149, "aria-hidden", "true");
            builder.AddAttribute(150, StringTable.StringEntry54());
            builder.AddContent(151, TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.PrivacySettings);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        if (_showSettings)
        {
            builder.OpenElement(152, StringTable.StringEntry13());
            builder.AddAttribute(153, "class", StringTable.StringEntry63());
            builder.AddAttribute(154, StringTable.StringEntry54());
            builder.OpenElement(155, StringTable.StringEntry72());
            builder.AddAttribute(156, StringTable.StringEntry73(), StringTable.StringEntry72());
            builder.AddAttribute(157, "class", StringTable.StringEntry64());
            builder.AddAttribute(158, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OpenSettingsSideDrawerAsync));
            builder.AddAttribute(159, StringTable.StringEntry78(), EventCallback.Factory.Create<KeyboardEventArgs>(this, OnSettingsKeyDown));
            // Uses the same tab-order rule as the privacy button: -1 while the drawer is open.
            builder.AddAttribute(160, StringTable.StringEntry69(), UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse);
            builder.AddAttribute(161, StringTable.StringEntry22(), TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Settings);
            // True only when the sidebar is expanded and the drawer content is an AboutSideDrawer.
            // A null SideDrawerContent makes the type comparison false.
            builder.AddAttribute(162, StringTable.StringEntry79(), UiState.ExpandSidebar && UiState.SideDrawerContent?.GetType() == typeof(AboutSideDrawer));
            builder.AddAttribute(163, StringTable.StringEntry80(), StringTable.StringEntry81());
            builder.AddAttribute(164, StringTable.StringEntry54());
            builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(165);
            builder.AddComponentParameter(166, "IconId", ZALRIRA.StandardComponents.IconComponents.IconName.Settings);
            builder.AddComponentParameter(167, "Title", TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Settings);
            builder.CloseComponent();
            builder.AddMarkupContent(168, @"
     ");
            builder.OpenElement(169, "span");
            builder.AddAttribute(170, "class", "nav-link-text");
            builder.AddAttribute(171, "aria-hidden", "true");
            builder.AddAttribute(172, StringTable.StringEntry54());
            builder.AddContent(173, TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Settings);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
        // These three calls close, in order, the bottom container (sequence 130), the element
        // opened at sequence 16, and the outermost element opened at sequence 0. Every Open call
        // needs a matching Close, or the render tree is malformed.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Builds a new delegate on each access. The fragment reads TestsRunning and the localized
    /// label when it is rendered, not when it is created.
    /// </summary>
    private RenderFragment HomeNavItem => BuildHomeNavItem();

    private RenderFragment BuildHomeNavItem() => builder =>
    {
        // Numbered 35 to 43, which is the gap left in BuildRenderTree's numbering. Each item
        // fragment renders an icon whose Title is the label, followed by a span holding the same
        // text.
        builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(35);
        builder.AddComponentParameter(36, "IconId", ZALRIRA.StandardComponents.IconComponents.IconName.HomePage);
        builder.AddComponentParameter(37, "Title", TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Home);
        builder.CloseComponent();
        builder.AddMarkupContent(38, @"
     ");
        builder.OpenElement(39, "span");
        builder.AddAttribute(40, "class", "nav-link-text");
        builder.AddAttribute(41, "aria-hidden", "true");
        builder.AddAttribute(42, StringTable.StringEntry54());
        builder.AddContent(43, TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Home);
        builder.CloseElement();
    };

    /// <summary>
    /// Same structure as the Home content, using the contact icon and numbers 57 to 65.
    /// </summary>
    private RenderFragment CustomerSupportNavItem => BuildCustomerSupportNavItem();

    private RenderFragment BuildCustomerSupportNavItem() => builder =>
    {
        builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(57);
        builder.AddComponentParameter(58, "IconId", ZALRIRA.StandardComponents.IconComponents.IconName.ContactInfo);
        builder.AddComponentParameter(59, "Title", TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.CustomerSupport);
        builder.CloseComponent();
        builder.AddMarkupContent(60, @"
     ");
        builder.OpenElement(61, "span");
        builder.AddAttribute(62, "class", "nav-link-text");
        builder.AddAttribute(63, "aria-hidden", "true");
        builder.AddAttribute(64, StringTable.StringEntry54());
        builder.AddContent(65, TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.CustomerSupport);
        builder.CloseElement();
    };

    /// <summary>
    /// Feedback content uses the filled email icon and numbers 78 to 86. It is rendered only when
    /// the privacy settings are not managed.
    /// </summary>
    private RenderFragment FeedbackNavItem => BuildFeedbackNavItem();

    private RenderFragment BuildFeedbackNavItem() => builder =>
    {
        builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(78);
        builder.AddComponentParameter(79, "IconId", ZALRIRA.StandardComponents.IconComponents.IconName.EmailFilled);
        builder.AddComponentParameter(80, "Title", TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Feedback);
        builder.CloseComponent();
        builder.AddMarkupContent(81, @"
     ");
        builder.OpenElement(82, "span");
        builder.AddAttribute(83, "class", "nav-link-text");
        builder.AddAttribute(84, "aria-hidden", "true");
        builder.AddAttribute(85, StringTable.StringEntry54());
        builder.AddContent(86, TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Feedback);
        builder.CloseElement();
    };

    /// <summary>
    /// Language content uses the translate icon and numbers 99 to 107. The label switches to the
    /// tests-running message in both places.
    /// </summary>
    private RenderFragment LanguageNavItem => BuildLanguageNavItem();

    private RenderFragment BuildLanguageNavItem() => builder =>
    {
        builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(99);
        builder.AddComponentParameter(100, "IconId", ZALRIRA.StandardComponents.IconComponents.IconName.Translate);
        builder.AddComponentParameter(101, "Title", TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Language);
        builder.CloseComponent();
        builder.AddMarkupContent(102, @"
     ");
        builder.OpenElement(103, "span");
        builder.AddAttribute(104, "class", "nav-link-text");
        builder.AddAttribute(105, "aria-hidden", "true");
        builder.AddAttribute(106, StringTable.StringEntry54());
        builder.AddContent(107, TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.Language);
        builder.CloseElement();
    };

    /// <summary>
    /// Related-products content uses numbers 120 to 128. Like feedback, it is rendered only when
    /// the privacy settings are not managed.
    /// </summary>
    private RenderFragment RelatedProductsNavItem => BuildRelatedProductsNavItem();

    private RenderFragment BuildRelatedProductsNavItem() => builder =>
    {
        builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(120);
        builder.AddComponentParameter(121, "IconId", ZALRIRA.StandardComponents.IconComponents.IconName.PricingAndProcurement);
        builder.AddComponentParameter(122, "Title", TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.RelatedProductsAndAccessories);
        builder.CloseComponent();
        builder.AddMarkupContent(123, @"
     ");
        builder.OpenElement(124, "span");
        builder.AddAttribute(125, "class", "nav-link-text");
        builder.AddAttribute(126, "aria-hidden", "true");
        builder.AddAttribute(127, StringTable.StringEntry54());
        builder.AddContent(128, TestState.TestsRunning ? TestsRunningTitle : SharedLocalizerService.Localized.RelatedProductsAndAccessories);
        builder.CloseElement();
    };
}
