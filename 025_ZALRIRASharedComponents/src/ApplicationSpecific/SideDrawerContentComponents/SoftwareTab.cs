/*
 * Renders a side-drawer tab that lists operating-system, BIOS-setting and driver details from a
 * system-profile JSON file. When ShowChanges is set, it also highlights where those details differ
 * from a second profile file. LoadSoftwareRowsAsync picks both files by Mode and builds display
 * rows per section. The Compute*Changes methods then match instances between the files and record
 * changed fields, new instances and missing instances, keyed by section and instance index;
 * BuildRenderTree and BuildSectionBody read those same maps to style rows. Staging moves selected
 * sections into a pending list, while committing or baselining copies sections from the reference
 * file into the original file, notifies listeners and reloads, which clears diffs, selection and
 * save guards.
 */
namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using ZALRIRA.SharedLocalizer;
    using ZALRIRA.SharedLib.Interfaces.State;
    using ZALRIRA.SharedLib.Interfaces.Services;
    using ZALRIRA.StandardComponents.CardComponents;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.JSInterop;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text;
    using System.Threading.Tasks;
    using ToolFrameworkPackage;

    /// <summary>
    /// All state lives in private collections rebuilt by LoadSoftwareRowsAsync. An instance index
    /// used anywhere as a key counts the filtered, de-duplicated entries of a section in file
    /// order. That numbering matches the separator-delimited groups in the section's display rows,
    /// which is how rendering ties a row back to its diff entries.
    /// </summary>
    public class SoftwareTab : ComponentBase
    {
        /// <summary>
        /// Only its History member is used, for the best-effort logging in LogChangeToHistoryAsync.
        /// </summary>
        [Inject]
        private IToolFramework Framework { get; set; }

        /// <summary>
        /// Supplies the application version written into history entries.
        /// </summary>
        [Inject]
        private ISystemInfo SystemInfo { get; set; }

        /// <summary>
        /// Resolves section titles and field labels for display in GetSectionTitle and
        /// GetFieldLabel.
        /// </summary>
        [Inject]
        private global::Interfaces.ILocalizer Localizer { get; set; }

        /// <summary>
        /// Used only after a render, to scroll a section into view.
        /// </summary>
        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        /// <summary>
        /// Supplies the fixed UI strings: table headers, badges, the Previous label, and the
        /// loading, empty and not-available texts.
        /// </summary>
        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; }

        [Inject]
        private IUiState UiState { get; set; }

        [Inject]
        private ILocalizeContext LocalizeContext { get; set; }

        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; }

        /// <summary>
        /// When false, GetFilteredRows trims large sections with a SummaryFields entry down to
        /// their summary labels. Changing it only re-renders, because the filter is applied at
        /// render time rather than during loading.
        /// </summary>
        [Parameter]
        public bool ShowFullDetails { get; set; }

        /// <summary>
        /// Gates both diff computation and change styling. Toggling it reloads the files, because
        /// ComputeChangesAsync returns early when it is off and leaves the diff maps empty.
        /// </summary>
        [Parameter]
        public bool ShowChanges { get; set; }

        /// <summary>
        /// Bound two ways through SelectAllChanged. When true, it selects and expands every section
        /// with differences; deselecting any section while it is true pushes false back to the
        /// parent.
        /// </summary>
        [Parameter]
        public bool SelectAll { get; set; }

        /// <summary>
        /// Returns the sections that have at least one changed field, new instance or missing
        /// instance, in the fixed order of _softwareOrder. Sections removed from the diff maps by
        /// staging no longer appear until a reload.
        /// </summary>
        public IReadOnlyList<string> GetChangedSectionKeys()
        {
            return _softwareOrder.Where(ShouldShowSoftwareSection).ToList();
        }

        /// <summary>
        /// Collapses every other section so only the target is expanded. It then records the
        /// wrapper id so OnAfterRenderAsync can scroll once the re-render has produced the element.
        /// </summary>
        public async Task NavigateToSectionAsync(string sectionKey)
        {
            _openSections.Clear();
            _openSections.Add(sectionKey);
            _pendingScrollTarget = DomIdPrefix + sectionKey;
            await InvokeAsync(StateHasChanged);
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (_pendingScrollTarget != null)
            {
                // The target is cleared before the script call is awaited, so renders that happen
                // during the call do not scroll a second time.
                var id = _pendingScrollTarget;
                _pendingScrollTarget = null;
                // The id is serialized as a JSON string so any quote or backslash in a section key
                // stays inside a valid script literal. The optional chaining skips the scroll when
                // no element with that id was rendered, as happens for a section with no rows.
                await JSRuntime.InvokeVoidAsync("eval", $"document.getElementById({JsonSerializer.Serialize(id)})?.scrollIntoView({{behavior:'smooth',block:'start'}})");
            }
        }

        /// <summary>
        /// Raised after every load, and after staging, with whether any section still has changed
        /// fields, new instances or missing instances.
        /// </summary>
        [Parameter] public EventCallback<bool> HasChangesChanged { get; set; }
        /// <summary>
        /// Raised with whether _selectedInstances is non-empty, after selection edits, staging and
        /// every load.
        /// </summary>
        [Parameter] public EventCallback<bool> HasSelectionsChanged { get; set; }
        /// <summary>
        /// Raised only with false, when a section or instance is deselected while SelectAll is
        /// true.
        /// </summary>
        [Parameter] public EventCallback<bool> SelectAllChanged { get; set; }

        /// <summary>
        /// Chooses which file is shown and which it is compared against (see GetCurrentJsonPath and
        /// GetComparisonJsonPath). CompareMode.Original also makes the tab read-only, and it is the
        /// only mode that loads and compares BIOS settings.
        /// </summary>
        [Parameter]
        public CompareMode Mode { get; set; }

        /// <summary>
        /// True from StageBaselineForSelectedAsync until a commit or revert clears the staged list.
        /// </summary>
        public bool HasPendingChanges => _pendingChanges.Count > 0;

        /// <summary>
        /// Fixed id stamped on every history entry that LogChangeToHistoryAsync writes, so all such
        /// entries share one test identity.
        /// </summary>
        private static readonly Guid SystemProfileTestId = Guid.Parse("a1b2c3d4-e5f6-7890-abcd-ef1234567890");

        /// <summary>
        /// Prefix of each section's wrapper element id. BuildRenderTree and NavigateToSectionAsync
        /// must build the same string, or the scroll finds nothing.
        /// </summary>
        private const string DomIdPrefix = "software-section-";
        /// <summary>
        /// Joins an instance index to a field label in diff-map keys, and a section key to an index
        /// in selection and saving keys. For example, index 2 and label Name give "2___Name".
        /// </summary>
        private const string InstanceKeySeparator = "___";

        /// <summary>
        /// Sections staged for commit. OriginalValues is a copy of that section's diff map taken at
        /// staging time, because staging removes the live entry. StageBaselineForSelectedAsync, the
        /// only writer, always stores index 0 and IsStaged true.
        /// </summary>
        private readonly List<(string SectionName, int InstanceIndex, bool IsStaged, Dictionary<string, string> OriginalValues)> _pendingChanges = [];

        /// <summary>
        /// Display rows per section key. Instances within a section are divided by an (empty,
        /// empty) separator row. BuildSectionBody counts those separators to recover each row's
        /// instance index, so a blank row added anywhere else would shift every later index.
        /// </summary>
        private readonly Dictionary<string, List<(string DisplayName, string Value)>> _softwareRows = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Sections whose card is expanded. Loads do not clear it; ApplySelectAll(false) and
        /// NavigateToSectionAsync do.
        /// </summary>
        private readonly HashSet<string> _openSections = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Toggle ids, built in BuildSectionBody, of changed rows whose previous-value row is
        /// expanded. Cleared on every load and by ApplySelectAll(false).
        /// </summary>
        private readonly HashSet<string> _openOriginals = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// For each section, maps "index___Label" to the value read from the comparison file for
        /// every field that differs. A section has an entry only when at least one field differs.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _changedOriginalValues = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// For each section, the indices of instances found only in the comparison file. They are
        /// numbered after the current file's instances and their rows are appended to the section,
        /// so the current instance count is the first new index.
        /// </summary>
        private readonly Dictionary<string, HashSet<int>> _newInstances = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// For each section, the indices of current-file instances that found no counterpart in the
        /// comparison file after name matching and leftover pairing.
        /// </summary>
        private readonly Dictionary<string, HashSet<int>> _missingInstances = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Holds bare section keys from the section checkboxes and select-all, and
        /// "section___index" keys from the instance helpers. The baseline methods pass each entry
        /// unchanged to SaveSectionAsync as a section key.
        /// </summary>
        private readonly HashSet<string> _selectedInstances = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Fixed order in which sections are rendered, reported by GetChangedSectionKeys and
        /// selected by select-all. A section key missing from this list is never drawn, even if it
        /// has rows.
        /// </summary>
        private readonly string[] _softwareOrder =
        {
        ToolABaseLocalization.os,
        ToolABaseLocalization.driver_display,
        ToolABaseLocalization.driver_biometric,
        ToolABaseLocalization.driver_graphics_coprocessor,
        ToolABaseLocalization.driver_network,
        ToolABaseLocalization.driver_camera,
        ToolABaseLocalization.driver_audio,
        ToolABaseLocalization.driver_chipset,
        ToolABaseLocalization.driver_battery,
        ToolABaseLocalization.driver_storage,
        ToolABaseLocalization.driver_usb,
        ToolABaseLocalization.bios_config,
    };
        /// <summary>
        /// True while LoadSoftwareRowsAsync runs; during that time the render shows only the
        /// loading message.
        /// </summary>
        private bool _softwareLoading;
        /// <summary>
        /// Set when the current file is missing or fails to load. BuildRenderTree shows it instead
        /// of any rows.
        /// </summary>
        private string _softwareError;
        /// <summary>
        /// Wrapper id waiting to be scrolled to after the next render; null when nothing is
        /// pending.
        /// </summary>
        private string _pendingScrollTarget;
        /// <summary>
        /// Re-entry guard for the save methods. Whole-section saves use "section_stable" and
        /// single-instance saves use "section___index", so the two kinds never block each other.
        /// </summary>
        private readonly HashSet<string> _savingInstances = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Invariant tool name written into history entries next to the localized one.
        /// </summary>
        private const string SystemProfileToolName = "System Profile";

        /// <summary>
        /// Parameter values seen at the previous OnParametersSetAsync, so that method reacts only
        /// to values that actually changed.
        /// </summary>
        private CompareMode _prevMode;
        private bool _prevShowChanges;
        private bool _prevShowFullDetails;
        private bool _prevSelectAll;

        /// <summary>
        /// Maps the driver_class value found in the profile to a section key. Classes not listed
        /// here are skipped by loading and comparison. SectionKeyToDriverClass is used for the
        /// reverse direction when saving, so the two maps have to pair the same entries.
        /// </summary>
        private static readonly Dictionary<string, string> DriverClassToSectionKey = new(StringComparer.OrdinalIgnoreCase)
        {
            [DriverClassTypes.display] = ToolABaseLocalization.driver_display,
            [DriverClassTypes.biometric] = ToolABaseLocalization.driver_biometric,
            [DriverClassTypes.graphics_coprocessor] = ToolABaseLocalization.driver_graphics_coprocessor,
            [DriverClassTypes.network] = ToolABaseLocalization.driver_network,
            [DriverClassTypes.camera] = ToolABaseLocalization.driver_camera,
            [DriverClassTypes.audio] = ToolABaseLocalization.driver_audio,
            [DriverClassTypes.chipset] = ToolABaseLocalization.driver_chipset,
            [DriverClassTypes.battery] = ToolABaseLocalization.driver_battery,
            [DriverClassTypes.storage] = ToolABaseLocalization.driver_storage,
            [DriverClassTypes.usb] = ToolABaseLocalization.driver_usb,
        };

        /// <summary>
        /// Reverse lookup used by the save methods to find which class entry to copy for a driver
        /// section key.
        /// </summary>
        private static readonly Dictionary<string, string> SectionKeyToDriverClass = new(StringComparer.OrdinalIgnoreCase)
        {
            [ToolABaseLocalization.driver_display] = DriverClassTypes.display,
            [ToolABaseLocalization.driver_biometric] = DriverClassTypes.biometric,
            [ToolABaseLocalization.driver_graphics_coprocessor] = DriverClassTypes.graphics_coprocessor,
            [ToolABaseLocalization.driver_network] = DriverClassTypes.network,
            [ToolABaseLocalization.driver_camera] = DriverClassTypes.camera,
            [ToolABaseLocalization.driver_audio] = DriverClassTypes.audio,
            [ToolABaseLocalization.driver_chipset] = DriverClassTypes.chipset,
            [ToolABaseLocalization.driver_battery] = DriverClassTypes.battery,
            [ToolABaseLocalization.driver_storage] = DriverClassTypes.storage,
            [ToolABaseLocalization.driver_usb] = DriverClassTypes.usb,
        };

        /// <summary>
        /// Row labels kept in the summary view for each section. Only the os section has a list, so
        /// GetFilteredRows shows every other section in full. Labels are compared
        /// case-insensitively against each row's DisplayName.
        /// </summary>
        private static readonly Dictionary<string, HashSet<string>> SummaryFields = new(StringComparer.OrdinalIgnoreCase)
        {
            [ToolABaseLocalization.os] = new(StringComparer.OrdinalIgnoreCase)
            {
                ToolABaseLocalization.os_name,
                ToolABaseLocalization.os_version_label,
                ToolABaseLocalization.architecture_label,
                ToolABaseLocalization.installation_date_label,
                ToolABaseLocalization.last_boot_time_label,
                ToolABaseLocalization.last_boot_uptime_label,
                ToolABaseLocalization.uac_label,
                ToolABaseLocalization.secureboot_label,
                ToolABaseLocalization.virtualization_label,
                ToolABaseLocalization.cpu_name_label,
                ToolABaseLocalization.cpu_count_label,
            },
        };

        /// <summary>
        /// Metadata attached to history entries: the tool error is always 0, and IsWarning and
        /// ForceCancelToPass default to true.
        /// </summary>
        private sealed class EmptySeparatorResultMetaData : ResultMetaData
        {
            public override int ToolError
            {
                get
                {
                    return 0;
                }
            }

            public override bool IsWarning { get; set; } = true;

            public override bool ForceCancelToPass { get; set; } = true;
        }

        /// <summary>
        /// OS properties compared between the files. Rows such as system model, build, hostname or
        /// locale are displayed but never flagged, because they are not in this list.
        /// </summary>
        private static readonly string[] OsDiffProps =
        {
        ToolABaseLocalization.os_name,
        ToolABaseLocalization.os_version,
        ToolABaseLocalization.architecture,
        ToolABaseLocalization.installation_date,
        ToolABaseLocalization.last_boot_time,
        ToolABaseLocalization.last_boot_uptime,
        ToolABaseLocalization.uac,
        ToolABaseLocalization.secureboot,
        ToolABaseLocalization.virtualization,
        ToolABaseLocalization.cpu_name,
        ToolABaseLocalization.cpu_count,
    };

        /// <summary>
        /// Each driver instance is compared on device name, version and provider. A name difference
        /// can only show up for pairs matched by position or by leftover pairing, since
        /// name-matched pairs already share the name.
        /// </summary>
        private static readonly string[] DriverDiffProps =
        {
        ToolABaseLocalization.device_name,
        ToolABaseLocalization.driver_version,
        ToolABaseLocalization.driver_provider,
    };

        /// <summary>
        /// Each BIOS setting is compared on its name and value. As with drivers, a name difference
        /// appears only for pairs made from leftovers.
        /// </summary>
        private static readonly string[] BiosConfigDiffProps =
        {
        ToolABaseLocalization.bios_setting,
        ToolABaseLocalization.value,
    };

        /// <summary>
        /// Setting names dropped from both display and comparison, matched case-insensitively.
        /// </summary>
        private static readonly HashSet<string> ExcludedBiosSettingNames = new(StringComparer.OrdinalIgnoreCase)
        {
        BiosSettingLocalization.Settings,
        BiosSettingLocalization.Time,
        BiosSettingLocalization.Date,
        BiosSettingLocalization.SystemBoardTemperature,
        BiosSettingLocalization.FanSpeed,
        BiosSettingLocalization.PeciInfo,
        BiosSettingLocalization.DaysSince2000,
        BiosSettingLocalization.EcInterfaceVersion,
        BiosSettingLocalization.ManageabilityEcVersion,
        BiosSettingLocalization.RtcTimeDrift,
        BiosSettingLocalization.TotalTimeDiffSum,
        BiosSettingLocalization.PeciCpuTemperature,
        BiosSettingLocalization.PowerMode,
        BiosSettingLocalization.ServiceTag,
        BiosSettingLocalization.ManagementSecurityMode,
        BiosSettingLocalization.SerialNumber,
        BiosSettingLocalization.AssetTag,
        BiosSettingLocalization.SystemUuid,
        BiosSettingLocalization.BatteryCycleCount,
    };

        /// <summary>
        /// Device names treated like blank names: skipped in loading, in comparison and in
        /// visible-index counting.
        /// </summary>
        private static readonly HashSet<string> ExcludedDriverDeviceNames = new(StringComparer.OrdinalIgnoreCase)
        {
        DriverNameLocalization.Unknown,
    };

        /// <summary>
        /// BIOS values that cause a setting to be dropped; each value is trimmed before it is
        /// checked against this set.
        /// </summary>
        private static readonly HashSet<string> ExcludedBiosSettingValues = new(StringComparer.OrdinalIgnoreCase)
        {
        BiosSettingLocalization.None,
        BiosSettingLocalization.NotAvailable,
    };

        public SoftwareTab()
        {
        }

        /// <summary>
        /// The last committed, baselined or staged batch, held for GetChangeDescriptions to read
        /// once; null when nothing is waiting.
        /// </summary>
        private List<(string SectionName, int InstanceIndex, Dictionary<string, string> OriginalValues)>? _lastBatchChanges;

        /// <summary>
        /// Produces one line per batch entry in the form "title|index - fields". The fields are the
        /// labels recorded for that index in the copied diff map, joined with semicolon_space, and
        /// the dash part is dropped when none were recorded. Because this is a lazy iterator,
        /// nothing runs until enumeration, and _lastBatchChanges is cleared only when the caller
        /// reads to the end.
        /// </summary>
        public IEnumerable<string> GetChangeDescriptions()
        {
            if (_lastBatchChanges == null)
                yield break;
            foreach (var (section, instanceIndex, originalValues) in _lastBatchChanges)
            {
                var changedFields = string.Empty;
                if (originalValues != null)
                {
                    // Diff keys look like "0___Label", so removing the prefix leaves the label.
                    // For example, "0___Version" with prefix "0___" gives "Version".
                    var instancePrefix = $"{instanceIndex}{InstanceKeySeparator}";
                    var fields = originalValues.Keys
                        .Where(k => k.StartsWith(instancePrefix, StringComparison.OrdinalIgnoreCase))
                        .Select(k => k[instancePrefix.Length..]);
                    changedFields = string.Join(ToolABaseLocalization.semicolon_space, fields);
                }
                // The invariant title keeps the text independent of the current UI language.
                yield return $"{GetInvariantSectionTitle(section)}|{instanceIndex}{(!string.IsNullOrWhiteSpace(changedFields) ? " - " + changedFields : string.Empty)}";
            }
            _lastBatchChanges = null;
        }

        /// <summary>
        /// Returns a copy of the set. Entries may be section keys or section___index keys, and
        /// HashSet gives no defined order.
        /// </summary>
        public IReadOnlyList<string> GetSelectedSectionKeys() => _selectedInstances.ToList();

        /// <summary>
        /// Returns the distinct section names in the staged list, compared case-insensitively.
        /// </summary>
        public IReadOnlySet<string> GetPendingSectionNames()
        {
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var (section, _, _, _) in _pendingChanges)
            {
                names.Add(section);
            }
            return names;
        }

        public async Task CommitPendingChangesAsync()
        {
            // With nothing staged there is no save, no notification and no reload.
            if (_pendingChanges.Count == 0) return;
            // The batch is captured before the staged list is cleared, so it can still be reported
            // and sent to listeners.
            var batch = _pendingChanges.Select(p => (p.SectionName, p.InstanceIndex, p.OriginalValues)).ToList();
            var sections = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Sections are de-duplicated, so a section staged twice is written only once.
            foreach (var (section, _, _, _) in _pendingChanges)
            {
                sections.Add(section);
            }
            foreach (var section in sections)
            {
                // Each save copies that section from the reference file into the original file.
                // Save failures are swallowed inside SaveSectionAsync, so the loop always finishes
                // and the batch is reported even when a write failed.
                await SaveSectionAsync(section);
            }
            _lastBatchChanges = batch;
            // Listeners receive the full batch before the staged list is cleared.
            await SystemProfileChangeNotifier.NotifyAsync(batch);
            _pendingChanges.Clear();
            // Preserve open sections across re-parse
            var previouslyOpen = new HashSet<string>(_openSections, StringComparer.OrdinalIgnoreCase);
            // Rereading the files makes the diffs reflect the rewritten original. The reload
            // clears selection and the diff maps, but not _openSections.
            await LoadSoftwareRowsAsync();
            foreach (var section in previouslyOpen)
            {
                _openSections.Add(section);
            }
        }

        public async Task RevertPendingChangesAsync()
        {
            // Dropping the staged entries and reloading brings back the diffs that staging hid,
            // because staging never touched the files.
            _pendingChanges.Clear();
            _lastBatchChanges = null;
            // Preserve open sections across re-parse
            var previouslyOpen = new HashSet<string>(_openSections, StringComparer.OrdinalIgnoreCase);
            await LoadSoftwareRowsAsync();
            foreach (var section in previouslyOpen)
            {
                _openSections.Add(section);
            }
        }

        /// <summary>
        /// Make the Reference data of the selected sections the new Original baseline.
        /// </summary>
        public async Task MakeBaselineForSelectedAsync()
        {
            // In Original mode the tab only displays data, so nothing is written.
            if (IsReadOnly)
                return;

            // A snapshot, so selection changes made while saves are awaited cannot disturb the
            // loop; the reload at the end clears the live set anyway.
            var selected = _selectedInstances.ToList();

            if (selected.Count == 0)
            {
                return;
            }

            var batch = new List<(string SectionName, int InstanceIndex, Dictionary<string, string> OriginalValues)>();
            foreach (var section in selected)
            {
                // The copied diff map carries the changed-field labels into the description and
                // the notification. It stays null when the section had only new or missing
                // instances.
                Dictionary<string, string> originalValues = null;
                if (_changedOriginalValues.TryGetValue(section, out var existing))
                {
                    originalValues = new Dictionary<string, string>(existing, StringComparer.OrdinalIgnoreCase);
                }
                // Index 0 stands for the whole section, because the save below replaces the
                // section as a unit.
                batch.Add((section, 0, originalValues));
                // Unlike staging, this writes each section at once. A key that is neither the os
                // section nor a driver section key leaves the file untouched, but it still appears
                // in the batch.
                await SaveSectionAsync(section);
            }

            _lastBatchChanges = batch;
            // Listeners are notified after every section has been attempted and before the reload.
            await SystemProfileChangeNotifier.NotifyAsync(batch);

            // Preserve open sections across re-parse
            var previouslyOpen = new HashSet<string>(_openSections, StringComparer.OrdinalIgnoreCase);
            await LoadSoftwareRowsAsync();
            foreach (var section in previouslyOpen)
            {
                _openSections.Add(section);
            }
        }

        /// <summary>
        /// Stage the selected sections as pending changes and clear their differences.
        /// </summary>
        public async Task StageBaselineForSelectedAsync()
        {
            // Staging also does nothing in read-only Original mode.
            if (IsReadOnly)
                return;

            var selected = _selectedInstances.ToList();
            if (selected.Count == 0)
            {
                return;
            }

            foreach (var section in selected)
            {
                Dictionary<string, string> originalValues = null;
                if (_changedOriginalValues.TryGetValue(section, out var existing))
                {
                    originalValues = new Dictionary<string, string>(existing, StringComparer.OrdinalIgnoreCase);
                }

                // The copy is made before the entry is removed, so the commit can still report
                // which fields changed.
                _pendingChanges.Add((section, 0, true, originalValues));
                // Removing the section from all three diff maps makes ShouldShowSoftwareSection
                // false for it. It drops out of highlighting and select-all until a revert or
                // commit reloads the files.
                _changedOriginalValues.Remove(section);
                _newInstances.Remove(section);
                _missingInstances.Remove(section);
            }

            // This lists every entry staged so far, not only the ones from this call, because it
            // is rebuilt from the whole pending list.
            _lastBatchChanges = _pendingChanges.Select(p => (p.SectionName, p.InstanceIndex, p.OriginalValues)).ToList();
            // Staged sections are no longer selectable, so the whole selection is cleared and the
            // parent is notified.
            _selectedInstances.Clear();

            await NotifySelectionChangedAsync();

            // Tells the parent whether any section that was not staged still has differences.
            await HasChangesChanged.InvokeAsync(_changedOriginalValues.Count > 0 || _newInstances.Values.Any(h => h.Count > 0) || _missingInstances.Values.Any(h => h.Count > 0));

            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Records the parameter snapshot before the first load. The OnParametersSetAsync call that
        /// Blazor makes right after initialization then sees no change and does not load a second
        /// time.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            _prevMode = Mode;
            _prevShowChanges = ShowChanges;
            _prevShowFullDetails = ShowFullDetails;
            _prevSelectAll = SelectAll;
            await LoadSoftwareRowsAsync();
        }

        protected override async Task OnParametersSetAsync()
        {
            var modeChanged = _prevMode != Mode;
            var changesChanged = _prevShowChanges != ShowChanges;
            var detailsChanged = _prevShowFullDetails != ShowFullDetails;
            var selectAllChanged = _prevSelectAll != SelectAll;
            _prevMode = Mode;
            _prevShowChanges = ShowChanges;
            _prevShowFullDetails = ShowFullDetails;
            _prevSelectAll = SelectAll;

            // Mode picks different files and ShowChanges decides whether diffs are computed, so
            // either one needs a full reload. A change to ShowFullDetails only alters
            // GetFilteredRows output, so a re-render is enough.
            if (modeChanged || changesChanged)
            {
                await LoadSoftwareRowsAsync();
            }
            else if (detailsChanged)
            {
                await InvokeAsync(StateHasChanged);
            }

            // This also runs after a reload. A true SelectAll was already reapplied in the
            // reload's finally block, and applying it again produces the same set.
            if (selectAllChanged)
            {
                ApplySelectAll(SelectAll);
                await NotifySelectionChangedAsync();
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// Original mode disables selection checkboxes, staging, baselining and every file write.
        /// </summary>
        private bool IsReadOnly => Mode == CompareMode.Original;

        private bool IsSelected(string id) => _selectedInstances.Contains(id);

        /// <summary>
        /// Selecting all expands and selects every section that has differences, in display order.
        /// Deselecting clears the selection and collapses every section and every previous-value
        /// row. Only bare section keys are added here, never instance keys.
        /// </summary>
        private void ApplySelectAll(bool selectAll)
        {
            _selectedInstances.Clear();
            if (selectAll)
            {
                foreach (var section in _softwareOrder)
                {
                    if (ShouldShowSoftwareSection(section))
                    {
                        _openSections.Add(section);
                        _selectedInstances.Add(section);
                    }
                }
                return;
            }
            _openSections.Clear();
            _openOriginals.Clear();
        }

        /// <summary>
        /// Instance keys are built exactly as in SelectInstance and ToggleInstanceSelectionAsync.
        /// </summary>
        private bool IsInstanceSelected(string section, int idx) => _selectedInstances.Contains($"{section}{InstanceKeySeparator}{idx}");

        /// <summary>
        /// Adds the instance key only when that instance has a changed field or is new or missing;
        /// otherwise the call does nothing.
        /// </summary>
        private void SelectInstance(string section, int idx)
        {
            var hasChanges = IsInstanceChanged(section, idx)
                          || IsNewInstance(section, idx)
                          || IsMissingInstance(section, idx);
            if (!hasChanges) return;
            _selectedInstances.Add($"{section}{InstanceKeySeparator}{idx}");
        }

        /// <summary>
        /// Uses the same key format as the guard in SaveInstanceAsync.
        /// </summary>
        private bool IsInstanceSaving(string section, int idx) => _savingInstances.Contains($"{section}{InstanceKeySeparator}{idx}");

        private Task NotifySelectionChangedAsync()
        {
            return HasSelectionsChanged.InvokeAsync(_selectedInstances.Count > 0);
        }

        /// <summary>
        /// Flips a bare section key in the selection. Deselecting while SelectAll is on tells the
        /// parent to turn it off, so the bound flag stops claiming that everything is selected;
        /// selecting never turns it on.
        /// </summary>
        private async Task ToggleSelectionAsync(string section)
        {
            var removed = _selectedInstances.Remove(section);
            if (!removed)
            {
                _selectedInstances.Add(section);
            }
            if (removed && SelectAll)
            {
                await SelectAllChanged.InvokeAsync(false);
            }
            await NotifySelectionChangedAsync();
        }

        /// <summary>
        /// Same toggle as ToggleSelectionAsync, but for a "section___index" key.
        /// </summary>
        private async Task ToggleInstanceSelectionAsync(string section, int instanceIndex)
        {
            var key = $"{section}{InstanceKeySeparator}{instanceIndex}";
            var removed = _selectedInstances.Remove(key);
            if (!removed)
            {
                _selectedInstances.Add(key);
            }
            if (removed && SelectAll)
            {
                await SelectAllChanged.InvokeAsync(false);
            }
            await NotifySelectionChangedAsync();
        }

        /// <summary>
        /// Remove returns false when the id was absent, which is when it gets added; this opens or
        /// closes one previous-value row.
        /// </summary>
        private void ToggleOriginal(string id)
        {
            if (!_openOriginals.Remove(id))
            {
                _openOriginals.Add(id);
            }
        }

        private bool IsOriginalOpen(string id) => _openOriginals.Contains(id);

        /// <summary>
        /// The instance checks test one index; the section variants below are true when the set
        /// holds any index.
        /// </summary>
        private bool IsNewInstance(string section, int idx) => _newInstances.TryGetValue(section, out var set) && set.Contains(idx);

        private bool IsNewSoftwareSection(string section) => _newInstances.TryGetValue(section, out var set) && set.Count > 0;

        private bool IsMissingInstance(string section, int idx) => _missingInstances.TryGetValue(section, out var set) && set.Contains(idx);

        private bool IsMissingSoftwareSection(string section) => _missingInstances.TryGetValue(section, out var set) && set.Count > 0;

        /// <summary>
        /// New and missing instances report as not changed, so each instance falls into at most one
        /// category. Otherwise any key with the "index___" prefix counts: index 1 matches
        /// "1___Name" but not "11___Name", because the separator follows the digits directly.
        /// </summary>
        private bool IsInstanceChanged(string section, int idx)
        {
            if (IsNewInstance(section, idx))
                return false;
            if (IsMissingInstance(section, idx))
                return false;
            if (!_changedOriginalValues.TryGetValue(section, out var originalValues))
                return false;
            var prefix = $"{idx}{InstanceKeySeparator}";
            foreach (var key in originalValues.Keys)
            {
                if (key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes one passed history entry recording an accepted baseline for a section instance,
        /// with the labels of the fields that differed. It returns without writing when the
        /// framework has no history, and swallows any exception from fetching or writing.
        /// </summary>
        private async Task LogChangeToHistoryAsync(string section, int instanceIndex)
        {
            try
            {
                if (Framework.History is null)
                    return;

                var history = await Framework.History.Instance;
                // Start and end share one timestamp, because no tool actually runs for this entry.
                var now = DateTime.Now;
                var changedFields = string.Empty;
                // Labels are read from the live diff map, so this must be called before staging or
                // a reload removes the section's entry; after that the entry lists no fields.
                if (_changedOriginalValues.TryGetValue(section, out var originalValues))
                {
                    var instancePrefix = $"{instanceIndex}{InstanceKeySeparator}";
                    var fields = originalValues.Keys
                        .Where(k => k.StartsWith(instancePrefix, StringComparison.OrdinalIgnoreCase))
                        .Select(k => k[instancePrefix.Length..]);
                    changedFields = string.Join(ToolABaseLocalization.semicolon_space, fields);
                }

                var metaData = new EmptySeparatorResultMetaData();
                var result = new BoolTestResult(true, null, metaData)
                {
                    Id = SystemProfileTestId,
                    ToolName = SharedLocalizerService.Localized.SystemProfile,
                    ToolNameInvariant = SystemProfileToolName,
                    ToolVersion = ((object)SystemInfo.ApplicationVersion)?.ToString() ?? string.Empty,
                    StartTime = now,
                    EndTime = now,
                    LogData = $"System profile baseline accepted for {GetSectionTitle(section)}|{instanceIndex}. Changed fields: {changedFields}",
                    Instance = string.Empty,
                    ExecutionState = ToolFrameworkPackage.State.Passed,
                };

                await history.LogReading([result], null);
            }
            catch (Exception)
            {
                // history logging is best effort
            }
        }

        private async Task LoadSoftwareRowsAsync()
        {
            // Every derived collection is reset first so a failed load never shows stale diffs.
            // Open sections and staged changes are not reset here.
            _softwareLoading = true;
            _softwareError = null;
            _softwareRows.Clear();
            _changedOriginalValues.Clear();
            _newInstances.Clear();
            _missingInstances.Clear();
            _openOriginals.Clear();
            _savingInstances.Clear();
            _selectedInstances.Clear();
            // The path is resolved before the try so the not-found message can include it.
            var path = GetCurrentJsonPath();
            try
            {
                try
                {
                    // A missing file is reported as an error. The finally block still runs,
                    // notifying the parent and re-rendering.
                    if (!File.Exists(path))
                    {
                        _softwareError = "System profile not found: " + path;
                        return;
                    }

                    // FileShare.ReadWrite allows reading while another process holds the file open
                    // for writing.
                    await using var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    using var document = await JsonDocument.ParseAsync(stream);
                    LoadOsRows(document.RootElement);
                    // BIOS rows are built only in Original mode, matching ComputeChangesAsync,
                    // which compares BIOS settings only in that mode.
                    if (Mode == CompareMode.Original)
                    {
                        if (document.RootElement.TryGetProperty(ToolABaseLocalization.bios, out var biosCategory) && biosCategory.ValueKind == JsonValueKind.Object)
                        {
                            LoadBiosConfigRows(biosCategory);
                        }
                    }
                    if (document.RootElement.TryGetProperty(ToolABaseLocalization.usage, out var usageCategory) && usageCategory.ValueKind == JsonValueKind.Object)
                    {
                        LoadUsageRows(usageCategory);
                    }
                    if (document.RootElement.TryGetProperty(ToolABaseLocalization.driver, out var driverCategory) && driverCategory.ValueKind == JsonValueKind.Object)
                    {
                        LoadDriverRows(driverCategory);
                    }
                    // Changes are computed after every row list is built, because new instances
                    // are appended to their section's existing rows and their indices assume the
                    // current instances come first.
                    await ComputeChangesAsync(document.RootElement);
                }
                catch (Exception ex)
                {
                    // Any read or parse failure replaces the view with this message. Rows added
                    // before the failure remain in _softwareRows until the next load.
                    _softwareError = "Failed to load system profile: " + ex.Message;
                }
            }
            finally
            {
                _softwareLoading = false;
                // The diff maps only ever hold non-empty entries, so counting keys is enough to
                // tell whether anything differs.
                var hasChanges = _changedOriginalValues.Count > 0 || _newInstances.Count > 0 || _missingInstances.Count > 0;
                await HasChangesChanged.InvokeAsync(hasChanges);
                // Selection was cleared at the start, so a true SelectAll is reapplied against the
                // new diffs before the parent hears about the selection.
                if (SelectAll)
                {
                    ApplySelectAll(true);
                }
                await NotifySelectionChangedAsync();
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// Copies one whole section from the reference file into the original file and rewrites it.
        /// For os, the whole os object is replaced. For a driver section, the matching class entry
        /// in driver.data is replaced in place, appended if absent, or removed if the reference has
        /// none. Any other key, including bios_config, returns without writing; errors are ignored
        /// and the guard is always released.
        /// </summary>
        private async Task SaveSectionAsync(string section)
        {
            if (IsReadOnly)
                return;

            // The "_stable" suffix differs from instance keys, so a whole-section save and a
            // single-instance save of the same section never block each other.
            var stableKey = $"{section}_stable";
            if (_savingInstances.Contains(stableKey))
                return;
            _savingInstances.Add(stableKey);
            try
            {
                var refPath = GetReferenceJsonPath();
                var origPath = GetOriginalJsonPath();
                // Both files must already exist; this method never creates the original file.
                if (!File.Exists(refPath) || !File.Exists(origPath))
                {
                    return;
                }

                JsonNode refData;
                await using (var refStream = new FileStream(refPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    refData = await JsonNode.ParseAsync(refStream);
                }
                if (refData == null)
                {
                    return;
                }

                JsonNode origData;
                await using (var stream = new FileStream(origPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    origData = await JsonNode.ParseAsync(stream);
                }
                if (origData == null)
                {
                    return;
                }

                if (section == ToolABaseLocalization.os)
                {
                    var refOs = refData[ToolABaseLocalization.os];
                    if (refOs != null)
                    {
                        // Round-tripping through JSON text gives a detached copy, because a
                        // JsonNode that already has a parent in the reference tree cannot be
                        // attached under a second parent.
                        origData[ToolABaseLocalization.os] = JsonNode.Parse(refOs.ToJsonString());
                    }
                }
                else if (SectionKeyToDriverClass.TryGetValue(section, out var driverClass))
                {
                    // Replace the whole class entry in the original with the reference one
                    JsonNode refEntry = null;
                    // Only the first class entry whose driver_class matches, compared
                    // case-insensitively, is used from the reference.
                    if (refData[ToolABaseLocalization.driver]?[ToolABaseLocalization.data] is JsonArray refRows)
                    {
                        foreach (var node in refRows)
                        {
                            if (node is not JsonObject row)
                                continue;
                            var name = row[ToolABaseLocalization.driver_class]?.GetValue<string>();
                            if (name != null && string.Equals(name, driverClass, StringComparison.OrdinalIgnoreCase))
                            {
                                refEntry = node;
                                break;
                            }
                        }
                    }

                    // A missing driver object or data array is created so the reference entry has
                    // somewhere to go.
                    var driverNode = origData[ToolABaseLocalization.driver];
                    if (driverNode == null)
                    {
                        origData[ToolABaseLocalization.driver] = new JsonObject { [ToolABaseLocalization.data] = new JsonArray() };
                        driverNode = origData[ToolABaseLocalization.driver];
                    }

                    if (driverNode[ToolABaseLocalization.data] is not JsonArray origRows)
                    {
                        driverNode[ToolABaseLocalization.data] = new JsonArray();
                        origRows = (JsonArray)driverNode[ToolABaseLocalization.data];
                    }

                    var existingIndex = -1;
                    for (var i = 0; i < origRows.Count; i++)
                    {
                        if (origRows[i] is not JsonObject row)
                            continue;
                        var name = row[ToolABaseLocalization.driver_class]?.GetValue<string>();
                        if (name != null && string.Equals(name, driverClass, StringComparison.OrdinalIgnoreCase))
                        {
                            existingIndex = i;
                            break;
                        }
                    }

                    // When the reference has no entry for this class, the original's entry is
                    // removed so the two files agree. If neither file has one, there is nothing to
                    // write.
                    if (refEntry == null)
                    {
                        if (existingIndex < 0)
                        {
                            return;
                        }
                        origRows.RemoveAt(existingIndex);
                    }
                    else
                    {
                        var copy = JsonNode.Parse(refEntry.ToJsonString());
                        if (existingIndex >= 0)
                        {
                            // Removing and inserting at the same index keeps the class entry in
                            // its original position in the array.
                            origRows.RemoveAt(existingIndex);
                            origRows.Insert(existingIndex, copy);
                        }
                        else
                        {
                            origRows.Add(copy);
                        }
                    }
                }
                else
                {
                    return;
                }

                // Indented output keeps the rewritten file readable.
                var options = new JsonSerializerOptions { WriteIndented = true };
                var json = origData.ToJsonString(options);

                // A read-only attribute would make the write fail, so it is cleared first; it is
                // not restored afterwards.
                if (File.Exists(origPath))
                {
                    var attrs = File.GetAttributes(origPath);
                    if ((attrs & FileAttributes.ReadOnly) != 0)
                    {
                        File.SetAttributes(origPath, attrs & ~FileAttributes.ReadOnly);
                    }
                }

                // The whole original file is rewritten, not only the changed section.
                await File.WriteAllTextAsync(origPath, json);
            }
            catch (Exception)
            {
                // ignore save errors
            }
            finally
            {
                _savingInstances.Remove(stableKey);
            }
        }

        /// <summary>
        /// Works like SaveSectionAsync but replaces only one driver device, located by its raw
        /// position in the class's device array in both files. If the original array is too short,
        /// the device is appended, so it can end up at a lower index. For os the whole object is
        /// still copied. Unknown sections, a missing reference class and out-of-range indices write
        /// nothing.
        /// </summary>
        private async Task SaveInstanceAsync(string section, int instanceIndex)
        {
            if (IsReadOnly)
                return;

            var stableKey = $"{section}{InstanceKeySeparator}{instanceIndex}";
            if (_savingInstances.Contains(stableKey))
                return;
            _savingInstances.Add(stableKey);
            try
            {
                // Save this instance individually: update original so cleared changes don't reappear
                var refPath = GetReferenceJsonPath();
                var origPath = GetOriginalJsonPath();
                if (!File.Exists(refPath) || !File.Exists(origPath))
                {
                    return;
                }

                // Load the reference data to get committed values for this instance
                JsonNode refData;
                await using (var refStream = new FileStream(refPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    refData = await JsonNode.ParseAsync(refStream);
                }
                if (refData == null)
                {
                    return;
                }

                // Load the original data
                JsonNode origData;
                await using (var stream = new FileStream(origPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    origData = await JsonNode.ParseAsync(stream);
                }
                if (origData == null)
                {
                    return;
                }

                // Replace only the specific instance in the original with the reference instance
                if (section == ToolABaseLocalization.os)
                {
                    // OS: singleton — just replace the object
                    var refOs = refData[ToolABaseLocalization.os];
                    if (refOs == null)
                    {
                        return;
                    }
                    origData[ToolABaseLocalization.os] = JsonNode.Parse(refOs.ToJsonString());
                }
                else if (SectionKeyToDriverClass.TryGetValue(section, out var driverClass))
                {
                    var refSection = GetDriverSection(refData, driverClass);
                    // The index must exist in the reference device array; there is no fallback
                    // lookup by name.
                    if (refSection == null || instanceIndex >= refSection.Count)
                    {
                        return;
                    }

                    // Creates an empty class entry in the original when it has none, so the device
                    // can be appended.
                    var origSection = GetOrCreateDriverSection(origData, driverClass);
                    if (origSection == null)
                    {
                        return;
                    }

                    // Replace just this one device
                    var refDevice = JsonNode.Parse(refSection[instanceIndex].ToJsonString());
                    if (instanceIndex < origSection.Count)
                    {
                        origSection.RemoveAt(instanceIndex);
                        origSection.Insert(instanceIndex, refDevice);
                    }
                    else
                    {
                        origSection.Add(refDevice);
                    }
                }
                else
                {
                    // null or unknown section — skip
                    return;
                }

                var options = new JsonSerializerOptions { WriteIndented = true };
                var json = origData.ToJsonString(options);

                if (File.Exists(origPath))
                {
                    var attrs = File.GetAttributes(origPath);
                    if ((attrs & FileAttributes.ReadOnly) != 0)
                    {
                        File.SetAttributes(origPath, attrs & ~FileAttributes.ReadOnly);
                    }
                }

                await File.WriteAllTextAsync(origPath, json);
            }
            catch (Exception)
            {
                // ignore save errors
            }
            finally
            {
                _savingInstances.Remove(stableKey);
            }
        }

        /// <summary>
        /// Converts a position counted only over devices with a non-blank, non-excluded device_name
        /// into the raw array index, or -1 when there are fewer such devices. Example: devices
        /// named A, blank and B with visibleIndex 1 reach count 0 at A, skip the blank, reach 1 at
        /// B and return 2.
        /// </summary>
        private static int FindVisibleDeviceIndex(JsonArray devices, int visibleIndex)
        {
            var count = -1;
            for (var i = 0; i < devices.Count; i++)
            {
                var deviceName = devices[i]?[ToolABaseLocalization.device_name]?.ToString() ?? string.Empty;
                if (!string.IsNullOrWhiteSpace(deviceName) && !ExcludedDriverDeviceNames.Contains(deviceName))
                {
                    count++;
                    if (count == visibleIndex)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the inner device array of the first matching class entry, or null when the
        /// driver category, data array or a usable entry is absent. A matching entry without a
        /// device array does not end the search, so a later entry for the same class can still
        /// match.
        /// </summary>
        private static JsonArray GetDriverSection(JsonNode data, string driverClass)
        {
            if (data[ToolABaseLocalization.driver]?[ToolABaseLocalization.data] is not JsonArray rows)
                return null;
            foreach (var node in rows)
            {
                if (node is not JsonObject row)
                    continue;
                var name = row[ToolABaseLocalization.driver_class]?.GetValue<string>();
                if (name != null && string.Equals(name, driverClass, StringComparison.OrdinalIgnoreCase))
                {
                    if (row[ToolABaseLocalization.driver] is JsonArray dataRows)
                        return dataRows;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the existing device array. Otherwise it appends a new class entry with an empty
        /// device array to driver.data, creating driver and data as needed, and returns that array
        /// so the caller's additions land inside the tree.
        /// </summary>
        private static JsonArray GetOrCreateDriverSection(JsonNode data, string driverClass)
        {
            var existing = GetDriverSection(data, driverClass);
            if (existing != null)
                return existing;

            // Create driver category if needed
            var driverNode = data[ToolABaseLocalization.driver];
            if (driverNode == null)
            {
                data[ToolABaseLocalization.driver] = new JsonObject { [ToolABaseLocalization.data] = new JsonArray() };
                driverNode = data[ToolABaseLocalization.driver];
            }

            if (driverNode[ToolABaseLocalization.data] is not JsonArray categoryRows)
            {
                driverNode[ToolABaseLocalization.data] = new JsonArray();
                categoryRows = (JsonArray)driverNode[ToolABaseLocalization.data];
            }

            // Add new class entry
            var newSection = new JsonArray();
            var entry = new JsonObject
            {
                [ToolABaseLocalization.driver_class] = driverClass,
                [ToolABaseLocalization.driver] = newSection,
            };
            categoryRows.Add(entry);
            return newSection;
        }

        /// <summary>
        /// Maps each non-blank device_name to its first position and reports names seen more than
        /// once. Example: names A, B, A give index {A:0, B:1} and duplicates {A}. Blank names are
        /// neither indexed nor counted as duplicates.
        /// </summary>
        private static Dictionary<string, int> BuildNameIndex(
            List<JsonElement> list, out HashSet<string> duplicates)
        {
            var index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            duplicates = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < list.Count; i++)
            {
                var name = ReadPropOrDefault(list[i], ToolABaseLocalization.device_name);
                if (string.IsNullOrWhiteSpace(name))
                    continue;
                if (!index.TryAdd(name, i))
                {
                    // First occurrence wins; mark duplicate
                    duplicates.Add(name);
                }
            }

            return index;
        }

        /// <summary>
        /// The same first-occurrence index, keyed by bios_setting and without duplicate tracking,
        /// so a repeated setting name always matches the first reference entry.
        /// </summary>
        private static Dictionary<string, int> BuildKeyIndex(List<JsonElement> list)
        {
            var index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < list.Count; i++)
            {
                var name = ReadPropOrDefault(list[i], ToolABaseLocalization.bios_setting);
                if (string.IsNullOrWhiteSpace(name))
                    continue;
                if (!index.ContainsKey(name))
                {
                    index[name] = i;
                }
            }

            return index;
        }

        private async Task ComputeChangesAsync(JsonElement currentRoot)
        {
            // Without ShowChanges the diff maps stay empty, and rendering shows no change styling.
            if (!ShowChanges)
                return;

            var cachedPath = GetComparisonJsonPath();
            // A missing comparison file is not an error; the tab then shows only the current data.
            if (!File.Exists(cachedPath))
                return;

            try
            {
                // A failure anywhere in this block is swallowed. Sections computed before the
                // failure keep their diffs and the rest have none.
                await using var stream = new FileStream(cachedPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                using var cachedDocument = await JsonDocument.ParseAsync(stream);
                ComputeOsChanges(cachedDocument.RootElement, currentRoot);
                // BIOS settings are compared only in Original mode, matching
                // LoadSoftwareRowsAsync, which only builds BIOS rows in that mode.
                if (Mode == CompareMode.Original)
                {
                    ComputeBiosConfigChanges(cachedDocument.RootElement, currentRoot);
                }
                ComputeDriverChanges(cachedDocument.RootElement, currentRoot);
            }
            catch
            {
                // comparison is optional
            }
        }

        private bool IsMeaningfulDiff(string refVal, string origVal)
        {
            // Values are trimmed and compared ordinally, so case counts but surrounding spaces do
            // not: " 1.2 " equals "1.2", while "abc" differs from "ABC". When Mode is the enum's
            // default value, a blank value on either side is not counted as a difference; in other
            // modes it is.
            if (Mode == default(CompareMode) && (string.IsNullOrWhiteSpace(refVal) || string.IsNullOrWhiteSpace(origVal)))
                return false;
            return !string.Equals(refVal.Trim(), origVal.Trim(), StringComparison.Ordinal);
        }

        private void ComputeOsChanges(JsonElement cachedRoot, JsonElement currentRoot)
        {
            // Nothing is recorded unless both files have an os object.
            if (!cachedRoot.TryGetProperty(ToolABaseLocalization.os, out var refOs) || refOs.ValueKind != JsonValueKind.Object)
                return;
            if (!currentRoot.TryGetProperty(ToolABaseLocalization.os, out var origOs) || origOs.ValueKind != JsonValueKind.Object)
                return;

            var changes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in OsDiffProps)
            {
                var refVal = ReadPropOrDefault(refOs, p);
                var origVal = ReadPropOrDefault(origOs, p);
                if (IsMeaningfulDiff(refVal, origVal))
                {
                    // The OS is a single instance, so every key uses index 0. The key uses the
                    // localized label so it matches the DisplayName that AddRow gives the same
                    // property, and the stored value is the comparison file's.
                    changes[$"0{InstanceKeySeparator}{Localize(p)}"] = refVal;
                }
            }

            if (changes.Count > 0)
            {
                _changedOriginalValues[ToolABaseLocalization.os] = changes;
            }
        }

        private void ComputeBiosConfigChanges(JsonElement cachedRoot, JsonElement currentRoot)
        {
            // Both lists are filtered the same way LoadBiosConfigRows filters, so current-side
            // indices match the instance groups in the displayed rows.
            var refInstances = ExtractFilteredBiosInstanceList(cachedRoot);
            var origInstances = ExtractFilteredBiosInstanceList(currentRoot);
            if (refInstances.Count == 0 && origInstances.Count == 0)
                return;

            // Matching runs in three passes: by setting name, then leftovers paired in order, then
            // the remainder reported as missing (current side) or new (comparison side). Diff keys
            // always use the current-side index.
            var refByName = BuildKeyIndex(refInstances);
            var changedValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var newSet = new HashSet<int>();
            var removedOrigIndices = new HashSet<int>();
            var matchedRefIndices = new HashSet<int>();
            var extraOrigIndices = new List<int>();
            for (var i = 0; i < origInstances.Count; i++)
            {
                var origDev = origInstances[i];
                var origName = ReadPropOrDefault(origDev, ToolABaseLocalization.bios_setting);
                JsonElement? refDev = null;
                // A name match comes first. An unnamed entry falls back to the comparison entry at
                // the same position.
                if (!string.IsNullOrWhiteSpace(origName) && refByName.TryGetValue(origName, out var nameIdx))
                {
                    refDev = refInstances[nameIdx];
                    matchedRefIndices.Add(nameIdx);
                }
                else if (string.IsNullOrWhiteSpace(origName) && i < refInstances.Count)
                {
                    refDev = refInstances[i];
                    matchedRefIndices.Add(i);
                }

                // Current entries without a match wait for the leftover pairing below.
                if (!refDev.HasValue)
                {
                    extraOrigIndices.Add(i);
                    continue;
                }

                var r = refDev.Value;
                foreach (var p in BiosConfigDiffProps)
                {
                    var refVal = ReadPropOrDefault(r, p);
                    var origVal = ReadPropOrDefault(origDev, p);
                    if (IsMeaningfulDiff(refVal, origVal))
                    {
                        changedValues[$"{i}{InstanceKeySeparator}{Localize(p)}"] = refVal;
                    }
                }
            }

            var extraRefIndices = new List<int>();
            for (var i = 0; i < refInstances.Count; i++)
            {
                if (!matchedRefIndices.Contains(i))
                {
                    extraRefIndices.Add(i);
                }
            }
            // Example: with current leftovers at indices 3 and 7 and comparison leftovers at 2, 5
            // and 9, the pairs are (3,2) and (7,5). No current entry is then missing, and
            // comparison entry 9 becomes new.
            var changedPairCount = Math.Min(extraOrigIndices.Count, extraRefIndices.Count);
            for (var p = 0; p < changedPairCount; p++)
            {
                var origIdx = extraOrigIndices[p];
                var refIdx = extraRefIndices[p];
                var origDev = origInstances[origIdx];
                var refDev = refInstances[refIdx];
                foreach (var prop in BiosConfigDiffProps)
                {
                    var refVal = ReadPropOrDefault(refDev, prop);
                    var origVal = ReadPropOrDefault(origDev, prop);
                    if (IsMeaningfulDiff(refVal, origVal))
                    {
                        changedValues[$"{origIdx}{InstanceKeySeparator}{Localize(prop)}"] = refVal;
                    }
                }
                matchedRefIndices.Add(refIdx);
            }
            // Current leftovers beyond the paired count have no counterpart and are marked
            // missing.
            for (var e = changedPairCount; e < extraOrigIndices.Count; e++)
            {
                removedOrigIndices.Add(extraOrigIndices[e]);
            }
            for (var e = changedPairCount; e < extraRefIndices.Count; e++)
            {
                var refIdx = extraRefIndices[e];
                // New indices continue after the current list: with 10 current entries the first
                // new setting is 10 and the next 11, the same order in which their rows are
                // appended.
                var appendedIdx = origInstances.Count + newSet.Count;
                newSet.Add(appendedIdx);
                AddBiosConfigDiffToRows(refInstances[refIdx], appendedIdx);
            }

            if (changedValues.Count > 0)
            {
                _changedOriginalValues[ToolABaseLocalization.bios_config] = changedValues;
            }
            if (newSet.Count > 0)
            {
                _newInstances[ToolABaseLocalization.bios_config] = newSet;
            }
            if (removedOrigIndices.Count > 0)
            {
                _missingInstances[ToolABaseLocalization.bios_config] = removedOrigIndices;
            }
        }

        /// <summary>
        /// Appends one comparison-only driver instance to the section's rows, with a separator
        /// first when rows already exist, so BuildSectionBody assigns it the next instance index. A
        /// section with no current devices gets a new row list here.
        /// </summary>
        private void AddDiffToRows(string section, JsonElement instance, int instanceIndex)
        {
            if (!_softwareRows.TryGetValue(section, out var rows))
            {
                rows = [];
                _softwareRows[section] = rows;
            }

            if (rows.Count > 0)
            {
                rows.Add((string.Empty, string.Empty));
            }
            AddRow(rows, instance, ToolABaseLocalization.device_name);
            AddRow(rows, instance, ToolABaseLocalization.driver_version);
            AddRow(rows, instance, ToolABaseLocalization.driver_provider);
        }

        /// <summary>
        /// Same as AddDiffToRows, but for a comparison-only BIOS setting, showing its name and
        /// value.
        /// </summary>
        private void AddBiosConfigDiffToRows(JsonElement instance, int instanceIndex)
        {
            if (!_softwareRows.TryGetValue(ToolABaseLocalization.bios_config, out var rows))
            {
                rows = [];
                _softwareRows[ToolABaseLocalization.bios_config] = rows;
            }

            if (rows.Count > 0)
            {
                rows.Add((string.Empty, string.Empty));
            }
            AddRow(rows, instance, ToolABaseLocalization.bios_setting);
            AddRow(rows, instance, ToolABaseLocalization.value);
        }

        /// <summary>
        /// A separator value consists only of spaces and commas.
        /// </summary>
        private static bool IsSeparator(string value)
        {
            // An empty string also returns true, because the loop never runs. For example, ", ,"
            // returns true and "1,2" returns false.
            foreach (var c in value)
            {
                if (c != ' ' && c != ',')
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsExcludedBiosSetting(string key, string value)
        {
            // The name checks run first, then blank values, listed values after trimming, and
            // values made only of spaces and commas.
            if (string.IsNullOrWhiteSpace(key))
                return true;
            if (ExcludedBiosSettingNames.Contains(key))
                return true;

            if (string.IsNullOrWhiteSpace(value))
                return true;
            if (ExcludedBiosSettingValues.Contains(value.Trim()))
                return true;
            if (IsSeparator(value))
                return true;
            return false;
        }

        /// <summary>
        /// Extract instance list for bios_config, filtering out excluded settings.
        /// </summary>
        private static List<JsonElement> ExtractFilteredBiosInstanceList(JsonElement root)
        {
            // An absent bios object or bios_config array, or one of the wrong kind, gives an empty
            // list.
            if (!root.TryGetProperty(ToolABaseLocalization.bios, out var biosCategory) || biosCategory.ValueKind != JsonValueKind.Object)
                return [];
            if (!biosCategory.TryGetProperty(ToolABaseLocalization.bios_config, out var dataArray) || dataArray.ValueKind != JsonValueKind.Array)
                return [];

            var results = new List<JsonElement>();
            foreach (var entry in dataArray.EnumerateArray())
            {
                if (entry.ValueKind == JsonValueKind.Object)
                {
                    // A non-string name or value counts as empty, so that entry is excluded by the
                    // check below.
                    var key = entry.TryGetProperty(ToolABaseLocalization.bios_setting, out var nameProp) && nameProp.ValueKind == JsonValueKind.String ? nameProp.GetString() ?? string.Empty : string.Empty;
                    var val = entry.TryGetProperty(ToolABaseLocalization.value, out var valProp) && valProp.ValueKind == JsonValueKind.String ? valProp.GetString() ?? string.Empty : string.Empty;
                    if (!IsExcludedBiosSetting(key, val))
                    {
                        results.Add(entry);
                    }
                }
            }

            return results;
        }

        private void ComputeDriverChanges(JsonElement cachedRoot, JsonElement currentRoot)
        {
            // Extract driver class entries from both
            var refClasses = ExtractDriverClassEntries(cachedRoot);
            var origClasses = ExtractDriverClassEntries(currentRoot);

            // Build per-class instance lists
            foreach (var kvp in DriverClassToSectionKey)
            {
                var driverClass = kvp.Key;
                var sectionKey = kvp.Value;

                // A class present in only one file gets an empty list on the other side, so all
                // its devices become new or missing.
                refClasses.TryGetValue(driverClass, out var refList);
                origClasses.TryGetValue(driverClass, out var origList);

                refList ??= [];
                origList ??= [];
                if (refList.Count == 0 && origList.Count == 0)
                    continue;

                var nameIndex = BuildNameIndex(refList, out var refDuplicates);
                // Only the duplicate set is needed from the current side; its name index is
                // discarded.
                BuildNameIndex(origList, out var origDuplicates);

                // Names that occur more than once on either side are matched by position
                var fuzzyKeySet = new HashSet<string>(refDuplicates, StringComparer.OrdinalIgnoreCase);
                fuzzyKeySet.UnionWith(origDuplicates);

                var changes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var newSet = new HashSet<int>();
                var removedOrigIndices = new HashSet<int>();
                var matchedRefIndices = new HashSet<int>();
                var extraOrigIndices = new List<int>();
                for (var i = 0; i < origList.Count; i++)
                {
                    var origDev = origList[i];
                    var origName = ReadPropOrDefault(origDev, ToolABaseLocalization.device_name);

                    JsonElement? refDev = null;
                    // Example: if a name appears twice in the comparison list, a current device at
                    // index 4 with that name pairs with comparison device 4, or with nothing when
                    // that list is shorter.
                    if (!string.IsNullOrWhiteSpace(origName) && fuzzyKeySet.Contains(origName))
                    {
                        // Duplicate name: match by position
                        if (i < refList.Count)
                        {
                            refDev = refList[i];
                            matchedRefIndices.Add(i);
                        }
                    }
                    else
                    {
                        // Try exact name match
                        if (!string.IsNullOrWhiteSpace(origName) && nameIndex.TryGetValue(origName, out var nameRefIdx))
                        {
                            refDev = refList[nameRefIdx];
                            matchedRefIndices.Add(nameRefIdx);
                        }
                        else if (string.IsNullOrWhiteSpace(origName) && i < refList.Count)
                        {
                            // Both unnamed at this position -> match by position
                            refDev = refList[i];
                            matchedRefIndices.Add(i);
                        }
                    }

                    // Unmatched current devices wait for the leftover pairing below.
                    if (!refDev.HasValue)
                    {
                        extraOrigIndices.Add(i);
                        continue;
                    }

                    var r = refDev.Value;
                    foreach (var p in DriverDiffProps)
                    {
                        var refVal = ReadPropOrDefault(r, p);
                        var origVal = ReadPropOrDefault(origDev, p);
                        if (IsMeaningfulDiff(refVal, origVal))
                        {
                            changes[$"{i}{InstanceKeySeparator}{Localize(p)}"] = refVal;
                        }
                    }
                }
                var extraRefIndices = new List<int>();
                for (var i = 0; i < refList.Count; i++)
                {
                    if (!matchedRefIndices.Contains(i))
                    {
                        extraRefIndices.Add(i);
                    }
                }
                // Leftovers are paired in list order, and each pair's diffs are keyed by the
                // current-side index.
                var changedPairCount = Math.Min(extraOrigIndices.Count, extraRefIndices.Count);
                for (var p = 0; p < changedPairCount; p++)
                {
                    var origIdx = extraOrigIndices[p];
                    var refIdx = extraRefIndices[p];
                    var origDev = origList[origIdx];
                    var refDev = refList[refIdx];
                    foreach (var prop in DriverDiffProps)
                    {
                        var refVal = ReadPropOrDefault(refDev, prop);
                        var origVal = ReadPropOrDefault(origDev, prop);
                        if (IsMeaningfulDiff(refVal, origVal))
                        {
                            changes[$"{origIdx}{InstanceKeySeparator}{Localize(prop)}"] = refVal;
                        }
                    }
                    matchedRefIndices.Add(refIdx);
                }
                // Current leftovers beyond the paired count are marked missing.
                for (var e = changedPairCount; e < extraOrigIndices.Count; e++)
                {
                    removedOrigIndices.Add(extraOrigIndices[e]);
                }
                for (var e = changedPairCount; e < extraRefIndices.Count; e++)
                {
                    var refIdx = extraRefIndices[e];
                    // New devices are numbered after the current list, in the order their rows are
                    // appended to the section.
                    var appendedIdx = origList.Count + newSet.Count;
                    newSet.Add(appendedIdx);
                    AddDiffToRows(sectionKey, refList[refIdx], appendedIdx);
                }

                if (changes.Count > 0)
                {
                    _changedOriginalValues[sectionKey] = changes;
                }
                if (newSet.Count > 0)
                {
                    _newInstances[sectionKey] = newSet;
                }
                if (removedOrigIndices.Count > 0)
                {
                    _missingInstances[sectionKey] = removedOrigIndices;
                }
            }
        }

        /// <summary>
        /// Extract driver instance lists grouped by class name.
        /// </summary>
        private static Dictionary<string, List<JsonElement>> ExtractDriverClassEntries(JsonElement root)
        {
            // Devices are filtered and de-duplicated exactly as LoadDriverRows does, so each list
            // position equals the instance index of the corresponding group of displayed rows.
            var result = new Dictionary<string, List<JsonElement>>(StringComparer.OrdinalIgnoreCase);
            if (!root.TryGetProperty(ToolABaseLocalization.driver, out var driverCategory) || driverCategory.ValueKind != JsonValueKind.Object)
                return result;
            if (!driverCategory.TryGetProperty(ToolABaseLocalization.data, out var dataArray) || dataArray.ValueKind != JsonValueKind.Array)
                return result;

            foreach (var entry in dataArray.EnumerateArray())
            {
                if (entry.ValueKind != JsonValueKind.Object)
                    continue;
                if (!entry.TryGetProperty(ToolABaseLocalization.driver_class, out var classProp) || classProp.ValueKind != JsonValueKind.String)
                    continue;
                var className = classProp.GetString();
                // Classes without a section mapping are ignored.
                if (string.IsNullOrWhiteSpace(className) || !DriverClassToSectionKey.ContainsKey(className))
                    continue;
                if (!entry.TryGetProperty(ToolABaseLocalization.driver, out var dataArr) || dataArr.ValueKind != JsonValueKind.Array)
                    continue;

                var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                var instances = new List<JsonElement>();
                foreach (var device in dataArr.EnumerateArray())
                {
                    if (device.ValueKind != JsonValueKind.Object)
                        continue;
                    var deviceName = device.TryGetProperty(ToolABaseLocalization.device_name, out var dpNameProp) && dpNameProp.ValueKind == JsonValueKind.String ? dpNameProp.GetString() ?? string.Empty : string.Empty;
                    var enumerator = device.TryGetProperty(ToolABaseLocalization.driver_version, out var dpEnumProp) && dpEnumProp.ValueKind == JsonValueKind.String ? dpEnumProp.GetString() ?? string.Empty : string.Empty;
                    // Skip unknown/blank driver entries
                    if (string.IsNullOrWhiteSpace(deviceName) || ExcludedDriverDeviceNames.Contains(deviceName))
                        continue;
                    // Devices sharing both name and driver_version are kept once. The NUL
                    // separator keeps a name "ab" with version "c" distinct from name "a" with
                    // version "bc".
                    var compositeKey = deviceName + "\u0000" + enumerator;
                    if (seen.Add(compositeKey))
                    {
                        instances.Add(device);
                    }
                }

                // A class with no surviving devices is left out, which the caller treats as an
                // empty list. A later entry for the same class replaces an earlier one.
                if (instances.Count > 0)
                {
                    result[className] = instances;
                }
            }

            return result;
        }

        private static string ReadPropOrDefault(JsonElement obj, string propName)
        {
            // Never returns null: absent or null properties give an empty string, booleans the
            // true and false constants, and arrays or objects their raw JSON text.
            if (!obj.TryGetProperty(propName, out var prop) || prop.ValueKind == JsonValueKind.Undefined || prop.ValueKind == JsonValueKind.Null)
                return string.Empty;
            return prop.ValueKind switch
            {
                JsonValueKind.String => prop.GetString() ?? string.Empty,
                JsonValueKind.Number => prop.ToString(),
                JsonValueKind.True => ToolABaseLocalization.@true,
                JsonValueKind.False => ToolABaseLocalization.@false,
                _ => prop.ToString(),
            };
        }

        /// <summary>
        /// The property name must be the localized label used when the key was stored, which is the
        /// row's DisplayName.
        /// </summary>
        private bool IsDiffAt(string section, int instanceIndex, string propertyName)
        {
            if (!_changedOriginalValues.TryGetValue(section, out var originalValues))
            {
                return false;
            }
            return originalValues.ContainsKey($"{instanceIndex}{InstanceKeySeparator}{propertyName}");
        }

        /// <summary>
        /// Returns the comparison file's value for that field, or an empty string when there is no
        /// diff; the renderer shows empty as not available.
        /// </summary>
        private string GetDiffValueAt(string section, int instanceIndex, string propertyName)
        {
            if (!_changedOriginalValues.TryGetValue(section, out var originalValues))
            {
                return string.Empty;
            }
            if (!originalValues.TryGetValue($"{instanceIndex}{InstanceKeySeparator}{propertyName}", out var value))
            {
                return string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Drives which sections count as changed for rendering, select-all and
        /// GetChangedSectionKeys.
        /// </summary>
        private bool ShouldShowSoftwareSection(string section)
        {
            return _changedOriginalValues.ContainsKey(section) || IsNewSoftwareSection(section) || IsMissingSoftwareSection(section);
        }

        private string GetCurrentJsonPath()
        {
            // Original mode shows the latest profile; every other mode shows the reference
            // profile.
            if (Mode == CompareMode.Original)
            {
                return GetLatestJsonPath();
            }
            return GetReferenceJsonPath();
        }

        private string GetComparisonJsonPath()
        {
            // Original mode compares against the reference profile and every other mode against
            // the original profile. The reference file is therefore the compared side in one case
            // and the shown side in the other.
            if (Mode == CompareMode.Original)
            {
                return GetReferenceJsonPath();
            }
            return GetOriginalJsonPath();
        }

        private string GetReferenceJsonPath()
        {
            // An environment variable, with %NAME% references expanded, overrides the fixed file
            // name under the common application data folder.
            var envReference = Environment.GetEnvironmentVariable("ARM_SYSTEM_PROFILE_CACHE_REFERENCE_PATH");
            if (!string.IsNullOrWhiteSpace(envReference))
            {
                return Environment.ExpandEnvironmentVariables(envReference);
            }

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "health-platform-tools", "system_profile_reference.json");
        }

        private string GetOriginalJsonPath()
        {
            // Same override scheme as the reference path, for the file that the save methods
            // rewrite.
            var envOriginal = Environment.GetEnvironmentVariable("ARM_SYSTEM_PROFILE_CACHE_ORIGINAL_PATH");
            if (!string.IsNullOrWhiteSpace(envOriginal))
            {
                return Environment.ExpandEnvironmentVariables(envOriginal);
            }

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "health-platform-tools", "system_profile_original.json");
        }

        private string GetLatestJsonPath()
        {
            // Same override scheme, for the file shown in Original mode.
            var envLatest = Environment.GetEnvironmentVariable("ARM_SYSTEM_PROFILE_CACHE_LATEST_PATH");
            if (!string.IsNullOrWhiteSpace(envLatest))
            {
                return Environment.ExpandEnvironmentVariables(envLatest);
            }

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "health-platform-tools", "system_profile_latest.json");
        }

        private void LoadOsRows(JsonElement root)
        {
            // Builds the os rows in a fixed order. Properties that are absent, null or blank
            // produce no row.
            if (!root.TryGetProperty(ToolABaseLocalization.os, out var os) || os.ValueKind != JsonValueKind.Object)
            {
                return;
            }

            var rows = new List<(string DisplayName, string Value)>();
            AddRow(rows, os, ToolABaseLocalization.system_model);
            AddRow(rows, os, ToolABaseLocalization.os_name);
            AddRow(rows, os, ToolABaseLocalization.os_version);
            AddRow(rows, os, ToolABaseLocalization.architecture);
            AddRow(rows, os, ToolABaseLocalization.installation_date);
            AddRow(rows, os, ToolABaseLocalization.os_build);
            AddRow(rows, os, ToolABaseLocalization.last_boot_time);
            AddRow(rows, os, ToolABaseLocalization.last_boot_uptime);
            AddRow(rows, os, ToolABaseLocalization.last_update_date);
            AddRow(rows, os, ToolABaseLocalization.uac);
            AddRow(rows, os, ToolABaseLocalization.secureboot);
            AddRow(rows, os, ToolABaseLocalization.virtualization);
            AddRow(rows, os, ToolABaseLocalization.cpu_name);
            AddRow(rows, os, ToolABaseLocalization.firmware_type);
            AddRow(rows, os, ToolABaseLocalization.cpu_count);
            AddRow(rows, os, ToolABaseLocalization.hostname);
            AddRow(rows, os, ToolABaseLocalization.locale);
            AddRow(rows, os, ToolABaseLocalization.system_language);
            SaveSectionRows(ToolABaseLocalization.os, rows);
        }

        private void LoadBiosConfigRows(JsonElement root)
        {
            // Receives the bios object, not the document root.
            if (!root.TryGetProperty(ToolABaseLocalization.bios_config, out var data) || data.ValueKind != JsonValueKind.Array)
            {
                return;
            }

            var rows = new List<(string DisplayName, string Value)>();
            var firstInstance = true;
            foreach (var entry in data.EnumerateArray())
            {
                if (entry.ValueKind != JsonValueKind.Object)
                    continue;

                var key = entry.TryGetProperty(ToolABaseLocalization.bios_setting, out var nameProp) && nameProp.ValueKind == JsonValueKind.String ? nameProp.GetString() ?? string.Empty : string.Empty;
                var val = entry.TryGetProperty(ToolABaseLocalization.value, out var valProp) && valProp.ValueKind == JsonValueKind.String ? valProp.GetString() ?? string.Empty : string.Empty;

                // Excluded settings are skipped before a separator is added, so separators fall
                // only between kept settings and the instance count matches the filtered
                // comparison list.
                if (IsExcludedBiosSetting(key, val))
                    continue;

                if (!firstInstance)
                {
                    rows.Add((string.Empty, string.Empty));
                }
                firstInstance = false;
                AddRow(rows, entry, ToolABaseLocalization.bios_setting);
                AddRow(rows, entry, ToolABaseLocalization.value);
            }

            SaveSectionRows(ToolABaseLocalization.bios_config, rows);
        }

        private void LoadUsageRows(JsonElement usageCategory)
        {
            // Turns every property of the usage summary object into a row labeled through
            // Localize. The rows are stored under usage_summary, a key that _softwareOrder does
            // not list.
            if (!usageCategory.TryGetProperty(ToolABaseLocalization.usage_summary, out var usage) || usage.ValueKind != JsonValueKind.Object)
            {
                return;
            }

            var rows = new List<(string DisplayName, string Value)>();
            foreach (var property in usage.EnumerateObject())
            {
                if (property.Value.ValueKind == JsonValueKind.Undefined || property.Value.ValueKind == JsonValueKind.Null)
                    continue;

                var displayValue = ToDisplayValue(property.Value);
                if (!string.IsNullOrWhiteSpace(displayValue))
                {
                    rows.Add((Localize(property.Name), displayValue));
                }
            }

            SaveSectionRows(ToolABaseLocalization.usage_summary, rows);
        }

        private void LoadDriverRows(JsonElement driverCategory)
        {
            if (!driverCategory.TryGetProperty(ToolABaseLocalization.data, out var dataArray) || dataArray.ValueKind != JsonValueKind.Array)
            {
                return;
            }

            foreach (var entry in dataArray.EnumerateArray())
            {
                if (entry.ValueKind != JsonValueKind.Object)
                    continue;
                if (!entry.TryGetProperty(ToolABaseLocalization.driver_class, out var classProp) || classProp.ValueKind != JsonValueKind.String)
                    continue;
                var className = classProp.GetString();
                // Classes without a section mapping are skipped, the same as in
                // ExtractDriverClassEntries.
                if (string.IsNullOrWhiteSpace(className) || !DriverClassToSectionKey.TryGetValue(className, out var sectionKey))
                    continue;
                if (!entry.TryGetProperty(ToolABaseLocalization.driver, out var dataArr) || dataArr.ValueKind != JsonValueKind.Array)
                    continue;

                var rows = new List<(string DisplayName, string Value)>();
                var instanceIndex = 0;
                var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (var device in dataArr.EnumerateArray())
                {
                    if (device.ValueKind != JsonValueKind.Object)
                        continue;
                    var deviceName = device.TryGetProperty(ToolABaseLocalization.device_name, out var dpNameProp) && dpNameProp.ValueKind == JsonValueKind.String ? dpNameProp.GetString() ?? string.Empty : string.Empty;
                    var enumerator = device.TryGetProperty(ToolABaseLocalization.driver_version, out var dpEnumProp) && dpEnumProp.ValueKind == JsonValueKind.String ? dpEnumProp.GetString() ?? string.Empty : string.Empty;
                    // Skip unknown/blank driver entries
                    if (string.IsNullOrWhiteSpace(deviceName) || ExcludedDriverDeviceNames.Contains(deviceName))
                        continue;
                    var compositeKey = deviceName + "\u0000" + enumerator;
                    // Duplicates by name and version are dropped before the index advances,
                    // keeping numbering in step with ExtractDriverClassEntries.
                    if (!seen.Add(compositeKey))
                        continue;

                    instanceIndex++;
                    // A separator comes before every kept device after the first, so separators
                    // sit only between devices.
                    if (instanceIndex > 1)
                    {
                        rows.Add((string.Empty, string.Empty)); // empty separator row
                    }

                    AddRow(rows, device, ToolABaseLocalization.device_name);
                    AddRow(rows, device, ToolABaseLocalization.driver_version);
                    AddRow(rows, device, ToolABaseLocalization.driver_provider);
                }

                // A later entry for the same class replaces this class's rows when it has any.
                SaveSectionRows(sectionKey, rows);
            }
        }

        private string GetActiveJsonPath()
        {
            // Returns the same path as GetCurrentJsonPath.
            return GetCurrentJsonPath();
        }

        private static void AddRow(List<(string DisplayName, string Value)> rows, JsonElement element, string propertyName, string prefixName = null)
        {
            // Properties that are absent, null or blank when displayed produce no row, so an
            // instance can have fewer rows than properties listed.
            if (!element.TryGetProperty(propertyName, out var value) || value.ValueKind == JsonValueKind.Undefined || value.ValueKind == JsonValueKind.Null)
            {
                return;
            }

            var displayValue = ToDisplayValue(value);
            if (string.IsNullOrWhiteSpace(displayValue))
            {
                return;
            }

            // The label is the prefix plus Localize(propertyName). IsDiffAt and SummaryFields look
            // rows up by this label, so the same property must always be localized the same way.
            var rowName = (prefixName ?? string.Empty) + Localize(propertyName);
            rows.Add((rowName, displayValue));
        }

        private void SaveSectionRows(string section, List<(string DisplayName, string Value)> rows)
        {
            // Trim trailing empty separator rows
            while (rows.Count > 0 && string.IsNullOrWhiteSpace(rows[rows.Count - 1].DisplayName) && string.IsNullOrWhiteSpace(rows[rows.Count - 1].Value))
            {
                rows.RemoveAt(rows.Count - 1);
            }

            // An empty list stores nothing, so the section counts as absent rather than empty, and
            // any existing entry is kept.
            if (rows.Count > 0)
            {
                _softwareRows[section] = rows;
            }
        }

        private static string ToDisplayValue(JsonElement value)
        {
            // Uses the same conversion as ReadPropOrDefault, so displayed values and compared
            // values agree.
            return value.ValueKind switch
            {
                JsonValueKind.String => value.GetString() ?? string.Empty,
                JsonValueKind.Number => value.ToString(),
                JsonValueKind.True => ToolABaseLocalization.@true,
                JsonValueKind.False => ToolABaseLocalization.@false,
                _ => value.ToString(),
            };
        }

        private static string Localize(string raw)
        {
            // Turns snake_case, kebab-case or camelCase keys into spaced words, each starting
            // upper-case. For example, "last_boot" becomes "Last Boot" and "lastBootTime" becomes
            // "Last Boot Time". Blank input returns the value constant.
            if (string.IsNullOrWhiteSpace(raw))
                return ToolABaseLocalization.value;

            var normalized = new StringBuilder(raw.Length + 8);
            for (var i = 0; i < raw.Length; i++)
            {
                var c = raw[i];
                if (c == '-' || c == '_')
                {
                    normalized.Append(' ');
                    continue;
                }

                if (char.IsUpper(c))
                {
                    // No space is added at the start or after an existing space. Inside a run of
                    // capitals, a space comes only before the capital that begins a lower-case
                    // word, so "CPUCount" becomes "CPU Count".
                    if (normalized.Length > 0 && normalized[normalized.Length - 1] != ' ')
                    {
                        var prevIsUpper = char.IsUpper(raw[i - 1]);
                        var nextIsLower = i + 1 < raw.Length && char.IsLower(raw[i + 1]);
                        if (!prevIsUpper || nextIsLower)
                        {
                            normalized.Append(' ');
                        }
                    }

                    normalized.Append(c);
                    continue;
                }

                if (normalized.Length == 0 || normalized[normalized.Length - 1] == ' ')
                {
                    normalized.Append(char.ToUpperInvariant(c));
                }
                else
                {
                    normalized.Append(c);
                }
            }

            // Trimming removes the spaces produced by leading or trailing underscores or hyphens.
            return normalized.ToString().Trim();
        }

        private static string GetInvariantSectionTitle(string raw)
        {
            // Uses the fixed title constants instead of the localizer, for text that must not
            // depend on the UI language. Unknown keys fall back to Localize.
            return raw switch
            {
                ToolABaseLocalization.os => ToolABaseLocalization.os_title,
                ToolABaseLocalization.bios_config => ToolABaseLocalization.bios_config_title,
                ToolABaseLocalization.driver_display => ToolABaseLocalization.driver_display_title,
                ToolABaseLocalization.driver_biometric => ToolABaseLocalization.driver_biometric_title,
                ToolABaseLocalization.driver_graphics_coprocessor => ToolABaseLocalization.driver_graphics_coprocessor_title,
                ToolABaseLocalization.driver_network => ToolABaseLocalization.driver_network_title,
                ToolABaseLocalization.driver_camera => ToolABaseLocalization.driver_camera_title,
                ToolABaseLocalization.driver_audio => ToolABaseLocalization.driver_audio_title,
                ToolABaseLocalization.driver_chipset => ToolABaseLocalization.driver_chipset_title,
                ToolABaseLocalization.driver_battery => ToolABaseLocalization.driver_battery_title,
                ToolABaseLocalization.driver_storage => ToolABaseLocalization.driver_storage_title,
                ToolABaseLocalization.driver_usb => ToolABaseLocalization.driver_usb_title,
                _ => Localize(raw),
            };
        }

        private string GetSectionTitle(string raw)
        {
            // Localized display title. The graphics and coprocessor section joins two localized
            // words with a slash, and unknown keys fall back to Localize.
            return raw switch
            {
                ToolABaseLocalization.os => Localizer.GetLocalizedString(ToolABaseLocalization.os),
                ToolABaseLocalization.bios_config => Localizer.GetLocalizedString(ToolABaseLocalization.bios_configuration),
                ToolABaseLocalization.driver_display => Localizer.GetLocalizedString(ToolABaseLocalization.driver_display),
                ToolABaseLocalization.driver_biometric => Localizer.GetLocalizedString(ToolABaseLocalization.driver_biometric),
                ToolABaseLocalization.driver_graphics_coprocessor => Localizer.GetLocalizedString(ToolABaseLocalization.graphics) + " / " + Localizer.GetLocalizedString(ToolABaseLocalization.coprocessor),
                ToolABaseLocalization.driver_network => Localizer.GetLocalizedString(ToolABaseLocalization.driver_network),
                ToolABaseLocalization.driver_camera => Localizer.GetLocalizedString(ToolABaseLocalization.driver_camera),
                ToolABaseLocalization.driver_audio => Localizer.GetLocalizedString(ToolABaseLocalization.driver_audio),
                ToolABaseLocalization.driver_chipset => Localizer.GetLocalizedString(ToolABaseLocalization.chipset),
                ToolABaseLocalization.driver_battery => Localizer.GetLocalizedString(ToolABaseLocalization.battery),
                ToolABaseLocalization.driver_storage => Localizer.GetLocalizedString(ToolABaseLocalization.driver_storage),
                ToolABaseLocalization.driver_usb => Localizer.GetLocalizedString(ToolABaseLocalization.driver_usb),
                _ => Localize(raw),
            };
        }

        private string GetFieldLabel(string raw)
        {
            // Maps a row label to a localized string when it equals one of the listed constants.
            // Any other label is shown as it is.
            return raw switch
            {
                ToolABaseLocalization.system_model => Localizer.GetLocalizedString(ToolABaseLocalization.system_model),
                ToolABaseLocalization.os_name => Localizer.GetLocalizedString(ToolABaseLocalization.os_name),
                ToolABaseLocalization.os_version_label => Localizer.GetLocalizedString(ToolABaseLocalization.os_version),
                ToolABaseLocalization.architecture_label => Localizer.GetLocalizedString(ToolABaseLocalization.architecture),
                ToolABaseLocalization.installation_date_label => Localizer.GetLocalizedString(ToolABaseLocalization.installation_date),
                ToolABaseLocalization.os_build_label => Localizer.GetLocalizedString(ToolABaseLocalization.os_build),
                ToolABaseLocalization.last_boot_time_label => Localizer.GetLocalizedString(ToolABaseLocalization.last_boot_time),
                ToolABaseLocalization.last_boot_uptime_label => Localizer.GetLocalizedString(ToolABaseLocalization.last_boot_uptime),
                ToolABaseLocalization.last_update_date_label => Localizer.GetLocalizedString(ToolABaseLocalization.last_update_date),
                ToolABaseLocalization.uac_label => Localizer.GetLocalizedString(ToolABaseLocalization.uac),
                ToolABaseLocalization.secureboot_label => Localizer.GetLocalizedString(ToolABaseLocalization.secureboot),
                ToolABaseLocalization.virtualization_label => Localizer.GetLocalizedString(ToolABaseLocalization.virtualization),
                ToolABaseLocalization.cpu_name_label => Localizer.GetLocalizedString(ToolABaseLocalization.cpu_name),
                ToolABaseLocalization.firmware_type_label => Localizer.GetLocalizedString(ToolABaseLocalization.firmware_type),
                ToolABaseLocalization.cpu_count_label => Localizer.GetLocalizedString(ToolABaseLocalization.cpu_count),
                ToolABaseLocalization.hostname_label => Localizer.GetLocalizedString(ToolABaseLocalization.hostname),
                ToolABaseLocalization.locale => Localizer.GetLocalizedString(ToolABaseLocalization.locale),
                ToolABaseLocalization.system_language_label => Localizer.GetLocalizedString(ToolABaseLocalization.system_language),
                ToolABaseLocalization.device_name_label => Localizer.GetLocalizedString(ToolABaseLocalization.device_name),
                ToolABaseLocalization.driver_version_label => Localizer.GetLocalizedString(ToolABaseLocalization.driver_version),
                ToolABaseLocalization.driver_provider_label => Localizer.GetLocalizedString(ToolABaseLocalization.driver_provider),
                ToolABaseLocalization.bios_setting => Localizer.GetLocalizedString(ToolABaseLocalization.bios_setting),
                ToolABaseLocalization.value => Localizer.GetLocalizedString(ToolABaseLocalization.value),
                _ => raw,
            };
        }

        private void ToggleSection(string section)
        {
            // Flips the expanded state of one section card.
            if (_openSections.Contains(section))
            {
                _openSections.Remove(section);
            }
            else
            {
                _openSections.Add(section);
            }
        }

        private bool IsSectionOpen(string section) => _openSections.Contains(section);

        private Task SectionOpenChangedAsync(string section, bool isOpen)
        {
            // Keeps _openSections in step with the card's own expand state, so ApplySelectAll and
            // NavigateToSectionAsync work from the current state.
            if (isOpen) _openSections.Add(section);
            else _openSections.Remove(section);
            return InvokeAsync(StateHasChanged);
        }

        private List<(string DisplayName, string Value)> GetFilteredRows(string section)
        {
            if (!_softwareRows.TryGetValue(section, out var allRows))
                return [];

            // With full details on, every row is returned unchanged.
            if (ShowFullDetails)
                return allRows;

            // Summary view: only defined fields
            if (allRows.Count(r => !string.IsNullOrWhiteSpace(r.DisplayName) || !string.IsNullOrWhiteSpace(r.Value)) <= 4)
                return allRows; // Don't over-filter sections that are already small

            // Only sections with a SummaryFields entry are filtered, which in practice means os.
            if (!SummaryFields.TryGetValue(section, out var fields))
                return allRows; // Unknown section — show all to be safe

            var result = new List<(string DisplayName, string Value)>();
            foreach (var r in allRows)
            {
                if (string.IsNullOrWhiteSpace(r.DisplayName) && string.IsNullOrWhiteSpace(r.Value))
                {
                    // Separators are all kept, so BuildSectionBody's instance counting stays
                    // aligned with the diff indices even when every row of an instance is filtered
                    // out.
                    result.Add(r); // Always show separators
                    continue;
                }
                if (fields.Contains(r.DisplayName))
                {
                    result.Add(r);
                }
            }
            // Remove trailing separator
            while (result.Count > 0 && string.IsNullOrWhiteSpace(result[result.Count - 1].DisplayName) && string.IsNullOrWhiteSpace(result[result.Count - 1].Value))
            {
                result.RemoveAt(result.Count - 1);
            }

            return result;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Renders exactly one state: loading, the error message, the empty message, or a card
            // for each section in _softwareOrder that has rows after filtering. Sequence numbers
            // are fixed per call site so Blazor can diff renders, and the header and body
            // fragments use their own number ranges.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "software-tab");
            if (_softwareLoading)
            {
                builder.OpenElement(2, "p");
                builder.AddContent(3, SharedLocalizerService.Localized.LoadSoftware);
                builder.CloseElement();
            }
            else if (!string.IsNullOrWhiteSpace(_softwareError))
            {
                builder.OpenElement(4, "p");
                builder.AddAttribute(5, "style", "color: var(--software-error-color);");
                builder.AddContent(6, _softwareError);
                builder.CloseElement();
            }
            else if (_softwareRows.Count == 0)
            {
                builder.OpenElement(7, "p");
                builder.AddContent(8, SharedLocalizerService.Localized.NoSoftware);
                builder.CloseElement();
            }
            else
            {
                foreach (var sectionKey in _softwareOrder)
                {
                    var rows = GetFilteredRows(sectionKey);
                    if (rows.Count == 0)
                        continue;

                    // sectionChanged drives the header marker, the highlight and the selection
                    // checkbox, and it is false whenever ShowChanges is off.
                    var sectionChanged = ShowChanges && ShouldShowSoftwareSection(sectionKey);
                    builder.OpenElement(9, "div");
                    // This wrapper id is the element that NavigateToSectionAsync scrolls to.
                    builder.AddAttribute(10, "id", DomIdPrefix + sectionKey);
                    builder.OpenComponent<ExpandableCard>(11);
                    builder.AddComponentParameter(12, "Class", "software-section");
                    builder.AddComponentParameter(13, "IsExpanded", IsSectionOpen(sectionKey));
                    // The card reports expand changes back, so _openSections always reflects what
                    // the user sees.
                    builder.AddComponentParameter(14, "IsExpandedChanged", EventCallback.Factory.Create<bool>(this, isOpen => SectionOpenChangedAsync(sectionKey, isOpen)));
                    // Cards are highlighted only under select-all, and only for the sections that
                    // select-all actually selected.
                    builder.AddComponentParameter(15, "IsHighlighted", SelectAll && sectionChanged);
                    builder.AddAttribute(16, "HeaderContent", (RenderFragment)(header => BuildSectionHeader(header, sectionKey, sectionChanged)));
                    builder.AddAttribute(21, "BodyContent", (RenderFragment)(body => BuildSectionBody(body, sectionKey, sectionChanged, rows)));
                    builder.CloseComponent();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            // Shared styles for the toggle arrow and the previous-value row, emitted after the
            // root element on every render.
            builder.AddMarkupContent(144, "<style>.software-row-toggle { cursor: pointer; } .software-row-toggle.open { transform: rotate(180deg); } .software-original-row td { border-top: none; }</style>");
        }

        private void BuildSectionHeader(RenderTreeBuilder builder, string sectionKey, bool sectionChanged)
        {
            // Bold localized title, followed by a marker span when the section has differences.
            builder.OpenElement(17, "span");
            builder.AddAttribute(18, "style", "font-weight: 600;");
            builder.AddContent(19, GetSectionTitle(sectionKey));
            builder.CloseElement();
            if (sectionChanged)
            {
                builder.AddMarkupContent(20, "<span class=\"software-section-changed\"></span>");
            }
        }

        private void BuildSectionBody(RenderTreeBuilder builder, string sectionKey, bool sectionChanged, List<(string DisplayName, string Value)> rows)
        {
            // Walks the rows with three counters: instanceIndex (zero-based, for diff lookups),
            // instanceNumber (one-based, shown in the first column) and firstOfInstance. Each
            // separator advances both counters, so the third group of rows is instance index 2 and
            // is numbered 3.
            var changedColor = "var(--software-changed-color)";
            var originalColor = "var(--software-original-color)";
            var rowHighlight = "var(--software-changed-row-background)";
            var isOriginalMode = Mode == CompareMode.Original;
            var instanceIndex = 0;
            var firstOfInstance = true;
            var instanceNumber = 1;

            builder.OpenElement(22, "table");
            builder.AddAttribute(23, "class", "software-table");
            builder.AddAttribute(24, "style", "width: 100%;");
            builder.OpenElement(25, "thead");
            builder.OpenElement(26, "tr");
            builder.OpenElement(27, "th");
            builder.AddAttribute(28, "scope", "col");
            builder.AddAttribute(29, "style", "width: 3em;");
            builder.AddContent(30, SharedLocalizerService.Localized.No);
            builder.CloseElement();
            builder.OpenElement(32, "th");
            builder.AddAttribute(33, "scope", "col");
            builder.AddAttribute(34, "style", "width: 35%;");
            builder.AddContent(35, SharedLocalizerService.Localized.Label);
            builder.CloseElement();
            builder.OpenElement(37, "th");
            builder.AddAttribute(38, "scope", "col");
            builder.AddContent(39, SharedLocalizerService.Localized.Details);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(41, "tbody");
            foreach (var row in rows)
            {
                if (string.IsNullOrWhiteSpace(row.DisplayName) && string.IsNullOrWhiteSpace(row.Value))
                {
                    builder.AddMarkupContent(42, "<tr class=\"software-separator\"><td colspan=\"3\"></td></tr>");
                    instanceIndex++;
                    firstOfInstance = true;
                    instanceNumber++;
                    continue;
                }

                // New and missing take precedence over changed. A changed row also needs a diff
                // key for this instance and label.
                var isNew = ShowChanges && IsNewInstance(sectionKey, instanceIndex);
                var isMissing = ShowChanges && IsMissingInstance(sectionKey, instanceIndex);
                var isChanged = !isNew && !isMissing && ShowChanges && IsDiffAt(sectionKey, instanceIndex, row.DisplayName);
                // Unique per section, instance and label, so each changed row toggles only its own
                // previous-value row.
                var origToggleId = $"og-{sectionKey}-{instanceIndex}-{row.DisplayName}";
                var showOriginal = isChanged && IsOriginalOpen(origToggleId);

                if (isNew)
                {
                    builder.OpenElement(43, "tr");
                    builder.AddAttribute(44, "style", "background-color: var(--software-new-row-background);");
                    builder.OpenElement(45, "td");
                    builder.AddAttribute(46, "style", "text-align: center;");
                    if (firstOfInstance)
                    {
                        builder.AddContent(47, instanceNumber);
                    }
                    builder.CloseElement();
                    builder.OpenElement(49, "td");
                    builder.AddAttribute(50, "class", "software-cell");
                    builder.AddAttribute(51, "style", "font-style: italic;");
                    builder.AddContent(52, GetFieldLabel(row.DisplayName));
                    builder.CloseElement();
                    builder.OpenElement(54, "td");
                    builder.AddAttribute(55, "class", "software-cell");
                    builder.AddAttribute(56, "style", "font-style: italic;");
                    builder.AddContent(57, row.Value);
                    if (firstOfInstance)
                    {
                        builder.OpenElement(58, "span");
                        builder.AddAttribute(59, "class", "software-badge software-badge-new");
                        // The badge wording swaps with mode because the comparison file is the
                        // reference in Original mode and the original file in other modes. An
                        // instance found only in the comparison file is labeled new in Original
                        // mode and missing otherwise.
                        builder.AddContent(60, isOriginalMode ? SharedLocalizerService.Localized.NewInstance : SharedLocalizerService.Localized.Missing);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else if (isMissing)
                {
                    builder.OpenElement(61, "tr");
                    builder.AddAttribute(62, "style", "background-color: var(--software-new-row-background);");
                    builder.OpenElement(63, "td");
                    builder.AddAttribute(64, "style", "text-align: center;");
                    if (firstOfInstance)
                    {
                        builder.AddContent(65, instanceNumber);
                    }
                    builder.CloseElement();
                    builder.OpenElement(67, "td");
                    builder.AddAttribute(68, "class", "software-cell");
                    builder.AddAttribute(69, "style", "font-style: italic;");
                    builder.AddContent(70, GetFieldLabel(row.DisplayName));
                    builder.CloseElement();
                    builder.OpenElement(72, "td");
                    builder.AddAttribute(73, "class", "software-cell");
                    builder.AddAttribute(74, "style", "font-style: italic;");
                    builder.AddContent(75, row.Value);
                    if (firstOfInstance)
                    {
                        builder.OpenElement(76, "span");
                        builder.AddAttribute(77, "class", "software-badge software-badge-missing");
                        // The reverse of the new-instance badge: a current-only instance is
                        // labeled missing in Original mode and new otherwise.
                        builder.AddContent(78, isOriginalMode ? SharedLocalizerService.Localized.Missing : SharedLocalizerService.Localized.NewInstance);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    var changedCellStyle = isChanged ? $"color: {changedColor}; font-weight: 600;{(showOriginal ? " border-bottom: none;" : string.Empty)}" : string.Empty;
                    builder.OpenElement(79, "tr");
                    builder.AddAttribute(80, "class", showOriginal ? "software-row-open" : string.Empty);
                    builder.AddAttribute(81, "style", isChanged ? $"background-color: {rowHighlight}; cursor: pointer;" : string.Empty);
                    // The click handler is attached to every row but acts only on changed rows;
                    // isChanged and origToggleId are captured per row.
                    builder.AddAttribute(82, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
                    {
                        if (isChanged)
                        {
                            ToggleOriginal(origToggleId);
                        }
                    }));
                    builder.OpenElement(83, "td");
                    builder.AddAttribute(84, "style", "text-align: center; white-space: nowrap;");
                    // The first row of a changed instance shows both the number and a toggle
                    // arrow. Later changed rows of that instance show only the arrow.
                    if (firstOfInstance && isChanged)
                    {
                        builder.OpenElement(85, "span");
                        builder.AddAttribute(86, "class", "software-row-number");
                        builder.OpenElement(87, "span");
                        builder.AddContent(88, instanceNumber);
                        builder.CloseElement();
                        builder.OpenElement(90, "span");
                        builder.AddAttribute(91, "class", "software-row-toggle" + (showOriginal ? " open" : string.Empty));
                        builder.AddAttribute(92, "style", "margin-left: 4px;");
                        builder.AddAttribute(93, "title", SharedLocalizerService.Localized.Previous);
                        builder.AddContent(94, "▾");
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    else if (firstOfInstance)
                    {
                        builder.AddContent(95, instanceNumber);
                    }
                    else if (isChanged)
                    {
                        builder.OpenElement(96, "span");
                        builder.AddAttribute(97, "class", "software-row-toggle" + (showOriginal ? " open" : string.Empty));
                        builder.AddAttribute(98, "style", "margin-left: 4px;");
                        builder.AddAttribute(99, "title", SharedLocalizerService.Localized.Previous);
                        builder.AddContent(100, "▾");
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.OpenElement(102, "td");
                    builder.AddAttribute(103, "class", "software-cell");
                    builder.AddAttribute(104, "style", changedCellStyle);
                    builder.AddContent(105, GetFieldLabel(row.DisplayName));
                    builder.CloseElement();
                    builder.OpenElement(107, "td");
                    builder.AddAttribute(108, "class", "software-cell");
                    builder.AddAttribute(109, "style", changedCellStyle);
                    builder.AddContent(110, row.Value);
                    // In Original mode the shown value carries the Previous label. In other modes
                    // the label goes on the expanded comparison row instead.
                    if (isChanged && isOriginalMode)
                    {
                        builder.OpenElement(111, "span");
                        builder.AddAttribute(112, "class", "software-previous-label");
                        builder.AddContent(113, " (");
                        builder.AddContent(114, SharedLocalizerService.Localized.Previous);
                        builder.AddContent(115, ")");
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();

                    if (showOriginal)
                    {
                        // This is the comparison file's value for the field; an empty value is
                        // shown as not available.
                        var originalValue = GetDiffValueAt(sectionKey, instanceIndex, row.DisplayName);
                        builder.OpenElement(116, "tr");
                        builder.AddAttribute(117, "class", "software-original-row");
                        builder.AddAttribute(118, "style", $"background-color: {rowHighlight};");
                        builder.AddMarkupContent(119, "<td></td>");
                        builder.OpenElement(120, "td");
                        builder.AddAttribute(121, "class", "software-cell");
                        builder.AddAttribute(122, "style", $"color: {originalColor}; text-decoration: line-through;");
                        builder.AddContent(123, GetFieldLabel(row.DisplayName));
                        builder.CloseElement();
                        builder.OpenElement(125, "td");
                        builder.AddAttribute(126, "class", "software-cell");
                        builder.AddAttribute(127, "style", $"color: {originalColor}; text-decoration: line-through;");
                        builder.AddContent(128, string.IsNullOrWhiteSpace(originalValue) ? SharedLocalizerService.Localized.NotAvailable : originalValue);
                        if (!isOriginalMode)
                        {
                            builder.OpenElement(129, "span");
                            builder.AddAttribute(130, "class", "software-previous-label");
                            builder.AddContent(131, " (");
                            builder.AddContent(132, SharedLocalizerService.Localized.Previous);
                            builder.AddContent(133, ")");
                            builder.CloseElement();
                        }
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                }
                // Only the first rendered row of each instance gets the number and the badge.
                firstOfInstance = false;
            }
            builder.CloseElement();
            builder.CloseElement();

            // Only editable modes with differences get a checkbox. It toggles the bare section
            // key, which the baseline methods then save as a whole section.
            if (!IsReadOnly && sectionChanged)
            {
                builder.OpenElement(134, "div");
                builder.AddAttribute(135, "class", "software-section-select");
                builder.OpenElement(136, "label");
                builder.AddAttribute(137, "class", "software-section-select-label");
                builder.OpenElement(138, "input");
                builder.AddAttribute(139, "type", "checkbox");
                builder.AddAttribute(140, "checked", IsSelected(sectionKey));
                builder.AddAttribute(141, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => ToggleSelectionAsync(sectionKey)));
                builder.AddAttribute(142, "style", "margin-right: 6px;");
                builder.CloseElement();
                builder.AddMarkupContent(143, "<span>Select</span>");
                builder.CloseElement();
                builder.CloseElement();
            }
        }
    }
}
