/*
 * Builds the component-test page, where the user picks tools and their instances, starts a run,
 * and then sees progress or results. ComponentLoad waits for system discovery, resets the test
 * service and selection, and rebuilds the state: testViews holds the tool groups, UIDict holds
 * per-tool selection and expansion, and GroupDict holds group expansion. The click handlers change
 * UIDict and keep selectedTests in step through ToggleInstanceSelection. BuildRenderTree draws the
 * markup by hand from that state and from TestService.IsExecuting and TestExecutionComplete, which
 * decide whether the selection list, the progress components or the results component are shown.
 */
using ZALRIRA.LegacySkin.Custom;
using ZALRIRA.LegacySkin.Shared;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Pages.Test
{
    /// <summary>
    /// The page is served at the /componentTests route and has no .razor markup of its own, because
    /// BuildRenderTree below writes its whole tree.
    /// </summary>
    [Route("/componentTests")]
    public class ComponentTests : TestPageBase
    {
        /// <summary>
        /// Every element gets this attribute so that the page's scoped stylesheet rules match it;
        /// the literal markup strings in RenderTitle and RenderIntroduction repeat the same value
        /// by hand and must change with it.
        /// </summary>
        private const string CssScope = "b-k7bfs0woat";

        /// <summary>
        /// ComponentLoad awaits this service's Instance before it builds any state, and IsLoading
        /// stays true for as long as that wait lasts.
        /// </summary>
        [Inject]
        BackgroundInit<ISystemDiscovery> SystemDiscovery { get; set; }

        [Inject]
        BackgroundInit<global::Interfaces.ISettings> Settings { get; set; }

        /// <summary>
        /// Owns the run state: IsExecuting and TestExecutionComplete drive which sections render,
        /// and Reset is called on every load.
        /// </summary>
        [Inject]
        TestService TestService { get; set; }

        [Inject]
        IToolFramework Framework { get; set; }

        /// <summary>
        /// Supplies the tool groups that ComponentLoad filters into testViews.
        /// </summary>
        [Inject]
        IDirector Director { get; set; }
        
        [Inject]
        SharedLocalizerContext.LocalizedContent Localizer { get; set; }

        /// <summary>
        /// Navigation manager to navigate between pages
        /// </summary>
        [Inject]
        NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// The description dialog
        /// </summary>
        public TestDescriptionDialog childModal;

        /// <summary>
        /// Local state, used to set instance selection
        /// </summary>
        protected Dictionary<Guid, UIToolState> UIDict = [];
        /// <summary>
        /// Per-tool view state, with one entry per distinct instance name; a tool without instances
        /// is stored under the single name "".
        /// </summary>
        protected class UIToolState
        {
            private Dictionary<string, bool> InstanceDict { get; } = [];

            public UIToolState(List<string> instances)
            {
                // Distinct is needed because ToDictionary throws on duplicate keys, so a list with
                // a name given twice still yields one entry, starting unselected.
                InstanceDict = instances.Distinct().ToDictionary(instance => instance, instance => false);
            }

            /// <summary>
            /// Return true if any instances are selected for the test group
            /// </summary>
            public bool IsSelected => InstanceDict.Values.Any(x => x);
            public bool IsExpanded { get; set; }
            /// <summary>
            /// Throws if the instance name was not in the constructor's list, so callers must pass
            /// names taken from the same tool's Instances, or "" for a tool without instances.
            /// </summary>
            public bool InstanceSelected(string instance) => InstanceDict[instance];

            /// <summary>
            /// Flip the selection of a single instance
            /// </summary>
            /// <param name="instance"></param>
            public void ToggleInstance(string instance)
            {
                InstanceDict[instance] = !InstanceDict[instance];
            }
        }
        /// <summary>
        /// Expansion state per group, keyed by GroupEnum; ComponentLoad fills it with every view
        /// collapsed, and each view in testViews needs a distinct GroupEnum or ToDictionary throws.
        /// </summary>
        Dictionary<ToolGroupEnumerator, bool> GroupDict = [];
        /// <summary>
        /// Expand the view for the list's children
        /// </summary>
        /// <param name="id"></param>
        private void ToggleToolExpanded(Guid id)
        {
            // The indexer throws if the id is not in UIDict, so only ids of tools that
            // GenDictionary saw can be used here.
            UIDict[id].IsExpanded = !UIDict[id].IsExpanded;
        }
        /// <summary>
        /// Quick filter to determine instance selection
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool InstanceSelected(ToolContextKey key) => UIDict[key.Id].InstanceSelected(key.Instance);

        /// <summary>
        /// Filled in by ComponentLoad from the localized template and shown in the introduction
        /// text.
        /// </summary>
        private string Click_start_Testing = "";

         /// <summary>
        /// Open an about box from the chose click event
        /// </summary>
        public void OpenAboutModal()
        {
            // childModal is only set by the reference capture in RenderChildComponents once the
            // first render has happened, so before that the call does nothing.
            if (childModal != null)
                childModal.Open();
        }
        /// <summary>
        /// Close the description stylistically
        /// </summary>
        public void HideChildModal()
        {
            if (childModal != null)
                childModal.Close();
        }

        /// <summary>
        /// The tool groups listed on the page; it is empty until ComponentLoad finishes.
        /// </summary>
        List<IToolGroup> testViews = [];


        /// <summary>
        /// Toggles the whole test by flipping each instance one at a time, not by setting all of
        /// them to one value: if A is selected and B is not, then after a click A is cleared and B
        /// is selected. Nothing changes while a run is executing.
        /// </summary>
        public void ToggleTestSelection(ITool test, TimeSpan duration)
        {
            if (TestService.IsExecuting)
                return;

            if (test.Instances.Any())
            {
                foreach (string instance in test.Instances)
                {
                    ToggleInstanceSelection(instance, test, duration);
                }
            }
            else
            {
                // A tool without instances is tracked under the name "", which is the same key
                // GenDictionary gives it.
                ToggleInstanceSelection("", test, duration);
            }

            // Opens the tool's instance list once anything is selected; clearing the selection
            // never closes it again.
            if (UIDict[test.Id].IsSelected)
                UIDict[test.Id].IsExpanded = true;
        }

        /// <summary>
        /// Runs on first initialization and again when the results view is closed, so it must
        /// rebuild every piece of selection and view state from scratch.
        /// </summary>
        protected async Task ComponentLoad()
        {
            IsLoading = true;
            // IsLoading is true only while discovery is awaited, which is when RenderTestSelection
            // shows the spinner and RenderIntroduction stays hidden.
            await SystemDiscovery.Instance;
            IsLoading = false;

            // The old selection is dropped together with UIDict, so that keys left over from a
            // previous run do not outlive their checkbox state.
            selectedTests = [];
            

            TestService.Reset();
            // Keeps only groups in the ComponentTest category that are not views.
            testViews = Director.ToolGroups().Where(x => x.IsView == false && x.Category == ToolGroupCategory.ComponentTest).ToList();
            UIDict = GenDictionary();
            // Every group starts collapsed.
            GroupDict = testViews.Select(x => x.GroupEnum).ToDictionary(x => x, x => false);
            // The template's "%s" placeholder is swapped for the localized Run label, so a
            // template reading "Press %s to start" becomes "Press Run to start".
            Click_start_Testing = Localizer.ClickStartTestingTemplate.Replace("%s", Localizer.Run);
        }
        protected override async Task OnInitializedAsync()
        {
            // Page state is in place before the base class initializes.
            await ComponentLoad();
            await base.OnInitializedAsync();
        }

        /// <summary>
        /// Builds one UIToolState per tool id across all groups in testViews. If the same tool id
        /// appears in more than one group, the first entry wins and the tool's selection and
        /// expansion are shared wherever it is shown.
        /// </summary>
        private Dictionary<Guid, UIToolState> GenDictionary()
        {
            Dictionary<Guid, UIToolState> uiDict = [];
            foreach (IToolGroup uiEntry in testViews)
            {
                foreach (IToolLoadContext lc in uiEntry.Tools)
                {
                    List<string> instances;
                    // A tool with no instances gets the single name "", to match
                    // ToggleTestSelection and the keys added to selectedTests.
                    if (lc.Tool.Instances.Count == 0)
                    {
                        instances = [];
                        instances.Add("");
                    }
                    else
                        instances = lc.Tool.Instances;

                    UIToolState uiState = new(instances);
                    // A state is built for each entry, but it is kept only for the first time an
                    // id is seen.
                    if (!uiDict.ContainsKey(lc.Tool.Id))
                        uiDict.Add(lc.Tool.Id, uiState);
                }
            }
            return uiDict;
        }
        /// <summary>
        /// Flip the selection of one instance of a test and keep the list of selected tests in step
        /// </summary>
        /// <param name="instance"></param>
        public void ToggleInstanceSelection(string instance, ITool parentTest, TimeSpan duration)
        {
            if (TestService.IsExecuting)
                return;
            UIDict[parentTest.Id].ToggleInstance(instance);
            bool isSelected = UIDict[parentTest.Id].InstanceSelected(instance);
            ToolContextKey key = new(parentTest.Id, instance);
            if (isSelected)
                selectedTests.Add(key, duration);
            else
                selectedTests.Remove(key);
        }

        /// <summary>
        /// Page layout
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers passed to the builder have to stay fixed for each place in this
            // code so that Blazor can diff renders; gaps between them are fine, but they must not
            // be reused or made up at runtime.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "page-container-flex bg-white column-container");
            builder.AddAttribute(2, CssScope, true);

            // The sections render in this order, and each one chooses for itself whether it shows,
            // based on the loading and run flags.
            RenderTitle(builder);
            RenderCurrentTest(builder);
            RenderIntroduction(builder);
            RenderTestSelection(builder);
            RenderButtons(builder);
            RenderChildComponents(builder);

            builder.CloseElement();
        }

        private void RenderTitle(RenderTreeBuilder builder)
        {
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "page-header-container");
            builder.AddAttribute(6, CssScope, true);
            // The title area is hidden only while a custom test is executing, because
            // RenderCurrentTest shows the running test's name in that case.
            if (!TestService.IsExecuting || !IsCustomTest)
            {
                // If the background tool is still executing or has timed out, a status message
                // takes the place of the page title.
                switch (backgroundToolState)
                {
                    case BackgroundToolState.Executing:
                        builder.AddMarkupContent(9, "<span b-k7bfs0woat>Waiting for background tool to finish executing</span>");
                        break;
                    case BackgroundToolState.TimedOut:
                        builder.AddMarkupContent(11, "<span b-k7bfs0woat>Timeout waiting for background tool to finish executing</span>");
                        break;
                    default:
                        builder.AddContent(12, Localizer.ComponentTests);
                        break;
                }
            }
            builder.CloseElement();
        }

        private void RenderCurrentTest(RenderTreeBuilder builder)
        {
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "page-header-container");
            builder.AddAttribute(17, CssScope, true);
            // The outer div is always emitted, and the running test's name goes inside it only
            // during a custom test run that has a current test.
            if (TestService.IsExecuting && currentTestExecuting is not null && IsCustomTest)
            {
                builder.OpenElement(20, "div");
                builder.AddAttribute(21, "class", "primary-section-header-24");
                builder.AddAttribute(22, CssScope, true);
                builder.AddContent(24, currentTestExecuting.ToolName);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        private void RenderIntroduction(RenderTreeBuilder builder)
        {
            // The introduction is shown only when the page is idle, which means not loading, not
            // running and not showing results.
            if (IsLoading || TestService.IsExecuting || TestService.TestExecutionComplete)
                return;

            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "top");
            builder.AddAttribute(32, CssScope, true);
            builder.AddContent(34, Localizer.DeviceCheckMainDescription);
            builder.AddMarkupContent(35, " <br b-k7bfs0woat> ");
            builder.AddContent(36, Click_start_Testing);
            builder.AddMarkupContent(37, " <br b-k7bfs0woat> ");
            builder.AddContent(38, Localizer.GreetingDeviceCheckInfo);
            builder.AddMarkupContent(39, " <br b-k7bfs0woat> ");
            builder.AddContent(40, Localizer.AdditionalTestsInUefi);
            builder.CloseElement();
        }

        private void RenderTestSelection(RenderTreeBuilder builder)
        {
            // The selection list is hidden for the whole of a run and while the results are shown.
            if (TestService.IsExecuting || TestService.TestExecutionComplete)
                return;

            builder.OpenElement(45, "div");
            builder.AddAttribute(46, "class", "content tool-selection-container");
            builder.AddAttribute(47, CssScope, true);

            builder.OpenElement(49, "div");
            builder.AddAttribute(50, "class", "inner");
            builder.AddAttribute(51, "style", "overflow-y: scroll;");
            builder.AddAttribute(52, CssScope, true);

            builder.OpenElement(54, "div");
            builder.AddAttribute(55, "class", "test-groups");
            builder.AddAttribute(56, CssScope, true);

            // The spinner appears during the discovery wait; testViews is still empty then, so no
            // groups are drawn below it.
            if (IsLoading)
            {
                builder.OpenComponent<SpinnerComponent>(59);
                builder.AddComponentParameter(60, "Message", Localizer.InitializingDiagnostics);
                builder.CloseComponent();
            }

            foreach (IToolGroup uiEntry in testViews)
            {
                if (!TestService.IsExecuting)
                    RenderToolGroup(builder, uiEntry);
            }

            // These three closes match the container, inner and test-groups divs opened above.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderToolGroup(RenderTreeBuilder builder, IToolGroup uiEntry)
        {
            // Each group's toggle captures its own uiEntry and is shared by the expand icon and
            // the label, so both open or close the same group.
            Action toggleGroup = () => GroupDict[uiEntry.GroupEnum] = !GroupDict[uiEntry.GroupEnum];

            builder.OpenElement(64, "div");
            builder.AddAttribute(65, "class", "test-group list-group list-group-root");
            builder.AddAttribute(66, CssScope, true);

            builder.OpenElement(68, "div");
            builder.AddAttribute(69, "class", "list-group-item list-group-header");
            builder.AddAttribute(70, CssScope, true);

            // A group with no tools gets no expand icon, though its label still toggles GroupDict.
            if (uiEntry.Tools.Count > 0)
            {
                builder.OpenElement(73, "span");
                builder.AddAttribute(74, "class", "no-select expand-collapse-container pointer");
                // The keyboard handler goes through CheckForEnter, so that pressing Enter on the
                // focused icon does the same as a click.
                builder.AddAttribute(75, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, (KeyboardEventArgs e) => CheckForEnter(e, toggleGroup)));
                builder.AddAttribute(76, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, toggleGroup));
                builder.AddAttribute(77, CssScope, true);
                builder.OpenElement(79, "i");
                builder.AddAttribute(80, "id", uiEntry.LocalizedName + "xx2");
                builder.AddAttribute(81, "tabindex", "0");
                builder.AddAttribute(82, "class", "fa component-test-checkbox " + (GroupDict[uiEntry.GroupEnum] ? "fa-minus-square-o" : "fa-plus-square-o"));
                builder.AddAttribute(83, "aria-hidden", "true");
                builder.AddAttribute(84, CssScope, true);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(86, " ");
            }

            builder.OpenElement(88, "span");
            // Element ids are built from the localized group name plus a fixed suffix, so they
            // change with the language.
            builder.AddAttribute(89, "id", uiEntry.LocalizedName + "x1");
            builder.AddAttribute(90, "tabindex", "0");
            builder.AddAttribute(91, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, (KeyboardEventArgs e) => CheckForEnter(e, toggleGroup)));
            builder.AddAttribute(92, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, toggleGroup));
            builder.AddAttribute(93, "class", "test-list-label group expandable");
            builder.AddAttribute(94, CssScope, true);
            builder.AddContent(96, uiEntry.LocalizedName);
            builder.CloseElement();

            builder.CloseElement();

            // A group's tools are rendered only while the group is expanded in GroupDict.
            if (GroupDict[uiEntry.GroupEnum])
            {
                builder.OpenElement(101, "div");
                builder.AddAttribute(102, "class", "list-group test");
                builder.AddAttribute(103, CssScope, true);
                foreach (IToolLoadContext lc in uiEntry.Tools)
                {
                    RenderTool(builder, lc);
                }
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        private void RenderTool(RenderTreeBuilder builder, IToolLoadContext lc)
        {
            // If Tool or Instances is null, both flags come out false, because a lifted comparison
            // with null is false; hasInstances and noInstances are therefore not always opposites.
            bool hasInstances = lc.Tool?.Instances?.Count > 0;
            bool noInstances = lc.Tool?.Instances?.Count == 0;
            Action toggleExpanded = () => ToggleToolExpanded(lc.Tool.Id);

            builder.OpenElement(106, "div");
            builder.AddAttribute(107, CssScope, true);

            builder.OpenElement(109, "div");
            // A click anywhere on the row toggles the whole test; clicks on the expand controls
            // inside it stay with them and only expand or collapse the test.
            builder.AddAttribute(110, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleTestSelection(lc.Tool, lc.Duration)));
            // Tools without instances get the no-children class, which drops the expand control
            // styling.
            builder.AddAttribute(111, "class", "list-group-item " + (hasInstances ? "" : "no-children"));
            builder.AddAttribute(112, CssScope, true);

            if (hasInstances)
            {
                builder.OpenElement(115, "span");
                builder.AddAttribute(116, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, (KeyboardEventArgs e) => CheckForEnter(e, toggleExpanded)));
                builder.AddAttribute(117, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, toggleExpanded));
                builder.AddAttribute(118, "class", "no-select expand-collapse-container pointer");
                builder.AddAttribute(119, CssScope, true);
                // Stops a click on the expand icon from reaching the row's handler, so expanding
                // does not also toggle the selection.
                builder.AddEventStopPropagationAttribute(120, "onclick", true);
                builder.OpenElement(121, "i");
                builder.AddAttribute(122, "id", lc.Tool.ToolName + "tt1");
                builder.AddAttribute(123, "tabindex", "0");
                // The plus or minus icon shows the tool's IsExpanded state from UIDict.
                builder.AddAttribute(124, "class", "fa component-test-checkbox  " + (UIDict[lc.Tool.Id].IsExpanded ? "fa-minus-square-o" : "fa-plus-square-o"));
                builder.AddAttribute(125, "aria-hidden", "true");
                builder.AddAttribute(126, CssScope, true);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(128, " ");
            }

            builder.OpenElement(130, "span");
            builder.AddAttribute(131, "class", "center pointer " + (noInstances ? "no-instances" : ""));
            builder.AddAttribute(132, CssScope, true);
            builder.OpenElement(134, "i");
            builder.AddAttribute(135, "id", lc.Tool.ToolName + "ut1");
            builder.AddAttribute(136, "tabindex", "0");
            // The checkbox shows the tool as checked when at least one of its instances is
            // selected, so a tool that is only partly selected is drawn as checked.
            builder.AddAttribute(137, "class", "fa component-test-checkbox " + (TestService.IsExecuting ? "disabled" : string.Empty) + " " + (UIDict[lc.Tool.Id].IsSelected ? "fa-check-square" : "fa-square-o"));
            builder.AddAttribute(138, "aria-hidden", "true");
            builder.AddAttribute(139, CssScope, true);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(141, " ");

            builder.OpenElement(142, "span");
            builder.AddAttribute(143, "id", lc.Tool.ToolName + "t2");
            builder.AddAttribute(144, "tabindex", "0");
            builder.AddAttribute(145, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, (KeyboardEventArgs e) => CheckForEnter(e, toggleExpanded)));
            builder.AddAttribute(146, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, toggleExpanded));
            builder.AddAttribute(147, "style", "font-size: 1.1em;");
            builder.AddAttribute(148, "class", "center test-list-label test " + (UIDict[lc.Tool.Id].IsSelected ? "selected-test" : "select-text") + " " + (hasInstances ? "expandable" : string.Empty));
            builder.AddAttribute(149, CssScope, true);
            // Propagation stops only for tools with instances: their label click just expands
            // them, while a label click on a tool without instances reaches the row and toggles
            // its selection.
            builder.AddEventStopPropagationAttribute(150, "onclick", hasInstances);
            builder.AddContent(151, lc.Tool.ToolName);
            builder.AddContent(152, " ");
            // The instance count appears after the name, so a tool with three instances reads
            // "Name (3)".
            builder.AddContent(153, hasInstances ? "(" + lc.Tool.Instances.Count + ")" : string.Empty);
            builder.CloseElement();

            builder.CloseElement();

            // The instance list shows only when the tool is expanded and really has instances,
            // even though a label click on a tool without instances still flips IsExpanded.
            if (UIDict[lc.Tool.Id].IsExpanded && lc.Tool != null && lc.Tool.Instances.Any())
            {
                builder.OpenElement(158, "div");
                builder.AddAttribute(159, "class", "list-group instance column");
                builder.AddAttribute(160, CssScope, true);
                foreach (string instance in lc.Tool.Instances)
                {
                    RenderInstance(builder, lc, instance);
                }
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        /// <summary>
        /// Renders one instance row whose checkbox and click toggle only that instance, through
        /// ToggleInstanceSelection, which keeps selectedTests in step.
        /// </summary>
        private void RenderInstance(RenderTreeBuilder builder, IToolLoadContext lc, string instance)
        {
            ToolContextKey key = new(lc.Tool.Id, instance);
            Action toggleInstance = () => ToggleInstanceSelection(instance, lc.Tool, lc.Duration);

            builder.OpenElement(163, "div");
            builder.AddAttribute(164, "class", "list-group-item instance");
            builder.AddAttribute(165, CssScope, true);

            builder.OpenElement(167, "span");
            builder.AddAttribute(168, "class", "center pointer");
            builder.AddAttribute(169, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, (KeyboardEventArgs e) => CheckForEnter(e, toggleInstance)));
            builder.AddAttribute(170, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, toggleInstance));
            builder.AddAttribute(171, CssScope, true);
            builder.OpenElement(173, "i");
            // The id joins the tool name and the instance name, so it is unique only if those
            // pairs do not collide.
            builder.AddAttribute(174, "id", "Instance" + lc.Tool.ToolName + key.Instance);
            builder.AddAttribute(175, "tabindex", "0");
            builder.AddAttribute(176, "class", "fa component-test-checkbox " + (TestService.IsExecuting ? "disabled " : " ") + (InstanceSelected(key) ? "fa-check-square" : "fa-square-o"));
            builder.AddAttribute(177, "aria-hidden", "true");
            builder.AddAttribute(178, CssScope, true);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(180, " ");

            builder.OpenElement(181, "span");
            builder.AddAttribute(182, "class", (InstanceSelected(key) ? "selected-test" : "select-text") + " test-list-label instance");
            builder.AddAttribute(183, CssScope, true);
            builder.AddContent(185, key.Instance);
            builder.CloseElement();

            builder.CloseElement();
        }

        private void RenderButtons(RenderTreeBuilder builder)
        {
            // The buttons are hidden while a run is executing and while the results are shown.
            if (TestService.IsExecuting || TestService.TestExecutionComplete)
                return;

            builder.OpenElement(203, "div");
            builder.AddAttribute(204, "class", "bottom");
            builder.AddAttribute(205, CssScope, true);

            builder.OpenElement(207, "a");
            builder.AddAttribute(208, "draggable", "false");
            builder.AddAttribute(209, "class", "hp-btn secondary");
            // Back navigates to the app's base address ("") without forcing a page reload and
            // without replacing the history entry.
            builder.AddAttribute(210, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationManager.NavigateTo("", false, false)));
            builder.AddAttribute(211, CssScope, true);
            builder.OpenElement(213, "span");
            builder.AddAttribute(214, "class", "nav-text");
            builder.AddAttribute(215, CssScope, true);
            builder.AddContent(216, Localizer.Back);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(218, " &nbsp;&nbsp; ");

            if (!TestService.IsExecuting || !IsCustomTest)
            {
                builder.OpenElement(220, "div");
                builder.AddAttribute(221, CssScope, true);
                builder.OpenElement(223, "button");
                builder.AddAttribute(224, "id", "btn-update");
                builder.AddAttribute(225, "class", "hp-btn primary");
                builder.AddAttribute(226, "aria-hidden", "true");
                // Opens the descriptions dialog through the captured childModal reference.
                builder.AddAttribute(227, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenAboutModal));
                builder.AddAttribute(228, CssScope, true);
                builder.AddContent(229, Localizer.TestDescriptions);
                builder.CloseElement();
                builder.AddMarkupContent(230, " &nbsp; ");
                builder.CloseElement();
            }

            builder.OpenElement(233, "button");
            // Run stays disabled until at least one test is selected, and also while a run is
            // executing.
            builder.AddAttribute(234, "disabled", !HasTestsSelected || TestService.IsExecuting);
            builder.AddAttribute(235, "class", "hp-btn critical");
            builder.AddAttribute(236, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ExecuteComponentTests));
            builder.AddAttribute(237, CssScope, true);
            builder.AddContent(239, Localizer.Run);
            builder.CloseElement();

            builder.CloseElement();
        }

        private void RenderChildComponents(RenderTreeBuilder builder)
        {
            // The dialog is always rendered, so that its reference is captured and OpenAboutModal
            // and HideChildModal can reach it.
            builder.OpenComponent<TestDescriptionDialog>(244);
            builder.AddComponentReferenceCapture(245, value => childModal = (TestDescriptionDialog)value);
            builder.CloseComponent();

            builder.OpenComponent<DefaultComponentTestComponent>(247);
            // Exactly one progress view is shown during a run: this default one for tests that are
            // not custom, and the custom component below for custom tests.
            builder.AddComponentParameter(248, "Show", TestService.IsExecuting && !IsCustomTest);
            builder.AddComponentReferenceCapture(249, value => defaultComponent = (DefaultComponentTestComponent)value);
            builder.CloseComponent();

            builder.OpenComponent<CustomComponentTestComponent>(251);
            builder.AddComponentParameter(252, "Show", TestService.IsExecuting && IsCustomTest);
            builder.AddComponentReferenceCapture(253, value => customComponent = (CustomComponentTestComponent)value);
            builder.CloseComponent();

            builder.OpenComponent<TestResultsComponent>(255);
            builder.AddComponentParameter(256, "Show", TestService.TestExecutionComplete);
            // Closing the results view runs ComponentLoad, which resets the service and the
            // selection and then rebuilds the lists, so the page goes back to a fresh selection
            // state.
            builder.AddComponentParameter(257, "OnCloseView", EventCallback.Factory.Create(this, ComponentLoad));
            builder.AddComponentReferenceCapture(258, value => testResultsComponent = (TestResultsComponent)value);
            builder.CloseComponent();
        }
    }
}
