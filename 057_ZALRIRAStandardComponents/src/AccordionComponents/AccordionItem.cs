using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

namespace ZALRIRA.StandardComponents.AccordionComponents
{
    /// <summary>
    /// Registers with the cascaded Accordion, which renders it via Render, and unregisters when
    /// disposed; AllowMultipleExpanded is not read anywhere in this class.
    /// </summary>
    public class AccordionItem : ComponentBase, IDisposable
    {
        /// <summary>
        /// Required reference to the parent accordion.
        /// </summary>
        [CascadingParameter] public required Accordion Parent { get; set; }

        /// <summary>
        /// Render fragment allowing content to render alongside the label, e.g. an icon.
        /// </summary>
        [Parameter] public RenderFragment? IconContent { get; set; }

        /// <summary>
        /// The accordion header.
        /// </summary>
        [Parameter] public RenderFragment? HeaderContent { get; set; }

        /// <summary>
        /// The expanded content of the accordion item.
        /// </summary>
        [Parameter] public RenderFragment? BodyContent { get; set; }

        /// <summary>
        /// Optional render fragment to render footer content, e.g. extra actions.
        /// </summary>
        [Parameter] public RenderFragment? FooterContent { get; set; }

        /// <summary>
        /// Whether or not to allow multiple items to be expanded (not politically). Set to true to allow multiple expanded.
        /// </summary>
        [Parameter] public bool AllowMultipleExpanded { get; set; } = true;

        /// <summary>
        /// Whether or not the item is currently expanded.
        /// </summary>
        [Parameter] public bool Expanded { get; set; }

        /// <summary>
        /// Two-way bound parameter representing whether or not the item is expanded.
        /// </summary>
        [Parameter] public EventCallback<bool> ExpandedChanged { get; set; }

        /// <summary>
        /// A unique identifier for each accordion item.
        /// </summary>
        [Parameter] public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Directly renderable output of this accordion item.
        /// </summary>
        public RenderFragment Render => builder =>
        {
            builder.OpenComponent<ZALRIRA.StandardComponents.CardComponents.ExpandableCard>(0);
            builder.AddComponentParameter(1, "Expanded", Expanded);
            builder.AddComponentParameter(2, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, async value =>
            {
                // Stored locally and passed on through ExpandedChanged, so a parent binding to
                // Expanded learns of the change.
                Expanded = value;
                await ExpandedChanged.InvokeAsync(value);
            }));
            builder.AddAttribute(3, "HeaderContent", (RenderFragment)(b =>
            {
                if(IconContent != null)
                {
                    b.AddContent(4, IconContent);
                }

                if(HeaderContent != null)
                {
                    b.AddContent(5, HeaderContent);
                }
            }));
            builder.AddAttribute(6, "BodyContent", (RenderFragment)(b =>
            {
                b.AddContent(7, BodyContent);
            }));
            builder.AddAttribute(8, "FooterContent", (RenderFragment)(b =>
            {
                if(FooterContent != null)
                {
                    b.AddContent(9, FooterContent);
                }
            }));
            builder.CloseComponent();
        };

        protected override Task OnInitializedAsync()
        {
            // Parent is required, so the item must sit inside an Accordion for this to find a
            // registry.
            return Parent.RegisterChild(this);
        }

        public void Dispose()
        {
            Parent.UnregisterChild(this);
        }
    }
}
