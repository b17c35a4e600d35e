/*
 * Turns a JSON hardware report into labelled rows for display and answers questions about edits
 * made to those rows. Each Parse method looks for an array under its own section key, walks its
 * elements in order and emits a key/value row for each listed property that is present and
 * non-blank, in a fixed order. It puts a blank separator row between elements, then hands the list
 * to SetSectionRows, which stores it in _hardwareRows under the section key. The change queries
 * read _changedOriginalValues, a per-section map whose keys join an instance index and a property
 * key. GetSectionTitle turns those section keys into localized headings.
 */
using System.Text;
using System.Text.Json;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
public partial class HardwareTab
{
    /// <summary>
    /// An environment variable set to a non-blank value takes precedence, and its embedded variable
    /// references are expanded. A whitespace-only value counts as unset and falls through to a
    /// fixed two-segment path under the machine-wide application data folder.
    /// </summary>
    private string GetStorageDirectory() {
        string? configured = Environment.GetEnvironmentVariable(pa.yy.iT());
        if (!string.IsNullOrWhiteSpace(configured))
            return Environment.ExpandEnvironmentVariables(configured);
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            pa.yy.Fk(), pa.yy.FL());
    }

    /// <summary>
    /// The composite key (index, separator from pa.yy.Iu(), property key) must be built the same
    /// way here and in GetOriginalValue, or edits recorded under one form will not be found by the
    /// other.
    /// </summary>
    private bool IsValueChanged(string section, int index, string key) {
        return _changedOriginalValues.TryGetValue(section, out var originals) &&
               originals.ContainsKey($"{index}{pa.yy.Iu()}{key}");
    }

    /// <summary>
    /// A missing section map and a missing key both return the same pa.yy.EH() value that
    /// AddSeparator uses for blank rows, so callers cannot tell "unchanged" from "original was that
    /// value".
    /// </summary>
    private string GetOriginalValue(string section, int index, string key) {
        if (!_changedOriginalValues.TryGetValue(section, out var originals))
            return pa.yy.EH();
        if (!originals.TryGetValue($"{index}{pa.yy.Iu()}{key}", out string? original))
            return pa.yy.EH();
        return original;
    }

    /// <summary>
    /// A section counts as changed when any value edit is recorded or the instance helpers report
    /// added or removed entries. The cheap dictionary check runs first and short-circuits the other
    /// two.
    /// </summary>
    private bool IsSectionChanged(string section) {
        return _changedOriginalValues.ContainsKey(section) ||
               HasNewInstances(section) || HasMissingInstances(section);
    }

    /// <summary>
    /// If the key is absent or not an array, nothing is written, so any rows already stored for
    /// this section stay in _hardwareRows.
    /// </summary>
    private void ParseSystemSection(JsonElement root) {
        if (!TryGetArray(root, pa.yy.fd(), out var items))
            return;
        var entries = new List<(string, string)>();
        int count = items.GetArrayLength();
        int idx = 0;
        foreach (var el in items.EnumerateArray()) {
            idx++;
            AddProperty(entries, el, pa.yy.fE());
            AddProperty(entries, el, pa.yy.Iy());
            AddProperty(entries, el, pa.yy.fo());
            AddProperty(entries, el, pa.yy.fe());
            AddProperty(entries, el, pa.yy.fF());
            // Only adds a separator when this is not the last element, so a single-element section
            // never gets one.
            AddSeparator(entries, idx, count);
        }

        SetSectionRows(pa.yy.fd(), entries);
    }

    private void ParseAdapterSection(JsonElement root) {
        if (!TryGetArray(root, pa.yy.ff(), out var items))
            return;
        var entries = new List<(string, string)>();
        int count = items.GetArrayLength();
        int idx = 0;
        foreach (var el in items.EnumerateArray()) {
            idx++;
            AddProperty(entries, el, pa.yy.IZ());
            AddProperty(entries, el, pa.yy.fG());
            AddProperty(entries, el, pa.yy.FF());
            AddProperty(entries, el, pa.yy.FP());
            AddProperty(entries, el, pa.yy.fg());
            // The MAC row comes from GetMacAddress rather than AddProperty. Its label is built
            // from pa.yy.fH(), and the row is skipped when the lookup yields null or blank text.
            // It sits between the other properties to keep its display position.
            if (GetMacAddress(el) is { } mac && !string.IsNullOrWhiteSpace(mac))
                entries.Add((ToDisplayName(pa.yy.fH()), mac));
            AddProperty(entries, el, pa.yy.Iz());
            AddProperty(entries, el, pa.yy.fh());
            AddProperty(entries, el, pa.yy.iA());
            AddProperty(entries, el, pa.yy.ia());
            AddSeparator(entries, idx, count);
        }

        SetSectionRows(pa.yy.ff(), entries);
    }

    private void ParseGraphicsSection(JsonElement element) {
        if (!TryGetArray(element, pa.yy.fI(), out var graphics))
            return;
        var entries = new List<(string Key, string Value)>();
        int count = graphics.GetArrayLength();
        int idx = 0;
        foreach (var item in graphics.EnumerateArray()) {
            idx++;
            AddProperty(entries, item, pa.yy.fi());
            AddProperty(entries, item, pa.yy.FC());
            AddProperty(entries, item, pa.yy.FF());
            AddProperty(entries, item, pa.yy.FP());
            AddProperty(entries, item, pa.yy.fJ());
            AddProperty(entries, item, pa.yy.iB());
            AddProperty(entries, item, pa.yy.ib());
            AddProperty(entries, item, pa.yy.iC());
            AddProperty(entries, item, pa.yy.ic());
            AddProperty(entries, item, pa.yy.iD());
            AddSeparator(entries, idx, count);
        }

        SetSectionRows(pa.yy.fI(), entries);
    }

    private void ParseProcessorSection(JsonElement element) {
        if (!TryGetArray(element, pa.yy.fj(), out var processors))
            return;
        var entries = new List<(string Key, string Value)>();
        int count = processors.GetArrayLength();
        int idx = 0;
        foreach (var item in processors.EnumerateArray()) {
            idx++;
            AddProperty(entries, item, pa.yy.id());
            AddProperty(entries, item, pa.yy.FN());
            AddProperty(entries, item, pa.yy.iE());
            AddProperty(entries, item, pa.yy.FP());
            AddProperty(entries, item, pa.yy.ie());
            AddProperty(entries, item, pa.yy.fJ());
            AddProperty(entries, item, pa.yy.iF());
            AddProperty(entries, item, pa.yy.@if());
            AddProperty(entries, item, pa.yy.iG());
            AddProperty(entries, item, pa.yy.ig());
            AddProperty(entries, item, pa.yy.iH());
            AddProperty(entries, item, pa.yy.ih());
            AddProperty(entries, item, pa.yy.iI());
            AddProperty(entries, item, pa.yy.ii());
            AddProperty(entries, item, pa.yy.fP());
            AddSeparator(entries, idx, count);
        }

        SetSectionRows(pa.yy.fj(), entries);
    }

    private void ParseEthernetSection(JsonElement element) {
        if (!TryGetArray(element, pa.yy.fK(), out var ethernet))
            return;
        var entries = new List<(string Key, string Value)>();
        int count = ethernet.GetArrayLength();
        int idx = 0;
        foreach (var item in ethernet.EnumerateArray()) {
            idx++;
            AddProperty(entries, item, pa.yy.A());
            AddProperty(entries, item, pa.yy.iJ());
            AddProperty(entries, item, pa.yy.fL());
            AddProperty(entries, item, pa.yy.fk());
            AddProperty(entries, item, pa.yy.iK());
            AddProperty(entries, item, pa.yy.fP());
            AddSeparator(entries, idx, count);
        }

        SetSectionRows(pa.yy.fK(), entries);
    }

    private void ParseNetworkSection(JsonElement element) {
        if (!TryGetArray(element, pa.yy.FE(), out var network))
            return;
        var entries = new List<(string Key, string Value)>();
        int totalEntries = network.GetArrayLength();
        int entryIndex = 0;
        foreach (var item in network.EnumerateArray()) {
            entryIndex++;
            AddProperty(entries, item, pa.yy.fl());
            AddProperty(entries, item, pa.yy.A());
            AddProperty(entries, item, pa.yy.Fe());
            AddProperty(entries, item, pa.yy.ik());
            AddProperty(entries, item, pa.yy.iL());
            AddProperty(entries, item, pa.yy.il());
            AddProperty(entries, item, pa.yy.FF());
            AddProperty(entries, item, pa.yy.iM());
            // Several keys repeat inside this nested object (Fe, A, FF). The pa.yy.im() prefix
            // keeps their labels distinct from the same-named top-level rows, and the object check
            // skips the block when the property holds anything else.
            if (item.TryGetProperty(pa.yy.FG(), out var container) && container.ValueKind == JsonValueKind.Object) {
                AddProperty(entries, container, pa.yy.Fe(), pa.yy.im());
                AddProperty(entries, container, pa.yy.A(), pa.yy.im());
                AddProperty(entries, container, pa.yy.FF(), pa.yy.im());
                AddProperty(entries, container, pa.yy.Ff(), pa.yy.im());
            }

            AddSeparator(entries, entryIndex, totalEntries);
        }

        SetSectionRows(pa.yy.FE(), entries);
    }

    private void ParseGpuSection(JsonElement element) {
        if (!TryGetArray(element, pa.yy.Fh(), out var gpu))
            return;
        var entries = new List<(string Key, string Value)>();
        // Non-object entries are filtered out before counting, so count matches the elements that
        // actually produce rows, and separator placement follows only those.
        var items = gpu.EnumerateArray().Where(static e => e.ValueKind == JsonValueKind.Object).ToList();
        int count = items.Count;
        int idx = 0;
        foreach (var item in items) {
            idx++;
            AddProperty(entries, item, pa.yy.A());
            AddProperty(entries, item, pa.yy.fM());
            AddProperty(entries, item, pa.yy.fm());
            AddProperty(entries, item, pa.yy.iN());
            AddProperty(entries, item, pa.yy.@in());
            AddProperty(entries, item, pa.yy.iO());
            AddSeparator(entries, idx, count);
        }

        SetSectionRows(pa.yy.Fh(), entries);
    }

    /// <summary>
    /// Two layouts are accepted: an array directly under the key, or an object under the key that
    /// wraps an array under pa.yy.FH(). Both end up stored under the same section key.
    /// </summary>
    private void ParseDisplaySection(JsonElement element) {
        if (TryGetArray(element, pa.yy.Fg(), out var displays)) {
            AddDisplayRows(displays);
            return;
        }

        if (element.TryGetProperty(pa.yy.Fg(), out var wrapper) && wrapper.ValueKind == JsonValueKind.Object &&
            TryGetArray(wrapper, pa.yy.FH(), out var nested))
            AddDisplayRows(nested);
    }

    /// <summary>
    /// Same row-building pattern as the other sections. The GPU name is resolved through
    /// GetDisplayGpuName and added under its own label only when it is non-blank.
    /// </summary>
    private void AddDisplayRows(JsonElement arr) {
        var entries = new List<(string, string)>();
        int count = arr.GetArrayLength();
        int idx = 0;
        foreach (var el in arr.EnumerateArray()) {
            idx++;
            AddProperty(entries, el, pa.yy.A());
            AddProperty(entries, el, pa.yy.Fe());
            if (GetDisplayGpuName(el) is { } gpuName && !string.IsNullOrWhiteSpace(gpuName))
                entries.Add((ToDisplayName(pa.yy.fN()), gpuName));
            AddProperty(entries, el, pa.yy.Fc());
            AddProperty(entries, el, pa.yy.io());
            AddProperty(entries, el, pa.yy.iP());
            AddProperty(entries, el, pa.yy.ip());
            AddProperty(entries, el, pa.yy.fp());
            AddSeparator(entries, idx, count);
        }

        SetSectionRows(pa.yy.Fg(), entries);
    }

    private void ParseModelSection(JsonElement root) {
        if (!TryGetArray(root, pa.yy.IY(), out var items))
            return;
        var entries = new List<(string, string)>();
        int count = items.GetArrayLength();
        int idx = 0;
        foreach (var el in items.EnumerateArray()) {
            idx++;
            // The model value is added with pa.yy.A() as its label as-is, not passed through
            // ToDisplayName as AddProperty labels are. Null, undefined and blank values are
            // skipped the same way.
            if (el.TryGetProperty(pa.yy.fo(), out var model) &&
                model.ValueKind != JsonValueKind.Undefined && model.ValueKind != JsonValueKind.Null)
                if (FormatValue(model) is { } modelTxt && !string.IsNullOrWhiteSpace(modelTxt))
                    entries.Add((pa.yy.A(), modelTxt));
            AddProperty(entries, el, pa.yy.iQ());
            AddProperty(entries, el, pa.yy.iq());
            AddSeparator(entries, idx, count);
        }

        // Rows are read from pa.yy.IY() but stored under pa.yy.fn(), which is the key
        // GetSectionTitle matches for this section.
        SetSectionRows(pa.yy.fn(), entries);
    }

    private void ParseMemorySection(JsonElement element) {
        if (!TryGetArray(element, pa.yy.fO(), out var memory))
            return;
        var entries = new List<(string Key, string Value)>();
        int count = memory.GetArrayLength();
        int idx = 0;
        foreach (var item in memory.EnumerateArray()) {
            idx++;
            AddProperty(entries, item, pa.yy.FN());
            AddProperty(entries, item, pa.yy.iH());
            AddProperty(entries, item, pa.yy.iE());
            AddProperty(entries, item, pa.yy.FP());
            AddProperty(entries, item, pa.yy.iR());
            AddProperty(entries, item, pa.yy.ir());
            AddProperty(entries, item, pa.yy.iG());
            AddSeparator(entries, idx, count);
        }

        SetSectionRows(pa.yy.fO(), entries);
    }

    private string GetDisplayText() {
        return GetPrimaryProfilePath();
    }

    /// <summary>
    /// For count 3, indices 1 and 2 add a separator and 3 does not, giving element, blank, element,
    /// blank, element. A count of 0 or 1 never adds one.
    /// </summary>
    private void AddSeparator(List<(string Key, string Value)> rows, int index, int count) {
        if (count > 1 && index < count)
            rows.Add((pa.yy.EH(), pa.yy.EH()));
    }

    /// <summary>
    /// Missing, null or undefined properties produce no row, and neither do values that format to
    /// blank text. The label is the optional prefix followed by the humanised property name.
    /// </summary>
    private static void AddProperty(List<(string Key, string Value)> rows,
        JsonElement el, string prop, string? prefixName = null) {
        if (!el.TryGetProperty(prop, out var v) || v.ValueKind is JsonValueKind.Undefined or JsonValueKind.Null)
            return;
        if (FormatValue(v) is not { } value || string.IsNullOrWhiteSpace(value))
            return;
        string key = (prefixName ?? string.Empty) + ToDisplayName(prop);
        rows.Add((key, value));
    }

    /// <summary>
    /// On failure the out value is reset to default, so a non-array value found by TryGetProperty
    /// never leaks to callers.
    /// </summary>
    private static bool TryGetArray(JsonElement parent, string propName, out JsonElement value) {
        if (parent.TryGetProperty(propName, out value) && value.ValueKind == JsonValueKind.Array)
            return true;
        value = default;
        return false;
    }

    /// <summary>
    /// Trailing blank rows are dropped. For example, if the last element yields no properties, the
    /// separator added after the previous element would otherwise end the list. An empty result
    /// leaves any existing entry for the section in place rather than clearing it. The list is
    /// stored by reference.
    /// </summary>
    private void SetSectionRows(string section, List<(string Key, string Value)> rows) {
        while (rows.Count > 0 &&
               (string.IsNullOrWhiteSpace(rows[^1].Key) && string.IsNullOrWhiteSpace(rows[^1].Value)))
            rows.RemoveAt(rows.Count - 1);
        if (rows.Count > 0)
            _hardwareRows[section] = rows;
    }

    /// <summary>
    /// Strings come back without quotes, and numbers keep their JSON text (1.50 stays "1.50").
    /// Booleans map to fixed pa.yy strings, and objects or arrays fall through to their JSON text,
    /// so every branch returns a non-null string.
    /// </summary>
    private static string? FormatValue(JsonElement element) {
        switch (element.ValueKind) {
            case JsonValueKind.String:
                return element.GetString() ?? pa.yy.EH();
            case JsonValueKind.Number:
                return element.ToString();
            case JsonValueKind.True:
                return pa.yy.FI();
            case JsonValueKind.False:
                return pa.yy.Fi();
            default:
                return element.ToString();
        }
    }

    /// <summary>
    /// Underscores and hyphens become spaces, and a lowercase letter at the start or after a space
    /// is capitalised. A space goes before an uppercase letter unless it continues an acronym.
    /// Traces: "macAddress" gives "Mac Address", "link_speed" gives "Link Speed", and "CPUName"
    /// gives "CPU Name": P and U follow uppercase with no lowercase next, while N gets a space
    /// because 'a' follows it.
    /// </summary>
    private static string ToDisplayName(string name) {
        if (string.IsNullOrWhiteSpace(name))
            return pa.yy.a();
        var sb = new StringBuilder(name.Length + 8);
        for (int index = 0; index < name.Length; index++) {
            char current = name[index];
            if (current == '-' || current == '_') {
                sb.Append(' ');
                continue;
            }

            if (char.IsUpper(current)) {
                // sb being non-empty means at least one character was processed, so index is at
                // least 1 and name[index - 1] is in range.
                if (sb.Length > 0 && sb[^1] != ' ') {
                    bool prevUpper = char.IsUpper(name[index - 1]);
                    bool nextLower = index + 1 < name.Length && char.IsLower(name[index + 1]);
                    // Add a space after a lowercase letter (camel hump) or before the last capital
                    // of an acronym that starts a new word.
                    if (!prevUpper || nextLower)
                        sb.Append(' ');
                }

                sb.Append(current);
            }
            else if (sb.Length == 0 || sb[^1] == ' ') {
                sb.Append(char.ToUpperInvariant(current));
            }
            else {
                sb.Append(current);
            }
        }

        // Trim removes spaces from leading or trailing separators. Repeated separators inside the
        // name still leave runs of spaces.
        return sb.ToString().Trim();
    }

    /// <summary>
    /// The first matching arm wins. Some sections use a different localization key than their
    /// section key, and any unrecognised section falls back to its humanised name rather than a
    /// localized title.
    /// </summary>
    private string GetSectionTitle(string section) {
        return section switch {
            var e when e == pa.yy.fd() => Localizer.GetLocalizedString(pa.yy.IV()),
            var e when e == pa.yy.ff() => Localizer.GetLocalizedString(pa.yy.ff()),
            var e when e == pa.yy.fI() => Localizer.GetLocalizedString(pa.yy.Iv()),
            var e when e == pa.yy.fj() => Localizer.GetLocalizedString(pa.yy.fj()),
            var e when e == pa.yy.fK() => Localizer.GetLocalizedString(pa.yy.IW()),
            var e when e == pa.yy.FE() => Localizer.GetLocalizedString(pa.yy.Iw()),
            var e when e == pa.yy.Fg() => Localizer.GetLocalizedString(pa.yy.Fg()),
            var e when e == pa.yy.Fh() => Localizer.GetLocalizedString(pa.yy.Fh()),
            var e when e == pa.yy.fn() => Localizer.GetLocalizedString(pa.yy.fn()),
            var e when e == pa.yy.fO() => Localizer.GetLocalizedString(pa.yy.it()),
            _ => ToDisplayName(section)
        };
    }
}
