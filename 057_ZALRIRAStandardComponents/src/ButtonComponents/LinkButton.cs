using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZALRIRA.StandardComponents.ButtonComponents
{
    /// <summary>
    /// Rendered as a button with role "link"; there is no href, so navigation must come from an
    /// attached onclick in AdditionalAttributes.
    /// </summary>
    public class LinkButton : ComponentBase
    {
        /// <summary>
        /// Any child content to display within the button.
        /// </summary>
        [Parameter] public RenderFragment? ChildContent { get; set; }

        /// <summary>
        /// Additional CSS class(es) to appended to the button.
        /// </summary>
        [Parameter] public string? CssClass { get; set; }

        /// <summary>
        /// An addition to define the behavior of the tab key when navigating the page.
        /// </summary>
        [Parameter] public int? TabIndex { get; set; }

        /// <summary>
        /// Whether or not the link will be disabled.
        /// </summary>
        [Parameter] public bool Disabled { get; set; }

        /// <summary>
        /// Allows for additional, dynamic parameters to be assigned to the component.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object>? AdditionalAttributes { get; set; }

        /// <summary>
        /// Calculates the base CSS class for the button.
        /// </summary>
        private string CalcCssClass => ("hp-button link" + (string.IsNullOrWhiteSpace(CssClass) ? string.Empty : " " + CssClass)).Trim();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "type", "button");
            builder.AddAttribute(2, "class", CalcCssClass);
            builder.AddAttribute(3, "disabled", Disabled);
            builder.AddAttribute(4, "role", "link");
            builder.AddAttribute(5, "tabindex", TabIndex);
            // As in Button, TabIndex -1 stops click bubbling to ancestors.
            builder.AddAttribute(6, "onclick", TabIndex != -1 ? null : "event.stopPropagation();");
            // Later than the fixed attributes, so captured keys of the same name override them.
            builder.AddMultipleAttributes(7, AdditionalAttributes);
            builder.AddAttribute(8, "hideLabel");
            if (ChildContent != null)
            {
                builder.AddContent(9, ChildContent);
            }
            builder.CloseElement();
        }
    }
}
