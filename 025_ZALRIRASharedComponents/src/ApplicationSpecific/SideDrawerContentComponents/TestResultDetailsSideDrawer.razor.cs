/*
 * Renders a side-drawer panel with a header holding a localized title, a divider, and a
 * TestResultDetails component. The component gets the current result with both its side-drawer and
 * show-all-details flags set to true. Three parameter names share one backing property, so
 * whichever a caller sets ends up in HistoryItem, which is what gets passed down. Text direction
 * is taken from LocalizeContext.IsRTL each time the panel renders.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents
{
    public class TestResultDetailsSideDrawer : SideDrawerContentBase
    {
        /// <summary>
        /// Backing store for the result. TestResult and TestResultItem read and write this same
        /// value, so if a caller sets more than one, the last one applied wins.
        /// </summary>
        [Parameter]
        public ZALRIRA.SharedLib.Models.ComputerTestModels.TestResultItem? HistoryItem { get; set; }

        /// <summary>
        /// The same result under the names the Commercial skin passes it with.
        /// </summary>
        [Parameter]
        public ZALRIRA.SharedLib.Models.ComputerTestModels.TestResultItem? TestResult { get => HistoryItem; set => HistoryItem = value; }

        /// <summary>
        /// Another alias of HistoryItem; setting it replaces whatever HistoryItem held.
        /// </summary>
        [Parameter]
        public ZALRIRA.SharedLib.Models.ComputerTestModels.TestResultItem? TestResultItem { get => HistoryItem; set => HistoryItem = value; }

        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; }

        [Inject]
        private IUiState UiState { get; set; }

        [Inject]
        private ILocalizeContext LocalizeContext { get; set; }

        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; }

        /// <summary>
        /// Sequence numbers are fixed literals so Blazor's diff can match frames between renders.
        /// Keep them unique and never compute them at runtime.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "side-drawer-content");
            // For example, IsRTL true yields "direction: rtl" on the container.
            builder.AddAttribute(2, "style", "direction: " + (LocalizeContext.IsRTL ? "rtl" : "ltr"));
            builder.AddAttribute(3, "role", "region");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "side-drawer-header");
            builder.AddAttribute(7, "style", "display: flex;");
            builder.OpenElement(9, "span");
            builder.AddAttribute(10, "class", "side-drawer-title");
            builder.AddAttribute(11, "style", "margin: 0;");
            builder.AddAttribute(12, "role", "heading");
            builder.AddAttribute(13, "id", "side-drawer-title");
            // The title can take focus (tabindex 0) only while the drawer is shown; the null value
            // otherwise leaves the attribute off.
            int? titleTabIndex = SideDrawer.Show ? 0 : null;
            builder.AddAttribute(14, "tabindex", titleTabIndex);
            builder.AddContent(16, SharedLocalizerService.Localized.TestDetails);
            builder.CloseElement();
            // The first close ends the title span and the second ends the header div.
            builder.CloseElement();
            builder.AddMarkupContent(17, "<hr class=\"side-drawer-divider\">");
            builder.OpenComponent<TestResultDetails>(18);
            // HistoryItem may be null here, and TestResultDetails receives it as is.
            builder.AddComponentParameter(19, "TestResultItem", HistoryItem);
            builder.AddComponentParameter(20, "IsInSideDrawer", true);
            builder.AddComponentParameter(21, "ShowAllDetails", true);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
