using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Resources;

namespace ZALRIRA.StandardComponents.CardComponents;

/// <summary>
/// Collects CardText and CardLink children and renders them inside the card through its Render
/// fragment.
/// </summary>
public class CardBody : ComponentBase, IDisposable
{
    private readonly List<CardText> _cardTexts = [];
    private readonly List<CardLink> _cardLinks = [];

    [CascadingParameter(Name = "Parent")]
    public Card Parent { get; set; } = null!;

    [Parameter]
    public RenderFragment ChildContent { get; set; } = null!;

    [Parameter]
    public string AdditionalCssClass { get; set; } = null!;

    [Parameter]
    public string Id { get; set; } = null!;

    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = null!;

    public RenderFragment Render => RenderBody;

    protected override void OnInitialized()
    {
        // Registering with the card is what makes this body visible; only the first body per card
        // is kept.
        this.Parent.SetCardBody(this);
    }

    /// <summary>
    /// All CardBodies must have a callable AddText method,
    /// so that the CardText components within
    /// this card know which CardBody to attach to.
    /// </summary>
    public void AddText(CardText text)
    {
        // Ids deduplicate registrations, so two texts sharing a non-null Id keep
        // only the first.
        if (_cardTexts.Any(b => ReferenceEquals(b, text) || (text.Id != null && b.Id == text.Id)))
        {
            return;
        }

        _cardTexts.Add(text);
        // Both this body and the parent card re-render, since the card's markup contains this
        // body's output.
        StateHasChanged();
        Parent.Rerender();
    }

    /// <summary>
    /// Called by a text when it is disposed (e.g. dropped from the markup), so it is no longer drawn.
    /// </summary>
    public void RemoveText(CardText text)
    {
        if (_cardTexts.Remove(text))
        {
            StateHasChanged();
            Parent.Rerender();
        }
    }

    /// <summary>
    /// All CardBodies need to be able to render
    /// card links.
    /// </summary>
    public void AddLink(CardLink link)
    {
        if (_cardLinks.Any(b => ReferenceEquals(b, link) || (link.Id != null && b.Id == link.Id)))
        {
            return;
        }

        _cardLinks.Add(link);
        StateHasChanged();
        Parent.Rerender();
    }

    public void RemoveLink(CardLink link)
    {
        if (_cardLinks.Remove(link))
        {
            StateHasChanged();
            Parent.Rerender();
        }
    }

    public void Rerender()
    {
        this.Parent.Rerender();
        StateHasChanged();
    }

    public void Dispose()
    {
        this.Parent.RemoveCardBody(this);
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<CascadingValue<CardBody>>(0);
        __builder.AddComponentParameter(1, nameof(CascadingValue<CardBody>.Value), this);
        __builder.AddComponentParameter(2, nameof(CascadingValue<CardBody>.Name), StringResources.GetString302());
        __builder.AddComponentParameter(3, nameof(CascadingValue<CardBody>.ChildContent), (RenderFragment)RenderChildContent);
        __builder.CloseComponent();
    }

    private void RenderChildContent(RenderTreeBuilder builder)
    {
        // Renders only the registration content; the visible body markup is produced by RenderBody
        // inside the card.
        builder.AddContent(4, ChildContent);
    }

    private void RenderBody(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringResources.GetString3());
        builder.AddAttribute(6, StringResources.GetString5(), StringResources.GetString304() + (string.IsNullOrWhiteSpace(AdditionalCssClass) ? StringResources.GetString305() : StringResources.GetString13() + AdditionalCssClass));
        builder.AddAttribute(7, StringResources.GetString4(), Id);
        builder.AddMultipleAttributes(8, AdditionalAttributes);

        // Texts always render before links, in registration order, whatever their order in markup.
        foreach (CardText text in _cardTexts)
        {
            builder.AddContent(9, text.Render);
        }

        foreach (CardLink link in _cardLinks)
        {
            builder.AddContent(10, link.Render);
        }

        builder.CloseElement();
    }
}
