/*
 * Renders a centered loading indicator by building the render tree by hand: an outer div holds a
 * fixed block of twelve oval divs, then a span that shows the Message parameter. Every element
 * carries the same scope attribute, so styles scoped to that attribute reach both the elements
 * built here and the raw markup.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZALRIRA.LegacySkin.Shared
{
    public class SpinnerComponent : ComponentBase
    {
        /// <summary>
        /// Must equal the attribute written into every element of SpinnerMarkup; changing one
        /// without the other splits them for any scoped styles.
        /// </summary>
        private const string ScopeAttribute = "b-ecw60k3h9s";

        private const string SpinnerMarkup =
            "<div class=\"spinner-container\" b-ecw60k3h9s>\r\n" +
            "        <div class=\"oval-fading oval-0\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-30\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-60\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-90\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-120\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-150\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-180\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-210\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-240\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-270\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-300\" b-ecw60k3h9s></div>\r\n" +
            "        <div class=\"oval-fading oval-330\" b-ecw60k3h9s></div>\r\n" +
            "    </div>\r\n    ";

        [Parameter]
        public string Message { get; set; } = string.Empty;

        /// <summary>
        /// Sequence numbers 0 to 12 are literals that rise down the method; Blazor's diffing
        /// matches frames by them, so keep them unique and in order when adding or moving calls.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "width: 100%;text-align: center;");
            builder.AddAttribute(2, ScopeAttribute, true);
            builder.AddMarkupContent(3, "\r\n    ");
            // Inserted as raw markup without encoding, unlike Message, which AddContent writes as
            // encoded text.
            builder.AddMarkupContent(4, SpinnerMarkup);

            builder.OpenElement(5, "span");
            builder.AddAttribute(6, "class", "loading-text flashing-text-animation center-content");
            builder.AddAttribute(7, "style", "color: #676767; width: 100%; text-align: center;");
            builder.AddAttribute(8, ScopeAttribute, true);
            builder.AddMarkupContent(9, "\r\n        ");
            builder.AddContent(10, Message);
            builder.AddMarkupContent(11, "\r\n    ");
            builder.CloseElement();

            builder.AddMarkupContent(12, "\r\n");
            builder.CloseElement();
        }
    }
}
