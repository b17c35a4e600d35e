namespace ZALRIRA.StandardComponents.ProgressIndicatorComponents
{
    using System;
    using Microsoft.AspNetCore.Components;
    using global::Resources;

    /// <summary>
    /// Implements an animated progress indicator that looks like a thick ring.
    /// </summary>
    public class ProgressRing : ComponentBase
    {
        private const String CompletedCssClass = "completed";
        private const String AnimatedCssClass = "fill-animation";

        /// <summary>
        /// Gets or sets the progress value to display. The value must be between 0 and 100.
        /// </summary>
        [Parameter] public Int32 Value { get; set; } = 0;

        /// <summary>
        /// Gets or sets the inner radius of the element.
        /// </summary>
        [Parameter] public String? Radius { get; set; }

        /// <summary>
        /// Gets or sets the thickness of the progress indicator.
        /// </summary>
        [Parameter] public String? Thickness { get; set; }

        /// <summary>
        /// Gets or sets whether the progress shoudl be animated to its initial value when the page has loaded.
        /// </summary>
        [Parameter] public Boolean AnimateInitialFill { get; set; }

        /// <summary>
        /// Gets or sets the rendered content of the progress ring component.
        /// </summary>
        [Parameter] public RenderFragment? ChildContent { get; set; }

        /// <summary>
        /// Gets or sets additional CSS classes to apply to the component.
        /// </summary>
        [Parameter] public String? AdditionalCssClass { get; set; }

        /// <summary>
        /// Gets or sets whether the progress percentage should be displayed in the center of the progress ring.
        /// </summary>
        [Parameter] public Boolean ShowProgressPercentage { get; set; }

        /// <summary>
        /// Completed is true only when Value is exactly 100. Example: Value 100, animation on,
        /// AdditionalCssClass "x" gives "completed fill-animation x". Trim removes outer spaces
        /// only, so an absent middle class leaves a double space.
        /// </summary>
        private String CssClasses => $"{(Completed ? CompletedCssClass : String.Empty)} {(AnimateInitialFill ? AnimatedCssClass : String.Empty)} {AdditionalCssClass}".Trim();

        /// <summary>
        /// Gets whether the progress ring has reached 100%.
        /// </summary>
        private Boolean Completed => this.Value == 100;

        /// <summary>
        /// Returns the generated CSS inline styles.
        /// </summary>
        /// <returns>CSS inline styles.</returns>
        public String Style => $"--progress: {this.Value};{(String.IsNullOrWhiteSpace(this.Radius) ? String.Empty : $"min-width: {Radius}; height: {Radius};")}{(String.IsNullOrWhiteSpace(this.Thickness) ? String.Empty : "--thickness: " + this.Thickness)}";

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, StringResources.GetString17(), StringResources.GetString119());
            // The base class always comes first. CssClasses is appended with one separating space
            // only when it is not blank.
            __builder.AddAttribute(2, "class", StringResources.GetString134() + (!String.IsNullOrWhiteSpace(this.CssClasses) ? " " + this.CssClasses : String.Empty));
            __builder.AddAttribute(3, StringResources.GetString120(), this.Value);
            __builder.AddAttribute(4, StringResources.GetString121(), StringResources.GetString122());
            __builder.AddAttribute(5, StringResources.GetString123(), StringResources.GetString124());
            // Example: Value 40, Radius "3rem", Thickness null gives "--progress: 40;min-width:
            // 3rem; height: 3rem;". Value is passed unclamped, and the thickness part has no
            // closing semicolon.
            __builder.AddAttribute(6, StringResources.GetString49(), this.Style);
            __builder.AddAttribute(7, StringResources.GetString135());
            __builder.OpenElement(8, "div");
            __builder.AddAttribute(9, "class", StringResources.GetString125());
            __builder.AddAttribute(10, StringResources.GetString135());
            if (this.ShowProgressPercentage)
            {
                __builder.OpenElement(11, "div");
                __builder.AddAttribute(12, "class", StringResources.GetString136());
                __builder.AddAttribute(13, StringResources.GetString135());
                // Dividing by 100d avoids integer division; 45 becomes 0.45 before formatting.
                __builder.AddContent(14, (this.Value / 100d).ToString(StringResources.GetString127()));
                __builder.CloseElement();
            }
            __builder.AddContent(15, this.ChildContent);
            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}
