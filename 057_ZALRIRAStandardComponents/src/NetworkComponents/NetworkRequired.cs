/*
 * Wraps child content that needs the server. When IsUnavailable is false, the content is rendered
 * as-is with no extra markup. When it is true, the content is put inside a dimmed container whose
 * title shows Tooltip, and an empty overlay div with a not-allowed cursor is added over it. The
 * component does not check the network itself; the parent must set IsUnavailable.
 */
namespace ZALRIRA.StandardComponents.NetworkComponents
{
    using System;
    using Microsoft.AspNetCore.Components;
    using global::Resources;

    public class NetworkRequired : ComponentBase
    {
        /// <summary>
        ///     The Content to display when the networkstatus gives the greenlight
        /// </summary>
        [Parameter, EditorRequired]
        public RenderFragment? ChildContent { get; set; }

        /// <summary>
        ///     Wether or not the API is unavailable
        /// </summary>
        [Parameter]
        public Boolean IsUnavailable { get; set; }

        /// <summary>
        ///     Tooltip to display when API is unavailable
        /// </summary>
        [Parameter]
        public String? Tooltip { get; set; } = "Connection to the server is required to perform this operation";

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            {
                // Both branches render the same ChildContent, so only its wrapping changes when
                // availability flips.
                if (this.IsUnavailable)
                {
                    __builder.OpenElement(0, "div");
                    __builder.AddAttribute(1, "class", "no-network-container dim");
                    __builder.AddAttribute(2, "title", this.Tooltip);
                    __builder.AddAttribute(3, StringResources.GetString138());
                    __builder.OpenElement(4, "div");
                    __builder.AddAttribute(5, "class", "no-network__child");
                    __builder.AddAttribute(6, StringResources.GetString138());
                    __builder.AddContent(7, this.ChildContent);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(8, "<!-- Blocker layer -->\r\n                ");
                    // The overlay's inline style gives it absolute position at top 0 and left 0,
                    // full height, and width one pixel short of 100%. Its z-index of 1 stacks it
                    // above the child div.
                    __builder.AddMarkupContent(9, "<div class=\"no-network__blocker\" style=\"background-color: hsla(0, 0%, 100%, 5%); cursor: not-allowed; position: absolute; width: calc(100% - 1px); height: 100%; top: 0; left: 0; z-index: 1;\"></div>");
                    __builder.CloseElement();
                }
                else
                {
                    // Without the wrapper, the child markup is emitted exactly as the parent
                    // supplied it.
                    __builder.AddContent(10, this.ChildContent);
                }
            }
        }
    }
}
