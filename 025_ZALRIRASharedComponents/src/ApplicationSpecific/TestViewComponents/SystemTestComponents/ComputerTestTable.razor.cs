/*
 * Renders the system test list as a table, using either the extensive or the fast test group from
 * TestState, with one row per test instance. Each row has an optional selection checkbox, the tool
 * name, a progress bar, a clickable pass/fail result and a description toggle. OnInitialized
 * subscribes to TestState and UiState change events and to per-instance progress updates, and the
 * handlers re-render through InvokeAsync(StateHasChanged) when a change matters. Dispose removes
 * the same three handlers. Selection changes are written straight onto TestInstance and its parent
 * item and are ignored while tests run. Clicking a result hands its TestResultItem to the parent
 * through OnTestResultClicked.
 */
using ProgressEventArgs = ToolFrameworkPackage.ProgressEventArgs;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using ZALRIRA.StandardComponents.ProgressIndicatorComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using System.ComponentModel;
using System.Globalization;

using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.SystemTestComponents
{
    /// <summary>
    /// Builds its markup by hand in BuildRenderTree instead of a Razor template, and implements
    /// IDisposable so it can detach from the long-lived state services.
    /// </summary>
    public class ComputerTestsTable : ComponentBase, IDisposable
    {

        #region Injects
        /// <summary>
        /// These are filled by dependency injection before OnInitialized runs, so the null!
        /// initializers only silence nullable warnings.
        /// </summary>
        [Inject] private IUiState UiState { get; set; } = null!;
        [Inject] private ITestState TestState { get; set; } = null!;
        [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
        [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
        [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
        #endregion

        #region Properties

        /// <summary>
        /// Chooses which TestState group feeds the table: true for SystemExtensiveTests, false for
        /// SystemFastTests.
        /// </summary>
        [Parameter]
        public bool ExtensiveTestMode { get; set; }

        /// <summary>
        /// Raised with a row's TestResultItem when its result cell is clicked, unless tests are
        /// running.
        /// </summary>
        [Parameter]
        public EventCallback<TestResultItem> OnTestResultClicked { get; set; }

        /// <summary>
        /// Can be null, and that null flows through TestItems and TestInstances into the loader row
        /// in BuildRenderTree.
        /// </summary>
        TestGroup? ActiveTestGroup => ExtensiveTestMode ? TestState.SystemExtensiveTests : TestState.SystemFastTests;
        /// <summary>
        /// Drops items whose tool group enum appears in the static
        /// ITestState.ExcludedToolsFromLists. The query is lazy and is rebuilt on every access, so
        /// each use sees the current state.
        /// </summary>
        private IEnumerable<TestItem>? TestItems
            => ActiveTestGroup?.TestItems.Where(c => !ITestState.ExcludedToolsFromLists.Contains(c.ParentGroup.ToolGroup.GroupEnum));
        /// <summary>
        /// Flattens every instance of every visible item. Progress updates and the select-all
        /// checkbox work on this flat sequence.
        /// </summary>
        private IEnumerable<TestInstance>? TestInstances => TestItems?.SelectMany(c => c.TestInstances);
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the result is -1 when the side drawer is open, or
        /// when PreventNav is set and either no tests are running or the custom test view or the
        /// summary is shown. Otherwise it is null, and Blazor then omits the tabindex attribute.
        /// </summary>
        private int? TabIndexToUse => UiState.ShowSideDrawer || UiState.PreventNav && (!TestState.TestsRunning || TestState.ShowCustomTestViewComponent || TestState.ShowTestSummaryComponent) ? -1 : null;
        /// <summary>
        /// Used as the colspan of full-width rows. It counts one extra column when the selector
        /// checkbox column is shown.
        /// </summary>
        private int ColCount => UiState.ShowUnimplementedElements || UiState.ShowTestSelectors ? 5 : 4;
        /// <summary>
        /// Is false whenever selectors are hidden or TestInstances is null. Because All returns
        /// true on an empty sequence, it is true when selectors are shown and no instances exist.
        /// </summary>
        private bool AllSelected => (UiState.ShowUnimplementedElements || UiState.ShowTestSelectors) && TestInstances?.All(c => c.Selected) == true;
        #endregion

        #region Handlers
        /// <summary>
        /// Each subscription here has a matching removal in Dispose. Without that, the services
        /// would keep calling into, and referencing, a discarded component.
        /// </summary>
        protected override void OnInitialized()
        {
            TestState.PropertyChanged += UpdateSelectorStateChanged;
            TestState.OnTestInstanceUpdated += HandleTestInstanceUpdate;
            UiState.PropertyChanged += ToolTestParentPropertyChanged;
        }

        /// <summary>
        /// Is async void because it must fit the PropertyChanged delegate. InvokeAsync moves the
        /// re-render onto the renderer's context, since state events may fire from other threads.
        /// It re-renders on any TestState property change.
        /// </summary>
        private async void UpdateSelectorStateChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Update the Selector State in case something has changed
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Toggles one instance and then recomputes the parent item's flag as "any instance
        /// selected". For example, an item with A selected and B not becomes unselected once A is
        /// toggled off.
        /// </summary>
        private Task Complete(TestInstance inst)
        {
            if (TestState.TestsRunning)
                return Task.CompletedTask;

            inst.Selected = !inst.Selected;
            inst.ParentItem.Selected = inst.ParentItem.TestInstances.Any(c => c.Selected);
            return InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Re-renders only for the three UiState properties that change the columns, selectors or
        /// tab order. Other UiState changes are ignored.
        /// </summary>
        private async void ToolTestParentPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IUiState.ShowUnimplementedElements) ||
                e.PropertyName == nameof(IUiState.ShowTestSelectors) ||
                e.PropertyName == nameof(IUiState.ShowSideDrawer))
            {
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// Is chosen by overload resolution for the result cell's click, because TestResultItem is
        /// passed there. It does nothing while tests run, for a null item, or when no parent
        /// listens.
        /// </summary>
        private Task Complete(TestResultItem? historyItem)
        {
            if (TestState.TestsRunning || historyItem == null || !OnTestResultClicked.HasDelegate)
                return Task.CompletedTask;

            return OnTestResultClicked.InvokeAsync(historyItem);
        }

        /// <summary>
        /// Maps a progress event to a row by tool id and instance. It also requires the row's item
        /// to belong to TestState.ActiveTestCategory. Only the first match is updated.
        /// </summary>
        private Task HandleTestInstanceUpdate(ProgressEventArgs e)
        {
            if (TestInstances?.Any() != true) return Task.CompletedTask;

            var item = TestInstances.FirstOrDefault(c => c.Tool.Id == e.ToolFrameworkKey.Id
                                            && c.Instance == e.ToolFrameworkKey.Instance && c.ParentItem.TestCategory == TestState.ActiveTestCategory);

            if (item is null)
                return Task.CompletedTask;

            // ProgressBar shows this value on the next render, since the row reads
            // inst.PercentageComplete.
            item.PercentageComplete = e.Percentage;

            return InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Drives the header checkbox. The new value is the inverse of AllSelected, so a partly
        /// selected list becomes fully selected and a fully selected list becomes fully cleared.
        /// </summary>
        private Task CompleteSelected()
        {
            if (TestState.TestsRunning || TestInstances == null)
                return Task.CompletedTask;

            var selected = !AllSelected;

            // Each parent item gets the same value as its instances, which keeps the
            // parent-selected rule from Complete(TestInstance) true.
            foreach (var i in TestInstances)
                i.Selected = i.ParentItem.Selected = selected;

            return InvokeAsync(StateHasChanged);
        }

        public void Dispose()
        {
            TestState.PropertyChanged -= UpdateSelectorStateChanged;
            TestState.OnTestInstanceUpdated -= HandleTestInstanceUpdate;
            UiState.PropertyChanged -= ToolTestParentPropertyChanged;
        }
        #endregion

        #region Rendering
        /// <summary>
        /// The sequence numbers are fixed per source location so the renderer's diff can match
        /// nodes across renders, and rows in the loop reuse the same numbers. showSelectors is read
        /// once so the header and every row agree on the column layout.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            bool showSelectors = UiState.ShowUnimplementedElements || UiState.ShowTestSelectors;

            builder.OpenElement(0, "table");
            // Adds the "running" class while tests execute.
            builder.AddAttribute(1, "class", "computer-tests" + (TestState.TestsRunning ? " running" : string.Empty));
            builder.AddAttribute(2, "aria-label", SharedLocalizerService.Localized.ComputerTests);

            builder.OpenElement(3, "thead");
            builder.OpenElement(4, "tr");
            if (showSelectors)
            {
                builder.OpenElement(5, "th");
                builder.AddAttribute(6, "class", "test-selector-col");
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "checkbox-container");
                builder.OpenElement(9, "input");
                builder.AddAttribute(10, "type", "checkbox");
                builder.AddAttribute(11, "is-dynamic-input", TestState.TestsRunning);
                builder.AddAttribute(12, "checked", AllSelected);
                // preventDefault stops the browser from toggling the box itself, so its checked
                // state always comes from AllSelected on re-render. stopPropagation keeps the
                // click inside the header cell.
                builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CompleteSelected));
                builder.AddEventPreventDefaultAttribute(14, "onclick", true);
                builder.AddAttribute(15, "tabindex", TabIndexToUse);
                builder.AddEventStopPropagationAttribute(16, "onclick", true);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.OpenElement(17, "th");
            builder.AddAttribute(18, "scope", "col");
            builder.AddContent(19, SharedLocalizerService.Localized.TestName);
            builder.CloseElement();
            builder.OpenElement(20, "th");
            builder.AddAttribute(21, "scope", "col");
            builder.AddContent(22, SharedLocalizerService.Localized.Result);
            builder.CloseElement();
            builder.OpenElement(23, "th");
            builder.AddAttribute(24, "scope", "col");
            builder.AddContent(25, SharedLocalizerService.Localized.TestDescription);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(26, "tbody");
            // Has three states: a null group shows the loader, an empty filtered list shows the
            // no-tests message, and otherwise one row is built per instance.
            if (TestItems == null)
            {
                builder.OpenElement(27, "tr");
                builder.OpenElement(28, "td");
                builder.AddAttribute(29, "colspan", ColCount);
                builder.OpenComponent<Loader>(30);
                builder.AddComponentParameter(31, "LoaderType", LoaderType.Rectangular);
                builder.AddComponentParameter(32, "FullHeight", true);
                builder.AddComponentParameter(33, "FullWidth", true);
                builder.AddComponentParameter(34, "ContentLoadingMessage", SharedLocalizerService.Localized.InitializingDiagnostics);
                builder.CloseComponent();
                builder.CloseElement();
                builder.CloseElement();
            }
            else if (TestItems?.Any() != true)
            {
                builder.OpenElement(35, "tr");
                builder.OpenElement(36, "td");
                builder.AddAttribute(37, "colspan", ColCount);
                builder.AddContent(38, SharedLocalizerService.Localized.NoTestsLoaded);
                builder.CloseElement();
                builder.CloseElement();
            }
            else
            {
                // Each row
                foreach (var testItem in TestItems)
                {
                    // Each type
                    foreach (var testInstance in testItem.TestInstances)
                    {
                        // Falls back to the item's status when testInstance?.ResultStatus yields
                        // null. This status drives both the row border and the progress bar
                        // message.
                        TestResultStatus? testResult = testInstance?.ResultStatus ?? testItem.ResultStatus;
                        // Only a pass or fail adds a border class. Any other status, or null,
                        // leaves the row unbordered.
                        var lastTestResultBorder = testResult switch {
                            TestResultStatus.ToolReviewFail => " border-fail",
                            TestResultStatus.ToolReviewPass => " border-pass",
                            _ => string.Empty,
                        };
                        // A null instance is replaced by a fresh placeholder on every render.
                        // Selection or description toggles made on it are lost on the next render.
                        var inst = testInstance ?? new TestInstance(testItem, string.Empty);
                        // Reused as element-id on several cells and substituted into the result
                        // tooltip.
                        string toolInstanceId = inst.ToolContextKey.ToToolInstanceId();
                        string toolName = testItem.Tool.ToolName;
                        // A blank instance shows nothing after the tool name. An instance "2"
                        // shows " (2)".
                        string instanceDisplay = string.IsNullOrWhiteSpace(inst.Instance) ? string.Empty : $" ({inst.Instance})";
                        // Matches the running tool by ToolName. A blank instance counts as
                        // executing whenever the tool matches. Otherwise the instance must equal
                        // CurrentExecutingInstance, so with "1" running only row "1" of that tool
                        // is marked.
                        bool executing = TestState.CurrentExecutingTool?.Tool != null &&
                                              TestState.CurrentExecutingTool.Tool.ToolName == testItem.Tool.ToolName &&
                                              (string.IsNullOrWhiteSpace(inst.Instance) ||
                                              TestState.CurrentExecutingInstance == inst.Instance);

                        builder.OpenElement(39, "tr");
                        // Can produce a string such as " show-description  border-pass". Both
                        // parts carry their own leading space.
                        builder.AddAttribute(40, "class", $"{(testItem.DescriptionShowing ? " show-description" : string.Empty)} {lastTestResultBorder}");

                        // Test Toggle Control Cell
                        if (showSelectors)
                        {
                            builder.OpenElement(41, "td");
                            builder.AddAttribute(42, "class", "test-selector-col");
                            builder.OpenElement(43, "div");
                            builder.AddAttribute(44, "class", "checkbox-container");
                            builder.OpenElement(45, "input");
                            builder.AddAttribute(46, "type", "checkbox");
                            builder.AddAttribute(47, "is-dynamic-input", TestState.TestsRunning);
                            builder.AddAttribute(48, "checked", inst.Selected);
                            // inst is declared inside the loop, so each lambda captures its own
                            // row's instance rather than the last one.
                            builder.AddAttribute(49, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Complete(inst)));
                            builder.AddEventPreventDefaultAttribute(50, "onclick", true);
                            builder.AddAttribute(51, "style", "margin-right: 30px;");
                            builder.AddAttribute(52, "element-id", toolInstanceId);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }

                        // Tool Title Cell
                        builder.OpenElement(53, "td");
                        builder.AddAttribute(54, "scope", "row");
                        builder.AddAttribute(55, "class", "title");
                        builder.AddAttribute(56, "element-id", toolInstanceId);
                        builder.OpenElement(57, "div");
                        builder.AddAttribute(58, "class", "computer-test-name");
                        builder.OpenElement(59, "div");
                        builder.AddAttribute(60, "class", "computer-test-name-title");
                        builder.AddContent(61, toolName);
                        builder.CloseElement();
                        builder.OpenElement(62, "div");
                        builder.AddAttribute(63, "class", "computer-test-name-instance");
                        builder.AddContent(64, instanceDisplay);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();

                        // Progress Bar Cell
                        builder.OpenElement(65, "td");
                        builder.OpenComponent<ProgressBar>(66);
                        builder.AddComponentParameter(67, "ProcessPercentage", inst.PercentageComplete);
                        builder.AddComponentParameter(68, "ProcessName", SharedLocalizerService.Localized.Testing);
                        builder.AddComponentParameter(69, "Style", BarStyle.Thin);
                        // A null status converts to an empty string through Nullable's ToString,
                        // so no message is shown.
                        builder.AddComponentParameter(70, "Message", testResult.ToString());
                        builder.CloseComponent();
                        builder.CloseElement();

                        // Pass/Fail Result Cell
                        builder.OpenElement(71, "td");
                        builder.OpenElement(72, "div");
                        builder.AddAttribute(73, "class", "last-test-result" + inst.ResultStatus.GetCssClass());
                        builder.OpenElement(74, "div");
                        builder.AddAttribute(75, "class", "icon-container");
                        builder.AddAttribute(76, "element-id", toolInstanceId);
                        // Routes through Complete(TestResultItem?), which ignores clicks while
                        // tests run or when the row has no result item.
                        builder.AddAttribute(77, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Complete(inst.TestResultItem)));
                        // The icon appears only for pass or fail. A fail gets the error styling
                        // and anything else here gets the success styling.
                        if (inst.ResultStatus.IsPassOrFail())
                        {
                            builder.OpenComponent<Icon>(78);
                            builder.AddComponentParameter(79, "Name", inst.ResultStatus.GetIcon());
                            builder.AddComponentParameter(80, "class", "icon" + (inst.ResultStatus == TestResultStatus.ToolReviewFail ? " error-icon" : " success-icon"));
                            builder.CloseComponent();
                        }
                        builder.OpenElement(81, "div");
                        builder.AddAttribute(82, "element-id", toolInstanceId);
                        // The "pop" class is applied only when tests are idle and the result is
                        // pass or fail.
                        builder.AddAttribute(83, "class", "test-result border-radius-2px" + (!TestState.TestsRunning && inst.ResultStatus.IsPassOrFail() ? " pop" : string.Empty));
                        builder.AddAttribute(84, "style", "cursor: pointer;");
                        // Puts this row's tool instance id in place of the first "{fileName}" in
                        // the localized tooltip.
                        builder.AddAttribute(85, "title", SharedLocalizerService.Localized.ResultsForLastTestHaveBeenWrittenToDatabase.ReplaceFirst("{fileName}", toolInstanceId));
                        // Uppercases with the current culture so language-specific casing applies.
                        builder.AddContent(86, inst.ResultStatus.GetDisplayName(SharedLocalizerService).ToUpper(CultureInfo.CurrentCulture));
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();

                        // Description / Run Toggle Cell
                        builder.OpenElement(87, "td");
                        builder.AddAttribute(88, "style", "text-align:left;");
                        builder.OpenElement(89, "div");
                        builder.AddAttribute(90, "element-id", toolInstanceId);
                        builder.OpenComponent<Button>(91);
                        builder.AddComponentParameter(92, "Style", ButtonStyle.ColorRed);
                        builder.AddComponentParameter(93, "Size", ButtonSize.Small);
                        builder.AddComponentParameter(94, "element-id", $"{toolInstanceId}-button");
                        // The toggle changes inst directly. The EventCallback is created with this
                        // component as receiver, so Blazor re-renders after it runs.
                        builder.AddComponentParameter(95, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { inst.DescriptionShowing = !inst.DescriptionShowing; }));
                        // Is disabled while this row executes, because the description is then
                        // shown regardless of the toggle.
                        builder.AddComponentParameter(96, "IsDisabled", executing);
                        builder.AddComponentParameter(97, "TabIndex", TabIndexToUse);
                        builder.AddComponentParameter(98, "ChildContent", (RenderFragment)(content =>
                            content.AddContent(99, inst.DescriptionShowing ? SharedLocalizerService.Localized.HideDescription : SharedLocalizerService.Localized.SeeDescription)));
                        builder.CloseComponent();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();

                        // The description row appears when toggled on or while the row's tool is
                        // executing.
                        if (inst.DescriptionShowing || executing)
                        {
                            builder.OpenElement(100, "tr");
                            builder.AddAttribute(101, "class", "test-description");
                            builder.AddAttribute(102, "element-id", $"{toolInstanceId}-description");
                            // pointer-events: none lets clicks pass through the description row.
                            builder.AddAttribute(103, "style", "pointer-events: none;");
                            if (showSelectors)
                            {
                                // The empty cell sits under the checkbox column so the description
                                // stays aligned with the columns after it.
                                builder.OpenElement(104, "td");
                                builder.CloseElement();
                            }
                            builder.OpenElement(105, "td");
                            builder.AddAttribute(106, "colspan", ColCount - 1);
                            builder.AddAttribute(107, "class", "description");
                            builder.OpenElement(108, "div");
                            builder.AddContent(109, testItem.Tool.Description);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                }
            }
            builder.CloseElement();

            builder.OpenElement(110, "tfoot");
            // The footer row exists only while tests run or are being canceled. The canceling
            // message takes precedence over the in-progress message.
            if (TestState.TestsRunning || TestState.Canceling)
            {
                builder.OpenElement(111, "tr");
                builder.OpenElement(112, "td");
                builder.AddAttribute(113, "colspan", ColCount);
                if (TestState.Canceling)
                {
                    builder.AddContent(114, SharedLocalizerService.Localized.CancelingMessage);
                }
                else
                {
                    builder.AddContent(115, SharedLocalizerService.Localized.TestInProgressMessage);
                }
                // Any extra status text from TestState is added as a paragraph beneath the main
                // message.
                if (!string.IsNullOrWhiteSpace(TestState.Message))
                {
                    builder.OpenElement(116, "p");
                    builder.AddContent(117, TestState.Message);
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.CloseElement();
        }
        #endregion

    }
}
