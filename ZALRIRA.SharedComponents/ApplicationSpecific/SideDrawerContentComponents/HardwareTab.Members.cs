using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ZALRIRA.StandardComponents.CardComponents;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

/// <summary>
/// The hardware tab's files, its comparison of the current profile with the baseline, its pending
/// changes and its rendering. The profile is one JSON file per folder: the staging folder holds
/// the current scan, the installed folder the accepted baseline and the pristine folder the
/// untouched original.
/// </summary>
public partial class HardwareTab
{
    private const string ProfileFileName = "InternalSettings.json";

    private readonly List<SectionRenderData> renderedSections = new();

    /// <summary>A text table of the tab; its data is not in the repo.</summary>
    private static class D
    {
        internal static string N => pa.yy.EH();
    }

    // ── Files ────────────────────────────────────────────────────────────────

    private string GetStagingDirectory() => Path.Combine(GetStorageDirectory(), "staging");

    private string GetPristineDirectory() => Path.Combine(GetStorageDirectory(), "pristine");

    private string GetInstalledDirectory() => Path.Combine(GetStorageDirectory(), "installed");

    /// <summary>The profile the tab shows.</summary>
    private string GetPrimaryProfilePath() => Path.Combine(GetPrimaryDirectory(), ProfileFileName);

    /// <summary>The current scan, the source an accepted entry is copied from.</summary>
    private string GetStagingProfilePath() => Path.Combine(GetStagingDirectory(), ProfileFileName);

    /// <summary>The accepted baseline, the copy an accepted entry is written to.</summary>
    private string GetInstalledProfilePath() => Path.Combine(GetInstalledDirectory(), ProfileFileName);

    /// <summary>The section's array under the hardware object, or null.</summary>
    private static JsonArray GetSectionArray(JsonNode root, string section) => root?[pa.yy.Fd()]?[section] as JsonArray;

    private static void SetSectionArray(JsonNode root, string section, JsonArray items) =>
        (root[pa.yy.Fd()] ??= new JsonObject())[section] = items;

    // ── Loading ──────────────────────────────────────────────────────────────

    private Task LoadDataAsync() => LoadHardwareAsync();

    /// <summary>MAC address of a network adapter entry.</summary>
    private static string GetMacAddress(JsonElement adapter) => ReadValue(adapter, pa.yy.fH());

    /// <summary>Name of the graphics processor a display entry is driven by.</summary>
    private static string GetDisplayGpuName(JsonElement display) => ReadValue(display, pa.yy.fN());

    private static string ReadValue(JsonElement entry, string property)
    {
        if (entry.ValueKind != JsonValueKind.Object || !entry.TryGetProperty(property, out var value)
            || value.ValueKind is JsonValueKind.Undefined or JsonValueKind.Null)
            return string.Empty;
        return FormatValue(value) ?? string.Empty;
    }

    private string GetPropertyLabel(string name) => ToDisplayName(name);

    // ── Comparison ───────────────────────────────────────────────────────────

    /// <summary>
    /// Compares the shown profile with the other copy (see GetSecondaryDirectory) when changes
    /// are shown. The comparison is optional: a missing or unreadable copy leaves no changes.
    /// </summary>
    private async Task CompareWithBaselineAsync(JsonElement hardware)
    {
        if (!ShowChanges)
            return;
        string path = Path.Combine(GetSecondaryDirectory(), ProfileFileName);
        if (!File.Exists(path))
            return;
        try
        {
            await using var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using var document = await JsonDocument.ParseAsync(stream);
            if (document.RootElement.TryGetProperty(pa.yy.Fd(), out var baseline) && baseline.ValueKind == JsonValueKind.Object)
                CompareHardware(hardware, baseline);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Compares every section that has rows or compared properties. Entries are paired by their
    /// instance identity (by position where they have none): a current entry with no partner is
    /// added, a baseline entry with no partner is removed (its rows are appended to the section so
    /// it shows), and a paired entry whose compared properties differ is changed, with the
    /// baseline values kept as the originals.
    /// </summary>
    internal void CompareHardware(JsonElement current, JsonElement baseline)
    {
        var sections = new HashSet<string>(HardwareDiffProps.Keys, StringComparer.OrdinalIgnoreCase);
        sections.UnionWith(_hardwareRows.Keys);
        foreach (string section in sections)
        {
            var currentEntries = TryGetArray(current, section, out var currentArray) ? ToElementList(currentArray) : new List<JsonElement>();
            var baselineEntries = TryGetArray(baseline, section, out var baselineArray) ? ToElementList(baselineArray) : new List<JsonElement>();
            if (currentEntries.Count == 0 && baselineEntries.Count == 0)
                continue;
            // A section no parser shows gets the rows of its entries.
            if (!_hardwareRows.ContainsKey(section))
            {
                foreach (var entry in currentEntries)
                    AddEntryRows(section, entry);
            }

            var baselineIndex = BuildIdentityIndex(baselineEntries, section);
            var paired = new HashSet<int>();
            var added = new HashSet<int>();
            var originals = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < currentEntries.Count; i++)
            {
                string identity = GetInstanceIdentity(currentEntries[i], section);
                int j = string.IsNullOrWhiteSpace(identity)
                    ? (i < baselineEntries.Count ? i : -1)
                    : (baselineIndex.TryGetValue(identity, out int found) ? found : -1);
                if (j < 0 || !paired.Add(j))
                {
                    added.Add(i);
                    continue;
                }

                foreach (string property in GetComparedProperties(section, currentEntries[i], baselineEntries[j]))
                {
                    string now = ReadValue(currentEntries[i], property);
                    string before = ReadValue(baselineEntries[j], property);
                    if (!string.Equals(now.Trim(), before.Trim(), StringComparison.Ordinal))
                        originals[$"{i}{pa.yy.Iu()}{ToDisplayName(property)}"] = before;
                }
            }

            var removed = new HashSet<int>();
            for (int j = 0; j < baselineEntries.Count; j++)
            {
                if (!paired.Contains(j))
                    removed.Add(AddEntryRows(section, baselineEntries[j]));
            }

            if (originals.Count > 0)
                _changedOriginalValues[section] = originals;
            if (added.Count > 0)
                _newInstances[section] = added;
            if (removed.Count > 0)
                _missingInstances[section] = removed;
        }
    }

    /// <summary>The section's compared properties, or every property of the two entries.</summary>
    private static IEnumerable<string> GetComparedProperties(string section, JsonElement current, JsonElement baseline)
    {
        if (HardwareDiffProps.TryGetValue(section, out var properties))
            return properties;
        return new[] { current, baseline }
            .Where(entry => entry.ValueKind == JsonValueKind.Object)
            .SelectMany(entry => entry.EnumerateObject().Select(property => property.Name))
            .Distinct();
    }

    /// <summary>
    /// Appends one entry's rows to the section, after a separator when the section has rows, and
    /// returns the entry's instance position (the number of separators before it).
    /// </summary>
    private int AddEntryRows(string section, JsonElement entry)
    {
        if (!_hardwareRows.TryGetValue(section, out var rows))
        {
            rows = new List<(string Label, string Value)>();
            _hardwareRows[section] = rows;
        }
        else if (rows.Count > 0)
        {
            rows.Add((string.Empty, string.Empty));
        }

        if (entry.ValueKind == JsonValueKind.Object)
        {
            foreach (var property in entry.EnumerateObject())
                AddProperty(rows, entry, property.Name);
        }
        return rows.Count(row => string.IsNullOrWhiteSpace(row.Label) && string.IsNullOrWhiteSpace(row.Value));
    }

    /// <summary>
    /// The value of the section's identity property, trimmed; empty when the section has none.
    /// </summary>
    private static string GetInstanceIdentity(JsonElement entry, string section)
    {
        if (!InstanceIdentityKey.TryGetValue(section, out var key))
            return string.Empty;
        return ReadValue(entry, key).Trim();
    }

    // RenderSectionTable passes the instance position of the row (the separators before it).
    internal bool IsRowAdded(string section, int instanceIndex) => IsNewInstance(section, instanceIndex);

    internal bool IsRowRemoved(string section, int instanceIndex) => IsMissingInstance(section, instanceIndex);

    internal bool IsRowChanged(string section, int instanceIndex, string label) => IsValueChanged(section, instanceIndex, label);

    private string GetCompareValue(string section, int instanceIndex, string label) => GetOriginalValue(section, instanceIndex, label);

    private bool IsDetailsOpen(string toggleId) => IsOriginalsOpen(toggleId);

    private void ToggleDetails(string toggleId) => ToggleOriginals(toggleId);

    // ── Selection and approval ───────────────────────────────────────────────

    public IReadOnlyList<string> GetSelectedSectionKeys() => _selectedInstances.ToList();

    private void ApplySelectAllMode(bool selectAll) => ApplySelectAll(selectAll);

    private Task ApplyHardwareSelectionsAsync() => NotifySelectionsChangedAsync();

    private bool IsApproved(string section) => IsInstanceSelected(section);

    private Task ToggleApproveAsync(string section) => ToggleSectionSelectionAsync(section);

    private Task SetSectionApprovedAsync(string section, bool approved) =>
        approved == IsApproved(section) ? Task.CompletedTask : ToggleSectionSelectionAsync(section);

    private async Task ScrollToSectionAsync(string sectionKey)
    {
        await JSRuntime.InvokeVoidAsync(pa.yy.of(), pa.yy.oG() + sectionKey + pa.yy.og());
    }

    // ── Accepting changes ────────────────────────────────────────────────────

    /// <summary>
    /// Makes the section of the current scan the section of the baseline, so the section shows no
    /// changes after the next load. A section the scan no longer has is dropped from the baseline.
    /// </summary>
    private async Task ResetInstanceAsync(string section)
    {
        if (IsReadOnly) return;
        string sourcePath = GetStagingProfilePath();
        string targetPath = GetInstalledProfilePath();
        if (!File.Exists(sourcePath)) return;
        try
        {
            JsonNode source;
            await using (var stream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                source = await JsonNode.ParseAsync(stream);
            JsonNode target = null;
            if (File.Exists(targetPath))
            {
                await using var stream = new FileStream(targetPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                target = await JsonNode.ParseAsync(stream);
            }
            target ??= new JsonObject();

            var items = GetSectionArray(source, section);
            if (items != null)
                SetSectionArray(target, section, (JsonArray)JsonNode.Parse(items.ToJsonString()));
            else
                (target[pa.yy.Fd()] as JsonObject)?.Remove(section);

            Directory.CreateDirectory(Path.GetDirectoryName(targetPath)!);
            if (File.Exists(targetPath))
            {
                var attributes = File.GetAttributes(targetPath);
                if ((attributes & FileAttributes.ReadOnly) != 0)
                    File.SetAttributes(targetPath, attributes & ~FileAttributes.ReadOnly);
            }
            await File.WriteAllTextAsync(targetPath, target.ToJsonString(new JsonSerializerOptions
            {
                WriteIndented = true,
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
            }));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>Stages the selected sections; nothing is written until the commit.</summary>
    public Task StageBaselineForSelectedAsync() => QueueResetForSelectedInstancesAsync();

    public Task RevertPendingChangesAsync() => DiscardPendingChangesAsync();

    /// <summary>
    /// Writes every staged section to the baseline once, tells the listeners and reloads, keeping
    /// the open sections open.
    /// </summary>
    public async Task CommitPendingChangesAsync()
    {
        if (_pendingChanges.Count == 0) return;
        var batch = _pendingChanges.Select(change => (change.SectionKey, change.InstanceIndex, change.Changes)).ToList();
        foreach (string section in _pendingChanges.Select(change => change.SectionKey).Distinct(StringComparer.OrdinalIgnoreCase).ToList())
            await ResetInstanceAsync(section);

        _lastBatchChanges = batch;
        await BatchChangeDispatcher.DispatchAsync(batch);
        _pendingChanges.Clear();

        var openSections = new HashSet<string>(_openSections, StringComparer.OrdinalIgnoreCase);
        await LoadDataAsync();
        foreach (string section in openSections)
            _openSections.Add(section);
    }

    public IEnumerable<string> GetChangeDescriptions() => DescribeLastBatchChanges();

    // ── Rendering ────────────────────────────────────────────────────────────

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        renderedSections.Clear();
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "hardware-tab");
        if (!_hardwareLoading && !string.IsNullOrWhiteSpace(_hardwareError))
        {
            builder.OpenElement(2, "p");
            builder.AddContent(3, _hardwareError);
            builder.CloseElement();
        }
        else if (!_hardwareLoading)
        {
            foreach (string section in _hardwareOrder)
            {
                var rows = GetVisibleRows(section);
                if (rows.Count > 0)
                    RenderSectionTable(section, default, ShowChanges && IsSectionChanged(section), rows);
            }

            foreach (var data in renderedSections)
            {
                builder.OpenElement(4, "div");
                builder.AddAttribute(5, "id", data.SectionKey);
                builder.OpenComponent<ExpandableCard>(6);
                builder.AddComponentParameter(7, "Class", "hardware-section");
                builder.AddComponentParameter(8, "IsExpanded", IsSectionOpen(data.SectionKey));
                builder.AddComponentParameter(9, "IsExpandedChanged", EventCallback.Factory.Create<bool>(this, open => SetSectionOpen(data.SectionKey, open)));
                builder.AddComponentParameter(10, "IsHighlighted", SelectAll && data.Changed);
                builder.AddComponentParameter(11, "HeaderContent", data.Header);
                builder.AddComponentParameter(12, "BodyContent", data.Content);
                builder.CloseComponent();
                builder.CloseElement();
            }
        }
        builder.CloseElement();
    }
}
