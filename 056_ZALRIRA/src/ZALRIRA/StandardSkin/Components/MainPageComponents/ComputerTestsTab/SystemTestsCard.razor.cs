/*
 * Renders a card that offers either the fast or the extensive system test run, depending on
 * ForFast, and lets the user start or cancel a run or switch between the two kinds.
 * BuildRenderTree builds the card by hand and splits it into header, body and footer fragments.
 * Each fragment reads computed properties over the shared TestState, UiState and
 * DeviceDiscoveryManager services. OnInitializedAsync subscribes to change notifications from
 * those services and re-renders through InvokeAsync, and Dispose must remove the same three
 * handlers. Click handlers record the interaction with the tracking service before acting, and
 * most return early while discovery is pending or tests are running.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.SystemTestComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.ComputerTestsTab
{
    /// <summary>
    /// Card that contains fast system tests or extensive system tests
    /// </summary>
    public class SystemTestsCard : ComponentBase, IDisposable
    {
        /// <summary>
        /// These three tool ids are compared against the currently executing tool in
        /// IsCpuStressTestRunning, which blocks cancelling while any of them runs.
        /// </summary>
        private static readonly Guid FastCpuStressTestId = Guid.Parse("017d0591-bcd8-441b-8c34-eb996d769576");
        private static readonly Guid CpuStressTestId = Guid.Parse("97ef4f48-e3a4-47d9-95a3-07d955200b9b");
        private static readonly Guid ExtNpuStressTestId = Guid.Parse("02600A27-22A0-4D08-9319-917F9BF4C486");

        /// <summary>
        /// If the component is in its collapsed version or not
        /// </summary>
        [Parameter]
        public bool Collapsed { get; set; }

        /// <summary>
        /// If the test fast tests or extensive tests (which is the default)
        /// </summary>
        [Parameter]
        public bool ForFast { get; set; }

        [Inject] private ZALRIRA.SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; set; }

        /// <summary>
        /// Shared test state read on every render and mutated by the start, cancel and switch
        /// handlers, so changes here are visible to other components using the same instance.
        /// </summary>
        [Inject] private ITestState TestState { get; set; }

        [Inject] private IUiState UiState { get; set; }

        [Inject] private IJSRuntime JsRuntime { get; set; }

        [Inject] private NavigationManager NavigationManager { get; set; }

        [Inject] private ILocalizeContext LocalizeContext { get; set; }

        [Inject] private IInteractionTrackerService EventTrackerService { get; set; }
        [Inject] private DeviceDiscoveryManager DeviceDiscoveryManager { get; set; }

        /// <summary>
        /// Toggled by the info icon; drives MainDescription and InformationToolTip so the
        /// description appears either inline or as a tooltip, never both.
        /// </summary>
        private bool _showMainDescription = true;
        /// <summary>
        /// Generated per instance so several cards on one page get distinct ids; the card, the
        /// header element and the title element all append this same value to the same prefix,
        /// keeping the references between them consistent.
        /// </summary>
        private readonly string _id = Guid.NewGuid().ToString();
        /// <summary>
        /// While the side drawer is open the footer buttons get -1, which takes them out of
        /// keyboard tab order behind the drawer.
        /// </summary>
        private int TabIndexToUse => UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse;

        private string TitleContent => ForFast ? SharedLocalizerService.Localized.FastSystemTest : SharedLocalizerService.Localized.ExtensiveSystemTest;
        /// <summary>
        /// Four cases: fast and expanded gives main plus additional text joined by a line break;
        /// fast and collapsed gives an empty string, which makes the header skip the description
        /// block; extensive gives the long HTML text when expanded and the short text when
        /// collapsed.
        /// </summary>
        private string MainDescription => ForFast 
            ? _showMainDescription ? $"{SharedLocalizerService.Localized.FastTestMainDescription}<br/>{SharedLocalizerService.Localized.FastTestAdditionalDescription}" : string.Empty
            : _showMainDescription ? $"{SharedLocalizerService.Localized.ExtensiveTestLongDescriptionHtml}" : $"{SharedLocalizerService.Localized.ExtensiveTestShortDescription}";
        /// <summary>
        /// Empty while the main description is shown inline; otherwise the main description of the
        /// current test kind, so the text moves into the tooltip.
        /// </summary>
        private string InformationToolTip => _showMainDescription ? string.Empty : ForFast ? SharedLocalizerService.Localized.FastTestMainDescription : SharedLocalizerService.Localized.ExtensiveTestMainDescription;
        private string ScreenReaderDescription => ForFast ? SharedLocalizerService.Localized.FastTestMainDescription : SharedLocalizerService.Localized.ExtensiveTestMainDescription;
        private string BodyContent => ForFast ? SharedLocalizerService.Localized.FastTestBodyContent : SharedLocalizerService.Localized.ExtensiveTestBodyContent;
        private string StartTestButtonText => ForFast ? SharedLocalizerService.Localized.StartFastTest : SharedLocalizerService.Localized.StartExtensiveTest;
        private string SwitchTestTypeButtonText => ForFast ? SharedLocalizerService.Localized.SwitchToFastTests : SharedLocalizerService.Localized.SwitchToExtensiveTests;
        /// <summary>
        /// Indicates whether an CPU stress test is running
        /// </summary>
        private bool IsCpuStressTestRunning =>
            TestState.CurrentExecutingTool?.Tool.Id == FastCpuStressTestId
            || TestState.CurrentExecutingTool?.Tool.Id == CpuStressTestId
            || TestState.CurrentExecutingTool?.Tool.Id == ExtNpuStressTestId;

        /// <summary>
        /// Indicates whether the component has been initialised yet or not
        /// </summary>
        private bool DiscoveryInProgress => !DeviceDiscoveryManager.InitialDiscoveryComplete;

        /// <inheritdoc />
        protected override async Task OnInitializedAsync()
        {
            // Requests a render before the subscriptions below are attached; the handlers are only
            // attached once this await completes.
            await InvokeAsync(StateHasChanged);

            // Each subscription here has a matching removal in Dispose; without it the injected
            // services would keep calling StateHasChanged on a discarded component.
            TestState.PropertyChanged += TestViewStateChanged;
            this.UiState.PropertyChanged += this.UiStateChanged;
            this.DeviceDiscoveryManager.AnyDiscoveryChange += this.DiscoveryManagerChanged;
        }

        /// <summary>
        /// Event handlers must return void, so async void is used; InvokeAsync moves the re-render
        /// onto the component's renderer context because the event may fire from another thread.
        /// </summary>
        private async void DiscoveryManagerChanged(object sender, EventArgs e)
        {
            await this.InvokeAsync(this.StateHasChanged);
        }

        /// <summary>
        /// Re-renders only for four specific property names, so unrelated TestState changes do not
        /// cause a render.
        /// </summary>
        private async void TestViewStateChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == StringTable.StringEntry499()
                || e.PropertyName == StringTable.StringEntry553()
                || e.PropertyName == StringTable.StringEntry37()
                || e.PropertyName == StringTable.StringEntry39())
                await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Same filtering as the test state handler, with its own set of UiState property names.
        /// </summary>
        private async void UiStateChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == StringTable.StringEntry99()
                || e.PropertyName == StringTable.StringEntry546()
                || e.PropertyName == StringTable.StringEntry102()
                || e.PropertyName == StringTable.StringEntry39())
                await this.InvokeAsync(this.StateHasChanged);
        }

        /// <summary>
        /// Returns early while initial device discovery is incomplete; the same DiscoveryInProgress
        /// value is also passed to the start button as a parameter.
        /// </summary>
        private async Task StartFastOrExtensiveTestClicked()
        {
            if (DiscoveryInProgress)
                return;

            // The tracked label embeds one of two table entries chosen by ExtensiveActive,
            // recording which kind of run was requested.
            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.TestsPage
                , [$"{StringTable.StringEntry543()}{(TestState.ExtensiveActive ? StringTable.StringEntry540() : StringTable.StringEntry539())}{StringTable.StringEntry544()}"]
                , StringTable.StringEntry545());
            // The second argument is true if either UiState flag is set; the third is always false
            // from this card.
            await TestState.RunComputerTestsAsync(JsRuntime, UiState.ShowUnimplementedElements || UiState.ShowTestSelectors, false);
        }

        private async Task CancelRunningTestsClicked()
        {
            // Returns without tracking or cancelling while one of the three listed stress tools is
            // running; the same condition, combined with ShowCustomTestViewComponent, is passed to
            // the cancel button.
            if (IsCpuStressTestRunning)
                return;

            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.TestsPage
                , [$"Cancel {(TestState.ExtensiveActive ? "Extensive" : "Fast")} Test run"]
                , StringTable.StringEntry542());
            
            await TestState.CancelRunningTestsAsync();
        }

        private async Task CpuTestInfoClicked()
        {
            // The label records the state after the toggle, since it negates the flag before the
            // flip below runs.
            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.TestsPage
                , [$"{StringTable.StringEntry554()}{!_showMainDescription}"]
                , StringTable.StringEntry240());
            
            // No explicit StateHasChanged is needed because the callback was created with this
            // component as receiver, which makes Blazor re-render the card after the handler
            // finishes.
            _showMainDescription = !_showMainDescription;
        }

        private async Task SwitchTestingTypesClicked()
        {
            // Switching is refused while tests run; otherwise the tracked label reflects the kind
            // active before the flip.
            if (TestState.TestsRunning)
                return;

            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.TestsPage
                , [$"{StringTable.StringEntry547()}{(TestState.ExtensiveActive ? StringTable.StringEntry540() : StringTable.StringEntry539())}{StringTable.StringEntry548()}"]
                , StringTable.StringEntry549());
            // Flips the shared flag, which changes which kind of run RunComputerTestsAsync
            // performs for every component using this TestState.
            TestState.ExtensiveActive = !TestState.ExtensiveActive;
        }

        private Task CpuTestIconKeyDown(KeyboardEventArgs e)
        {
            // The comparison is lowercased, so "Enter" or any other casing triggers the same
            // action as a click; every other key completes at once without work.
            if (e.Key.ToLower() == "enter")
                return CpuTestInfoClicked();

            return Task.CompletedTask;
        }
        
        private async Task ViewTestResultDetailsToggled(TestResultItem historyItem)
        {
            // Ignores a null item and any request while tests are running, so no drawer opens
            // mid-run.
            if (TestState.TestsRunning || historyItem is null)
                return;

            await EventTrackerService.TrackLinkClickAsync(ApplicationArea.TestsPage
                , [$"{StringTable.StringEntry550()}{historyItem.ResultStatus}{StringTable.StringEntry551()}"]
                , StringTable.StringEntry552());
            await OpenTestResultDetailsAsync(historyItem);
        }

        private Task OpenTestResultDetailsAsync(TestResultItem historyItem)
        {
            // When navigation is prevented the item is left unselected and nothing opens.
            if (UiState.PreventNav)
                return Task.CompletedTask;
            
            // The item is marked selected before the drawer opens, so the table can show the
            // selection while the drawer renders.
            historyItem.Selected = true;
            return UiState.OpenSideDrawerAsync(builder =>
            {
                // The fragment has its own builder, so its sequence numbers start again at zero
                // and do not clash with this card's numbers.
                var i = 0;
                builder.OpenComponent<TestResultDetailsSideDrawer>(i++);
                builder.AddAttribute(i++, StringTable.StringEntry231(), historyItem);
                builder.CloseComponent();
            });
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Removes the same handler instances that OnInitializedAsync attached; method group
            // conversions to the same method and target compare equal, so removal succeeds.
            TestState.PropertyChanged -= TestViewStateChanged;
            this.UiState.PropertyChanged -= this.UiStateChanged;
            this.DeviceDiscoveryManager.AnyDiscoveryChange -= this.DiscoveryManagerChanged;
        }

        /// <inheritdoc />
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers run from 0 to 65 across this method and the fragment builders
            // below; Blazor's diffing expects each call site to keep a fixed number, so they must
            // stay constant literals when editing.
            builder.OpenComponent<Card>(0);
            builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry385() + (Collapsed ? StringTable.StringEntry161() : string.Empty));
            builder.AddComponentParameter(2, StringTable.StringEntry332(), StringTable.StringEntry386() + _id);
            // Child content is passed as RenderFragment delegates that point at the private
            // builder methods below, so each part re-reads current state whenever the card
            // renders.
            builder.AddAttribute(3, StringTable.StringEntry2(), (RenderFragment)BuildCardContent);
            builder.CloseComponent();
        }

        private void BuildCardContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CardHeader>(4);
            builder.AddComponentParameter(5, StringTable.StringEntry250(), StringTable.StringEntry251());
            builder.AddAttribute(6, StringTable.StringEntry2(), (RenderFragment)BuildHeaderContent);
            builder.CloseComponent();
            builder.AddMarkupContent(29, StringTable.StringEntry59());
            builder.OpenComponent<CardBody>(30);
            builder.AddAttribute(31, StringTable.StringEntry2(), (RenderFragment)BuildBodyContent);
            builder.CloseComponent();
            builder.AddMarkupContent(39, StringTable.StringEntry59());
            builder.OpenComponent<CardFooter>(40);
            builder.AddAttribute(41, StringTable.StringEntry2(), (RenderFragment)BuildFooterContent);
            builder.CloseComponent();
        }

        private void BuildHeaderContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(7, StringTable.StringEntry86());
            builder.AddAttribute(8, StringTable.StringEntry14(), StringTable.StringEntry154());
            builder.AddAttribute(9, StringTable.StringEntry73(), StringTable.StringEntry155());
            builder.AddAttribute(10, StringTable.StringEntry332(), StringTable.StringEntry386() + _id);
            // Passing null for the attribute value leaves the attribute out while the drawer is
            // open, instead of writing a value.
            builder.AddAttribute(11, StringTable.StringEntry69(), UiState.ShowSideDrawer ? null : (object)UiState.TabIndexToUse);
            builder.OpenElement(12, StringTable.StringEntry75());
            builder.AddAttribute(13, StringTable.StringEntry122(), StringTable.StringEntry386() + _id);
            builder.AddContent(14, TitleContent);
            builder.CloseElement();
            // Only the expanded card shows the info icon; the collapsed card has no way to toggle
            // the description.
            if (!Collapsed)
            {
                builder.OpenComponent<Icon>(15);
                builder.AddComponentParameter(16, StringTable.StringEntry56(), IconName.Info);
                builder.AddComponentParameter(17, StringTable.StringEntry57(), StringTable.StringEntry174());
                builder.AddComponentParameter(18, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, CpuTestInfoClicked));
                builder.AddComponentParameter(19, StringTable.StringEntry78(), EventCallback.Factory.Create<KeyboardEventArgs>(this, CpuTestIconKeyDown));
                builder.AddComponentParameter(20, StringTable.StringEntry253(), false);
                builder.AddComponentParameter(21, StringTable.StringEntry254(), ScreenReaderDescription);
                builder.AddComponentParameter(22, StringTable.StringEntry53(), InformationToolTip);
                // The icon is focusable with index 0 only when the drawer is closed and the shared
                // tab index is 0; in all other cases the value is null, so the attribute is left
                // out.
                builder.AddComponentParameter(23, StringTable.StringEntry69(), !UiState.ShowSideDrawer && UiState.TabIndexToUse == 0 ? (object)0 : null);
                builder.CloseComponent();
            }
            builder.CloseElement();
            // MainDescription is empty for a fast card whose description moved to the tooltip, so
            // this block is skipped in that case.
            if (!Collapsed && !string.IsNullOrWhiteSpace(MainDescription))
            {
                builder.OpenElement(24, StringTable.StringEntry135());
                builder.AddAttribute(25, StringTable.StringEntry14(), StringTable.StringEntry260());
                builder.AddAttribute(26, StringTable.StringEntry23(), StringTable.StringEntry77());
                // MarkupString inserts the localized text as raw HTML, which the fast
                // description's line break and the long extensive text rely on.
                builder.AddContent(27, new MarkupString(MainDescription));
                builder.CloseElement();
            }
            if (!Collapsed)
                builder.AddMarkupContent(28, StringTable.StringEntry383());
        }

        private void BuildBodyContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CardText>(32);
            builder.AddComponentParameter(33, StringTable.StringEntry57(), StringTable.StringEntry236());
            builder.AddAttribute(34, StringTable.StringEntry2(), (RenderFragment)BuildBodyText);
            builder.CloseComponent();
        }

        private void BuildBodyText(RenderTreeBuilder builder)
        {
            if (!Collapsed)
            {
                // The expanded body shows the results table; it receives true for the extensive
                // card, and row clicks call ViewTestResultDetailsToggled.
                builder.OpenComponent<ComputerTestsTable>(35);
                builder.AddComponentParameter(36, StringTable.StringEntry390(), !ForFast);
                builder.AddComponentParameter(37, StringTable.StringEntry391(), EventCallback.Factory.Create<TestResultItem>(this, ViewTestResultDetailsToggled));
                builder.CloseComponent();
                return;
            }
            // The collapsed body shows only the localized summary, also inserted as raw HTML.
            builder.AddContent(38, new MarkupString(BodyContent));
        }

        private void BuildFooterContent(RenderTreeBuilder builder)
        {
            if (!Collapsed)
            {
                // Three footer variants: expanded while running shows cancel, expanded while idle
                // shows start, and collapsed shows the switch button; each returns after its own
                // button so only one is rendered.
                if (TestState.TestsRunning)
                {
                    builder.OpenComponent<Button>(42);
                    builder.AddComponentParameter(43, StringTable.StringEntry90(), ButtonStyle.Primary);
                    builder.AddComponentParameter(44, StringTable.StringEntry93(), StringTable.StringEntry238());
                    builder.AddComponentParameter(45, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, CancelRunningTestsClicked));
                    // This parameter is true while a listed stress tool runs or a custom test view
                    // is shown, matching the early return in CancelRunningTestsClicked.
                    builder.AddComponentParameter(46, StringTable.StringEntry92(), IsCpuStressTestRunning || TestState.ShowCustomTestViewComponent);
                    builder.AddComponentParameter(47, StringTable.StringEntry96(), TabIndexToUse);
                    builder.AddAttribute(48, StringTable.StringEntry2(), (RenderFragment)(content => content.AddContent(49, SharedLocalizerService.Localized.CancelTesting)));
                    builder.CloseComponent();
                    return;
                }
                // The start button gets DiscoveryInProgress, the same value its click handler
                // checks.
                builder.OpenComponent<Button>(50);
                builder.AddComponentParameter(51, StringTable.StringEntry90(), ButtonStyle.Primary);
                builder.AddComponentParameter(52, StringTable.StringEntry93(), StringTable.StringEntry238());
                builder.AddComponentParameter(53, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, StartFastOrExtensiveTestClicked));
                builder.AddComponentParameter(54, StringTable.StringEntry92(), DiscoveryInProgress);
                builder.AddComponentParameter(55, StringTable.StringEntry96(), TabIndexToUse);
                builder.AddAttribute(56, StringTable.StringEntry2(), (RenderFragment)(content => content.AddContent(57, StartTestButtonText)));
                builder.CloseComponent();
                return;
            }
            // The collapsed card's only action is switching test kinds, and it gets TestsRunning,
            // the same value SwitchTestingTypesClicked checks.
            builder.OpenComponent<Button>(58);
            builder.AddComponentParameter(59, StringTable.StringEntry90(), ButtonStyle.Primary);
            builder.AddComponentParameter(60, StringTable.StringEntry93(), StringTable.StringEntry238());
            builder.AddComponentParameter(61, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, SwitchTestingTypesClicked));
            builder.AddComponentParameter(62, StringTable.StringEntry92(), TestState.TestsRunning);
            builder.AddComponentParameter(63, StringTable.StringEntry96(), TabIndexToUse);
            builder.AddAttribute(64, StringTable.StringEntry2(), (RenderFragment)(content => content.AddContent(65, SwitchTestTypeButtonText)));
            builder.CloseComponent();
        }
    }
}
