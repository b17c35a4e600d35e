/*
 * Wraps every page in the commercial skin, tracks settings, UI, test, localization and preference
 * state, and re-renders or updates the page through a JavaScript module that is imported only when
 * first needed. Initialization waits for settings, subscribes the handlers, initializes
 * preferences and makes sure related-product offers are loading. After the first render, it sets
 * text direction, font class and theme class through the module, and later language or theme
 * changes push the same updates. Requests to collapse select lists are throttled by a 200 ms
 * one-shot timer. DisposeAsync removes every subscription, cancels the shared token and disposes
 * the module if an import was started.
 */
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using Interfaces;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedComponents.JsInterop;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ModalComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Mastiff.Api.Models;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Enums;
using ToolFrameworkPackage;

namespace ZALRIRA.CommercialSkin.Shared;

public class MainLayout : LayoutComponentBase, IAsyncDisposable
{
    [Inject] private IJSRuntime JsRuntime { get; set; } = null!;
    [Inject] private ILoginState<IMethoneClient> LoginState { get; set; } = null!;
    [Inject] private IPreferencesState PreferencesState { get; set; } = null!;
    [Inject] private ITestState TestState { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    [Inject] private BackgroundInit<ISettings> SettingsBgInit { get; set; } = null!;
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] private IRelatedProductsService _relatedProductsService { get; set; } = null!;

    /// <summary>
    /// Property names whose change events trigger a re-render: the UI state's own set plus the page
    /// title and test-progress properties. Union drops duplicates, and nameof on a member access
    /// yields only the member name, so TestState.TestsRunning contributes just "TestsRunning".
    /// </summary>
    private static readonly string[] _refreshProperties = IUiState.RenderTriggeringProperties
        .Union(
        [
            nameof(IUiState.PageTitle),
            nameof(TestState.TestsRunning),
            nameof(TestState.TestsStarting),
            nameof(TestState.TestQueue),
            nameof(TestState.TestStatusModels),
            nameof(TestState.MostRecentRunStartTime),
            nameof(TestState.MostRecentRunEndTime),
            nameof(TestState.ActiveTestCategory)
        ])
        .ToArray();

    /// <summary>
    /// Falls back to a freshly built default whenever the state has no preferences, so
    /// DisplayOptions never reads through a null.
    /// </summary>
    private UserPreferences UserPreferences => PreferencesState.UserPreferences ?? new();
    private DisplayOptions DisplayOptions => UserPreferences.DisplayOptions;

    private Task<IJSObjectReference>? _module;
    /// <summary>
    /// The import starts on first access, and its Task is cached so every caller shares one module.
    /// A non-null _module later tells DisposeAsync that there is a module to release.
    /// </summary>
    private Task<IJSObjectReference> Module => _module ??= JsRuntime.InvokeAsync<IJSObjectReference>("import", "./_content/ZALRIRA.CommercialSkin.RuntimeJs/js/interop-helpers.js").AsTask();

    private bool _hasRendered;
    private ISettings? _settings;
    /// <summary>
    /// One-shot timer, because AutoReset is false: each Start produces at most one Elapsed, 200 ms
    /// later, which ends the current collapse window.
    /// </summary>
    private readonly System.Timers.Timer _collapseDebounce = new() { Interval = 200, AutoReset = false };
    /// <summary>
    /// True from the first collapse request in a burst until the debounce timer expires; while it
    /// is set, further collapse requests are dropped.
    /// </summary>
    private bool _moving;
    /// <summary>
    /// Cancelled in DisposeAsync; JS calls pass its token or check it first, so work stops once the
    /// layout is torn down.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();

    /// <summary>
    /// While any drawer, test view, summary or running-tests modal is open, the side menu and the
    /// article are marked aria-hidden.
    /// </summary>
    private bool OverlayShowing => UiState.ShowSideDrawer || TestState.ShowCustomTestViewComponent || TestState.ShowTestSummaryComponent || TestState.ShowRunningTestsModal;
    private bool RepairModeActive => _settings?.RepairMode ?? false;
    /// <summary>
    /// Classes are concatenated directly in a fixed order: with RTL on and repair mode on, the
    /// result is the wrapper class, then the RTL class, then the repair class. Repair mode reads
    /// false until settings have loaded.
    /// </summary>
    private string WrapperCssClasses => ApplicationConstants.CssClasses.PageWrapper +
                                       (LocalizeContext.IsRTL ? ApplicationConstants.CssClasses.RightToLeftDirection : string.Empty) +
                                       (RepairModeActive ? ApplicationConstants.CssClasses.RepairModeWrapperClass : string.Empty);

    protected override async Task OnInitializedAsync()
    {
        // Throws if the component was already disposed before initialization began.
        _cts.Token.ThrowIfCancellationRequested();

        _collapseDebounce.Elapsed += OnCollapseTimerElapsed;
        // Settings must be awaited before subscribing to them. _settings stays null until then,
        // which is why DisposeAsync null-checks it.
        _settings = await SettingsBgInit.Instance;
        _settings.PropertyChanged += HandleStateHasChangedOrRouteChangeAsync;
        LocalizeContext.LanguageChanged += HandleStateHasChangedOrRouteChangeAsync;
        UiState.PropertyChanged += HandleStateHasChangedOrRouteChangeAsync;
        UiState.CollapseSelectLists += CollapseSelectListsAsync;
        await PreferencesState.InitializeAsync();
        // Subscribed only after InitializeAsync, so changes raised during initialization do not
        // reach the handler. The theme notification that follows does, and any theme work it
        // causes returns early until the first render.
        PreferencesState.PropertyChanged += HandlePreferencesChangedAsync;
        PreferencesState.NotifyActiveThemeChanged();
        // Runs last, so the layout's subscriptions are in place even if loading offers takes time.
        await LoadRelatedProductOffersAsync();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Direction, font and theme are pushed to the page once here; afterwards only the
        // preference handlers update them.
        if (!firstRender) return;
        // Set before SetFontClassAndThemeClass is called, so that method's guard lets it run.
        _hasRendered = true;

        // Set the text direction once the layout has rendered
        try
        {
            var module = await Module;
            await MainLayoutHelpers.SetRtl(module, LocalizeContext.IsRTL, CancellationToken.None);
            // Skips the theme work if disposal happened while the RTL call was pending.
            if (_cts.IsCancellationRequested) return;
            await SetFontClassAndThemeClass();
        }
        catch (Exception ex) when (ex is TaskCanceledException or OperationCanceledException)
        {
            // Ignore while shutting down
        }
    }

    protected async Task LoadRelatedProductOffersAsync()
    {
        // Loads only when no offers are present and no load is in progress, so re-creating the
        // layout does not start a second load.
        if (!_relatedProductsService.ContainsOffers() && !_relatedProductsService.IsLoadingOffers)
            await _relatedProductsService.LoadOffersAsync();
    }

    /// <summary>
    /// Shared by settings, language and UI state events. InvokeAsync moves the re-render onto the
    /// renderer's context, because these events may be raised elsewhere.
    /// </summary>
    private async void HandleStateHasChangedOrRouteChangeAsync(object? _, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (_refreshProperties.Contains(e.PropertyName ?? string.Empty) || e.PropertyName == nameof(IUiState.PageTitle))
        {
            await InvokeAsync(StateHasChanged);
        }

        // When the open select list changes while tests run, this navigates to the run page for
        // the active category: LiveTests goes to DiagnosticTestRun and any other category goes to
        // HardwareTestRun, without a forced reload or history replacement.
        if (e.PropertyName == nameof(UiState.ActiveOpenSelectList) && TestState.TestsRunning)
        {
            NavigationManager.NavigateTo(TestState.ActiveTestCategory == TestCategory.LiveTests
                ? ApplicationConstants.NavigationRoutes.DiagnosticTestRun
                : ApplicationConstants.NavigationRoutes.HardwareTestRun, false, false);
        }
    }

    private async void HandlePreferencesChangedAsync(object? _, System.ComponentModel.PropertyChangedEventArgs e)
    {
        try
        {
            switch (e.PropertyName)
            {
                // For a language change, it sets the html lang attribute first, then applies the
                // direction for the new language, then re-renders.
                case nameof(IPreferencesState.ActiveLanguage):
                    var module = await Module;
                    await MainLayoutHelpers.SetHtmlLang(module, PreferencesState.ActiveLanguageCode, _cts.Token);
                    await MainLayoutHelpers.SetRtl(module, LocalizeContext.IsRTL, _cts.Token);
                    await InvokeAsync(StateHasChanged);
                    break;
                case nameof(IPreferencesState.ActiveAppTheme):
                    await SetFontClassAndThemeClass();
                    break;
            }
        }
        catch (Exception ex) when (ex is TaskCanceledException or OperationCanceledException)
        {
            // Ignore while shutting down
        }
    }

    private async Task HandleAccountDrawerChanged()
    {
        // Any click on the wrapper closes an expanded login panel; the click is tracked only when
        // the panel had been open.
        if(LoginState.ExpandLogin)
        {
            LoginState.ExpandLogin = false;
            await EventTrackerService.TrackGeneralClick(ApplicationArea.AccountDrawer, [SharedLib.Analytics.HeapEvents.AccountButton], HeapEventTypes.ClickAccountDrawer);
        }
    }

    private void OnCollapseTimerElapsed(object? _, System.Timers.ElapsedEventArgs __)
    {
        _collapseDebounce.Stop();
        _moving = false;
    }

    /// <summary>
    /// Every request restarts the timer, but only the first request in a burst calls JS. For
    /// example, with calls at 0, 100 and 250 ms, only the 0 ms call collapses; the timer, restarted
    /// at 250 ms, clears _moving at 450 ms.
    /// </summary>
    private async Task CollapseSelectListsAsync()
    {
        _collapseDebounce.Stop();
        _collapseDebounce.Start();
        if (_moving) return;
        _moving = true;
        // _moving is already set here, so requests after disposal are ignored until the timer
        // clears it.
        if (_cts.IsCancellationRequested) return; // avoid JSDisconnectedException after disposal
        await WinDiagsJsFunctions.CollapseSelectLists(JsRuntime, _cts.Token);
    }

    private async Task SetFontClassAndThemeClass()
    {
        // Before the first render this does nothing, because OnAfterRenderAsync applies both
        // classes itself once the layout has rendered.
        if (!_hasRendered) return;
        try
        {
            var module = await Module;
            // Both JS calls start at once and are awaited together, and both read the current
            // display options.
            var tasks = new List<Task>
            {
                MainLayoutHelpers.SetFontClass(module, DisplayOptions.FontFamily.CssClass(), _cts.Token).AsTask(),
                MainLayoutHelpers.SetThemeClass(module, DisplayOptions.ApplicationTheme.CssClass(), _cts.Token).AsTask()
            };
            if (_cts.IsCancellationRequested) return;
            await Task.WhenAll(tasks);
        }
        catch (Exception ex) when (ex is TaskCanceledException or OperationCanceledException)
        {
            // Ignore while shutting down
        }
        // Re-renders even after a cancellation was swallowed, so the layout reflects the theme
        // state.
        await InvokeAsync(StateHasChanged);
    }

    public async ValueTask DisposeAsync()
    {
        _collapseDebounce.Stop();
        _collapseDebounce.Elapsed -= OnCollapseTimerElapsed;
        UiState.CollapseSelectLists -= CollapseSelectListsAsync;
        if (_settings != null)
        {
            _settings.PropertyChanged -= HandleStateHasChangedOrRouteChangeAsync;
        }
        LocalizeContext.LanguageChanged -= HandleStateHasChangedOrRouteChangeAsync;
        PreferencesState.PropertyChanged -= HandlePreferencesChangedAsync;
        UiState.PropertyChanged -= HandleStateHasChangedOrRouteChangeAsync;
        GC.SuppressFinalize(_cts);
        // Cancels before awaiting the module, so any JS call still holding the token stops.
        _cts.Cancel();
        // Checks the field rather than the property: reading Module when no import was made would
        // start a new import during disposal.
        if (_module is not null)
        {
            var js = await Module;
            GC.SuppressFinalize(js);
            await js.DisposeAsync();
        }
        _cts.Dispose();
    }

    /// <summary>
    /// The render tree is built by hand. Sequence numbers identify source positions for diffing, so
    /// each must stay constant and unique in this method.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Helper to sync state changes and rerender
        __builder.OpenComponent<ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents.DisplaySettingsRefreshHelper>(0);
        // The refresh helper calls back into this layout to re-render when display settings
        // change.
        __builder.AddComponentParameter(1, "OnRefresh", (Microsoft.AspNetCore.Components.EventCallback)Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, () => StateHasChanged()));
        __builder.CloseComponent();

        __builder.AddMarkupContent(2, "\r\n    ");

        __builder.OpenElement(3, "div");
        __builder.AddAttribute(4, "class", WrapperCssClasses);
        __builder.AddAttribute(5, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, HandleAccountDrawerChanged));
        __builder.AddAttribute(6, "tabindex");

        // While themes swap, a mask replaces the nav menu and the page body: LoadingSkinMask once
        // the initial UI has loaded, otherwise ElroNia.
        if (UiState.SwappingThemes)
        {
            if (UiState.InitialUiLoaded)
            {
                __builder.OpenComponent<ZALRIRA.SharedComponents.StyleHelperComponents.LoadingSkinMask>(7);
                __builder.CloseComponent();
            }
            else
            {
                __builder.OpenComponent<ZALRIRA.SharedComponents.ElroNia>(8);
                __builder.CloseComponent();
            }
        }
        else
        {
            __builder.OpenComponent<NavMenu>(9);
            __builder.CloseComponent();

            __builder.AddMarkupContent(10, "\r\n            ");

            __builder.OpenElement(11, "div");
            __builder.AddAttribute(12, "class", ApplicationConstants.CssClasses.MenuLeft + (UiState.ShowSideDrawer ? ApplicationConstants.CssClasses.MenuLeftOut : string.Empty));
            // The bool is lowercased to produce the "true" or "false" strings that aria-hidden
            // takes.
            __builder.AddAttribute(13, "aria-hidden", OverlayShowing.ToString().ToLower());
            __builder.AddAttribute(14, "tabindex");
            __builder.AddMarkupContent(15, "\r\n                ");
            __builder.OpenComponent<ZALRIRA.SharedComponents.ApplicationSpecific.LoginDisplayComponents.LoginDisplay>(16);
            __builder.CloseComponent();
            __builder.CloseElement();

            __builder.AddMarkupContent(17, "\r\n            ");

            __builder.OpenElement(18, "article");
            __builder.AddAttribute(19, "class", UiState.ShowSideDrawer ? ApplicationConstants.CssClasses.ContentShifted : string.Empty);
            __builder.AddAttribute(20, "aria-hidden", OverlayShowing.ToString().ToLower());
            __builder.AddAttribute(21, "tabindex");
            __builder.AddContent(22, Body);
            __builder.CloseElement();
        }

        __builder.OpenComponent<ZALRIRA.StandardComponents.SideDrawerComponents.SideDrawer>(23);
        __builder.AddComponentParameter(24, "LeaveText", (object?)SharedLocalizerService.Localized.Back);
        // The drawer opens on the left for right-to-left languages and on the right otherwise.
        __builder.AddComponentParameter(25, "DrawerSide", (object?)(LocalizeContext.IsRTL ? ZALRIRA.StandardComponents.SideDrawerComponents.FlyoutSide.Left : ZALRIRA.StandardComponents.SideDrawerComponents.FlyoutSide.Right));
        __builder.AddComponentParameter(26, "ReturnedContentLoadingText", (object?)SharedLocalizerService.Localized.LoadingWithEllipsis);
        __builder.AddComponentParameter(27, "OnHoverClose", (object?)Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, this.HandleSideDrawerChanged));
        __builder.AddComponentParameter(28, "OnHoverOpen", (object?)Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, this.HandleSideDrawerHover));
        __builder.AddComponentParameter(29, "IsOpen", (object?)UiState.ShowSideDrawer);
        // Two-way binding: when the drawer closes itself, it writes back into
        // UiState.ShowSideDrawer, whose change then flows through the UI state handler.
        __builder.AddComponentParameter(30, "IsOpenChanged", (object?)Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => UiState.ShowSideDrawer = __value, UiState.ShowSideDrawer)));
        __builder.AddAttribute(31, "SideDrawerContent", new Microsoft.AspNetCore.Components.RenderFragment(__builder2 =>
        {
            if (UiState.SideDrawerContent != null)
            {
                __builder2.AddContent(32, UiState.SideDrawerContent);
            }
        }));
        // Stores the drawer instance on the UI state, so code outside this layout can reach the
        // rendered drawer.
        __builder.AddComponentReferenceCapture(33, __value => UiState.SideDrawerRef = (ZALRIRA.StandardComponents.SideDrawerComponents.SideDrawer)__value);
        __builder.CloseComponent();

        __builder.AddMarkupContent(34, "\r\n");

        __builder.OpenComponent<ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestDialogComponents.TestModals>(35);
        __builder.CloseComponent();

        __builder.AddMarkupContent(36, "\r\n    ");
        __builder.OpenComponent<MessageDialog>(37);
        __builder.AddComponentParameter(38, "DialogHeaderContent", (object?)UiState.DialogModel.HeaderContent);
        __builder.AddComponentParameter(39, "BodyContent", (object?)UiState.DialogModel.BodyContent);
        __builder.AddComponentParameter(40, "ButtonContent", (object?)UiState.DialogModel.ButtonContent);
        __builder.AddComponentParameter(41, "IsOpen", (object?)UiState.ShowDialog);
        __builder.AddComponentParameter(42, "IsOpenChanged", (object?)Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => UiState.ShowDialog = __value, UiState.ShowDialog)));
        __builder.CloseComponent();

        __builder.AddMarkupContent(43, "\r\n");

        __builder.OpenComponent<ZALRIRA.SharedComponents.ApplicationSpecific.ModeIndicatorComponents.ModeIndicator>(44);
        __builder.CloseComponent();

        // The warranty modal exists only while the flag is set, so IsOpen is always true when it
        // renders; closing it clears the flag and removes it.
        if (UiState.ShowDeviceWarrantyInformation)
        {
            __builder.OpenComponent<ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents.WarrantyStatusDetailsModal>(45);
            __builder.AddComponentParameter(46, "IsOpen", (object?)UiState.ShowDeviceWarrantyInformation);
            __builder.AddComponentParameter(47, "IsOpenChanged", (object?)Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => UiState.ShowDeviceWarrantyInformation = __value, UiState.ShowDeviceWarrantyInformation)));
            __builder.CloseComponent();
        }

        // Closes the wrapper div, so the drawer, modals and indicator sit inside it, and clicks
        // there also reach HandleAccountDrawerChanged.
        __builder.CloseElement();
    }

    /// <summary>
    /// OnHoverClose callback: records a toggle click on the header hamburger button, then
    /// re-renders; the bool argument is not used.
    /// </summary>
    private async Task HandleSideDrawerChanged(bool _)
    {
        await EventTrackerService.TrackButtonClickAsync(
            ApplicationArea.Header,
            [SharedLib.Analytics.HeapEvents.HamburgerButton],
            HeapButtonEventTypes.Toggle);
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// OnHoverOpen callback: records a header general event with the close-drawer type, then
    /// re-renders.
    /// </summary>
    private async Task HandleSideDrawerHover(bool _)
    {
        await EventTrackerService.TrackGeneralClick(ApplicationArea.Header, [SharedLib.Analytics.HeapEvents.HamburgerButton], HeapGeneralEventTypes.CloseDrawer);
        await InvokeAsync(StateHasChanged);
    }
}
