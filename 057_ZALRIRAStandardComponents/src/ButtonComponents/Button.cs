using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZALRIRA.StandardComponents.ButtonComponents
{
    /// <summary>
    /// Plain "button" element with type "button", so it never submits a surrounding form.
    /// </summary>
    public class Button : ComponentBase
    {
        private ElementReference _buttonReference;

        /// <summary>
        /// Any child content to display within the button.
        /// </summary>
        [Parameter] public RenderFragment? ChildContent { get; set; }

        /// <summary>
        /// The size of the button. Uses the ButtonSize parameter.
        /// </summary>
        [Parameter] public ButtonSize ButtonSize { get; set; }

        /// <summary>
        /// The style of the button. Uses the ButtonStyle parameter.
        /// </summary>
        [Parameter] public ButtonStyle ButtonStyle { get; set; }

        /// <summary>
        /// The color/function style of the button. Uses the ButtonType parameter.
        /// </summary>
        [Parameter] public ButtonType ButtonType { get; set; }

        /// <summary>
        /// The disabled state of the button. Defaults to false.
        /// </summary>
        [Parameter] public bool Disabled { get; set; }

        /// <summary>
        /// Additional CSS class(es) to appended to the button.
        /// </summary>
        [Parameter] public string? CssClass { get; set; }

        /// <summary>
        /// An addition to define the behavior of the tab key when navigating the page.
        /// </summary>
        [Parameter] public int? TabIndex { get; set; }

        /// <summary>
        /// Allows for additional, dynamic parameters to be assigned to the component.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object>? AdditionalAttributes { get; set; }

        /// <summary>
        /// Converts the button size to a string value.
        /// </summary>
        private string ButtonSizeClass => ButtonSize == ButtonSize.Small ? "small" : string.Empty;

        /// <summary>
        /// Converts the button style to a string value.
        /// </summary>
        private string ButtonStyleClass => ButtonStyle switch
        {
            ButtonStyle.Secondary => "secondary",
            ButtonStyle.Ghost => "ghost",
            _ => "primary",
        };

        /// <summary>
        /// Converts the button type to a string value.
        /// </summary>
        private string ButtonTypeClass => ButtonType switch
        {
            ButtonType.Positive => "positive",
            ButtonType.Warning => "warning",
            ButtonType.Negative => "negative",
            _ => string.Empty,
        };

        /// <summary>
        /// Calculates the base CSS class for the button.
        /// </summary>
        private string CalcCssClass => $"hp-button {ButtonTypeClass} {ButtonStyleClass} {ButtonSizeClass}{(string.IsNullOrWhiteSpace(CssClass) ? string.Empty : " " + CssClass)}".Trim();

        /// <summary>
        /// Works only after the first render has captured the element reference; before that the
        /// reference is empty.
        /// </summary>
        public ValueTask FocusAsync()
        {
            return _buttonReference.FocusAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "type", "button");
            builder.AddAttribute(2, "class", CalcCssClass);
            // Blazor writes the disabled attribute only when true and omits it when false.
            builder.AddAttribute(3, "disabled", Disabled);
            builder.AddAttribute(4, "role", "button");
            builder.AddAttribute(5, "tabindex", TabIndex);
            // With TabIndex -1 the click stops bubbling to parent elements, e.g. so a button
            // inside a clickable card does not also trigger the card.
            builder.AddAttribute(6, "onclick", TabIndex != -1 ? null : "event.stopPropagation();");
            // Captured attributes come after the fixed ones and so can replace class, role,
            // tabindex or disabled.
            builder.AddMultipleAttributes(7, AdditionalAttributes);
            // Adds a bare attribute named "hideLabel" that has no value.
            builder.AddAttribute(8, "hideLabel");
            builder.AddElementReferenceCapture(9, value => _buttonReference = value);
            if (ChildContent != null)
            {
                builder.AddContent(10, ChildContent);
            }
            builder.CloseElement();
        }
    }
}
