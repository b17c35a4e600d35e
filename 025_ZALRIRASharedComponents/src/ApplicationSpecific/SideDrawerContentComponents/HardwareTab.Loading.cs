using pa;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

public partial class HardwareTab
{
    /// <summary>
    /// Lazy iterator: the reset of _lastBatchChanges runs only after a caller enumerates to the
    /// end, so a partial enumeration leaves the batch in place for the next call.
    /// </summary>
    private IEnumerable<string> DescribeLastBatchChanges()
    {
        if (_lastBatchChanges == null)
        {
            yield break;
        }

        // Each entry is one instance; changes may be null, in which case the line carries no field
        // list.
        foreach (var (section, instanceIndex, changes) in _lastBatchChanges)
        {
            string fields = string.Empty;
            if (changes != null)
            {
                // Change keys are "index + separator + field"; only keys for this instance match,
                // compared case-insensitively, and the prefix is stripped so just field names
                // remain.
                string prefix = $"{instanceIndex}{yy.Iu()}";
                IEnumerable<string> names = changes.Keys
                    .Where(key => key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    .Select(key => key.Substring(prefix.Length));
                fields = string.Join(yy.Kx(), names);
            }

            yield return $"{yy.oc()}{ToDisplayName(section)}{yy.oD()}{instanceIndex}{(!string.IsNullOrWhiteSpace(fields) ? yy.od() + fields : yy.EH())}";
        }

        _lastBatchChanges = null;
    }

    private async Task LoadHardwareAsync()
    {
        _hardwareLoading = true;
        _hardwareError = null;
        // Every tracking collection is cleared first so a reload never mixes rows or change state
        // from a previous file.
        _hardwareRows.Clear();
        _changedOriginalValues.Clear();
        _newInstances.Clear();
        _missingInstances.Clear();
        _newInstanceSourceIndex.Clear();
        _openOriginals.Clear();
        _savingInstances.Clear();
        _selectedInstances.Clear();

        string configPath = GetPrimaryProfilePath();

        try
        {
            if (!global::System.IO.File.Exists(configPath))
            {
                _hardwareError = yy.oE() + configPath;
            }
            else
            {
                // FileShare.ReadWrite lets the file be read while another process holds it open
                // for writing.
                await using (FileStream stream = new FileStream(configPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (System.Text.Json.JsonDocument document = await System.Text.Json.JsonDocument.ParseAsync(stream))
                {
                    if (!document.RootElement.TryGetProperty(yy.Fd(), out var hardware)
                        || hardware.ValueKind != System.Text.Json.JsonValueKind.Object)
                    {
                        _hardwareError = yy.oe();
                    }
                    else
                    {
                        // All section builders read the same hardware object; any exception in
                        // them lands in the catch and becomes the error text.
                        ParseSystemSection(hardware);
                        ParseAdapterSection(hardware);
                        ParseGraphicsSection(hardware);
                        ParseProcessorSection(hardware);
                        ParseEthernetSection(hardware);
                        ParseNetworkSection(hardware);
                        ParseGpuSection(hardware);
                        ParseDisplaySection(hardware);
                        ParseModelSection(hardware);
                        ParseMemorySection(hardware);

                        await CompareWithBaselineAsync(hardware);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _hardwareError = yy.oF() + ex.Message;
        }

        // Reached on success and on every error path, so loading never stays stuck on.
        _hardwareLoading = false;

        // Reports unsaved state as any changed, new or missing instance.
        await HasChangesChanged.InvokeAsync(_changedOriginalValues.Count > 0 || _newInstances.Count > 0 || _missingInstances.Count > 0);

        if (SelectAll)
        {
            ApplySelectAll(true);
        }

        await NotifySelectionsChangedAsync();
        await InvokeAsync(StateHasChanged);
    }


    private async Task EditHardwareInstanceAsync(string section, int instanceIndex)
    {
        if (IsReadOnly)
        {
            return;
        }

        string key = $"{section}{yy.Iu()}{instanceIndex}";
        // An instance already being saved is skipped to avoid overlapping edits.
        if (_savingInstances.Contains(key))
        {
            return;
        }

        await InvokeAsync(StateHasChanged);

        try
        {
            Dictionary<string, string>? originalValues = null;
            if (_changedOriginalValues.TryGetValue(section, out var changedValues))
            {
                // Copied so the reload below, which clears _changedOriginalValues, cannot empty
                // the values passed on.
                originalValues = new Dictionary<string, string>(changedValues, StringComparer.OrdinalIgnoreCase);
            }

            await RestoreInstanceFromDatabaseAsync(section, instanceIndex);
            await SystemProfileChangeNotifier.NotifyAsync([(section, instanceIndex, originalValues)]);

            // Snapshot of open sections, restored after the reload so panels the user had open
            // stay open.
            var openSections = new HashSet<string>(_openSections, StringComparer.OrdinalIgnoreCase);
            await LoadDataAsync();
            foreach (var openSection in openSections)
            {
                _openSections.Add(openSection);
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            await InvokeAsync(StateHasChanged);
        }
    }
}
