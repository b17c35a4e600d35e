/*
 * Renders a slide-out drawer whose open state is two-way bound through Show and ShowChanged.
 * OnParametersSetAsync compares Show against the last value it saw, so it acts only on real
 * changes: it echoes the new value through ShowChanged and raises Expanded or Collapsed. Clicks on
 * the outer area or on the collapse button both go through TryCollapseAsync, which can be vetoed
 * by CanCloseCallback and then requests closing through ShowChanged. BuildRenderTree cascades the
 * component to its descendants, then nests the drawer markup, a LinkButton, and either
 * ChildContent or a loading placeholder.
 */
using Annotations;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Resources;

namespace ZALRIRA.StandardComponents.SideDrawerComponents;

public class SideDrawer : ComponentBase
{
    /// <summary>
    /// Starts false, so a first render with Show false raises nothing, while a first render with
    /// Show true raises ShowChanged(true) and Expanded.
    /// </summary>
    private bool _prevShow = false;

    [Parameter]
    public string? LoadingText { get; set; }

    [Parameter]
    public FlyoutSide FlyoutFrom { get; set; }

    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    [Parameter]
    public bool Show { get; set; }

    [Parameter]
    public EventCallback<bool> ShowChanged { get; set; }

    [Parameter]
    public EventCallback<bool> OnCollapseButtonClicked { get; set; }

    [Parameter]
    public EventCallback<bool> OnEmptyAreaClicked { get; set; }

    [Parameter]
    public string CollapseButtonTitleText { get; set; } = "Collapse";

    // The same parameters under the names the Commercial layout passes them with.
    [Parameter] public string LeaveText { get => CollapseButtonTitleText; set => CollapseButtonTitleText = value; }
    [Parameter] public FlyoutSide DrawerSide { get => FlyoutFrom; set => FlyoutFrom = value; }
    [Parameter] public string? ReturnedContentLoadingText { get => LoadingText; set => LoadingText = value; }
    [Parameter] public EventCallback<bool> OnHoverClose { get => OnCollapseButtonClicked; set => OnCollapseButtonClicked = value; }
    [Parameter] public EventCallback<bool> OnHoverOpen { get => OnEmptyAreaClicked; set => OnEmptyAreaClicked = value; }
    /// <summary>
    /// Each alias reads and writes the same backing property as its counterpart, so if both names
    /// are supplied, whichever is assigned last wins.
    /// </summary>
    [Parameter] public bool IsOpen { get => Show; set => Show = value; }
    [Parameter] public EventCallback<bool> IsOpenChanged { get => ShowChanged; set => ShowChanged = value; }
    [Parameter] public RenderFragment? SideDrawerContent { get => ChildContent; set => ChildContent = value; }

    /// <summary>
    /// This is not a [Parameter], so it can only be set through a component reference; when it is
    /// null, closing is always allowed.
    /// </summary>
    public Func<Task<bool>> CanCloseCallback { get; set; }

    public event Func<Task> Expanded;

    public event Func<Task> Collapsing;

    public event Func<Task> Collapsed;

    public event Action RerenderContent;


    /// <summary>
    /// Example: if Show goes from false to true, _prevShow becomes true, RerenderContent fires,
    /// bound parents receive ShowChanged(true), and then Expanded is raised; a repeated true does
    /// nothing.
    /// </summary>
    protected override async Task OnParametersSetAsync()
    {
        if (_prevShow == Show)
            return;
        else
            _prevShow = Show;

        if (ShowChanged.HasDelegate)
        {
            RerenderContent?.Invoke();

            await ShowChanged.InvokeAsync(_prevShow);
        }

        if (Show)
            Expanded?.Invoke();
        else
            Collapsed?.Invoke();
    }

    /// <summary>
    /// Passes the collapse result to the callback, which is false when CanCloseAsync refused.
    /// </summary>
    public async Task HandleEmptyAreaClicked()
    {
        var result = await TryCollapseAsync();

        if (OnEmptyAreaClicked.HasDelegate)

            await OnEmptyAreaClicked.InvokeAsync(result);
    }

    private async Task HandleCollapseButtonClicked()
    {
        var result = await TryCollapseAsync();

        if (OnCollapseButtonClicked.HasDelegate)

            await OnCollapseButtonClicked.InvokeAsync(result);
    }

    /// <summary>
    /// Show is never assigned here, so the drawer only closes if the parent binds ShowChanged and
    /// sends false back; the next OnParametersSetAsync then raises Collapsed. Without a ShowChanged
    /// delegate this still returns true, but nothing changes on screen.
    /// </summary>
    private async Task<bool> TryCollapseAsync()
    {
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

    /// <summary>
    /// Public, so callers can ask about closing without triggering a collapse.
    /// </summary>
    public async Task<bool> CanCloseAsync()
    {
        if (CanCloseCallback != null)
        {
            return await CanCloseCallback();
        }
        return true;
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Makes this instance available as a cascading value to everything RenderDrawer emits,
        // including ChildContent.
        CascadingRendering.CascadeRenderHelper.RenderCascadingValue<SideDrawer>(__builder, 0, 1, this, 2, StringResources.GetString58(), 3, new RenderFragment(RenderDrawer));
    }

    private void RenderDrawer(RenderTreeBuilder builder)
    {
        // This outermost element carries the empty-area click handler. Its class gains an extra
        // part while Show is true and another when FlyoutFrom has its default value. Two
        // attributes carry Show and its negation as lowercase "true"/"false".
        builder.OpenElement(4, StringResources.GetString3());
        builder.AddAttribute(5, StringResources.GetString4(), StringResources.GetString60());
        builder.AddAttribute(6, StringResources.GetString5(), StringResources.GetString61() + (Show ? StringResources.GetString62() : string.Empty) + (FlyoutFrom == default ? StringResources.GetString63() : string.Empty));
        builder.AddAttribute(7, StringResources.GetString21(), EventCallback.Factory.Create<MouseEventArgs>(this, HandleEmptyAreaClicked));
        builder.AddAttribute(8, StringResources.GetString17(), StringResources.GetString64());
        builder.AddAttribute(9, StringResources.GetString65(), Show.ToString().ToLower());
        builder.AddAttribute(10, StringResources.GetString66(), StringResources.GetString29());
        builder.AddAttribute(11, StringResources.GetString67(), (!Show).ToString().ToLower());
        builder.AddAttribute(12, StringResources.GetString68());

        builder.OpenElement(13, StringResources.GetString3());
        builder.AddAttribute(14, StringResources.GetString4(), StringResources.GetString69());
        builder.AddAttribute(15, StringResources.GetString5(), StringResources.GetString70());
        builder.AddAttribute(16, StringResources.GetString68());

        builder.OpenElement(17, StringResources.GetString3());
        builder.AddAttribute(18, StringResources.GetString4(), StringResources.GetString71());
        builder.AddAttribute(19, StringResources.GetString5(), StringResources.GetString72());
        // Stops the same event that the outer element handles from bubbling up, so clicks inside
        // the panel do not reach HandleEmptyAreaClicked.
        builder.AddEventStopPropagationAttribute(20, StringResources.GetString21(), true);
        builder.AddAttribute(21, StringResources.GetString68());

        builder.OpenElement(22, StringResources.GetString3());
        builder.AddAttribute(23, StringResources.GetString4(), StringResources.GetString73());
        builder.AddAttribute(24, StringResources.GetString5(), StringResources.GetString74());
        builder.AddAttribute(25, StringResources.GetString68());

        // The value is null while the drawer is shown and -1 while it is hidden, and it is passed
        // to the button below.
        int? hiddenIndex = Show ? null : -1;

        builder.OpenComponent<LinkButton>(26);
        builder.AddComponentParameter(27, StringResources.GetString4(), StringResources.GetString75());
        builder.AddComponentParameter(28, StringResources.GetString76(), StringResources.GetString77());
        builder.AddComponentParameter(29, StringResources.GetString21(), EventCallback.Factory.Create<MouseEventArgs>(this, HandleCollapseButtonClicked));
        builder.AddComponentParameter(30, StringResources.GetString78(), CollapseButtonTitleText);
        builder.AddComponentParameter(31, StringResources.GetString17(), StringResources.GetString40());
        builder.AddComponentParameter(32, StringResources.GetString43(), CollapseButtonTitleText);
        builder.AddComponentParameter(33, StringResources.GetString79(), hiddenIndex);
        builder.AddComponentParameter(34, StringResources.GetString67(), !Show ? StringResources.GetString29() : null);
        builder.AddComponentParameter(35, StringResources.GetString80(), !Show);
        // The icon is supplied as the button's child fragment. Its sequence numbers 37–40 continue
        // the numbering here, which keeps every frame position in this component unique for
        // diffing.
        builder.AddAttribute(36, StringResources.GetString2(), new RenderFragment(RenderCollapseIcon));
        builder.CloseComponent();

        builder.CloseElement();

        // Shows the loading placeholder, labelled with LoadingText, until any content is supplied.
        if (ChildContent == null)
        {
            builder.OpenComponent<LoadingContentSideDrawer>(41);
            builder.AddComponentParameter(42, StringResources.GetString81(), LoadingText);
            builder.CloseComponent();
        }
        else
        {
            builder.AddContent(43, ChildContent);
        }

        // These close the three elements still open, opened at sequence 17, 13 and 4; the one
        // opened at 22 was closed after the button.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderCollapseIcon(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Icon>(37);
        builder.AddComponentParameter(38, StringResources.GetString82(), StringResources.GetString83());
        builder.AddComponentParameter(39, StringResources.GetString84(), StringResources.GetString85());
        // The chevron points left for the default FlyoutSide and right for any other side,
        // matching the class choice made on the outer element.
        builder.AddComponentParameter(40, StringResources.GetString86(), FlyoutFrom == default ? IconName.ChevronLeft : IconName.ChevronRight);
        builder.CloseComponent();
    }
}
