using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ZALRIRA.StandardComponents.AnimatedComponents;

namespace ZALRIRA.StandardComponents.CardComponents
{
    /// <summary>
    /// Wraps each face in a Card inside a Flippable.
    /// </summary>
    public class FlippableCard : ComponentBase
    {
        /// <summary>
        /// Additional custom CSS class(es) to append to the card.
        /// </summary>
        [Parameter] public string? AdditionalCssClass { get; set; }

        /// <summary>
        /// The contents of the front of the card.
        /// </summary>
        [Parameter] public RenderFragment? Front { get; set; }

        /// <summary>
        /// The contents of the back of the card.
        /// </summary>
        [Parameter] public RenderFragment? Back { get; set; }

        /// <summary>
        /// A boolean denoting if the card is flipped.
        /// </summary>
        [Parameter] public bool Flip { get; set; }

        /// <summary>
        /// An EventCallback to two-way bind for the Flip parameter.
        /// </summary>
        [Parameter] public EventCallback<bool> FlipChanged { get; set; }

        /// <summary>
        /// Flip and FlipChanged are passed through to Flippable.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Flippable>(0);
            // AddComponentParameter and AddAttribute both set component parameters here; the names
            // must match Flippable's parameters or rendering throws.
            builder.AddComponentParameter(1, "AdditionalCssClass", AdditionalCssClass);
            builder.AddAttribute(2, "Front", (RenderFragment)(front =>
            {
                front.OpenComponent<Card>(3);
                front.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddContent(5, Front);
                }));
                front.CloseComponent();
            }));
            builder.AddAttribute(6, "Back", (RenderFragment)(back =>
            {
                back.OpenComponent<Card>(7);
                back.AddAttribute(8, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddContent(9, Back);
                }));
                back.CloseComponent();
            }));
            builder.AddComponentParameter(10, "Flip", Flip);
            builder.AddComponentParameter(11, "FlipChanged", FlipChanged);
            builder.CloseComponent();
        }
    }
}
