using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZALRIRA.StandardComponents.AccordionComponents
{
    /// <summary>
    /// Items register themselves on init and are drawn through their Render fragments inside the
    /// "accordion" div, not where they are declared in ChildContent.
    /// </summary>
    public class Accordion : ComponentBase
    {
        /// <summary>
        /// Child content to be rendered within the <see cref="Accordion"/> component.
        /// </summary>
        [Parameter] public RenderFragment? ChildContent { get; set; }

        private readonly List<AccordionItem> _children = [];
        public Task RegisterChild(AccordionItem item)
        {
            // A second registration with the same Id is ignored, so re-initialising an item never
            // duplicates it.
            if (_children.Any(i => i.Id == item.Id))
            {
                return Task.CompletedTask;
            }
            _children.Add(item);
            // Registration runs during child initialisation, so the redraw goes through
            // InvokeAsync to run on the renderer's dispatcher.
            return InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Called by an item when it is disposed (e.g. dropped from ChildContent), so it is no longer
        /// drawn and a new item with its Id can register.
        /// </summary>
        public void UnregisterChild(AccordionItem item)
        {
            if (_children.Remove(item))
            {
                StateHasChanged();
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<Accordion>>(0);
            builder.AddComponentParameter(1, "Value", this);
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(content =>
            {
                // ChildContent is rendered first so its AccordionItem components initialise and
                // register; they produce no markup of their own here.
                content.AddContent(3, ChildContent);
                content.AddMarkupContent(4, "<div class=\"hp-horizontal-line\"></div>");
                content.OpenElement(5, "div");
                content.AddAttribute(6, "class", "accordion");
                // Items appear in registration order; a disposed item removes itself from the list.
                foreach (var childItem in _children)
                {
                    content.AddContent(7, childItem.Render);
                }
                content.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
