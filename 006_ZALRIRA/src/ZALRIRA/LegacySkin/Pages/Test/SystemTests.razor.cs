/*
 * Runs the /systemTests page: it waits for background system discovery, resets the test service,
 * collects the director's view tool groups and selects the first one. Selecting a view builds its
 * instruction text, resets the per-key instruction toggles and refills selectedTests with the
 * duration of each key in its tools. AggregateState rolls up the states of all loaded contexts for
 * one tool, and GetTestID maps the selected view's name to a fixed identifier string.
 */
using ZALRIRA.LegacySkin.Custom;
using ZALRIRA.LegacySkin.Shared;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Pages.Test;

[Route("/systemTests")]
public partial class SystemTests : TestPageBase
{
    [Inject]
    BackgroundInit<ISystemDiscovery> SystemDiscovery { get; set; }

    [Inject]
    TestService TestService { get; set; }

    [Inject]
    IDirector Director { get; set; }

    [Inject]
    IToolFramework Framework { get; set; }

    [Inject]
    ViewModel model { get; set; }

    [Inject]
    SharedLocalizerContext.LocalizedContent Localizer { get; set; }

    [Inject]
    NavigationManager NavigationManager { get; set; }

    List<IToolGroup> testViews = new List<IToolGroup>();
    IToolGroup? selectedTestView;
    string selectedViewInstructions = string.Empty;

    /// <summary>
    /// Rebuilt with every flag false on each selection; ToggleInstructionsShown reads before
    /// writing, so the key must already be present.
    /// </summary>
    Dictionary<ToolContextKey, bool> IsInstructionsShown { get; set; } = new Dictionary<ToolContextKey, bool>();

    void ToggleInstructionsShown(ToolContextKey key)
    {
        IsInstructionsShown[key] = !IsInstructionsShown[key];
    }

    /// <summary>
    /// Checks the states of every loaded context whose tool has this Id in priority order: Failed,
    /// then Cancelled or Error (both reported as Cancelled), then Warning. For example, {Passed,
    /// NotRun} gives NotRun, an empty list passes the All check and gives Passed, and any other mix
    /// falls through to Warning.
    /// </summary>
    State AggregateState(ITool tool)
    {
        var states = Framework
          .ToolLoader
          .ToolContextDictionary
          .Values
          .Where(x => x.Tool.Id == tool.Id)
          .Select(x => x.State)
          .ToList();

        if (states.Any(s => s == State.Failed))
            return State.Failed;

        if (states.Any(s => s == State.Cancelled || s == State.Error))
            return State.Cancelled;

        if (states.Any(s => s == State.Warning))
            return State.Warning;

        if (states.All(s => s == State.Passed))
            return State.Passed;

        if (states.Any(s => s == State.NotRun))
            return State.NotRun;

        return State.Warning;
    }

    /// <summary>
    /// Only the fast and extensive views set instructions, so any other view keeps the previous
    /// text; parts are joined with &lt;br&gt; for markup rendering.
    /// </summary>
    void SelectTestView(IToolGroup viewToSelect)
    {
        if (viewToSelect.LocalizedName == Localizer.SystemFastTest)
        {
            selectedViewInstructions = Localizer.FastTestHelpMessage + "<br>" +
                Localizer.FollowingTestsWillBePerformed;
        }
        else if (viewToSelect.LocalizedName == Localizer.SystemExtensiveTest)
        {
            selectedViewInstructions = Localizer.ExtensiveTestHelpMessage + "<br>" +
                Localizer.ExtensiveTestDescription2 + "<br>" +
                Localizer.ExtensiveTestShortDescription_Legacy + "<br>" +
                Localizer.EnsureSleepModeIsDisabled + "<br>" +
                Localizer.FollowingTestsWillBePerformed;
        }

        IsInstructionsShown = viewToSelect.Keys.ToDictionary(x => x, x => false);
        selectedTestView = viewToSelect;
        // Leaves exactly the selected view's keys, each mapped to its tool's Duration; Add throws
        // if two tools share a key.
        selectedTests.Clear();
        if (viewToSelect != null)
        {
            viewToSelect.Tools.ForEach(x => 
            {
                x.Tool.Keys.ForEach(y => 
                {
                    selectedTests.Add(y, x.Duration);
                });
            });
        }
    }

    /// <summary>
    /// Discovery must finish before the director's groups are read, and First throws if no group is
    /// a view.
    /// </summary>
    protected async Task ComponentLoad()
    {
        IsLoading = true;
        await SystemDiscovery.Instance;
        IsLoading = false;
        selectedTests = new Dictionary<ToolContextKey, TimeSpan>();
        TestService.Reset();
        testViews = Director.ToolGroups().Where(x => x.IsView).ToList();
        SelectTestView(testViews.First());
    }

    protected override async Task OnInitializedAsync()
    {
        await this.ComponentLoad();
        await base.OnInitializedAsync();
    }

    /// <summary>
    /// Matches on localized names, plus one literal name that reuses the fast-test identifier;
    /// returns empty while loading or when nothing matches.
    /// </summary>
    string GetTestID()
    {
        if (testViews == null || testViews.Count < 1)
            return ""; // initializing

        var viewName = this.selectedTestView?.LocalizedName;

        if (viewName == Localizer.SystemFastTest)
        {
            // Legacy Semantics, is hard coded in Legacy
            return "FA5D0000-5150-DE5D-0000-000000000000";
        }

        if (viewName == Localizer.SystemExtensiveTest)
        {
            // Legacy Semantics, is hard coded in Legacy
            return "E8DD0000-5150-DE5D-0000-000000000000";
        }

        if (viewName == "Pass non interactive")
        {
            // Custom Tests
            return "FA5D0000-5150-DE5D-0000-000000000000";
        }

        return "";
    }
}
