/*
 * Renders a link button that runs the privacy settings tool through the shared test state, or
 * shows a loading or unavailable state while that tool can't be found. The tool is looked up in
 * the Privacy group of TestState.DeviceTestGroups at initialization, and again on a ToolsResponse
 * change until found; any TestState or UiState property change re-renders the component. A click
 * runs that tool alone by swapping the selection: it clears the user's selected instances and
 * group, selects the tool and its instances, runs it, then clears those flags and reselects the
 * earlier instances. Nothing renders while IHpPrivacySettings reports IsManaged.
 */
using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents
{
    /// <summary>
    /// Implements IDisposable so the PropertyChanged handlers added in OnInitializedAsync are
    /// removed when the component is torn down.
    /// </summary>
    public class PrivacySettingsApplicationLinkButton : ComponentBase, IDisposable
    {
        [Inject] private ITestState TestState { get; set; } = null!;
        [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
        [Inject] private IUiState UiState { get; set; } = null!;
        [Inject] private IJSRuntime JsRuntime { get; set; } = null!;
        [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
        [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
        [Inject] private IHpPrivacySettings _hpPrivacySettings { get; set; } = null!;
        [CascadingParameter(Name = "SideDrawer")] private SideDrawer? SideDrawer { get; set; }
        /// <summary>
        /// Cached tool item, null until a lookup finds it; once set, OnStateChanged no longer
        /// replaces it.
        /// </summary>
        private TestItem _psaTool;
        /// <summary>
        /// Parses the adapter's string id on every read, so IsPrivacySettingsTool parses once per
        /// item it checks.
        /// </summary>
        private Guid ToolId => Guid.Parse(PrivacySettingsApplicationAdapter.HpPrivacySettingsAdapter.HpPwSettingsToolId);

        private bool IsLaunchingPSA { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // May still be null here, for example while tools are refreshing; the render then
            // shows the loading or unavailable link until OnStateChanged finds the tool.
            _psaTool = GetHpPrivacySettingsTool();
            await InvokeAsync(StateHasChanged);
            // Subscribed after the first lookup; Dispose unsubscribes from these events.
            TestState.PropertyChanged += OnStateChanged;
            UiState.PropertyChanged += OnStateChanged;
        }

        /// <summary>
        /// Declared async void because it is an event handler; InvokeAsync runs StateHasChanged on
        /// the renderer's dispatcher, since the state objects may raise events from other threads.
        /// </summary>
        private async void OnStateChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a ToolsResponse change retries the lookup, and only while nothing is cached;
            // every other change just re-renders.
            if (e.PropertyName == nameof(TestState.ToolsResponse) && _psaTool is null)
            {
                _psaTool = GetHpPrivacySettingsTool();
            }

            await InvokeAsync(StateHasChanged);
        }

        public void Dispose()
        {
            TestState.PropertyChanged -= OnStateChanged;
            UiState.PropertyChanged -= OnStateChanged;
        }

        /// <summary>
        /// Returns null in four cases: tools refreshing, no device groups, no Privacy group or a
        /// null TestItems list, or no item whose Tool.Id equals ToolId. Otherwise it returns the
        /// first matching item.
        /// </summary>
        private TestItem GetHpPrivacySettingsTool()
        {
            if (TestState.RefreshingTools)
            {
                return null;
            }

            var deviceGroups = TestState.DeviceTestGroups;
            if (deviceGroups is null)
            {
                return null;
            }

            // The first group whose GroupEnum is Privacy is searched; any later Privacy group is
            // ignored.
            var group = deviceGroups.FirstOrDefault(g => g.ToolGroup.GroupEnum == ToolGroupEnumerator.Privacy);
            var items = group?.TestItems;
            if (items is null)
            {
                return null;
            }

            return items.FirstOrDefault(IsPrivacySettingsTool);
        }

        private bool IsPrivacySettingsTool(TestItem item)
        {
            return item.Tool.Id == ToolId;
        }

        private async Task LaunchPrivacySettingsAsync()
        {
            IsLaunchingPSA = true;
            // With nothing cached, tries a fresh lookup; if that also finds nothing the click does
            // nothing.
            _psaTool ??= GetHpPrivacySettingsTool();
            if (_psaTool == null)
            {
                IsLaunchingPSA = false;
                return;
            }

            // Awaited before any selection changes, so the tracking call completes before the run
            // starts.
            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Toolbox, new[] { ComponentIds.PrivacySettingsApplicationLinkButton }, ToolId.ToString());
            // Snapshot of every selected instance in groups with selected tests and items with
            // selected instances. The same objects are cleared now and set back after the run; for
            // example, two selected instances in one group are both deselected here and both
            // reselected once RunComponentTestsAsync returns.
            var runningInstances = TestState.DeviceTestGroups
                .Where(g => g.HasSelectedTests)
                .SelectMany(g => g.TestItems)
                .Where(t => t.HasSelectedInstances)
                .SelectMany(t => t.TestInstances)
                .Where(t => t.Selected)
                .ToList();
            runningInstances.ForEach(t => t.Selected = false);
            // Only the first selected group is cleared, and it is not reselected afterwards.
            var deviceGroup = TestState.DeviceTestGroups.FirstOrDefault(g => g.Selected);
            if (deviceGroup is not null)
            {
                deviceGroup.Selected = false;
            }

            // Marks the tool, its parent group and every instance as selected before passing the
            // tool alone to RunComponentTestsAsync.
            _psaTool.ParentGroup.Selected = true;
            _psaTool.Selected = true;
            foreach (var testInstance in _psaTool.TestInstances)
            {
                testInstance.Selected = true;
            }

            await TestState.RunComponentTestsAsync(
                JsRuntime,
                new List<TestItem> { _psaTool },
                SummaryDisplayOptions.SkipSummaryAndGoToLog
            );
            // Clears the parent group and instance flags set above, then restores the snapshot;
            // the tool item's own Selected flag is not reset here.
            _psaTool.ParentGroup.Selected = false;
            foreach (var testInstance in _psaTool.TestInstances)
            {
                testInstance.Selected = false;
            }

            runningInstances.ForEach(t => t.Selected = true);
            IsLaunchingPSA = false;
        }

        /// <summary>
        /// Chooses one of five outcomes in order: managed gives no output; no tool while refreshing
        /// gives an enabled loading link; no tool otherwise gives a disabled unavailable link; a
        /// running, selected tool gives a disabled loading link; otherwise the open link. Each
        /// branch uses its own sequence number range, so Blazor's diff treats a branch switch as
        /// new content rather than matching frames across branches.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            if (_hpPrivacySettings.IsManaged)
            {
                return;
            }

            // The refreshing check must come before the disabled branch, because
            // GetHpPrivacySettingsTool also returns null while refreshing.
            if (_psaTool is null)
            {
                if (TestState.RefreshingTools)
                {
                    __builder.OpenComponent<LinkButton>(0);
                    __builder.AddComponentParameter(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LaunchPrivacySettingsAsync));
                    __builder.AddComponentParameter(2, "Class", "privacy-settings-link");
                    __builder.AddComponentParameter(3, "TabIndex", GetTabIndex());
                    __builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderRefreshingContent);
                    __builder.CloseComponent();
                    return;
                }

                __builder.OpenComponent<LinkButton>(13);
                __builder.AddComponentParameter(14, "Disabled", true);
                __builder.AddComponentParameter(15, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LaunchPrivacySettingsAsync));
                __builder.AddComponentParameter(16, "Class", "privacy-settings-link");
                __builder.AddComponentParameter(17, "TabIndex", GetTabIndex());
                __builder.AddAttribute(18, "ChildContent", (RenderFragment)RenderNotAvailableContent);
                __builder.CloseComponent();
                return;
            }

            // Matches while a test run is in progress and the tool is marked selected, as during
            // LaunchPrivacySettingsAsync, which sets Selected before starting the run.
            if (TestState.TestsRunning && _psaTool.Selected)
            {
                __builder.OpenComponent<LinkButton>(27);
                __builder.AddComponentParameter(28, "Disabled", true);
                __builder.AddComponentParameter(29, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LaunchPrivacySettingsAsync));
                __builder.AddComponentParameter(30, "Class", "privacy-settings-link");
                __builder.AddComponentParameter(31, "TabIndex", GetTabIndex());
                __builder.AddAttribute(32, "ChildContent", (RenderFragment)RenderRunningContent);
                __builder.CloseComponent();
                return;
            }

            __builder.OpenComponent<LinkButton>(41);
            __builder.AddComponentParameter(42, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LaunchPrivacySettingsAsync));
            __builder.AddComponentParameter(43, "Class", "privacy-settings-link");
            __builder.AddComponentParameter(44, "TabIndex", GetTabIndex());
            __builder.AddAttribute(45, "ChildContent", (RenderFragment)RenderOpenContent);
            __builder.CloseComponent();
        }

        private int? GetTabIndex()
        {
            // Inside the side drawer, -1 takes the link out of the tab order while the drawer is
            // closed; on a page or dialog, while the open drawer covers it. Null leaves the default.
            return UiState.ShowSideDrawer == (SideDrawer is not null) ? null : -1;
        }

        /// <summary>
        /// Points the arrow toward the end of the reading direction: left in right-to-left layouts,
        /// right otherwise.
        /// </summary>
        private IconName GetArrowIcon()
        {
            return LocalizeContext.IsRTL ? IconName.ChevronLeft : IconName.ChevronRight;
        }

        /// <summary>
        /// Child content for the refreshing branch; its sequence numbers continue that branch's
        /// range, which starts at 0.
        /// </summary>
        private void RenderRefreshingContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(5, "span");
            builder.AddAttribute(6, "class", "link-text");
            builder.AddContent(7, SharedLocalizerService.Localized.LoadingWithEllipsis);
            builder.CloseElement();
            builder.AddMarkupContent(8, " ");
            builder.OpenComponent<Icon>(9);
            builder.AddComponentParameter(10, "Name", GetArrowIcon());
            builder.AddComponentParameter(11, "class", "link-icon");
            builder.AddComponentParameter(12, "Size", "small");
            builder.CloseComponent();
        }

        /// <summary>
        /// The extra unavailable class on the text is the only markup difference from the loading
        /// content besides the localized string.
        /// </summary>
        private void RenderNotAvailableContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(19, "span");
            builder.AddAttribute(20, "class", "link-text unavailable");
            builder.AddContent(21, SharedLocalizerService.Localized.NotAvailable);
            builder.CloseElement();
            builder.AddMarkupContent(22, " ");
            builder.OpenComponent<Icon>(23);
            builder.AddComponentParameter(24, "Name", GetArrowIcon());
            builder.AddComponentParameter(25, "class", "link-icon");
            builder.AddComponentParameter(26, "Size", "small");
            builder.CloseComponent();
        }

        /// <summary>
        /// Same markup as the refreshing content, with its own sequence range starting at 33 and a
        /// newline instead of a space as the separator.
        /// </summary>
        private void RenderRunningContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(33, "span");
            builder.AddAttribute(34, "class", "link-text");
            builder.AddContent(35, SharedLocalizerService.Localized.LoadingWithEllipsis);
            builder.CloseElement();
            builder.AddMarkupContent(36, "\n");
            builder.OpenComponent<Icon>(37);
            builder.AddComponentParameter(38, "Name", GetArrowIcon());
            builder.AddComponentParameter(39, "class", "link-icon");
            builder.AddComponentParameter(40, "Size", "small");
            builder.CloseComponent();
        }

        private void RenderOpenContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(46, "span");
            builder.AddAttribute(47, "class", "link-text");
            builder.AddContent(48, SharedLocalizerService.Localized.ButtonOpenPrivacySettings);
            builder.CloseElement();
            builder.AddMarkupContent(49, "\n");
            builder.OpenComponent<Icon>(50);
            builder.AddComponentParameter(51, "Name", GetArrowIcon());
            // The open class on the icon appears only in the enabled open state.
            builder.AddComponentParameter(52, "class", "link-icon open");
            builder.AddComponentParameter(53, "Size", "small");
            builder.CloseComponent();
        }
    }
}
