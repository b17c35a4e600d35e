using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

/// <summary>
/// Shows hardware details grouped into expandable sections.
/// </summary>
public partial class HardwareTab : ComponentBase
{
  [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
  [Inject] private IUiState UiState { get; set; }
  [Inject] private ILocalizeContext LocalizeContext { get; set; }
  [Inject] private IInteractionTrackerService EventTrackerService { get; set; }

  /// <summary>
  /// All per-section state uses case-insensitive keys, so section keys differing only in case share
  /// one entry.
  /// </summary>
  private readonly Dictionary<string, List<(string Label, string Value)>> _hardwareRows = new(StringComparer.OrdinalIgnoreCase);
  private readonly HashSet<string> _openSections = new(StringComparer.OrdinalIgnoreCase);
  private readonly HashSet<string> _openOriginals = new(StringComparer.OrdinalIgnoreCase);
  /// <summary>
  /// Maps section keys to changed fields keyed "index:field", holding the original values.
  /// </summary>
  private readonly Dictionary<string, Dictionary<string, string>> _changedOriginalValues = new(StringComparer.OrdinalIgnoreCase);
  private readonly Dictionary<string, HashSet<int>> _newInstances = new(StringComparer.OrdinalIgnoreCase);
  private readonly Dictionary<string, HashSet<int>> _missingInstances = new(StringComparer.OrdinalIgnoreCase);
  private readonly Dictionary<string, int> _newInstanceSourceIndex = new(StringComparer.OrdinalIgnoreCase);
  private readonly HashSet<string> _selectedInstances = new(StringComparer.OrdinalIgnoreCase);
  /// <summary>
  /// Queued change records per section and instance. Each carries a flag and the changed field
  /// values.
  /// </summary>
  private readonly List<(string SectionKey, int InstanceIndex, bool HasChanges, Dictionary<string, string> Changes)> _pendingChanges = new();
  /// <summary>
  /// Sections appear in this fixed order.
  /// </summary>
  private readonly string[] _hardwareOrder =
  {
    HardwareName.ComputerName.Loc,
    HardwareName.BiosName.Loc,
    HardwareName.ProcessorDetailsName.Loc,
    HardwareName.VideoControllerDetailsName.Loc,
    HardwareName.LogicalDiskDetailsName.Loc,
    HardwareName.PhysicalMemoryDetailsName.Loc,
    HardwareName.AudioEndpointDetailsName.Loc,
    HardwareName.ComPortDetailsName.Loc,
    HardwareName.WindowsComponentName.Loc,
    HardwareName.ScopeComputerName.Loc
  };
  private readonly HashSet<string> _savingInstances = new(StringComparer.OrdinalIgnoreCase);

  /// <summary>Localizes an English literal for UI display.</summary>
  /// <param name="text">English source string.</param>
  /// <returns>Localized display string.</returns>
  private string LocalizeLabel(string text) => text switch
  {
    "Full" => Localizer.GetLocalizedString("Full"),
    "Add selected" => Localizer.GetLocalizedString("Add selected"),
    "Change bank field" => Localizer.GetLocalizedString("Change bank field"),
    "Client Name" => Localizer.GetLocalizedString("Client Name"),
    "Computer" => Localizer.GetLocalizedString("Computer"),
    "Functional location" => Localizer.GetLocalizedString("Functional location"),
    "Original field" => Localizer.GetLocalizedString("Original field"),
    "Serial number" => Localizer.GetLocalizedString("Serial number"),
    _ => text
  };

  /// <summary>Toggles the open/closed state of a section.</summary>
  /// <param name="sectionKey">Section key.</param>
  private void ToggleSection(string sectionKey)
  {
    // Remove returns false when the key was absent, so one lookup both closes an open section and
    // tells us to open a closed one.
    if (!_openSections.Remove(sectionKey))
    {
      _openSections.Add(sectionKey);
    }
  }

  /// <summary>Returns whether the specified section is open.</summary>
  /// <param name="sectionKey">Section key.</param>
  /// <returns><c>true</c> when open.</returns>
  private bool IsSectionOpen(string sectionKey) => _openSections.Contains(sectionKey);

  /// <summary>Opens or closes a section and refreshes the list.</summary>
  /// <param name="sectionKey">Section key.</param>
  /// <param name="open">Indicates whether to open the section.</param>
  /// <returns>Asynchronous processing task.</returns>
  private Task SetSectionOpen(string sectionKey, bool open)
  {
    if (open)
    {
      _openSections.Add(sectionKey);
    }
    else
    {
      _openSections.Remove(sectionKey);
    }
    // InvokeAsync marshals the re-render onto the renderer's synchronization context, so this
    // method can be called from callbacks outside it.
    return InvokeAsync(StateHasChanged);
  }

  /// <summary>Returns only summary fields if there is no detailed display.</summary>
  /// <param name="sectionKey">Section key.</param>
  /// <returns>List of displayed fields.</returns>
  private List<(string Label, string Value)> GetVisibleRows(string sectionKey)
  {
    if (!_hardwareRows.TryGetValue(sectionKey, out var allRows))
    {
      return new();
    }
    
    if (ShowFullDetails)
    {
      return allRows;
    }
    
    // Sections without a summary field set are always shown in full, even in summary mode.
    if (!SummaryFields.TryGetValue(sectionKey, out var summaryLabels))
    {
      return allRows;
    }
    
    var summaryRows = new List<(string, string)>();
    foreach (var row in allRows)
    {
      // A row passes when both label and value are blank (a separator) or when its label is listed
      // as a summary field. The label match uses the set's own comparer.
      if (string.IsNullOrWhiteSpace(row.Label) && string.IsNullOrWhiteSpace(row.Value) ||
          summaryLabels.Contains(row.Label))
      {
        summaryRows.Add(row);
      }
    }
    // Blank label/value pairs act as separators and are always kept by the filter. Trailing
    // separators are dropped so the summary does not end in an empty gap.
    while (summaryRows.Count > 0 && string.IsNullOrWhiteSpace(summaryRows[summaryRows.Count - 1].Item1) && string.IsNullOrWhiteSpace(summaryRows[summaryRows.Count - 1].Item2))
    {
      summaryRows.RemoveAt(summaryRows.Count - 1);
    }
    // When no summary field is present in the section, all rows are returned rather than an empty
    // list. The section then never renders blank in summary mode.
    if (summaryRows.Count == 0)
    {
      return allRows;
    }
    return summaryRows;
  }

  /// <summary>Formats a computer's Clock Speed.</summary>
  /// <param name="element">JSON element.</param>
  /// <returns>Clock Speed text.</returns>
  private static string FormatClockSpeed(JsonElement element)
  {
    // A missing, undefined or null property falls back to the same placeholder as an empty value.
    if (!element.TryGetProperty(HardwareProperty.MaxClockSpeed.Loc, out var jsonElement) ||
        jsonElement.ValueKind == JsonValueKind.Undefined ||
        jsonElement.ValueKind == JsonValueKind.Null)
    {
      return D.N;
    }
    var clockSpeed = FormatValue(jsonElement);
    if (string.IsNullOrWhiteSpace(clockSpeed))
    {
      return D.N;
    }
    // The raw value is assumed to already be in MHz and is only given a unit suffix.
    return clockSpeed + " MHz";
  }

  /// <summary>Formats a hard disk drive free space value.</summary>
  /// <param name="element">JSON element.</param>
  /// <returns>Hard disk drive free space text.</returns>
  private static string FormatFreeSpace(JsonElement element)
  {
    if (!element.TryGetProperty(HardwareProperty.FreeSpace.Loc, out var jsonElement) ||
        jsonElement.ValueKind == JsonValueKind.Undefined ||
        jsonElement.ValueKind == JsonValueKind.Null)
    {
      return D.N;
    }
    var freeSpace = FormatValue(jsonElement);
    if (string.IsNullOrWhiteSpace(freeSpace))
    {
      return D.N;
    }
    // Zero, negative or non-numeric values are returned unchanged instead of being converted.
    if (long.TryParse(freeSpace, out var freeBytes) && freeBytes > 0)
    {
      // Converts bytes to binary gigabytes. For example, 53687091200 bytes gives exactly 50 and
      // shows "50 GB", while 1610612736 bytes gives 1.5 and shows "1.5 GB".
      var freeGigabytes = freeBytes / 1024.0 / 1024.0 / 1024.0;
      // Whole values are printed without decimals. Fractional values use one decimal with the
      // current culture's separators.
      if (freeGigabytes != Math.Truncate(freeGigabytes))
      {
        return $"{freeGigabytes:N1} GB";
      }
      return $"{(long)freeGigabytes} GB";
    }
    return freeSpace;
  }

  /// <summary>Toggles the expanded state of the source details panel.</summary>
  /// <param name="sectionKey">Section key.</param>
  private void ToggleOriginals(string sectionKey)
  {
    // Uses the same remove-or-add toggle as sections, with separate state for the source details
    // panel.
    if (!_openOriginals.Remove(sectionKey))
    {
      _openOriginals.Add(sectionKey);
    }
  }

  /// <summary>Returns whether the source details panel is expanded.</summary>
  /// <param name="sectionKey">Section key.</param>
  /// <returns><c>true</c> when expanded.</returns>
  private bool IsOriginalsOpen(string sectionKey) => _openOriginals.Contains(sectionKey);

  /// <summary>Indicates whether the instance is a new, unsaved card.</summary>
  /// <param name="sectionKey">Section key.</param>
  /// <param name="index">Instance index.</param>
  private bool IsNewInstance(string sectionKey, int index) =>
    _newInstances.TryGetValue(sectionKey, out var hashSet) && hashSet.Contains(index);

  /// <summary>Indicates whether the section has new, unsaved cards.</summary>
  /// <param name="sectionKey">Section key.</param>
  private bool HasNewInstances(string sectionKey) =>
    _newInstances.TryGetValue(sectionKey, out var hashSet) && hashSet.Count > 0;

  /// <summary>Indicates whether the instance is temporary missing display data.</summary>
  /// <param name="sectionKey">Section key.</param>
  /// <param name="index">Instance index.</param>
  private bool IsMissingInstance(string sectionKey, int index) =>
    _missingInstances.TryGetValue(sectionKey, out var hashSet) && hashSet.Contains(index);

  /// <summary>Indicates whether the section has temporary missing display data.</summary>
  /// <param name="sectionKey">Section key.</param>
  private bool HasMissingInstances(string sectionKey) =>
    _missingInstances.TryGetValue(sectionKey, out var hashSet) && hashSet.Count > 0;

  /// <summary>Indicates whether the instance has field changes.</summary>
  /// <param name="sectionKey">Section key.</param>
  /// <param name="index">Instance index.</param>
  private bool HasInstanceChanges(string sectionKey, int index)
  {
    // New and missing cards never report field changes, even when changed values are stored under
    // their index. Their own state takes precedence in the display.
    if (IsNewInstance(sectionKey, index))
    {
      return false;
    }
    if (IsMissingInstance(sectionKey, index))
    {
      return false;
    }
    if (!_changedOriginalValues.TryGetValue(sectionKey, out var changedValues))
    {
      return false;
    }
    // Keys of a section's changed-value map are prefixed with the instance index and a colon. The
    // colon keeps index 1 from matching keys of index 10 or 11.
    var indexPrefix = $"{index}:";
    foreach (var key in changedValues.Keys)
    {
      if (key.StartsWith(indexPrefix, StringComparison.OrdinalIgnoreCase))
      {
        return true;
      }
    }
    return false;
  }
}
