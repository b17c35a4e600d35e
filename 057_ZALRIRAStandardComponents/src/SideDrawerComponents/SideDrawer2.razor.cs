/*
 * Renders a drawer that slides in from the left or right, shows a loading placeholder until child
 * content is supplied, and reports opening and closing through the Show/ShowChanged pair. The
 * parent owns visibility. Clicks on the empty overlay, the header or its collapse button go
 * through TryCloseAsync, which asks CanCloseAsync and then requests Show=false through ShowChanged
 * instead of hiding the drawer itself. OnParametersSetAsync then sees the new Show value and
 * raises Expanded or Collapsed. A one-shot timer keeps a side-change flag set for a short while
 * after FlyoutFrom changes.
 */
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Resources;

namespace ZALRIRA.StandardComponents.SideDrawerComponents;

public class SideDrawer2 : ComponentBase, IDisposable
{
    /// <summary>
    /// AutoReset is false, so each Start fires Elapsed once after 320 ms, which ends the
    /// side-change state set in OnParametersSetAsync.
    /// </summary>
    private System.Timers.Timer _sideChangeTimer = new System.Timers.Timer() { Interval = 320, Enabled = true, AutoReset = false };
    
    /// <summary>
    /// Starts null, so the first parameter set always counts as a side change.
    /// </summary>
    private FlyoutSide? _prevFlyoutSide;
    /// <summary>
    /// Last seen Show, so Expanded or Collapsed is raised only when the value actually flips.
    /// </summary>
    private bool _prevShow;
    /// <summary>
    /// True from a FlyoutFrom change until the timer elapses; while it is set, the panel gets an
    /// extra class.
    /// </summary>
    private bool _changingSide;
    /// <summary>
    /// Set when the collapse button handled a click, so the same click bubbling to the header is skipped.
    /// </summary>
    private bool _collapseClickFromButton;
    
    [Parameter] public string CollapseButtonTitleText { get; set; } = StringResources.GetString59();
    [Parameter] public string LoadingText { get; set; }
    [Parameter] public FlyoutSide FlyoutFrom { get; set; }
    [Parameter] public RenderFragment ChildContent { get; set; }

    [Parameter] public bool Show { get; set; }

    [Parameter] public EventCallback<bool> ShowChanged { get; set; }
    [Parameter] public EventCallback<bool> OnCollapseButtonClicked { get; set; }
    [Parameter] public EventCallback<bool> OnEmptyAreaClicked { get; set; }

    /// <summary>
    /// Optional close veto set by content components; when it is null, closing is always allowed.
    /// </summary>
    public Func<Task<bool>>? CanCloseCallback { get; set; }
    public event Func<Task>? Expanded;
    public event Func<Task>? Collapsing;
    public event Func<Task>? Collapsed;
    /// <summary>
    /// Raised before ShowChanged is invoked, so subscribed content can recheck the drawer state and
    /// re-render.
    /// </summary>
    public event Action RerenderContent;
    
    protected override void OnInitialized()
    {
        _sideChangeTimer.Elapsed += OnSideChangeTimerElapsed;
    }

    /// <summary>
    /// Elapsed runs on a timer thread, so the re-render is marshalled to the renderer through
    /// InvokeAsync.
    /// </summary>
    private async void OnSideChangeTimerElapsed(object? sender, System.Timers.ElapsedEventArgs args)
    {
        Console.WriteLine(StringResources.GetString364());
        _changingSide = false;
        await InvokeAsync(StateHasChanged);
    }

    protected override async Task OnParametersSetAsync()
    {
        // Stopping before starting restarts the countdown, so rapid side switches keep
        // _changingSide true until 320 ms after the last one.
        if (_prevFlyoutSide != FlyoutFrom)
        {
            Console.WriteLine(StringResources.GetString365());
            _sideChangeTimer.Stop();
            _prevFlyoutSide = FlyoutFrom;
            _changingSide = true;
            _sideChangeTimer.Start();
        }
        
        // Fires only on a change. If the parent passes Show=true at first, the initial false
        // differs and Expanded is raised once.
        if (_prevShow != Show)
        {
            _prevShow = Show;
            if (ShowChanged.HasDelegate)
            {
                RerenderContent?.Invoke();
                await ShowChanged.InvokeAsync(_prevShow);
            }
            
            if (Show)
            {
                Expanded?.Invoke();
            }
            else
            {
                Collapsed?.Invoke();
            }
        }
    }

    /// <summary>
    /// Handles clicks on the overlay area and attempts to close the drawer if allowed.
    /// </summary>
    public async Task HandleEmptyAreaClicked()
    {
        // The result goes to the parent's callback, so the parent can tell whether the close was
        // vetoed.
        bool result = await TryCloseAsync();
        if (OnEmptyAreaClicked.HasDelegate)
        {
            await OnEmptyAreaClicked.InvokeAsync(result);
        }
    }

    /// <summary>
    /// Attempts to collapse the drawer by invoking the handlers and raising the appropriate events.
    /// </summary>
    private async Task HandleCollapseButtonClicked()
    {
        bool result = await TryCloseAsync();
        if (OnCollapseButtonClicked.HasDelegate)
        {
            await OnCollapseButtonClicked.InvokeAsync(result);
        }
    }
    
    private async Task HandleCollapseButtonOwnClicked()
    {
        // HandleHeaderClicked consumes this flag, because the button's click bubbles to the header
        // element afterwards.
        _collapseClickFromButton = true;
        await HandleCollapseButtonClicked();
    }

    private Task HandleHeaderClicked()
    {
        if (_collapseClickFromButton)
        {
            _collapseClickFromButton = false;
            return Task.CompletedTask;
        }

        return HandleCollapseButtonClicked();
    }

    /// <summary>
    /// Determines whether the drawer can close and, if so, raises the collapse notifications.
    /// </summary>
    private async Task<bool> TryCloseAsync()
    {
        // Returns true when closing is allowed even if no ShowChanged is bound; the drawer hides
        // only once the parent sets Show to false.
        if (!await CanCloseAsync())
            return false;

        Collapsing?.Invoke();

        if (ShowChanged.HasDelegate)
        {
            RerenderContent?.Invoke();
            await ShowChanged.InvokeAsync(false);
        }

        return true;
    }

    public Task<bool> CanCloseAsync()
    {
        if (CanCloseCallback != null)
        {
            return CanCloseCallback();
        }

        return Task.FromResult(true);
    }

    /// <summary>
    /// Unhooks the handler so future Elapsed events no longer reach this instance.
    /// </summary>
    public void Dispose()
    {
        _sideChangeTimer.Stop();
        _sideChangeTimer.Elapsed -= OnSideChangeTimerElapsed;
        _changingSide = false;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Cascades this instance under a fixed name so descendant content components can reach the
        // drawer, with BuildDrawer supplying the inner markup.
        global::Annotations.CascadeRendererSecond.RenderCascadingValue<SideDrawer2>(builder, 0, 1, this, 2, StringResources.GetString58(), 3, BuildDrawer);
    }

    private void BuildDrawer(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals, as Blazor's diffing requires, and they continue
        // through BuildCollapseIcon (31 to 33).
        builder.OpenElement(4, StringResources.GetString3());
        builder.AddAttribute(5, StringResources.GetString4(), StringResources.GetString60());
        // The class is a base value plus one suffix when the drawer is hidden and another when it
        // opens from the left.
        builder.AddAttribute(6, StringResources.GetString5(), StringResources.GetString61() + (Show ? string.Empty : StringResources.GetString87()) + (FlyoutFrom == FlyoutSide.Left ? StringResources.GetString63() : string.Empty));
        builder.AddAttribute(7, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, HandleEmptyAreaClicked));
        builder.AddAttribute(8, StringResources.GetString17(), StringResources.GetString64());

        builder.OpenElement(9, StringResources.GetString3());
        builder.AddAttribute(10, StringResources.GetString4(), StringResources.GetString71());
        builder.AddAttribute(11, StringResources.GetString5(), StringResources.GetString72() + (Show ? string.Empty : StringResources.GetString87()) + (FlyoutFrom == FlyoutSide.Left ? StringResources.GetString63() : string.Empty) + (_changingSide ? StringResources.GetString88() : string.Empty));
        // Stops the same event the overlay handles from bubbling out of the panel, so clicks
        // inside the panel don't count as empty-area clicks.
        builder.AddEventStopPropagationAttribute(12, StringResources.GetString19(), true);
        builder.AddAttribute(13, StringResources.GetString89(), StringResources.GetString90());

        builder.OpenElement(14, StringResources.GetString3());
        builder.AddAttribute(15, StringResources.GetString4(), StringResources.GetString73());
        builder.AddAttribute(16, StringResources.GetString5(), StringResources.GetString74());
        // The header area and the button inside it both lead to the collapse handler; a button click
        // that bubbles to the header is handled once.
        builder.AddAttribute(17, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, HandleHeaderClicked));

        builder.OpenComponent<Button>(18);
        builder.AddComponentParameter(19, StringResources.GetString4(), StringResources.GetString75());
        builder.AddComponentParameter(20, StringResources.GetString91(), ButtonSize.Small);
        builder.AddComponentParameter(21, StringResources.GetString92(), ButtonType.Default);
        builder.AddComponentParameter(22, StringResources.GetString93(), ButtonStyle.Ghost);
        builder.AddComponentParameter(23, StringResources.GetString76(), StringResources.GetString94());
        builder.AddComponentParameter(24, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, HandleCollapseButtonOwnClicked));
        builder.AddComponentParameter(25, StringResources.GetString78(), CollapseButtonTitleText);
        builder.AddComponentParameter(26, StringResources.GetString43(), CollapseButtonTitleText);
        builder.AddComponentParameter(27, StringResources.GetString17(), StringResources.GetString40());
        // Both parameters are true while the drawer is hidden; the first is passed as the
        // lowercase string "true" or "false".
        builder.AddComponentParameter(28, StringResources.GetString67(), (!Show).ToString().ToLower());
        builder.AddComponentParameter(29, StringResources.GetString80(), !Show);
        builder.AddAttribute(30, StringResources.GetString2(), new RenderFragment(BuildCollapseIcon));
        builder.CloseComponent();

        builder.CloseElement();

        builder.AddMarkupContent(34, StringResources.GetString95());

        builder.OpenElement(35, StringResources.GetString3());
        builder.AddAttribute(36, StringResources.GetString5(), StringResources.GetString96());
        // Until ChildContent is supplied, a loading placeholder shows LoadingText.
        if (ChildContent == null)
        {
            builder.OpenComponent<LoadingContentSideDrawer>(37);
            builder.AddComponentParameter(38, StringResources.GetString81(), LoadingText);
            builder.CloseComponent();
        }
        else
        {
            builder.AddContent(39, ChildContent);
        }
        builder.CloseElement();

        // Closes the panel, then the overlay.
        builder.CloseElement();
        builder.CloseElement();
    }

    private void BuildCollapseIcon(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Icon>(31);
        builder.AddComponentParameter(32, StringResources.GetString82(), StringResources.GetString97());
        // The chevron points left for a left-side drawer and right otherwise.
        builder.AddComponentParameter(33, StringResources.GetString86(), FlyoutFrom == FlyoutSide.Left ? IconName.ChevronLeft : IconName.ChevronRight);
        builder.CloseComponent();
    }
}
