/*
 * Supplies a card footer that hands itself to the enclosing Card when initialized and is drawn
 * only through its Render fragment, which the Card places after the header and body.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Resources;

namespace ZALRIRA.StandardComponents.CardComponents;

public class CardFooter : ComponentBase
{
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

    public RenderFragment Render => RenderFooter;

    protected override void OnInitialized()
    {
        // Parent comes from the cascade; outside a Card it is null and this call throws.
        this.Parent.SetCardFooter(this);
    }

    private void RenderFooter(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, StringResources.GetString3());
        // A blank AdditionalCssClass selects a fixed resource suffix; otherwise a separator and
        // the caller's classes follow the footer class.
        builder.AddAttribute(1, StringResources.GetString5(), StringResources.GetString323() + (string.IsNullOrWhiteSpace(AdditionalCssClass) ? StringResources.GetString305() : StringResources.GetString13() + AdditionalCssClass));
        builder.AddAttribute(2, StringResources.GetString4(), Id);
        builder.AddMultipleAttributes(3, AdditionalAttributes);
        builder.AddContent(4, ChildContent);
        builder.CloseElement();
    }
}
