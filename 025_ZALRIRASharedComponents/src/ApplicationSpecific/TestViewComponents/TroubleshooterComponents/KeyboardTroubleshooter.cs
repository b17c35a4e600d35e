/*
 * Renders the help panel for keyboard problems. It shows a localized problem message, a rule, and
 * guidance to try a different keyboard. While HasInternetConnection is true, it adds two reference
 * links, one for wired and one for wireless keyboards. HideFromScreenReader sets aria-hidden on
 * the top paragraph and is passed down to the guidance and references components. Each link has
 * its own click handler, which records the click under its own page name and then opens the
 * matching page through the injected UrlHelper.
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
    public partial class KeyboardTroubleshooter : TroubleshooterBase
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

    public partial class KeyboardTroubleshooter
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "paragraph");
            // A null value makes Blazor drop the attribute, so aria-hidden="true" appears only
            // while the flag is set.
            builder.AddAttribute(2, "aria-hidden", HideFromScreenReader ? "true" : null);
            builder.AddContent(3, SharedLocalizerService.Localized.KeyboardProblemMessage);
            builder.CloseElement();
            builder.AddMarkupContent(4, "<hr />");
            builder.OpenComponent<AdditionalGuidance>(5);
            builder.AddComponentParameter(6, "HideFromScreenReader", HideFromScreenReader);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(guidanceBuilder =>
            {
                guidanceBuilder.OpenElement(8, "paragraph");
                guidanceBuilder.AddContent(9, SharedLocalizerService.Localized.KeyboardTryDifferentMessage);
                guidanceBuilder.CloseElement();
            }));
            builder.CloseComponent();
            // The references block is emitted only when there is a connection. The base class
            // re-renders when HasInternetConnection changes, so toggling it adds or removes both
            // links together.
            if (HasInternetConnection)
            {
                builder.OpenComponent<AdditionalReferences>(10);
                builder.AddComponentParameter(11, "HideFromScreenReader", HideFromScreenReader);
                builder.AddAttribute(12, "ChildContent", (RenderFragment)(referencesBuilder =>
                {
                    referencesBuilder.OpenComponent<ReferenceLink>(13);
                    // Each ReferenceLink gets its own callback. Because this is the receiver,
                    // Blazor re-renders this component once the handler completes.
                    referencesBuilder.AddComponentParameter(14, "OnLinkClicked", EventCallback.Factory.Create<MouseEventArgs>(this, HandleReferenceClickWired));
                    referencesBuilder.AddAttribute(15, "ChildContent", (RenderFragment)(linkBuilder =>
                    {
                        linkBuilder.AddContent(16, SharedLocalizerService.Localized.KeyboardDesktopWiredTroubleshootingLinkText);
                    }));
                    referencesBuilder.CloseComponent();
                    // The raw markup puts two line breaks between the wired and wireless links
                    // inside the same references block.
                    referencesBuilder.AddMarkupContent(17, "<br /> <br />");
                    referencesBuilder.OpenComponent<ReferenceLink>(18);
                    referencesBuilder.AddComponentParameter(19, "OnLinkClicked", EventCallback.Factory.Create<MouseEventArgs>(this, HandleReferenceClickWireless));
                    referencesBuilder.AddAttribute(20, "ChildContent", (RenderFragment)(linkBuilder =>
                    {
                        linkBuilder.AddContent(21, SharedLocalizerService.Localized.WirelessKeyboardTroubleshootingLinkText);
                    }));
                    referencesBuilder.CloseComponent();
                }));
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// Both handlers share the UsefulLinks page id and differ only in page name and target
        /// page, which lets the tracking data tell the two links apart. In each, the click is
        /// recorded before UrlHelper opens the page.
        /// </summary>
        async Task HandleReferenceClickWired()
        {
            await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Shared, [SharedPageIds.UsefulLinks], SharedPageNames.WiredKbdTroubleshooting);
            UrlHelper.PopWebPageWiredKbdTroubleshooting();
        }

        async Task HandleReferenceClickWireless()
        {
            await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Shared, [SharedPageIds.UsefulLinks], SharedPageNames.WirelessKbdTroubleshooting);
            UrlHelper.PopWebPageWirelessKbdTroubleshooting();
        }
    }
}
