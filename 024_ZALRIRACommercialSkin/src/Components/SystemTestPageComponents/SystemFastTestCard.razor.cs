/*
 * Renders an expandable card that starts or cancels the quick computer test, lists results through
 * a table component, and opens a side drawer for a chosen result. OnInitialized subscribes to
 * three sources: test state, UI state and device discovery. Dispose detaches the same three
 * handlers. Each handler re-renders through InvokeAsync. The footer shows either a cancel button
 * or a start button depending on TestState.TestsRunning, and each click handler repeats the
 * condition passed to its button. Expansion is copied into the Expanded parameter and forwarded to
 * ExpandedChanged when a parent binds it.
 */
using System;
using System.Threading.Tasks;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.SystemTestComponents;
using ZALRIRA.SharedLib.Enums;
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
using ZALRIRA.SharedLib.Interfaces.State;

namespace ZALRIRA.CommercialSkin.Components.SystemTestPageComponents
{
    public class SystemFastTestCard : ComponentBase, IDisposable
    {
        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; }

        [Inject]
        private ILocalizeContext LocalizeContext { get; set; }

        [Inject]
        private IJSRuntime JsRuntime { get; set; }

        [Inject]
        private ITestState TestState { get; set; }

        [Inject]
        private IUiState UiState { get; set; }

        [Inject]
        private NavigationManager NavigationManager { get; set; }

        [Inject]
        private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; }

        /// <summary>
        /// Compared against the Id of the currently executing tool; while that tool runs, the
        /// cancel button receives true and CancelFastTestAsync returns without cancelling.
        /// </summary>
        private static readonly Guid FastCpuStressTestId = Guid.Parse("21272fe5-73b9-4b6c-a4b0-6a9406aa0bb8");

        [Inject]
        private DeviceDiscoveryManager DeviceDiscoveryManager { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the test accordion is expanded.
        /// Supports both two-way binding (@bind-Expanded) and standalone usage (Expanded="true").
        /// </summary>
        [Parameter]
        public bool Expanded { get; set; }

        /// <summary>
        /// Event callback for when the expanded state changes
        /// </summary>
        [Parameter]
        public EventCallback<bool> ExpandedChanged { get; set; }

        // Check if the specific fast test is running by comparing the tool ID
        private bool IsFastCpuStressTestRunning => TestState.CurrentExecutingTool?.Tool.Id == FastCpuStressTestId;

        /// <summary>
        /// True until the discovery manager reports its initial discovery as complete; feeds both
        /// the start button and the guard in RunFastTestAsync.
        /// </summary>
        private bool DiscoveryInProgress => !DeviceDiscoveryManager.InitialDiscoveryComplete;

        /// <summary>
        /// Handlers added here must be removed in Dispose, otherwise the state objects keep a
        /// reference to this component and keep calling StateHasChanged on it after it is gone.
        /// </summary>
        protected override void OnInitialized()
        {
            // Subscribe to changes in test state to trigger UI updates
            TestState.PropertyChanged += OnTestStateChanged;

            // Subscribe to ui state to trigger UI updates
            UiState.PropertyChanged += OnUiStateChanged;

            // Subscribe to device discovery events for DiscoveryInProgress
            DeviceDiscoveryManager.AnyDiscoveryChange += OnDeviceDiscoveryChanged;
        }

        /// <summary>
        /// async void because an event handler cannot return a Task; InvokeAsync runs the re-render
        /// on the component's dispatcher, whichever thread raised the event.
        /// </summary>
        private async void OnDeviceDiscoveryChanged(object sender, EventArgs e)
        {
            await InvokeAsync(StateHasChanged);
        }

        async void OnUiStateChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only background colour and logo changes re-render from UI state; any other property
            // name falls through with no update.
            if (e.PropertyName == nameof(IUiState.BackgroundColor) || e.PropertyName == nameof(IUiState.ProductLogo))
            {
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// Every test state change re-renders, since the title suffix, the footer button choice and
        /// its parameters all read TestState.
        /// </summary>
        async void OnTestStateChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            await InvokeAsync(StateHasChanged);
        }

        public void Dispose()
        {
            TestState.PropertyChanged -= OnTestStateChanged;
            UiState.PropertyChanged -= OnUiStateChanged;
            DeviceDiscoveryManager.AnyDiscoveryChange -= OnDeviceDiscoveryChanged;
        }

        private Task OnExpandedChanged(bool value)
        {
            Expanded = value;
            return ExpandedChanged.HasDelegate ? ExpandedChanged.InvokeAsync(Expanded) : Task.CompletedTask;
        }

        /// <summary>
        /// Returns before tracking anything while discovery is pending. The first argument to
        /// RunComputerTestsAsync is true when either UI flag is set, e.g. ShowUnimplementedElements
        /// false and ShowTestSelectors true gives true.
        /// </summary>
        private async Task RunFastTestAsync()
        {
            if (DiscoveryInProgress)
                return;

            // Track the start fast test button click
            await EventTrackerService.TrackButtonClickAsync(
                ApplicationArea.SystemTests,
                new[] { "StartFastTest" },
                "RunOrCancelFastTestAsync");

            await TestState.RunComputerTestsAsync(JsRuntime, UiState.ShowUnimplementedElements || UiState.ShowTestSelectors, false);
        }

        private async Task CancelFastTestAsync()
        {
            // Refuses to cancel while a custom test view is shown or the fast CPU stress tool is
            // running; nothing is tracked in that case.
            if (TestState.ShowCustomTestViewComponent || IsFastCpuStressTestRunning)
                return;

            await EventTrackerService.TrackButtonClickAsync(
                ApplicationArea.SystemTests,
                new[] { "CancelFastTest" },
                "RunOrCancelFastTestAsync");

            await TestState.CancelRunningTestsAsync();
        }

        /// <summary>
        /// A null item returns before tracking, so no click is recorded for it. The tracked label
        /// embeds the result status: a status X yields QuickTestHistoryItem_X.
        /// </summary>
        private async Task HandleHistoryItemSelectedAsync(TestResultItem historyItem)
        {
            // Don't open side drawer if PreventNav is true, but still allow the card to toggle expansion
            if (UiState.PreventNav || historyItem == null)
                return;

            // Track the history item click
            await EventTrackerService.TrackLinkClickAsync(
                ApplicationArea.SystemTests,
                new[] { $"QuickTestHistoryItem_{historyItem.ResultStatus}" },
                "HandleHistoryItemSelectedAsync");

            await OpenHistoryItemSideDrawerAsync(historyItem);
        }

        private Task OpenHistoryItemSideDrawerAsync(TestResultItem historyItem)
        {
            // Repeats the PreventNav check so the drawer stays closed however this method is
            // reached.
            if (UiState.PreventNav)
                return Task.CompletedTask;

            // Marks the item selected before the drawer opens.
            historyItem.Selected = true;

            // Open the side drawer like the full history modal does
            return UiState.OpenSideDrawerAsync(BuildSideDrawer);

            // Render the test modal
            void BuildSideDrawer(RenderTreeBuilder __builder)
            {
                // The local function is handed to OpenSideDrawerAsync as a render fragment, so it
                // captures historyItem and numbers its own frames from zero.
                int seq = 0;

                // Render the test results details modal
                __builder.OpenComponent<ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents.TestResultDetailsSideDrawer>(seq++);
                // The parameter name comes from nameof, so renaming the drawer's property keeps
                // this attribute in step.
                __builder.AddAttribute(seq++, nameof(ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents.TestResultDetailsSideDrawer.TestResultItem), historyItem);
                __builder.CloseComponent();
            }
        }

        /// <summary>
        /// Sequence numbers are fixed per call site so the diff can match frames between renders;
        /// the gaps after 5, 18 and 21 are filled by the nested fragments below, which continue the
        /// same numbering.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<ExpandableCard>(0);
            // The title gains an extra suffix while tests run, so it changes whenever
            // TestState.TestsRunning flips.
            __builder.AddComponentParameter(1, StringTable.CachedText227(), StringTable.CachedText259() + (TestState.TestsRunning ? StringTable.CachedText46() : string.Empty));
            __builder.AddComponentParameter(2, StringTable.CachedText129(), Expanded);
            // Routes the card's toggle through OnExpandedChanged, which both stores the value and
            // notifies any bound parent.
            __builder.AddComponentParameter(3, StringTable.CachedText161(), EventCallback.Factory.Create<bool>(this, OnExpandedChanged));
            __builder.AddComponentParameter(4, StringTable.CachedText229(), UiState.PreventNav);
            __builder.AddAttribute(5, StringTable.CachedText230(), new RenderFragment(BuildHeaderContent));
            __builder.AddAttribute(18, StringTable.CachedText231(), new RenderFragment(BuildBodyContent));
            __builder.AddAttribute(21, StringTable.CachedText232(), new RenderFragment(BuildFooterContent));
            __builder.CloseComponent();
        }

        /// <summary>
        /// Emits an icon, then an element holding the localized title and a nested element with the
        /// subtitle; the two CloseElement calls close the inner element, then the outer one.
        /// </summary>
        private void BuildHeaderContent(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Icon>(6);
            __builder.AddComponentParameter(7, StringTable.CachedText53(), IconName.Lightning);
            __builder.AddComponentParameter(8, StringTable.CachedText56(), StringTable.CachedText253());
            __builder.CloseComponent();
            __builder.AddMarkupContent(9, StringTable.CachedText14());
            __builder.OpenElement(10, StringTable.CachedText10());
            __builder.AddAttribute(11, StringTable.CachedText11(), StringTable.CachedText48());
            __builder.AddAttribute(12, StringTable.CachedText91(), StringTable.CachedText137());
            __builder.AddContent(13, SharedLocalizerService.Localized.FastSystemTest);
            __builder.AddMarkupContent(14, StringTable.CachedText254());
            __builder.OpenElement(15, StringTable.CachedText74());
            __builder.AddAttribute(16, StringTable.CachedText11(), StringTable.CachedText255());
            __builder.AddContent(17, SharedLocalizerService.Localized.FastTestSubtitle);
            __builder.CloseElement();
            __builder.CloseElement();
        }

        private void BuildBodyContent(RenderTreeBuilder __builder)
        {
            // The table raises the selected result through this callback, which leads to
            // HandleHistoryItemSelectedAsync and from there to the side drawer.
            __builder.OpenComponent<ComputerTestsTable>(19);
            __builder.AddComponentParameter(20, StringTable.CachedText256(), EventCallback.Factory.Create<TestResultItem>(this, HandleHistoryItemSelectedAsync));
            __builder.CloseComponent();
        }

        private void BuildFooterContent(RenderTreeBuilder __builder)
        {
            // Only one of the two buttons is rendered per pass; the early return keeps the start
            // button's frames out while tests run.
            if (TestState.TestsRunning)
            {
                __builder.OpenComponent<Button>(22);
                __builder.AddComponentParameter(23, StringTable.CachedText102(), ButtonStyle.Secondary);
                __builder.AddComponentParameter(24, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, CancelFastTestAsync));
                __builder.AddComponentParameter(25, StringTable.CachedText258(), IsFastCpuStressTestRunning);
                // Passes -1 while the side drawer or a custom test view is open and 0 otherwise;
                // the cast to int? matches the parameter's nullable type.
                __builder.AddComponentParameter(26, StringTable.CachedText211(), (int?)(UiState.ShowSideDrawer || TestState.ShowCustomTestViewComponent ? -1 : 0));
                __builder.AddAttribute(27, StringTable.CachedText29(), new RenderFragment(BuildCancelButtonContent));
                __builder.CloseComponent();
                return;
            }

            __builder.OpenComponent<Button>(29);
            __builder.AddComponentParameter(30, StringTable.CachedText102(), ButtonStyle.Secondary);
            __builder.AddComponentParameter(31, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, RunFastTestAsync));
            // Receives DiscoveryInProgress, the same condition RunFastTestAsync checks before
            // starting.
            __builder.AddComponentParameter(32, StringTable.CachedText258(), DiscoveryInProgress);
            __builder.AddComponentParameter(33, StringTable.CachedText211(), (int?)(UiState.ShowSideDrawer || TestState.ShowCustomTestViewComponent ? -1 : 0));
            __builder.AddAttribute(34, StringTable.CachedText29(), new RenderFragment(BuildStartButtonContent));
            __builder.CloseComponent();
        }

        /// <summary>
        /// Child content of the cancel button; sequence 28 sits between the cancel button's frames
        /// and those of the start button.
        /// </summary>
        private void BuildCancelButtonContent(RenderTreeBuilder __builder)
        {
            __builder.AddContent(28, SharedLocalizerService.Localized.CancelTesting);
        }

        /// <summary>
        /// Child content of the start button; sequence 35 follows the start button's own frames.
        /// </summary>
        private void BuildStartButtonContent(RenderTreeBuilder __builder)
        {
            __builder.AddContent(35, SharedLocalizerService.Localized.StartFastTest);
        }
    }
}
