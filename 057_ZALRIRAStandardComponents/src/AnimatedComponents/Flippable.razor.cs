/*
 * Renders a two-faced card: an outer element carrying a per-instance Id and a computed class list,
 * an inner wrapper, and two child elements holding the Front and Back fragments, with fixed markup
 * between them. Which face shows depends only on the class list, which gains an extra flipped
 * class while Flip is true. Every parameter update forces a re-render.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Resources;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardComponents.AnimatedComponents
{
    public class Flippable : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, StringResources.GetString3());
            __builder.AddAttribute(1, StringResources.GetString4(), Id);
            __builder.AddAttribute(2, StringResources.GetString5(), CssClass);
            // The name-only AddAttribute overload adds a boolean attribute set to true, and each
            // nested element repeats that pattern.
            __builder.AddAttribute(3, StringResources.GetString6());

            __builder.OpenElement(4, StringResources.GetString3());
            __builder.AddAttribute(5, StringResources.GetString5(), StringResources.GetString7());
            __builder.AddAttribute(6, StringResources.GetString6());

            __builder.OpenElement(7, StringResources.GetString3());
            __builder.AddAttribute(8, StringResources.GetString5(), StringResources.GetString8());
            __builder.AddAttribute(9, StringResources.GetString6());
            __builder.AddContent(10, Front);
            __builder.CloseElement();

            __builder.AddMarkupContent(11, StringResources.GetString9());

            __builder.OpenElement(12, StringResources.GetString3());
            __builder.AddAttribute(13, StringResources.GetString5(), StringResources.GetString10());
            __builder.AddAttribute(14, StringResources.GetString6());
            __builder.AddContent(15, Back);
            __builder.CloseElement();

            __builder.CloseElement();
            __builder.CloseElement();
        }

        [Parameter]
        public string AdditionalCssClass { get; set; }
        
        [Parameter]
        public RenderFragment Front { get; set; }
        
        [Parameter]
        public RenderFragment Back { get; set; }

        [Parameter]
        public bool Flip { get; set; }

        [Parameter]
        public EventCallback<bool> FlipChanged { get; set; }
        
        /// <summary>
        /// Created once per component instance, so the rendered id stays the same across
        /// re-renders.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        /// <summary>
        /// For example, Flip true and AdditionalCssClass "wide" yield "flippable-card
        /// is-flipped-card wide". A null or whitespace extra class adds nothing.
        /// </summary>
        private string CssClass => "flippable-card" + (Flip ? " is-flipped-card" : string.Empty) + (!string.IsNullOrWhiteSpace(AdditionalCssClass) ? " " + AdditionalCssClass : string.Empty);

        protected override Task OnParametersSetAsync()
        {
            // Requests a render through the component's dispatcher after each parameter set.
            return InvokeAsync(StateHasChanged);
        }
    }
}
