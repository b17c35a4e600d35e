/*
 * Renders an icon as one Blazor element whose inner content is the component chosen by
 * IconName.GetIconComponent, with an inline style built from Size and the two colors, and, when
 * ScreenReaderText is given, a second element carrying that text. Name and Class are aliases that
 * read and write the same values as IconName and AdditionalCssClass, so whichever is assigned last
 * wins. Every value is recomputed from the parameters in BuildRenderTree on each render, and
 * OnParametersSetAsync does no work.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Resources;

namespace ZALRIRA.StandardComponents.IconComponents
{
    public class Icon : ComponentBase
    {
        /// <summary>
        /// Additional parameters like tooltips
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object>? AdditionalAttributes { get; set; }

        [Parameter]
        public IconName IconName { get; set; }

        [Parameter]
        public Color? Color1 { get; set; }

        [Parameter]
        public Color? Color2 { get; set; }

        [Parameter]
        public string? Size { get; set; }

        [Parameter]
        public string? AdditionalCssClass { get; set; }

        [Parameter]
        public bool Fill { get; set; }

        [Parameter]
        public string? ScreenReaderText { get; set; }

        /// <summary>
        /// The same icon under the name other callers pass it with.
        /// </summary>
        [Parameter]
        public IconName Name { get => IconName; set => IconName = value; }

        /// <summary>
        /// The same extra CSS class under the name other callers pass it with.
        /// </summary>
        [Parameter]
        public string? Class { get => AdditionalCssClass; set => AdditionalCssClass = value; }

        /// <summary>
        /// Only the parts whose inputs are set are joined. For example, Size "24px" with Color1 =
        /// Color.FromArgb(27, 155, 211) gives "width: 24px; height: 24px;color: #1b9bd3;", and with
        /// nothing set the result is empty.
        /// </summary>
        private string Styles
        {
            get
            {
                return (string.IsNullOrWhiteSpace(Size) ? string.Empty : $"width: {Size}; height: {Size};")
                     + (Color1.HasValue ? $"color: {ColorTranslator.ToHtml(Color1.Value).ToLower()};" : string.Empty)
                     + (Color2.HasValue ? $"fill: {ColorTranslator.ToHtml(Color2.Value).ToLower()};" : string.Empty);
            }
        }

        protected override Task OnParametersSetAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Indicates whether the icon is hidden from screen readers or not.
        /// </summary>
        [Parameter]
        public bool HideFromScreenReaders { get; set; } = true;

        /// <summary>
        /// This id is created once per component instance. It stays the same across re-renders, so
        /// the link between the icon and its screen reader text holds, and it differs between icons
        /// on one page.
        /// </summary>
        private readonly string _id = Guid.NewGuid().ToString();

        /// <summary>
        /// Renders the icon and, if given, its screen reader text
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var cssClass = StringResources.GetString193()
                + (string.IsNullOrWhiteSpace(AdditionalCssClass) ? string.Empty : StringResources.GetString13() + AdditionalCssClass);
            // This value is null unless the icon is exposed to screen readers and has text, and
            // Blazor leaves out an attribute whose value is null.
            string? describedBy = HideFromScreenReaders || string.IsNullOrWhiteSpace(ScreenReaderText)
                ? null
                : StringResources.GetString194() + _id;

            builder.OpenElement(0, StringResources.GetString192());
            builder.AddAttribute(1, StringResources.GetString5(), cssClass);
            builder.AddMultipleAttributes(2, AdditionalAttributes);
            // bool.ToString gives "True" or "False", which is lowered here to "true" or "false".
            builder.AddAttribute(3, StringResources.GetString67(), HideFromScreenReaders.ToString().ToLower());
            builder.AddAttribute(4, StringResources.GetString89(), describedBy);
            builder.AddAttribute(5, StringResources.GetString49(), Styles);
            builder.AddAttribute(6, StringResources.GetString195());
            builder.AddContent(7, IconName.GetIconComponent());
            builder.CloseElement();

            // This element is rendered whenever text is set, even when HideFromScreenReaders is
            // true. Its id is built from the same prefix and _id as describedBy, so the two must
            // stay in step.
            if (!string.IsNullOrWhiteSpace(ScreenReaderText))
            {
                builder.OpenElement(8, StringResources.GetString31());
                builder.AddAttribute(9, StringResources.GetString4(), StringResources.GetString194() + _id);
                builder.AddAttribute(10, StringResources.GetString5(), StringResources.GetString196());
                builder.AddAttribute(11, StringResources.GetString195());
                builder.AddContent(12, ScreenReaderText);
                builder.CloseElement();
            }
        }
    }
}
