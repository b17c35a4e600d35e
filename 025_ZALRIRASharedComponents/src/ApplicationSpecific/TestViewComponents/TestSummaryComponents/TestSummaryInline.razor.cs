/*
 * Renders the test summary inline on the page: a header, then either troubleshooter content or
 * summary content depending on TestState.ShowTroubleshooter, then a footer. TestState,
 * AdditionalCssClass and HandleBackClicked are inherited from TestSummaryBase. A
 * DisplaySettingsRefreshHelper is rendered first, and its OnRefresh callback makes this component
 * re-render. The footer's back button is routed to HandleBackClicked.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents;

public class TestSummaryInline : TestSummaryBase
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject] private IUiState UiState { get; set; }

    [Inject] private ILocalizeContext LocalizeContext { get; set; }

    [Inject] private IInteractionTrackerService EventTrackerService { get; set; }

    protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents.DisplaySettingsRefreshHelper>(0);
        // The callback is bound to this component as receiver, so when the helper invokes
        // OnRefresh, StateHasChanged runs here and this component re-renders.
        __builder.AddComponentParameter(1, "OnRefresh", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, StateHasChanged)));
        __builder.CloseComponent();
        __builder.AddMarkupContent(2, "<div class=\"text-start\"></div>");
        __builder.OpenElement(3, "div");
        // Example: AdditionalCssClass "wide" yields class "text-start  wide", while null or
        // whitespace yields "text-start ".
        __builder.AddAttribute(4, "class", "text-start " + (!string.IsNullOrWhiteSpace(AdditionalCssClass) ? " " + AdditionalCssClass : ""));
        __builder.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents.TestSummaryHeader>(5);
        __builder.CloseComponent();
        // The troubleshooter and summary content are mutually exclusive. Their distinct sequence
        // numbers, 6 and 7, let the renderer treat a flag flip as swapping one component for the
        // other.
        if (TestState.ShowTroubleshooter)
        {
            __builder.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents.TestTroubleshooterContent>(6);
            __builder.CloseComponent();
        }
        else
        {
            __builder.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents.TestSummaryContent>(7);
            __builder.CloseComponent();
        }
        // The footer sits outside the branch, so it shows in both the troubleshooter and the
        // summary views.
        __builder.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents.TestSummaryFooter>(8);
        __builder.AddComponentParameter(9, "OnBackClicked", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, HandleBackClicked)));
        __builder.CloseComponent();
        __builder.CloseElement();
    }
}
