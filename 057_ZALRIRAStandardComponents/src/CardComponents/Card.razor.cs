/*
 * Draws a card as one element holding a header, body and footer that register themselves with it.
 * The card cascades itself to its ChildContent, and each section hands itself to the matching Set
 * method when it initializes. That method keeps the first instance and calls StateHasChanged, and
 * the re-render places each held section's Render fragment inside the card element in header,
 * body, footer order.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Resources;

namespace ZALRIRA.StandardComponents.CardComponents;

public class Card : ComponentBase
{
    /// <summary>
    /// Each stays null until a section registers; while one is null, that section and its Id
    /// attribute are left out of the card element.
    /// </summary>
    public CardHeader _header;
    public CardBody _body;
    public CardFooter _footer;

    [Parameter]
    public RenderFragment ChildContent { get; set; } = null!;

    [Parameter]
    public string AdditionalCssClass { get; set; } = null!;

    [Parameter]
    public bool Horizontal { get; set; }

    [Parameter]
    public string Id { get; set; } = null!;

    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = null!;

    public void SetCardHeader(CardHeader header)
    {
        // The first header to register is kept: once one is held, any later call returns without a
        // re-render, whether or not its Id matches.
        if (_header is not null && _header.Id == header.Id)
        {
            return;
        }
        else if (_header is not null)
        {
            return;
        }

        _header = header;
        // Needed because the header registers after the card element has already been built
        // without it, so nothing shows until the card renders again.
        StateHasChanged();
    }

    public void SetCardBody(CardBody body)
    {
        if (_body is not null && _body.Id == body.Id)
        {
            return;
        }
        else if (_body is not null)
        {
            return;
        }

        _body = body;
        StateHasChanged();
    }

    /// <summary>
    /// Called by the body when it is disposed (e.g. dropped from the markup), so it is no longer
    /// drawn and a later body can register.
    /// </summary>
    public void RemoveCardBody(CardBody body)
    {
        if (_body == body)
        {
            _body = null;
            StateHasChanged();
        }
    }

    public void SetCardFooter(CardFooter footer)
    {
        if (_footer is not null && _footer.Id == footer.Id)
        {
            return;
        }
        else if (_footer is not null)
        {
            return;
        }

        _footer = footer;
        StateHasChanged();
    }

    public void Rerender()
    {
        StateHasChanged();
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<CascadingValue<Card>>(0);
        __builder.AddComponentParameter(1, nameof(CascadingValue<Card>.Value), this);
        __builder.AddComponentParameter(2, nameof(CascadingValue<Card>.Name), StringResources.GetString271());
        // The cascade wraps all of the card's content, so sections nested anywhere in ChildContent
        // receive this card.
        __builder.AddComponentParameter(3, nameof(CascadingValue<Card>.ChildContent), (RenderFragment)RenderCardContent);
        __builder.CloseComponent();
    }

    private void RenderCardContent(RenderTreeBuilder builder)
    {
        // Renders the children first so the section components in them get created and register;
        // they add no markup at this spot.
        builder.AddContent(4, ChildContent);
        builder.AddMarkupContent(5, StringResources.GetString274());
        builder.OpenElement(6, StringResources.GetString3());
        builder.AddAttribute(7, StringResources.GetString5(), StringResources.GetString297() + (Horizontal ? StringResources.GetString298() : string.Empty) + StringResources.GetString13() + AdditionalCssClass);
        builder.AddAttribute(8, StringResources.GetString4(), Id);
        // These carry the registered header and body Ids; with none registered the value is null
        // and Blazor leaves the attribute out.
        builder.AddAttribute(9, StringResources.GetString89(), _header?.Id);
        builder.AddAttribute(10, StringResources.GetString299(), _body?.Id);
        builder.AddAttribute(11, StringResources.GetString17(), StringResources.GetString300());
        // Caller attributes come after the fixed ones, so one with the same name replaces the
        // fixed value.
        builder.AddMultipleAttributes(12, AdditionalAttributes);
        builder.AddAttribute(13, StringResources.GetString301());

        if (_header is not null)
        {
            builder.AddContent(14, _header.Render);
        }

        if (_body is not null)
        {
            builder.AddContent(15, _body.Render);
        }

        if (_footer is not null)
        {
            builder.AddContent(16, _footer.Render);
        }

        builder.CloseElement();
    }
}
