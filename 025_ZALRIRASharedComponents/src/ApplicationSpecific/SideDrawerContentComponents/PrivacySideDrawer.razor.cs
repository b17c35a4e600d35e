/*
 * Renders the privacy side-drawer content directly with a RenderTreeBuilder. An outer element
 * contains a first element showing the localized privacy title, then a markup fragment, then a
 * second element. The second element mixes localized text and markup with two link-button
 * components. Of the injected services, only the localizer and the UI state are used here.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

public class PrivacySideDrawer : SideDrawerContentBase
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject]
    private IUiState UiState { get; set; }

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The sequence numbers are constants in source order, as Blazor's diffing needs them to
        // stay the same between renders.
        builder.OpenElement(0, pa.yy.F());
        builder.AddAttribute(1, pa.yy.f(), pa.yy.jB());
        builder.AddAttribute(2, pa.yy.cJ(), pa.yy.dp());
        builder.AddAttribute(3, pa.yy.jb());

        // Tab index is 0 only while the side drawer is shown. A null value leaves the attribute
        // out.
        int? tabIndex = UiState.ShowSideDrawer ? 0 : null;
        builder.OpenElement(4, pa.yy.bz());
        builder.AddAttribute(5, pa.yy.f(), pa.yy.Gq());
        builder.AddAttribute(6, pa.yy.cJ(), pa.yy.ee());
        builder.AddAttribute(7, pa.yy.Ce(), pa.yy.GQ());
        builder.AddAttribute(8, pa.yy.H(), tabIndex);
        builder.AddAttribute(9, pa.yy.jb());
        builder.AddContent(10, SharedLocalizerService.Localized.HpPrivacy);
        builder.CloseElement();

        builder.AddMarkupContent(11, pa.yy.CQ());

        builder.OpenElement(12, pa.yy.F());
        builder.AddAttribute(13, pa.yy.f(), pa.yy.GU());
        builder.AddAttribute(14, pa.yy.jb());
        builder.AddContent(15, SharedLocalizerService.Localized.PrivacyPleaseReviewPrivacySettings);
        builder.AddMarkupContent(16, pa.yy.jC());
        // Both link buttons are opened with no parameters and closed right away.
        builder.OpenComponent<PrivacySettingsApplicationLinkButton>(17);
        builder.CloseComponent();
        builder.AddMarkupContent(18, pa.yy.jc());
        builder.AddContent(19, SharedLocalizerService.Localized.PrivacySeeHowHPUsesDataVisitLinkBelow);
        builder.AddMarkupContent(20, pa.yy.jD());
        builder.OpenComponent<HpPrivacyStatementLinkButton>(21);
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }
}
