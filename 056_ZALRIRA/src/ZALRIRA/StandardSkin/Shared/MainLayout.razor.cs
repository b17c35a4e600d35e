using System.ComponentModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using Interfaces;
using Localization;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.SharedComponents;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.ModeIndicatorComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestDialogComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;
using ZALRIRA.SharedComponents.JsInterop;
using ZALRIRA.SharedComponents.StyleHelperComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ModalComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;

namespace ZALRIRA.StandardSkin.Shared;

/// <summary>
/// Represents the main layout component for the application.
/// Handles initialization of user preferences, display settings, and layout-related interactions.
/// </summary>
public class MainLayout : LayoutComponentBase, IAsyncDisposable
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private IJSRuntime JsRuntime { get; set; } = null!;

    [Inject]
    private ILoginState<IMethoneClient> LoginState { get; set; } = null!;

    [Inject]
    private IPreferencesState PreferencesState { get; set; } = null!;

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
    
    [Inject]
    private NavigationManager NavigationManager { get; set; } = null!;

    private UserPreferences UserPreferences => PreferencesState.UserPreferences ?? new UserPreferences();

    private DisplayOptions DisplayOptions => UserPreferences.DisplayOptions;
    
    private Task<IJSObjectReference>? _module;

    /// <summary>
    /// The module import is started once and the task is cached, so concurrent callers share a
    /// single import. After DisposeAsync clears the field, a later access would start a fresh
    /// import.
    /// </summary>
    private Task<IJSObjectReference> Module =>
        _module ??= JsRuntime.InvokeAsync<IJSObjectReference>("import", "./js/desktopSite.js").AsTask();

    private bool _hasRendered;
    
    /// <summary>
    /// True if any UI overlay (side drawer, test dialogs, etc.) is active, false otherwise.
    /// </summary>
    private bool OverlayShowing =>
        UiState.ShowSideDrawer ||
        TestState.ShowCustomTestViewComponent ||
        TestState.ShowTestSummaryComponent ||
        TestState.ShowRunningTestsModal;

    /// <summary>Settings instance resolved during initialization.</summary>
    private ISettings? _settings;

    /// <summary>True when repair mode is active, false otherwise. Used in the CSS binding.</summary>
    private bool RepairModeActive => _settings?.RepairMode ?? false;

    /// <summary>CSS class string for the main content wrapper.</summary>
    private string WrapperCssClasses => $"d-flex flex-column px-md-5{(LocalizeContext.IsRTL ? " dir-rtl" : string.Empty)}{(RepairModeActive ? " repair-mode-border" : string.Empty)}";

    /// <summary>
    /// Tracks the last applied theme and font family so <see cref="PreferenceChanged"/>
    /// can skip redundant JS interop calls.
    /// </summary>
    private ApplicationFontFamily _prevFont;
    private ApplicationTheme _prevTheme;

    /// <summary>
    /// AutoReset is false, so the timer fires once, 200 ms after the last restart, and does not
    /// repeat.
    /// </summary>
    private readonly System.Timers.Timer _collapseDebounce = new() { Interval = 200, AutoReset = false };
    private bool _moving; // Only fire on the leading edge of a burst; the debounce timer resets it.

    /// <summary>
    /// Subscribes to settings, language, UI state and preference changes and initializes the user preferences.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Subscribe to the timer before any await so a collapse request arriving during
        // initialization can still re-arm the leading-edge flag once the timer elapses.
        _collapseDebounce.Elapsed += CollapseDebounceElapsed;
        // Awaiting the background initializer means none of the handlers below are attached until
        // settings resolve, so changes raised before that point are not observed.
        _settings = await SettingsBgInit.Instance;
        _settings.PropertyChanged += RenderPropertyChanged;
        LocalizeContext.LanguageChanged += RenderPropertyChanged;
        UiState.PropertyChanged += RenderPropertyChanged;
        UiState.CollapseSelectLists += CollapseSelectLists;
        // Preferences are initialized before PreferenceChanged is attached, so values loaded here
        // do not run the preference handler; the notification on the next line is raised after the
        // handler is in place.
        await PreferencesState.InitializeAsync();
        PreferencesState.PropertyChanged += PreferenceChanged;
        // Raised after the handler is attached so the current theme flows through
        // PreferenceChanged once at startup.
        PreferencesState.NotifyActiveThemeChanged();
    }

    /// <summary>
    /// Called when the user preferences change. Updates the document language and direction,
    /// or the font and theme classes, depending on the changed property.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">Property changed event arguments containing the name of the changed property.</param>
    private async void PreferenceChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(IPreferencesState.ActiveLanguage):
            {
                // Set the HTML lang attribute so the browser picks the right system fonts for the language.
                var module = await Module;
                await MainLayoutHelpers.SetHtmlLang(module, PreferencesState.ActiveLanguageCode);
                await MainLayoutHelpers.SetRtl(module, LocalizeContext.IsRTL);
                await InvokeAsync(StateHasChanged);
                break;
            }

            case nameof(Settings.DisplayOptions.ApplicationTheme):
            case nameof(Settings.DisplayOptions.FontFamily):
            {
                // Skip redundant JS interop calls when neither theme nor font changed. The previous
                // theme and font hold the last values that were applied.
                if (_prevTheme != DisplayOptions.ApplicationTheme || _prevFont != DisplayOptions.FontFamily)
                {
                    _prevTheme = DisplayOptions.ApplicationTheme;
                    _prevFont  = DisplayOptions.FontFamily;
                    await SetStyle();
                }

                break;
            }
        }
    }

    /// <summary>
    /// Any property named here triggers a re-render. Names are compared as plain strings, so a
    /// property on another object with the same name also matches. For example, a "DisplayOptions"
    /// change raised by UiState would re-render just like one raised by settings.
    /// </summary>
    private static readonly string[] _refreshProperties =
        [..IUiState.RenderTriggeringProperties, nameof(Settings.ApplicationFontClass), nameof(Settings.ApplicationThemeClass), nameof(Settings.RepairMode), nameof(Settings.DisplayOptions), nameof(IUiState.ShowSideDrawer), nameof(IUiState.DialogModel), nameof(IUiState.ShowDialog), nameof(IUiState.ShowDeviceWarrantyInformation), nameof(LoginState.ExpandLogin), nameof(UiState.SideDrawerContent)];

    /// <summary>
    /// Called when settings, the language or UI state change. Re-renders for render-triggering
    /// properties and, while tests run, navigates to the tab of the active test category.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">Property changed event arguments containing the name of the changed property.</param>
    private async void RenderPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A null property name is mapped to the empty string, which is assumed not to be in the
        // list, so a change raised with no property name does not re-render.
        if (_refreshProperties.Contains(e.PropertyName ?? string.Empty))
        {
            await InvokeAsync(StateHasChanged);
        }

        // Navigation only follows the active category while tests run. Changes made outside a test
        // run leave the current page alone.
        if (e.PropertyName == nameof(ITestState.ActiveTestCategory) && TestState.TestsRunning)
        {
            // forceLoad is false so the route changes inside the running app and its state is
            // kept.
            NavigationManager.NavigateTo(TestState.ActiveTestCategory == TestCategory.FunctionalityTesting
                ? $"{Routes.DiagnosticsPage}?tab={DiagnosticsTab.Testing}"
                : $"{Routes.DiagnosticsPage}?tab={DiagnosticsTab.Management}", forceLoad: false);
        }
    }

    /// <summary>
    /// Automatically called once after the component and all its child components have been rendered.
    /// </summary>
    /// <param name="firstRender">True if this is the first render of the component.</param>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // Set before SetStyle so its render guard lets the first style application through.
            _hasRendered = true;
            // This runs after the first render, where JS interop can be used, so it is the
            // earliest point to set the document language, direction and style classes.
            var module = await Module;
            await MainLayoutHelpers.SetHtmlLang(module, PreferencesState.ActiveLanguageCode);
            await MainLayoutHelpers.SetRtl(module, LocalizeContext.IsRTL);
            await SetStyle();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DisplaySettingsRefreshHelper>(0);
        builder.AddComponentParameter(1, StringTable.StringEntry12(), EventCallback.Factory.Create(this, StateHasChanged));
        builder.CloseComponent();
        builder.AddMarkupContent(2, StringTable.StringEntry3());

        builder.OpenElement(3, StringTable.StringEntry13());
        builder.AddAttribute(4, StringTable.StringEntry14(), StringTable.StringEntry15());
        builder.AddAttribute(5, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, CloseLogin));
        builder.AddAttribute(6, StringTable.StringEntry17());
        builder.CloseElement();
        builder.AddMarkupContent(7, StringTable.StringEntry3());

        builder.OpenElement(8, StringTable.StringEntry13());
        builder.AddAttribute(9, StringTable.StringEntry14(), StringTable.StringEntry18());
        builder.AddAttribute(10, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, CloseLogin));
        builder.AddAttribute(11, StringTable.StringEntry17());
        // While themes are swapping the nav menu is not rendered, and the content area shows a
        // mask or splash in place of the top bar and body.
        if (!UiState.SwappingThemes)
        {
            builder.OpenComponent<NavMenu>(12);
            builder.AddComponentParameter(13, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, CloseLogin));
            builder.CloseComponent();
        }

        builder.OpenElement(14, StringTable.StringEntry13());
        builder.AddAttribute(15, StringTable.StringEntry14(), WrapperCssClasses);
        builder.AddAttribute(16, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, CloseLogin));
        builder.AddAttribute(17, StringTable.StringEntry17());
        if (UiState.SwappingThemes)
        {
            // The splash is shown only before the initial UI has loaded. After that, a theme swap
            // shows the lighter mask.
            if (UiState.InitialUiLoaded)
            {
                builder.OpenComponent<LoadingSkinMask>(18);
                builder.CloseComponent();
            }
            else
            {
                builder.OpenComponent<ElroNia>(19);
                builder.CloseComponent();
            }
        }
        else
        {
            builder.OpenComponent<TopBar>(20);
            builder.CloseComponent();
            builder.AddMarkupContent(21, StringTable.StringEntry19());
            builder.OpenElement(22, StringTable.StringEntry20());
            builder.AddAttribute(23, StringTable.StringEntry14(), UiState.ShowSideDrawer ? StringTable.StringEntry21() : string.Empty);
            builder.AddAttribute(24, StringTable.StringEntry22(), SharedLocalizerService.Localized.MainContent);
            // Written as a lowercase "true" or "false" string so the markup attribute gets a
            // boolean value rather than the .NET casing.
            builder.AddAttribute(25, StringTable.StringEntry23(), OverlayShowing.ToString().ToLower());
            builder.AddAttribute(26, StringTable.StringEntry17());
            builder.AddContent(27, Body);
            builder.CloseElement();
        }

        builder.OpenComponent<SideDrawer>(28);
        builder.AddComponentParameter(29, StringTable.StringEntry24(), SharedLocalizerService.Localized.Back);
        // The drawer opens from the left in right-to-left languages and from the right otherwise.
        builder.AddComponentParameter(30, StringTable.StringEntry25(), LocalizeContext.IsRTL ? FlyoutSide.Left : FlyoutSide.Right);
        builder.AddComponentParameter(31, StringTable.StringEntry26(), SharedLocalizerService.Localized.LoadingWithEllipsis);
        builder.AddComponentParameter(32, StringTable.StringEntry27(), EventCallback.Factory.Create<bool>(this, HandleMenuClick));
        builder.AddComponentParameter(33, StringTable.StringEntry28(), EventCallback.Factory.Create<bool>(this, HandleSmartSearchRequested));
        builder.AddComponentParameter(34, StringTable.StringEntry29(), UiState.ShowSideDrawer);
        // Two-way binding: the drawer writes its open state back into UiState, which raises a
        // render-triggering property change.
        builder.AddComponentParameter(35, StringTable.StringEntry30(), EventCallback.Factory.Create<bool>(this, value => UiState.ShowSideDrawer = value));
        builder.AddAttribute(36, StringTable.StringEntry2(), (RenderFragment)(contentBuilder =>
        {
            // A null drawer content renders an empty drawer body.
            if (UiState.SideDrawerContent != null)
            {
                contentBuilder.AddContent(37, UiState.SideDrawerContent);
            }
        }));
        // The drawer instance is exposed through UiState so other components can reach it. It is
        // captured again whenever the component is recreated.
        builder.AddComponentReferenceCapture(38, reference => UiState.SideDrawerRef = (SideDrawer)reference);
        builder.CloseComponent();
        builder.AddMarkupContent(39, StringTable.StringEntry31());

        builder.OpenComponent<TestModals>(40);
        builder.CloseComponent();
        builder.AddMarkupContent(41, StringTable.StringEntry31());

        builder.OpenComponent<MessageDialog>(42);
        builder.AddComponentParameter(43, StringTable.StringEntry32(), UiState.DialogModel.HeaderContent);
        builder.AddComponentParameter(44, StringTable.StringEntry33(), UiState.DialogModel.BodyContent);
        builder.AddComponentParameter(45, StringTable.StringEntry34(), UiState.DialogModel.ButtonContent);
        builder.AddComponentParameter(46, StringTable.StringEntry29(), UiState.ShowDialog);
        builder.AddComponentParameter(47, StringTable.StringEntry30(), EventCallback.Factory.Create<bool>(this, value => UiState.ShowDialog = value));
        builder.CloseComponent();
        builder.AddMarkupContent(48, StringTable.StringEntry31());

        builder.OpenComponent<ModeIndicator>(49);
        builder.CloseComponent();
        // The warranty modal is only added to the tree while it is shown, so its state is rebuilt
        // each time it opens.
        if (UiState.ShowDeviceWarrantyInformation)
        {
            builder.OpenComponent<WarrantyStatusDetailsModal>(50);
            builder.AddComponentParameter(51, StringTable.StringEntry29(), UiState.ShowDeviceWarrantyInformation);
            builder.AddComponentParameter(52, StringTable.StringEntry30(), EventCallback.Factory.Create<bool>(this, value => UiState.ShowDeviceWarrantyInformation = value));
            builder.CloseComponent();
        }

        // These two closes match the elements opened with sequence numbers 8 and 14. The sequence
        // numbers must stay fixed literals so that diffing lines up between renders.
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Called by the side drawer. Tracks the click event and triggers a re-render.
    /// </summary>
    private async Task HandleSmartSearchRequested(bool value)
    {
        await EventTrackerService.TrackGeneralClick(ApplicationArea.AppHeader, requesterClassNameParts: [nameof(NavMenu)],
            clickedElName: StringTable.StringEntry494());
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Called when the layout is clicked. Collapses an expanded login form and tracks the click.
    /// </summary>
    private async Task CloseLogin()
    {
        // Only collapsing an expanded login is tracked. Clicks while the login is already closed
        // record nothing.
        if (LoginState.ExpandLogin)
        {
            LoginState.ExpandLogin = false;
            await EventTrackerService.TrackGeneralClick(ApplicationArea.Login, requesterClassNameParts: [nameof(MainLayout)],
                clickedElName: Tracking.DRAWER_CLOSE);
        }
    }

    /// <summary>
    /// Sets the HTML font and theme classes to the values for the current display options once the
    /// component has rendered, then triggers a re-render.
    /// </summary>
    private async Task SetStyle()
    {
        // Before the first render, JS interop is not available to the component.
        // OnAfterRenderAsync calls SetStyle once the first render is done, so styles requested
        // earlier are applied then.
        if (!_hasRendered)
        {
            return;
        }

        var module = await Module;
        var tasks = new List<Task>();
        tasks.Add(MainLayoutHelpers.SetFontClass(module,
            DisplayOptions.FontFamily.CssClass()).AsTask());

        tasks.Add(MainLayoutHelpers.SetThemeClass(module,
            DisplayOptions.ApplicationTheme.CssClass()).AsTask());

        // The font and theme class calls run concurrently. The re-render waits for both, so both
        // classes are applied before it happens.
        await Task.WhenAll(tasks);
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Debounced collapse handler: collapses open select lists on the first call of a burst.
    /// Each call restarts the 200 ms timer; once it elapses without further calls the
    /// handler is armed again.
    /// </summary>
    private async Task CollapseSelectLists()
    {
        // Stopping before starting restarts the 200 ms window. A continuous burst of calls
        // therefore keeps postponing the re-arm until the calls pause for 200 ms.
        _collapseDebounce.Stop();
        _collapseDebounce.Start();

        // Only the first call of a burst reaches JS. Later calls within the window only extend the
        // timer.
        if (!_moving)
        {
            _moving = true; // Leading-edge collapse: close any open dropdown on the very first call.
            await WinDiagsJsFunctions.CollapseSelectLists(JsRuntime);
        }
    }

    /// <summary>
    /// Runs on a timer thread, not the renderer's context. It only clears the flag and triggers no
    /// render.
    /// </summary>
    private void CollapseDebounceElapsed(object? sender, System.Timers.ElapsedEventArgs e)
    {
        _collapseDebounce.Stop();
        _moving = false;
    }

    /// <summary>
    /// Called by the side drawer. Tracks the button click event and triggers a re-render.
    /// </summary>
    private async Task HandleMenuClick(bool value)
    {
        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.AppHeader, requesterClassNameParts: [nameof(MainLayout)],
            clickedElName: Tracking.WARRANTY_DETAILS);
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Unsubscribes from all events and disposes the JS module.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        _collapseDebounce.Stop();
        _collapseDebounce.Elapsed -= CollapseDebounceElapsed;
        UiState.CollapseSelectLists -= CollapseSelectLists;
        // Settings may still be null if disposal happens before the background initialization
        // completed.
        if (_settings != null)
        {
            _settings.PropertyChanged -= RenderPropertyChanged;
        }

        LocalizeContext.LanguageChanged -= RenderPropertyChanged;
        PreferencesState.PropertyChanged -= PreferenceChanged;
        UiState.PropertyChanged -= RenderPropertyChanged;

        // The import task is awaited even if it has not finished yet, so the module reference it
        // produces is still disposed.
        if (_module != null)
        {
            var module = await _module;
            // The field is cleared before disposing so Module cannot hand out the reference being
            // disposed.
            _module = null;
            await module.DisposeAsync();
        }
    }
}
