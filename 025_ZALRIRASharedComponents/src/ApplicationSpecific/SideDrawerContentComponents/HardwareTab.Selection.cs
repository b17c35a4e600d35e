/*
 * Handles the tab's lifecycle, which sections are open, scrolling to a section, which instances
 * are selected, and resetting or queuing resets of changed instances. On each parameter pass the
 * current parameters are compared with snapshots taken on the previous pass, which decides whether
 * to reload data, only re-render, or re-apply select-all. OpenSectionAsync records a scroll
 * target, and ScrollToPendingTargetAsync later consumes it once. The selection toggles and the
 * reset methods share _selectedInstances. The reset paths also share _changedOriginalValues,
 * _pendingChanges and _lastBatchChanges.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

public partial class HardwareTab
{
    // ── Lifecycle ────────────────────────────────────────────────────────────

    protected override async Task OnInitializedAsync()
    {
        // Taking the snapshots before the first load means the first OnParametersSetAsync sees no
        // change and does not load the same data again.
        _prevMode            = Mode;
        _prevShowChanges     = ShowChanges;
        _prevShowFullDetails = ShowFullDetails;
        _prevSelectAll       = SelectAll;
        await LoadDataAsync();
    }

    protected override async Task OnParametersSetAsync()
    {
        // Each flag compares this pass with the snapshot from the previous pass. The snapshots are
        // refreshed straight after, so the next pass compares against this one.
        var modeChanged            = _prevMode            != Mode;
        var showChangesChanged     = _prevShowChanges     != ShowChanges;
        var showFullDetailsChanged = _prevShowFullDetails != ShowFullDetails;
        var selectAllChanged       = _prevSelectAll       != SelectAll;

        _prevMode            = Mode;
        _prevShowChanges     = ShowChanges;
        _prevShowFullDetails = ShowFullDetails;
        _prevSelectAll       = SelectAll;

        // Only re-fetch when a data-shaping parameter changed (Mode or ShowChanges).
        // A change of ShowFullDetails only needs a re-render of the already-fetched data.
        if (modeChanged || showChangesChanged)
            await LoadDataAsync();
        else if (showFullDetailsChanged)
            await InvokeAsync(StateHasChanged);

        // This is checked separately from the reload branch, so a pass that changes both Mode and
        // SelectAll reloads first and then applies select-all.
        if (selectAllChanged)
        {
            ApplySelectAllMode(SelectAll);
            await ApplyHardwareSelectionsAsync();
            await InvokeAsync(StateHasChanged);
        }
    }

    // ── Sections and scrolling ───────────────────────────────────────────────

    private async Task OpenSectionAsync(string sectionKey)
    {
        _openSections.Clear();
        _openSections.Add(sectionKey);
        // The target is a fixed prefix plus the section key. It is only stored here and is
        // scrolled to when ScrollToPendingTargetAsync runs.
        _pendingScrollTarget = pa.yy.Jz() + sectionKey;
        await InvokeAsync(StateHasChanged);
    }

    private async Task ScrollToPendingTargetAsync()
    {
        if (_pendingScrollTarget == null)
            return;

        // The target is cleared before the JS call, so each target is scrolled to at most once.
        var target = _pendingScrollTarget;
        _pendingScrollTarget = null;
        await JSRuntime.InvokeVoidAsync(pa.yy.of(), pa.yy.oG() + target + pa.yy.og());
    }

    // ── Selection ────────────────────────────────────────────────────────────

    private async Task ToggleInstanceSelectionAsync(string section, int instanceIndex)
    {
        // An instance key is the section, a separator and the index. Section toggles use the bare
        // section name as their key, so both kinds of key live in the same set.
        var key = $"{section}{pa.yy.Iu()}{instanceIndex}";
        var removed = _selectedInstances.Remove(key);
        if (!removed)
            _selectedInstances.Add(key);

        // Only a deselection while SelectAll is on tells the parent that select-all no longer
        // holds. Adding an item leaves SelectAll unchanged.
        if (removed && SelectAll)
            await SelectAllChanged.InvokeAsync(false);

        await ApplyHardwareSelectionsAsync();
    }

    private async Task ToggleSectionSelectionAsync(string section)
    {
        var removed = _selectedInstances.Remove(section);
        if (!removed)
            _selectedInstances.Add(section);

        if (removed && SelectAll)
            await SelectAllChanged.InvokeAsync(false);

        await ApplyHardwareSelectionsAsync();
    }

    // ── Resetting changes ────────────────────────────────────────────────────

    private async Task ResetSelectedInstancesAsync()
    {
        if (IsReadOnly)
            return;

        // The loop runs over a copy of the selection, and it returns early with no dispatch or
        // reload when nothing is selected.
        var selected = _selectedInstances.ToList();
        if (selected.Count == 0)
            return;

        var batchChanges = new List<(string, int, Dictionary<string, string>?)>();
        foreach (var instanceKey in selected)
        {
            Dictionary<string, string>? originalValues = null;
            // The originals are copied with case-insensitive keys. They stay null when the
            // instance has no recorded changes.
            if (_changedOriginalValues.TryGetValue(instanceKey, out var changedValues))
                originalValues = new Dictionary<string, string>(changedValues, StringComparer.OrdinalIgnoreCase);

            batchChanges.Add((instanceKey, 0, originalValues));
            await ResetInstanceAsync(instanceKey);
        }

        // The batch is kept in _lastBatchChanges before it is dispatched.
        _lastBatchChanges = batchChanges;
        await BatchChangeDispatcher.DispatchAsync(batchChanges);

        // Keep the sections the user had open across the reload.
        var openSections = new HashSet<string>(_openSections, StringComparer.OrdinalIgnoreCase);
        await LoadDataAsync();
        foreach (var section in openSections)
            _openSections.Add(section);
    }

    /// <summary>
    /// Unlike ResetSelectedInstancesAsync, this method queues entries with a true flag in
    /// _pendingChanges and drops local change tracking, without dispatching or reloading.
    /// </summary>
    private async Task QueueResetForSelectedInstancesAsync()
    {
        if (IsReadOnly)
            return;

        var selected = _selectedInstances.ToList();
        if (selected.Count == 0)
            return;

        foreach (var instanceKey in selected)
        {
            Dictionary<string, string>? originalValues = null;
            if (_changedOriginalValues.TryGetValue(instanceKey, out var changedValues))
                originalValues = new Dictionary<string, string>(changedValues, StringComparer.OrdinalIgnoreCase);

            _pendingChanges.Add((instanceKey, 0, true, originalValues));
            _changedOriginalValues.Remove(instanceKey);
            _newInstances.Remove(instanceKey);
            _missingInstances.Remove(instanceKey);
        }

        // _lastBatchChanges is rebuilt from every pending change, including ones queued earlier,
        // and leaves out the bool flag.
        _lastBatchChanges = _pendingChanges.Select(change => (change.Item1, change.Item2, change.Item4)).ToList();
        _selectedInstances.Clear();
        await ApplyHardwareSelectionsAsync();

        // Changes still count as present if any originals remain or any section still has new or
        // missing indexes. An empty index list does not count.
        var hasChanges = _changedOriginalValues.Count > 0
            || _newInstances.Values.Any(indexes => indexes.Count > 0)
            || _missingInstances.Values.Any(indexes => indexes.Count > 0);
        await HasChangesChanged.InvokeAsync(hasChanges);
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Clears the queued changes and reloads without dispatching anything.
    /// </summary>
    private async Task DiscardPendingChangesAsync()
    {
        _pendingChanges.Clear();
        _lastBatchChanges = null;

        // Keep the sections the user had open across the reload.
        var openSections = new HashSet<string>(_openSections, StringComparer.OrdinalIgnoreCase);
        await LoadDataAsync();
        foreach (var section in openSections)
            _openSections.Add(section);
    }
}
