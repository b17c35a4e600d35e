using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZALRIRA.StandardComponents.CardComponents
{
    /// <summary>
    /// Registers with the cascaded CardBody, which can draw it through Render instead of its own
    /// render tree, and unregisters when disposed.
    /// </summary>
    public class CardText : ComponentBase, IDisposable
    {
        /// <summary>
        /// The display body in which to render the text.
        /// </summary>
        [CascadingParameter(Name = "ParentBody")] public CardBody ParentBody { get; set; } = default!;

        /// <summary>
        /// The body of the text.
        /// </summary>
        [Parameter] public RenderFragment? ChildContent { get; set; }

        /// <summary>
        /// Any additional CSS classes to apply to the field.
        /// </summary>
        [Parameter] public string? AdditionalCssClass { get; set; }

        /// <summary>
        /// Any ID to apply to the form field.
        /// </summary>
        [Parameter] public string? Id { get; set; }

        /// <summary>
        /// Allows for additional, dynamic parameters to be assigned to the component.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object>? AdditionalAttributes { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddMultipleAttributes(1, AdditionalAttributes);
            // With an extra class this yields a double space, e.g. "hp-text  big", which browsers
            // treat as one separator.
            builder.AddAttribute(2, "class", "hp-text " + (string.IsNullOrWhiteSpace(AdditionalCssClass) ? "" : " " + AdditionalCssClass));
            builder.AddAttribute(3, "id", Id);
            builder.AddContent(4, ChildContent);
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            // Throws if no CardBody cascades a value named "ParentBody".
            ParentBody.AddText(this);
        }

        public void Dispose()
        {
            ParentBody.RemoveText(this);
        }

        public RenderFragment Render => builder =>
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "hp-text" + (string.IsNullOrWhiteSpace(AdditionalCssClass) ? "" : " " + AdditionalCssClass));
            builder.AddAttribute(2, "id", Id);
            // Placed after class and id, so captured attributes of the same name win here, while
            // in BuildRenderTree the fixed ones do.
            builder.AddMultipleAttributes(3, AdditionalAttributes);
            builder.AddContent(4, ChildContent);
            builder.CloseElement();
        };
    }
}
