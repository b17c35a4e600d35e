/*
 * Renders the webcam troubleshooting hint. A paragraph carries the localized problem message, and
 * only when HasInternetConnection is true an AdditionalReferences block holding one reference link
 * follows it. HideFromScreenReader, HasInternetConnection and UrlHelper come from
 * TroubleshooterBase. Clicking the link first awaits tracking the click under the Webcam area,
 * with the component name and the "WebcamDocuments" label. It then asks UrlHelper to open the
 * webcam documents page.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalReferencesComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using SharedLibApplicationArea = ZALRIRA.SharedLib.Enums.ApplicationArea;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents;

public class WebcamTroubleshooter : TroubleshooterBase
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private IUiState UiState { get; set; } = null!;
    
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    
    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "p");
        builder.AddAttribute(1, "role", "listitem");
        // When hiding, the value is "true". Otherwise null is passed, which makes Blazor omit the
        // attribute instead of rendering "false".
        builder.AddAttribute(2, "aria-hidden", HideFromScreenReader ? HideFromScreenReader.ToString().ToLower() : null);
        builder.AddContent(3, this.SharedLocalizerService.Localized.WebCamProblemMessage);
        builder.CloseElement();

        if (this.HasInternetConnection)
        {
            builder.OpenComponent<AdditionalReferences>(4);
            // The same flag is passed down, so the reference block hides or shows together with
            // the message.
            builder.AddComponentParameter(5, "HideFromScreenReader", HideFromScreenReader);
            builder.AddAttribute(6, "ChildContent",
                (RenderFragment)((RenderTreeBuilder __builder3) =>
                {
                    __builder3.OpenComponent<ReferenceLink>(7);
                    __builder3.AddComponentParameter(8, "OnLinkClicked", EventCallback.Factory.Create<MouseEventArgs>(this,
                        async () =>
                        {
                            // The tracking call is awaited before the page is opened. If it
                            // throws, the page is not opened.
                            await this.EventTrackerService.TrackLinkClickAsync(SharedLibApplicationArea.Webcam,
                                [nameof(WebcamTroubleshooter)], "WebcamDocuments");

                            this.UrlHelper.PopWebPageWebcamDocuments();
                        }));
                    __builder3.AddAttribute(9, "ChildContent", (RenderFragment)((__builder4) =>
                    {
                        __builder4.AddContent(10, this.SharedLocalizerService.Localized.WebcamTroubleshooting);
                    }));
                    __builder3.CloseComponent();
                }));
            builder.CloseComponent();
        }
    }
}
