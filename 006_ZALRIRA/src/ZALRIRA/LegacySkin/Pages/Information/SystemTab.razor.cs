namespace ZALRIRA.LegacySkin.Pages.Information
{
    using ZALRIRA.LegacySkin.Shared;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;

    /// <summary>
    /// System tab.
    /// </summary>
    public class SystemTab : BaseTab
    {
        /// <summary>
        /// Whitespace placed before each row of the tab.
        /// </summary>
        private const string RowIndent = "\r\n        ";

        /// <summary>
        /// Whitespace placed before each optional row of the tab.
        /// </summary>
        private const string OptionalRowIndent = "            ";

        /// <summary>
        /// the shared localizer service to handle the localization.
        /// </summary>
        [Inject]
        private ZALRIRA.SharedLocalizer.SharedLocalizerContext SharedLocalizerService{ get; set; } = null!;

        /// <summary>
        /// Gets or sets the system information.
        /// </summary>
        /// <value>
        /// The system information.
        /// </value>
        [Inject]
        private ToolFrameworkPackage.ISystemInformation SystemInformation { get; set; } = null!;

        /// <summary>
        /// Renders the system information when the tab is shown.
        /// </summary>
        /// <param name="builder">The render tree builder.</param>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // A hidden tab renders nothing, so InformationTemplate and its rows exist only while
            // Show is true.
            if (!Show)
            {
                return;
            }

            builder.AddContent(0, "    ");
            builder.OpenComponent<InformationTemplate>(1);
            // The content is passed as a delegate, so BuildContent runs when InformationTemplate
            // renders its ChildContent, not during this call.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildContent);
            builder.CloseComponent();
            builder.AddMarkupContent(59, "\r\n");
        }

        /// <summary>
        /// Renders the header and the rows of the tab.
        /// </summary>
        /// <param name="builder">The render tree builder.</param>
        private void BuildContent(RenderTreeBuilder builder)
        {
            // Read once so every row in one render uses the same localized set.
            var localized = SharedLocalizerService.Localized;

            // Sequence numbers are fixed per source position so Blazor's diff can match frames.
            // Each AddInfoRow takes three, e.g. the row at 7 uses 7, 8 and 9, so the next literal
            // is 10. Keep these gaps when adding rows.
            builder.AddMarkupContent(3, RowIndent);
            builder.OpenComponent<TabHeader>(4);
            builder.AddAttribute(5, nameof(TabHeader.Header), localized.System);
            builder.CloseComponent();

            builder.AddMarkupContent(6, RowIndent);
            AddInfoRow(builder, 7, localized.Manufacturer, SystemInformation.Manufacturer);
            builder.AddMarkupContent(10, RowIndent);
            AddInfoRow(builder, 11, localized.Model, SystemInformation.Model);
            builder.AddMarkupContent(14, RowIndent);
            AddInfoRow(builder, 15, localized.SystemId, SystemInformation.SystemId);
            builder.AddMarkupContent(18, RowIndent);
            AddInfoRow(builder, 19, localized.ProductId, SystemInformation.ProductId);
            builder.AddMarkupContent(22, RowIndent);
            // The unit is a fixed, unlocalized suffix with no space, e.g. 8192 gives "8192Mb RAM".
            AddInfoRow(builder, 23, localized.MemorySize, SystemInformation.MemorySize.ToString() + "Mb RAM");
            builder.AddMarkupContent(26, RowIndent);
            AddInfoRow(builder, 27, localized.BiosDate, SystemInformation.BiosDate);
            builder.AddMarkupContent(30, RowIndent);
            AddInfoRow(builder, 31, localized.BiosRevision, SystemInformation.BiosRevision);
            builder.AddMarkupContent(34, RowIndent);
            AddInfoRow(builder, 35, localized.SerialNumber, SystemInformation.SerialNumber);
            builder.AddMarkupContent(38, "\r\n\r\n");

            // The asset tag row appears only for a non-null, non-empty value. When it is skipped,
            // 39 to 43 stay reserved, so later rows keep their numbers.
            if (!string.IsNullOrEmpty(SystemInformation.AssetTag))
            {
                builder.AddContent(39, OptionalRowIndent);
                AddInfoRow(builder, 40, localized.AssetTag, SystemInformation.AssetTag);
                builder.AddMarkupContent(43, "\r\n");
            }

            builder.AddMarkupContent(44, "\r\n");

            // Same rule as the asset tag: no row for a null or empty revision.
            if (!string.IsNullOrEmpty(SystemInformation.KeyboardControllerRevision))
            {
                builder.AddContent(45, OptionalRowIndent);
                AddInfoRow(builder, 46, localized.KeyboardControllerRevision, SystemInformation.KeyboardControllerRevision);
                builder.AddMarkupContent(49, "\r\n");
            }

            builder.AddMarkupContent(50, RowIndent);
            AddInfoRow(builder, 51, localized.OperatingSystemImage, SystemInformation.OperatingSystemImage);
            builder.AddMarkupContent(54, RowIndent);
            AddInfoRow(builder, 55, localized.InstalledOSVersion, SystemInformation.InstalledOSVersion);
            builder.AddMarkupContent(58, "\r\n    ");
        }

        /// <summary>
        /// Adds a row showing a key and its value.
        /// </summary>
        /// <param name="builder">The render tree builder.</param>
        /// <param name="sequence">The first sequence number used by the row.</param>
        /// <param name="key">The localized key.</param>
        /// <param name="value">The value.</param>
        private static void AddInfoRow(RenderTreeBuilder builder, int sequence, string key, string value)
        {
            // Uses sequence, sequence + 1 and sequence + 2, so callers must leave three numbers
            // free before their next literal.
            builder.OpenComponent<InfoRow>(sequence);
            builder.AddAttribute(sequence + 1, "Key", (object)key);
            builder.AddAttribute(sequence + 2, "Value", (object)value);
            builder.CloseComponent();
        }
    }
}
