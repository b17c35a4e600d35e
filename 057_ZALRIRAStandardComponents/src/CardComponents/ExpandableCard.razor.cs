using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Resources;

namespace ZALRIRA.StandardComponents.CardComponents;

/// <summary>
/// A card whose header toggles the body open and closed, with Expanded supporting two-way binding.
/// </summary>
public class ExpandableCard : ComponentBase
{
    /// <summary>
    /// A per-instance GUID keeps the element ids built from it distinct when several cards share a
    /// page.
    /// </summary>
    private readonly string _id = Guid.NewGuid().ToString();
    private bool _expanded;
    private bool _prevPreventExpand;
    private int? _prevTabIndex;

    /// <summary>
    /// Controls the card's expanded / collapsed state.
    /// Can be bound on externally.
    /// </summary>
    [Parameter]
    public bool Expanded { get; set; }

    /// <summary>
    /// Notifies the parent that the expand state changed.
    /// Must be used with @bind-Expanded.
    /// </summary>
    [Parameter]
    public EventCallback<bool> ExpandedChanged { get; set; }

    /// <summary>
    /// Classes to add to the Card.
    /// </summary>
    [Parameter]
    public string AdditionalCardCssClass { get; set; } = null!;

    /// <summary>
    /// Set this to some custom content to adjust the visual
    /// content of the card header. Typically some text.
    /// </summary>
    [Parameter]
    public RenderFragment HeaderContent { get; set; } = null!;

    /// <summary>
    /// Set this to some custom content to adjust the visual content
    /// of the card body.
    /// </summary>
    [Parameter]
    public RenderFragment BodyContent { get; set; } = null!;

    /// <summary>
    /// Set this to some custom content to adjust the visual content
    /// of the card footer.
    /// </summary>
    [Parameter]
    public RenderFragment FooterContent { get; set; } = null!;

    /// <summary>
    /// Set this to true to prevent clicking (and focusing)
    /// the expander from toggling the card state.
    /// </summary>
    [Parameter]
    public bool PreventExpandToggle { get; set; }

    /// <summary>
    /// Provide the aria-labelledby value to the card expander.
    /// Use this if you want the card to be read as a grid by screenreaders
    /// rather than one whole thing.
    /// </summary>
    [Parameter]
    public string ExpanderLabelledBy { get; set; } = null!;

    /// <summary>
    /// The tab index of the expander element. Set to 0 to make the expander focusable
    /// for users following linear reading taxonomy.
    ///
    /// If <see cref="PreventExpandToggle"/> is true, this property
    /// has no effect.
    /// </summary>
    [Parameter]
    public int? TabIndex { get; set; }

    /// <summary>
    /// Any additional attributes added on here will be applied to
    /// the root element.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalWrapperAttributes { get; set; } = null!;

    // Names the system-profile tabs (025 SoftwareTab, HardwareTab) pass for the same parameters.
    [Parameter] public bool IsExpanded { get => Expanded; set => Expanded = value; }
    [Parameter] public EventCallback<bool> IsExpandedChanged { get => ExpandedChanged; set => ExpandedChanged = value; }
    [Parameter] public string Class { get => AdditionalCardCssClass; set => AdditionalCardCssClass = value; }
    /// <summary>Accepted; this version of the card has no highlighted look.</summary>
    [Parameter] public bool IsHighlighted { get; set; }

    /// <summary>
    /// When toggling is prevented, -1 removes the expander from tab order regardless of TabIndex.
    /// </summary>
    private int? TabIndexToUse => this.PreventExpandToggle ? -1 : this.TabIndex;

    /// <summary>
    /// Falls back to the header title element, whose id uses the same prefix plus _id.
    /// </summary>
    private string UseExpanderLabelledBy => string.IsNullOrWhiteSpace(this.ExpanderLabelledBy) ? StringResources.GetString306() + this._id : this.ExpanderLabelledBy;

    protected override Task OnParametersSetAsync()
    {
        // We use a value snapshot so we can sync two-way binding behavior.
        if (this._expanded != this.Expanded)
        {
            // The snapshot stops a bound parent echoing the same value back from raising
            // ExpandedChanged again.
            this._expanded = this.Expanded;

            // With a binding, the parent's re-render supplies the new value; otherwise this card
            // re-renders itself.
            return this.ExpandedChanged.HasDelegate ? this.ExpandedChanged.InvokeAsync(this.Expanded) : InvokeAsync(StateHasChanged);
        }

        // Only checked when Expanded did not change, since that branch already re-renders.
        if (
            this._prevPreventExpand != this.PreventExpandToggle ||
            this._prevTabIndex != this.TabIndex)
        {
            this._prevPreventExpand = this.PreventExpandToggle;
            this._prevTabIndex = this.TabIndex;

            return InvokeAsync(StateHasChanged);
        }

        return Task.CompletedTask;
    }

    private async Task ToggleCardAsync()
    {
        if (this.PreventExpandToggle)
        {
            return;
        }

        // Setting the parameter locally then calling OnParametersSetAsync makes a click follow the
        // same sync path as an external change.
        this.Expanded = !this.Expanded;
        await InvokeAsync(StateHasChanged);
        await OnParametersSetAsync();
    }

    public Task RefreshAsync()
    {
        return InvokeAsync(StateHasChanged);
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, StringResources.GetString3());
        __builder.AddAttribute(1, StringResources.GetString5(), StringResources.GetString307());
        __builder.AddMultipleAttributes(2, AdditionalWrapperAttributes);
        __builder.AddAttribute(3, StringResources.GetString308());
        __builder.OpenComponent<Card>(4);
        // Empty or whitespace AdditionalCardCssClass contributes nothing; the expanded suffix is
        // added only while open.
        __builder.AddComponentParameter(5, StringResources.GetString82(), (!string.IsNullOrWhiteSpace(AdditionalCardCssClass) ? AdditionalCardCssClass ?? StringResources.GetString305() : null) + (Expanded ? StringResources.GetString309() : null));
        __builder.AddComponentParameter(6, StringResources.GetString310(), StringResources.GetString296() + _id);
        __builder.AddComponentParameter(7, StringResources.GetString89(), StringResources.GetString306() + _id);
        __builder.AddAttribute(8, StringResources.GetString2(), (RenderFragment)RenderCardSections);
        __builder.CloseComponent();
        __builder.CloseElement();
    }

    private void RenderCardSections(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(9);
        builder.AddComponentParameter(10, StringResources.GetString310(), StringResources.GetString311() + _id);
        // The whole header is clickable as well as the expander button.
        builder.AddComponentParameter(11, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, ToggleCardAsync));
        builder.AddAttribute(12, StringResources.GetString2(), (RenderFragment)RenderHeaderSection);
        builder.CloseComponent();
        builder.AddMarkupContent(37, StringResources.GetString9());
        builder.OpenComponent<CardBody>(38);
        builder.AddComponentParameter(39, StringResources.GetString310(), StringResources.GetString303() + _id);
        builder.AddComponentParameter(40, StringResources.GetString312(), UseExpanderLabelledBy);
        builder.AddAttribute(41, StringResources.GetString2(), (RenderFragment)RenderBodySection);
        builder.CloseComponent();

        // The footer is only created when content is supplied, so the card registers no footer
        // otherwise.
        if (FooterContent != null)
        {
            builder.OpenComponent<CardFooter>(46);
            builder.AddComponentParameter(47, StringResources.GetString17(), StringResources.GetString313());
            builder.AddComponentParameter(48, StringResources.GetString310(), StringResources.GetString314() + _id);
            builder.AddAttribute(49, StringResources.GetString2(), (RenderFragment)RenderFooterContent);
            builder.CloseComponent();
        }
    }

    private void RenderHeaderSection(RenderTreeBuilder builder)
    {
        builder.OpenElement(13, StringResources.GetString315());
        builder.AddAttribute(14, StringResources.GetString5(), StringResources.GetString316());
        builder.AddAttribute(15, StringResources.GetString4(), StringResources.GetString306() + _id);
        builder.AddAttribute(16, StringResources.GetString317(), StringResources.GetString318() + _id);
        builder.AddAttribute(17, StringResources.GetString17(), StringResources.GetString319());
        builder.AddAttribute(18, StringResources.GetString67(), StringResources.GetString29());
        // Stops header-title clicks bubbling, and the expander below does the same, so one click
        // toggles only once.
        builder.AddEventStopPropagationAttribute(19, StringResources.GetString19(), true);
        builder.AddAttribute(20, StringResources.GetString308());
        builder.AddContent(21, HeaderContent);
        builder.CloseElement();
        builder.AddMarkupContent(22, StringResources.GetString95());
        builder.OpenElement(23, StringResources.GetString40());
        builder.AddAttribute(24, StringResources.GetString41(), StringResources.GetString40());
        builder.AddAttribute(25, StringResources.GetString5(), StringResources.GetString320());
        builder.AddAttribute(26, StringResources.GetString4(), StringResources.GetString318() + _id);
        builder.AddAttribute(27, StringResources.GetString280(), TabIndexToUse);
        builder.AddAttribute(28, StringResources.GetString17(), StringResources.GetString40());
        builder.AddAttribute(29, StringResources.GetString321(), StringResources.GetString303() + _id);
        // Lowercased for the attribute value, as ToString returns "True"/"False".
        builder.AddAttribute(30, StringResources.GetString65(), Expanded.ToString().ToLower());
        builder.AddAttribute(31, StringResources.GetString89(), UseExpanderLabelledBy);
        builder.AddAttribute(32, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, ToggleCardAsync));
        builder.AddEventStopPropagationAttribute(33, StringResources.GetString19(), true);
        builder.AddAttribute(34, StringResources.GetString308());
        builder.OpenComponent<Icon>(35);
        // Chevron direction follows the current Expanded value on each render.
        builder.AddComponentParameter(36, StringResources.GetString86(), Expanded ? IconName.ChevronUp : IconName.ChevronDown);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void RenderBodySection(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(42);
        builder.AddComponentParameter(43, StringResources.GetString310(), StringResources.GetString322() + _id);
        builder.AddAttribute(44, StringResources.GetString2(), (RenderFragment)RenderBodyContent);
        builder.CloseComponent();
    }

    private void RenderBodyContent(RenderTreeBuilder builder)
    {
        builder.AddContent(45, BodyContent);
    }

    private void RenderFooterContent(RenderTreeBuilder builder)
    {
        builder.AddContent(50, FooterContent);
    }
}
