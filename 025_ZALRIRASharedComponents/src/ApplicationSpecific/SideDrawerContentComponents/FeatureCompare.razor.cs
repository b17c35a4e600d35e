/*
 * Coordinates a software tab and a hardware tab inside a compare view and reports their combined
 * state to the parent component. Each child tab registers itself through a ready callback. After
 * that, staging, commit, revert, navigation and description calls are forwarded to the registered
 * tabs. Their pending-change and selection flags are combined with OR and raised through the
 * EventCallback parameters. Warning codes are cached when saving and cleared on revert, reset or
 * an explicit clear. Hiding the component resets its view state but keeps the tab references.
 */
namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLib.Interfaces.Services;

public partial class FeatureCompare : ComponentBase
{
    /// <summary>
    /// Picks which child receives staging and change-navigation calls, and which child's selection
    /// counts for MarkAsDefaultForSelectedAsync. Reset sets it back to Software.
    /// </summary>
    private CompareTab _activeCompareTab = CompareTab.Software;
    private bool _showFullDetails;
    private bool _showChanges;
    private bool _softwareHasChanges;
    private bool _hardwareHasChanges;
    private bool _softwareAllStaged;
    private bool _hardwareAllStaged;
    private bool _softwareHasSelections;
    private bool _hardwareHasSelections;
    private bool _prevIsVisible;
    private bool _showOriginal;
    private bool _selectAll;
    /// <summary>
    /// Assigned only by OnSoftwareTabReady and OnHardwareTabReady. Until then these are null
    /// despite the null! initializers, which is why every use is null-checked.
    /// </summary>
    private SoftwareTab _softwareTab = null!;
    private HardwareTab _hardwareTab = null!;
    /// <summary>
    /// -1 means no change has been visited yet, so the first Next lands on index 0. Switching tabs
    /// sets it back to -1.
    /// </summary>
    private int _changeNavIndex = -1;
    /// <summary>
    /// Filled by SavePendingChangesAsync and cleared by RevertPendingChangesAsync, Reset and
    /// ClearCachedWarningCode. While a field is null, the getters rebuild that code from the tab's
    /// current pending sections.
    /// </summary>
    private string? _cachedHardwareWarningCode;
    private string? _cachedSoftwareWarningCode;

    [Parameter]
    public bool IsVisible { get; set; }

    /// <summary>
    /// The current compare mode.
    /// </summary>
    [Parameter]
    public CompareMode Mode { get; set; }

    /// <summary>
    /// Whether this modal was opened for a repair check. Drives repair-only UI
    /// like the "Show full details" toggle.
    /// </summary>
    [Parameter]
    public bool IsRepairMode { get; set; }

    [Parameter]
    public EventCallback<bool> HasAnySelectionsChanged { get; set; }

    [Parameter]
    public EventCallback<bool> HasPendingChangesChanged { get; set; }

    [Parameter]
    public EventCallback<bool> IsOriginalModeChanged { get; set; }

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private ZALRIRA.SharedLib.Interfaces.State.IUiState UiState { get; set; } = null!;

    [Inject]
    private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    /// <summary>
    /// Original while the local _showOriginal toggle is on, otherwise whatever the Mode parameter
    /// says.
    /// </summary>
    private CompareMode EffectiveMode => _showOriginal ? CompareMode.Original : Mode;

    /// <summary>
    /// False until a tab registers, so the parent sees no pending changes before the children
    /// exist.
    /// </summary>
    public bool HasPendingChanges =>
        (_softwareTab?.HasPendingChanges ?? false) ||
        (_hardwareTab?.HasPendingChanges ?? false);

    protected override void OnParametersSet()
    {
        // Only a visible-to-hidden transition resets. Because _prevIsVisible keeps the last
        // parameter value, further parameter sets while hidden do not reset again.
        if (_prevIsVisible && !IsVisible)
        {
            Reset();
        }
        _prevIsVisible = IsVisible;
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Raised after every render so the parent also learns of child-tab changes that never
        // passed through HandleChangesChanged.
        await HasPendingChangesChanged.InvokeAsync(HasPendingChanges);

        var currentEffective = EffectiveMode;
        // Fires only when the effective mode differs from the last reported one. The field starts
        // at the enum's default value, so the first render reports only if the mode differs from
        // that.
        if (currentEffective != _prevEffectiveMode)
        {
            _prevEffectiveMode = currentEffective;
            await IsOriginalModeChanged.InvokeAsync(currentEffective == CompareMode.Original);
        }
    }

    /// <summary>
    /// Shared by OnAfterRenderAsync and HandleChangesChanged so a mode change is reported once,
    /// whichever of them sees it first.
    /// </summary>
    private CompareMode _prevEffectiveMode;

    /// <summary>
    /// Tab references and _prevIsVisible are left alone. Setting _prevEffectiveMode to Standard
    /// means the next render reports again if the effective mode is anything else.
    /// </summary>
    private void Reset()
    {
        _activeCompareTab = CompareTab.Software;
        _showFullDetails = false;
        _showChanges = false;
        _softwareHasChanges = false;
        _hardwareHasChanges = false;
        _softwareAllStaged = false;
        _hardwareAllStaged = false;
        _softwareHasSelections = false;
        _hardwareHasSelections = false;
        _showOriginal = false;
        _selectAll = false;
        _changeNavIndex = -1;
        _cachedHardwareWarningCode = null;
        _cachedSoftwareWarningCode = null;
        _prevEffectiveMode = CompareMode.Standard;
    }

    private void HandleSoftwareChangesChanged(bool value)
    {
        _softwareHasChanges = value;
        // True only when the tab reports no unstaged changes yet still holds pending ones. For
        // example, value false with HasPendingChanges true gives true, while value true always
        // gives false.
        _softwareAllStaged = !value && (_softwareTab?.HasPendingChanges ?? false);
        StateHasChanged();
    }

    private void HandleHardwareChangesChanged(bool value)
    {
        _hardwareHasChanges = value;
        _hardwareAllStaged = !value && (_hardwareTab?.HasPendingChanges ?? false);
        StateHasChanged();
    }

    private async Task HandleSoftwareSelectionChanged(bool hasSelections)
    {
        _softwareHasSelections = hasSelections;
        // The parent receives the OR of both tabs, so clearing one tab's selection still reports
        // true while the other tab has selections.
        await HasAnySelectionsChanged.InvokeAsync(_softwareHasSelections || _hardwareHasSelections);
    }

    private async Task HandleHardwareSelectionChanged(bool hasSelections)
    {
        _hardwareHasSelections = hasSelections;
        await HasAnySelectionsChanged.InvokeAsync(_softwareHasSelections || _hardwareHasSelections);
    }

    public async Task MarkAsDefaultForSelectedAsync()
    {
        // Only the active tab is staged, and only when it has selections. HandleChangesChanged
        // still runs either way and refreshes the flags from the tabs.
        if (_activeCompareTab == CompareTab.Software && _softwareTab is not null && _softwareHasSelections)
            await _softwareTab.StageBaselineForSelectedAsync();

        if (_activeCompareTab == CompareTab.Hardware && _hardwareTab is not null && _hardwareHasSelections)
            await _hardwareTab.StageBaselineForSelectedAsync();

        await HandleChangesChanged();
    }

    /// <summary>
    /// Commits all pending changes from both tabs.
    /// </summary>
    public async Task SavePendingChangesAsync()
    {
        // Built before committing, from the pending section names, so the warning getters still
        // return these codes after the commit. A missing tab passes null to the builder.
        _cachedHardwareWarningCode = SystemProfileWarningCode.BuildHardwareCode(_hardwareTab?.GetPendingSectionNames());
        _cachedSoftwareWarningCode = SystemProfileWarningCode.BuildSoftwareCode(_softwareTab?.GetPendingSectionNames());

        if (_softwareTab is not null && _softwareTab.HasPendingChanges)
            await _softwareTab.CommitPendingChangesAsync();

        if (_hardwareTab is not null && _hardwareTab.HasPendingChanges)
            await _hardwareTab.CommitPendingChangesAsync();

        // After commit nothing is staged, so both flags are cleared before the parent is notified.
        _softwareAllStaged = false;
        _hardwareAllStaged = false;

        await HandleChangesChanged();
    }

    /// <summary>
    /// Returns a combined warning code based on which compare cards have pending changes.
    /// </summary>
    public string GetCombinedWarningCode()
    {
        // A cached code from the last save takes precedence; otherwise each side is computed live
        // from the tab's pending sections.
        var hardware = _cachedHardwareWarningCode ?? SystemProfileWarningCode.BuildHardwareCode(_hardwareTab?.GetPendingSectionNames());
        var software = _cachedSoftwareWarningCode ?? SystemProfileWarningCode.BuildSoftwareCode(_softwareTab?.GetPendingSectionNames());
        return SystemProfileWarningCode.CombineWarningCodes(hardware, software);
    }

    public string GetHardwareWarningCode()
    {
        return _cachedHardwareWarningCode ?? SystemProfileWarningCode.BuildHardwareCode(_hardwareTab?.GetPendingSectionNames());
    }

    public string GetSoftwareWarningCode()
    {
        return _cachedSoftwareWarningCode ?? SystemProfileWarningCode.BuildSoftwareCode(_softwareTab?.GetPendingSectionNames());
    }

    private async Task HandleTabSelectAllChanged(bool selectAll)
    {
        _selectAll = selectAll;
        // Dispatched through InvokeAsync because the child tab may raise this outside the
        // renderer's context.
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Lets the parent drop codes kept from the last save, so later getter calls rebuild them from
    /// the tabs.
    /// </summary>
    public void ClearCachedWarningCode()
    {
        _cachedHardwareWarningCode = null;
        _cachedSoftwareWarningCode = null;
    }

    /// <summary>
    /// Reverts all pending changes from both tabs, restoring the compare cards
    /// to their current (original) state.
    /// </summary>
    public async Task RevertPendingChangesAsync()
    {
        // Cleared first so the warning getters reflect the reverted tabs rather than the last
        // save.
        _cachedHardwareWarningCode = null;
        _cachedSoftwareWarningCode = null;

        if (_softwareTab is not null && _softwareTab.HasPendingChanges)
            await _softwareTab.RevertPendingChangesAsync();

        if (_hardwareTab is not null && _hardwareTab.HasPendingChanges)
            await _hardwareTab.RevertPendingChangesAsync();

        // Clear staged flags so export/save button consumers reset properly.
        _softwareAllStaged = false;
        _hardwareAllStaged = false;

        await HandleChangesChanged();
    }

    private async Task HandleChangesChanged()
    {
        // Recomputed from the tabs' selected keys instead of relying on earlier events. With a
        // null tab, the lifted comparison of null against 0 yields false.
        _softwareHasSelections = _softwareTab?.GetSelectedSectionKeys().Count > 0;
        _hardwareHasSelections = _hardwareTab?.GetSelectedSectionKeys().Count > 0;
        await HasAnySelectionsChanged.InvokeAsync(_softwareHasSelections || _hardwareHasSelections);
        // Sends selection first, then pending state, then any effective-mode change.
        await HasPendingChangesChanged.InvokeAsync(HasPendingChanges);

        var currentEffective = EffectiveMode;
        if (currentEffective != _prevEffectiveMode)
        {
            _prevEffectiveMode = currentEffective;
            await IsOriginalModeChanged.InvokeAsync(currentEffective == CompareMode.Original);
        }
    }

    #region Change Navigation
    /// <summary>
    /// Returns a formatted description of the pending hardware changes, suitable for export/copy.
    /// </summary>
    public string GetHardwareChangeDescription()
    {
        var allDescriptions = new List<string>();

        if (_hardwareTab is not null)
            allDescriptions.AddRange(_hardwareTab.GetChangeDescriptions());

        return FormatChangeDescriptions(allDescriptions);
    }

    public string GetSoftwareChangeDescription()
    {
        var allDescriptions = new List<string>();

        if (_softwareTab is not null)
            allDescriptions.AddRange(_softwareTab.GetChangeDescriptions());

        return FormatChangeDescriptions(allDescriptions);
    }

    /// <summary>
    /// Returns a formatted description of the pending software and hardware changes together.
    /// </summary>
    public string GetCombinedChangeDescription()
    {
        var allDescriptions = new List<string>();

        if (_softwareTab is not null)
            allDescriptions.AddRange(_softwareTab.GetChangeDescriptions());

        if (_hardwareTab is not null)
            allDescriptions.AddRange(_hardwareTab.GetChangeDescriptions());

        return FormatChangeDescriptions(allDescriptions);
    }

    private async Task NavigateToChange(NavDirection direction)
    {
        // Keys come from the active tab only. A tab that hasn't registered yields null, and the
        // method returns without moving.
        var activeKeys = _activeCompareTab == CompareTab.Software
            ? _softwareTab?.GetChangedSectionKeys()
            : _hardwareTab?.GetChangedSectionKeys();

        if (activeKeys is null || activeKeys.Count == 0) return;

        // Wraps in both directions, and adding Count keeps the dividend from going below -1. With
        // 3 keys, Next from 2 gives 0, Prev from 0 gives (0-1+3)%3 = 2, and Prev from -1 gives 1.
        _changeNavIndex = direction == NavDirection.Next
            ? (_changeNavIndex + 1) % activeKeys.Count
            : (_changeNavIndex - 1 + activeKeys.Count) % activeKeys.Count;

        var targetSection = activeKeys[_changeNavIndex];

        // The same tab that supplied the keys is asked to scroll, so the index always refers to
        // its own list.
        if (_activeCompareTab == CompareTab.Software && _softwareTab is not null)
            await _softwareTab.NavigateToSectionAsync(targetSection);
        else if (_activeCompareTab == CompareTab.Hardware && _hardwareTab is not null)
            await _hardwareTab.NavigateToSectionAsync(targetSection);
    }

    private static string FormatChangeDescriptions(List<string> descriptions)
    {
        // An empty list yields the localized no-changes text rather than an empty string.
        if (descriptions.Count == 0)
        {
            return ZALRIRA.SharedComponents.SharedLocalizer.Localized.NoChangesToExport;
        }

        var sb = new System.Text.StringBuilder();

        // Each entry gets the localized Change label and a 1-based number, with newlines only
        // between entries. Two entries "a" and "b" give "Change 1: a", a newline, then "Change 2:
        // b", with no trailing newline.
        for (var i = 0; i < descriptions.Count; i++)
        {
            sb.Append($"{ZALRIRA.SharedComponents.SharedLocalizer.Localized.Change} {i + 1}: {descriptions[i]}");
            if (i < descriptions.Count - 1)
            {
                sb.AppendLine();
            }
        }

        return sb.ToString();
    }
    #endregion

    #region Tab Handling
    private enum NavDirection
    {
        Prev,
        Next
    }

    private enum CompareTab
    {
        Software,
        Hardware
    }

    private Task HandleSelectAllChanged(ChangeEventArgs e)
    {
        // Only a boxed true turns select-all on; null or any other value turns it off.
        _selectAll = e.Value is true;
        return InvokeAsync(StateHasChanged);
    }

    private Task ActivateTab(CompareTab tab)
    {
        // Switching tabs clears select-all and the navigation index, because the index referred to
        // the other tab's key list. Re-activating the current tab keeps both.
        if (_activeCompareTab != tab)
        {
            _selectAll = false;
            _changeNavIndex = -1;
        }
        _activeCompareTab = tab;
        return InvokeAsync(StateHasChanged);
    }

    private Task HandleTabKey(KeyboardEventArgs e, CompareTab tab)
    {
        // Only Enter activates the tab; every other key returns a completed task with no state
        // change.
        if (e.Key == ZALRIRA.SharedLib.PublicConstants.Keys.Enter)
        {
            return ActivateTab(tab);
        }
        return Task.CompletedTask;
    }

    private Task ActivateSoftware()
        => ActivateTab(CompareTab.Software);

    private Task HandleSoftwareKeyDown(KeyboardEventArgs e)
        => HandleTabKey(e, CompareTab.Software);

    private Task ActivateHardware()
        => ActivateTab(CompareTab.Hardware);

    private Task HandleHardwareKeyDown(KeyboardEventArgs e)
        => HandleTabKey(e, CompareTab.Hardware);

    private Task PrevChange(MouseEventArgs _)
        => NavigateToChange(NavDirection.Prev);

    private void PrevChangeIcon(RenderTreeBuilder builder)
    {
        // Hand-built render fragment with fixed sequence numbers 94–96. In RTL layouts the arrow
        // flips so Prev points toward the reading start.
        builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(94);
        builder.AddComponentParameter(95, nameof(ZALRIRA.StandardComponents.IconComponents.Icon.Name),
            LocalizeContext.IsRTL ? ZALRIRA.StandardComponents.IconComponents.IconName.ArrowRight : ZALRIRA.StandardComponents.IconComponents.IconName.ArrowLeft);
        builder.AddComponentParameter(96, "width", "18");
        builder.CloseComponent();
    }

    private Task NextChange(MouseEventArgs _)
        => NavigateToChange(NavDirection.Next);

    private void NextChangeIcon(RenderTreeBuilder builder)
    {
        // Mirror of PrevChangeIcon with its own sequence numbers 107–109 and the arrows swapped.
        builder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(107);
        builder.AddComponentParameter(108, nameof(ZALRIRA.StandardComponents.IconComponents.Icon.Name),
            LocalizeContext.IsRTL ? ZALRIRA.StandardComponents.IconComponents.IconName.ArrowLeft : ZALRIRA.StandardComponents.IconComponents.IconName.ArrowRight);
        builder.AddComponentParameter(109, "width", "18");
        builder.CloseComponent();
    }

    private void OnSoftwareTabReady(object tab)
    {
        // Tabs hand themselves over as object, and the cast throws InvalidCastException if a
        // different type is passed.
        _softwareTab = (SoftwareTab)tab;
    }

    private void OnHardwareTabReady(object tab)
    {
        _hardwareTab = (HardwareTab)tab;
    }
    #endregion
}
