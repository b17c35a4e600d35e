/*
 * Renders the component-tests page: a title and instructions card, an offers card unless the
 * privacy settings are managed, a bulk-selection card in repair mode, and one DeviceGroupCard per
 * listed test group, or a loader while the groups are still null. Selection state lives on the
 * TestGroup and TestItem objects held by the injected TestState. GroupChanged and the bulk actions
 * change those objects in place. The page itself keeps only the settings and the dropdown value
 * that SetActionToApply records and Apply later dispatches on. OnInitializedAsync subscribes to
 * change events from the test state, the awaited settings, the privacy settings and the offers
 * service so each can trigger a re-render, and Dispose removes those handlers.
 */
namespace ZALRIRA.CommercialSkin.Pages {
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.JSInterop;
    using global::Localization;
    using ZALRIRA.CommercialSkin.Components.RelatedProductsComponents;
    using ZALRIRA.CommercialSkin.DisplayOption;
    using ZALRIRA.CommercialSkin.Models;
    using ZALRIRA.SharedLib.Interfaces.Services;
    using ZALRIRA.SharedLib.Interfaces.State;
    using ZALRIRA.SharedLib.Models.ComputerTestModels;
    using ZALRIRA.SharedLocalizer;
    using ZALRIRA.StandardComponents.ButtonComponents;
    using ZALRIRA.StandardComponents.CardComponents;
    using ZALRIRA.StandardComponents.IconComponents;
    using ZALRIRA.StandardComponents.LoaderComponents;
    using ToolFrameworkPackage;

    [Microsoft.AspNetCore.Components.RouteAttribute("/comp-tests")]
    public class ComponentTests : ComponentBase, IDisposable
    {
        #pragma warning disable 1998
        /// <summary>
        /// Builds the page from current state on every render, so every branch below is
        /// re-evaluated whenever StateHasChanged runs. The constant integers are Blazor sequence
        /// numbers used to diff successive renders, so each call site must keep its own fixed
        /// number.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(0);
            __builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(2, SharedLocalizerService.Localized.ComponentTests);
                __builder2.AddContent(3, " - ");
                __builder2.AddContent(4, SharedLocalizerService.Localized.AppTitle);
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(5, "\n");
            __builder.OpenElement(6, "div");
            __builder.AddAttribute(7, "class", "visible-checkbox-select-container");
            __builder.AddAttribute(8, StringTable.CachedText155());
            __builder.OpenComponent<ZALRIRA.StandardComponents.CardComponents.Card>(9);
            __builder.AddComponentParameter(10, StringTable.CachedText54(), StringTable.CachedText156());
            __builder.AddAttribute(11, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<ZALRIRA.StandardComponents.CardComponents.CardHeader>(12);
                __builder2.AddAttribute(13, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenElement(14, "div");
                    __builder3.AddAttribute(15, "class", "heading-3");
                    __builder3.AddAttribute(16, "align", "center");
                    __builder3.AddAttribute(17, StringTable.CachedText155());
                    __builder3.AddContent(18, SharedLocalizerService.Localized.ComponentTests);
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(19, "\n                    ");
                __builder2.OpenComponent<ZALRIRA.StandardComponents.CardComponents.CardBody>(20);
                __builder2.AddAttribute(21, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<ZALRIRA.StandardComponents.CardComponents.CardText>(22);
                    __builder3.AddComponentParameter(23, StringTable.CachedText54(), StringTable.CachedText162());
                    __builder3.AddAttribute(24, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(25, SharedLocalizerService.Localized.ComponentTestsInstructions1);
                        __builder4.AddMarkupContent(26, "<br>");
                        __builder4.AddContent(27, SharedLocalizerService.Localized.ComponentTestsInstructions2);
                    }
                    ));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(28, "\n");
            __builder.OpenElement(29, "div");
            __builder.AddAttribute(30, "class", "row container-spacer");
            __builder.AddAttribute(31, StringTable.CachedText155());
            // The offers card is left out entirely, not just hidden, while the privacy settings
            // report IsManaged; OnPrivacySettingsChanged re-renders so this check picks up
            // changes.
            if (!_hpPrivacySettings.IsManaged) {
                __builder.OpenComponent<ZALRIRA.CommercialSkin.Components.RelatedProductsComponents.OffersCard>(32);
                __builder.AddComponentParameter(33, StringTable.CachedText129(), Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                __builder.AddComponentParameter(34, "ButtonText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(SharedLocalizerService.Localized.ExploreHPOffers));
                __builder.AddComponentParameter(35, StringTable.CachedText131(), StringTable.CachedText158());
                __builder.AddComponentParameter(36, "RelatedProductButtonIcon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<ZALRIRA.StandardComponents.IconComponents.IconName>(IconName.TripleDots));
                __builder.CloseComponent();
            }
            // Null settings count as not being in repair mode, so the bulk-selection card stays
            // hidden until OnInitializedAsync has awaited the settings and RepairMode is true.
            if (_settings?.RepairMode ?? false) {
                __builder.OpenElement(37, "div");
                __builder.AddAttribute(38, StringTable.CachedText155());
                __builder.OpenComponent<ZALRIRA.StandardComponents.CardComponents.Card>(39);
                __builder.AddComponentParameter(40, StringTable.CachedText54(), StringTable.CachedText156());
                __builder.AddAttribute(41, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<ZALRIRA.StandardComponents.CardComponents.CardHeader>(42);
                    __builder2.AddAttribute(43, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.AddContent(44, SharedLocalizerService.Localized.SelectTests);
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(45, "\n                             ");
                    __builder2.OpenComponent<ZALRIRA.StandardComponents.CardComponents.CardBody>(46);
                    __builder2.AddAttribute(47, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.OpenComponent<ZALRIRA.StandardComponents.CardComponents.CardText>(48);
                        __builder3.AddAttribute(49, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.OpenElement(50, "div");
                            __builder4.AddAttribute(51, "class", StringTable.CachedText164());
                            __builder4.AddAttribute(52, StringTable.CachedText155());
                            __builder4.OpenElement(53, "select");
                            __builder4.AddAttribute(54, StringTable.CachedText65(), StringTable.CachedText166());
                            // Picking an option only records its value through SetActionToApply;
                            // nothing is selected until the Apply button is pressed.
                            __builder4.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(55, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, SetActionToApply));
                            __builder4.AddAttribute(56, StringTable.CachedText155());
                            __builder4.OpenElement(57, "option");
                            __builder4.AddAttribute(58, StringTable.CachedText167());
                            __builder4.AddAttribute(59, StringTable.CachedText170());
                            __builder4.AddAttribute(60, "value");
                            __builder4.AddAttribute(61, StringTable.CachedText155());
                            __builder4.AddContent(62, SharedLocalizerService.Localized.SelectAction);
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(63, "\n                                             ");
                            __builder4.OpenElement(64, "option");
                            __builder4.AddAttribute(65, "value", "SelectAll");
                            __builder4.AddAttribute(66, StringTable.CachedText155());
                            __builder4.AddContent(67, SharedLocalizerService.Localized.SelectAll);
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(68, "\n                                             ");
                            __builder4.OpenElement(69, "option");
                            __builder4.AddAttribute(70, "value", "DeselectAll");
                            __builder4.AddAttribute(71, StringTable.CachedText155());
                            __builder4.AddContent(72, SharedLocalizerService.Localized.DeselectAll);
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(73, "\n                                             ");
                            __builder4.OpenElement(74, "option");
                            __builder4.AddAttribute(75, "value", "SelectAllInteractive");
                            __builder4.AddAttribute(76, StringTable.CachedText155());
                            __builder4.AddContent(77, SharedLocalizerService.Localized.SelectAllInteractive);
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(78, "\n                                             ");
                            __builder4.OpenElement(79, "option");
                            __builder4.AddAttribute(80, "value", "SelectAllNonInteractive");
                            __builder4.AddAttribute(81, StringTable.CachedText155());
                            __builder4.AddContent(82, SharedLocalizerService.Localized.SelectAllNonInteractive);
                            __builder4.CloseElement();
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(83, "\n                                    ");
                            __builder4.OpenComponent<ZALRIRA.StandardComponents.ButtonComponents.Button>(84);
                            // Apply runs the recorded action. Because the callback is created with
                            // this page as receiver, Blazor re-renders the page after the handler
                            // returns, so the bulk actions need no StateHasChanged call of their
                            // own.
                            __builder4.AddComponentParameter(85, "OnClickEvent", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Apply));
                            __builder4.AddComponentParameter(86, "ButtonSize", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<ZALRIRA.StandardComponents.ButtonComponents.ButtonSize>(ButtonSize.Default));
                            __builder4.AddComponentParameter(87, "ButtonStyle", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<ZALRIRA.StandardComponents.ButtonComponents.ButtonStyle>(ButtonStyle.PrimaryOutline));
                            __builder4.AddAttribute(88, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(89, SharedLocalizerService.Localized.Apply);
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.CloseElement();
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    ));
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                __builder.CloseElement();
            }
            // A null group list means the tests are not loaded yet, so only the loader is shown
            // and no group cards are built.
            if (TestState.DeviceTestGroups == null) {
                __builder.OpenElement(90, "div");
                __builder.AddAttribute(91, "class", "row justify-content-center");
                __builder.AddAttribute(92, StringTable.CachedText155());
                __builder.OpenComponent<ZALRIRA.StandardComponents.LoaderComponents.Loader>(93);
                __builder.AddComponentParameter(94, "LoaderType", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<ZALRIRA.StandardComponents.LoaderComponents.LoaderType>(LoaderType.RotatingArc));
                __builder.AddComponentParameter(95, "BackgroundColor", StringTable.CachedText62());
                __builder.AddComponentParameter(96, "TextColor", StringTable.CachedText141());
                __builder.AddComponentParameter(97, "TextToDisplay", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(SharedLocalizerService.Localized.InitializingDiagnostics));
                __builder.AddComponentParameter(98, "LoaderAlignment", StringTable.CachedText145());
                __builder.AddComponentParameter(99, "LoaderSize", StringTable.CachedText147());
                __builder.CloseComponent();
                __builder.CloseElement();
            }
            else {
                // Groups whose GroupEnum is in ITestState.ExcludedToolsFromLists are never listed;
                // the bulk actions apply the same filter, so they only touch groups that are
                // shown.
                var groups = TestState.DeviceTestGroups.Where(t => !ZALRIRA.SharedLib.Interfaces.State.ITestState.ExcludedToolsFromLists.Contains(t.ToolGroup.GroupEnum));
                // Outside repair mode, including while settings are still null, groups flagged
                // RepairMode are also hidden; in repair mode every non-excluded group is listed.
                if (_settings is null || !_settings.RepairMode) {
                    groups = groups.Where(t => t.ToolGroup.RepairMode is false);
                }
                // ToList takes a snapshot of the filtered sequence before the cards are built, so
                // the filters run once per render.
                foreach (var group in groups.ToList()) {
                    __builder.OpenComponent<ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents.DeviceGroupCard>(100);
                    __builder.AddComponentParameter(101, "Group", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<ZALRIRA.SharedLib.Models.ComputerTestModels.TestGroup>(group));
                    __builder.AddComponentParameter(102, StringTable.CachedText129(), Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(group.Selected));
                    // Each card reports selection changes back through GroupChanged, which may
                    // clear other groups' Selected flags and re-render so their cards update.
                    __builder.AddComponentParameter(103, "SelectedChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<ZALRIRA.SharedLib.Models.ComputerTestModels.TestGroup>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<ZALRIRA.SharedLib.Models.ComputerTestModels.TestGroup>(this, GroupChanged)));
                    __builder.CloseComponent();
                }
                // While tools are refreshing, the loader appears below the existing group cards
                // instead of replacing them.
                if (TestState.RefreshingTools) {
                    __builder.OpenElement(104, "div");
                    __builder.AddAttribute(105, "class", "row justify-content-center");
                    __builder.AddAttribute(106, StringTable.CachedText155());
                    __builder.OpenComponent<ZALRIRA.StandardComponents.LoaderComponents.Loader>(107);
                    __builder.AddComponentParameter(108, "LoaderType", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<ZALRIRA.StandardComponents.LoaderComponents.LoaderType>(LoaderType.RotatingArc));
                    __builder.AddComponentParameter(109, "BackgroundColor", StringTable.CachedText62());
                    __builder.AddComponentParameter(110, "TextColor", StringTable.CachedText141());
                    __builder.AddComponentParameter(111, "TextToDisplay", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(SharedLocalizerService.Localized.InitializingDiagnostics));
                    __builder.AddComponentParameter(112, "LoaderAlignment", StringTable.CachedText145());
                    __builder.AddComponentParameter(113, "LoaderSize", StringTable.CachedText147());
                    __builder.CloseComponent();
                    __builder.CloseElement();
                }
            }
            __builder.CloseElement();
            __builder.CloseElement();
        }
        #pragma warning restore 1998

    /// <summary>
    /// Holds the value of the last dropdown option chosen; Apply matches it against the option
    /// names, and an empty value matches no action.
    /// </summary>
    private string SelectionAction = string.Empty;
    /// <summary>
    /// Null until OnInitializedAsync finishes awaiting SettingsBgInit.Instance; render code, event
    /// handlers and Dispose all allow for that.
    /// </summary>
    private global::Interfaces.ISettings _settings;

    [Inject] private ZALRIRA.SharedLib.Interfaces.State.ITestState TestState { get; set; }

    [Inject] private BackgroundInit<global::Interfaces.ISettings> SettingsBgInit { get; set; }
    
    [Inject] private IRelatedProductsService _relatedProductsService { get; set; }
    
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject] private IHpPrivacySettings _hpPrivacySettings { get; set; }
    
    [Inject] private ILocalizeContext LocalizeContext { get; set; }
    
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; }

    /// <summary>
    /// Sets one test item and all of its instances to the same selection state. ShowInstances
    /// changes only for items that have instances and is true only when both flags are true, so
    /// (tool, false, true) still collapses the instance list. Items without instances keep whatever
    /// ShowInstances they had.
    /// </summary>
    private static void ConfigureSingleTestItem(ZALRIRA.SharedLib.Models.ComputerTestModels.TestItem tool, bool selected, bool showInstances) {
        tool.Selected = selected;
        if (tool.HasInstances) {
            tool.ShowInstances = showInstances && selected;
        }

        // Instances always follow the item's Selected value, so a group's HasSelectedInstances
        // checks later reflect this call.
        foreach (var instance in tool.TestInstances) {
            instance.Selected = selected;
        }
    }

    /// <summary>
    /// TestState is subscribed before the await so its changes are tracked at once. The settings,
    /// privacy and offers subscriptions only happen once the settings instance has been awaited.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        TestState.PropertyChanged += OnPropertyChanged;
        // The page renders before this await completes, which is why _settings is null-checked
        // wherever it is read.
        _settings = await SettingsBgInit.Instance;
        _settings.PropertyChanged += OnPropertyChanged;
        
        _hpPrivacySettings.PrivacySettingsChanged += OnPrivacySettingsChanged;
        _relatedProductsService.OffersChanged += OnOffersChanged;
    }
    
    
    /// <summary>
    /// Change events may be raised outside the renderer's context, so the re-render request is
    /// passed through InvokeAsync rather than calling StateHasChanged directly. This handler serves
    /// both TestState and the settings.
    /// </summary>
    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e) =>
        InvokeAsync(new Action(StateHasChanged));
    
    /// <summary>
    /// The offers and privacy handlers are async void because the event signatures return void;
    /// they await the marshalled re-render so the offers card and the IsManaged check are
    /// refreshed.
    /// </summary>
    private async void OnOffersChanged(object sender, EventArgs e) =>
        await InvokeAsync(new Action(StateHasChanged));
    
    private async void OnPrivacySettingsChanged(object sender, EventArgs e) =>
        await InvokeAsync(new Action(StateHasChanged));
    
    
    /// <summary>
    /// Removes every handler added in OnInitializedAsync so the shared services stop holding a
    /// reference to this page after it leaves.
    /// </summary>
    public void Dispose()
    {
        TestState.PropertyChanged -= OnPropertyChanged;
        // _settings is still null if the page is disposed before the settings await finished, in
        // which case its handler was never attached.
        if (_settings is not null) {
            _settings.PropertyChanged -= OnPropertyChanged;
        }
        _hpPrivacySettings.PrivacySettingsChanged -= OnPrivacySettingsChanged;
        _relatedProductsService.OffersChanged -= OnOffersChanged;
    }
    
    /// <summary>
    /// Runs after a DeviceGroupCard has changed the group's Selected flag, so group.Selected
    /// already holds the new value. Nothing happens while the group list is null.
    /// </summary>
    private async Task GroupChanged(TestGroup group) {
        if (TestState.DeviceTestGroups is not null) {
            // Records the click with the group's enum and its new Selected value before any other
            // group is changed.
            await EventTrackerService.TrackGeneralClick(ZALRIRA.SharedLib.Enums.ApplicationArea.DeviceCheck, new[] { $"{StringTable.CachedText310()}{group.ToolGroup.GroupEnum}{StringTable.CachedText311()}{group.Selected}" }, StringTable.CachedText312());
            // With settings loaded and repair mode off, selecting one group clears Selected on
            // every other group in TestState, including groups hidden from the list. Only one
            // group stays selected, and deselecting a group leaves the others alone. In repair
            // mode, or while settings are null, any number of groups may be selected.
            if (group.Selected && _settings?.RepairMode == false) {
                foreach (var groupToChange in TestState.DeviceTestGroups.Where(t => t != group)) {
                    groupToChange.Selected = false;
                }
            }

            // Re-renders so the cards of the groups cleared above show their new state.
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Dispatches on the recorded dropdown value. The nameof cases yield the same strings as the
    /// option values in the markup, so choosing "SelectAllInteractive" runs
    /// ApplyActionSelectAllInteractive. The placeholder option's value, or no choice yet, matches
    /// no case and does nothing.
    /// </summary>
    private void Apply(MouseEventArgs m) {
        switch (SelectionAction) {
            case nameof(SelectSingleOption.SelectAll):
                ApplyActionSelectAll(); break;
            case nameof(SelectSingleOption.DeselectAll):
                DeselectAllTestGroups(); break;
            case nameof(SelectSingleOption.SelectAllInteractive):
                ApplyActionSelectAllInteractive(); break;
            case nameof(SelectSingleOption.SelectAllNonInteractive):
                ApplyActionSelectAllNonInteractive(); break;
        }
    }

    /// <summary>
    /// A null event value is stored as an empty string so Apply always switches on a non-null
    /// string.
    /// </summary>
    private void SetActionToApply(ChangeEventArgs e) {
        var selected = e.Value?.ToString();
        SelectionAction = selected ?? string.Empty;
    }

    /// <summary>
    /// Clears every listed group first, then selects only items whose Tool is not an
    /// InteractiveTestBase, so the result does not depend on earlier choices. The method returns
    /// early only when settings are loaded and repair mode is off.
    /// </summary>
    private void ApplyActionSelectAllNonInteractive() {
        if (_settings?.RepairMode == false) return;
        if (TestState.DeviceTestGroups is not null) {
            DeselectAllTestGroups();
            var groups = TestState.DeviceTestGroups
                .Where(t => !ZALRIRA.SharedLib.Interfaces.State.ITestState.ExcludedToolsFromLists.Contains(t.ToolGroup.GroupEnum));
            foreach(var group in groups) {
                // Only matching items are passed to ConfigureSingleTestItem; interactive items
                // keep the deselected state set by DeselectAllTestGroups above.
                group.TestItems.ForEach(t => {
                    if (t.Tool is not InteractiveTestBase) {
                        ConfigureSingleTestItem(t, true, true);
                    }
                });
                // A group's Selected flag comes from its items' HasSelectedInstances, so a group
                // holding only interactive items ends up deselected.
                group.Selected = group.TestItems.Any(t => t.HasSelectedInstances);
            }
        }
    }

    /// <summary>
    /// Mirror of ApplyActionSelectAllNonInteractive: it clears all listed groups, then selects only
    /// items whose Tool is an InteractiveTestBase, with the same early return.
    /// </summary>
    private void ApplyActionSelectAllInteractive() {
        if (_settings?.RepairMode == false) return;
        if (TestState.DeviceTestGroups is not null) {
            DeselectAllTestGroups();
            var groups = TestState.DeviceTestGroups
                .Where(t => !ZALRIRA.SharedLib.Interfaces.State.ITestState.ExcludedToolsFromLists.Contains(t.ToolGroup.GroupEnum));
            foreach(var group in groups) {
                group.TestItems.ForEach(t => {
                    if (t.Tool is InteractiveTestBase) {
                        ConfigureSingleTestItem(t, true, true);
                    }
                });
                // Recomputed from HasSelectedInstances, so a group with no interactive items ends
                // up deselected. For example, a group with one interactive item that has selected
                // instances ends up selected.
                group.Selected = group.TestItems.Any(t => t.HasSelectedInstances);
            }
        }
    }

    /// <summary>
    /// Selects every item in every listed group. No deselect pass is needed first, because every
    /// item is overwritten with selected and ShowInstances set for items that have instances.
    /// </summary>
    private void ApplyActionSelectAll() {
        if (_settings?.RepairMode == false) return;
        if (TestState.DeviceTestGroups is not null) {
            var groups = TestState.DeviceTestGroups
                .Where(t => !ZALRIRA.SharedLib.Interfaces.State.ITestState.ExcludedToolsFromLists.Contains(t.ToolGroup.GroupEnum));
            foreach(var group in groups) {
                group.TestItems.ForEach(t => ConfigureSingleTestItem(t, true, true));
                // Group selection is derived from the items rather than forced to true, so it
                // follows whatever HasSelectedInstances reports after every item was configured.
                group.Selected = group.TestItems.Any(t => t.HasSelectedInstances);
            }
        }
    }

    /// <summary>
    /// Clears Selected on each listed group and, through ConfigureSingleTestItem with false, on
    /// every item and instance, which also collapses instance lists. Excluded groups are not
    /// touched. The two select-subset actions call this first.
    /// </summary>
    private void DeselectAllTestGroups() {
        // Returns early only when settings are loaded and repair mode is off; when called from the
        // other bulk actions, that case has already returned.
        if (_settings?.RepairMode == false) return;
        if (TestState.DeviceTestGroups is not null) {
            var groups = TestState.DeviceTestGroups
                .Where(t => !ZALRIRA.SharedLib.Interfaces.State.ITestState.ExcludedToolsFromLists.Contains(t.ToolGroup.GroupEnum));
            foreach (var group in groups) {
                group.Selected = false;
                group.TestItems.ForEach(a => {
                    ConfigureSingleTestItem(a, false, false);
                });
            }
        }
    }
    }
}
