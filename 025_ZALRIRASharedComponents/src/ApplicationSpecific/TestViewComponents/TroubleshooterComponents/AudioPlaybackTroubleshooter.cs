/*
 * Renders the help panel for sound not playing from the speakers. It shows a localized problem
 * message, a rule, and a guidance block telling the user to reconnect speakers. While the
 * HasInternetConnection parameter is true, it also shows one reference link. Clicking the link
 * runs HandleReferenceClick, which records the click through the tracking service and then asks
 * the base class's injected UrlHelper to open the matching web page.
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
    public partial class AudioPlaybackTroubleshooter : TroubleshooterBase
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

    public partial class AudioPlaybackTroubleshooter
    {
        /// <summary>
        /// Sequence numbers must stay fixed for each source position, because Blazor compares them
        /// between renders to match old and new frames; reusing or reordering them when editing
        /// this tree would break that matching.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "paragraph");
            builder.AddContent(2, SharedLocalizerService.Localized.PlayingAudioFromSpeakerProblemMessage);
            builder.CloseElement();
            builder.AddMarkupContent(3, "<hr />");
            builder.OpenComponent<AdditionalGuidance>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(guidanceBuilder =>
            {
                guidanceBuilder.OpenElement(6, "paragraph");
                guidanceBuilder.AddContent(7, SharedLocalizerService.Localized.ReconnectSpeakersInstruction);
                guidanceBuilder.CloseElement();
            }));
            builder.CloseComponent();
            // The base class requests a re-render whenever HasInternetConnection changes, so the
            // references block appears or disappears here with no other code involved.
            if (HasInternetConnection)
            {
                builder.OpenComponent<AdditionalReferences>(8);
                builder.AddAttribute(9, "ChildContent", (RenderFragment)(referencesBuilder =>
                {
                    referencesBuilder.OpenComponent<ReferenceLink>(10);
                    // Creating the callback with this as receiver makes Blazor re-render this
                    // component after the handler finishes.
                    referencesBuilder.AddComponentParameter(11, "OnLinkClicked", EventCallback.Factory.Create<MouseEventArgs>(this, HandleReferenceClick));
                    referencesBuilder.AddAttribute(12, "ChildContent", (RenderFragment)(linkBuilder =>
                    {
                        linkBuilder.AddContent(13, SharedLocalizerService.Localized.NoSoundFromComputerLinkText);
                    }));
                    referencesBuilder.CloseComponent();
                }));
                builder.CloseComponent();
            }
        }

        async Task HandleReferenceClick()
        {
            // The click is recorded before the page is opened; if the tracking call throws, the
            // method stops before reaching UrlHelper.
            await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Shared, [SharedPageIds.Thirdparty], SharedPageNames.NoSoundFromComputer);
            UrlHelper.PopWebPageAudioNoSoundFromComputer();
        }
    }
}
