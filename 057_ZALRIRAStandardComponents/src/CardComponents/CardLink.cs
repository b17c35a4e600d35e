using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZALRIRA.StandardComponents.CardComponents
{
    /// <summary>
    /// Registers with the cascaded CardBody so the body can draw this link through Render, and
    /// unregisters when disposed; BuildRenderTree is the markup used when the component draws itself.
    /// </summary>
    public class CardLink : ComponentBase, IDisposable
    {
        /// <summary>
        /// Last Disabled and TabIndex seen, so OnParametersSet asks the parent body to redraw only
        /// when one of them changes.
        /// </summary>
        private bool _prevDisabled = false;
        private int? _prevTabIndex = null;

        /// <summary>
        /// The display body in which to render the link.
        /// </summary>
        [CascadingParameter(Name = "ParentBody")] public CardBody ParentBody { get; set; } = default!;

        /// <summary>
        /// The URL where clicking the link should take the user.
        /// </summary>
        [Parameter] public string? LinkUrl { get; set; }

        /// <summary>
        /// Any child content to display.
        /// </summary>
        [Parameter] public RenderFragment? ChildContent { get; set; }

        /// <summary>
        /// Whether or not to open in a new tab. Only relevant when there is a set value for LinkUrl.
        /// </summary>
        [Parameter] public bool OpenInNew { get; set; }

        /// <summary>
        /// Whether or not to show as a disabled link.
        /// </summary>
        [Parameter] public bool Disabled { get; set; }

        /// <summary>
        /// The tabindex of the link.
        /// </summary>
        [Parameter] public int? TabIndex { get; set; }

        /// <summary>
        /// Any additional CSS classes to apply to the field.
        /// </summary>
        [Parameter] public string? AdditionalCssClass { get; set; }

        /// <summary>
        /// Any ID to apply to the title outside the Text.
        /// </summary>
        [Parameter] public string? Id { get; set; }

        /// <summary>
        /// Allows for additional, dynamic parameters to be assigned to the component.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object>? AdditionalAttributes { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "li");
            builder.AddMultipleAttributes(1, AdditionalAttributes);
            builder.AddAttribute(2, "class", $"hp-card-link{(Disabled ? " disabled" : null)}{(string.IsNullOrWhiteSpace(AdditionalCssClass) ? null : " " + AdditionalCssClass)}");
            builder.AddAttribute(3, "id", Id);
            // A tabindex of -1 drops the attribute from the list item entirely instead of writing
            // "-1".
            builder.AddAttribute(4, "tabindex", TabIndex == -1 ? null : TabIndex);
            if (string.IsNullOrWhiteSpace(LinkUrl))
            {
                builder.AddContent(5, ChildContent);
            }
            else
            {
                builder.OpenElement(6, "a");
                builder.AddAttribute(7, "href", LinkUrl);
                // While disabled, the inline handler returns false so the browser does not follow
                // href; the link stays in the markup.
                builder.AddAttribute(8, "onclick", Disabled ? "return false;" : null);
                builder.AddAttribute(9, "target", OpenInNew ? "_blank" : "_self");
                // Sequences 10 and 11 both write tabindex on the anchor; the value given by the
                // later one stands.
                builder.AddAttribute(10, "tabindex", TabIndex == null && Disabled ? -1 : TabIndex);
                builder.AddAttribute(11, "tabindex", TabIndex == -1 ? null : TabIndex);
                builder.AddContent(12, ChildContent);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            // ParentBody comes from a cascading value named "ParentBody"; used outside a CardBody
            // it is null and this call throws.
            ParentBody.AddLink(this);
        }

        public void Dispose()
        {
            ParentBody.RemoveLink(this);
        }

        protected override void OnParametersSet()
        {
            // Both fields start as false and null, so the first parameter pass with Disabled false
            // and no TabIndex does not trigger a parent redraw.
            if (_prevDisabled != Disabled || _prevTabIndex != TabIndex)
            {
                _prevDisabled = Disabled;
                _prevTabIndex = TabIndex;
                ParentBody.Rerender();
                StateHasChanged();
            }
        }

        /// <summary>
        /// Fragment the parent body renders in place of this component; unlike BuildRenderTree it
        /// points a disabled link at "#" and stops click propagation when TabIndex is -1.
        /// </summary>
        public RenderFragment Render => builder =>
        {
            builder.OpenElement(0, "li");
            builder.AddAttribute(1, "class", "hp-card-link" + (this.Disabled ? " disabled" : null) + (string.IsNullOrWhiteSpace(AdditionalCssClass) ? null : " " + AdditionalCssClass));
            builder.AddAttribute(2, "id", Id);
            builder.AddAttribute(3, "tabindex", TabIndex == -1 ? null: TabIndex);
            builder.AddAttribute(4, "onclick", TabIndex == -1 ? "event.stopPropagation();" : null);
            // Added after the fixed attributes, so a matching key in AdditionalAttributes replaces
            // class, id, tabindex or onclick here, the reverse of BuildRenderTree.
            builder.AddMultipleAttributes(5, AdditionalAttributes);
            if (string.IsNullOrWhiteSpace(LinkUrl))
            {
                builder.AddContent(6, ChildContent);
            }
            else
            {
                builder.OpenElement(7, "a");
                builder.AddAttribute(8, "class", "hp-button");
                builder.AddAttribute(9, "href", Disabled ? "#" : LinkUrl);
                builder.AddAttribute(10, "target", OpenInNew ? "_blank" : "_self");
                // A disabled link with no explicit TabIndex gets -1 so keyboard tabbing skips it;
                // an explicit TabIndex is kept even when disabled.
                builder.AddAttribute(11, "tabindex", (TabIndex == null && Disabled) ? -1 : TabIndex);
                builder.AddAttribute(12, "onclick", TabIndex == -1 ? "event.stopPropagation();" : null);
                builder.AddContent(13, ChildContent);
                builder.CloseElement();
            }
            builder.CloseElement();
        };
    }
}
