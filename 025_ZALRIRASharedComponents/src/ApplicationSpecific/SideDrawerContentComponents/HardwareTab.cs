using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFramework = ToolFrameworkPackage.IToolFramework;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

/// <summary>
/// Side-drawer tab that displays the <c>hardware</c> table from
/// <c>InternalSettings.json</c>. Each attributes entry becomes a collapsible section
/// with its populated properties rendered as a two-column key/value table using the
/// project's standard table CSS.
/// </summary>
public partial class HardwareTab : ComponentBase
{
    private bool _hardwareLoading;
    private string? _hardwareError;
    private string? _pendingScrollTarget;
    private List<(string Section, int Index, Dictionary<string, string> Changes)>? _lastBatchChanges;
    private CompareMode _prevMode;
    private bool _prevShowChanges, _prevShowFullDetails, _prevSelectAll;

    [Inject] private ToolFramework? Framework { get; set; }
    [Inject] private ToolFrameworkPackage.ISystemInfo? SystemInfo { get; set; }
    [Inject] private global::Interfaces.ILocalizer? Localizer { get; set; }
    [Inject] private IJSRuntime? JSRuntime { get; set; }

    [Parameter] public bool ShowFullDetails { get; set; }
    [Parameter] public bool ShowChanges { get; set; }
    [Parameter] public bool SelectAll { get; set; }

    /// <summary>
    /// Returns the section keys, in display order, that have local changes.
    /// </summary>
    public IReadOnlyList<string> GetChangedSectionKeys()
    {
        // Filters _hardwareOrder, so the result keeps display order instead of the order in which
        // changes were made.
        return _hardwareOrder.Where(IsSectionChanged).ToList();
    }

    public async Task NavigateToSectionAsync(string sectionKey)
    {
        bool isOriginal = Mode == CompareMode.Original;
        if (isOriginal)
        {
            // Already open in Original mode, so no render is requested and no scroll target is
            // set.
            if (_openOriginals.Contains(sectionKey))
                return;
            _openOriginals.Add(sectionKey);
            _pendingScrollTarget = sectionKey;
            await InvokeAsync(StateHasChanged);
        }
        else
        {
            _openSections.Add(sectionKey);
            _pendingScrollTarget = sectionKey;
            await InvokeAsync(StateHasChanged);
        }
        // Set before the re-render request, so the scroll runs in the next OnAfterRenderAsync, once
        // the opened section exists in the DOM. It also runs when the section was already open in
        // a non-Original mode.
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (_pendingScrollTarget == null)
            return;

        // The target is cleared before the await, so a render that finishes during the scroll does
        // not scroll to it a second time.
        string target = _pendingScrollTarget;
        _pendingScrollTarget = null;
        await ScrollToSectionAsync(target);
    }

    [Parameter]
    public EventCallback<bool> SelectAllChanged { get; set; }

    /// <summary>
    /// Fires when the tab's pending-changes state toggles between empty and non-empty.
    /// The host page uses this to enable or disable the Save and Revert buttons.
    /// </summary>
    [Parameter]
    public EventCallback<bool> HasChangesChanged { get; set; }

    /// <summary>
    /// Fires when the tab transitions between "no rows selected" and "at least one
    /// row selected" so the host can gate the Make button. Distinct from
    /// HasChangesChanged, which the playground drives solely from pending edits.
    /// </summary>
    [Parameter]
    public EventCallback<bool> HasSelectionsChanged { get; set; }

    [Parameter]
    public CompareMode Mode { get; set; }

    /// <summary>
    /// Original mode is the only read-only mode.
    /// </summary>
    private bool IsReadOnly => Mode == CompareMode.Original;

    /// <summary>
    /// True when any per-row edit has been staged but not yet committed.
    /// </summary>
    public bool HasPendingChanges => _pendingChanges.Count > 0;

    /// <summary>
    /// Sections that have at least one pending edit, deduplicated.
    /// </summary>
    public IReadOnlySet<string> GetPendingSectionNames()
    {
        // Matching ignores case, so pending edits under "Cpu" and "CPU" count as one section.
        var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach ((string section, _, _, _) in _pendingChanges)
            names.Add(section);
        return names;
    }

    private bool IsInstanceSelected(string key) => _selectedInstances.Contains(key);

    /// <summary>
    /// Clears the current selection. When checked, every changed section is opened and
    /// selected; when unchecked, every section collapses back to the closed state.
    /// </summary>
    private void ApplySelectAll(bool selectAll)
    {
        // Selection is rebuilt from scratch, so sections selected by hand are dropped even when
        // the box is checked.
        _selectedInstances.Clear();
        if (selectAll)
        {
            // Only changed sections are selected. With no local changes, checking the box leaves
            // the selection empty.
            foreach (string section in _hardwareOrder)
            {
                if (IsSectionChanged(section))
                {
                    _openSections.Add(section);
                    _selectedInstances.Add(section);
                }
            }
            return;
        }

        // Unchecking collapses every section in both modes. Checking only adds to the open
        // sections and closes none.
        _openSections.Clear();
        _openOriginals.Clear();
    }

    private Task NotifySelectionsChangedAsync()
    {
        // Sends the current state on every call. Detecting the empty/non-empty transition is up to
        // the caller.
        return HasSelectionsChanged.InvokeAsync(_selectedInstances.Count > 0);
    }

    /// <summary>
    /// Maps each entry's identity value to the position of its first occurrence.
    /// Entries without an identity are skipped.
    /// </summary>
    private static Dictionary<string, int> BuildIdentityIndex(List<JsonElement> entries, string section)
    {
        var index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < entries.Count; i++)
        {
            string identity = GetInstanceIdentity(entries[i], section);
            // With duplicate identities the first position wins. For identities A, B, A the index
            // is A→0, B→1.
            if (!string.IsNullOrWhiteSpace(identity) && !index.ContainsKey(identity))
                index[identity] = i;
        }
        return index;
    }

    /// <summary>
    /// Returns the items of a JSON array as a list so section markup code can index
    /// into them.
    /// </summary>
    private static List<JsonElement> ToElementList(JsonElement array)
    {
        var items = new List<JsonElement>();
        foreach (JsonElement item in array.EnumerateArray())
            items.Add(item);
        return items;
    }

    /// <summary>
    /// Original mode reads the pristine copy as primary and the staging copy as secondary. Other
    /// modes read staging as primary and installed as secondary.
    /// </summary>
    private string GetPrimaryDirectory()
    {
        if (Mode == CompareMode.Original)
            return GetPristineDirectory();

        return GetStagingDirectory();
    }

    private string GetSecondaryDirectory()
    {
        if (Mode == CompareMode.Original)
            return GetStagingDirectory();

        return GetInstalledDirectory();
    }
}
