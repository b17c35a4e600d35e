/*
 * Renders the help panel for problems recording sound. It shows a localized problem message, a
 * rule, guidance to reconnect microphones, and, while HasInternetConnection is true, a single
 * reference link. It has the same layout as the speaker panel but also carries the
 * HideFromScreenReader parameter through. The top paragraph gets aria-hidden directly, and the
 * guidance and references components receive the flag as a parameter. A link click is tracked
 * first, and then the microphone troubleshooting page is opened through UrlHelper.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalGuidanceComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalReferencesComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents
{
    public partial class AudioRecordTroubleshooter : TroubleshooterBase
    {
        [Inject]
        SharedLocalizerContext SharedLocalizerService { get; set; }

        [Inject]
        IUiState UiState { get; set; }

        [Inject]
        ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; }

        [Inject]
        IInteractionTrackerService EventTrackerService { get; set; }
    }

    public partial class AudioRecordTroubleshooter
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "paragraph");
            // Passing null instead of "false" makes Blazor omit the attribute, so the paragraph
            // carries aria-hidden only while HideFromScreenReader is true.
            builder.AddAttribute(2, "aria-hidden", HideFromScreenReader ? "true" : null);
            builder.AddContent(3, SharedLocalizerService.Localized.RecordingSoundsProblemMessage);
            builder.CloseElement();
            builder.AddMarkupContent(4, "<hr />");
            builder.OpenComponent<AdditionalGuidance>(5);
            // The flag is passed as a component parameter because the aria-hidden attribute on the
            // paragraph above ends with that closed element and does not cover the markup these
            // components render.
            builder.AddComponentParameter(6, "HideFromScreenReader", HideFromScreenReader);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(guidanceBuilder =>
            {
                guidanceBuilder.OpenElement(8, "paragraph");
                guidanceBuilder.AddContent(9, SharedLocalizerService.Localized.ReconnectMicrophonesInstruction);
                guidanceBuilder.CloseElement();
            }));
            builder.CloseComponent();
            if (HasInternetConnection)
            {
                builder.OpenComponent<AdditionalReferences>(10);
                builder.AddComponentParameter(11, "HideFromScreenReader", HideFromScreenReader);
                // The child content is a lambda that runs when AdditionalReferences renders it,
                // reading the localized link text at that time.
                builder.AddAttribute(12, "ChildContent", (RenderFragment)(referencesBuilder =>
                {
                    referencesBuilder.OpenComponent<ReferenceLink>(13);
                    referencesBuilder.AddComponentParameter(14, "OnLinkClicked", EventCallback.Factory.Create<MouseEventArgs>(this, HandleReferenceClick));
                    referencesBuilder.AddAttribute(15, "ChildContent", (RenderFragment)(linkBuilder =>
                    {
                        linkBuilder.AddContent(16, SharedLocalizerService.Localized.MicrophoneTroubleshootingLinkText);
                    }));
                    referencesBuilder.CloseComponent();
                }));
                builder.CloseComponent();
            }
        }

        async Task HandleReferenceClick()
        {
            // Tracking is awaited before the page opens, so a failing tracking call leaves the
            // page unopened; the page id and page name identify this link in the tracking data.
            await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Shared, [SharedPageIds.UsefulLinks], SharedPageNames.MicrophoneTroubleshooting);
            UrlHelper.PopWebPageAudioMicrophoneTroubleshooting();
        }
    }
}
