/*
 * Renders the system tests page: a header card followed by two expandable test cards, Fast and
 * Extensive. Both cards' expanded state comes from the single field _expandedCard, so at most one
 * card is expanded at a time. Each card's callback calls CardActivated, which toggles that field
 * and copies "Extensive is expanded" into TestState.ExtensiveActive. It then re-renders and blocks
 * further toggles for a short delay. No toggle is accepted while TestState.TestsRunning is true.
 */
using System.Threading.Tasks;
using ZALRIRA.CommercialSkin.Components.SystemTestPageComponents;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.StandardComponents.CardComponents;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Localization;
using ToolFrameworkPackage;

namespace ZALRIRA.CommercialSkin.Pages;


[Route("/sys-tests")]
public class SystemTests : ComponentBase
{
    [Inject] SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] ITestState TestState { get; set; } = null!;
    /// <summary>
    /// True only during an accepted CardActivated call, from before the re-render until after the
    /// delay; activations arriving in that window are dropped, not queued.
    /// </summary>
    private bool _ignoreCardExpandUpdates;        
    private enum SystemTestKind { Fast, Extensive };
    /// <summary>
    /// null means neither card is expanded.
    /// </summary>
    private SystemTestKind? _expandedCard = null;
     /// <summary>
     /// Example: with null, activating Fast gives Fast and ExtensiveActive false; then Extensive
     /// gives Extensive and true; activating Extensive again gives null and false.
     /// </summary>
     private async Task CardActivated(SystemTestKind which)
    {
        if (!_ignoreCardExpandUpdates && !TestState.TestsRunning)
        {
            _expandedCard = _expandedCard == which
                ? null
                : which;
 
            // The flag is set before the first await, so a second activation arriving during the
            // re-render or the delay already sees it.
            _ignoreCardExpandUpdates = true;
            // This is written on every accepted toggle, including collapse, so ExtensiveActive is
            // false whenever the Extensive card is not expanded.
            TestState.ExtensiveActive = _expandedCard == SystemTestKind.Extensive;
            await InvokeAsync(StateHasChanged);
            await Task.Delay(20); // this stops the test suites selection changing/enabling/disabling just before test starting
            _ignoreCardExpandUpdates = false;
        }

    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, StringTable.CachedText29(), new RenderFragment(BuildPageTitle));
        builder.CloseComponent();
        builder.AddMarkupContent(5, StringTable.CachedText0());

        builder.OpenElement(6, StringTable.CachedText125());
        builder.AddAttribute(7, StringTable.CachedText11(), StringTable.CachedText198());
        builder.AddAttribute(8, StringTable.CachedText199());

        builder.OpenComponent<Card>(9);
        builder.AddComponentParameter(10, StringTable.CachedText54(), StringTable.CachedText156());
        builder.AddAttribute(11, StringTable.CachedText29(), new RenderFragment(BuildTestsCard));
        builder.CloseComponent();
        builder.AddMarkupContent(19, StringTable.CachedText104());

        builder.OpenElement(20, StringTable.CachedText10());
        builder.AddAttribute(21, StringTable.CachedText11(), StringTable.CachedText200());
        builder.AddAttribute(22, StringTable.CachedText199());

        builder.OpenComponent<SystemFastTestCard>(23);
        // Each card's expanded parameter is derived from _expandedCard on every render, not held
        // by the card.
        builder.AddComponentParameter(24, StringTable.CachedText129(), _expandedCard == SystemTestKind.Fast);
        builder.AddComponentParameter(25, StringTable.CachedText161(),
            EventCallback.Factory.Create<bool>(this, _ => CardActivated(SystemTestKind.Fast)));
        builder.CloseComponent();
        builder.AddMarkupContent(26, StringTable.CachedText14());

        builder.OpenComponent<SystemExtensiveTestCard>(27);
        builder.AddComponentParameter(28, StringTable.CachedText129(), _expandedCard == SystemTestKind.Extensive);
        builder.AddComponentParameter(29, StringTable.CachedText161(),
            EventCallback.Factory.Create<bool>(this, _ => CardActivated(SystemTestKind.Extensive)));
        builder.CloseComponent();

        builder.CloseElement();
        // Closes the column opened at sequence 20, then the outer element opened at sequence 6.
        builder.CloseElement();
    }

    private void BuildPageTitle(RenderTreeBuilder builder)
    {
        // Same three-part title as the root page: the localized page name, a fixed StringTable
        // string, and the application title.
        builder.AddContent(2, SharedLocalizerService.Localized.SystemTests);
        builder.AddContent(3, StringTable.CachedText134());
        builder.AddContent(4, SharedLocalizerService.Localized.AppTitle);
    }

    private void BuildTestsCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(12);
        // Header content nests as Card → BuildTestsCard → CardHeader → BuildTestsCardHeader,
        // continuing sequence numbers 12–18.
        builder.AddAttribute(13, StringTable.CachedText29(), new RenderFragment(BuildTestsCardHeader));
        builder.CloseComponent();
    }

    private void BuildTestsCardHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(14, StringTable.CachedText135());
        builder.AddAttribute(15, StringTable.CachedText11(), StringTable.CachedText136());
        builder.AddAttribute(16, StringTable.CachedText91(), StringTable.CachedText137());
        builder.AddAttribute(17, StringTable.CachedText199());
        builder.AddContent(18, SharedLocalizerService.Localized.SystemTests);
        builder.CloseElement();
    }
}
