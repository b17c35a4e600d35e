/*
 * Turns a set of TabItem children into a collapsible tab bar, tracks which tab is active and
 * reports changes through OnActiveTabChanged. It cascades itself to its ChildContent, and each
 * TabItem calls RegisterChild during its own initialization. BuildRenderTree walks the list built
 * that way and draws every tab through the item's Render fragment inside this component's markup.
 * A tab is activated by a click through SetActiveChild or from outside through SetActiveTab, and
 * both are refused while tests run or navigation is prevented. It subscribes to three state
 * objects in OnInitialized and re-renders for a few property names until Dispose unsubscribes.
 */
using System.ComponentModel;
using CascadingRendering;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.IconComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using ApplicationArea = ZALRIRA.SharedLib.Enums.ApplicationArea;
using DiagnosticsTab = ZALRIRA.SharedLib.Enums.DiagnosticsTab;

namespace ZALRIRA.StandardSkin.Components.NavTabsComponents;

public class NavTabs : ComponentBase, IDisposable
{
    /// <summary>
    /// Starts collapsed. The menu button toggles it, and each successful tab change sets it back to
    /// true.
    /// </summary>
    private bool _collapsed = true;

    /// <summary>
    /// Registered tabs in registration order. RegisterChild keeps ForTab values unique, which is
    /// what lets SetActiveTab use SingleOrDefault.
    /// </summary>
    private readonly List<TabItem> _navItems = [];

    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject] private IUiState UiState { get; set; } = default!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = default!;


    [Inject] private IPreferencesState PreferencesState { get; set; } = default!;
    [Inject] private ITestState TestState { get; set; } = default!;
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Parameter] public bool ShowHelp { get; set; }
    [Parameter] public string HelpUrl { get; set; } = "billforward.net/zalrira/knowledge-base";
    [Parameter] public EventCallback<DiagnosticsTab> OnActiveTabChanged { get; set; }
    [Parameter] public string? AdditionalCssClasses { get; set; }
    /// <summary>
    /// Set by the Main page when unimplemented elements are shown; the tabs hide themselves through IsHidden.
    /// </summary>
    [Parameter] public bool ShowAllComponents { get; set; }
    // The same parameters under the names the related products page passes them with.
    [Parameter] public bool ShowUnimplementedElements { get => ShowAllComponents; set => ShowAllComponents = value; }
    /// <summary>
    /// Both alias setters write the same properties, so if a caller passes both names, whichever
    /// the framework assigns last wins.
    /// </summary>
    [Parameter] public EventCallback<DiagnosticsTab> OnTabChanged { get => OnActiveTabChanged; set => OnActiveTabChanged = value; }
    [Inject] private UrlHelper UrlHelper { get; set; } = default!;

    /// <summary>
    /// Rebuilt on every render from the test flag, the collapse flag and the caller's classes. For
    /// example, collapsed with tests idle and AdditionalCssClasses "wide" gives "tabs-nav collapsed
    /// wide".
    /// </summary>
    private string CssClass => "tabs-nav" + (TestState.TestsRunning ? " create-tab-process" : string.Empty) + (_collapsed ? " collapsed" : string.Empty) + (!string.IsNullOrWhiteSpace(AdditionalCssClasses) ? " " + AdditionalCssClasses : string.Empty);

    protected override void OnInitialized()
    {
        // One handler serves all three sources, and Dispose has to remove each subscription, or
        // the state objects keep calling a disposed component.
        PreferencesState.PropertyChanged += OnStateChanged;
        TestState.PropertyChanged += OnStateChanged;
        UiState.PropertyChanged += OnStateChanged;
    }

    /// <summary>
    /// This is async void because it is an event handler. InvokeAsync runs the re-render on the
    /// renderer's dispatcher whichever thread raised the event.
    /// </summary>
    private async void OnStateChanged(object? sender, PropertyChangedEventArgs e)
    {
        // nameof yields only the member name, so a change with one of these three names from any
        // of the three sources triggers a re-render. All other names are ignored.
        if (e.PropertyName == nameof(SharedLocalizerService.Localized.MainPageTabs) || e.PropertyName == nameof(ITestState.TestsRunning) || e.PropertyName == nameof(LanguageController.SelectedCultureInfo))
            await InvokeAsync(StateHasChanged);
    }


    /// <summary>
    /// Each TabItem calls this from its OnInitialized.
    /// </summary>
    public void RegisterChild(TabItem child)
    {
        // A second tab with the same ForTab is dropped silently, so it is never listed or drawn.
        if (_navItems.Any(n => n.ForTab == child.ForTab))
            return;
        // The first tab to register becomes the active one by default.
        if (!_navItems.Any())
            child.SetActive(true);
        _navItems.Add(child);

        // Re-renders so the new tab appears. This runs synchronously during the child's
        // initialization.
        StateHasChanged();
    }

    private void CollapseNavbar(TabItem child)
    {
        _collapsed = true;
    }

    public async Task SetActiveChild(TabItem child)
    {
        
        // This also returns when the child is already active, so clicking the current tab again
        // raises no callback and leaves the collapse state alone.
        if (TestState.TestsRunning || UiState.PreventNav || child?.Active == true)
            return;

        // All tabs are cleared first. When child is null, as when SetActiveTab gets an
        // unregistered tab, no tab stays active and no callback fires.
        _navItems.ForEach(x => x.SetActive(false));
        if (child != null)
        {

            child.SetActive(true);
            if (OnActiveTabChanged.HasDelegate)
                await OnActiveTabChanged.InvokeAsync(child.ForTab);
            _collapsed = true;
        }

        // This component draws the tab markup, so it has to re-render itself; the items' own
        // StateHasChanged calls do not redraw it.
        await InvokeAsync(StateHasChanged);
    }

    public Task SetActiveTab(DiagnosticsTab tab)
    {
        if (TestState.TestsRunning || UiState.PreventNav)
        {
            return Task.CompletedTask;
        }
        // An unregistered tab yields null, which SetActiveChild turns into "no tab active".
        var child = _navItems.SingleOrDefault(n => n.ForTab == tab);
        return SetActiveChild(child);
    }

    public Task NotifyChildStateChangedAsync() => InvokeAsync(StateHasChanged);

    /// <summary>
    /// Click handler of the help entry. It opens the support page through UrlHelper and records the
    /// click with the support URL as its target.
    /// </summary>
    private Task ShowHelpdesk()
    {
        if (UiState.PreventNav)
        {
            return Task.CompletedTask;
        }
        UrlHelper.PopWebPageCustomerSupport();
        return EventTrackerService.TrackLinkClickAsync(ApplicationArea.SideMenu, new[] { $"{UrlHelper.WebPageCustomerSupport}" }, "Event_Helpdesk");
    }
    /// <summary>
    /// With no argument the flag flips; with a value it is set directly, so CollapseNav(false)
    /// always expands.
    /// </summary>
    private Task CollapseNav(bool? collapse = null)
    {
        if (collapse.HasValue)
        {
            _collapsed = collapse.Value;
        }
        else
        {
            _collapsed = !_collapsed;
        }
        return InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        PreferencesState.PropertyChanged -= OnStateChanged;
        TestState.PropertyChanged -= OnStateChanged;
        UiState.PropertyChanged -= OnStateChanged;
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Cascades this instance to ChildContent, where the TabItem declarations sit. They draw
        // nothing at that spot, and their tabs are rendered further down from _navItems.
        CascadeRenderHelper.RenderCascadingValue<NavTabs>(__builder, 0, 1, this, 2, StringTable.StringEntry164(), 3, RenderChildContent);
        __builder.AddMarkupContent(5, StringTable.StringEntry3());
        __builder.OpenElement(6, StringTable.StringEntry60());
        __builder.AddAttribute(7, StringTable.StringEntry14(), CssClass);
        __builder.AddAttribute(8, StringTable.StringEntry156(), StringTable.StringEntry157());
        __builder.AddAttribute(9, StringTable.StringEntry22(), SharedLocalizerService.Localized.MainPageTabs);
        __builder.AddAttribute(10, StringTable.StringEntry165());
        __builder.OpenElement(11, StringTable.StringEntry13());
        __builder.AddAttribute(12, StringTable.StringEntry14(), StringTable.StringEntry166());
        __builder.AddAttribute(13, StringTable.StringEntry73(), StringTable.StringEntry167());
        __builder.AddAttribute(14, StringTable.StringEntry165());
        __builder.OpenElement(15, StringTable.StringEntry13());
        __builder.AddAttribute(16, StringTable.StringEntry14(), StringTable.StringEntry168());
        __builder.AddAttribute(17, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, ToggleNav));
        __builder.AddAttribute(18, StringTable.StringEntry165());
        __builder.OpenComponent<Icon>(19);
        // The toggle shows a menu icon while collapsed and a close icon while expanded, and the
        // third parameter switches along with it.
        __builder.AddComponentParameter(20, StringTable.StringEntry56(), _collapsed ? IconName.Menu : IconName.Close);
        __builder.AddComponentParameter(21, StringTable.StringEntry57(), StringTable.StringEntry169());
        __builder.AddComponentParameter(22, StringTable.StringEntry170(), _collapsed ? StringTable.StringEntry172() : StringTable.StringEntry171());
        __builder.CloseComponent();
        __builder.CloseElement();
        // Every item shares sequence number 23, so diffing matches tabs by position. A hidden tab
        // contributes the empty fragment returned by its Render property.
        foreach (var item in _navItems)
        {
            __builder.AddContent(23, item.Render);
        }
        __builder.CloseElement();
        if (ShowHelp)
        {
            __builder.OpenElement(24, StringTable.StringEntry13());
            __builder.AddAttribute(25, StringTable.StringEntry14(), StringTable.StringEntry173());
            __builder.AddAttribute(26, StringTable.StringEntry165());
            __builder.OpenComponent<Icon>(27);
            __builder.AddComponentParameter(28, StringTable.StringEntry56(), IconName.Help);
            __builder.AddComponentParameter(29, StringTable.StringEntry57(), StringTable.StringEntry174());
            __builder.CloseComponent();
            __builder.AddMarkupContent(30, StringTable.StringEntry19());
            __builder.OpenElement(31, StringTable.StringEntry75());
            __builder.AddAttribute(32, StringTable.StringEntry14(), StringTable.StringEntry175());
            // The tab index comes from UiState, the same value each tab uses.
            __builder.AddAttribute(33, StringTable.StringEntry69(), UiState.TabIndexToUse);
            __builder.AddAttribute(34, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, ShowHelpdesk));
            __builder.AddAttribute(35, StringTable.StringEntry165());
            __builder.AddContent(36, SharedLocalizerService.Localized.HelpAndDocumentation);
            __builder.CloseElement();
            __builder.CloseElement();
        }
        __builder.CloseElement();
    }

    private void RenderChildContent(RenderTreeBuilder __builder)
    {
        __builder.AddContent(4, ChildContent);
    }

    /// <summary>
    /// The menu button's handler; it toggles the collapse state.
    /// </summary>
    private Task ToggleNav(MouseEventArgs args)
    {
        return CollapseNav();
    }
}
