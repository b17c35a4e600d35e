using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using Resources;

namespace ZALRIRA.StandardComponents.LoaderComponents
{
    /// <summary>
    /// Blazor component that renders a wrapper element holding the loader element and, when
    /// LoadingMessage is not blank, a message element after it.
    /// </summary>
    public class Loader : ComponentBase
    {
        #region Parameters

        /// <summary>
        /// Sets the type of loader.
        /// </summary>
        [Parameter]
        public LoaderType LoaderType { get; set; }

        /// <summary>
        /// Indicates whether the content is rendered in a right-to-left direction or not.
        /// </summary>
        [Parameter]
        public bool IsRtl { get; set; } = false;

        /// <summary>
        /// General tooltip displayed for the loader.
        /// </summary>
        [Parameter]
        public string? Tooltip { get; set; }

        /// <summary>
        /// Additional csss class list for the outer wrapper.
        /// </summary>
        [Parameter]
        public string? AddWrapperCssClass { get; set; }

        /// <summary>
        /// Additional csss class list for the loader element itself.
        /// </summary>
        [Parameter]
        public string? AddLoaderCssClass { get; set; }

        /// <summary>
        /// Size of the loader - in pixels, for example "45px"
        /// </summary>
        [Parameter]
        public string? Size { get; set; }

        /// <summary>
        /// Color of the loader - Hex, for example #1b9bd3
        /// </summary>
        [Parameter]
        public string? Color { get; set; }

        /// <summary>
        /// Loader message. Put here the text you want to display.
        /// </summary>
        [Parameter]
        public string? LoadingMessage { get; set; }

        /// <summary>
        /// Loader message FontSize. Put here the font size of the loader message.
        /// </summary>
        [Parameter]
        public string? MessageFontSize { get; set; }

        /// <summary>
        /// The loader type, wrapper class and background opacity under the names other callers
        /// pass them with.
        /// </summary>
        [Parameter]
        public LoaderType Type { get => LoaderType; set => LoaderType = value; }

        [Parameter]
        public string? Class { get => AddWrapperCssClass; set => AddWrapperCssClass = value; }

        [Parameter]
        public double BackgroundOpacity { get; set; }
        #endregion

        /// <summary>
        /// Additional parameters like tooltips
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)]
        public IDictionary<string, object>? AdditionalAttributes { get; set; }

        /// <summary>
        /// Defines the CSS class for the outer wrapper
        /// </summary>
        private string WrapperCssClass => "loader-wrapper fs-container " + (!string.IsNullOrWhiteSpace(LoadingMessage) ? "loader-bg" : string.Empty) + (string.IsNullOrWhiteSpace(AddWrapperCssClass) ? string.Empty : " " + AddWrapperCssClass);

        /// <summary>
        /// Defines the CSS class for the loader itself
        /// </summary>
        private string LoaderCssClass => "loader-content fs-container " + LoaderType.GetCssClass() + (string.IsNullOrWhiteSpace(AddLoaderCssClass) ? string.Empty : " " + AddLoaderCssClass);

        /// <summary>
        /// Defines the Style for the message (if some)
        /// </summary>
        private string MessageStyle =>
            string.IsNullOrWhiteSpace(MessageFontSize) ? string.Empty : $"font-size: { MessageFontSize };";

        /// <summary>
        /// Defines the Style for the loader itself
        /// </summary>
        private string LoaderStyles =>
            (string.IsNullOrWhiteSpace(Size) ? string.Empty : $"font-size: {Size};") +
            (string.IsNullOrWhiteSpace(Color) ? string.Empty : $"border-top-color: {Color};");

        /// <summary>
        /// Renders the wrapper, the loader element and the optional message
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers stay fixed per call site so the diff algorithm can match frames
            // between renders; never renumber them based on runtime branches.
            builder.OpenElement(0, StringResources.GetString3());
            builder.AddAttribute(1, StringResources.GetString5(), WrapperCssClass);
            builder.AddAttribute(2, StringResources.GetString17(), StringResources.GetString119());
            builder.AddAttribute(3, StringResources.GetString175(), StringResources.GetString103());
            // Unmatched attributes are added after the fixed ones, so a captured attribute with
            // the same name overrides the values set above.
            builder.AddMultipleAttributes(4, AdditionalAttributes);
            builder.AddAttribute(5, StringResources.GetString176());

            builder.OpenElement(6, StringResources.GetString3());
            builder.AddAttribute(7, StringResources.GetString5(), LoaderCssClass);
            builder.AddAttribute(8, StringResources.GetString49(), LoaderStyles);
            builder.AddAttribute(9, StringResources.GetString78(), Tooltip);
            // When IsRtl is false the attribute still gets an empty string rather than being
            // omitted.
            var directionValue = IsRtl ? StringResources.GetString178() : string.Empty;
            builder.AddAttribute(10, StringResources.GetString177(), directionValue);
            builder.AddAttribute(11, StringResources.GetString176());

            // Only Spinner2 and Checkmark get inner markup; every other type is drawn from its CSS
            // class alone.
            if (LoaderType == LoaderType.Spinner2)
            {
                builder.AddMarkupContent(12, StringResources.GetString179());
            }
            else if (LoaderType == LoaderType.Checkmark)
            {
                // Sequence 13 is distinct from 12 so switching between Spinner2 and Checkmark is
                // seen as different content, not an update.
                builder.AddMarkupContent(13, StringResources.GetString180());
            }

            // Closes the loader element; the message element must come after this so it is a
            // sibling, not a child.
            builder.CloseElement();

            // Blank or whitespace messages render nothing, matching WrapperCssClass, which only
            // adds "loader-bg" in the same case.
            if (!string.IsNullOrWhiteSpace(LoadingMessage))
            {
                builder.OpenElement(14, StringResources.GetString31());
                builder.AddAttribute(15, StringResources.GetString5(), StringResources.GetString181());
                builder.AddAttribute(16, StringResources.GetString49(), MessageStyle);
                builder.AddAttribute(17, StringResources.GetString176());
                builder.AddContent(18, LoadingMessage);
                builder.CloseElement();
            }

            builder.CloseElement();
        }
    }
}
