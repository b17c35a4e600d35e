namespace ZALRIRA.LegacySkin.Pages.Information
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;

    /// <summary>
    /// TabHeader is a component that displays the name of the tabs.
    /// </summary>
    public class TabHeader : ComponentBase
    {
        /// <summary>
        /// Gets or sets the name of the tab.
        /// </summary>
        /// <value>The name of the tab.</value>
        [Parameter]
        public string Header { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the instance.
        /// </summary>
        /// <value>The instance.</value>
        [Parameter]
        public string Instance { get; set; } = string.Empty;

        /// <summary>
        /// Renders the header text.
        /// </summary>
        /// <param name="builder">The render tree builder.</param>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "header3 system-info-header");
            // A true value renders the attribute as a bare name with no value. A false value would
            // leave it out.
            builder.AddAttribute(2, "b-qy3n9sfrql", true);
            builder.AddContent(3, string.IsNullOrEmpty(Instance) ? Header : $"{Header} {Instance}");
            builder.CloseElement();
        }
    }
}
