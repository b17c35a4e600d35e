/*
 * Represents one tab of a NavTabs bar. It registers itself with the cascaded parent on
 * initialization, and the parent draws it by calling its Render fragment, so the tab's markup only
 * refreshes when the parent re-renders. Clicks and Enter presses are tracked and passed to
 * Parent.SetActiveChild, which decides whether the tab becomes active and calls SetActive on every
 * item. OnParametersSetAsync detects changes to Hide, reports them through HideChanged and makes
 * the parent redraw. Several alias parameters write into the same few properties.
 */
using System.ComponentModel;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using ApplicationArea = ZALRIRA.SharedLib.Enums.ApplicationArea;
using DiagnosticsTab = ZALRIRA.SharedLib.Enums.DiagnosticsTab;

namespace ZALRIRA.StandardSkin.Components.NavTabsComponents;

public class TabItem : ComponentBase, IDisposable
{
    /// <summary>
    /// Shared no-op fragment that Render returns for hidden tabs.
    /// </summary>
    private static readonly RenderFragment EmptyRenderFragment = _ => { };

    /// <summary>
    /// The last Hide value seen, used to detect a change. It starts false, so a tab created with
    /// Hide true raises HideChanged on its first parameter set.
    /// </summary>
    private bool _hide;
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject] private IUiState UiState { get; set; } = default!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = default!;
    [Inject] private ITestState TestState { get; set; } = default!;
    /// <summary>
    /// Supplied by the NavTabs cascading value. OnInitialized dereferences it, so the tab must sit
    /// inside a NavTabs.
    /// </summary>
    [CascadingParameter(Name = "Parent")] public NavTabs Parent { get; set; } = default!;
    [Parameter] public RenderFragment? IconContent { get; set; }
    [Parameter] public RenderFragment? TitleContent { get; set; }
    [Parameter] public DiagnosticsTab ForTab { get; set; }
    [Parameter] public string? Title { get; set; }
    /// <summary>
    /// NavTabs also sets this through SetActive, not only as a parameter.
    /// </summary>
    [Parameter] public bool Active { get; set; }
    [Parameter] public string? AddCssClass { get; set; }
    [Parameter] public bool Hide { get; set; }
    [Parameter] public EventCallback<bool> HideChanged { get; set; }

    // The same parameters under the names the Main page passes them with.
    [Parameter] public DiagnosticsTab TabLocation { get => ForTab; set => ForTab = value; }
    [Parameter] public string? TabName { get => Title; set => Title = value; }
    [Parameter] public bool IsHidden { get => Hide; set => Hide = value; }
    [Parameter] public RenderFragment? TabNameContent { get => TitleContent; set => TitleContent = value; }
    // ... and the names the related products page passes them with.
    [Parameter] public DiagnosticsTab Id { get => ForTab; set => ForTab = value; }
    [Parameter] public string? Caption { get => Title; set => Title = value; }
    [Parameter] public RenderFragment? TabIcon { get => IconContent; set => IconContent = value; }
    /// <summary>
    /// An icon by name, shown in place of IconContent.
    /// </summary>
    [Parameter] public ZALRIRA.StandardComponents.IconComponents.IconName IconName
    {
        get => _iconName;
        set
        {
            _iconName = value;
            // Setting IconName replaces IconContent with a fragment that renders an Icon of that
            // name. If IconContent or TabIcon is also passed, whichever is assigned last wins.
            IconContent = icon =>
            {
                icon.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(0);
                // Uses the captured value, so the fragment keeps the name from this particular
                // assignment.
                icon.AddComponentParameter(1, nameof(ZALRIRA.StandardComponents.IconComponents.Icon.IconName), value);
                icon.CloseComponent();
            };
        }
    }
    private ZALRIRA.StandardComponents.IconComponents.IconName _iconName;

    protected override void OnInitialized()
    {
        // Registration happens only here. The parent ignores a duplicate ForTab and makes the
        // first registered tab active during this call.
        Parent.RegisterChild(this);
        TestState.PropertyChanged += OnStateChanged;
    }

    protected override async Task OnParametersSetAsync()
    {
        // For example, when Hide changes from false to true, _hide becomes true, HideChanged
        // receives true, and the parent re-renders so Render now returns the empty fragment.
        if (_hide != Hide)
        {
            _hide = Hide;
            await HideChanged.InvokeAsync(_hide);
            await Parent.NotifyChildStateChangedAsync();
        }
    }
    private async void OnStateChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change of the test-running flag triggers a re-render; InvokeAsync moves it onto
        // the renderer's dispatcher.
        if (e.PropertyName == nameof(ITestState.TestsRunning))
            await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// NavTabs calls this for every tab on each activation. The new flag changes the CSS class and
    /// the selection attribute when the parent next draws this tab.
    /// </summary>
    public void SetActive(bool active)
    {
        Active = active;
        StateHasChanged();
    }

    public async Task HandleItemClicked()
    {
        // The click is recorded before the parent runs its own checks, so a tracked click may
        // still leave the active tab unchanged.
        if (TestState.TestsRunning) return;
        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.SideMenu, new[] { $"{StringTable.StringEntry512()}{ForTab}" }, "Event_Activate_Tab");
        await Parent.SetActiveChild(this);
    }
    private Task TabKeyPress(KeyboardEventArgs arg)
    {
        if(TestState.TestsRunning)
        {
            return Task.CompletedTask;
        }
        // Only Enter activates the tab; every other key, space included, does nothing.
        if (arg.Key == "Enter")
        {
            return HandleItemClicked();
        }
        return Task.CompletedTask;
    }
    /// <summary>
    /// The parent reads this while rendering, so a hidden tab is not drawn at all.
    /// </summary>
    public RenderFragment Render => Hide ? EmptyRenderFragment : RenderTab;

    public void Dispose()
    {
        TestState.PropertyChanged -= OnStateChanged;
    }

    private void RenderTab(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, StringTable.StringEntry13());
        // Built from a base class, an extra entry when Active, and AddCssClass, which is appended
        // only when it has non-blank text.
        __builder.AddAttribute(1, StringTable.StringEntry14(), StringTable.StringEntry178() + (Active ? StringTable.StringEntry65() : string.Empty) + (!string.IsNullOrWhiteSpace(AddCssClass) ? StringTable.StringEntry46() + AddCssClass : string.Empty));
        __builder.AddAttribute(2, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, HandleItemClicked));
        __builder.AddAttribute(3, StringTable.StringEntry78(), EventCallback.Factory.Create<KeyboardEventArgs>(this, TabKeyPress));
        __builder.AddAttribute(4, StringTable.StringEntry69(), UiState.TabIndexToUse);
        __builder.AddAttribute(5, StringTable.StringEntry73(), StringTable.StringEntry179());
        // Active true gives "true" and false gives "false", because ToString is lower-cased.
        __builder.AddAttribute(6, StringTable.StringEntry180(), Active.ToString().ToLower());
        // The icon wrapper is emitted only when some icon content exists.
        if (IconContent != null)
        {
            __builder.OpenElement(7, StringTable.StringEntry13());
            __builder.AddAttribute(8, StringTable.StringEntry14(), StringTable.StringEntry181());
            __builder.AddContent(9, IconContent);
            __builder.CloseElement();
        }
        __builder.OpenElement(10, StringTable.StringEntry13());
        __builder.AddAttribute(11, StringTable.StringEntry14(), StringTable.StringEntry182());
        // TitleContent takes precedence over the plain Title text.
        if (TitleContent != null)
        {
            __builder.AddContent(12, TitleContent);
        }
        else
        {
            __builder.AddContent(13, Title);
        }
        __builder.CloseElement();
        __builder.CloseElement();
    }
}
